/*
 * Holds one filing of land value-added tax return form one as a serializable record. It has the
 * same keys and taxpayer and project header strings as form two, and adds a relief code and income
 * split into money, in-kind and other parts. It then holds the deduction inputs, which include
 * appraisal and invoice-based items and taxes already paid, followed by the value-added amount,
 * its ratio to deductions, the rate and quick-deduction factor, and the payable, relief, paid and
 * to-pay-or-refund tax. It closes with declarant, signer and remark strings. Each property wraps
 * one private field with no logic, and every amount is a nullable decimal, so null marks a blank
 * cell as distinct from 0.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// 土地增值税纳税申报表(一)
    /// </summary>
    [Serializable]
    public class TS_TDZZS_21303001
    {
        /// <summary>
        /// Leaves all fields at their type defaults: bxh, lc and bdh read 0, and every string and
        /// every decimal? reads null.
        /// </summary>
        public TS_TDZZS_21303001()
        { }
        #region Model
        /// <summary>
        /// As the class is [Serializable], runtime serializers record these private field names, so
        /// renaming a field changes the stored form even when its property keeps its name.
        /// </summary>
        private int _bxh;
        private int _lc;
        private int _bdh;
        private string _glbm;
        private string _nsrsbh;
        private string _nsrmc;
        private string _xmdm;
        private string _xmmc;
        private string _sqq;
        private string _sqz;
        private string _tbrq;
        private string _zclx;
        private string _hy;
        private string _lxfs;
        private string _nsrdz;
        private string _xmdz;
        private string _yzbm;
        private string _khyh;
        private string _yhzh;
        private string _zgbm;
        /// <summary>
        /// Stored as text rather than as a number, so a code keeps any leading zeros it was given
        /// and is matched as a string.
        /// </summary>
        private string _jmxzdm;
        /// <summary>
        /// srze is stored on its own and is not the sum of hbsr, swsr and qtsr: with 800, 150 and
        /// 50 in the parts, srze stays null until a caller sets it to 1000.
        /// </summary>
        private decimal? _srze;
        private decimal? _hbsr;
        private decimal? _swsr;
        private decimal? _qtsr;
        /// <summary>
        /// kchj likewise is not derived from the deduction inputs that follow; it holds only what a
        /// caller assigns.
        /// </summary>
        private decimal? _kchj;
        private decimal? _qdtdje;
        private decimal? _jfpgjg;
        /// <summary>
        /// jfczcbj and cxdzkl are separate inputs, so any product of the two is left to calling
        /// code, and under C# lifted operators that product is null if either input is null.
        /// </summary>
        private decimal? _jfczcbj;
        private decimal? _cxdzkl;
        private decimal? _pgfy;
        private decimal? _gffpje;
        private decimal? _fpkcje;
        private decimal? _fcns;
        private decimal? _gfqs;
        private decimal? _sjsr;
        private decimal? _yys;
        private decimal? _cjs;
        private decimal? _yhs;
        private decimal? _jyffj;
        /// <summary>
        /// zze, jebl, sysl and sskcxs are stored, not calculated, so a caller that changes srze or
        /// kchj has to refresh them, or they keep their old values.
        /// </summary>
        private decimal? _zze;
        private decimal? _jebl;
        private decimal? _sysl;
        private decimal? _sskcxs;
        /// <summary>
        /// ynse, jmse, yjse and ybse are independent as well: ynse 500, jmse 100 and yjse 300 leave
        /// ybse null here, and only a caller that computes ynse - jmse - yjse gets 100.
        /// </summary>
        private decimal? _ynse;
        private decimal? _jmse;
        private decimal? _yjse;
        private decimal? _ybse;
        /// <summary>
        /// The declarant, signer and remark fields are strings with no default, so each reads null
        /// until it is set.
        /// </summary>
        private string _bsqr;
        private string _sqr;
        private string _bsqrdz;
        private string _smr;
        private string _jbr;
        private string _fddbr;
        private string _bz;
        /// <summary>
        /// 表序号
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
        /// 表单号
        /// </summary>
        public int bdh
        {
            set { _bdh = value; }
            get { return _bdh; }
        }
        /// <summary>
        /// 管理编码
        /// </summary>
        public string glbm
        {
            set { _glbm = value; }
            get { return _glbm; }
        }
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string nsrsbh
        {
            set { _nsrsbh = value; }
            get { return _nsrsbh; }
        }
        /// <summary>
        /// 纳税人名称
        /// </summary>
        public string nsrmc
        {
            set { _nsrmc = value; }
            get { return _nsrmc; }
        }
        /// <summary>
        /// 项目代码
        /// </summary>
        public string xmdm
        {
            set { _xmdm = value; }
            get { return _xmdm; }
        }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string xmmc
        {
            set { _xmmc = value; }
            get { return _xmmc; }
        }
        /// <summary>
        /// 税款所属起期
        /// </summary>
        public string sqq
        {
            set { _sqq = value; }
            get { return _sqq; }
        }
        /// <summary>
        /// 税款所属止期
        /// </summary>
        public string sqz
        {
            set { _sqz = value; }
            get { return _sqz; }
        }
        /// <summary>
        /// 填表日期
        /// </summary>
        public string tbrq
        {
            set { _tbrq = value; }
            get { return _tbrq; }
        }
        /// <summary>
        /// 注册类型
        /// </summary>
        public string zclx
        {
            set { _zclx = value; }
            get { return _zclx; }
        }
        /// <summary>
        /// 行业
        /// </summary>
        public string hy
        {
            set { _hy = value; }
            get { return _hy; }
        }
        /// <summary>
        /// 联系方式
        /// </summary>
        public string lxfs
        {
            set { _lxfs = value; }
            get { return _lxfs; }
        }
        /// <summary>
        /// 纳税人地址
        /// </summary>
        public string nsrdz
        {
            set { _nsrdz = value; }
            get { return _nsrdz; }
        }
        /// <summary>
        /// 项目地址
        /// </summary>
        public string xmdz
        {
            set { _xmdz = value; }
            get { return _xmdz; }
        }
        /// <summary>
        /// 邮政编码
        /// </summary>
        public string yzbm
        {
            set { _yzbm = value; }
            get { return _yzbm; }
        }
        /// <summary>
        /// 开户银行
        /// </summary>
        public string khyh
        {
            set { _khyh = value; }
            get { return _khyh; }
        }
        /// <summary>
        /// 银行账号
        /// </summary>
        public string yhzh
        {
            set { _yhzh = value; }
            get { return _yhzh; }
        }
        /// <summary>
        /// 主管部门
        /// </summary>
        public string zgbm
        {
            set { _zgbm = value; }
            get { return _zgbm; }
        }
        /// <summary>
        /// 减免性质代码
        /// </summary>
        public string jmxzdm
        {
            set { _jmxzdm = value; }
            get { return _jmxzdm; }
        }
        /// <summary>
        /// 收入总额
        /// </summary>
        public decimal? srze
        {
            // Reading srze.Value while it is null throws InvalidOperationException;
            // GetValueOrDefault() returns 0 instead.
            set { _srze = value; }
            get { return _srze; }
        }
        /// <summary>
        /// 货币收入
        /// </summary>
        public decimal? hbsr
        {
            set { _hbsr = value; }
            get { return _hbsr; }
        }
        /// <summary>
        /// 实物收入
        /// </summary>
        public decimal? swsr
        {
            set { _swsr = value; }
            get { return _swsr; }
        }
        /// <summary>
        /// 其它收入
        /// </summary>
        public decimal? qtsr
        {
            set { _qtsr = value; }
            get { return _qtsr; }
        }
        /// <summary>
        /// 扣除项目金额合计
        /// </summary>
        public decimal? kchj
        {
            set { _kchj = value; }
            get { return _kchj; }
        }
        /// <summary>
        /// 取得土地使用权所支付的金额
        /// </summary>
        public decimal? qdtdje
        {
            set { _qdtdje = value; }
            get { return _qdtdje; }
        }
        /// <summary>
        /// 房地产评估价格
        /// </summary>
        public decimal? jfpgjg
        {
            set { _jfpgjg = value; }
            get { return _jfpgjg; }
        }
        /// <summary>
        /// 房地产的重置成本价
        /// </summary>
        public decimal? jfczcbj
        {
            set { _jfczcbj = value; }
            get { return _jfczcbj; }
        }
        /// <summary>
        /// 房地产的成新度折扣率
        /// </summary>
        public decimal? cxdzkl
        {
            set { _cxdzkl = value; }
            get { return _cxdzkl; }
        }
        /// <summary>
        /// 评估费用
        /// </summary>
        public decimal? pgfy
        {
            set { _pgfy = value; }
            get { return _pgfy; }
        }
        /// <summary>
        /// 购房发票金额
        /// </summary>
        public decimal? gffpje
        {
            set { _gffpje = value; }
            get { return _gffpje; }
        }
        /// <summary>
        /// 发票扣除金额
        /// </summary>
        public decimal? fpkcje
        {
            set { _fpkcje = value; }
            get { return _fpkcje; }
        }
        /// <summary>
        /// 房产年数
        /// </summary>
        public decimal? fcns
        {
            // fcns is a decimal? rather than an int, so a fractional value such as 2.5 is kept
            // exactly as given.
            set { _fcns = value; }
            get { return _fcns; }
        }
        /// <summary>
        /// 购房契税
        /// </summary>
        public decimal? gfqs
        {
            set { _gfqs = value; }
            get { return _gfqs; }
        }
        /// <summary>
        /// 实际转让收入
        /// </summary>
        public decimal? sjsr
        {
            // sjsr is another independent figure, neither checked against srze nor derived from
            // it.
            set { _sjsr = value; }
            get { return _sjsr; }
        }
        /// <summary>
        /// 营业税
        /// </summary>
        public decimal? yys
        {
            set { _yys = value; }
            get { return _yys; }
        }
        /// <summary>
        /// 城建税
        /// </summary>
        public decimal? cjs
        {
            set { _cjs = value; }
            get { return _cjs; }
        }
        /// <summary>
        /// 印花税
        /// </summary>
        public decimal? yhs
        {
            set { _yhs = value; }
            get { return _yhs; }
        }
        /// <summary>
        /// 教育费附加
        /// </summary>
        public decimal? jyffj
        {
            set { _jyffj = value; }
            get { return _jyffj; }
        }
        /// <summary>
        /// 增值额
        /// </summary>
        public decimal? zze
        {
            set { _zze = value; }
            get { return _zze; }
        }
        /// <summary>
        /// 增值额与扣除项目金额的比例
        /// </summary>
        public decimal? jebl
        {
            // jebl is kept exactly as assigned with no scaling or rounding, so 0.5 and 50 are both
            // stored just as they were given.
            set { _jebl = value; }
            get { return _jebl; }
        }
        /// <summary>
        /// 适用税率
        /// </summary>
        public decimal? sysl
        {
            set { _sysl = value; }
            get { return _sysl; }
        }
        /// <summary>
        /// 速算扣除系数
        /// </summary>
        public decimal? sskcxs
        {
            set { _sskcxs = value; }
            get { return _sskcxs; }
        }
        /// <summary>
        /// 应纳税额
        /// </summary>
        public decimal? ynse
        {
            set { _ynse = value; }
            get { return _ynse; }
        }
        /// <summary>
        /// 减免税额
        /// </summary>
        public decimal? jmse
        {
            set { _jmse = value; }
            get { return _jmse; }
        }
        /// <summary>
        /// 已缴税额
        /// </summary>
        public decimal? yjse
        {
            set { _yjse = value; }
            get { return _yjse; }
        }
        /// <summary>
        /// 应补（退）税额
        /// </summary>
        public decimal? ybse
        {
            set { _ybse = value; }
            get { return _ybse; }
        }
        /// <summary>
        /// 本税申请人
        /// </summary>
        public string bsqr
        {
            set { _bsqr = value; }
            get { return _bsqr; }
        }
        /// <summary>
        /// 申请人
        /// </summary>
        public string sqr
        {
            set { _sqr = value; }
            get { return _sqr; }
        }
        /// <summary>
        /// 本税申请人地址
        /// </summary>
        public string bsqrdz
        {
            set { _bsqrdz = value; }
            get { return _bsqrdz; }
        }
        /// <summary>
        /// Like the other string fields, smr starts null and takes any text as is.
        /// </summary>
        public string smr
        {
            set { _smr = value; }
            get { return _smr; }
        }
        /// <summary>
        /// 经办人
        /// </summary>
        public string jbr
        {
            set { _jbr = value; }
            get { return _jbr; }
        }
        /// <summary>
        /// 法定代表人
        /// </summary>
        public string fddbr
        {
            set { _fddbr = value; }
            get { return _fddbr; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string bz
        {
            set { _bz = value; }
            get { return _bz; }
        }
        #endregion Model

    }
}
