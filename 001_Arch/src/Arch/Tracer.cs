/*
 * Sends log messages at five levels to caller-supplied functions, one public delegate per level.
 * Subclasses call the protected On helpers. Each helper does nothing when that level's delegate is
 * null; otherwise it turns its argument into one string, passes it on and ignores the returned
 * string. OnExcepion turns an exception chain into text, deepest cause first, with each stack
 * frame it recognizes reduced to one formatted line. TraceClear detaches all five levels at once.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using ExtensionMethodClassLibrary.Locales; using fa=ExtensionMethodClassLibrary.Locales.Script;
namespace Arch {
	[Author( "Vellarex", Company = "Example Works" )]
	public class Tracer {
		/// <summary>
		/// Left null to silence a level; no helper here uses the string the function returns.
		/// </summary>
		public Func<string,string> Debug;
		public Func<string,string> Info;
		public Func<string,string> Warn;
		public Func<string,string> Error;
		public Func<string,string> Fatal;
		#region Debug
		protected void OnDebug( string message ) { if( Debug != null ) Debug( message ); }
		/// <summary>
		/// obj.ToString() runs only when Debug is set; a null obj with Debug set throws
		/// NullReferenceException.
		/// </summary>
		protected void OnDebug( object obj ) { if( Debug != null ) Debug( obj.ToString() ); }
		/// <summary>
		/// string.Format runs only when a handler is attached, so a silenced level skips the
		/// formatting work.
		/// </summary>
		protected void OnDebug( string format, params object[] args ) { if( Debug != null ) Debug( string.Format( format, args ) ); }
		protected void OnDebug( Exception ex ) { if( Debug != null ) Debug( OnExcepion( ex ) ); }
		#endregion
		#region Info
		protected void OnInfo( string message ) { if( Info != null ) Info( message ); }
		protected void OnInfo( object obj ) { if( Info != null ) Info( obj.ToString() ); }
		protected void OnInfo( string format, params object[] args ) { if( Info != null ) Info( string.Format( format, args ) ); }
		protected void OnInfo( Exception ex ) { if( Info != null ) Info( OnExcepion( ex ) ); }
		#endregion
		#region Warn
		protected void OnWarn( string message ) { if( Warn != null ) Warn( message ); }
		protected void OnWarn( object obj ) { if( Warn != null ) Warn( obj.ToString() ); }
		protected void OnWarn( string format, params object[] args ) { if( Warn != null ) Warn( string.Format( format, args ) ); }
		protected void OnWarn( Exception ex ) { if( Warn != null ) Warn( OnExcepion( ex ) ); }
		#endregion
		#region Error
		protected void OnError( string message ) { if( Error != null ) Error( message ); }
		protected void OnError( object obj ) { if( Error != null ) Error( obj.ToString() ); }
		protected void OnError( string format, params object[] args ) { if( Error != null ) Error( string.Format( format, args ) ); }
		protected void OnError( Exception ex ) { if( Error != null ) Error( OnExcepion( ex ) ); }
		#endregion
		#region Fatal
		protected void OnFatal( string message ) { if( Fatal != null ) Fatal( message ); }
		protected void OnFatal( object obj ) { if( Fatal != null ) Fatal( obj.ToString() ); }
		protected void OnFatal( string format, params object[] args ) { if( Fatal != null ) Fatal( string.Format( format, args ) ); }
		protected void OnFatal( Exception ex ) { if( Fatal != null ) Fatal( OnExcepion( ex ) ); }
		#endregion
		private string OnExcepion( Exception ex ) {
			// A null exception yields an empty string, which also ends the recursion below.
			if( ex == null ) { return string.Empty; }

			var builder = new StringBuilder();
			if( ex.InnerException != null ) {
				// The inner text already ends in a newline, so AppendLine leaves a blank line
				// between one level of the chain and the next.
				builder.AppendLine( OnExcepion( ex.InnerException ) );
			}

			#region [ 例外の型 ]
			builder.AppendFormat( fa.fm.D(), ex.GetType() );
			builder.AppendLine();
			#endregion

			#region [ 例外のメッセージ ]
			builder.AppendFormat( fa.fm.Bj(), ex.Message );
			builder.AppendLine();
			#endregion

			#region [ StackTrace ]
			if( ex.StackTrace != null ) {
				// The pattern is built once per exception and tried on each stack trace line; any
				// line it does not match is left out of the output.
				var regex = new Regex( fa.fm.BK() );
				// Empty entries are removed, so the loop sees only frame lines.
				var lines = ex.StackTrace.Split( new[]{ Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries );
				foreach( var line in lines ) {
					var match = regex.Match( line );
					if( match.Success ) {
						var assemble = match.Groups[fa.fm.Bk()].Value.ToString();
						var cname = match.Groups[fa.fm.BL()].Value.ToString();
						var mname = match.Groups[fa.fm.Bl()].Value.ToString();
						var filename = match.Groups[fa.fm.I()].Value.ToString();
						var lineNo = match.Groups[fa.fm.BM()].Value.ToString();
						// Only the file's name, without its directory, goes into the output.
						builder.AppendFormat( fa.fm.Bm(), assemble, cname, mname, Path.GetFileName( filename ), lineNo );
						builder.AppendLine();
					}
				}
			}
			#endregion

			return builder.ToString();
		}
		/// <summary>
		/// 自身を初期化
		/// </summary>
		public void TraceClear() {
			// After this every On helper does nothing until new functions are assigned.
			Debug = null;
			Info = null;
			Warn = null;
			Error = null;
			Fatal = null;
		}
	}
}
