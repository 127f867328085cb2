/*
 * Holds one filing of land value-added tax return form two as a serializable record. It carries
 * the table, line and form numbers, the taxpayer and project identity, and contact and bank
 * strings. These are followed by area, unit-cost and deduction figures, each split over three
 * property types plus a total, then three tax amounts and two closing agent strings. Each
 * lower-case property wraps one private field with no logic. Every figure is a nullable decimal,
 * so null marks a blank cell as distinct from 0, and no total is ever worked out from its parts.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// 土地增值税纳税申报表(二)
    /// </summary>
    [Serializable]
    public class TS_TDZZS_21304002
    {
        /// <summary>
        /// Every field keeps its type default: the three ints read 0, and every string and every
        /// decimal? reads null.
        /// </summary>
        public TS_TDZZS_21304002()
        { }
        #region Model
        /// <summary>
        /// The int keys bxh, lc and bdh are not nullable, so an unset key reads 0; as the class is
        /// [Serializable], these private field names are what runtime serializers record, so
        /// renaming one changes the stored form.
        /// </summary>
        private int _bxh;
        private int _lc;
        private int _bdh;
        /// <summary>
        /// The identity, contact and bank fields are plain strings with no length or format limit
        /// in this class.
        /// </summary>
        private string _glbm;
        private string _nsrsbh;
        private string _nsrmc;
        private string _xmdm;
        private string _xmmc;
        /// <summary>
        /// The period start, period end and fill-in date are strings, so their format is whatever
        /// the caller assigns, and nothing here parses or compares them.
        /// </summary>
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
        /// The area fields are independent: syksmj is not derived from ksmj and ysmj here, so a
        /// caller that sets ksmj to 1000 and ysmj to 600 must also set syksmj to 400 itself if that
        /// figure is wanted.
        /// </summary>
        private decimal? _ksmj;
        private decimal? _ysmj;
        private decimal? _syksmj;
        /// <summary>
        /// Each measure comes as a pt_, fpt_ and qt_ field plus an hj_ total, and the total is
        /// stored separately, so it can disagree with its parts unless the caller keeps them in
        /// step.
        /// </summary>
        private decimal? _pt_xsmj;
        private decimal? _fpt_xsmj;
        private decimal? _qt_xsmj;
        /// <summary>
        /// Under C# lifted arithmetic, pt_xsmj + fpt_xsmj + qt_xsmj is null if any part is null;
        /// 120 + null + 30 gives null, not 150, so code that sums these needs GetValueOrDefault()
        /// to treat a blank as 0.
        /// </summary>
        private decimal? _hj_xsmj;
        private decimal? _pt_dwcb;
        private decimal? _fpt_dwcb;
        private decimal? _qt_dwcb;
        private decimal? _hj_dwcb;
        private decimal? _pt_kcje;
        private decimal? _fpt_kcje;
        private decimal? _qt_kcje;
        private decimal? _hj_kcje;
        /// <summary>
        /// The three tax amounts are nullable like the figures above them, so a blank tax reads
        /// null rather than 0.
        /// </summary>
        private decimal? _yys;
        private decimal? _cjs;
        private decimal? _jyffj;
        private string _dlr;
        private string _dlrsfzh;
        /// <summary>
        /// 表序号
        /// </summary>
        public int bxh
        {
            // A plain pass-through: the setter accepts any int, zero and negative values included,
            // and the getter returns it unchanged.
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
        /// 可售面积
        /// </summary>
        public decimal? ksmj
        {
            // Reading ksmj.Value while it is null throws InvalidOperationException, and the same
            // holds for every decimal? property in this class.
            set { _ksmj = value; }
            get { return _ksmj; }
        }
        /// <summary>
        /// 已售面积
        /// </summary>
        public decimal? ysmj
        {
            set { _ysmj = value; }
            get { return _ysmj; }
        }
        /// <summary>
        /// 剩余可售面积
        /// </summary>
        public decimal? syksmj
        {
            set { _syksmj = value; }
            get { return _syksmj; }
        }
        /// <summary>
        /// 普通住宅销售面积
        /// </summary>
        public decimal? pt_xsmj
        {
            set { _pt_xsmj = value; }
            get { return _pt_xsmj; }
        }
        /// <summary>
        /// 非普通住宅销售面积
        /// </summary>
        public decimal? fpt_xsmj
        {
            set { _fpt_xsmj = value; }
            get { return _fpt_xsmj; }
        }
        /// <summary>
        /// 其它类型房地产销售面积
        /// </summary>
        public decimal? qt_xsmj
        {
            set { _qt_xsmj = value; }
            get { return _qt_xsmj; }
        }
        /// <summary>
        /// 合计销售面积
        /// </summary>
        public decimal? hj_xsmj
        {
            // hj_xsmj holds only what the caller stores: with 120, 80 and 0 in the three parts, it
            // stays null until someone sets it to 200.
            set { _hj_xsmj = value; }
            get { return _hj_xsmj; }
        }
        /// <summary>
        /// 普通住宅单位成本
        /// </summary>
        public decimal? pt_dwcb
        {
            set { _pt_dwcb = value; }
            get { return _pt_dwcb; }
        }
        /// <summary>
        /// 非普通住宅单位成本
        /// </summary>
        public decimal? fpt_dwcb
        {
            set { _fpt_dwcb = value; }
            get { return _fpt_dwcb; }
        }
        /// <summary>
        /// 其它类型房地产单位成本
        /// </summary>
        public decimal? qt_dwcb
        {
            set { _qt_dwcb = value; }
            get { return _qt_dwcb; }
        }
        /// <summary>
        /// 合计单位成本
        /// </summary>
        public decimal? hj_dwcb
        {
            set { _hj_dwcb = value; }
            get { return _hj_dwcb; }
        }
        /// <summary>
        /// 普通住宅扣除项目金额
        /// </summary>
        public decimal? pt_kcje
        {
            set { _pt_kcje = value; }
            get { return _pt_kcje; }
        }
        /// <summary>
        /// 非普通住宅扣除项目金额
        /// </summary>
        public decimal? fpt_kcje
        {
            set { _fpt_kcje = value; }
            get { return _fpt_kcje; }
        }
        /// <summary>
        /// 其它类型房地产扣除项目金额
        /// </summary>
        public decimal? qt_kcje
        {
            set { _qt_kcje = value; }
            get { return _qt_kcje; }
        }
        /// <summary>
        /// 合计扣除项目金额
        /// </summary>
        public decimal? hj_kcje
        {
            set { _hj_kcje = value; }
            get { return _hj_kcje; }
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
        /// 教育费附加
        /// </summary>
        public decimal? jyffj
        {
            set { _jyffj = value; }
            get { return _jyffj; }
        }
        /// <summary>
        /// 代理人
        /// </summary>
        public string dlr
        {
            set { _dlr = value; }
            get { return _dlr; }
        }
        /// <summary>
        /// 代理人身份证件号码
        /// </summary>
        public string dlrsfzh
        {
            set { _dlrsfzh = value; }
            get { return _dlrsfzh; }
        }
        #endregion Model

    }
}
