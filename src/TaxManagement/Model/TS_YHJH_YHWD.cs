/*
 * Holds one branch's name, number and business contact as strings behind pass-through properties
 * and is marked serializable; nothing is checked, and unset values read as null.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    ///网点信息
    /// </summary>
    [Serializable]
    public class TS_YHJH_YHWD
    {
        private string _wdmc;
        /// <summary>
        ///网点名称
        /// </summary>
        public string wdmc
        {
            get { return _wdmc; }
            set { _wdmc = value; }
        }
        private string _wdbh;
        /// <summary>
        ///网点编号
        /// </summary>
        public string wdbh
        {
            get { return _wdbh; }
            set { _wdbh = value; }
        }
        /// <summary>
        /// The contact members use upper-case names (YWLXR, YWLXDH), unlike wdmc and wdbh; anything
        /// that maps by member name sees these exact spellings.
        /// </summary>
        private string _YWLXR;
        /// <summary>
        ///网点业务联系人
        /// </summary>
        public string YWLXR
        {
            get { return _YWLXR; }
            set { _YWLXR = value; }
        }
        private string _YWLXDH;
        /// <summary>
        ///网点业务联系电话
        /// </summary>
        public string YWLXDH
        {
            get { return _YWLXDH; }
            set { _YWLXDH = value; }
        }
    }
}
