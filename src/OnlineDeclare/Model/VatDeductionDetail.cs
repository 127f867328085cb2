using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    /// <summary>
    /// VAT amount and tax for one cell. Both default to 0 and cannot be null, unlike
    /// OD_ZZ_FLZL2, where the same fields are nullable.
    /// </summary>
    [Serializable]
    public class VatDeductionDetail
    {
	private int _bxh;
	private int _lc;
	private decimal _je = 0;
	private decimal _se = 0;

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
	/// 金额
	/// </summary>
	public decimal JE 
	{
		get { return _je; }
		set { _je = value; }
	}
	/// <summary>
	/// 销项(应纳)税额
	/// </summary>
	public decimal SE 
	{
		get { return _se; }
		set { _se = value; }
	}
    }
}
