using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    /// <summary>
    /// Asset revaluation schedule row. Values are nullable, and YJSJC is stored, not derived from
    /// GYJZ and ZMJZ, so any difference between them must be computed and kept consistent by the
    /// caller.
    /// </summary>
    [Serializable]
    public class OD_SD_A_N_ZCSGBGB5
    {
	private int _bxh;
	private int _lc;
	private string _xmmcadl;
	private decimal? _gyjz;
	private decimal? _zmjz;
	private decimal? _yjsjc;
	private decimal? _fgqzfdydzczrsdhss;
	private string _by1;
	private string _by2;
	private string _by3;
	private string _by4;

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
	/// 项目名称-A类
	/// </summary>
	public string XMMCADL 
	{
		get { return _xmmcadl; }
		set { _xmmcadl = value; }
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
	/// 应计税净处理
	/// </summary>
	public decimal? YJSJC 
	{
		get { return _yjsjc; }
		set { _yjsjc = value; }
	}
	/// <summary>
	/// 非股权支付对应的资产应税所得或损失
	/// </summary>
	public decimal? FGQZFDYDZCZRSDHSS 
	{
		get { return _fgqzfdydzczrsdhss; }
		set { _fgqzfdydzczrsdhss = value; }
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
    }
}
