/*
 * Records one row of a related-group disclosure: row and line numbers and three strings for a
 * holding group name, an accounting year and an additional note.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// The year field is a string like the two text fields, so no numeric or date check is applied
	/// to it, and unset strings read as null.
	/// </summary>
	[Serializable]
	public class TS_GL_G114030
	{
        #region Model
        private int _bxh;
        private int _lc;
        private string _kgqyjtmc;
        private string _kjnd;
        private string _fjsm;
        /// <summary>
        /// 报告号
        /// </summary>
        public int BXH
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        /// <summary>
        /// 行次
        /// </summary>
        public int LC
        {
            set { _lc = value; }
            get { return _lc; }
        }
        /// <summary>
        /// 控股企业集团名称
        /// </summary>
        public string KGQYJTMC
        {
            set { _kgqyjtmc = value; }
            get { return _kgqyjtmc; }
        }
        /// <summary>
        /// 会计年度
        /// </summary>
        public string KJND
        {
            set { _kjnd = value; }
            get { return _kjnd; }
        }
        /// <summary>
        /// 附加说明
        /// </summary>
        public string FJSM
        {
            set { _fjsm = value; }
            get { return _fjsm; }
        }
        #endregion Model
    }
}
