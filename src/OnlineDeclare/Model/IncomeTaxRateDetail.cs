/*
 * Holds one serializable report cell, placed by BXH and LC, with a single amount.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    [Serializable]
    public class IncomeTaxRateDetail
    {
	private int _bxh;
	private int _lc;
	/// <summary>
	/// JE is nullable, so an empty cell reads null rather than 0.
	/// </summary>
	private decimal? _je;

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
	public decimal? JE 
	{
		get { return _je; }
		set { _je = value; }
	}
    }
}
