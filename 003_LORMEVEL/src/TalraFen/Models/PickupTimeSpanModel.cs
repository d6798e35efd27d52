/*
 * Wraps a PickupTimeSpan enum value for display and selection. A static list holds one model per
 * enum member, and ToString maps the five known members to Messages texts. FromString and Get turn
 * a name back into a model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LORMEVEL.Pickup;

namespace TalraFen.Models
{
    public class PickupTimeSpanModel
    {
        /// <summary>
        /// 集約時間の種類
        /// </summary>
        public PickupTimeSpan SpanKind { get; set; }

        private string _Content;

        /// <summary>
        /// コンテント
        /// </summary>
        public string Content
        {
            // Reading always returns the display text from ToString; a value given to the setter
            // is kept in _Content but does not change what is read back.
            get { return this.ToString(); }
            set { this._Content = value; }
        }

        /// <summary>
        /// モデル群
        /// </summary>
        public static List<PickupTimeSpanModel> Models = GetModels();

        /// <summary>
        /// 集約間隔のモデル群を取得
        /// </summary>
        /// <returns>集約間隔のモデル群</returns>
        public static List<PickupTimeSpanModel> GetModels()
        {
            var answers = new List<PickupTimeSpanModel>();

            // Enum.GetValues returns members in ascending order of their underlying values, so
            // Models follows that order.
            foreach (PickupTimeSpan kind in Enum.GetValues(typeof(PickupTimeSpan)))
            {
                answers.Add(new PickupTimeSpanModel() { SpanKind = kind });
            }

            return answers;
        }

        /// <summary>
        /// 集約間隔のモデルを取得
        /// </summary>
        /// <returns>集約間隔モデル</returns>
        public static PickupTimeSpanModel Get(string name)
        {
            // Compares against the enum member name, such as "_1Min", not against the display
            // text. First throws InvalidOperationException when nothing matches, and a match
            // returns the shared instance from Models.
            return Models.First(d => d.SpanKind.ToString() == name);
        }

        public override string ToString()
        {
            // Members outside the five cases keep this unknown-span text.
            string answer = Messages.XmlManager_Cell_Phase6_Siri_Unknown;

            switch (SpanKind)
            {
                case PickupTimeSpan._1Min:
                    answer = Messages.PickupTimeSpanModel_ToString_OneMinute;
                    break;
                case PickupTimeSpan._10Min:
                    answer = Messages.PickupTimeSpanModel_ToString_TenMinutes;
                    break;
                case PickupTimeSpan._1Hour:
                    answer = Messages.PickupTimeSpanModel_ToString_OneHour;
                    break;
                case PickupTimeSpan._1Day:
                    answer = Messages.PickupTimeSpanModel_ToString_OneDay;
                    break;
                case PickupTimeSpan._1Month:
                    answer = Messages.PickupTimeSpanModel_ToString_OneMonth;
                    break;
            }

            return answer;
        }

        public static PickupTimeSpanModel FromString(string value)
        {
            // Prepends Messages.PickupTimeSpanModel_FromString to the text and parses the member
            // name case-insensitively; Enum.Parse throws ArgumentException when no member matches.
            // Every call returns a new model, not one from Models.
            var enumValue = (PickupTimeSpan)System.Enum.Parse(typeof(PickupTimeSpan), Messages.PickupTimeSpanModel_FromString + value, true);
            return new PickupTimeSpanModel() { SpanKind = enumValue };
        }
    }
}
