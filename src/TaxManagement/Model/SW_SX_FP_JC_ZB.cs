/*
 * Holds eight string values for one record as a mutable, serializable object. Each public property
 * reads and writes only its own private field, so there is no validation, trimming or cross-field
 * check, and a fresh instance returns null from every property.
 */
namespace Pelbevio.eTax.TaxManagement.Model
{
	/// <summary>
	/// SW_SX_FP_JC_ZB.cs

	/// 功 能： N/A
	/// 类 名： SW_SX_FP_JC_ZB
	/// </summary>
	[System.Serializable]
    public class SW_SX_FP_JC_ZB
    {
        public SW_SX_FP_JC_ZB()
        { }

        #region Model
        /// <summary>
        /// Because the class is marked Serializable, formatters that honour that attribute write
        /// these private fields by their names, so renaming one changes the stored form of the
        /// object.
        /// </summary>
        private string _nsrsbh;
        private string _nsrmc;
        private string _sqr;
        private string _sqrq;
        private string _zjlx;
        private string _zjhm;
        private string _jxyy;
        private string _dyfs;
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string nsrsbh
        {
            set { _nsrsbh = value; }
            get { return _nsrsbh; }
        }
        /// <summary>
        /// 纳税人名称
        /// </summary>
        public string nsrmc
        {
            set { _nsrmc = value; }
            get { return _nsrmc; }
        }
        /// <summary>
        /// 申请人
        /// </summary>
        public string sqr
        {
            set { _sqr = value; }
            get { return _sqr; }
        }
        /// <summary>
        /// 申请日期
        /// </summary>
        public string sqrq
        {
            // Stored verbatim as a string; any parsing or format checking is left to callers.
            set { _sqrq = value; }
            get { return _sqrq; }
        }
        /// <summary>
        /// 证件类型
        /// </summary>
        public string zjlx
        {
            set { _zjlx = value; }
            get { return _zjlx; }
        }
        /// <summary>
        /// 证件号码
        /// </summary>
        public string zjhm
        {
            set { _zjhm = value; }
            get { return _zjhm; }
        }
        /// <summary>
        /// 解除原因
        /// </summary>
        public string jxyy
        {
            set { _jxyy = value; }
            get { return _jxyy; }
        }
        /// <summary>
        /// 打印方式
        /// </summary>
        public string dyfs
        {
            set { _dyfs = value; }
            get { return _dyfs; }
        }
        #endregion Model

    }
}
