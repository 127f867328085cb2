using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    /// <summary>
    /// Equity-payment schedule row. Values are nullable and stored independently; nothing here ties
    /// GYJZ, ZMJZ and YJSJC together. TBRQ is nullable, so the form can be saved before a fill-in
    /// date is set.
    /// </summary>
    [Serializable]
    public class EquityChangeReport2
    {
	private int _bxh;
	private int _lc;
	private decimal? _fgqzfdydzczrsdhss;
	private decimal? _bsgqygqgyjz;
	private decimal? _bsgqygqjsjc;
	private string _xmmc;
	private decimal? _gyjz;
	private decimal? _zmjz;
	private decimal? _yjsjc;
	private string _tbr;
	private DateTime? _tbrq;
	private string _by1;
	private string _by2;
	private string _by3;
	private string _by4;
	private string _by5;
	private string _by6;
	private string _by7;
	private string _by8;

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
	/// 非股权支付对应的资产转让所得或损失
	/// </summary>
	public decimal? FGQZFDYDZCZRSDHSS 
	{
		get { return _fgqzfdydzczrsdhss; }
		set { _fgqzfdydzczrsdhss = value; }
	}
	/// <summary>
	/// 本式股权支付暂不确认的非股权支付对应的资产公允价值
	/// </summary>
	public decimal? BSGQYGQGYJZ 
	{
		get { return _bsgqygqgyjz; }
		set { _bsgqygqgyjz = value; }
	}
	/// <summary>
	/// 本式股权支付暂不确认的非股权支付应计税基础
	/// </summary>
	public decimal? BSGQYGQJSJC 
	{
		get { return _bsgqygqjsjc; }
		set { _bsgqygqjsjc = value; }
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
	/// 公允价值
	/// </summary>
	public decimal? GYJZ 
	{
		get { return _gyjz; }
		set { _gyjz = value; }
	}
	/// <summary>
	/// 账面价值
	/// </summary>
	public decimal? ZMJZ 
	{
		get { return _zmjz; }
		set { _zmjz = value; }
	}
	/// <summary>
	/// 计税净处理
	/// </summary>
	public decimal? YJSJC 
	{
		get { return _yjsjc; }
		set { _yjsjc = value; }
	}
	/// <summary>
	/// 填表人
	/// </summary>
	public string TBR 
	{
		get { return _tbr; }
		set { _tbr = value; }
	}
	/// <summary>
	/// 填表日期
	/// </summary>
	public DateTime? TBRQ 
	{
		get { return _tbrq; }
		set { _tbrq = value; }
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
	/// <summary>
	/// 备用（为扩展）
	/// </summary>
	public string BY6 
	{
		get { return _by6; }
		set { _by6 = value; }
	}
	/// <summary>
	/// 备用（为扩展）
	/// </summary>
	public string BY7 
	{
		get { return _by7; }
		set { _by7 = value; }
	}
	/// <summary>
	/// 备用（为扩展）
	/// </summary>
	public string BY8 
	{
		get { return _by8; }
		set { _by8 = value; }
	}
    }
}
