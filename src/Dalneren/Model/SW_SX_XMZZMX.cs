/*
 * Holds one row of eight string values through plain get and set properties, with no validation.
 * Its property names are capitalised (Bxh, Lc), unlike the lower-case bxh and lc in the other
 * models, so any case-sensitive, name-based mapping must use these spellings.
 */
namespace Pelbevio.eTax.Dalneren.Model
{
  public class SW_SX_XMZZMX
  {
    private string _bxh;
    private string _lc;
    private string _zzlx;
    private string _zzmc;
    private string _fzdw;
    private string _zzbh;
    private string _lrrq;
    private string _xgrq;
    public SW_SX_XMZZMX() { }
    /// <summary>
    /// 报送号
    /// </summary>
    public string Bxh
    {
      get { return _bxh; }
      set { _bxh = value; }
    }
    /// <summary>
    /// 流程
    /// </summary>
    public string Lc
    {
      get { return _lc; }
      set { _lc = value; }
    }
    /// <summary>
    /// 证照类型
    /// </summary>
    public string Zzlx
    {
      get { return _zzlx; }
      set { _zzlx = value; }
    }
    /// <summary>
    /// 证照名称
    /// </summary>
    public string Zzmc
    {
      get { return _zzmc; }
      set { _zzmc = value; }
    }
    /// <summary>
    /// 发证单位
    /// </summary>
    public string Fzdw
    {
      get { return _fzdw; }
      set { _fzdw = value; }
    }
    /// <summary>
    /// 证照编号
    /// </summary>
    public string Zzbh
    {
      get { return _zzbh; }
      set { _zzbh = value; }
    }
    /// <summary>
    /// 录入日期
    /// </summary>
    public string Lrrq
    {
      // Lrrq and Xgrq are independent strings. Setting one does not update the other, and neither
      // setter records the current time.
      get { return _lrrq; }
      set { _lrrq = value; }
    }
    /// <summary>
    /// 修改日期
    /// </summary>
    public string Xgrq
    {
      get { return _xgrq; }
      set { _xgrq = value; }
    }
  }
}
