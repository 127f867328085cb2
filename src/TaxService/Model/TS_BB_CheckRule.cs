/*
 * Stores one report formula rule: a formula string, two item strings joined by a relation string,
 * and two integer codes, each a plain field accessor. Nothing here parses or evaluates the
 * formula.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{

/// <summary>
/// Rule_CWBaoBiao:财务报表计算公式
/// </summary>
[Serializable]
public class TS_BB_CheckRule 
{
	public TS_BB_CheckRule()
	{}
    #region Model
	/// <summary>
	/// UISZDM starts at 1 and SHGX at 2 until they are assigned.
	/// </summary>
	private int _uiszdm=1;
	private string _gzmx;
	private string _bjx1;
	private string _ljgx;
	private string _bjx2;
	private int _shgx=2;
	public int UISZDM
	{
		set{ _uiszdm=value;}
		get{return _uiszdm;}
	}
	/// <summary>
	/// 运算公式
	/// </summary>
	public string GZMX
	{
		set{ _gzmx=value;}
		get{return _gzmx;}
	}
	/// <summary>
	/// 表间项1
	/// </summary>
	public string BJX1
	{
		set{ _bjx1=value;}
		get{return _bjx1;}
	}
	/// <summary>
	/// 连接关系
	/// </summary>
	public string LJGX
	{
		set{ _ljgx=value;}
		get{return _ljgx;}
	}
	public string BJX2
	{
		set{ _bjx2=value;}
		get{return _bjx2;}
	}
	public int SHGX
	{
		set{ _shgx=value;}
		get{return _shgx;}
	}
	#endregion Model

}
}
