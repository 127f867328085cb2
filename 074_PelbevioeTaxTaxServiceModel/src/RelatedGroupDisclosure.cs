using System;

namespace Pelbevio.eTax.TaxService.Model
{
	[Serializable]
	public class RelatedGroupDisclosure
	{
        #region Model
        /// <summary>
        /// Holds one row of a group disclosure; row and line default to 0 and the text fields to
        /// null.
        /// </summary>
        private int _bxh;
        private int _lc;
        private string _kgqyjtmc;
        /// <summary>
        /// The year is stored as a string with no format check.
        /// </summary>
        private string _kjnd;
        private string _fjsm;
        /// <summary>
        /// 报告号
        /// </summary>
        public int RowNumber
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        /// <summary>
        /// 行次
        /// </summary>
        public int LineNumber
        {
            set { _lc = value; }
            get { return _lc; }
        }
        /// <summary>
        /// 控股企业集团名称
        /// </summary>
        public string ControlledEnterpriseName
        {
            set { _kgqyjtmc = value; }
            get { return _kgqyjtmc; }
        }
        /// <summary>
        /// 会计年度
        /// </summary>
        public string AccountingYear
        {
            set { _kjnd = value; }
            get { return _kjnd; }
        }
        /// <summary>
        /// 附加说明
        /// </summary>
        public string AttachmentDescription
        {
            set { _fjsm = value; }
            get { return _fjsm; }
        }
        #endregion Model
    }
}
