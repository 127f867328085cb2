/*
 * Holds one serializable report cell, placed by BXH and LC, with three decimal amounts that can
 * never be null and start at zero.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    [Serializable]
    public class FinancialBalanceItem
    {
	private int _bxh;
	private int _lc;
	/// <summary>
	/// All three amounts start at 0, so an amount that was never set cannot be told apart from a
	/// real zero.
	/// </summary>
	private decimal _qmzmye = 0;
	private decimal _qmsj = 0;
	private decimal _qmce = 0;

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
	/// 库存数量（期末）总面余
	/// </summary>
	public decimal Qmzmye 
	{
		get { return _qmzmye; }
		set { _qmzmye = value; }
	}
	/// <summary>
	/// 库存数量（期末）实际
	/// </summary>
	public decimal Qmsj 
	{
		get { return _qmsj; }
		set { _qmsj = value; }
	}
	/// <summary>
	/// 库存数量（期末）差额
	/// </summary>
	public decimal QmCe 
	{
		get { return _qmce; }
		set { _qmce = value; }
	}
    }
}
