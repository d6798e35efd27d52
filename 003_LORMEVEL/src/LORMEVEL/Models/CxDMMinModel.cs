/*
 * Keeps the smallest non-NaN value passed to Set; the result is NaN until the first one arrives.
 */
using Pas;
using System;

namespace LORMEVEL.Models
{

    public class CxDMMinModel
    {
        private double result = double.NaN;

        public double Result { get { return this.result; } }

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

        public CxDMMinModel() { }

        public override string ToString()
        {
            return this.ResultString;
        }

        /// <summary>
        /// NaN inputs are skipped, and the first number seeds the minimum, because Math.Min with a
        /// NaN operand returns NaN.
        /// </summary>
        public void Set(double value)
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
                this.result = Math.Min(this.result, value);
            }
        }

        public void Clear()
        {
            this.result = double.NaN;
        }
        public CxDMMinModel Clone()
        {
            return (CxDMMinModel)this.MemberwiseClone();
        }
    }
}
