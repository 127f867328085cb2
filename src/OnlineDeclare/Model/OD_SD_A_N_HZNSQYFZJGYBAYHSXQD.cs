using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    /// <summary>
    /// Head-office and branch taxpayer details for one row. All values are strings without
    /// validation, including identifiers and phone numbers, so format checks belong to the caller.
    /// XH is a string here, unlike OD_ZZ_CDD_DX2, where it is an int.
    /// </summary>
    [Serializable]
    public class OD_SD_A_N_HZNSQYFZJGYBAYHSXQD
    {
	private int _bxh;
	private int _lc;
	private string _zjgnsrmc;
	private string _zjgnsrsbh;
	private string _jbr;
	private string _lxdh;
	private string _xh;
	private string _fzjgnsrsbh;
	private string _fzjgmc;
	private string _yhxm;
	private string _fzjgzgswjg;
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
	/// 总机构纳税人名称
	/// </summary>
	public string ZJGNSRMC 
	{
		get { return _zjgnsrmc; }
		set { _zjgnsrmc = value; }
	}
	/// <summary>
	/// 总机构纳税人识别号（统一社会信用代码）
	/// </summary>
	public string ZJGNSRSBH 
	{
		get { return _zjgnsrsbh; }
		set { _zjgnsrsbh = value; }
	}
	/// <summary>
	/// 经办人
	/// </summary>
	public string JBR 
	{
		get { return _jbr; }
		set { _jbr = value; }
	}
	/// <summary>
	/// 联系电话
	/// </summary>
	public string LXDH 
	{
		get { return _lxdh; }
		set { _lxdh = value; }
	}
	/// <summary>
	/// 序号
	/// </summary>
	public string XH 
	{
		get { return _xh; }
		set { _xh = value; }
	}
	/// <summary>
	/// 分支机构纳税人识别号（统一社会信用代码）
	/// </summary>
	public string FZJGNSRSBH 
	{
		get { return _fzjgnsrsbh; }
		set { _fzjgnsrsbh = value; }
	}
	/// <summary>
	/// 分支机构名称
	/// </summary>
	public string FZJGMC 
	{
		get { return _fzjgmc; }
		set { _fzjgmc = value; }
	}
	/// <summary>
	/// 银行户名
	/// </summary>
	public string YHXM 
	{
		get { return _yhxm; }
		set { _yhxm = value; }
	}
	/// <summary>
	/// 分支机构主管税务机关
	/// </summary>
	public string FZJGZGSWJG 
	{
		get { return _fzjgzgswjg; }
		set { _fzjgzgswjg = value; }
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
