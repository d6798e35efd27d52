/*
 * Bundles the aggregates for one series: middle value, mean, total, maximum, minimum and
 * difference, plus a picked-up value. Add parses its input to a double once and feeds that value
 * to every aggregate. Set records the picked-up value and moves the difference baseline to the
 * value last added. ClearResult resets five of the aggregates; Pickup is cleared separately by
 * ClearPickup.
 */
using Pas;

namespace LORMEVEL.Models
{
    public class CxDMResultModel
    {
        /// <summary>
        /// Holds a double after Set, a string in a clone, and null after ClearPickup.
        /// </summary>
        private object pickup;
        private CxDMCenterModel center = new CxDMCenterModel();
        private CxDMAverageModel average = new CxDMAverageModel();
        private CxDMSumModel sum = new CxDMSumModel();
        private CxDMMaxModel max = new CxDMMaxModel();
        private CxDMMinModel min = new CxDMMinModel();
        private CxDMDiffModel diff = new CxDMDiffModel();


        public object Pickup
        {
            get
            {
                return pickup;
            }
            set
            {
                pickup = value;
            }
        }
        public CxDMCenterModel Center
        {
            get
            {
                return this.center;
            }
            set
            {
                this.center = value;
            }
        }
        public CxDMAverageModel Average
        {
            get
            {
                return this.average;
            }
            set
            {
                this.average = value;
            }
        }
        public CxDMSumModel Sum
        {
            get
            {
                return this.sum;
            }
            set
            {
                this.sum = value;
            }
        }
        public CxDMMaxModel Max
        {
            get
            {
                return this.max;
            }
            set
            {
                this.max = value;
            }
        }
        public CxDMMinModel Min
        {
            get
            {
                return this.min;
            }
            set
            {
                this.min = value;
            }
        }
        public CxDMDiffModel Diff
        {
            get
            {
                return this.diff;
            }
            set
            {
                this.diff = value;
            }
        }

        public CxDMResultModel() { }

        public override string ToString()
        {
            return string.Format("{0} {1} {2} {3} {4} {5} {6}", Pickup ?? DIC.Empty, Center.Result, Average.Result, Sum.Result, Max.Result, Min.Result, Diff.Result);
        }
        /// <summary>
        /// Null or unparseable input becomes NaN. Parsing uses double.TryParse on the value's
        /// ToString text, with the current culture.
        /// </summary>
        private double ParseDouble(object obj)
        {
            if (obj == null)
            {
                return double.NaN;
            }
            double val;
            if (!double.TryParse(obj.ToString(), out val))
            {
                return double.NaN;
            }
            return val;
        }
        public void Add(object value)
        {
            double val = ParseDouble(value);
            Average.Add(val);
            Sum.Add(val);
            Center.Add(val);
            Max.Set(val);
            Min.Set(val);
            // Diff stores NaN as well, so a non-numeric Add leaves Diff reporting NaN until the
            // next number is added.
            Diff.Set(val);
        }
        /// <summary>
        /// Non-numeric values are ignored entirely. A number becomes Pickup, but Diff's baseline
        /// takes the value last passed to Add, not this one: Add 10, Set, then Add 15 gives a Diff
        /// of 5.
        /// </summary>
        public void Set(object value)
        {
            double val = ParseDouble(value);
            if (!double.IsNaN(val))
            {
                this.Pickup = val;
                Diff.SetBack();
            }
        }

        /// <summary>
        /// Diff and Pickup are not reset here.
        /// </summary>
        public void ClearResult()
        {
            Average.Clear();
            Sum.Clear();
            Center.Clear();
            Max.Clear();
            Min.Clear();
        }
        public void ClearPickup()
        {
            this.Pickup = null;
        }

        /// <summary>
        /// Each aggregate is cloned so the copy accumulates on its own; Pickup is copied as its
        /// string form.
        /// </summary>
        public CxDMResultModel Clone()
        {
            CxDMResultModel model = (CxDMResultModel)MemberwiseClone();
            model.Pickup = this.Pickup == null ? null : this.Pickup.ToString();
            model.Center = Center.Clone();
            model.Average = Average.Clone();
            model.Sum = Sum.Clone();
            model.Max = Max.Clone();
            model.Min = Min.Clone();
            model.Diff = Diff.Clone();
            return model;
        }
    }
}
