/*
 * Holds one row of a schedule as a mutable, serializable record: two integers locate the row and
 * six decimal amounts carry its figures. Each property reads or writes its own private field with
 * no validation or derived value, so any adjustment amount has to be computed and assigned by the
 * caller.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{

/// <summary>
///操作表名(51) : A105020未按权责发生制确认收入纳税调整明细表
/// </summary>  
[Serializable]
public class ContractTaxSchedule 
{
    #region Model
	private int _bxh;
	private int _lc;
	/// <summary>
	/// The amounts start at 0 and are not nullable, so an amount that was never set reads the same
	/// as a real zero.
	/// </summary>
	private decimal _htje=0;
	private decimal _zzjebn=0;
	private decimal _zzjelj=0;
	private decimal _ssjebn=0;
	private decimal _ssjelj=0;
	private decimal _nstjje=0;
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
	/// 合同总金额
	/// </summary>
	public decimal HTJE
	{
		set{ _htje=value;}
		get{return _htje;}
	}
	/// <summary>
	/// 账载金额_本年(期)
	/// </summary>
	public decimal VatAmountCurrentYear
	{
		set{ _zzjebn=value;}
		get{return _zzjebn;}
	}
	/// <summary>
	/// 账载金额_累计
	/// </summary>
	public decimal VatAmountCumulative
	{
		set{ _zzjelj=value;}
		get{return _zzjelj;}
	}
	/// <summary>
	/// 税收金额_本年(期)
	/// </summary>
	public decimal IncomeTaxCurrentYear
	{
		set{ _ssjebn=value;}
		get{return _ssjebn;}
	}
	/// <summary>
	/// 税收金额_累计
	/// </summary>
	public decimal IncomeTaxCumulative
	{
		set{ _ssjelj=value;}
		get{return _ssjelj;}
	}
	/// <summary>
	/// 纳税调整金额
	/// </summary>
	public decimal NSTJJE
	{
		set{ _nstjje=value;}
		get{return _nstjje;}
	}
	#endregion Model

}
}
