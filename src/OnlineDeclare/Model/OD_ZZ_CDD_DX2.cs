using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    /// <summary>
    /// Voucher-type line. RZ is a decimal here, whereas OD_ZZ_CDD_TL2 uses a Y/N string.
    /// SKSB is documented as a form number but is stored as a decimal defaulting to 0, so leading
    /// zeros or letters cannot be represented.
    /// </summary>
    [Serializable]
    public class OD_ZZ_CDD_DX2
    {
	private int _xh;
	private string _pzzldm;
	private string _pzzlmc;
	private decimal _je = 0;
	private decimal _jxse = 0;
	private decimal _sksb = 0;
	private decimal _rz = 0;
	private string _bz;
	private int _bxh;
	private int _lc;

	/// <summary>
	/// 序号
	/// </summary>
	public int XH 
	{
		get { return _xh; }
		set { _xh = value; }
	}
	/// <summary>
	/// 凭证种类代码
	/// </summary>
	public string PZZLDM 
	{
		get { return _pzzldm; }
		set { _pzzldm = value; }
	}
	/// <summary>
	/// 凭证种类名称
	/// </summary>
	public string PZZLMC 
	{
		get { return _pzzlmc; }
		set { _pzzlmc = value; }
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
	/// 代缴税款纳税申报表编号
	/// </summary>
	public decimal SKSB 
	{
		get { return _sksb; }
		set { _sksb = value; }
	}
	/// <summary>
	/// 认证
	/// </summary>
	public decimal RZ 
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
    }
}
