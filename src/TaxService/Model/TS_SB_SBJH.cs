using System;

namespace Pelbevio.eTax.TaxService.Model
{
  /// <summary>
  /// Serializable marks the type for the runtime serializers; the private fields define the
  /// serialized form.
  /// </summary>
  [Serializable]
  public class TS_SB_SBJH
  {
    public TS_SB_SBJH()
    {
    }

    private string _XZDM;
    /// <summary>
    /// 险种代码
    /// </summary>
    public string XZDM
    {
      get { return _XZDM; }
      set { _XZDM = value; }
    }

    private string _XZMC;
    /// <summary>
    /// 险种名称
    /// </summary>
    public string XZMC
    {
      get { return _XZMC; }
      set { _XZMC = value; }
    }

    private string _SQQ;
    /// <summary>
    /// 所属期起
    /// </summary>
    public string SQQ
    {
      get { return _SQQ; }
      set { _SQQ = value; }
    }

    private string _SQZ;
    /// <summary>
    /// 所属期止
    /// </summary>
    public string SQZ
    {
      get { return _SQZ; }
      set { _SQZ = value; }
    }

    private string _JHLSH;
    /// <summary>
    /// 缴款流水号
    /// </summary>
    public string JHLSH
    {
      get { return _JHLSH; }
      set { _JHLSH = value; }
    }

    private decimal _JEHJ = 0.00M;
    /// <summary>
    /// 应缴合计
    /// </summary>
    public decimal JEHJ
    {
      get { return _JEHJ; }
      set { _JEHJ = value; }
    }

    /// <summary>
    /// The headcount is a decimal rather than an int, so fractional values are not rejected here.
    /// </summary>
    private decimal _LR_SBRS = 0;
    /// <summary>
    /// 申报人数
    /// </summary>
    public decimal LR_SBRS
    {
      get { return _LR_SBRS; }
      set { _LR_SBRS = value; }
    }

    private decimal _LR_DWJS = 0.00M;
    /// <summary>
    /// 缴费基数
    /// </summary>
    public decimal LR_DWJS
    {
      get { return _LR_DWJS; }
      set { _LR_DWJS = value; }
    }

    private decimal _GRJFJS = 0.00M;
    /// <summary>
    /// 个人缴费基数
    /// </summary>
    public decimal GRJFJS
    {
      get { return _GRJFJS; }
      set { _GRJFJS = value; }
    }

    private decimal _DWJFFL = 0.00M;
    /// <summary>
    /// 单位缴费费率
    /// </summary>
    public decimal DWJFFL
    {
      get { return _DWJFFL; }
      set { _DWJFFL = value; }
    }

    /// <summary>
    /// The unit amount is not computed from the base and the rate; the caller must keep all three
    /// consistent.
    /// </summary>
    private decimal _LR_DWFE = 0.00M;
    /// <summary>
    /// 单位费额
    /// </summary>
    public decimal LR_DWFE
    {
      get { return _LR_DWFE; }
      set { _LR_DWFE = value; }
    }

    private string _JHLX;
    /// <summary>
    /// 缴款流水类型 JkCode JhLsh  
    /// </summary>
    public string JHLX
    {
      get { return _JHLX; }
      set { _JHLX = value; }
    }

    private decimal _GRJF = 0.00M;
    /// <summary>
    /// 个人缴费
    /// </summary>
    public decimal GRJF
    {
      get { return _GRJF; }
      set { _GRJF = value; }
    }

    private decimal _DWJF_GRBF = 0.00M;
    /// <summary>
    /// 单位缴费+个人补费
    /// </summary>
    public decimal DWJF_GRBF
    {
      get { return _DWJF_GRBF; }
      set { _DWJF_GRBF = value; }
    }

    private decimal _DWJF_SHTC = 0.00M;
    /// <summary>
    /// 单位缴费+社会统筹
    /// </summary>
    public decimal DWJF_SHTC
    {
      get { return _DWJF_SHTC; }
      set { _DWJF_SHTC = value; }
    }

    private string _SPLSH;
    /// <summary>
    /// 受理流水号
    /// </summary>
    public string SPLSH
    {
      get { return _SPLSH; }
      set { _SPLSH = value; }
    }

    private string _SBBH;
    /// <summary>
    /// 申报表号
    /// </summary>
    public string SBBH
    {
      get { return _SBBH; }
      set { _SBBH = value; }
    }

    private string _BZ;
    /// <summary>
    /// 备注
    /// </summary>
    public string BZ
    {
      get { return _BZ; }
      set { _BZ = value; }
    }

    /// <summary>
    /// XZ is a free value, so no selected or unselected values are enforced here: the 选择 check box column binds it, and
    /// Mono writes a ticked box's bool into the property unconverted (.NET converts it to the property's type).
    /// </summary>
    private object _XZ;
    /// <summary>
    /// 选择
    /// </summary>
    public object XZ
    {
      get { return _XZ; }
      set { _XZ = value; }
    }

    private string _XH;
    /// <summary>
    /// 序号
    /// </summary>
    public string XH
    {
      get { return _XH; }
      set { _XH = value; }
    }

    /// <summary>
    /// The summary calls this field a non-empty check, yet it is a plain string that is set and
    /// read as given.
    /// </summary>
    private string _FKSQ;
    /// <summary>
    /// 非空判断
    /// </summary>
    public string FKSQ
    {
      get { return _FKSQ; }
      set { _FKSQ = value; }
    }
  }
}
