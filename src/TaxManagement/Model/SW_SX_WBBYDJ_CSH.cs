/*
 * Holds one record's many values as strings behind pass-through properties, with no conversion,
 * defaults or checks. Dates, amounts, flags and code lists all keep whatever text was assigned,
 * and values that belong together, such as a flag with the person code and date beside it, are
 * stored independently. Keeping such groups consistent is therefore left to the code that fills
 * the record.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// Binary serialization of a [Serializable] type writes its private fields by name, so renaming
    /// a backing field changes the serialized form while the property names stay the same.
    /// </summary>
    [Serializable]
    public class SW_SX_WBBYDJ_CSH
    {
        /// <summary>
        /// Leaves every field null; no value is given a default, so an unset property reads null
        /// rather than an empty string.
        /// </summary>
        public SW_SX_WBBYDJ_CSH()
        {
        }

        #region Private string Members

        /// <summary>
        /// One backing field per public property, each read and written only through its matching
        /// property.
        /// </summary>
        private string _uuid;
        private string _djxh;
        private string _lcslid;
        private string _wcjydxzqhszdm;
        private string _wcjyd;
        private string _swjgjg;
        private string _zg;
        private string _nh;
        private string _wh;
        private string _bylcslid;
        private string _wcjyhdssglzmbh;
        private string _swdjd;
        private string _swdjdswjgyj;
        private string _ywcjyhdssglzmbh;
        private string _jyfsdmjh;
        private string _jdxzdm;
        private string _swjgjbrxm;
        private string _swjgjbrqzrq;
        private string _swjgfzrxm;
        private string _swjgfzrqzrq;
        private string _wszzrq;
        private string _zmyxqxq;
        private string _zmyxqxz;
        private string _wcjyhtzje;
        private string _hxrq;
        private string _hxlcslid;
        private string _byrq;
        private string _ywpzuuid;
        private string _zfbz1;
        private string _zfrdm;
        private string _zfrq;
        private string _lrrdm;
        private string _lrrq;
        private string _xgrdm;
        private string _xgrq;
        private string _sjgsdq;
        private string _dzwgzbz;
        private string _jydswjgdm;
        private string _jydswjgmc;
        private string _wcjyhdssglzmffdw;
        private string _yxbz;
        private string _jyfsdmjhmc;
        private string _sqr;
        private string _wszzgzdm;
        private string _sfyjbybz;
        private string _swjgmc;
        private string _lxr;
        private string _lxdh;
        private string _wcjyzhydm;
        private string _swjglxdh;
        private string _htdfnsrsbh;
        private string _htdfnsrdjxh;
        private string _htdfnsrmc;
        #endregion

        #region Public string Properties

        /// <summary>
        /// 数据id
        /// </summary>
        public string uuid
        {
            get { return _uuid; }
            set { _uuid = value; }
        }
        /// <summary>
        /// 登记序号
        /// </summary>
        public string djxh
        {
            // Kept as a string, so no numeric form is required; a leading zero or stray space
            // survives unchanged, and comparisons on it are text comparisons.
            get { return _djxh; }
            set { _djxh = value; }
        }
        /// <summary>
        /// 流程实例ID
        /// </summary>
        public string lcslid
        {
            get { return _lcslid; }
            set { _lcslid = value; }
        }
        /// <summary>
        /// 外出境地行政区划
        /// </summary>
        public string wcjydxzqhszdm
        {
            // Stored separately from wcjyd; changing one does not update the other.
            get { return _wcjydxzqhszdm; }
            set { _wcjydxzqhszdm = value; }
        }
        /// <summary>
        /// 外出境地
        /// </summary>
        public string wcjyd
        {
            get { return _wcjyd; }
            set { _wcjyd = value; }
        }
        public string swjgjg
        {
            get { return _swjgjg; }
            set { _swjgjg = value; }
        }
        public string zg
        {
            get { return _zg; }
            set { _zg = value; }
        }
        public string nh
        {
            get { return _nh; }
            set { _nh = value; }
        }
        public string wh
        {
            get { return _wh; }
            set { _wh = value; }
        }
        public string bylcslid
        {
            get { return _bylcslid; }
            set { _bylcslid = value; }
        }
        /// <summary>
        /// 外出经营活动税收管理证明编号
        /// </summary>
        public string wcjyhdssglzmbh
        {
            get { return _wcjyhdssglzmbh; }
            set { _wcjyhdssglzmbh = value; }
        }
        /// <summary>
        /// 税务登记地
        /// </summary>
        public string swdjd
        {
            get { return _swdjd; }
            set { _swdjd = value; }
        }
        /// <summary>
        /// 税务登记地税务机关意见
        /// </summary>
        public string swdjdswjgyj
        {
            get { return _swdjdswjgyj; }
            set { _swdjdswjgyj = value; }
        }
        /// <summary>
        /// 原外出经营活动税收管理证明编号
        /// </summary>
        public string ywcjyhdssglzmbh
        {
            // Independent of wcjyhdssglzmbh; the class does not require the two to differ or link
            // them in any way, so both can be set, either, or neither.
            get { return _ywcjyhdssglzmbh; }
            set { _ywcjyhdssglzmbh = value; }
        }
        /// <summary>
        /// 交易方式代码集合
        /// </summary>
        public string jyfsdmjh
        {
            // The whole set is one string; this class defines no separator and does not keep it
            // aligned item for item with jyfsdmjhmc, so whatever writes one must write the other
            // in the same order.
            get { return _jyfsdmjh; }
            set { _jyfsdmjh = value; }
        }
        /// <summary>
        /// 经济性质代码
        /// </summary>
        public string jdxzdm
        {
            get { return _jdxzdm; }
            set { _jdxzdm = value; }
        }
        /// <summary>
        /// 税务机关经办人姓名
        /// </summary>
        public string swjgjbrxm
        {
            get { return _swjgjbrxm; }
            set { _swjgjbrxm = value; }
        }
        /// <summary>
        /// 税务机关经办人签章日期
        /// </summary>
        public string swjgjbrqzrq
        {
            // A date held as text with no required format; it is neither parsed nor compared with
            // swjgfzrqzrq.
            get { return _swjgjbrqzrq; }
            set { _swjgjbrqzrq = value; }
        }
        /// <summary>
        /// 税务机关负责人姓名
        /// </summary>
        public string swjgfzrxm
        {
            get { return _swjgfzrxm; }
            set { _swjgfzrxm = value; }
        }
        /// <summary>
        /// 税务机关负责人签章日期
        /// </summary>
        public string swjgfzrqzrq
        {
            get { return _swjgfzrqzrq; }
            set { _swjgfzrqzrq = value; }
        }
        public string wszzrq
        {
            get { return _wszzrq; }
            set { _wszzrq = value; }
        }
        /// <summary>
        /// 证明有效期限起
        /// </summary>
        public string zmyxqxq
        {
            // Start and end of the period are plain strings; nothing checks that the start is not
            // later than zmyxqxz or that either is a valid date.
            get { return _zmyxqxq; }
            set { _zmyxqxq = value; }
        }
        /// <summary>
        /// 证明有效期限止
        /// </summary>
        public string zmyxqxz
        {
            get { return _zmyxqxz; }
            set { _zmyxqxz = value; }
        }
        public string wcjyhtzje
        {
            get { return _wcjyhtzje; }
            set { _wcjyhtzje = value; }
        }
        /// <summary>
        /// 核销日期
        /// </summary>
        public string hxrq
        {
            // Set independently of hxlcslid; a record can carry a date without an instance id, or
            // the reverse.
            get { return _hxrq; }
            set { _hxrq = value; }
        }

        /// <summary>
        /// 核销流程实例编号
        /// </summary>
        public string hxlcslid
        {
            get { return _hxlcslid; }
            set { _hxlcslid = value; }
        }
        public string byrq
        {
            get { return _byrq; }
            set { _byrq = value; }
        }
        /// <summary>
        /// 业务凭证UUID
        /// </summary>
        public string ywpzuuid
        {
            get { return _ywpzuuid; }
            set { _ywpzuuid = value; }
        }
        /// <summary>
        /// 作废状态
        /// </summary>
        public string zfbz1
        {
            // The flag is free text, and setting it does not fill in zfrdm or zfrq, so the caller
            // must set all three together to keep them consistent.
            get { return _zfbz1; }
            set { _zfbz1 = value; }
        }
        /// <summary>
        /// 作废人代码
        /// </summary>
        public string zfrdm
        {
            get { return _zfrdm; }
            set { _zfrdm = value; }
        }
        /// <summary>
        /// 作废日期
        /// </summary>
        public string zfrq
        {
            get { return _zfrq; }
            set { _zfrq = value; }
        }
        /// <summary>
        /// 录入人代码
        /// </summary>
        public string lrrdm
        {
            // lrrdm and lrrq form a pair with no link in code; each must be set on its own.
            get { return _lrrdm; }
            set { _lrrdm = value; }
        }
        /// <summary>
        /// 录入日期
        /// </summary>
        public string lrrq
        {
            get { return _lrrq; }
            set { _lrrq = value; }
        }
        /// <summary>
        /// 修改人代码
        /// </summary>
        public string xgrdm
        {
            // Like the entry pair above, xgrdm and xgrq are not linked, and neither is updated on
            // its own when another property changes.
            get { return _xgrdm; }
            set { _xgrdm = value; }
        }
        /// <summary>
        /// 修改日期
        /// </summary>
        public string xgrq
        {
            get { return _xgrq; }
            set { _xgrq = value; }
        }
        /// <summary>
        /// 税务机关代码(省地县) 
        /// </summary>
        public string sjgsdq
        {
            get { return _sjgsdq; }
            set { _sjgsdq = value; }
        }
        public string dzwgzbz
        {
            get { return _dzwgzbz; }
            set { _dzwgzbz = value; }
        }
        public string jydswjgdm
        {
            get { return _jydswjgdm; }
            set { _jydswjgdm = value; }
        }
        public string jydswjgmc
        {
            get { return _jydswjgmc; }
            set { _jydswjgmc = value; }
        }
        /// <summary>
        /// 外出经营活动税收管理证明发放单位
        /// </summary>
        public string wcjyhdssglzmffdw
        {
            get { return _wcjyhdssglzmffdw; }
            set { _wcjyhdssglzmffdw = value; }
        }
        /// <summary>
        /// 有效标志
        /// </summary>
        public string yxbz
        {
            // Stored as text with no limit on the allowed values; any check for a specific flag
            // value happens outside this class.
            get { return _yxbz; }
            set { _yxbz = value; }
        }
        /// <summary>
        /// 交易方式代码集合名称
        /// </summary>
        public string jyfsdmjhmc
        {
            // Must match jyfsdmjh item for item if callers rely on pairing; the class neither
            // splits nor compares the two.
            get { return _jyfsdmjhmc; }
            set { _jyfsdmjhmc = value; }
        }
        /// <summary>
        /// 申请人
        /// </summary>
        public string sqr
        {
            get { return _sqr; }
            set { _sqr = value; }
        }
        public string wszzgzdm
        {
            get { return _wszzgzdm; }
            set { _wszzgzdm = value; }
        }
        public string sfyjbybz
        {
            get { return _sfyjbybz; }
            set { _sfyjbybz = value; }
        }

        /// <summary>
        /// 税务机关名称
        /// </summary>
        public string swjgmc
        {
            get { return _swjgmc; }
            set { _swjgmc = value; }
        }

        /// <summary>
        /// 联系人
        /// </summary>
        public string lxr
        {
            get { return _lxr; }
            set { _lxr = value; }
        }

        /// <summary>
        /// 联系电话
        /// </summary>
        public string lxdh
        {
            get { return _lxdh; }
            set { _lxdh = value; }
        }

        public string wcjyzhydm
        {
            get { return _wcjyzhydm; }
            set { _wcjyzhydm = value; }
        }

        /// <summary>
        /// 税务机关联系电话
        /// </summary>
        public string swjglxdh
        {
            get { return _swjglxdh; }
            set { _swjglxdh = value; }
        }

        /// <summary>
        /// 合同对方企业纳税人识别号
        /// </summary>
        public string htdfnsrsbh
        {
            // The identifier, registration number and name of the other contract party are three
            // independent strings; none is derived from or checked against the others.
            get { return _htdfnsrsbh; }
            set { _htdfnsrsbh = value; }
        }

        /// <summary>
        /// 合同对方纳税人的登记序号
        /// </summary>
        public string htdfnsrdjxh
        {
            get { return _htdfnsrdjxh; }
            set { _htdfnsrdjxh = value; }
        }

        /// <summary>
        /// 合同对方企业名称
        /// </summary>
        public string htdfnsrmc
        {
            get { return _htdfnsrmc; }
            set { _htdfnsrmc = value; }
        }
        #endregion
    }
}
