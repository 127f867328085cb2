/*
 * Carries one row of the income detail table: two integer keys (BXH, LC), a text label, an amount
 * and five spare string slots, all stored exactly as assigned.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
  /// <summary>
  /// 6-3小企业申报-企业所得税A类申报表（2017）附表一《一般企业收入明细表》
  /// </summary>
  [Serializable]
  public class TS_SDSAN2017_A107010
  {
    public TS_SDSAN2017_A107010()
    {
    }

    private int _bxh;

    public int BXH
    {
      get { return _bxh; }
      set { _bxh = value; }
    }

    private int _lc;

    public int LC
    {
      get { return _lc; }
      set { _lc = value; }
    }

    private string _xmmc;

    public string XMMC
    {
      get { return _xmmc; }
      set { _xmmc = value; }
    }

    /// <summary>
    /// Nullable so that an amount never entered stays null instead of reading as 0; check HasValue
    /// before doing arithmetic with it.
    /// </summary>
    private decimal? _je;

    public decimal? JE
    {
      get { return _je; }
      set { _je = value; }
    }

    /// <summary>
    /// The five BY slots have no meaning defined here and are passed through unchanged.
    /// </summary>
    private string _by1;

    public string BY1
    {
      get { return _by1; }
      set { _by1 = value; }
    }

    private string _by2;

    public string BY2
    {
      get { return _by2; }
      set { _by2 = value; }
    }

    private string _by3;

    public string BY3
    {
      get { return _by3; }
      set { _by3 = value; }
    }

    private string _by4;

    public string BY4
    {
      get { return _by4; }
      set { _by4 = value; }
    }

    private string _by5;

    public string BY5
    {
      get { return _by5; }
      set { _by5 = value; }
    }
  }
}
