/*
 * Holds one row of a form table mixing nullable and non-nullable amounts, with int keys, string
 * labels and spare fields, and no logic beyond get and set. The five decimal? columns QCYE to QMYE
 * start as null, while BQTJE, BQKDJE and Bynum1 to Bynum3 are plain decimal, read 0 on a new
 * instance and can never be null, so for them a blank looks like zero. Nothing here derives one
 * column from another.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
    /// <summary>
    /// OD_ZZ_FLZL4:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class OD_ZZ_FLZL4
    {
        public OD_ZZ_FLZL4()
        { }
        #region Model
        private int _bxh;
        private int _lc;
        /// <summary>
        /// A blank balance stays null; adding it to a plain decimal such as BQTJE gives a decimal?
        /// that is null whenever this side is null.
        /// </summary>
        private decimal? _qcye;
        private decimal? _bqfse;
        private decimal? _bqydjse;
        private decimal? _bqsjdjse;
        private decimal? _qmye;
        /// <summary>
        /// XH and the two item names are plain strings with no format check, and they
        /// start as null.
        /// </summary>
        private string _xh;
        private string _djxm;
        private string _jjdjxm;
        private string _by1;
        private string _by2;
        private string _by3;

        /// <summary>
        /// The = 0 initializer gives the same value a decimal field has by default; it states the
        /// starting value rather than changing it.
        /// </summary>
        private decimal _bqtje = 0;
        private decimal _bqkdje = 0;
        /// <summary>
        /// 含本期填报金额
        /// </summary>
        public decimal BQTJE
        {
            get { return _bqtje; }
            set { _bqtje = value; }
        }
        /// <summary>
        /// 抵减金额
        /// </summary>
        public decimal BQKDJE
        {
            get { return _bqkdje; }
            set { _bqkdje = value; }
        }

        /// <summary>
        /// Numeric spare fields alongside the string BY1 to BY3; being non-nullable they read 0
        /// until set.
        /// </summary>
        private decimal _bynum1 = 0;
        private decimal _bynum2 = 0;
        private decimal _bynum3 = 0;

        public string XH
        {
            get { return _xh; }
            set { _xh = value; }
        }

        /// <summary>
        /// DJXM and JJDJXM are independent strings; setting one does not fill or clear the other.
        /// </summary>
        public string DJXM
        {
            get { return _djxm; }
            set { _djxm = value; }
        }

        public string JJDJXM
        {
            get { return _jjdjxm; }
            set { _jjdjxm = value; }
        }
        /// <summary>
        ///默认值: 
        ///0
        ///0
        ///</summary>
        public int BXH
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        public int LC
        {
            set { _lc = value; }
            get { return _lc; }
        }
        public decimal? QCYE
        {
            set { _qcye = value; }
            get { return _qcye; }
        }
        public decimal? BQFSE
        {
            set { _bqfse = value; }
            get { return _bqfse; }
        }
        public decimal? BQYDJSE
        {
            set { _bqydjse = value; }
            get { return _bqydjse; }
        }
        public decimal? BQSJDJSE
        {
            set { _bqsjdjse = value; }
            get { return _bqsjdjse; }
        }
        public decimal? QMYE
        {
            set { _qmye = value; }
            get { return _qmye; }
        }
        public string BY1
        {
            set { _by1 = value; }
            get { return _by1; }
        }
        public string BY2
        {
            set { _by2 = value; }
            get { return _by2; }
        }
        public string BY3
        {
            set { _by3 = value; }
            get { return _by3; }
        }

        public decimal Bynum1
        {
            get { return _bynum1; }
            set { _bynum1 = value; }
        }

        public decimal Bynum2
        {
            get { return _bynum2; }
            set { _bynum2 = value; }
        }

        public decimal Bynum3
        {
            get { return _bynum3; }
            set { _bynum3 = value; }
        }
        #endregion Model
    }
}
