/*
 * Keeps a running total and count of non-NaN values and reports their mean, which is NaN until the
 * first value arrives.
 */
using Pas;

namespace LORMEVEL.Models
{
    public class CxDMAverageModel
    {
        private double result = double.NaN;
        private int count;

        /// <summary>
        /// Divides the total by the count: adding 2, NaN and 4 stores 6 with a count of 2, giving
        /// 3.
        /// </summary>
        public double Result
        {
            get
            {
                if (double.IsNaN(result) || count == 0)
                {
                    return result;
                }
                return result / count;
            }
        }
        /// <summary>
        /// Gives empty text instead of NaN when nothing has been added; otherwise the mean is
        /// formatted with DIC.F5.
        /// </summary>
        public string ResultString
        {
            get
            {
                if (double.IsNaN(result) || count == 0)
                {
                    return DIC.Empty;
                }
                return this.Result.ToString(DIC.F5);
            }
        }
        public int Count { get { return this.count; } }
        public CxDMAverageModel() { }

        public override string ToString()
        {
            return this.ResultString;
        }

        public void Add(double value)
        {
            // NaN inputs are ignored and do not raise the count.
            if (double.IsNaN(value))
            {
                return;
            }

            // The first value replaces the NaN seed, because NaN plus any number stays NaN.
            if (double.IsNaN(this.result))
            {
                this.result = value;
            }
            else
            {
                this.result += value;
            }
            ++this.count;
        }

        public void Clear()
        {
            this.result = double.NaN;
            this.count = 0;
        }


        public CxDMAverageModel Clone()
        {
            return (CxDMAverageModel)this.MemberwiseClone();
        }
    }
}
