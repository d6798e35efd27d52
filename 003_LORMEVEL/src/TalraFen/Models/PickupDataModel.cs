/*
 * Row model for one pickup data item. It holds the fields that identify the source data, the
 * chosen pickup span and one flag per aggregate kind. Each flag has a Text companion that turns it
 * into the yes or no message for display. ObjectId and ToString build strings from these same
 * fields through format templates in Messages.
 */
using LORMEVEL.Pickup;

namespace TalraFen.Models
{
    /// <summary>
    /// Plain mutable holder; nothing validates the values or keeps the flags consistent with each
    /// other.
    /// </summary>
    public class PickupDataModel
    {
        /// <summary>
        /// システム番号
        /// </summary>
        public int SystemNo { get; set; }

        /// <summary>
        /// システム番号の文字列
        /// </summary>
        public string SystemNoText { get { return this.SystemNo.ToString(); } }

        /// <summary>
        /// システム名
        /// </summary>
        public string SystemName { get; set; }

        /// <summary>
        /// コード
        /// </summary>
        public int Code { get; set; }

        /// <summary>
        /// コードの文字列
        /// </summary>
        public string CodeText { get { return this.Code.ToString(); } }

        /// <summary>
        /// データ名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 単位
        /// </summary>
        public string Unit { get; set; }

        /// <summary>
        /// データ種別
        /// </summary>
        public string Kind { get; set; }

        /// <summary>
        /// データ周期
        /// </summary>
        public string DataSpan { get; set; }

        /// <summary>
        /// 集約周期の文字列
        /// </summary>
        public string PickupSpanText { get { return this.PickupSpan.ToString(); } }

        /// <summary>
        /// 集約周期
        /// </summary>
        public PickupTimeSpanModel PickupSpan { get; set; }

        /// <summary>
        /// 集約データ有無
        /// </summary>
        public bool IsPickup { get; set; }

        /// <summary>
        /// 集約データ有無の文字列
        /// </summary>
        public string IsPickupText
        {
            // Returns the no message when the flag is false and the yes message otherwise;
            // IsAverageText, IsSumText, IsCenterText, IsMaxText, IsMinText and IsDiffText map
            // their own flags to the same two messages.
            get
            {
                if (!this.IsPickup)
                    return Messages.XmlManager_Cell_Phase3_Siri_NO;
                else
                    return Messages.ConversionItemCollection_Cell_Phase35_Siri_Yes;
            }
        }

        /// <summary>
        /// 開始値
        /// </summary>
        public bool IsAverage { get; set; }

        /// <summary>
        /// 開始値の文字列
        /// </summary>
        public string IsAverageText
        {
            get
            {
                if (!this.IsAverage)
                    return Messages.XmlManager_Cell_Phase3_Siri_NO;
                else
                    return Messages.ConversionItemCollection_Cell_Phase35_Siri_Yes;
            }
        }

        /// <summary>
        /// 合計値
        /// </summary>
        public bool IsSum { get; set; }

        /// <summary>
        /// 合計値の文字列
        /// </summary>
        public string IsSumText
        {
            get
            {
                if (!this.IsSum)
                    return Messages.XmlManager_Cell_Phase3_Siri_NO;
                else
                    return Messages.ConversionItemCollection_Cell_Phase35_Siri_Yes;
            }
        }

        /// <summary>
        /// 中間値
        /// </summary>
        public bool IsCenter { get; set; }

        /// <summary>
        /// 中間値の文字列
        /// </summary>
        public string IsCenterText
        {
            get
            {
                if (!this.IsCenter)
                    return Messages.XmlManager_Cell_Phase3_Siri_NO;
                else
                    return Messages.ConversionItemCollection_Cell_Phase35_Siri_Yes;
            }
        }

        /// <summary>
        /// 最大値
        /// </summary>
        public bool IsMax { get; set; }

        /// <summary>
        /// 最大値の文字列
        /// </summary>
        public string IsMaxText
        {
            get
            {
                if (!this.IsMax)
                    return Messages.XmlManager_Cell_Phase3_Siri_NO;
                else
                    return Messages.ConversionItemCollection_Cell_Phase35_Siri_Yes;
            }
        }

        /// <summary>
        /// 最小値
        /// </summary>
        public bool IsMin { get; set; }

        /// <summary>
        /// 最小値の文字列
        /// </summary>
        public string IsMinText
        {
            get
            {
                if (!this.IsMin)
                    return Messages.XmlManager_Cell_Phase3_Siri_NO;
                else
                    return Messages.ConversionItemCollection_Cell_Phase35_Siri_Yes;
            }
        }

        /// <summary>
        /// 差分値
        /// </summary>
        public bool IsDiff { get; set; }

        /// <summary>
        /// 差分値の文字列
        /// </summary>
        public string IsDiffText
        {
            get
            {
                if (!this.IsDiff)
                    return Messages.XmlManager_Cell_Phase3_Siri_NO;
                else
                    return Messages.ConversionItemCollection_Cell_Phase35_Siri_Yes;
            }
        }

        /// <summary>
        /// オブジェクトID
        /// </summary>
        public string ObjectId
        {
            get
            {
                // Passes all fifteen fields, including the raw flags and the PickupSpan object,
                // into the Messages.PickupDataModel_ObjectId template; the placeholders in that
                // template decide which fields form the id. A null PickupSpan formats as an empty
                // string here.
                return string.Format(Messages.PickupDataModel_ObjectId,
                    this.SystemNo, 
                    this.SystemName, 
                    this.Code, 
                    this.Name, 
                    this.Unit, 
                    this.Kind, 
                    this.DataSpan, 
                    this.PickupSpan, 
                    this.IsPickup, 
                    this.IsAverage, 
                    this.IsSum, 
                    this.IsCenter, 
                    this.IsMax, 
                    this.IsMin, 
                    this.IsDiff);
            }
        }

        public override string ToString()
        {
            // Unlike ObjectId, this leaves out SystemNo and Code and uses PickupSpanText, so
            // PickupSpan must be set before calling it.
            return string.Format(
                Messages.PickupDataModel_ToString,
                this.SystemName, 
                this.Name, 
                this.Unit, 
                this.Kind, 
                this.DataSpan, 
                this.PickupSpanText, 
                this.IsPickup, 
                this.IsAverage, 
                this.IsSum, 
                this.IsCenter, 
                this.IsMax, 
                this.IsMin, 
                this.IsDiff);
        }
    }
}
