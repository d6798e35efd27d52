/*
 * Static helpers that wrap the framework XML serializer to write an object to a file and to read
 * one back from a file, a string or a stream. Overloads without an encoding use Enc, and both
 * file-writing paths overwrite the target file.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Encoding = System.Text.Encoding;
using Arch.UnknownPatrol;

namespace Arch.Xml.Serialization
{
	/// <summary>
	/// Its name hides the framework class, so the framework type is written with global::
	/// throughout.
	/// </summary>
	public static class XmlSerializer
	{
		/// <summary>
		/// Resolved once, when the class is first used, from DevelopCenter.XmlSerializerCharcode.
		/// </summary>
		private static Encoding Enc = Encoding.GetEncoding(DevelopCenter.XmlSerializerCharcode);

		// シリアライズ メソッド
		public static void Serialize(Type type, string path, object target, Encoding encoding)
		{
			// A new framework serializer is built on each call for the given runtime type, which
			// has to match the object being written.
			global::System.Xml.Serialization.XmlSerializer xml = new global::System.Xml.Serialization.XmlSerializer(type);
			using (StreamWriter writer = new StreamWriter(path, false, encoding))
				xml.Serialize(writer, target);
		}
		public static void Serialize(Type type, string path, object target)
		{
			Serialize(type, path, target, Enc);
		}
		public static void Serialize<T>(string path, T target, Encoding encoding)
		{
			global::System.Xml.Serialization.XmlSerializer xml = new global::System.Xml.Serialization.XmlSerializer(typeof(T));
			using (StreamWriter writer = new StreamWriter(path, false, encoding))
				xml.Serialize(writer, target);
		}
		public static void Serialize<T>(string path, T target)
		{
			Serialize<T>(path, target, Enc);
		}

		// デシリアライズ メソッド
		public static object Deserialize(Type type, string path, Encoding encoding)
		{
			object restoreTarget;

			global::System.Xml.Serialization.XmlSerializer xml = new global::System.Xml.Serialization.XmlSerializer(type);
			// The file is decoded with the given encoding; the caller casts the returned object to
			// the type it expects.
			using (StreamReader read = new StreamReader(path, encoding))
				restoreTarget = xml.Deserialize(read);

			return restoreTarget;
		}
		public static object Deserialize(Type type, string path)
		{
			return Deserialize(type, path, Enc);
		}
		public static T Deserialize<T>(string path, Encoding encoding)
		{
			T restoreTarget;

			global::System.Xml.Serialization.XmlSerializer xml = new global::System.Xml.Serialization.XmlSerializer(typeof(T));
			using (StreamReader read = new StreamReader(path, encoding))
				restoreTarget = (T)xml.Deserialize(read);

			return restoreTarget;
		}
		public static T Deserialize<T>(string path)
		{
			return Deserialize<T>(path, Enc);
		}
		public static T DeserializeText<T>(string text)
		{
			T restoreTarget;

			global::System.Xml.Serialization.XmlSerializer xml = new global::System.Xml.Serialization.XmlSerializer(typeof(T));
			// The text is already a decoded string, so no encoding applies here.
			using (StringReader read = new StringReader(text))
				restoreTarget = (T)xml.Deserialize(read);

			return restoreTarget;
		}
		public static T DeserializeStream<T>(Stream stream)
		{
			T restoreTarget;

			global::System.Xml.Serialization.XmlSerializer xml = new global::System.Xml.Serialization.XmlSerializer(typeof(T));
			// This StreamReader detects the encoding from a byte order mark and falls back to
			// UTF-8; disposing it also closes the caller's stream.
			using (StreamReader read = new StreamReader(stream))
				restoreTarget = (T)xml.Deserialize(read);

			return restoreTarget;
		}
	}
}
