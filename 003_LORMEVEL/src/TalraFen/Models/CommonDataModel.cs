using System;
using System.Linq;
using LORMEVEL.Conversion;

namespace TalraFen.Models
{
	/// <summary>
	/// 共通データモデル
	/// </summary>
	public class CommonDataModel
	{
		string _SystemName;
		/// <summary>
		/// システム名
		/// </summary>
		public string SystemName { get { return _SystemName; } set { _SystemName = value; } }

		int _SystemNo;
		/// <summary>
		/// システム番号
		/// </summary>
		public int SystemNo { get { return _SystemNo; } set { _SystemNo = value; } }

		/// <summary>
		/// システム番号の文字列
		/// </summary>
		public string SystemNoText { get { return SystemNo.ToString(); } }

		int _Code;
		/// <summary>
		/// コード
		/// </summary>
		public int Code { get { return _Code; } set { _Code = value; } }

		/// <summary>
		/// コードの文字列
		/// </summary>
		public string CodeText { get { return Code.ToString(); } }

		/// <summary>
		/// データを一意で識別するためのタグ名
		/// </summary>
		public string TagName
		{
			get
			{
				// Example: system 2, code 15, span "10m" gives "[2.15.10m]", the form a formula
				// tag takes (MethodArg.TagNameSource); it must stay unique across the loaded data.
				return string.Format("[{0}.{1}.{2}]", SystemNo, Code, Span);
			}
		}

		/// <summary>
		/// データ名
		/// </summary>
		string _Name;
		public string Name { get { return _Name; } set { _Name = value; } }

		/// <summary>
		/// 単位(g/s)
		/// </summary>
		string _Unit;
		public string Unit { get { return _Unit; } set { _Unit = value; } }

		/// <summary>
		/// データ種別(時系列)
		/// </summary>
		string _Kind;
		public string Kind { get { return _Kind; } set { _Kind = value; } }

		/// <summary>
		/// 集約周期
		/// </summary>
		string _Span;
		public string Span
		{
			get
			{
				return _Span;
			}
			set
			{
                _Span = value;

				// Setting a null span throws here. Once set, the CMT flag is never cleared by a
				// later span without "cmt".
				if (_Span.Contains("cmt"))
				{
					this._IsCMT = true;
				}
			}
		}

		/// <summary>
		/// 最終データ日時
		/// </summary>
		string _LastDate;
		public string LastDate { get { return _LastDate; } set { _LastDate = value; } }

        /// <summary>
        /// プロジェクト固有コード
        /// </summary>
        string _ProjectCode;
        public string ProjectCode { get { return _ProjectCode; } set { _ProjectCode = value; } }

        /// <summary>
		/// 属性情報
		/// </summary>
		ConversionAttributeCollection _Attributes = new ConversionAttributeCollection();
		public ConversionAttributeCollection Attributes { get { return _Attributes; } set { _Attributes = value; } }

        /// <summary>
        /// 属性情報の配列
        /// </summary>
        public ConversionAttribute[] AttributesArray { get { return this._Attributes.Sources.ToArray(); } }
		
		 /// <summary>
		/// cmtかどうか
		/// </summary>
		public bool IsCMT { get { return _IsCMT; } }

		private bool _IsCMT;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CommonDataModel()
		{
		}

		/// <summary>
		/// 内容を文字列で取得
		/// </summary>
		/// <returns>内容文字列</returns>
		public override string ToString()
		{
			return string.Format("{0}:{1}", this.TagName, this.SystemName);
		}

		/// <summary>
		/// 複製作成
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			// Shallow copy: reference members such as Attributes are shared with the source until
			// DeepCopy replaces them.
			return this.MemberwiseClone();
		}

        /// <summary>
        /// プロパティも複製したディープコピー作成
        /// </summary>
        /// <returns>ディープコピー</returns>
        public CommonDataModel DeepCopy()
        {
            var answer = this.Clone() as CommonDataModel;
            // Attributes is the only reference member duplicated, so edits to the copy's
            // attributes do not reach the original.
            answer.Attributes = this.Attributes.DeepCopy();

            return answer;
        }
	}
}
