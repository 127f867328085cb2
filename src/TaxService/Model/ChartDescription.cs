/*
 * Describes one report table: an integer TableNumber and four strings for its name, code, short
 * name and note, all settable without checks. The string properties stay null until assigned, so
 * readers must expect null rather than an empty string.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// 报表说明
    /// </summary>
    [Serializable]
    public class ChartDescription
    {
        #region Model
        private int _bdh;
        private string _bmc;
        private string _bsm;
        private string _bjc;
        private string _tbsm;
        public ChartDescription()
        { }
        /// <summary>
        /// TableNumber is a plain int, so an unset value reads 0.
        /// </summary>
        public int TableNumber
        {
            set { _bdh = value; }
            get { return _bdh; }
        }
        public string TableName
        {
            set { _bmc = value; }
            get { return _bmc; }
        }
        public string TableCode
        {
            set { _bsm = value; }
            get { return _bsm; }
        }
        public string TableShortName
        {
            set { _bjc = value; }
            get { return _bjc; }
        }
        public string ChartNote
        {
            set { _tbsm = value; }
            get { return _tbsm; }
        }
        #endregion Model

    }
}
