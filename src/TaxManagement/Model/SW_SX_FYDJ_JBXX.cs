/*
 * Holds six string values for one record as a mutable, serializable object; every property simply
 * stores and returns its private field, starting at null, with no checks.
 */
namespace Pelbevio.eTax.TaxManagement.Model
{
	/// <summary>
	/// SW_SX_FYDJ_JBXX.cs

	/// 功 能： N/A
	/// 类 名： SW_SX_FYDJ_JBXX
	/// </summary>
	[System.Serializable]
    public class SW_SX_FYDJ_JBXX
    {
        public SW_SX_FYDJ_JBXX()
        { }

        #region Model
        /// <summary>
        /// The tfyuuid and djxh names match those in SW_SX_FYDJ_FPXX and SW_SX_FYDJ_QTZL, so
        /// by-name mapping lines them up.
        /// </summary>
        private string _tfyuuid;
        private string _djxh;
        private string _hztyqxq;
        private string _hztyqxz;
        /// <summary>
        /// Stored verbatim as strings, with no format conversion.
        /// </summary>
        private string _fyrq;
        private string _bgrq;
        public string tfyuuid
        {
            set { _tfyuuid = value; }
            get { return _tfyuuid; }
        }
        /// <summary>
        /// 登记序号
        /// </summary>
        public string djxh
        {
            set { _djxh = value; }
            get { return _djxh; }
        }
        /// <summary>
        /// 汇总统一起始日期
        /// </summary>
        public string hztyqxq
        {
            // hztyqxq and hztyqxz are set separately, and nothing here checks that one precedes
            // the other.
            set { _hztyqxq = value; }
            get { return _hztyqxq; }
        }
        /// <summary>
        /// 汇总统一终止日期
        /// </summary>
        public string hztyqxz
        {
            set { _hztyqxz = value; }
            get { return _hztyqxz; }
        }
        /// <summary>
        /// 发文日期
        /// </summary>
        public string fyrq
        {
            set { _fyrq = value; }
            get { return _fyrq; }
        }
        /// <summary>
        /// 变更日期
        /// </summary>
        public string bgrq
        {
            set { _bgrq = value; }
            get { return _bgrq; }
        }
        #endregion Model

    }
}
