using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    /// <summary>
    /// One row-and-column cell of a declaration form. BXH and LC are plain ints, so an unset row or
    /// column reads as 0 rather than null. JE is nullable, so a blank amount stays distinct from an
    /// entered zero.
    /// </summary>
    [Serializable]
    public class DeclareRowItem
    {
	private int _bxh;
	private int _lc;
	private string _hc;
	private string _xm;
	/// <summary>
	/// Null means no amount was entered. Callers summing rows must treat null explicitly.
	/// </summary>
	private decimal? _je;
	private string _by1;
	private string _by2;
	private string _by3;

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
	/// 行次
	/// </summary>
	public string HC 
	{
		get { return _hc; }
		set { _hc = value; }
	}
	/// <summary>
	/// 项目
	/// </summary>
	public string XM 
	{
		get { return _xm; }
		set { _xm = value; }
	}
	/// <summary>
	/// 金额
	/// </summary>
	public decimal? JE 
	{
		get { return _je; }
		set { _je = value; }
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
    }	
}
