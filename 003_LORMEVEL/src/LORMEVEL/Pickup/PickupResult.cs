/*
 * Carries one dated row of pickup output with every aggregate already formatted as text;
 * PickupItem.GetPickupValue reads these values by type.
 */
using Arch;
using System;

namespace LORMEVEL.Pickup
{
    public class PickupResult
    {
        private DateTime date;
        private string pickUp;
        private string average;
        private string sum;
        private string center;
        private string max;
        private string min;
        private string diff;

        public DateTime Date { get { return this.date; } set { this.date = value; } }
        public string PickUp { get { return this.pickUp; } set { this.pickUp = value; } }
        public string Average { get { return this.average; } set { this.average = value; } }
        public string Sum { get { return this.sum; } set { this.sum = value; } }
        public string Center { get { return this.center; } set { this.center = value; } }
        public string Max { get { return this.max; } set { this.max = value; } }
        public string Min { get { return this.min; } set { this.min = value; } }
        public string Diff { get { return this.diff; } set { this.diff = value; } }
        /// <summary>
        /// Separates the fields with spaces, in the order date, pickup, average, sum, center, max,
        /// min, diff.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} {1} {2} {3} {4} {5} {6} {7}", Date, PickUp, Average, Sum, Center, Max, Min, Diff);
        }
    }
}
