/*
 * Base for settings classes that save themselves as XML and load back as the derived type T. Load
 * creates a default T, tries to replace it with the deserialized file, and uses IsFirstTime to
 * record whether that failed. Any read or parse error therefore yields defaults instead of an
 * exception.
 */
using System;
using System.Text;
using ExtensionMethodClassLibrary.Locales; using fa=ExtensionMethodClassLibrary.Locales.Script;
using System.Xml.Serialization;
using System.ComponentModel;
using Arch.Xml.Serialization;
namespace Arch {
	public abstract class SetupCore<T>
		where T : SetupCore<T>, new()
	{
		protected string _fileName;
		private bool _isFirstTime;
		private Encoding _encoding;

		[Browsable( false )]
		[XmlIgnore]
		public string FileName {
			get { return _fileName; }
			set { _fileName = value; }
		}
		[Browsable( false )]
		[XmlIgnore]
		public bool IsFirstTime {
			get { return _isFirstTime; }
		}
		[Browsable( false )]
		[XmlIgnore]
		public Encoding Encoding {
			get { return _encoding; }
			set { _encoding = value; }
		}

		public SetupCore() { _encoding = Encoding.GetEncoding( fa.ls.EncodeWrite() ); }

		protected void Save( object obj ) {
			Save( _fileName, obj );
		}
		protected void Save( string path, object obj ) {
			// Passes typeof(T) as the type to write, along with the current Encoding.
			Arch.Xml.Serialization.XmlSerializer.Serialize( typeof(T), path, obj, _encoding );
		}

		public static T Load() {
			// The default instance supplies the file name and encoding for reading, and it is what
			// the caller gets if reading fails.
			var result = new T();
			try{
				result = (T)Arch.Xml.Serialization.XmlSerializer.Deserialize( typeof(T), result._fileName, result.Encoding );
				result._isFirstTime = false;
			}catch( Exception ) {
				result._isFirstTime = true;
			}
			return result;
		}
		public static T Load( string path ) {
			var result = new T();
			try{
				result = (T)Arch.Xml.Serialization.XmlSerializer.Deserialize( typeof(T), path, result.Encoding );
				result._isFirstTime = false;
			} catch( Exception ) {
				result._isFirstTime = true;
			}
			// Set after the try so the returned object, loaded or default, is written back to this
			// path by Save(object).
			result.FileName = path;
			return result;
		}
	}
}
