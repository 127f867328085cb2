using System;

namespace Pelbevio.eTax.TaxService.Model
{

/// <summary>
///操作表名(23) : 收入费用
/// </summary>  
[Serializable]
public class IncomeLedgerLine 
{
    #region Model
	
    /// <summary>
    /// Every field is private and sits behind a plain property. [Serializable] binary serialization
    /// records these field names, so renaming one breaks data stored or sent in the old shape.
    /// </summary>
    private int _bxh;
    private int _lc;
    private string _xm;
    /// <summary>
    /// The amounts are nullable decimals, so a line left blank stays null and can be told apart
    /// from a line reported as zero.
    /// </summary>
    private decimal? _bys;
    private decimal? _bnlj;
	
	/// <summary>
	/// 属性(3): 报告编号
	/// </summary>
	public int RowNumber
	{
		set{_bxh=value;}		
		get{return _bxh;}		
	}
		
	/// <summary>
	/// 属性(4): 列次
	/// </summary>
	public int LineNumber
	{
		set{_lc=value;}		
		get{return _lc;}		
	}
		
	/// <summary>
	/// 属性(5): 项目
	/// </summary>
	public string ItemName
	{
		set{_xm=value;}		
		get{return _xm;}		
	}
		
	/// <summary>
	/// 属性(6): 本月(年)数
	/// </summary>
	public decimal? CurrentMonthAmount
	{
		set{_bys=value;}		
		get{return _bys;}		
	}
		
	/// <summary>
	/// 属性(7): 本年累计
	/// </summary>
	public decimal? YearToDateAmount
	{
		set{_bnlj=value;}		
		get{return _bnlj;}		
	}
	
	#endregion
}
}
