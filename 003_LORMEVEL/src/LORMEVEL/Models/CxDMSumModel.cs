using Pas;

namespace LORMEVEL.Models
{
    public class CxDMSumModel
    {
        private double result = double.NaN;

        public double Result
        {
            get
            {
                return this.result;
            }
        }

        public string ResultString
        {
            get
            {
                if (double.IsNaN(result))
                {
                    return DIC.Empty;
                }
                return this.result.ToString();
            }
        }
        public CxDMSumModel() { }

        public override string ToString()
        {
            return this.ResultString;
        }

        /// <summary>
        /// The sum stays NaN until the first real value arrives, so an empty period reports an
        /// empty string rather than 0.
        /// </summary>
        public void Add(double value)
        {
            if (double.IsNaN(value))
            {
                return;
            }

            if (double.IsNaN(this.result))
            {
                this.result = value;
            }
            else
            {
                this.result += value;
            }
        }

        public void Clear()
        {
            this.result = double.NaN;
        }

        public CxDMSumModel Clone()
        {
            return (CxDMSumModel)this.MemberwiseClone();
        }
    }
}
