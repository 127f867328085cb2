/*
 * Event data that pairs a FarPoint spread control with a string for handlers to read.
 */
using System;
using FarPoint.Win.Spread;

namespace  Pelbevio.eTax.Common.Model
{
    public class FpEventArgs : EventArgs
    {
        private FpSpread spread;
        private string sbDate;

        public FpSpread FP
        {
            get { return spread; }
            set { spread = value; }
        }

        /// <summary>
        /// Both properties store any value as given, including null, without checks.
        /// </summary>
        public string SB_Date
        {
            get { return sbDate; }
            set { sbDate = value; }
        }
    }
}
