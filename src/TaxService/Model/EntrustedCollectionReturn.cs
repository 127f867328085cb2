/*
 * Holds one line of the entrusted-collection information sheet as a serializable record. A table
 * number and a line number place the line, and it carries industry and levy item codes, a tax
 * period given as start and end strings, and the decimal amounts of the collection. Each property
 * only reads and writes its backing field, so no amount is derived from another. The amounts
 * default to 0, while the household count is nullable and starts as null.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// 委托代征信息表
    /// </summary>
    [Serializable]
    public class EntrustedCollectionReturn
    {
        public EntrustedCollectionReturn()
        { }
        #region Model
        private int _bxh;
        private int _lc;
        private string _sshy;
        private string _zsxm;
        private string _zspm;
        /// <summary>
        /// The period bounds are plain strings, so any text is accepted and no date format or
        /// start-before-end order is enforced here.
        /// </summary>
        private string _sqq;
        private string _sqz;
        /// <summary>
        /// These eight decimals start at 0, so an unfilled amount reads 0 rather than missing; a
        /// new instance, for example, reports TaxDue 0 and TaxPaid 0.
        /// </summary>
        private decimal _jsyj = 0;
        private decimal _sl = 0;
        private decimal _dwse = 0;
        private decimal _ynse = 0;
        private decimal _yjse = 0;
        private decimal _jmse = 0;
        private decimal _ydzse = 0;
        private decimal _yidzse = 0;
        /// <summary>
        /// The only nullable field in the class: null means no count was given, which stays
        /// distinct from a count of 0.
        /// </summary>
        private int? _dzhs;
        /// <summary>
        /// 表序号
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
        /// 所属行业
        /// </summary>
        public string Industry
        {
            set { _sshy = value; }
            get { return _sshy; }
        }
        /// <summary>
        /// 征收项目
        /// </summary>
        public string TaxItem
        {
            set { _zsxm = value; }
            get { return _zsxm; }
        }
        /// <summary>
        /// 征收品目
        /// </summary>
        public string TaxCategory
        {
            set { _zspm = value; }
            get { return _zspm; }
        }
        /// <summary>
        /// 税款所属期起
        /// </summary>
        public string PeriodStart
        {
            set { _sqq = value; }
            get { return _sqq; }
        }
        /// <summary>
        /// 税款所属期止
        /// </summary>
        public string PeriodEnd
        {
            set { _sqz = value; }
            get { return _sqz; }
        }
        /// <summary>
        /// 计税（费）依据
        /// </summary>
        public decimal TaxBasis
        {
            set { _jsyj = value; }
            get { return _jsyj; }
        }
        /// <summary>
        /// 税率
        /// </summary>
        public decimal TaxRate
        {
            set { _sl = value; }
            get { return _sl; }
        }
        /// <summary>
        /// 定率（单位税额）
        /// </summary>
        public decimal UnitTaxAmount
        {
            set { _dwse = value; }
            get { return _dwse; }
        }
        /// <summary>
        /// 应纳（征）税额
        /// </summary>
        public decimal TaxDue
        {
            // TaxDue is stored, not computed from TaxBasis and TaxRate, so a caller that changes
            // the basis or the rate has to set TaxDue itself.
            set { _ynse = value; }
            get { return _ynse; }
        }
        /// <summary>
        /// 已缴税额
        /// </summary>
        public decimal TaxPaid
        {
            set { _yjse = value; }
            get { return _yjse; }
        }
        /// <summary>
        /// 减免税额
        /// </summary>
        public decimal TaxReduction
        {
            set { _jmse = value; }
            get { return _jmse; }
        }
        /// <summary>
        /// 应代征税额
        /// </summary>
        public decimal DueCollectionTax
        {
            set { _ydzse = value; }
            get { return _ydzse; }
        }
        /// <summary>
        /// 已代征税额
        /// </summary>
        public decimal CollectedTax
        {
            set { _yidzse = value; }
            get { return _yidzse; }
        }
        /// <summary>
        /// 代征户数
        /// </summary>
        public int? HouseholdCount
        {
            // Reading .Value while HouseholdCount is null throws InvalidOperationException;
            // HasValue or GetValueOrDefault(), which yields 0, avoids that.
            set { _dzhs = value; }
            get { return _dzhs; }
        }
        #endregion Model

    }
}
