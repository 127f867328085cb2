/*
 * Holds one selectable row of withheld-tax details as pass-through properties, each backed by a
 * private field with no checks or conversions in either accessor.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
  /// <summary>
  /// Marks the type for runtime serialization, which works on the private backing fields rather
  /// than on the properties.
  /// </summary>
  [Serializable]
  /// <summary>
  /// 【代扣信息】
  /// </summary>
  public class TS_SB_CXHK
  {


    public TS_SB_CXHK()
    {
    }

    /// <summary>
    /// Kept as a string, so the setter accepts any text, not only the two values the summary names;
    /// it is null until set.
    /// </summary>
    private string _sfxz;

    /// <summary>
    /// 【是否选中】1选中 0 未选中
    /// </summary>
    public string sfxz
    {
      get { return _sfxz; }
      set { _sfxz = value; }
    }
    private string _yzpzxh;

    /// <summary>
    /// 【完税证号码】
    /// </summary>
    public string yzpzxh
    {
      get { return _yzpzxh; }
      set { _yzpzxh = value; }
    }
    private string _yzpzmxxh;

    /// <summary>
    /// 【完税证号码明细】
    /// </summary>
    public string yzpzmxxh
    {
      get { return _yzpzmxxh; }
      set { _yzpzmxxh = value; }
    }
    private string _yzpzzldm;

    /// <summary>
    /// 【凭证种类代码】
    /// </summary>
    public string yzpzzldm
    {
      get { return _yzpzzldm; }
      set { _yzpzzldm = value; }
    }
    private string _yzpzzlmc;

    /// <summary>
    /// 【凭证种类名称】
    /// </summary>
    public string yzpzzlmc
    {
      get { return _yzpzzlmc; }
      set { _yzpzzlmc = value; }
    }
    /// <summary>
    /// The decimal fields start at 0 rather than null, so an untouched row reads as zero in every
    /// amount.
    /// </summary>
    private decimal _yjse = 0;

    /// <summary>
    /// 【已缴税额】
    /// </summary>
    public decimal yjse
    {
      get { return _yjse; }
      set { _yjse = value; }
    }

    private string _zsxmDm;

    public string zsxmDm
    {
      get { return _zsxmDm; }
      set { _zsxmDm = value; }
    }

    private string _zspmDm;

    public string zspmDm
    {
      get { return _zspmDm; }
      set { _zspmDm = value; }
    }

    /// <summary>
    /// Period bounds and the other date-like values are held as strings; nothing here parses them
    /// or checks that skssqq comes before skssqz.
    /// </summary>
    private string _skssqq;

    public string skssqq
    {
      get { return _skssqq; }
      set { _skssqq = value; }
    }

    private string _skssqz;

    public string skssqz
    {
      get { return _skssqz; }
      set { _skssqz = value; }
    }

    /// <summary>
    /// Like yjse, ybtse is stored as given; no accessor derives it from yjse, znj or lx.
    /// </summary>
    private decimal _ybtse = 0;

    public decimal ybtse
    {
      get { return _ybtse; }
      set { _ybtse = value; }
    }

    private string _nssbrq;

    public string nssbrq
    {
      get { return _nssbrq; }
      set { _nssbrq = value; }
    }

    private string _sbfsDm;

    public string sbfsDm
    {
      get { return _sbfsDm; }
      set { _sbfsDm = value; }
    }

    private string _jkqx;

    public string jkqx
    {
      get { return _jkqx; }
      set { _jkqx = value; }
    }

    private decimal _znj = 0;

    public decimal znj
    {
      get { return _znj; }
      set { _znj = value; }
    }

    private decimal _lx = 0;

    public decimal lx
    {
      get { return _lx; }
      set { _lx = value; }
    }
  }
}
