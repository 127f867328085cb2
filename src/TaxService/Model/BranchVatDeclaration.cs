/*
 * Holds one branch's figures as a serializable record: an integer row serial and line number, two
 * text identifiers, and six decimal amounts. Each amount sits behind a property that stores and
 * returns its private field unchanged. Nothing here computes or checks a value, so whoever fills
 * the object decides how the totals, the ratio and the allocated amount relate.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// BranchVatDeclaration:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class BranchVatDeclaration
    {
        /// <summary>
        /// Does no work; by the time it runs the field initializers have set every decimal to 0,
        /// ints are 0 and strings are null.
        /// </summary>
        public BranchVatDeclaration()
        { }
        #region Model
        private int _bxh;
        private int _lc;
        private string _nsrsbh;
        private string _fzjgmc;
        /// <summary>
        /// The explicit zero equals the default, so an unset amount reads as 0m and cannot be told
        /// apart from a real zero.
        /// </summary>
        private decimal _srze = 0;
        private decimal _gzze = 0;
        private decimal _zcze = 0;
        private decimal _hj = 0;
        private decimal _fpbl = 0;
        private decimal _fpse = 0;
        /// <summary>
        /// 报送行号
        /// </summary>
        public int RowSerial
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        /// <summary>
        /// 列次
        /// </summary>
        public int LineNumber
        {
            set { _lc = value; }
            get { return _lc; }
        }
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string TaxpayerId
        {
            set { _nsrsbh = value; }
            get { return _nsrsbh; }
        }
        /// <summary>
        /// 分支机构名称
        /// </summary>
        public string BranchName
        {
            set { _fzjgmc = value; }
            get { return _fzjgmc; }
        }
        /// <summary>
        /// 收入总额
        /// </summary>
        public decimal SalesTotal
        {
            set { _srze = value; }
            get { return _srze; }
        }
        /// <summary>
        /// 工资总额
        /// </summary>
        public decimal GZZE
        {
            set { _gzze = value; }
            get { return _gzze; }
        }
        /// <summary>
        /// 资产总额
        /// </summary>
        public decimal TransferredTotal
        {
            set { _zcze = value; }
            get { return _zcze; }
        }
        /// <summary>
        /// 合计
        /// </summary>
        public decimal Subtotal
        {
            // Stored as given, not derived: setting SalesTotal 100, GZZE 50 and TransferredTotal
            // 30 leaves Subtotal at 0 until Subtotal itself is assigned.
            set { _hj = value; }
            get { return _hj; }
        }
        /// <summary>
        /// 分配比例
        /// </summary>
        public decimal AllocationRatio
        {
            // AllocationRatio accepts any decimal, including values above 1 or below 0; no range
            // is checked.
            set { _fpbl = value; }
            get { return _fpbl; }
        }
        /// <summary>
        /// 分配税额
        /// </summary>
        public decimal FPSE
        {
            set { _fpse = value; }
            get { return _fpse; }
        }
        #endregion
    }
}
