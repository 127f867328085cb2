/*
 * Holds one row of a tax-source detail table: integer keys, two item codes, nullable decimal
 * quantities, amounts and ratios, a relief code, and the paid and due amounts. Each property
 * stores and returns its field unchanged.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
  [Serializable]
  /// <summary>
  /// 【附表一：税源明细表】
  /// </summary>
  public class TS_ZYS_20701001
  {
    public TS_ZYS_20701001()
    {
    }

    /// <summary>
    /// bxh and lc are non-nullable and read as 0 until set, unlike the amount fields.
    /// </summary>
    private int _bxh;

    public int bxh
    {
      get { return _bxh; }
      set { _bxh = value; }
    }

    private int _lc;

    public int lc
    {
      get { return _lc; }
      set { _lc = value; }
    }

    private string _zspm;

    public string zspm
    {
      get { return _zspm; }
      set { _zspm = value; }
    }

    private string _zszm;

    public string zszm
    {
      get { return _zszm; }
      set { _zszm = value; }
    }

    /// <summary>
    /// The numeric fields are decimal? so a blank value stays null. Lifted arithmetic then also
    /// yields null: 100 minus a null bqjmse gives null, not 100.
    /// </summary>
    private decimal? _xsl;

    public decimal? xsl
    {
      get { return _xsl; }
      set { _xsl = value; }
    }

    private decimal? _xse;

    public decimal? xse
    {
      get { return _xse; }
      set { _xse = value; }
    }

    private decimal? _zsl;

    public decimal? zsl
    {
      get { return _zsl; }
      set { _zsl = value; }
    }

    private decimal? _sl;

    public decimal? sl
    {
      get { return _sl; }
      set { _sl = value; }
    }

    private decimal? _bqynse;

    public decimal? bqynse
    {
      get { return _bqynse; }
      set { _bqynse = value; }
    }

    private decimal? _jzbl;

    public decimal? jzbl
    {
      get { return _jzbl; }
      set { _jzbl = value; }
    }

    private decimal? _bqjmse;

    public decimal? bqjmse
    {
      get { return _bqjmse; }
      set { _bqjmse = value; }
    }

    private string _jmxzdm;

    public string jmxzdm
    {
      get { return _jmxzdm; }
      set { _jmxzdm = value; }
    }

    private decimal? _bqyjse;

    /// <summary>
    /// 【本期已缴税额】
    /// </summary>
    public decimal? bqyjse
    {
      get { return _bqyjse; }
      set { _bqyjse = value; }
    }

    /// <summary>
    /// bqybse is stored, not derived from bqynse, bqjmse and bqyjse, so it changes only when
    /// assigned.
    /// </summary>
    private decimal? _bqybse;

    /// <summary>
    /// 【本期应补（退）税额】
    /// </summary>
    public decimal? bqybse
    {
      get { return _bqybse; }
      set { _bqybse = value; }
    }

  }
}
