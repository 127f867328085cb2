/*
 * Serializable row-style holder of seventeen string values, each kept in its own private field
 * behind a pass-through property with no validation. The defaults quoted in the property summaries
 * are not applied in code. A new instance has every value null, so whatever fills the object must
 * supply those defaults itself. Values such as lrrq and xgrq are text, so any date format is
 * accepted unchanged.
 */
using System;
namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// SW_SX_KQYBYDJ_HWXX:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class SW_SX_KQYBYDJ_HWXX
    {
        public SW_SX_KQYBYDJ_HWXX()
        { }
        #region Model
        /// <summary>
        /// No format or uniqueness check is made on this value.
        /// </summary>
        private string _hwuuid;
        private string _wcjyzmuuid;
        private string _djxh;
        private string _lcslid;
        private string _wcjyhwmc;
        private string _wcjyhwsl;
        private string _wcjyhwxsdd;
        private string _wcjyhwyxqxq;
        private string _wcjyhwyxqxz;
        private string _wcjyhwzz;
        private string _yxbz;
        private string _lrrdm;
        private string _lrrq;
        private string _xgrdm;
        private string _xgrq;
        private string _sjgsdq;
        private string _htbh;
        public string hwuuid
        {
            set { _hwuuid = value; }
            get { return _hwuuid; }
        }
        /// <summary>
        /// 外出经营证明UUID回车居委会证明UUID
        /// </summary>
        public string wcjyzmuuid
        {
            // A property of the same name exists on SW_SX_KQYBYDJ_SQBXX, but this class does not
            // link the two objects, so any matching is up to the calling code.
            set { _wcjyzmuuid = value; }
            get { return _wcjyzmuuid; }
        }
        /// <summary>
        /// 登记序号(添加默认数据：20040601100000MCSHBCAZ0505001)
        /// </summary>
        public string djxh
        {
            set { _djxh = value; }
            get { return _djxh; }
        }
        /// <summary>
        /// 流程实例ID(添加默认数据：system)
        /// </summary>
        public string lcslid
        {
            set { _lcslid = value; }
            get { return _lcslid; }
        }
        /// <summary>
        /// The wcjyhw* properties that follow are independent strings, and the setter for one never
        /// touches another, so related values have to be set together by the caller.
        /// </summary>
        public string wcjyhwmc
        {
            set { _wcjyhwmc = value; }
            get { return _wcjyhwmc; }
        }
        public string wcjyhwsl
        {
            set { _wcjyhwsl = value; }
            get { return _wcjyhwsl; }
        }
        public string wcjyhwxsdd
        {
            set { _wcjyhwxsdd = value; }
            get { return _wcjyhwxsdd; }
        }
        /// <summary>
        /// wcjyhwyxqxq and wcjyhwyxqxz are stored separately, with no check on how one relates to
        /// the other.
        /// </summary>
        public string wcjyhwyxqxq
        {
            set { _wcjyhwyxqxq = value; }
            get { return _wcjyhwyxqxq; }
        }
        public string wcjyhwyxqxz
        {
            set { _wcjyhwyxqxz = value; }
            get { return _wcjyhwyxqxz; }
        }
        public string wcjyhwzz
        {
            set { _wcjyhwzz = value; }
            get { return _wcjyhwzz; }
        }
        /// <summary>
        /// 有效标志
        /// </summary>
        public string yxbz
        {
            // Stored as free text, so the class does not restrict it to particular flag values.
            set { _yxbz = value; }
            get { return _yxbz; }
        }
        /// <summary>
        /// 录入人代码
        /// </summary>
        public string lrrdm
        {
            set { _lrrdm = value; }
            get { return _lrrdm; }
        }
        /// <summary>
        /// 录入日期(添加默认数据：1900-01-01)
        /// </summary>
        public string lrrq
        {
            set { _lrrq = value; }
            get { return _lrrq; }
        }
        /// <summary>
        /// 修改人代码
        /// </summary>
        public string xgrdm
        {
            set { _xgrdm = value; }
            get { return _xgrdm; }
        }
        /// <summary>
        /// 修改日期(添加默认数据：1900-01-01)
        /// </summary>
        public string xgrq
        {
            set { _xgrq = value; }
            get { return _xgrq; }
        }
        /// <summary>
        /// 数据归属地区(添加默认数据：22225054)
        /// </summary>
        public string sjgsdq
        {
            set { _sjgsdq = value; }
            get { return _sjgsdq; }
        }
        /// <summary>
        /// 合同编号
        /// </summary>
        public string htbh
        {
            // htbh shares its name with a property of TS_KQY_HT, but no conversion between the two
            // types is defined here.
            set { _htbh = value; }
            get { return _htbh; }
        }
        #endregion Model
    }
}
