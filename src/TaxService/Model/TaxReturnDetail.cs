/*
 * Holds one line of a land appreciation tax settlement form for the deemed-deduction method,
 * identified by row and line numbers and a property type given as a code, a name and a sub-item.
 * The income figures, a prepayment rate and the tax amounts are nullable decimals stored exactly
 * as assigned. The class does not multiply the rate by any income, and it does not derive the
 * balance from the tax already paid.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// 土地增值税申报表（二）：核定扣除类-清算
    /// </summary>
	[Serializable]
	public class TS_TDZZS_21301001
	{
        #region Model
        private int _bxh;
        private int _lc;
        /// <summary>
        /// The code, name and sub-item of the property type are independent strings; changing one
        /// does not update the others.
        /// </summary>
        private string _fclxdm;
        private string _fclx;
        private string _fclxzm;
        /// <summary>
        /// Nullable so that each income column can be left blank without reading as zero.
        /// </summary>
        private decimal? _yssr;
        private decimal? _hbsr;
        private decimal? _swsr;
        private decimal? _xssr;
        /// <summary>
        /// The rate is a stored decimal with no range or scale check, so whether a given rate is
        /// held as 0.02 or as 2 depends entirely on the caller.
        /// </summary>
        private decimal? _yzl;
        private decimal? _ynse;
        private decimal? _yjse;
        /// <summary>
        /// Stored as given, positive or negative; it is not recomputed from ynse or yjse.
        /// </summary>
        private decimal? _ybse;
        /// <summary>
        /// 报告号
        /// </summary>
        public int bxh
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        /// <summary>
        /// 行次
        /// </summary>
        public int lc
        {
            set { _lc = value; }
            get { return _lc; }
        }
        /// <summary>
        /// 房产类型代码
        /// </summary>
        public string fclxdm
        {
            set { _fclxdm = value; }
            get { return _fclxdm; }
        }
        /// <summary>
        /// 房产类型
        /// </summary>
        public string fclx
        {
            set { _fclx = value; }
            get { return _fclx; }
        }
        /// <summary>
        /// 房产类型子目
        /// </summary>
        public string fclxzm
        {
            set { _fclxzm = value; }
            get { return _fclxzm; }
        }
        /// <summary>
        /// 应税收入
        /// </summary>
        public decimal? yssr
        {
            set { _yssr = value; }
            get { return _yssr; }
        }
        /// <summary>
        /// 核报收入
        /// </summary>
        public decimal? hbsr
        {
            set { _hbsr = value; }
            get { return _hbsr; }
        }
        /// <summary>
        /// 税务机关核定确认收入
        /// </summary>
        public decimal? swsr
        {
            set { _swsr = value; }
            get { return _swsr; }
        }
        /// <summary>
        /// 销售收入
        /// </summary>
        public decimal? xssr
        {
            set { _xssr = value; }
            get { return _xssr; }
        }
        /// <summary>
        /// 预征率
        /// </summary>
        public decimal? yzl
        {
            set { _yzl = value; }
            get { return _yzl; }
        }
        /// <summary>
        /// 已预征税额
        /// </summary>
        public decimal? ynse
        {
            set { _ynse = value; }
            get { return _ynse; }
        }
        /// <summary>
        /// 预缴税额
        /// </summary>
        public decimal? yjse
        {
            set { _yjse = value; }
            get { return _yjse; }
        }
        /// <summary>
        /// 已补（退）税额
        /// </summary>
        public decimal? ybse
        {
            set { _ybse = value; }
            get { return _ybse; }
        }
        #endregion Model
    }
}
