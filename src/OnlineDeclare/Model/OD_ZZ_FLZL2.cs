using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    /// <summary>
    /// Count, amount and tax for one cell. All three are nullable, so a blank is kept distinct from
    /// 0 and callers must handle null before doing arithmetic.
    /// </summary>
    [Serializable]
    public class OD_ZZ_FLZL2
    {
	private int _bxh;
	private int _lc;
	private int? _fs;
	private decimal? _je;
	private decimal? _se;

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
	/// 份数
	/// </summary>
	public int? FS 
	{
		get { return _fs; }
		set { _fs = value; }
	}
	/// <summary>
	/// 金额
	/// </summary>
	public decimal? JE 
	{
		get { return _je; }
		set { _je = value; }
	}
	/// <summary>
	/// 税额
	/// </summary>
	public decimal? SE 
	{
		get { return _se; }
		set { _se = value; }
	}
    }
}
