/*
 * Turns one bracketed tag reference from a formula into its parts and holds the value the formula
 * will read for it. Setting TagName runs InitTagName, which fills FolderId, UniqueId and
 * CalcResultType and, for non-LORMEVEL names, assigns SpanString. That setter runs SetSpan, which
 * derives Span and OffsetSpan from the span text. After a result is fetched, AddResult keeps it as
 * LastResult, and ApplyResult or ApplyPickup copies the field chosen by CalcResultType into Data.
 * MethodParser.GetResult then pushes Data for the tag whose TagName matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LORMEVEL.Models;

namespace LORMEVEL.Calc
{
    public class MethodArg
    {
        private string _TagName;
        /// <summary>
        /// Assigning runs the full parse. If the text is bad, the exception comes after _TagName
        /// already holds the new value, and isEmpty is not cleared.
        /// </summary>
        public string TagName
        {
            get { return _TagName; }
            set
            {
                _TagName = value;
                InitTagName(value);
            }
        }

        /// <summary>
        /// For folder tags this is rebuilt as [folder.id.span] from the normalised SpanString, so
        /// "[F.1.+5s]" yields "[F.1.5s]". The result type part is left out.
        /// </summary>
        private string _TagNameSource;
        public string TagNameSource
        {
            get { return _TagNameSource; }
        }

        /// <summary>
        /// 数値
        /// </summary>
        private object _Data;
        public object Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        /// <summary>
        /// システムフォルダーID（LORMEVEL サブシステムデータ指定の場合 999）
        /// </summary>
        private object _FolderId;
        public object FolderId
        {
            get { return _FolderId; }
            set { _FolderId = value; }
        }

        /// <summary>
        /// データID
        /// </summary>
        private int _UniqueId;
        public int UniqueId
        {
            get { return _UniqueId; }
            set { _UniqueId = value; }
        }


        /// <summary>
        /// Length of one span unit read from the span text, e.g. 5 seconds for both "5s" and "+5s".
        /// </summary>
        private TimeSpan _Span = TimeSpan.Zero;
        /// <summary>
        /// 1s
        /// </summary>
        public TimeSpan Span
        {
            get { return _Span; }
            set { _Span = value; }
        }

        private string _SpanString;
        /// <summary>
        /// The setter stores the text, and then SetSpan overwrites it with the span part alone, so
        /// after setting "10s+2" this reads "10s". The text as given is kept in SpanStringSource.
        /// </summary>
        public string SpanString
        {
            get { return _SpanString; }
            set
            {
                _SpanString = value;
                SetSpan(value);
            }
        }

        private string _SpanStringSource;
        public string SpanStringSource
        {
            get { return _SpanStringSource; }
            private set { _SpanStringSource = value; }
        }

        private TimeSpan _OffsetSpan;
        /// <summary>
        /// Signed shift derived from the operator part of the span text. It is zero when the text
        /// has neither + nor -.
        /// </summary>
        public TimeSpan OffsetSpan
        {
            get { return _OffsetSpan; }
            private set { _OffsetSpan = value; }
        }

        /// <summary>
        /// 結果タイプ
        /// </summary>
        private CalcResultType _CalcResultType;
        public CalcResultType CalcResultType
        {
            get { return _CalcResultType; }
            set { _CalcResultType = value; }
        }

        /// <summary>
        /// CMT使用-1の場合
        /// </summary>
        private bool _IsCMT;
        /// <summary>
        /// Set by SetSpan when the span text contains a C.
        /// </summary>
        public bool IsCMT
        {
            get { return _IsCMT; }
        }

        private bool _isCalcArg;
        /// <summary>
        /// True only after a LORMEVEL-prefixed tag name has parsed.
        /// </summary>
        public bool IsCalcArg
        {
            get { return _isCalcArg; }
        }

        private bool _isEmpty = true;
        /// <summary>
        /// Starts true and becomes false once InitTagName finishes without an exception.
        /// </summary>
        public bool isEmpty
        {
            get { return _isEmpty; }
        }

        /// <summary>
        /// Holds at most one entry, because AddResult drops the oldest when a second is added.
        /// LastResult is therefore the most recent result, or null before any has been added.
        /// </summary>
        private List<CxDMResultModel> _ListResult = new List<CxDMResultModel>();
        public CxDMResultModel LastResult
        {
            get
            {
                if (_ListResult.Count == 0)
                    return null;

                return _ListResult[_ListResult.Count - 1];
            }
        }
        public bool IsEmptyResult
        {
            get { return _ListResult.Count == 0; }
        }
        /// <summary>
        /// Position among the arguments collected by MethodParser.GetMethodArgs, which numbers
        /// plain tags and function tags in one running count.
        /// </summary>
        public int Index;

        public MethodArg() { }

        /// <summary>
        /// Shows the index and the tag name as given, plus Data when it is set, e.g. "0 [[F.1.5s]]
        /// [12.5]".
        /// </summary>
        public override string ToString()
        {
            if (_Data == null)
            {
                return string.Format("{0} [{1}]", Index, _TagName);
            }

            return string.Format("{0} [{1}] [{2}]", Index, _TagName, _Data);
        }

        public void AddResult(CxDMResultModel result)
        {
            // After the add the list has one or two items. With two, index 0 (the older one) is
            // removed, so only the new result remains.
            _ListResult.Add(result);
            if (_ListResult.Count > 1)
                _ListResult.RemoveAt(0);

        }

        public void ApplyResult(CxDMResultModel result)
        {
            // A null result leaves Data as it was.
            if (result == null)
                return;

            // Data is stored as text; types not listed here, including なし, leave Data unchanged.
            // The daily types take the same aggregate over their daily cycle.
            switch (_CalcResultType)
            {
                case CalcResultType.平均:
                case CalcResultType.DailyAverage:
                    _Data = result.Average.ToString();
                    break;
                case CalcResultType.合計:
                case CalcResultType.DailySum:
                    _Data = result.Sum.ToString();
                    break;
                case CalcResultType.中央:
                    _Data = result.Center.ToString();
                    break;
                case CalcResultType.最大:
                case CalcResultType.DailyMAX:
                    _Data = result.Max.ToString();
                    break;
                case CalcResultType.最小:
                case CalcResultType.DailyMIN:
                    _Data = result.Min.ToString();
                    break;
                case CalcResultType.差分:
                case CalcResultType.DailyDiffs:
                    _Data = result.Diff.ToString();
                    break;
            }
        }

        public void ApplyPickup(CxDMResultModel result)
        {
            // Only the ピックアップ type copies anything, and Data takes result.Pickup as is, without
            // the ToString call that ApplyResult uses. Every other type leaves Data unchanged.
            if (result == null)
                return;

            switch (_CalcResultType)
            {
                case CalcResultType.ピックアップ:
                    _Data = result.Pickup;
                    break;
            }
        }

        /// <summary>
        /// Brackets are dropped and the name split on '.'; "LORMEVEL" names take 2 or 3 parts, others
        /// 3 or 4 parts, where the third part is the span text.
        /// </summary>
        private void InitTagName(string tn)
        {
            // Both kinds of brackets are removed before splitting, so "[F.1.+5s.合計]" gives F, 1,
            // +5s and 合計.
            string[] arr = tn.Replace("[", string.Empty).Replace("]", string.Empty).Replace("【", string.Empty)
                             .Replace("】", string.Empty).Split(new char[] { '.' });
            // Every failure inside is rethrown wrapped with the whole tag text. This covers the
            // part-count checks, an unreadable id, bad span text and an unknown result type name.
            try
            {
                //CFCT登録図形
                if (arr[0] == "LORMEVEL")
                {
                    //引数なし:ex）"elem2.47.Average"
                    if (arr.Length < 2 || 3 < arr.Length)
                        throw new Exception(string.Format("グラフデータ要素のフォーマットが違います。ex)[elem2.47.Average],[{0}]",tn));

                    // 999 marks data taken from the LORMEVEL subsystem rather than a named folder.
                    _FolderId = Const.CalcSystemNo;
                    if (!int.TryParse(arr[1], out _UniqueId))
                        throw new Exception(string.Format("UniqueID が取得できませんでした。[{0}]", arr[1]));

                    // With only two parts there is no result type, so なし is used and ApplyResult
                    // will leave Data untouched.
                    CalcResultType = arr.Length < 3 ? CalcResultType.なし : parseCalcResultType(arr[2]);
                    _TagNameSource = "[" + arr[0] + '.' + arr[1] + '.' + SpanString + "]";
                    _isCalcArg = true;
                }
                else
                {
                    //引数なし:ex）"絶対時間/定量.1.+5s"&"絶対時間/定量.1.-5s"&"相対時間/定量.1.-5s"
                    if (arr.Length < 3 || 4 < arr.Length)
                        throw new Exception(string.Format("数値データ要素のフォーマットが違います。ex)[フォルダ名.0.+5s],[{0}]", tn));

                    _FolderId = arr[0];
                    if (!int.TryParse(arr[1], out _UniqueId))
                        throw new Exception(string.Format("UniqueID が取得できませんでした。[{0}]",arr[1]));

                    // Assigning through the property runs SetSpan, which throws on span text it
                    // cannot read. The catch below wraps that exception too.
                    SpanString = arr[2];
                    CalcResultType = arr.Length < 4 ? CalcResultType.なし : parseCalcResultType(arr[3]);
                    _TagNameSource = "[" + arr[0] + '.' + arr[1] + '.' + SpanString + "]";

                }
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("計算機のフォーマットが違います。{0}", tn), e);
            }
            // Reached only when no exception was thrown.
            _isEmpty = false;
        }

        /// <summary>
        /// 結果タイプパース
        /// </summary>
        /// <param name="span"></param>
        /// <returns></returns>
        private CalcResultType parseCalcResultType(string span)
        {
            // Numeric text is refused because Enum.Parse would otherwise accept a number such as
            // "3" and return that value even when no member has it. Names must match a member
            // exactly, case included, or Enum.Parse throws.
            int _index = 0;
            if (int.TryParse(span, out _index))
                throw new Exception(string.Format("取得できませんでした。[{0}]", span));

            return (CalcResultType)Enum.Parse(typeof(CalcResultType), span);
        }

        private bool isOffset(string span)
        {
            // A plus or minus anywhere in the text counts, not only a leading one.
            return span.Contains("+") || span.Contains("-");
        }

        #region span作成メソッド
        /// <summary>
        /// Worked example "10s+2": the suffix is s, the part before + is "10s", so the unit count
        /// is 10. OffsetSpan is 10 × 2 = 20 seconds, Span is 10 seconds, and SpanString becomes
        /// "10s". For "-5s", Span is 5 seconds and OffsetSpan is −5 seconds.
        /// </summary>
        private void SetSpan(string span)
        {
            _Span = TimeSpan.Zero;
            _SpanStringSource = span;
            if (span.Contains("C"))
            {
                //コンパイル時間
                _IsCMT = true;
                // The C marker is removed before the number is read, so it cannot reach int.Parse.
                span = span.Replace("C", string.Empty);
            }

            string _Suffix = string.Empty;
            int _Num = 0;
            // The checks run s, then m, then h, so the last unit letter found wins: text holding
            // both m and s is read as minutes.
            if (span.Contains("s"))
                _Suffix = "s";

            if (span.Contains("m"))
                _Suffix = "m";

            if (span.Contains("h"))
                _Suffix = "h";


            //結果格納
            string _SpanResult = getSpan(span);
            // Only the unit letter is removed, so any other character left in the text makes
            // int.Parse throw. When the call comes through TagName, InitTagName wraps that
            // exception.
            _Num = int.Parse(_SpanResult.Replace(_Suffix, string.Empty));

            //OffsetTime
            OffsetSpan = getSpan(span, _Num);

            //SpanTime
            _Span = getSpan(_Num, _Suffix);

            _SpanString = _SpanResult;

            // A zero count, such as "0s", gives a zero Span and is refused here.
            if (_Span == TimeSpan.Zero)
                throw new Exception(string.Format("span が取得できませんでした。[{0}]", span));

        }

        private TimeSpan getSpan(int num, string suffix)
        {
            TimeSpan result = TimeSpan.Zero;
            switch (suffix)
            {
                case "s":
                    result = TimeSpan.FromSeconds(num);
                    break;
                case "m":
                    result = TimeSpan.FromMinutes(num);
                    break;
                case "h":
                    result = TimeSpan.FromHours(num);
                    break;
            }

            return result;
        }

        /// <summary>
        /// The offset is the unit count times the signed multiplier after the operator; with no
        /// multiplier it is one unit either way. The unit letter follows the same last-match order
        /// as in SetSpan, so h beats m, which beats s.
        /// </summary>
        private TimeSpan getSpan(string span, int offsetNum)
        {
            TimeSpan result = TimeSpan.Zero;
            int _Num = 0;
            string _Operator1 = string.Empty;

            if (!isOffset(span))
                return result;

            if (span.Contains("+"))
            {
                _Operator1 = "+";
            }
            // When both signs appear, the minus check runs last and wins.
            if (span.Contains("-"))
            {
                _Operator1 = "-";
            }

            // Takes the text after the operator; with a leading operator and RemoveEmptyEntries
            // there is no second element, so a form like "+5s" counts as one span.
            string[] _Parts = Arch.Helper.Split(span, _Operator1, StringSplitOptions.RemoveEmptyEntries);
            if (_Parts.Length < 2)
                _Num = 1;
            else if (!int.TryParse(_Parts[1].Trim(), out _Num))
                throw new Exception(string.Format("{1} の式が違います。{0} は 10進数の文字列で指定してください。HH：MM：SS.s+/-XXX[{0}]", _Operator1, span));


            if (_Operator1 == "-")
                _Num = -_Num;

            if (span.Contains("s"))
            {
                result = TimeSpan.FromSeconds(offsetNum * _Num);
            }
            if (span.Contains("m"))
            {
                result = TimeSpan.FromMinutes(offsetNum * _Num);
            }

            if (span.Contains("h"))
            {
                result = TimeSpan.FromHours(offsetNum * _Num);
            }

            return result;
        }

        /// <summary>
        /// Returns the trimmed part before the operator. For "+5s" the leading operator leaves "5s"
        /// as the only element, and for "10s-2" the result is "10s".
        /// </summary>
        private string getSpan(string span)
        {
            string[] _Result = new string[] { span };

            //第1文字列が絶対時間の場合（絶対時間=Span[1] , なし=Span[0]）
            if (span.Contains("+"))
            {
                _Result = Arch.Helper.Split(span, "+", StringSplitOptions.RemoveEmptyEntries);
            }

            if (span.Contains("-"))
            {
                _Result = Arch.Helper.Split(span, "-", StringSplitOptions.RemoveEmptyEntries);
            }


            return _Result[0].Trim();
        }
        #endregion
    }
}
