/*
 * Collects non-NaN values in the order they are added and reports the one at position Count/2.
 * Because the list keeps arrival order, the result is the middle entry by arrival, not by size.
 */
using Pas;
using System;
using System.Collections.Generic;

namespace LORMEVEL.Models
{

    public class CxDMCenterModel
    {
        List<double> values = new List<double>();
        /// <summary>
        /// Count/2 is truncated, so both 5 values and 4 values give index 2, the third one added.
        /// With no values, 0 &gt;= 0 and NaN is returned.
        /// </summary>
        public double Result
        {
            get
            {
                int center = int.Parse(Math.Truncate(this.values.Count / 2.0).ToString());
                if (center >= this.values.Count || double.IsNaN(this.values[center]))
                {
                    return double.NaN;
                }
                return this.values[center];
            }
        }
        public string ResultString
        {
            get
            {
                int center = int.Parse(Math.Truncate(this.values.Count / 2.0).ToString());
                if (center >= this.values.Count || double.IsNaN(this.values[center]))
                {
                    return DIC.Empty;
                }
                return this.values[center].ToString();
            }
        }
        public int Count { get { return this.values.Count; } }
        public CxDMCenterModel() { }
        public override string ToString()
        {
            return ResultString;
        }
        /// <summary>
        /// NaN is dropped here, so the list never holds NaN.
        /// </summary>
        public void Add(double value)
        {
            if (double.IsNaN(value))
            {
                return;
            }
            values.Add(value);
        }

        public void Clear()
        {
            this.values.Clear();
        }
        /// <summary>
        /// Gives the copy its own list so that later Adds to either object stay separate.
        /// </summary>
        public CxDMCenterModel Clone()
        {
            CxDMCenterModel model = (CxDMCenterModel)this.MemberwiseClone();
            model.values = new List<double>(values);
            return model;
        }
    }
}
