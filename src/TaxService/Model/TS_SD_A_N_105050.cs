/*
 * Holds one table row as two integer keys and six decimal amounts, each with a plain getter and
 * setter.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
  [Serializable]
  public class TS_SD_A_N_105050
  {

    public TS_SD_A_N_105050()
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
    /// <summary>
    /// All six amounts start at 0, and none is computed from another. SSJE, for example, keeps
    /// whatever was assigned even after ZZJE or YQNDKCE change, so the caller has to keep any sum
    /// between columns.
    /// </summary>
    private decimal _zzje = 0;

    public decimal ZZJE
    {
        get { return _zzje; }
        set { _zzje = value; }
    }
    private decimal _ssgdzkl = 0;

    public decimal SSGDZKL
    {
        get { return _ssgdzkl; }
        set { _ssgdzkl = value; }
    }
    private decimal _yqndkce = 0;

    public decimal YQNDKCE
    {
        get { return _yqndkce; }
        set { _yqndkce = value; }
    }
    private decimal _ssje = 0;

    public decimal SSJE
    {
        get { return _ssje; }
        set { _ssje = value; }
    }
    private decimal _nstzje = 0;

    public decimal NSTZJE
    {
        get { return _nstzje; }
        set { _nstzje = value; }
    }
    private decimal _ljjzkce = 0;

    public decimal LJJZKCE
    {
        get { return _ljjzkce; }
        set { _ljjzkce = value; }
    }

  }
}
