/*
 * Holds one detail line of a collection-on-behalf record: who was collected from, the voucher
 * issued, the tax item and period, budget and treasury routing, the amounts, the late-fee voucher,
 * and the registration and tax-office keys. Every property passes straight through to its private
 * field, with no parsing, validation or derived values. Text codes and dates stay strings, while
 * counts, bases, rates and amounts are decimals that start at 0.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
  /// <summary>
  /// Serializable covers the private fields, so every value set through the properties is carried
  /// with the object.
  /// </summary>
  [Serializable]
  public class TS_WTDZMX_29902003
  {
    public TS_WTDZMX_29902003()
    {
    }

    /// <summary>
    /// bxh and lc are the only integer fields, and they read as 0 until set.
    /// </summary>
    private int _bxh;
    /// <summary>
    /// 【明细行号】
    /// </summary>
    public int bxh
    {
      get { return _bxh; }
      set { _bxh = value; }
    }

    private int _lc;
    /// <summary>
    /// 【流程】
    /// </summary>
    public int lc
    {
      get { return _lc; }
      set { _lc = value; }
    }


    private string _bdznsrsbh;
    /// <summary>
    /// 【被代征纳税人识别号】
    /// </summary>
    public string bdznsrsbh
    {
      get { return _bdznsrsbh; }
      set { _bdznsrsbh = value; }
    }

    private string _bdznsrmc;
    /// <summary>
    /// 【被代征纳税人】
    /// </summary>
    public string bdznsrmc
    {
      get { return _bdznsrmc; }
      set { _bdznsrmc = value; }
    }

    private string _bdzdjzclx;
    /// <summary>
    /// 【被代征登记注册类型】
    /// </summary>
    public string bdzdjzclx
    {
      get { return _bdzdjzclx; }
      set { _bdzdjzclx = value; }
    }

    private string _bdzdz;
    /// <summary>
    /// 【被代征地址】
    /// </summary>
    public string bdzdz
    {
      get { return _bdzdz; }
      set { _bdzdz = value; }
    }

    private string _pzzl;
    /// <summary>
    /// 【凭证种类】
    /// </summary>
    public string pzzl
    {
      get { return _pzzl; }
      set { _pzzl = value; }
    }

    private string _pzzg;
    /// <summary>
    /// 【凭证字冠】
    /// </summary>
    public string pzzg
    {
      get { return _pzzg; }
      set { _pzzg = value; }
    }

    private string _pzhm;
    /// <summary>
    /// 【凭证号码】
    /// </summary>
    public string pzhm
    {
      get { return _pzhm; }
      set { _pzhm = value; }
    }

    /// <summary>
    /// Dates such as kjrq, tfrq, sqq and sqz are plain strings; no format is checked, and no
    /// ordering between sqq and sqz is enforced.
    /// </summary>
    private string _kjrq;
    /// <summary>
    /// 【开具日期】
    /// </summary>
    public string kjrq
    {
      get { return _kjrq; }
      set { _kjrq = value; }
    }

    private string _tfrq;
    /// <summary>
    /// 【提访日期】
    /// </summary>
    public string tfrq
    {
      get { return _tfrq; }
      set { _tfrq = value; }
    }

    private string _sshy;
    /// <summary>
    /// 【所属行业】
    /// </summary>
    public string sshy
    {
      get { return _sshy; }
      set { _sshy = value; }
    }

    private string _zsxm;
    /// <summary>
    /// 【征收项目】
    /// </summary>
    public string zsxm
    {
      get { return _zsxm; }
      set { _zsxm = value; }
    }

    private string _zspm;
    /// <summary>
    /// 【征收品目】
    /// </summary>
    public string zspm
    {
      get { return _zspm; }
      set { _zspm = value; }
    }

    private string _zszm;
    /// <summary>
    /// 【征收子目】
    /// </summary>
    public string zszm
    {
      get { return _zszm; }
      set { _zszm = value; }
    }

    private string _sqq;
    /// <summary>
    /// 【税款所属期起】
    /// </summary>
    public string sqq
    {
      get { return _sqq; }
      set { _sqq = value; }
    }

    private string _sqz;
    /// <summary>
    /// 【税款所属期止】
    /// </summary>
    public string sqz
    {
      get { return _sqz; }
      set { _sqz = value; }
    }

    private string _yskm;
    /// <summary>
    /// 【预算科目】
    /// </summary>
    public string yskm
    {
      get { return _yskm; }
      set { _yskm = value; }
    }

    /// <summary>
    /// ysfpbl is a string while sl is a decimal, so a ratio held here needs parsing before it can
    /// be used in arithmetic. The setter accepts text that does not parse.
    /// </summary>
    private string _ysfpbl;
    /// <summary>
    /// 【预算分配比例】
    /// </summary>
    public string ysfpbl
    {
      get { return _ysfpbl; }
      set { _ysfpbl = value; }
    }

    private string _skgk;
    /// <summary>
    /// 【税款归库】
    /// </summary>
    public string skgk
    {
      get { return _skgk; }
      set { _skgk = value; }
    }

    /// <summary>
    /// kssl, jsje and xssr are independent inputs; none is computed from the others or from sl.
    /// </summary>
    private decimal _kssl = 0;
    /// <summary>
    /// 【课税数量】
    /// </summary>
    public decimal kssl
    {
      get { return _kssl; }
      set { _kssl = value; }
    }

    private decimal _jsje = 0;
    /// <summary>
    /// 【计税金额】
    /// </summary>
    public decimal jsje
    {
      get { return _jsje; }
      set { _jsje = value; }
    }

    private decimal _xssr = 0;
    /// <summary>
    /// 【销售收入】
    /// </summary>
    public decimal xssr
    {
      get { return _xssr; }
      set { _xssr = value; }
    }

    private decimal _sl = 0;
    /// <summary>
    /// 【税率】
    /// </summary>
    public decimal sl
    {
      get { return _sl; }
      set { _sl = value; }
    }

    /// <summary>
    /// The three amounts are stored separately. Setting yjse to 100 and kjse to 20 leaves sjse at
    /// whatever was assigned (0 if never set) rather than 80, so callers must keep them consistent.
    /// </summary>
    private decimal _yjse = 0;
    /// <summary>
    /// 【应缴税额】
    /// </summary>
    public decimal yjse
    {
      get { return _yjse; }
      set { _yjse = value; }
    }

    private decimal _kjse = 0;
    /// <summary>
    /// 【扣减额】
    /// </summary>
    public decimal kjse
    {
      get { return _kjse; }
      set { _kjse = value; }
    }

    private decimal _sjse = 0;
    /// <summary>
    /// 【实缴额】
    /// </summary>
    public decimal sjse
    {
      get { return _sjse; }
      set { _sjse = value; }
    }

    /// <summary>
    /// The late-fee voucher is held as kind, prefix and number strings, matching pzzl, pzzg and
    /// pzhm for the main voucher; all three are independent and may be null.
    /// </summary>
    private string _hzjkspzzl;
    /// <summary>
    /// 【滞纳金缴款凭证种类】
    /// </summary>
    public string hzjkspzzl
    {
      get { return _hzjkspzzl; }
      set { _hzjkspzzl = value; }
    }

    private string _hzjkspzzg;
    /// <summary>
    /// 【滞纳金缴款凭证字冠】
    /// </summary>
    public string hzjkspzzg
    {
      get { return _hzjkspzzg; }
      set { _hzjkspzzg = value; }
    }

    private string _hzjkshm;
    /// <summary>
    /// 【滞纳金缴款号码】
    /// </summary>
    public string hzjkshm
    {
      get { return _hzjkshm; }
      set { _hzjkshm = value; }
    }

    private string _zgswjgdm;
    /// <summary>
    /// 【主管税务机关】
    /// </summary>
    public string zgswjgdm
    {
      get { return _zgswjgdm; }
      set { _zgswjgdm = value; }
    }

    /// <summary>
    /// djxh is a string, so any leading zeros and its length are kept exactly as given.
    /// </summary>
    private string _djxh;
    /// <summary>
    /// 【登记序号】
    /// </summary>
    public string djxh
    {
      get { return _djxh; }
      set { _djxh = value; }
    }

    /// <summary>
    /// pzhq and pzhz have no summary and are stored as given; nothing relates them to pzhm.
    /// </summary>
    private string _pzhq;

    public string pzhq
    {
      get { return _pzhq; }
      set { _pzhq = value; }
    }

    private string _pzhz;

    public string pzhz
    {
      get { return _pzhz; }
      set { _pzhz = value; }
    }
  }
}
