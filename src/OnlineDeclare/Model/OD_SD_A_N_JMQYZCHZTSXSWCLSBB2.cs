using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    /// <summary>
    /// Shareholding schedule row. The percentages are plain decimals with no range check, so
    /// whether a value like 30 or 0.30 is meant is a convention the caller must keep. Dates are
    /// nullable to allow a blank start time.
    /// </summary>
    [Serializable]
    public class OD_SD_A_N_JMQYZCHZTSXSWCLSBB2
    {
	private int _bxh;
	private int _lc;
	private string _xmmc;
	private string _gdmc;
	private decimal? _hcfcgbl;
	private DateTime? _hcfcgqssj;
	private decimal? _hrfcgbl;
	private DateTime? _hrfcgqssj;
	private string _by1;
	private string _by2;
	private string _by3;
	private string _by4;
	private string _by5;

	/// <summary>
	/// 报表行号
	/// </summary>
	public int BXH 
	{
		get { return _bxh; }
		set { _bxh = value; }
	}
	/// <summary>
	/// 列次
	/// </summary>
	public int LC 
	{
		get { return _lc; }
		set { _lc = value; }
	}
	/// <summary>
	/// 项目名称
	/// </summary>
	public string XMMC 
	{
		get { return _xmmc; }
		set { _xmmc = value; }
	}
	/// <summary>
	/// 股东名称
	/// </summary>
	public string GDMC 
	{
		get { return _gdmc; }
		set { _gdmc = value; }
	}
	/// <summary>
	/// 合伙企业分成估百分比
	/// </summary>
	public decimal? HCFCGBL 
	{
		get { return _hcfcgbl; }
		set { _hcfcgbl = value; }
	}
	/// <summary>
	/// 合伙企业分成估起始时间
	/// </summary>
	public DateTime? HCFCGQSSJ 
	{
		get { return _hcfcgqssj; }
		set { _hcfcgqssj = value; }
	}
	/// <summary>
	/// 合作人分成估百分比
	/// </summary>
	public decimal? HRFCGBL 
	{
		get { return _hrfcgbl; }
		set { _hrfcgbl = value; }
	}
	/// <summary>
	/// 合作人分成估起始时间
	/// </summary>
	public DateTime? HRFCGQSSJ 
	{
		get { return _hrfcgqssj; }
		set { _hrfcgqssj = value; }
	}
	/// <summary>
	/// 备用（为扩展）
	/// </summary>
	public string BY1 
	{
		get { return _by1; }
		set { _by1 = value; }
	}
	/// <summary>
	/// 备用（为扩展）
	/// </summary>
	public string BY2 
	{
		get { return _by2; }
		set { _by2 = value; }
	}
	/// <summary>
	/// 备用（为扩展）
	/// </summary>
	public string BY3 
	{
		get { return _by3; }
		set { _by3 = value; }
	}
	/// <summary>
	/// 备用（为扩展）
	/// </summary>
	public string BY4 
	{
		get { return _by4; }
		set { _by4 = value; }
	}
	/// <summary>
	/// 备用（为扩展）
	/// </summary>
	public string BY5 
	{
		get { return _by5; }
		set { _by5 = value; }
	}
    }
}
