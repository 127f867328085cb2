/*
 * Describes one deduction or exemption source for a property as a serializable record. It ties the
 * source to a property-listing identifier and holds the original value, rental value, area, tax
 * ratio, validity period and exemption amount. Dates and audit fields are plain strings, the
 * numeric figures are nullable decimals, and the validity flag is the only field given a starting
 * value. Nothing is computed from the ratio or the amounts inside the class.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// 财产和行为税扣除明细表
    /// </summary>
    [Serializable]
    public class TS_CXS_CJJZSYMXB
    {
        #region Model
        private string _cjsyuuid;
        private string _fyxxuuid;
        /// <summary>
        /// Nullable so that an unknown value stays null; a null figure and a zero figure read back
        /// as different states.
        /// </summary>
        private decimal? _fcyz;
        private decimal? _czwyz;
        private decimal? _czfcmj;
        private decimal? _jsbl;
        /// <summary>
        /// Validity start and end are strings with no parsing, so the class does not check that
        /// either is a valid date or that the start comes before the end.
        /// </summary>
        private string _yxqq;
        private string _yxqz;
        /// <summary>
        /// A second identifier of the same string form as cjsyuuid; the class neither relates nor
        /// compares the two.
        /// </summary>
        private string _ycjsyuuid;
        private string _zspm_dm;
        /// <summary>
        /// Defaults to "Y", so a newly constructed record starts flagged valid; the setter can
        /// overwrite it with any string, including null.
        /// </summary>
        private string _yxbz= "Y";
        private string _bgbm;
        /// <summary>
        /// The entry and change audit fields are free strings set only by callers, and no user
        /// codes or timestamps are generated here.
        /// </summary>
        private string _lrr_dm;
        private string _lrrq;
        private string _xgr_dm;
        private string _xgrq;
        private string _sjgsdq;
        /// <summary>
        /// A single string field; any structure inside it is not parsed by this class.
        /// </summary>
        private string _jmxzdmxx;
        /// <summary>
        /// Stays null until set, and is not derived from the value, area or ratio fields above.
        /// </summary>
        private decimal? _jmshj;
        /// <summary>
        /// 财产税减免税源uuid
        /// </summary>
        public string cjsyuuid
        {
            set { _cjsyuuid = value; }
            get { return _cjsyuuid; }
        }
        /// <summary>
        /// 房源信息UUID
        /// </summary>
        public string fyxxuuid
        {
            set { _fyxxuuid = value; }
            get { return _fyxxuuid; }
        }
        /// <summary>
        /// 房产原值
        /// </summary>
        public decimal? fcyz
        {
            set { _fcyz = value; }
            get { return _fcyz; }
        }
        /// <summary>
        /// 出租房产
        /// </summary>
        public decimal? czwyz
        {
            set { _czwyz = value; }
            get { return _czwyz; }
        }
        /// <summary>
        /// 出租房产免税面积
        /// </summary>
        public decimal? czfcmj
        {
            set { _czfcmj = value; }
            get { return _czfcmj; }
        }
        /// <summary>
        /// 计税比例
        /// </summary>
        public decimal? jsbl
        {
            set { _jsbl = value; }
            get { return _jsbl; }
        }
        /// <summary>
        /// 有效期起
        /// </summary>
        public string yxqq
        {
            set { _yxqq = value; }
            get { return _yxqq; }
        }
        /// <summary>
        /// 有效期止
        /// </summary>
        public string yxqz
        {
            set { _yxqz = value; }
            get { return _yxqz; }
        }
        /// <summary>
        /// 原财产减免税源uuid
        /// </summary>
        public string ycjsyuuid
        {
            set { _ycjsyuuid = value; }
            get { return _ycjsyuuid; }
        }
        /// <summary>
        /// 征收品目代码
        /// </summary>
        public string zspm_dm
        {
            set { _zspm_dm = value; }
            get { return _zspm_dm; }
        }
        /// <summary>
        /// 有效标志
        /// </summary>
        public string yxbz
        {
            // Writing null here replaces the "Y" default, after which reads return null.
            set { _yxbz = value; }
            get { return _yxbz; }
        }
        /// <summary>
        /// 变更部门
        /// </summary>
        public string bgbm
        {
            set { _bgbm = value; }
            get { return _bgbm; }
        }
        /// <summary>
        /// 录入人代码
        /// </summary>
        public string lrr_dm
        {
            set { _lrr_dm = value; }
            get { return _lrr_dm; }
        }
        /// <summary>
        /// 录入日期
        /// </summary>
        public string lrrq
        {
            set { _lrrq = value; }
            get { return _lrrq; }
        }
        /// <summary>
        /// 修改人代码
        /// </summary>
        public string xgr_dm
        {
            set { _xgr_dm = value; }
            get { return _xgr_dm; }
        }
        /// <summary>
        /// 修改日期
        /// </summary>
        public string xgrq
        {
            set { _xgrq = value; }
            get { return _xgrq; }
        }
        /// <summary>
        /// 税务机关代码
        /// </summary>
        public string sjgsdq
        {
            set { _sjgsdq = value; }
            get { return _sjgsdq; }
        }
        /// <summary>
        /// 减免性质代码和项目
        /// </summary>
        public string jmxzdmxx
        {
            set { _jmxzdmxx = value; }
            get { return _jmxzdmxx; }
        }
        /// <summary>
        /// 本期减免税金额
        /// </summary>
        public decimal? jmshj
        {
            set { _jmshj = value; }
            get { return _jmshj; }
        }
        #endregion Model
    }
}
