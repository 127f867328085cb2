/*
 * Holds one declared amount keyed by row and line number; each property reads or writes its field
 * directly, and Amount stays 0 when never set.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{

/// <summary>
///操作表名(49) : A107010免税、减计收入及加计扣除优惠
/// </summary>  
[Serializable]
public class ReliefAmountEntry 
{
    #region Model
	private int _bxh;
	private int _lc;
	private decimal _je=0;
	public int RowNumber
	{
		set{ _bxh=value;}
		get{return _bxh;}
	}
	public int LineNumber
	{
		set{ _lc=value;}
		get{return _lc;}
	}
	/// <summary>
	/// 申报金额
	/// </summary>
	public decimal Amount
	{
		set{ _je=value;}
		get{return _je;}
	}
	#endregion Model

}
}
