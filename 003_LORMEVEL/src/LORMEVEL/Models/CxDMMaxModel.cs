/*
 * Keeps the largest non-NaN value passed to Set; the result is NaN until the first one arrives.
 */
using Pas;
using System;

namespace LORMEVEL.Models
{

    public class CxDMMaxModel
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
                // Uses default number formatting, unlike the DIC.F5 format used by the average and
                // difference models.
                return this.result.ToString();
            }
        }

        public CxDMMaxModel() { }

        public override string ToString()
        {
            return this.ResultString;
        }

        /// <summary>
        /// NaN inputs are skipped, and the first number seeds the maximum, because Math.Max with a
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
                this.result = Math.Max(this.result, value);
            }
        }

        public void Clear()
        {
            this.result = double.NaN;
        }

        public CxDMMaxModel Clone()
        {
            return (CxDMMaxModel)this.MemberwiseClone();
        }
    }
}
