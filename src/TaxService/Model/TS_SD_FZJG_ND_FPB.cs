/*
 * Holds one branch row of an annual allocation table: the key fields, the taxable amount and its
 * split across head office, central finance and branches, the branch's identity, three base
 * totals, the allocation ratio and amount, and the head office's identity. Each property only
 * stores and returns its field, and no member computes one value from another.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
  [Serializable]
  public class TS_SD_FZJG_ND_FPB
  {
    public TS_SD_FZJG_ND_FPB()
    {
    }

    private int _bxh;
    /// <summary>
    /// 【序号】
    /// </summary>
    public int BXH
    {
      get { return _bxh; }
      set { _bxh = value; }
    }

    private int _lc;
    /// <summary>
    /// 【流程】
    /// </summary>
    public int LC
    {
      get { return _lc; }
      set { _lc = value; }
    }

    /// <summary>
    /// The amount fields are set to 0 explicitly, which matches the default a decimal has anyway,
    /// so an unfilled row reads as zero in every amount.
    /// </summary>
    private decimal _ynssde = 0;
    /// <summary>
    /// 【应纳税所得额】
    /// </summary>
    public decimal YNSSDE
    {
      get { return _ynssde; }
      set { _ynssde = value; }
    }

    private decimal _zjgftsdse = 0;
    /// <summary>
    /// 【总机构分摊所得税额】
    /// </summary>
    public decimal ZJGFTSDSE
    {
      get { return _zjgftsdse; }
      set { _zjgftsdse = value; }
    }

    private decimal _zjgczjzfpsdse = 0;
    /// <summary>
    /// 【总机构财政集中分配所得税额】
    /// </summary>
    public decimal ZJGCZJZFPSDSE
    {
      get { return _zjgczjzfpsdse; }
      set { _zjgczjzfpsdse = value; }
    }

    private decimal _fzjgftsdse = 0;
    /// <summary>
    /// 【分支机构分摊所得税额】
    /// </summary>
    public decimal FZJGFTSDSE
    {
      get { return _fzjgftsdse; }
      set { _fzjgftsdse = value; }
    }

    private string _nsrsbh;
    /// <summary>
    /// 【纳税人识别号】
    /// </summary>
    public string NSRSBH
    {
      get { return _nsrsbh; }
      set { _nsrsbh = value; }
    }

    private string _fzjgmc;
    /// <summary>
    /// 【分支机构名称】
    /// </summary>
    public string FZJGMC
    {
      get { return _fzjgmc; }
      set { _fzjgmc = value; }
    }

    private decimal _srze = 0;
    /// <summary>
    /// 【收入总额】
    /// </summary>
    public decimal SRZE
    {
      get { return _srze; }
      set { _srze = value; }
    }

    private decimal _gzze = 0;
    /// <summary>
    /// 【工资总额】
    /// </summary>
    public decimal GZZE
    {
      get { return _gzze; }
      set { _gzze = value; }
    }

    private decimal _zcze = 0;
    /// <summary>
    /// 【资产总额】
    /// </summary>
    public decimal ZCZE
    {
      get { return _zcze; }
      set { _zcze = value; }
    }

    /// <summary>
    /// FPBL is stored, not derived: nothing here divides the branch's SRZE, GZZE or ZCZE by any
    /// total, and FPSE is not recomputed when FPBL changes. Because it is a decimal, a ratio such
    /// as 0.35 is held exactly, without binary rounding.
    /// </summary>
    private decimal _fpbl = 0;
    /// <summary>
    /// 【分配比例】
    /// </summary>
    public decimal FPBL
    {
      get { return _fpbl; }
      set { _fpbl = value; }
    }

    private decimal _fpse = 0;
    /// <summary>
    /// 【分配税额】
    /// </summary>
    public decimal FPSE
    {
      get { return _fpse; }
      set { _fpse = value; }
    }

    /// <summary>
    /// Each row carries its own copy of the head-office number and name; nothing here ties rows
    /// together or checks that they agree.
    /// </summary>
    private string _zjgnsrsbh;
    /// <summary>
    /// 【总机构纳税人识别号】
    /// </summary>
    public string ZJGNSRSBH
    {
      get { return _zjgnsrsbh; }
      set { _zjgnsrsbh = value; }
    }

    private string _zjgnsrmc;
    /// <summary>
    /// 【总机构纳税人名称】
    /// </summary>
    public string ZJGNSRMC
    {
      get { return _zjgnsrmc; }
      set { _zjgnsrmc = value; }
    }
  }
}
