/*
 * Holds one line of a vehicle-related tax record. It covers the buyer's identity, an insurance
 * policy and its period, vehicle identity and physical data, the levy item and unit basis, annual
 * and current-year tax, two sets of relief entries, late-fee and back-tax periods, a total and
 * remarks. Every property stores and returns its private field unchanged; none computes, rounds or
 * checks a value. Amounts are non-nullable decimals that start at 0, while dates, periods and
 * codes are free text. Parsing and cross-field consistency belong to the code that fills or reads
 * the object.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// VehicleTaxDeclaration2:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class TS_CCS_21402001
    {
        /// <summary>
        /// Empty; the field initializers have already set every decimal amount to 0 before this
        /// runs.
        /// </summary>
        public TS_CCS_21402001()
        { }
        #region Model
        private int _bxh;
        private int _lc;
        /// <summary>
        /// The buyer's name and identity number are personal data held as plain strings. The class
        /// neither masks them nor checks that the identity type matches the number.
        /// </summary>
        private string _mc;
        private string _sfzjlx;
        private string _sfzjhm;
        private string _bxdh;
        /// <summary>
        /// The policy period is two independent strings. An end earlier than the start is accepted,
        /// and so is leaving either one null.
        /// </summary>
        private string _bxqq;
        private string _bxqz;
        /// <summary>
        /// All dates in this class, including this one and djrq, are text with no format enforced.
        /// Comparing them as strings only orders them correctly when every value uses the same
        /// fixed-width form.
        /// </summary>
        private string _qdrq;
        private string _hphm;
        private string _clsbh;
        /// <summary>
        /// Vehicle identifiers are strings, so letters and leading zeros are kept. Nothing checks
        /// their length or uniqueness across records.
        /// </summary>
        private string _fdjhm;
        private string _ppxh;
        private string _jdczl;
        private string _djrq;
        private string _syxz;
        private string _rlzl;
        /// <summary>
        /// _pql, _hdzk and _zbzl start at 0, so an unreported figure reads the same as a genuine
        /// zero.
        /// </summary>
        private decimal _pql = 0;
        private decimal _hdzk = 0;
        private decimal _zbzl = 0;
        /// <summary>
        /// The levy item, unit and sub-item are text, and nothing checks that jsdw fits zspm or
        /// zszm.
        /// </summary>
        private string _zspm;
        private string _jsdw;
        /// <summary>
        /// The annual tax is not derived here. With jsdwsl 1 and dwse 480, nynse still reads 0
        /// until the caller assigns 480 itself.
        /// </summary>
        private decimal _jsdwsl = 0;
        private decimal _dwse = 0;
        private decimal _nynse = 0;
        /// <summary>
        /// bnjmse and bnjmse1 are separate fields, each with its own jmzmh and jmxzdm pair. Writing
        /// one set leaves the other unchanged.
        /// </summary>
        private decimal _bnjmse = 0;
        /// <summary>
        /// The certificate number and nature code are free text and are not checked against bnjmse.
        /// A nonzero amount with no code, or a code with an amount of 0, is accepted.
        /// </summary>
        private string _jmzmh;
        private string _jmxzdm;
        private string _wszh;
        private string _kjswjg;
        private string _jjxx;
        /// <summary>
        /// dnynse, wnbjse and znj feed nothing automatically. Setting them to 300, 100 and 5 leaves
        /// hj at 0, not 405, until hj itself is set.
        /// </summary>
        private decimal _dnynse = 0;
        private decimal _wnbjse = 0;
        private decimal _znj = 0;
        private decimal _hj = 0;
        private string _zszm;
        private string _bdknsrsbh;
        /// <summary>
        /// The country is free text; no code list is enforced.
        /// </summary>
        private string _gj;
        /// <summary>
        /// djxh is a string, so leading zeros survive and no numeric range or overflow applies.
        /// </summary>
        private string _djxh;
        private string _dm;
        private string _yy;
        private decimal _bnjmse1 = 0;
        private string _jmzmh1;
        private string _jmxzdm1;
        /// <summary>
        /// The year and month are separate text fields. Nothing checks that nynyf falls within ssnd
        /// or that either one is numeric.
        /// </summary>
        private string _ssnd;
        private string _nynyf;
        /// <summary>
        /// The back-tax and late-fee periods each come as a start string and an end string. Nothing
        /// orders them or ties the late-fee span to znj.
        /// </summary>
        private string _bjskssq;
        private string _bjskssz;
        private string _znjssq;
        private string _znjssz;
        /// <summary>
        /// Two remark fields back BZ and BZ1, the only upper-case property names in this class.
        /// That matters to anything that maps by exact name.
        /// </summary>
        private string _bz;
        private string _bz1;
        /// <summary>
        /// 报送行号
        /// </summary>
        public int bxh
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        /// <summary>
        /// 类次
        /// </summary>
        public int lc
        {
            set { _lc = value; }
            get { return _lc; }
        }
        /// <summary>
        /// 购买方纳税人姓名
        /// </summary>
        public string mc
        {
            set { _mc = value; }
            get { return _mc; }
        }
        /// <summary>
        /// 购买方纳税人身份证件类型
        /// </summary>
        public string sfzjlx
        {
            set { _sfzjlx = value; }
            get { return _sfzjlx; }
        }
        /// <summary>
        /// 购买方纳税人身份号码
        /// </summary>
        public string sfzjhm
        {
            set { _sfzjhm = value; }
            get { return _sfzjhm; }
        }
        /// <summary>
        /// 保险单号
        /// </summary>
        public string bxdh
        {
            set { _bxdh = value; }
            get { return _bxdh; }
        }
        /// <summary>
        /// 保险期起
        /// </summary>
        public string bxqq
        {
            set { _bxqq = value; }
            get { return _bxqq; }
        }
        /// <summary>
        /// 保险期止
        /// </summary>
        public string bxqz
        {
            set { _bxqz = value; }
            get { return _bxqz; }
        }
        /// <summary>
        /// 签订日期
        /// </summary>
        public string qdrq
        {
            set { _qdrq = value; }
            get { return _qdrq; }
        }
        /// <summary>
        /// 号牌号码
        /// </summary>
        public string hphm
        {
            set { _hphm = value; }
            get { return _hphm; }
        }
        /// <summary>
        /// 车辆识别号
        /// </summary>
        public string clsbh
        {
            set { _clsbh = value; }
            get { return _clsbh; }
        }
        /// <summary>
        /// 发动机号码
        /// </summary>
        public string fdjhm
        {
            set { _fdjhm = value; }
            get { return _fdjhm; }
        }
        /// <summary>
        /// 厂牌型号
        /// </summary>
        public string ppxh
        {
            set { _ppxh = value; }
            get { return _ppxh; }
        }
        /// <summary>
        /// 机动车种类
        /// </summary>
        public string jdczl
        {
            set { _jdczl = value; }
            get { return _jdczl; }
        }
        /// <summary>
        /// 车辆登记日期
        /// </summary>
        public string djrq
        {
            set { _djrq = value; }
            get { return _djrq; }
        }
        /// <summary>
        /// 使用性质
        /// </summary>
        public string syxz
        {
            set { _syxz = value; }
            get { return _syxz; }
        }
        /// <summary>
        /// 燃料种类
        /// </summary>
        public string rlzl
        {
            set { _rlzl = value; }
            get { return _rlzl; }
        }
        /// <summary>
        /// 排气量（升）
        /// </summary>
        public decimal pql
        {
            // Accepts any decimal, including negative values; no unit conversion happens.
            set { _pql = value; }
            get { return _pql; }
        }
        /// <summary>
        /// 核定载客
        /// </summary>
        public decimal hdzk
        {
            set { _hdzk = value; }
            get { return _hdzk; }
        }
        /// <summary>
        /// 整备质量
        /// </summary>
        public decimal zbzl
        {
            set { _zbzl = value; }
            get { return _zbzl; }
        }
        /// <summary>
        /// 征收品目
        /// </summary>
        public string zspm
        {
            set { _zspm = value; }
            get { return _zspm; }
        }
        /// <summary>
        /// 计税单位
        /// </summary>
        public string jsdw
        {
            set { _jsdw = value; }
            get { return _jsdw; }
        }
        /// <summary>
        /// 计税单位数量
        /// </summary>
        public decimal jsdwsl
        {
            set { _jsdwsl = value; }
            get { return _jsdwsl; }
        }
        /// <summary>
        /// 定额税额
        /// </summary>
        public decimal dwse
        {
            set { _dwse = value; }
            get { return _dwse; }
        }
        /// <summary>
        /// 年应纳税额
        /// </summary>
        public decimal nynse
        {
            set { _nynse = value; }
            get { return _nynse; }
        }
        /// <summary>
        /// 减免税额
        /// </summary>
        public decimal bnjmse
        {
            // Nothing compares this with nynse; with nynse 480, a bnjmse of 600 is stored as is.
            set { _bnjmse = value; }
            get { return _bnjmse; }
        }
        /// <summary>
        /// 减免证明号
        /// </summary>
        public string jmzmh
        {
            set { _jmzmh = value; }
            get { return _jmzmh; }
        }
        /// <summary>
        /// 减免性质
        /// </summary>
        public string jmxzdm
        {
            set { _jmxzdm = value; }
            get { return _jmxzdm; }
        }
        /// <summary>
        /// 完税证号
        /// </summary>
        public string wszh
        {
            set { _wszh = value; }
            get { return _wszh; }
        }
        /// <summary>
        /// 开具税务局
        /// </summary>
        public string kjswjg
        {
            set { _kjswjg = value; }
            get { return _kjswjg; }
        }
        /// <summary>
        /// 减免税说明
        /// </summary>
        public string jjxx
        {
            set { _jjxx = value; }
            get { return _jjxx; }
        }
        /// <summary>
        /// 当年应纳税额
        /// </summary>
        public decimal dnynse
        {
            set { _dnynse = value; }
            get { return _dnynse; }
        }
        /// <summary>
        /// 往年补缴税额
        /// </summary>
        public decimal wnbjse
        {
            set { _wnbjse = value; }
            get { return _wnbjse; }
        }
        /// <summary>
        /// 滞纳金
        /// </summary>
        public decimal znj
        {
            // Stored as given; the late fee is not computed from the znjssq and znjssz period.
            set { _znj = value; }
            get { return _znj; }
        }
        /// <summary>
        /// 合计
        /// </summary>
        public decimal hj
        {
            set { _hj = value; }
            get { return _hj; }
        }
        /// <summary>
        /// 征收子目
        /// </summary>
        public string zszm
        {
            set { _zszm = value; }
            get { return _zszm; }
        }
        /// <summary>
        /// 被代扣车船税纳税人识别号
        /// </summary>
        public string bdknsrsbh
        {
            // Stored independently of djxh and sfzjhm; no link between these identifiers is kept.
            set { _bdknsrsbh = value; }
            get { return _bdknsrsbh; }
        }
        /// <summary>
        /// 国家（地区）
        /// </summary>
        public string gj
        {
            set { _gj = value; }
            get { return _gj; }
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
        /// 代码
        /// </summary>
        public string dm
        {
            // dm and yy are free text with no allowed values checked, and either may be null.
            set { _dm = value; }
            get { return _dm; }
        }
        /// <summary>
        /// 原因
        /// </summary>
        public string yy
        {
            set { _yy = value; }
            get { return _yy; }
        }
        /// <summary>
        /// 本年度减免税额
        /// </summary>
        public decimal bnjmse1
        {
            set { _bnjmse1 = value; }
            get { return _bnjmse1; }
        }
        /// <summary>
        /// 本年度减免证明号
        /// </summary>
        public string jmzmh1
        {
            set { _jmzmh1 = value; }
            get { return _jmzmh1; }
        }
        /// <summary>
        /// 本年度减免性质
        /// </summary>
        public string jmxzdm1
        {
            set { _jmxzdm1 = value; }
            get { return _jmxzdm1; }
        }
        /// <summary>
        /// 税收年度
        /// </summary>
        public string ssnd
        {
            set { _ssnd = value; }
            get { return _ssnd; }
        }
        /// <summary>
        /// 应纳月份
        /// </summary>
        public string nynyf
        {
            set { _nynyf = value; }
            get { return _nynyf; }
        }
        /// <summary>
        /// 补缴税款所属期起
        /// </summary>
        public string bjskssq
        {
            set { _bjskssq = value; }
            get { return _bjskssq; }
        }
        /// <summary>
        /// 补缴税款所属期止
        /// </summary>
        public string bjskssz
        {
            set { _bjskssz = value; }
            get { return _bjskssz; }
        }
        /// <summary>
        /// 计算滞纳金所属期起
        /// </summary>
        public string znjssq
        {
            set { _znjssq = value; }
            get { return _znjssq; }
        }
        /// <summary>
        /// 计算滞纳金所属期止
        /// </summary>
        public string znjssz
        {
            set { _znjssz = value; }
            get { return _znjssz; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string BZ
        {
            set { _bz = value; }
            get { return _bz; }
        }
        /// <summary>
        /// 备注1
        /// </summary>
        public string BZ1
        {
            set { _bz1 = value; }
            get { return _bz1; }
        }
        #endregion
    }
}
