using System;

namespace FormatConverter
{
	/// <summary>
	/// セルの範囲を示す構造体。
	/// </summary>
	public class CellRange
	{
		private CellPosition _Start;
		private CellPosition _End;
		private CellRangeDirection _Direction;

		/// <summary>
		/// 範囲の開始点を取得または設定します。
		/// </summary>
		/// <value>
		/// 開始点。
		/// </value>
		public CellPosition Start
		{
			get
			{
				return _Start;
			}
			set
			{
				this._Start = value;
				// The direction is recomputed on every endpoint change, once both Start and End
				// are set.
				SetDirection();
			}
		}

		/// <summary>
		/// 範囲の終了点を取得または終了を設定します。
		/// </summary>
		/// <value>
		/// 終了点。
		/// </value>
		public CellPosition End
		{
			get
			{
				return _End;
			}
			set
			{
				this._End = value;
				SetDirection();
			}
		}

		/// <summary>
		/// 範囲の向きを取得または設定します。
		/// </summary>
		/// <value>
		/// 向き。
		/// </value>
		public CellRangeDirection Direction
		{
			get
			{
				return _Direction;
			}
			set
			{
				this._Direction = value;
			}
		}

		/// <summary>
		/// 範囲の長さを取得します。
		/// </summary>
		/// <remarks>
		/// <para>水平方向の Length は 範囲の左端と右端のセルを含んだもの数となる</para>
		/// <para>垂直方向の Length は 範囲の左端と右端のセルを含んだもの数となる</para>
		/// </remarks>
		/// <value>
		/// 長さ。
		/// </value>
		public int Length
		{
			get
			{
				int length = 0;
				switch (_Direction)
				{
					case CellRangeDirection.Horizon:
						length = Math.Abs(_Start.X - _End.X)+1;
						break;
					case CellRangeDirection.Vertical:
						length = Math.Abs(_Start.Y - _End.Y) + 1;
						break;
				}

				return length;
			}
		}

		/// <summary>
		/// <see cref="CellRange" /> クラスの新しいインスタンスを初期化します。
		/// </summary>
		public CellRange()
		{
		}

		/// <summary>
		/// A single cell is a range whose start and end are the same position; its direction
		/// becomes Vertical and its Length is 1.
		/// </summary>
		public CellRange(string text)
		{
			this._Start = CellPosition.Parse(text);
			this._End = CellPosition.Parse(text);
			SetDirection();
		}

		public CellRange(string start, string end)
		{
			this._Start = CellPosition.Parse(start);
			this._End = CellPosition.Parse(end);
			SetDirection();
		}

		/// <summary>
		/// このインスタンスを表す文字列表現を返します。
		/// </summary>
		/// <returns>
		/// データ構造体の量を表す文字列。
		/// </returns>
		public override string ToString()
		{
			return string.Format("{0}-{1}({2}-{3}) Length={4}", this._Start, this._End,
				this._Start.A1, this._End.A1, Length);
		}

		/// <summary>
		/// 文字列のフォーマットで表現された値を、 <see cref="CellRange" /> データ構造体に変換します。
		/// </summary>
		/// <param name="text">値の内容。</param>
		/// <returns>変換されたデータを単位付きで保持する構造体。</returns>
		public static CellRange Parse(string text)
		{
			// A dash splits start and end, as in "B2-B25". Any other count of parts is treated as
			// a single cell.
			var texts = text.Split('-');
			if (texts.Length != 2)
			{
				return new CellRange(text);
			}

			return new CellRange(texts[0], texts[1]);
		}

		private void SetDirection()
		{
			// Equal columns mean Vertical; anything else counts as Horizon, including ranges that
			// also differ in row.
			if (this._Start == null || this._End == null)
			{
				return;
			}
			if (this._Start.X == this._End.X)
			{
				this._Direction = CellRangeDirection.Vertical;
			}
			else
			{
				this._Direction = CellRangeDirection.Horizon;
			}
		}

		/// <summary>
		/// 範囲の長さと方向を指定します。
		/// </summary>
		/// <param name="length">長さ。</param>
		/// <param name="direction">方向。</param>
		public void SetLength(int length, CellRangeDirection direction)
		{
			// Only End is recomputed, from Start. For example, start (2,5) with length 4 Horizon
			// gives end (5,5).
			this._Direction = direction;
			switch (_Direction)
			{
				case CellRangeDirection.Horizon:
					this._End = new CellPosition(Start.X + length - 1, Start.Y);
					break;
				case CellRangeDirection.Vertical:
					this._End = new CellPosition(Start.X, Start.Y + length - 1);
					break;
			}
		}

	}
}
