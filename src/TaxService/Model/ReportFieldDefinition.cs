/*
 * Describes one report item as a serializable record of mutable properties: a number, name, code
 * and short name, then integer codes for type, validity, value category, voucher type,
 * requirement, order and UI display, and free-text value, rule-parameter and XML path strings.
 * Each property only stores or returns its own field, so nothing here enforces the documented
 * ranges, such as ReportType 1 to 4 or IsValid 0 or 1.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{

/// <summary>
///操作表名(164) : 报表项目
/// </summary>  
[Serializable]
public class ReportFieldDefinition 
{
	/// <summary>
	/// The empty constructor leaves every field at its initialiser, so strings start as null and
	/// the integers start as shown below.
	/// </summary>
	public ReportFieldDefinition()
	{}
    #region Model
	private int _bdh;
	private string _bmc;
	private string _bsm;
	private string _bjc;
	private int _blx=0;
	private int _yxbz=0;
	private string _sz;
	/// <summary>
	/// ValueSettingType starts at 1, while every other integer code starts at 0, so a new
	/// definition reports category 1 until it is assigned.
	/// </summary>
	private int _szlb=1;
	private int _pzzldm=0;
	private string _lxsz;
	private int _ismust=0;
	private int _orderno=0;
	private int _uiszdm=0;
	private string _xmlpath;
	public int ReportNumber
	{
		set{ _bdh=value;}
		get{return _bdh;}
	}
	public string ReportName
	{
		set{ _bmc=value;}
		get{return _bmc;}
	}
	public string ReportCode
	{
		set{ _bsm=value;}
		get{return _bsm;}
	}
	public string ReportShortName
	{
		set{ _bjc=value;}
		get{return _bjc;}
	}
	/// <summary>
	/// 报表表类型:1表文本，2表数字，3表分，4表汇总
	/// </summary>
	public int ReportType
	{
		set{ _blx=value;}
		get{return _blx;}
	}
	/// <summary>
	/// 有效值:0和1
	/// </summary>
	public int IsValid
	{
		set{ _yxbz=value;}
		get{return _yxbz;}
	}
	public string ValueSetting
	{
		set{ _sz=value;}
		get{return _sz;}
	}
	/// <summary>
	/// 数值类型(企业所得税，增值税等)
	/// </summary>
	public int ValueSettingType
	{
		set{ _szlb=value;}
		get{return _szlb;}
	}
	/// <summary>
	/// 凭证字典代码
	/// </summary>
	public int VoucherTypeCode
	{
		set{ _pzzldm=value;}
		get{return _pzzldm;}
	}
	/// <summary>
	/// (校验规则)参数信息
	/// </summary>
	public string TypeSetting
	{
		set{ _lxsz=value;}
		get{return _lxsz;}
	}
	public int IsMust
	{
		set{ _ismust=value;}
		get{return _ismust;}
	}
	public int OrderNo
	{
		set{ _orderno=value;}
		get{return _orderno;}
	}
	public int UiDisplayCode
	{
		set{ _uiszdm=value;}
		get{return _uiszdm;}
	}
	public string XmlPath
	{
		set{ _xmlpath=value;}
		get{return _xmlpath;}
	}
	#endregion Model

}
}
