/*
 * Holds text lines as a List<string> and moves them between files, single strings and split text,
 * using the encoding in IOEncoding. Load opens the file through CanReadOnlyAccess, which retries a
 * shared read-only open, and adds one item per line. Save writes one line per item and replaces
 * the file.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Threading;
using Encoding = System.Text.Encoding;
using Arch.Localization;
using Arch.UnknownPatrol;

namespace Arch.Collections.Generic
{
	/// <summary>
	/// 文字列のリストです。本クラスを利用して、テキスト ファイルに書き出すこと等が可能です。
	/// </summary>
	public class StringList : List<string>
	{
		/// <summary>
		/// Default encoding for Load and Save, resolved once per instance from
		/// DevelopCenter.InnerExchangeTextCharcode.
		/// </summary>
		private Encoding _IOEncoding = Encoding.GetEncoding(DevelopCenter.InnerExchangeTextCharcode);

		/// <summary>このインスタンスをすべて初期化します。</summary>
		public StringList() { }

		/// <summary>このリストに対する読み書きの O/S の文字コードを取得、設定します。</summary>
		public Encoding IOEncoding { get { return this._IOEncoding; } set { this._IOEncoding = value; } }

		/// <summary>ファイルからリストにデータを読み込みます。</summary>
		public void Load(string filename)
		{
			// The list is emptied before the open is tried, so a failed Load leaves it empty
			// rather than holding the old lines.
			this.Clear();
			Stream stream;
			if (!this.CanReadOnlyAccess(filename, out stream)) throw new IOException(LocalizedStrings.FailedReadWrite);
			// The StreamReader takes the stream returned by CanReadOnlyAccess and closes it when
			// it is disposed.
			using (StreamReader sr = new StreamReader(stream, this._IOEncoding))
			{
				string s;
				while ((s = sr.ReadLine()) != null)
					this.Add(s);
			}
		}
		/// <summary>ファイルにリストの内容を書き出します。</summary>
		public void Save(string filename)
		{
			// Passing false overwrites any existing file; every item, the last one included, is
			// followed by a line break.
			using (StreamWriter sw = new StreamWriter(filename, false, this._IOEncoding))
			{
				foreach (string s in this)
					sw.WriteLine(s);
			}
		}
		/// <summary>このリストの内容を改行コードを挿入し文字列にして返します。</summary>
		public override string ToString()
		{
			// Every item gets a trailing Environment.NewLine, so ["a","b"] gives a, NewLine, b,
			// NewLine, and an empty list gives an empty string.
			string ret = string.Empty;
			foreach (string s in this)
				ret += s + Environment.NewLine;
			return ret;
		}
		/// <summary>文字列を区切り文字を基にリストに分割格納します。</summary>
		/// <param name="separator">区切り文字</param>
		public void Split(string text, params char[] separator)
		{
			this.Clear();
			// String.Split keeps empty pieces, so "a,,b" split on ',' gives three items with an
			// empty middle one; text with no separator gives a single item.
			string[] array = text.Split(separator);
			this.AddRange(array);
		}
		/// <summary>文字列をカンマ区切りでリストに分割格納します。</summary>
		public void Split(string text)
		{
			this.Split(text, ',');
		}
		/// <summary>文字列を区切り文字を基にリストに分割格納します。</summary>
		/// <param name="separator">区切り文字</param>
		public void SplitRemoveEmptyEntries(string text, params char[] separator)
		{
			this.Clear();
			// Empty pieces are dropped here, so "a,,b" gives two items and an empty text gives an
			// empty list.
			string[] array = text.Split(separator, StringSplitOptions.RemoveEmptyEntries);
			this.AddRange(array);
		}
		/// <summary>降順で並び替えます。</summary>
		public void SortDesc()
		{
			// Swapping the operands of CompareTo reverses the default culture-aware order.
			this.Sort((a, b) => b.CompareTo(a));
		}
		/// <summary>文字列に対し string.Format を実行し、結果を格納します。</summary>
		public void AddFormat(string format, params object[] obj)
		{
			this.Add(string.Format(format, obj));
		}
		/// <summary>ファイルに読み取り専用でアクセス可能か判定します。CSVのように編集中にアドレスが変わったり読み込ませない動作をするものは読み取り専用でアクセスします。アクセスできない場合は5回試行します。</summary>
		/// <param name="path">ファイルパス</param>
		/// <param name="readOnlyStream">アクセスできた場合はこれに読み取り専用のFileStreamを返します。</param>
		/// <returns>アクセスできない場合は false を返します。</returns>
		public bool CanReadOnlyAccess(string path, out Stream readOnlyStream)
		{
			Stream fs = null;
			int n = 5;
			// The loop ends as soon as File.Open returns a stream; after five failed attempts fs
			// is still null.
			for (int i = 0; i < n; i++)
			{
				try
				{
					// FileShare.ReadWrite allows opening while another process has the file open,
					// but an attempt can still throw. Each failure waits one second, so up to five seconds in
					// total.
					if ((fs = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) != null) break;
				}
				catch
				{
					Thread.Sleep(1000);
				}
			}
			// The out parameter is always assigned, and it is null when every attempt failed; a
			// non-null stream is handed to the caller, who must dispose it.
			readOnlyStream = fs;
			if (fs == null) return false;
			return true;
		}
	}
}
