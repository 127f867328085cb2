using System;

namespace Pelbevio.eTax.TaxService.Model
{

/// <summary>
///操作表名(35) : 免税备案登记表
/// </summary>  
[Serializable]
public class TS_YYS_20303001 
{
    #region Model

	/// <summary>
	/// [Serializable] captures these private field names, so they have to stay stable for binary
	/// compatibility.
	/// </summary>
	private int _bxh;
    private int _lc;
    private string _zspm;
    private string _jmxzdm;
    private string _jmxzmc;
    /// <summary>
    /// The revenue, rate and relief amounts are nullable. This class never computes ReliefAmount
    /// from ReliefRevenue and TaxRate, so any link between the three is kept by the caller.
    /// </summary>
    private decimal? _jmssr;
    private decimal? _sl;
    private decimal? _jmse;
    private string _bz;
	
	/// <summary>
	/// 属性(1): bxh
	/// </summary>
	public int bxh
	{
		set{_bxh=value;}		
		get{return _bxh;}		
	}
		
	/// <summary>
	/// 属性(2): lc
	/// </summary>
	public int lc
	{
		set{_lc=value;}		
		get{return _lc;}		
	}
		
	/// <summary>
	/// 属性(3): zspm
	/// </summary>
	public string zspm
	{
		set{_zspm=value;}		
		get{return _zspm;}		
	}
		
	/// <summary>
	/// 属性(4): jmxzdm
	/// </summary>
	public string jmxzdm
	{
		set{_jmxzdm=value;}		
		get{return _jmxzdm;}		
	}
		
	/// <summary>
	/// 属性(5): jmxzmc
	/// </summary>
	public string jmxzmc
	{
		set{_jmxzmc=value;}		
		get{return _jmxzmc;}		
	}
		
	/// <summary>
	/// 属性(6): jmssr
	/// </summary>
	public decimal? jmssr
	{
		set{_jmssr=value;}		
		get{return _jmssr;}		
	}
		
	/// <summary>
	/// 属性(7): sl
	/// </summary>
	public decimal? sl
	{
		set{_sl=value;}		
		get{return _sl;}		
	}
		
	/// <summary>
	/// 属性(8): jmse
	/// </summary>
	public decimal? jmse
	{
		set{_jmse=value;}		
		get{return _jmse;}		
	}
		
	/// <summary>
	/// 属性(9): bz
	/// </summary>
	public string bz
	{
		set{_bz=value;}		
		get{return _bz;}		
	}
	
	#endregion
}
}
