/*
 * Reports the latest value passed to Set minus the baseline taken by SetBack; the result is NaN,
 * or empty text, until both are numbers.
 */
using Pas;

namespace LORMEVEL.Models
{
    public class CxDMDiffModel
    {
        private double result = double.NaN;
        private double backResult = double.NaN;

        public double Result
        {
            get
            {
                if (double.IsNaN(result) || double.IsNaN(backResult))
                {
                    return double.NaN;
                }
                return this.result - this.backResult;
            }
        }
        public string ResultString
        {
            get
            {
                if (double.IsNaN(result) || double.IsNaN(backResult))
                {
                    return DIC.Empty;
                }
                return (this.result - this.backResult).ToString(DIC.F5);
            }
        }

        public CxDMDiffModel() { }

        public override string ToString()
        {
            return this.ResultString;
        }

        /// <summary>
        /// Unlike the other models, this stores NaN, which makes Result NaN until a number arrives.
        /// </summary>
        public void Set(double value)
        {
            this.result = value;
        }
        /// <summary>
        /// Takes the current value as the baseline: Set 10, SetBack, then Set 15 gives a Result of
        /// 5.
        /// </summary>
        public void SetBack()
        {
            this.backResult = this.result;
        }

        public void Clear()
        {
        }

        public CxDMDiffModel Clone()
        {
            return (CxDMDiffModel)this.MemberwiseClone();
        }
    }
}
