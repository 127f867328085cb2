using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    /// <summary>
    /// Two groups of schedule fields share one row type: the KCYP fields for cut tobacco, and the
    /// CP fields for a product with its own quantity columns. The numbers in brackets in the
    /// comments are the form column numbers, and BXH/LC identify the cell.
    /// </summary>
    [Serializable]
    public class OD_XF_CPY_BQZYKCSEJSBNew
    {
	private int _bxh;
	private int _lc;
	private string _kcyplb;
	private string _kcypdm;
	private decimal? _sqkcsl;
	private decimal? _bqwgrksl;
	private decimal? _wtjgshsl;
	private decimal? _bqzykcsl;
	private decimal? _bqzykcse;
	private decimal? _bqlywyylxscbzykcsl;
	/// <summary>
	/// Closing stock is stored rather than derived from the bracketed columns. Callers computing
	/// it, for example 2 + 3 + 4 - 5 style sums on the form, must write the result here themselves.
	/// </summary>
	private decimal? _qmkcsl;
	private string _cpmc;
	private string _cpdm;
	/// <summary>
	/// The suffix 2 marks the product-group counterpart of SQKCSL, not a second copy of the same
	/// value.
	/// </summary>
	private decimal? _sqkcsl2;
	private decimal? _bqrksl;
	private decimal? _bqsclysl;
	/// <summary>
	/// Closing quantity for the product group, form column (10). Like QMKCSL, it is stored rather
	/// than derived, so callers must keep it consistent with the other columns.
	/// </summary>
	private decimal? _qmkcsl2;
	private string _by1;
	private string _by2;
	private string _by3;
	private string _by4;
	private string _by5;
	private string _by6;
	private string _by7;
	private string _by8;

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
	/// 卷烟类别
	/// </summary>
	public string KCYPLB 
	{
		get { return _kcyplb; }
		set { _kcyplb = value; }
	}
	/// <summary>
	/// 卷烟代码
	/// </summary>
	public string KCYPDM 
	{
		get { return _kcypdm; }
		set { _kcypdm = value; }
	}
	/// <summary>
	/// 上期库存烟丝(2)
	/// </summary>
	public decimal? SQKCSL 
	{
		get { return _sqkcsl; }
		set { _sqkcsl = value; }
	}
	/// <summary>
	/// 本期外购入库烟丝(3)
	/// </summary>
	public decimal? BQWGRKSL 
	{
		get { return _bqwgrksl; }
		set { _bqwgrksl = value; }
	}
	/// <summary>
	/// 委托加工收回烟丝(4)
	/// </summary>
	public decimal? WTJGSHSL 
	{
		get { return _wtjgshsl; }
		set { _wtjgshsl = value; }
	}
	/// <summary>
	/// 本期准予扣除烟丝(5)
	/// </summary>
	public decimal? BQZYKCSL 
	{
		get { return _bqzykcsl; }
		set { _bqzykcsl = value; }
	}
	/// <summary>
	/// 本期准予扣除烟丝税额(6)
	/// </summary>
	public decimal? BQZYKCSE 
	{
		get { return _bqzykcse; }
		set { _bqzykcse = value; }
	}
	/// <summary>
	/// 本期领用物耗生产的准予扣除烟丝数量(7)
	/// </summary>
	public decimal? BQLYWYYLXSCBZYKCSL 
	{
		get { return _bqlywyylxscbzykcsl; }
		set { _bqlywyylxscbzykcsl = value; }
	}
	/// <summary>
	/// 期末库存烟丝
	/// </summary>
	public decimal? QMKCSL 
	{
		get { return _qmkcsl; }
		set { _qmkcsl = value; }
	}
	/// <summary>
	/// 产品名称
	/// </summary>
	public string CPMC 
	{
		get { return _cpmc; }
		set { _cpmc = value; }
	}
	/// <summary>
	/// 产品代码
	/// </summary>
	public string CPDM 
	{
		get { return _cpdm; }
		set { _cpdm = value; }
	}

	/// <summary>
	/// 上期库存数量(2)
	/// </summary>
	public decimal? SQKCSL2 
	{
		get { return _sqkcsl2; }
		set { _sqkcsl2 = value; }
	}
	/// <summary>
	/// 本期入库数量(5)
	/// </summary>
	public decimal? BQRKSL 
	{
		get { return _bqrksl; }
		set { _bqrksl = value; }
	}
	/// <summary>
	/// 本期生产领用数量(8)
	/// </summary>
	public decimal? BQSCLYSL 
	{
		get { return _bqsclysl; }
		set { _bqsclysl = value; }
	}
	/// <summary>
	/// 期末库存数量(10)
	/// </summary>
	public decimal? QMKCSL2 
	{
		get { return _qmkcsl2; }
		set { _qmkcsl2 = value; }
	}
	/// <summary>
	/// 备用（为扩展）
	/// </summary>
	public string BY1 
	{
		get { return _by1; }
		set { _by1 = value; }
	}
	/// <summary>
	/// 备用（为扩展）
	/// </summary>
	public string BY2 
	{
		get { return _by2; }
		set { _by2 = value; }
	}
	/// <summary>
	/// 备用（为扩展）
	/// </summary>
	public string BY3 
	{
		get { return _by3; }
		set { _by3 = value; }
	}
	/// <summary>
	/// 备用（为扩展）
	/// </summary>
	public string BY4 
	{
		get { return _by4; }
		set { _by4 = value; }
	}
	/// <summary>
	/// 备用（为扩展）
	/// </summary>
	public string BY5 
	{
		get { return _by5; }
		set { _by5 = value; }
	}
	/// <summary>
	/// 备用（为扩展）
	/// </summary>
	public string BY6 
	{
		get { return _by6; }
		set { _by6 = value; }
	}
	/// <summary>
	/// 备用（为扩展）
	/// </summary>
	public string BY7 
	{
		get { return _by7; }
		set { _by7 = value; }
	}
	/// <summary>
	/// 备用（为扩展）
	/// </summary>
	public string BY8 
	{
		get { return _by8; }
		set { _by8 = value; }
	}
    }
}
