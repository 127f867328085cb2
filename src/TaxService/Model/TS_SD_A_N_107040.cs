/*
 * Stores one table row: the integer keys BXH and LC, an amount JE, and a JmCode with its JmName.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
  [Serializable]
  public class TS_SD_A_N_107040
  {
    public TS_SD_A_N_107040()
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
    /// Not nullable, so an unset amount reads as 0; nothing keeps JmCode and JmName in step.
    /// </summary>
    private decimal _je;
    public decimal JE
    {
      get { return _je; }
      set { _je = value; }
    }


    private string _jmcode;
    public string JmCode
    {
      get { return _jmcode; }
      set { _jmcode = value; }
    }

    private string _jmname;
    public string JmName
    {
      get { return _jmname; }
      set { _jmname = value; }
    }
  }
}
