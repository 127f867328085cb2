/*
 * Same shape as ReliefAmountEntry: row and line numbers plus a non-nullable Amount that starts at
 * 0, all direct field accessors.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{

/// <summary>
///操作表名(47) : A109000境外所得税抵免计算明
/// </summary>  
[Serializable]
public class TaxAmountEntry 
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
