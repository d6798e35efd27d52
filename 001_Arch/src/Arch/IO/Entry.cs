/*
 * One line of an INI file held in memory: a key/value pair with an optional trailing comment, a
 * whole comment line, or a blank line. ToString gives the text that Save writes, padding 'key =
 * value' to a fixed width before an inline comment.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Arch.IO
{
	public class Entry
	{
		/// <summary>
		/// Width in bytes of BufferedIniFile.DefaultEncoding at which an inline comment starts.
		/// Example: 'a = 1' is 5 bytes, so 35 spaces come before '# note'; a line of 40 bytes or
		/// more gets no padding.
		/// </summary>
		public const int MaxLineCharCount = 40;
		
		public Entry()
		{
		}

		/// <summary>
		/// Comment-line entry: ToString returns the text verbatim, including its leading ';' or
		/// '#', and Key stays null.
		/// </summary>
		public Entry(string comment)
		{
			this._IsComment = true;
			this._Comment = comment;
		}
		
		private string _Key;
		
		public string Key
		{
			get
			{
				return this._Key;
			}
			set
			{
				this._Key = value;
			}
		}

		private string _Value;
		
		public string Value
		{
			get
			{
				return this._Value;
			}
			set
			{
				this._Value = value;
			}
		}

		private string _Comment;

		public string Comment
		{
			get
			{
				return this._Comment;
			}
			set
			{
				this._Comment = value;
			}
		}
		
		public bool IsCommentON
		{
			get
			{
				return this._IsCommentON;
			}
			set
			{
				this._IsCommentON = value;
			}
		}
		
		/// <summary>
		/// One shared instance stands for every blank line; Section finds blank lines by reference
		/// to this object.
		/// </summary>
		public static Entry Empty = new Entry() { _IsEmpty = true, _Key = "NoComment" };
		
		private bool _IsCommentON = true;
		
		private bool _IsEmpty = false;
		private bool _IsComment = false;

		public override string ToString()
		{
			if(this._IsEmpty == true)
			{
				return string.Empty;
			}
			
			if(this._IsComment == true)
			{
				return this._Comment;
			}
			
			if(string.IsNullOrEmpty(this._Comment) == true
			   || this._IsCommentON == false)
			{
				return string.Format("{0} = {1}", this._Key, this._Value);
			}
			
			var sb = new StringBuilder();
			
			sb.AppendFormat("{0} = {1}", this._Key, this._Value);
			sb.Append(' ', Math.Max(0, MaxLineCharCount - BufferedIniFile.DefaultEncoding.GetByteCount(sb.ToString())));
			sb.AppendFormat("# {0}", this._Comment);
			
			return sb.ToString();
		}

		/// <summary>
		/// Sets entries[i].Comment to line i of comments, stopping at the shorter of the two.
		/// Example: three entries with 'a\nb' set only the first two comments.
		/// </summary>
		public static void SetComments(List<Entry> entries, string comments)
		{
			var results = comments.Split(new char[] { '\n' });
			
			for(int i = 0; i < Math.Min(entries.Count, results.Length); i++)
			{
				entries[i].Comment = results[i].Trim();
			}
		}
	}
}
