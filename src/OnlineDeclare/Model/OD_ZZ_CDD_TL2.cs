using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    /// <summary>
    /// Invoice line for the certification schedule. RZ is a string flag using "Y" or "N" as its
    /// comment gives. Any other value, or null, is not handled here.
    /// </summary>
    [Serializable]
    public class OD_ZZ_CDD_TL2
    {
	private int _bxh;
	private int _lc;
	private string _fpdm;
	private decimal _je = 0;
	private decimal _jxse = 0;
	private string _rz;
	private string _bz;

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
	/// 发票代码
	/// </summary>
	public string FPDM 
	{
		get { return _fpdm; }
		set { _fpdm = value; }
	}
	/// <summary>
	/// 金额
	/// </summary>
	public decimal JE 
	{
		get { return _je; }
		set { _je = value; }
	}
	/// <summary>
	/// 进项（应纳税）额
	/// </summary>
	public decimal JXSE 
	{
		get { return _jxse; }
		set { _jxse = value; }
	}
	/// <summary>
	/// 认证？Y:是 N：否
	/// </summary>
	public string RZ 
	{
		get { return _rz; }
		set { _rz = value; }
	}
	/// <summary>
	/// 备注
	/// </summary>
	public string BZ 
	{
		get { return _bz; }
		set { _bz = value; }
	}
    }
}
