/*
 * Holds one record as the serializable type TS_CXS_TDSYXXCJB: private fields exposed through
 * pass-through properties, with no validation or derived values. Identifiers, codes and dates are
 * all strings stored as given, so leading zeros survive and no format or ordering is checked. Only
 * zytdmj1 is a non-nullable number, starting at 0, and only pkbz has a text default, "N"; every
 * other field starts as null.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary> 
    /// 土地使用权细目类 
    /// </summary> 
    [Serializable]
    public class TS_CXS_TDSYXXCJB
    {
        /// <summary>
        /// The empty constructor applies only the field initialisers, so a new record has zytdmj1
        /// 0, pkbz "N" and null everywhere else.
        /// </summary>
        public TS_CXS_TDSYXXCJB()
        { }

        #region Model

        /// <summary>
        /// syuuid and djxh are kept as text with no format check, and nothing here generates or
        /// verifies them.
        /// </summary>
        private string _syuuid;
        private string _djxh;
        private string _nsrsbh;
        private string _nsrlx;
        private string _tdsybh;
        private string _dh_1;
        private string _tdsyzbh;
        private string _tdmc_1;
        /// <summary>
        /// tdsyqrnsrsbh, tdsyqrmc and tdsyqrdjxh form a group separate from nsrsbh and djxh, and
        /// setting one group never fills the other.
        /// </summary>
        private string _tdsyqrnsrsbh;
        private string _tdsyqrmc;
        /// <summary>
        /// The _dm fields hold codes as strings; no lookup or range check is done, so an unknown
        /// code is stored unchanged.
        /// </summary>
        private string _tdxz_dm;
        private string _tdqdfs_dm;
        private string _tdyt_dm;
        private string _hy_dm;
        private string _xzqhsz_dm;
        private string _jdxz_dm;
        private string _zgswskfj_dm;
        private string _tdzldz;
        /// <summary>
        /// zytdmj1 is non-nullable and starts at 0, so, unlike tddj and the other amounts below, an
        /// area that was never set cannot be told apart from a real zero.
        /// </summary>
        private decimal _zytdmj1 = 0;
        /// <summary>
        /// tddj, qzqdtdsyqzfje and qztdkfcb are nullable and start as null, and none is derived
        /// from another; for example, tddj 200 with zytdmj1 1000 still leaves qzqdtdsyqzfje null
        /// until it is set.
        /// </summary>
        private decimal? _tddj;
        private decimal? _qzqdtdsyqzfje;
        private decimal? _qztdkfcb;
        /// <summary>
        /// csqdsj is a string even though its neighbours are decimals, so it takes no part in
        /// numeric work unless the caller parses it.
        /// </summary>
        private string _csqdsj;
        private string _nsywzzsj;
        /// <summary>
        /// Nothing here checks that yxqq falls before yxqz, so any pair of strings is accepted.
        /// </summary>
        private string _yxqq;
        private string _yxqz;
        private string _slr;
        private string _slrq;
        private string _dlrsfzjhm_1;
        private string _slswjg;
        private string _tbrq;
        /// <summary>
        /// yxbz has no default while pkbz starts at "N", so a fresh record reports null for yxbz
        /// but "N" for pkbz.
        /// </summary>
        private string _yxbz;
        /// <summary>
        /// xgr_dm, xgrq, lrr_dm and lrrq are ordinary settable fields, and nothing here stamps them
        /// automatically when another value changes.
        /// </summary>
        private string _xgr_dm;
        private string _xgrq;
        private string _djzclx_dm;
        private string _sjgsdq;
        private string _lrr_dm;
        private string _lrrq;
        private string _tdsyqrdjxh;
        private string _czrsj;
        /// <summary>
        /// zxrq is stored independently of yxbz, so setting a date here does not change yxbz or any
        /// other field.
        /// </summary>
        private string _zxrq;
        /// <summary>
        /// The "N" default holds only until a value is assigned; setting null through the property
        /// replaces it, so readers cannot count on pkbz being non-null.
        /// </summary>
        private string _pkbz = "N";

        /// <summary>
        /// syuuid
        /// </summary>
        public string syuuid
        {
            set { _syuuid = value; }
            get { return _syuuid; }
        }
        /// <summary>
        /// djxh
        /// </summary>
        public string djxh
        {
            set { _djxh = value; }
            get { return _djxh; }
        }
        /// <summary>
        /// 纳税人识别码
        /// </summary>
        public string nsrsbh
        {
            // nsrsbh is set independently of nsrlx, and no member checks that the two agree.
            set { _nsrsbh = value; }
            get { return _nsrsbh; }
        }
        /// <summary>
        /// nsrlx
        /// </summary>
        public string nsrlx
        {
            set { _nsrlx = value; }
            get { return _nsrlx; }
        }
        /// <summary>
        /// 土地所有权代码
        /// </summary>
        public string tdsybh
        {
            set { _tdsybh = value; }
            get { return _tdsybh; }
        }
        /// <summary>
        ///电话
        /// </summary>
        public string dh_1
        {
            set { _dh_1 = value; }
            get { return _dh_1; }
        }
        /// <summary>
        /// 土地所有证号
        /// </summary>
        public string tdsyzbh
        {
            set { _tdsyzbh = value; }
            get { return _tdsyzbh; }
        }
        /// <summary>
        /// 土地名称
        /// </summary>
        public string tdmc_1
        {
            set { _tdmc_1 = value; }
            get { return _tdmc_1; }
        }
        /// <summary>
        /// 土地所有权人纳税人识别码
        /// </summary>
        public string tdsyqrnsrsbh
        {
            set { _tdsyqrnsrsbh = value; }
            get { return _tdsyqrnsrsbh; }
        }
        /// <summary>
        /// 土地所有权人名称
        /// </summary>
        public string tdsyqrmc
        {
            set { _tdsyqrmc = value; }
            get { return _tdsyqrmc; }
        }
        /// <summary>
        /// 土地性质代码
        /// </summary>
        public string tdxz_dm
        {
            set { _tdxz_dm = value; }
            get { return _tdxz_dm; }
        }
        /// <summary>
        /// 土地取得方式代码
        /// </summary>
        public string tdqdfs_dm
        {
            set { _tdqdfs_dm = value; }
            get { return _tdqdfs_dm; }
        }
        /// <summary>
        /// 土地用途代码
        /// </summary>
        public string tdyt_dm
        {
            set { _tdyt_dm = value; }
            get { return _tdyt_dm; }
        }
        /// <summary>
        /// 行业
        /// </summary>
        public string hy_dm
        {
            set { _hy_dm = value; }
            get { return _hy_dm; }
        }
        /// <summary>
        /// 行政区划
        /// </summary>
        public string xzqhsz_dm
        {
            set { _xzqhsz_dm = value; }
            get { return _xzqhsz_dm; }
        }
        /// <summary>
        /// 街道乡镇
        /// </summary>
        public string jdxz_dm
        {
            set { _jdxz_dm = value; }
            get { return _jdxz_dm; }
        }
        /// <summary>
        /// 主管税务所（科、分局）
        /// </summary>
        public string zgswskfj_dm
        {
            set { _zgswskfj_dm = value; }
            get { return _zgswskfj_dm; }
        }
        /// <summary>
        /// 土地坐落点
        /// </summary>
        public string tdzldz
        {
            set { _tdzldz = value; }
            get { return _tdzldz; }
        }
        /// <summary>
        /// 宗地面积
        /// </summary>
        public decimal zytdmj1
        {
            // The setter accepts any decimal, including negatives; a caller dividing a total price
            // by this area has to handle the 0 default itself.
            set { _zytdmj1 = value; }
            get { return _zytdmj1; }
        }
        /// <summary>
        /// 土地单价
        /// </summary>
        public decimal? tddj
        {
            set { _tddj = value; }
            get { return _tddj; }
        }
        /// <summary>
        /// 总价款
        /// </summary>
        public decimal? qzqdtdsyqzfje
        {
            set { _qzqdtdsyqzfje = value; }
            get { return _qzqdtdsyqzfje; }
        }
        /// <summary>
        /// 土地开发成本
        /// </summary>
        public decimal? qztdkfcb
        {
            set { _qztdkfcb = value; }
            get { return _qztdkfcb; }
        }
        /// <summary>
        /// 土地出让金
        /// </summary>
        public string csqdsj
        {
            set { _csqdsj = value; }
            get { return _csqdsj; }
        }
        /// <summary>
        /// 纳税义务终止时间
        /// </summary>
        public string nsywzzsj
        {
            set { _nsywzzsj = value; }
            get { return _nsywzzsj; }
        }
        /// <summary>
        /// 限期起
        /// </summary>
        public string yxqq
        {
            set { _yxqq = value; }
            get { return _yxqq; }
        }
        /// <summary>
        /// 限期止 
        /// </summary>
        public string yxqz
        {
            set { _yxqz = value; }
            get { return _yxqz; }
        }
        /// <summary>
        /// 受理人
        /// </summary>
        public string slr
        {
            set { _slr = value; }
            get { return _slr; }
        }
        /// <summary>
        /// 受理日期
        /// </summary>
        public string slrq
        {
            set { _slrq = value; }
            get { return _slrq; }
        }
        /// <summary>
        /// 代理人身份证件号码
        /// </summary>
        public string dlrsfzjhm_1
        {
            set { _dlrsfzjhm_1 = value; }
            get { return _dlrsfzjhm_1; }
        }
        /// <summary>
        /// 受理税务机关
        /// </summary>
        public string slswjg
        {
            set { _slswjg = value; }
            get { return _slswjg; }
        }
        /// <summary>
        /// 备案日期
        /// </summary>
        public string tbrq
        {
            set { _tbrq = value; }
            get { return _tbrq; }
        }
        /// <summary>
        /// 有效标志
        /// </summary>
        public string yxbz
        {
            set { _yxbz = value; }
            get { return _yxbz; }
        }
        /// <summary>
        /// 修改人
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
        /// 登记注册类型
        /// </summary>
        public string djzclx_dm
        {
            set { _djzclx_dm = value; }
            get { return _djzclx_dm; }
        }
        /// <summary>
        /// 数据归属地区
        /// </summary>
        public string sjgsdq
        {
            // sjgsdq and xzqhsz_dm are separate fields and are not kept in step.
            set { _sjgsdq = value; }
            get { return _sjgsdq; }
        }
        /// <summary>
        /// 录入者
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
        /// 土地所有权人登记序号
        /// </summary>
        public string tdsyqrdjxh
        {
            set { _tdsyqrdjxh = value; }
            get { return _tdsyqrdjxh; }
        }
        /// <summary>
        /// czrsj
        /// </summary>
        public string czrsj
        {
            set { _czrsj = value; }
            get { return _czrsj; }
        }
        /// <summary>
        /// 注销日期
        /// </summary>
        public string zxrq
        {
            set { _zxrq = value; }
            get { return _zxrq; }
        }
        /// <summary>
        /// 拆分标志
        /// </summary>
        public string pkbz
        {
            set { _pkbz = value; }
            get { return _pkbz; }
        }

        #endregion Model
    }
}
