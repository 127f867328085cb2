/*
 * Holds two small WinForms helpers. OV_Format fills a pair of date pickers with a query range that
 * ends at the last second of today. OV_Node_Model is a plain holder for a node's text, a count and
 * a name.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    public class OV_Format
    {
        /// <summary>
        /// Type 0 sets the range to today only, from midnight to 23:59:59. Type 1 starts it at
        /// midnight on the first of the current month. Any other type updates only dateTime1 and
        /// leaves dateTime2 as it was.
        /// </summary>
        public void AccessDateFormat(DateTimePicker dateTime1, DateTimePicker dateTime2, int type)
        {
            DateTime time;
            time = new DateTime();
            time = DateTime.Now;
            string day = time.ToString("yyyy-MM-dd");
            string daytime = string.Format("23:59:59");
            // Rebuilding the value from a date string and a fixed clock string drops the current
            // time of day, so the end point is 23:59:59.
            time = Convert.ToDateTime(day + " " + daytime);
            dateTime1.Value = time;
            //全部
            if (type == 0)
            {
                daytime = string.Format("00:00:00");
                time = Convert.ToDateTime(day + " " + daytime);
                dateTime2.Value = time;
            }
            //本月
            else if (type == 1)
            {
                daytime = string.Format("00:00:00");
                // time still holds today at 23:59:59 here; the format forces the day part to 01.
                day = time.ToString("yyyy-MM-01");
                time = Convert.ToDateTime(day + " " + daytime);
                dateTime2.Value = time;
            }
        }
    }
    public class OV_Node_Model
    {
        #region NewNode Public
        private string nodetext;
        private int count;
        private string nodeName;
        public string Nodetext
        {
            set { nodetext = value; }
            get { return nodetext; }
        }
        public int Count
        {
            set { count = value; }
            get { return count; }
        }
        public string NodeName
        {
            set { nodeName = value; }
            get { return nodeName; }
        }
        #endregion
    }

}
