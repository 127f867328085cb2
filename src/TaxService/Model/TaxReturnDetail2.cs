using System;

namespace Pelbevio.eTax.TaxService.Model
{

/// <summary>
///操作表名(150) : 土地增值税纳税申报表
/// </summary>  
[Serializable]
public class TaxReturnDetail2
{

    /// <summary>
    /// Field names such as _zsxm are part of the [Serializable] binary form and should not be
    /// renamed.
    /// </summary>
    private int _bxh;
    private int _lc;
    private string _zsxm;
    private string _zspm;
    /// <summary>
    /// The start and end of the period are held as strings, not DateTime. Their format is not
    /// checked here, and ordering the records by these values compares text.
    /// </summary>
    private string _sqq;
    private string _sqz;
    /// <summary>
    /// All amounts are nullable and are stored exactly as given. TaxBase, PayableTax and
    /// TaxDueOrRefund are not derived from the other fields inside this class, so callers have to
    /// keep any arithmetic between them consistent.
    /// </summary>
    private decimal? _ysx;
    private decimal? _jcx;
    private decimal? _jsyj;
    /// <summary>
    /// TaxRate is stored as given, with no scale enforced. Whether a value such as 0.3 or 30 is
    /// meant depends on the code that writes it.
    /// </summary>
    private decimal? _sl;
    private decimal? _ssccs;
    private decimal? _ynse;
    private decimal? _jmse;
    private decimal? _yjse;
    private decimal? _ybse;

	/// <summary>
	/// 属性(1): bxh
	/// </summary>
	public int RowNumber
	{
		set{_bxh=value;}		
		get{return _bxh;}		
	}
		
	/// <summary>
	/// 属性(2): lc
	/// </summary>
	public int LineNumber
	{
		set{_lc=value;}		
		get{return _lc;}		
	}
		
	/// <summary>
	/// 属性(3): zsxm
	/// </summary>
	public string TaxItemName
	{
		set{_zsxm=value;}		
		get{return _zsxm;}		
	}
		
	/// <summary>
	/// 属性(4): zspm
	/// </summary>
	public string TaxItemCode
	{
		set{_zspm=value;}		
		get{return _zspm;}		
	}
		
	/// <summary>
	/// 属性(5): sqq
	/// </summary>
	public string PeriodStart
	{
		set{_sqq=value;}		
		get{return _sqq;}		
	}
		
	/// <summary>
	/// 属性(6): sqz
	/// </summary>
	public string PeriodEnd
	{
		set{_sqz=value;}		
		get{return _sqz;}		
	}
		
	/// <summary>
	/// 属性(7): ysx
	/// </summary>
	public decimal? TaxableSales
	{
		set{_ysx=value;}		
		get{return _ysx;}		
	}
		
	/// <summary>
	/// 属性(8): jcx
	/// </summary>
	public decimal? DeductionAmount
	{
		set{_jcx=value;}		
		get{return _jcx;}		
	}
		
	/// <summary>
	/// 属性(9): jsyj
	/// </summary>
	public decimal? TaxBase
	{
		set{_jsyj=value;}		
		get{return _jsyj;}		
	}
		
	/// <summary>
	/// 属性(10): sl
	/// </summary>
	public decimal? TaxRate
	{
		set{_sl=value;}		
		get{return _sl;}		
	}
		
	/// <summary>
	/// 属性(11): ssccs
	/// </summary>
	public decimal? ReportedAmount
	{
		set{_ssccs=value;}		
		get{return _ssccs;}		
	}
		
	/// <summary>
	/// 属性(12): ynse
	/// </summary>
	public decimal? PayableTax
	{
		set{_ynse=value;}		
		get{return _ynse;}		
	}
		
	/// <summary>
	/// 属性(13): jmse
	/// </summary>
	public decimal? ReliefTax
	{
		set{_jmse=value;}		
		get{return _jmse;}		
	}
		
	/// <summary>
	/// 属性(14): yjse
	/// </summary>
	public decimal? PaidTax
	{
		set{_yjse=value;}		
		get{return _yjse;}		
	}
		
	/// <summary>
	/// 属性(15): ybse
	/// </summary>
	public decimal? TaxDueOrRefund
	{
		set{_ybse=value;}		
		get{return _ybse;}		
	}

    }
}
