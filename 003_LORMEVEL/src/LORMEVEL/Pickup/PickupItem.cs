/*
 * Describes one pickup output item: a system number and code, the output and aggregation span
 * names, and seven flags that choose which values to produce. It also holds the raw common-data
 * samples and the computed results for the item. Results are kept both in a list, for ordered
 * access and LastResult, and in a dictionary keyed by Date, for GetPickupValue and ContainsResult;
 * AddResult writes to both. DeepCopy keeps the configuration but gives the copy empty sample and
 * result collections.
 */
using Arch;
using Arch.IO;
using Pas;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LORMEVEL.Pickup
{
    public class PickupItem
    {
        /// <summary>
        /// Caption constants and property-name constants for the aggregation span and for each of
        /// the seven pickup flags.
        /// </summary>
        public const string CAPTION_SYSTEM = "系統No";
        public const string CAPTION_SYSTEM_NAME = "系統名";
        public const string CAPTION_CODE = "コード";
        public const string CAPTION_OUTPUT = "保存周期";
        public const string CAPTION_SPAN = "集計周期";
        public const string CAPTION_PICKUP = "ピックアップ";
        public const string CAPTION_AVERAGE = "平均";
        public const string CAPTION_SUM = "合計";
        public const string CAPTION_CENTER = "中央";
        public const string CAPTION_MAX = "最大";
        public const string CAPTION_MIN = "最小";
        public const string CAPTION_DIFF = "差分";
        public const string PROPERTY_SPAN = "PickupSpan";
        public const string PROPERTY_PICKUP = "IsPickup";
        public const string PROPERTY_AVERAGE = "IsAverage";
        public const string PROPERTY_SUM = "IsSum";
        public const string PROPERTY_CENTER = "IsCenter";
        public const string PROPERTY_MAX = "IsMax";
        public const string PROPERTY_MIN = "IsMin";
        public const string PROPERTY_DIFF = "IsDiff";

        private int systemNo;
        private int code;
        private PickupSource pickupSource;

        public int SystemNo
        {
            get
            {
                return systemNo;
            }
            set
            {
                systemNo = value;
                // Setting the calc system number switches the source to 演算; any other number
                // leaves the source as it was.
                if (value == Const.CalcSystemNo)
                {
                    pickupSource = PickupSource.演算;
                }
            }
        }
        public int Code
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
            }
        }
        public PickupSource PickupSource
        {
            get
            {
                return pickupSource;
            }
        }
        /// <summary>
        /// True when no common-data timestamps are loaded.
        /// </summary>
        public bool IsEmptyCommonData { get { return CommonTimeStamps.Count == 0; } }
        /// <summary>
        /// Drops the first character and lowercases the rest, so "_1Month" becomes "1month"; an
        /// empty or null PickupSpan throws.
        /// </summary>
        public string PickupSpanText { get { return PickupSpan.Substring(1).ToLower(); } }
        /// <summary>
        /// Counts the enabled pickup flags, from 0 to 7.
        /// </summary>
        public int MaxPickupCount
        {
            get
            {
                int rst = 0;
                if (IsPickup) rst++;
                if (IsAverage) rst++;
                if (IsSum) rst++;
                if (IsCenter) rst++;
                if (IsMax) rst++;
                if (IsMin) rst++;
                if (IsDiff) rst++;
                return rst;
            }
        }
        public PickupResult LastResult
        {
            get
            {
                // Throws rather than returning null when there are no results; check IsEmptyResult
                // first.
                if (results.Count == 0)
                {
                    throw new Exception("エラーが発生しました");
                }
                return results[results.Count - 1];
            }
        }
        public bool IsEmptyResult { get { return results.Count == 0; } }
        /// <summary>
        /// Enum.Parse throws if PickupSpan is not a name in PickupTimeSpan.
        /// </summary>
        public bool Is1Month { get { return (PickupTimeSpan)Enum.Parse(typeof(PickupTimeSpan), PickupSpan) == PickupTimeSpan._1Month; } }
        /// <summary>
        /// Joins the configuration fields without separators; collected samples and results are not
        /// part of it.
        /// </summary>
        public string ObjectId { get { return string.Format("{0}{1}{2}{3}{4}{5}{6}{7}{8}{9}{10}", systemNo, Code, OutputSpan, PickupSpan, IsPickup, IsAverage, IsSum, IsCenter, IsMax, IsMin, IsDiff); } }

        /// <summary>
        /// Raw common-data timestamps and values; ClearConversion and DeepCopy replace both lists
        /// with new ones.
        /// </summary>
        public List<DateTime> CommonTimeStamps = new List<DateTime>();
        public List<string> CommonValues = new List<string>();


        public string OutputSpan;
        public string PickupSpan;

        public bool IsPickup;
        public bool IsAverage;
        public bool IsSum;
        public bool IsCenter;
        public bool IsMax;
        public bool IsMin;
        public bool IsDiff;

        /// <summary>
        /// Results in the order they were added; resultDic indexes the same objects by Date.
        /// </summary>
        private List<PickupResult> results = new List<PickupResult>();
        private Dictionary<DateTime, PickupResult> resultDic = new Dictionary<DateTime, PickupResult>();
        /// <summary>
        /// A public array that a DeepCopy shares with its source rather than copying.
        /// </summary>
        public int[] AttrIndexes = new int[0];

        public PickupItem() { }

        public override string ToString()
        {
            return string.Format("[{0}]{1}({2})", this.systemNo, Code, pickupSource);
        }


        /// <summary>
        /// Clear drops both samples and results, while ClearConversion drops only samples. Both
        /// assign new collections, so a list taken from these fields earlier keeps its old
        /// contents.
        /// </summary>
        public void Clear()
        {
            ClearConversion();
            results = new List<PickupResult>();
            resultDic = new Dictionary<DateTime, PickupResult>();
        }
        public void ClearConversion()
        {
            CommonTimeStamps = new List<DateTime>();
            CommonValues = new List<string>();
        }
        /// <summary>
        /// A repeated Date makes the dictionary Add throw after the list already holds the new
        /// entry, so call ContainsResult first.
        /// </summary>
        public void AddResult(PickupResult result)
        {
            results.Add(result);
            resultDic.Add(result.Date, result);
        }
        public bool ContainsResult(DateTime date)
        {
            return resultDic.ContainsKey(date);
        }

        /// <summary>
        /// Maps a PickupType to its flag; any value not listed in the switch gives false.
        /// </summary>
        public bool HasPickupType(PickupType type)
        {
            bool hasPickupType = false;
            switch (type)
            {
                case PickupType.Pickup:
                    hasPickupType = IsPickup;
                    break;
                case PickupType.Average:
                    hasPickupType = IsAverage;
                    break;
                case PickupType.Sum:
                    hasPickupType = IsSum;
                    break;
                case PickupType.Center:
                    hasPickupType = IsCenter;
                    break;
                case PickupType.Max:
                    hasPickupType = IsMax;
                    break;
                case PickupType.Min:
                    hasPickupType = IsMin;
                    break;
                case PickupType.Diff:
                    hasPickupType = IsDiff;
                    break;
            }
            return hasPickupType;
        }

        /// <summary>
        /// Throws KeyNotFoundException when the date has no result; a type not listed in the switch
        /// returns an empty string.
        /// </summary>
        public string GetPickupValue(PickupType pickup_type, DateTime date)
        {
            string val = string.Empty;
            PickupResult row = resultDic[date];
            switch (pickup_type)
            {
                case PickupType.Pickup:
                    val = row.PickUp;
                    break;
                case PickupType.Average:
                    val = row.Average;
                    break;
                case PickupType.Sum:
                    val = row.Sum;
                    break;
                case PickupType.Center:
                    val = row.Center;
                    break;
                case PickupType.Max:
                    val = row.Max;
                    break;
                case PickupType.Min:
                    val = row.Min;
                    break;
                case PickupType.Diff:
                    val = row.Diff;
                    break;
            }
            return val;
        }

        /// <summary>
        /// Returns the Pickups text for the type, or an empty string for a type not listed in the
        /// switch.
        /// </summary>
        public string GetPickupText(PickupType pickup_type)
        {
            string val = string.Empty;
            switch (pickup_type)
            {
                case PickupType.Pickup:
                    val = Pickups.Pickup;
                    break;
                case PickupType.Average:
                    val = Pickups.Average;
                    break;
                case PickupType.Sum:
                    val = Pickups.Sum;
                    break;
                case PickupType.Center:
                    val = Pickups.Center;
                    break;
                case PickupType.Max:
                    val = Pickups.Max;
                    break;
                case PickupType.Min:
                    val = Pickups.Min;
                    break;
                case PickupType.Diff:
                    val = Pickups.Diff;
                    break;
            }
            return val;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
        /// <summary>
        /// The memberwise copy keeps the codes, spans, flags, pickupSource and the shared
        /// AttrIndexes array. The copy is then given fresh empty sample and result collections.
        /// </summary>
        public PickupItem DeepCopy()
        {
            PickupItem item = this.Clone() as PickupItem;
            item.CommonTimeStamps = new List<DateTime>();
            item.CommonValues = new List<string>();
            item.results = new List<PickupResult>();
            item.resultDic = new Dictionary<DateTime, PickupResult>();
            return item;
        }
    }
}
