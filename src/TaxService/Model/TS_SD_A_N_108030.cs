/*
 * Holds one table row keyed by BXH and LC, with a GJDQ text value and eighteen decimal amounts in
 * three groups of six, prefixed Q, B and J. Every property is a plain pass-through with no
 * validation.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
  [Serializable]
  public class TS_SD_A_N_108030
  {
    public TS_SD_A_N_108030()
    {
    } 

    private int _bxh;
    public int BXH
    {
      get { return _bxh; }
      set { _bxh = value; }
    }


    /// <summary>
    /// Written with expanded braces, but it behaves exactly like the single-line accessors around
    /// it.
    /// </summary>
    private int _lc;
    public int LC
    {
      get
      {
        return _lc;
      }
      set
      {
        _lc = value;
      }
    }


    private string _gjdq;
    public string GJDQ
    {
      get { return _gjdq; }
      set { _gjdq = value; }
    }


    /// <summary>
    /// The decimal fields have no initializer, so they start at the language default of 0.
    /// </summary>
    private decimal _qwu;
    public decimal QWU
    {
      get { return _qwu; }
      set { _qwu = value; }
    }

    private decimal _qsi;
    public decimal QSI
    {
      get { return _qsi; }
      set { _qsi = value; }
    }

    private decimal _qsan;
    public decimal QSAN
    {
      get { return _qsan; }
      set { _qsan = value; }
    }

    private decimal _qer;
    public decimal QER
    {
      get { return _qer; }
      set { _qer = value; }
    }

    private decimal _qyi;
    public decimal QYI
    {
      get { return _qyi; }
      set { _qyi = value; }
    }

    /// <summary>
    /// QXJ is stored like its neighbours; no getter totals QWU through QYI into it, so keeping it
    /// consistent is left to the caller. The same holds for BXJ and JXJ.
    /// </summary>
    private decimal _qxj;
    public decimal QXJ
    {
      get { return _qxj; }
      set { _qxj = value; }
    }

    private decimal _bwu;
    public decimal BWU
    {
      get { return _bwu; }
      set { _bwu = value; }
    }

    private decimal _bsi;
    public decimal BSI
    {
      get { return _bsi; }
      set { _bsi = value; }
    }

    private decimal _bsan;
    public decimal BSAN
    {
      get { return _bsan; }
      set { _bsan = value; }
    }

    private decimal _ber;
    public decimal BER
    {
      get { return _ber; }
      set { _ber = value; }
    }

    private decimal _byi;
    public decimal BYI
    {
      get { return _byi; }
      set { _byi = value; }
    }

    private decimal _bxj;
    public decimal BXJ
    {
      get { return _bxj; }
      set { _bxj = value; }
    }

    private decimal _jsi;
    public decimal JSI
    {
      get { return _jsi; }
      set { _jsi = value; }
    }

    private decimal _jsan;
    public decimal JSAN
    {
      get { return _jsan; }
      set { _jsan = value; }
    }

    private decimal _jer;
    public decimal JER
    {
      get { return _jer; }
      set { _jer = value; }
    }

    private decimal _jyi;
    public decimal JYI
    {
      get { return _jyi; }
      set { _jyi = value; }
    }

    /// <summary>
    /// The J group has JBN where the Q and B groups have a WU field, so the three groups do not
    /// have matching member sets.
    /// </summary>
    private decimal _jbn;
    public decimal JBN
    {
      get { return _jbn; }
      set { _jbn = value; }
    }

    private decimal _jxj;
    public decimal JXJ
    {
      get { return _jxj; }
      set { _jxj = value; }
    }
  }
}
