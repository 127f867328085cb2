using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    /// <summary>
    /// Head office and branch tax-apportionment row. All amounts default to 0 and are non-nullable.
    /// The class does not enforce that the shares sum to YNSDS; if the form requires that, the
    /// caller must check it.
    /// </summary>
    [Serializable]
    public class OD_SD_A_N_109010_1
    {
	private int _bxh;
	private int _lc;
	private string _zjgmc;
	private string _nsrsbh;
	private decimal _ynsds = 0;
	private decimal _zjgft = 0;
	private decimal _zjgcz = 0;
	private decimal _fzjgft = 0;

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
	/// 总机构名称
	/// </summary>
	public string ZJGMC 
	{
		get { return _zjgmc; }
		set { _zjgmc = value; }
	}
	/// <summary>
	/// 纳税人识别号（统一社会信用代码）
	/// </summary>
	public string NSRSBH 
	{
		get { return _nsrsbh; }
		set { _nsrsbh = value; }
	}
	/// <summary>
	/// 总机构应纳所得税
	/// </summary>
	public decimal YNSDS 
	{
		get { return _ynsds; }
		set { _ynsds = value; }
	}
	/// <summary>
	/// 总机构统一分摊
	/// </summary>
	public decimal ZJGFT 
	{
		get { return _zjgft; }
		set { _zjgft = value; }
	}
	/// <summary>
	/// 总机构实际操作
	/// </summary>
	public decimal ZJGCZ 
	{
		get { return _zjgcz; }
		set { _zjgcz = value; }
	}
	/// <summary>
	/// 分支机构统一分摊
	/// </summary>
	public decimal FZJGFT 
	{
		get { return _fzjgft; }
		set { _fzjgft = value; }
	}
    }
}
