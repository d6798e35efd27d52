using System;

namespace FormatConverter
{
	/// <summary>
	/// 指定された位置に配置されているCSVの列と行（CSVの列はXで行はY）を扱う構造体。
	/// </summary>
	public class CellPosition
	{
		/// <summary>
		/// CSVの列番号（0開始）を取得または設定します。
		/// </summary>
		/// <value>
		/// CSVの列番号（0開始）。
		/// </value>
		public int X { get; set; }
		/// <summary>
		/// CSVの行番号（0開始）を取得または設定します。
		/// </summary>
		/// <value>
		/// CSVの行番号（0開始）。
		/// </value>
		public int Y { get; set; }
		/// <summary>
		/// EXCELのA1形式で表現したセルの位置を取得します。
		/// </summary>
		/// <value>
		/// EXCELのA1形式で表現したセルの位置。
		/// </value>
		public string A1
		{
			get
			{
				// A1 form is 1-based, so both coordinates are shifted up by one; for example (0,0)
				// gives "A1" and (26,4) gives "AA5".
				return string.Format("{0}{1}", this.ToAlpha(X + 1), Y + 1);
			}
		}

		/// <summary>
		/// <see cref="CellPosition" /> クラスの新しいインスタンスを初期化ます。
		/// </summary>
		public CellPosition()
		{
		}

		/// <summary>
		/// <see cref="CellPosition" /> クラスの新しいインスタンスを、指定された行番号、列番号を元に初期化します。
		/// </summary>
		/// <param name="x">CSVの列番号（0開始）。</param>
		/// <param name="y">CSVの行番号（0開始）。</param>
		public CellPosition(int x, int y)
		{
			this.X = x;
			this.Y = y;
		}
		/// <summary>
		/// このインスタンスを表す文字列表現を返します。
		/// </summary>
		/// <returns>
		/// データ構造体の量を表す文字列。
		/// </returns>
		public override string ToString()
		{
			return string.Format("{0},{1}", this.X, this.Y);
		}

		/// <summary>
		/// 文字列のフォーマットで表現された値を、 <see cref="CellPosition" /> データ構造体に変換します。
		/// </summary>
		/// <param name="text">値の内容。A1フォーマットで記載されている。</param>
		/// <returns>変換されたデータを単位付きで保持する構造体。</returns>
		public static CellPosition Parse(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return null;
			}

			// Two comma-separated parts are read as zero-based "x,y"; anything else falls back to
			// A1 parsing, so "B3" yields (1,2).
			var texts = text.Split(',');
			if (texts.Length != 2)
			{
				return ParseA1(text.Trim());
			}

			int x = int.Parse(texts[0].Trim());
			int y = int.Parse(texts[1].Trim());

			return new CellPosition(x, y);
		}

		private string ToAlpha(int value)
		{
			// value は1開始なので、押さえておく。
			string ret = string.Empty;

			// Bijective base-26: a remainder of zero means the last letter is Z, so one is
			// borrowed from the quotient. For example, 26 gives "Z" and 27 gives "AA".
			int qu = value / 26;
			double rm = value % 26;

			if (rm == 0)
			{
				qu--;
				rm = 26;
			}
			ret += ((char)(rm + 'A' - 1)).ToString();

			if (qu > 0)
			{
				ret = ToAlpha(qu) + ((char)(rm + 'A' - 1));
			}
			return ret;
		}

		private static int ToInt(string s)
		{
			// Inverse of ToAlpha: the last letter is the ones digit and the prefix is multiplied
			// by 26, so "AA" gives 27.
			int x = s.Substring(s.Length - 1, 1)[0] - 'A' + 1;
			if (s.Length - 1 > 0)
			{
				s = s.Substring(0, s.Length - 1);
				x += ToInt(s) * 26;
			}

			return x;
		}

		private static CellPosition ParseA1(string text)
		{
			string alpha = string.Empty;
			int result = 0;
			// 最初の出現部分を文字列の開始にする。
			for (int i = 0; i < text.Length; i++)
			{
				// The letters end at the first digit. Text with no digit leaves alpha empty and
				// result 0, and ToInt then fails on the empty string.
				if (char.IsDigit(text[i]))
				{
					alpha = text.Substring(0, i);
					if (!int.TryParse(text.Substring(i), out result))
					{
						throw new Exception(string.Format("セルの位置が正しくありません。:{0}", text));
					}
					break;
				}
			}
			// Converts back to zero-based coordinates, so "C10" gives (2,9).
			return new CellPosition(ToInt(alpha.ToUpper()) - 1, result - 1);
		}
	}
}
