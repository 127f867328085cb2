/*
 * Carries one row of the enterprise income tax annual basic-information sheet as a serializable
 * data holder. A table number and a line number place the row, and each numbered item from 101 to
 * 209 sits in its own private field behind a get/set pair. Nothing is computed or checked, so
 * every value is returned exactly as it was assigned. Items are a mix of ints, decimals and
 * strings, and a few of them start with non-null defaults, so a fresh instance is not all zeros
 * and nulls.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// 企业所得税年度纳税申报基础信息表
    /// </summary>
    [Serializable]
    public class EnterpriseProfile
    {
        /// <summary>
        /// Leaves every field at its initializer, so a new instance already has DeclarationType 1
        /// and items 103, 202 and 203 set to the text "0", while the other string items read null.
        /// </summary>
        public EnterpriseProfile()
        { }
        #region Model
        /// <summary>
        /// Because the class is marked [Serializable], runtime serializers store these private
        /// fields by name, so renaming a field changes the stored shape even when the public
        /// property stays the same.
        /// </summary>
        private int _bxh;
        private int _lc;
        /// <summary>
        /// Starts at 1 rather than 0, so a caller that never sets DeclarationType still reads 1.
        /// </summary>
        private int _sblx = 1;
        private string _hznsqy101;
        private decimal _zczb102 = 0;
        private int _jwzz106 = 0;
        /// <summary>
        /// Items 103, 202 and 203 start as the text "0" rather than null, so a null test on them
        /// finds a value even when nothing was assigned.
        /// </summary>
        private string _sshy103 = "0";
        private int _csgj107 = 0;
        private int _cyrs104 = 0;
        private int _czjw108 = 0;
        private decimal _zcze105 = 0;
        private string _ssgs109;
        private string _sydkj201;
        private string _kjda202 = "0";
        private string _kjhs203 = "0";
        private int _jzbwb204 = 0;
        private int _kjzc205 = 0;
        private string _gdzc206;
        private string _chcb207;
        private int _hzss208 = 0;
        private string _sds209;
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
        /// 申报类型
        /// </summary>
        public int DeclarationType
        {
            set { _sblx = value; }
            get { return _sblx; }
        }
        /// <summary>
        /// 101 汇总纳税企业
        /// </summary>
        public string MixedOwnershipType
        {
            // Accepts any string, null included; unlike items 103, 202 and 203, this item has no
            // default and reads null until it is set.
            set { _hznsqy101 = value; }
            get { return _hznsqy101; }
        }
        /// <summary>
        /// 102 注册资本
        /// </summary>
        public decimal RegisteredCapital
        {
            // A decimal keeps an amount such as 123456.78 exactly, with no binary rounding, and
            // any value, negative ones included, is stored as given.
            set { _zczb102 = value; }
            get { return _zczb102; }
        }
        /// <summary>
        /// 106 境外中资控股居民企业
        /// </summary>
        public int OverseasShareholding
        {
            // The int items 104, 106, 107, 108, 204, 205 and 208 default to 0, so an item left
            // unset cannot be told apart from one explicitly set to 0.
            set { _jwzz106 = value; }
            get { return _jwzz106; }
        }
        /// <summary>
        /// 103 所属行业
        /// </summary>
        public string SSHY103
        {
            set { _sshy103 = value; }
            get { return _sshy103; }
        }
        /// <summary>
        /// 107 从事国家限制或者禁止行业
        /// </summary>
        public int CountryCode
        {
            set { _csgj107 = value; }
            get { return _csgj107; }
        }
        /// <summary>
        /// 104 从业人数(人)
        /// </summary>
        public int CYRS104
        {
            set { _cyrs104 = value; }
            get { return _cyrs104; }
        }
        /// <summary>
        /// 108 存在境外关联交易
        /// </summary>
        public int OffshoreSubsidiary
        {
            set { _czjw108 = value; }
            get { return _czjw108; }
        }
        /// <summary>
        /// 105 资产总额
        /// </summary>
        public decimal TotalAssets
        {
            set { _zcze105 = value; }
            get { return _zcze105; }
        }
        /// <summary>
        /// 109 上市公司
        /// </summary>
        public string AffiliatedCompany
        {
            set { _ssgs109 = value; }
            get { return _ssgs109; }
        }
        /// <summary>
        /// 201 适用的会计准则或会计制度
        /// </summary>
        public string AccountingSystem
        {
            set { _sydkj201 = value; }
            get { return _sydkj201; }
        }
        /// <summary>
        /// 202 会计档案
        /// </summary>
        public string AccountingRecordFile
        {
            set { _kjda202 = value; }
            get { return _kjda202; }
        }
        /// <summary>
        /// 203 会计核算
        /// </summary>
        public string AccountingVoucher
        {
            set { _kjhs203 = value; }
            get { return _kjhs203; }
        }
        /// <summary>
        /// 204 记账本位币
        /// </summary>
        public int RelatedPartyCount
        {
            set { _jzbwb204 = value; }
            get { return _jzbwb204; }
        }
        /// <summary>
        /// 205 会计政策和估计是否发生变化
        /// </summary>
        public int AccountingStaffCount
        {
            set { _kjzc205 = value; }
            get { return _kjzc205; }
        }
        /// <summary>
        /// 206 固定资产
        /// </summary>
        public string FixedAssets
        {
            set { _gdzc206 = value; }
            get { return _gdzc206; }
        }
        /// <summary>
        /// 207 存货成本
        /// </summary>
        public string InventoryCost
        {
            set { _chcb207 = value; }
            get { return _chcb207; }
        }
        /// <summary>
        /// 208 坏账损失核算方法
        /// </summary>
        public int JointOperationFlag
        {
            set { _hzss208 = value; }
            get { return _hzss208; }
        }
        /// <summary>
        /// 209 所得税计算方法
        /// </summary>
        public string IncomeTaxBasis
        {
            set { _sds209 = value; }
            get { return _sds209; }
        }
        #endregion Model

    }
}
