/*
 * Holds one record as a flat set of string values: every property is a plain get and set over a
 * private field, with no validation, conversion or change notification. Callers build an empty
 * instance and fill it through the setters, then read the values back exactly as stored. Because
 * every value is a string, codes, names, amounts and dates stay in whatever text form the caller
 * supplied, and any parsing or checking must happen outside this type. Nothing in the class ties
 * one property to another, so each value can be set or changed on its own.
 */
namespace Pelbevio.eTax.Dalneren.Model
{
  public class SW_SX_JAQYXMDJ
  {
    #region Fields
    /// <summary>
    /// Every backing field starts as null and nothing here assigns a default, so a property that
    /// was never set reads as null rather than as an empty string.
    /// </summary>
    private string _bxh;
    private string _djxh;
    private string _nsrsbh;
    private string _nsrmc;
    private string _xmdm;
    private string _xmmc;
    private string _xmdz;
    /// <summary>
    /// Fields ending in _mc sit beside a matching field without the suffix (_jsfs and _jsfs_mc,
    /// _xmxz and _xmxz_mc, _cbfs and _cbfs_mc, and so on). Nothing links each pair, so setting the
    /// code leaves the name unchanged, and the two disagree unless the caller sets both.
    /// </summary>
    private string _jsfs;
    private string _jsfs_mc;
    private string _jsdwmc;
    private string _jsdwnsrsbh;
    private string _sgdwmc;
    private string _sgdwnsrsbh;
    private string _xmxz;
    private string _xmxz_mc;
    private string _gcl;
    private string _xmys;
    /// <summary>
    /// _htje, _zqjsje and _htydgdskje hold amounts as text, so "1000.00" and "1,000" are both
    /// stored exactly as given. Sums or comparisons need the caller to parse them with a known
    /// number format.
    /// </summary>
    private string _htje;
    private string _sgxkzffdw;
    private string _sgxkzbh;
    private string _wgzmbh;
    private string _wgzyxqz;
    private string _cbfs;
    private string _cbfs_mc;
    /// <summary>
    /// _kgrq, _yjjgrq and _sjjgrq hold dates as text, and no order between them is enforced. A
    /// value in _sjjgrq that falls before _kgrq is accepted unchanged.
    /// </summary>
    private string _kgrq;
    private string _yjjgrq;
    private string _sjjgrq;
    private string _skfs;
    private string _skfs_mc;
    private string _zqjszq;
    private string _zqjszq_mc;
    private string _zqjsje;
    private string _qtskfssm;
    private string _htydgdskrq;
    private string _htydgdskje;
    private string _jgswjg;
    private string _xmswjg;
    private string _zgkg;
    private string _sgy;
    private string _glrqq;
    private string _glrqz;
    private string _lrrq;
    private string _czy;
    private string _yxbz;
    private string _zt;
    private string _xmswjgmc;
    private string _fkxmdm;
    private string _fkxmmc;
    private string _xmxzlx;
    private string _xmlb;
    private string _xmlb_mc;
    #endregion
    /// <summary>
    /// The empty public constructor leaves all fields null. It lets object initialisers and
    /// reflection-based mappers create a blank record first and then assign properties one by one.
    /// </summary>
    public SW_SX_JAQYXMDJ() { }
    #region Properties
    /// <summary>
    /// 报送号
    /// </summary>
    public string bxh
    {
      // Like every property in this class, the getter returns the field directly and the setter
      // stores the value as passed. Null, empty and whitespace values are kept, and no trimming or
      // length check is applied.
      get { return _bxh; }
      set { _bxh = value; }
    }
    /// <summary>
    /// 业户登记序号
    /// </summary>
    public string djxh
    {
      get { return _djxh; }
      set { _djxh = value; }
    }
    /// <summary>
    /// 纳税人识别号
    /// </summary>
    public string nsrsbh
    {
      get { return _nsrsbh; }
      set { _nsrsbh = value; }
    }
    /// <summary>
    /// 纳税人名称
    /// </summary>
    public string nsrmc
    {
      get { return _nsrmc; }
      set { _nsrmc = value; }
    }
    /// <summary>
    /// 项目代码
    /// </summary>
    public string xmdm
    {
      get { return _xmdm; }
      set { _xmdm = value; }
    }
    /// <summary>
    /// 项目名称
    /// </summary>
    public string xmmc
    {
      get { return _xmmc; }
      set { _xmmc = value; }
    }
    /// <summary>
    /// 项目地址
    /// </summary>
    public string xmdz
    {
      get { return _xmdz; }
      set { _xmdz = value; }
    }
    /// <summary>
    /// 计算方式
    /// </summary>
    public string jsfs
    {
      get { return _jsfs; }
      set { _jsfs = value; }
    }
    /// <summary>
    /// 计算方式名称
    /// </summary>
    public string jsfs_mc
    {
      get { return _jsfs_mc; }
      set { _jsfs_mc = value; }
    }
    /// <summary>
    /// 建设单位名称
    /// </summary>
    public string jsdwmc
    {
      get { return _jsdwmc; }
      set { _jsdwmc = value; }
    }
    /// <summary>
    /// 建设单位纳税人识别号
    /// </summary>
    public string jsdwnsrsbh
    {
      get { return _jsdwnsrsbh; }
      set { _jsdwnsrsbh = value; }
    }
    /// <summary>
    /// 施工单位名称
    /// </summary>
    public string sgdwmc
    {
      get { return _sgdwmc; }
      set { _sgdwmc = value; }
    }
    /// <summary>
    /// 项目性质名称
    /// </summary>
    public string xmxz_mc
    {
      // xmxz_mc is declared ahead of xmxz, and sgdwnsrsbh sits far from sgdwmc. Source order has
      // no effect on behaviour, but code that lists properties through reflection should not rely
      // on that order to group related values.
      get { return _xmxz_mc; }
      set { _xmxz_mc = value; }
    }
    /// <summary>
    /// 项目性质
    /// </summary>
    public string xmxz
    {
      get { return _xmxz; }
      set { _xmxz = value; }
    }
    /// <summary>
    /// 工程量
    /// </summary>
    public string gcl
    {
      get { return _gcl; }
      set { _gcl = value; }
    }
    /// <summary>
    /// 项目预算
    /// </summary>
    public string xmys
    {
      get { return _xmys; }
      set { _xmys = value; }
    }
    /// <summary>
    /// 合同金额
    /// </summary>
    public string htje
    {
      get { return _htje; }
      set { _htje = value; }
    }
    /// <summary>
    /// 施工许可证发放单位
    /// </summary>
    public string sgxkzffdw
    {
      get { return _sgxkzffdw; }
      set { _sgxkzffdw = value; }
    }
    /// <summary>
    /// 施工许可证编号
    /// </summary>
    public string sgxkzbh
    {
      get { return _sgxkzbh; }
      set { _sgxkzbh = value; }
    }
    /// <summary>
    /// 完工证编号
    /// </summary>
    public string wgzmbh
    {
      get { return _wgzmbh; }
      set { _wgzmbh = value; }
    }
    /// <summary>
    /// wgzyxqz has no description. The code places no format or range on it, and it is stored and
    /// returned unchanged like the documented properties.
    /// </summary>
    public string wgzyxqz
    {
      get { return _wgzyxqz; }
      set { _wgzyxqz = value; }
    }
    /// <summary>
    /// 承包方式
    /// </summary>
    public string cbfs
    {
      get { return _cbfs; }
      set { _cbfs = value; }
    }
    /// <summary>
    /// 承包方式名称
    /// </summary>
    public string cbfs_mc
    {
      get { return _cbfs_mc; }
      set { _cbfs_mc = value; }
    }
    /// <summary>
    /// 开工日期
    /// </summary>
    public string kgrq
    {
      get { return _kgrq; }
      set { _kgrq = value; }
    }
    /// <summary>
    /// 预计竣工日期
    /// </summary>
    public string yjjgrq
    {
      get { return _yjjgrq; }
      set { _yjjgrq = value; }
    }
    /// <summary>
    /// 实际竣工日期
    /// </summary>
    public string sjjgrq
    {
      get { return _sjjgrq; }
      set { _sjjgrq = value; }
    }
    /// <summary>
    /// 收款方式
    /// </summary>
    public string skfs
    {
      get { return _skfs; }
      set { _skfs = value; }
    }
    /// <summary>
    /// 收款方式名称
    /// </summary>
    public string skfs_mc
    {
      get { return _skfs_mc; }
      set { _skfs_mc = value; }
    }
    /// <summary>
    /// 阶段性的付款周期
    /// </summary>
    public string zqjszq
    {
      get { return _zqjszq; }
      set { _zqjszq = value; }
    }
    /// <summary>
    /// 阶段性的付款周期名称
    /// </summary>
    public string zqjszq_mc
    {
      get { return _zqjszq_mc; }
      set { _zqjszq_mc = value; }
    }
    /// <summary>
    /// 阶段性付款金额
    /// </summary>
    public string zqjsje
    {
      get { return _zqjsje; }
      set { _zqjsje = value; }
    }
    /// <summary>
    /// 其他收款方式说明
    /// </summary>
    public string qtskfssm
    {
      get { return _qtskfssm; }
      set { _qtskfssm = value; }
    }
    /// <summary>
    /// 合同约定的工程结算日期
    /// </summary>
    public string htydgdskrq
    {
      // htydgdskrq and htydgdskje are separate strings. Setting one does not require or update the
      // other, so either can be present without its partner.
      get { return _htydgdskrq; }
      set { _htydgdskrq = value; }
    }
    /// <summary>
    /// 合同约定的工程款收款金额
    /// </summary>
    public string htydgdskje
    {
      get { return _htydgdskje; }
      set { _htydgdskje = value; }
    }
    /// <summary>
    /// 监管税务机关
    /// </summary>
    public string jgswjg
    {
      get { return _jgswjg; }
      set { _jgswjg = value; }
    }
    /// <summary>
    /// 项目税务机关
    /// </summary>
    public string xmswjg
    {
      get { return _xmswjg; }
      set { _xmswjg = value; }
    }
    /// <summary>
    /// zgkg, sgy, glrqq and glrqz below have no description. The code gives them no format, and
    /// glrqq and glrqz are never checked against each other.
    /// </summary>
    public string zgkg
    {
      get { return _zgkg; }
      set { _zgkg = value; }
    }
    public string sgy
    {
      get { return _sgy; }
      set { _sgy = value; }
    }
    public string glrqq
    {
      get { return _glrqq; }
      set { _glrqq = value; }
    }
    public string glrqz
    {
      get { return _glrqz; }
      set { _glrqz = value; }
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
    /// 操作员
    /// </summary>
    public string czy
    {
      get { return _czy; }
      set { _czy = value; }
    }
    /// <summary>
    /// 施工单位纳税人识别号
    /// </summary>
    public string sgdwnsrsbh
    {
      get { return _sgdwnsrsbh; }
      set { _sgdwnsrsbh = value; }
    }
    /// <summary>
    /// 有效标志
    /// </summary>
    public string yxbz
    {
      // The flag is free text like everything else here. The setter accepts any string, not just a
      // fixed set of values.
      get { return _yxbz; }
      set { _yxbz = value; }
    }
    /// <summary>
    /// 流程状态
    /// </summary>
    public string zt
    {
      // Because the status is stored as text, the setter allows any change from one value to
      // another. No workflow order is enforced in this class.
      get { return _zt; }
      set { _zt = value; }
    }
    /// <summary>
    /// 项目税务机关名称
    /// </summary>
    public string xmswjgmc
    {
      get { return _xmswjgmc; }
      set { _xmswjgmc = value; }
    }
    /// <summary>
    /// 防控项目代码
    /// </summary>
    public string fkxmdm
    {
      get { return _fkxmdm; }
      set { _fkxmdm = value; }
    }
    /// <summary>
    /// 防控项目名称
    /// </summary>
    public string fkxmmc
    {
      get { return _fkxmmc; }
      set { _fkxmmc = value; }
    }
    /// <summary>
    /// xmxzlx has no description and no link to xmxz or xmxz_mc. Changing one of the three leaves
    /// the other two untouched.
    /// </summary>
    public string xmxzlx
    {
      get { return _xmxzlx; }
      set { _xmxzlx = value; }
    }
    /// <summary>
    /// 项目类别
    /// </summary>
    public string xmlb
    {
      get { return _xmlb; }
      set { _xmlb = value; }
    }
    /// <summary>
    /// 项目类别名称
    /// </summary>
    public string xmlb_mc
    {
      get { return _xmlb_mc; }
      set { _xmlb_mc = value; }
    }
    #endregion
  }
}
