using System;

namespace Pelbevio.eTax.TaxService.Model
{

/// <summary>
///操作表名(48) : A108000境外所得纳税调整后所得明细表
/// </summary>  
[Serializable]
public class TS_SD_A_N_108000 
{
    #region Model
	/// <summary>
	/// Every amount here is a non-nullable decimal starting at 0, so a field that was never filled
	/// reads as zero. Fields are only stored, and none is computed from another in this class.
	/// </summary>
	private int _bxh;
	private int _lc;
	private string _gjdq;
	private decimal _jwsqsd=0;
	private decimal _jwsdns=0;
	private decimal _mbjwyq=0;
	private decimal _jwynssd=0;
	private decimal _djjnks=0;
	private decimal _djjnkshd=0;
	/// <summary>
	/// The rate is stored as given, with no scale check.
	/// </summary>
	private decimal _sl=0;
	private decimal _jwsdynse=0;
	private decimal _jwsdkd=0;
	private decimal _jwsddmxe=0;
	private decimal _bnkdmjw=0;
	private decimal _wcgjwsd=0;
	private decimal _bngjw=0;
	/// <summary>
	/// The summary says AJAD is the combination of the three columns held in AdjustmentItem1,
	/// AdjustmentItem2 and AdjustmentExcess. This class does not enforce that, so a setter has to
	/// keep the total in step with its parts.
	/// </summary>
	private decimal _ajad=0;
	private decimal _aja1=0;
	private decimal _aja2=0;
	private decimal _ajx=0;
	private decimal _jwsddmhj=0;
	public int BXH
	{
		set{ _bxh=value;}
		get{return _bxh;}
	}
	public int LC
	{
		set{ _lc=value;}
		get{return _lc;}
	}
	/// <summary>
	/// 国家(地区)
	/// </summary>
	public string GJDQ
	{
		set{ _gjdq=value;}
		get{return _gjdq;}
	}
	/// <summary>
	/// 境外所得税前所得
	/// </summary>
	public decimal JWSQSD
	{
		set{ _jwsqsd=value;}
		get{return _jwsqsd;}
	}
	/// <summary>
	/// 境外所得纳税调整后所得
	/// </summary>
	public decimal JWSDNS
	{
		set{ _jwsdns=value;}
		get{return _jwsdns;}
	}
	/// <summary>
	/// 弥补境外以前年度亏损
	/// </summary>
	public decimal MBJWYQ
	{
		set{ _mbjwyq=value;}
		get{return _mbjwyq;}
	}
	/// <summary>
	/// 境外所得应纳税所得额
	/// </summary>
	public decimal JWYNSSD
	{
		set{ _jwynssd=value;}
		get{return _jwynssd;}
	}
	/// <summary>
	/// 抵免境内外所得税税额
	/// </summary>
	public decimal DJJNKS
	{
		set{ _djjnks=value;}
		get{return _djjnks;}
	}
	/// <summary>
	/// 境内境外所得应纳税额抵免限额按国家(地区)
	/// 分国(地区)不分项计算
	/// </summary>
	public decimal DJJNKSHD
	{
		set{ _djjnkshd=value;}
		get{return _djjnkshd;}
	}
	/// <summary>
	/// 适用税率
	/// </summary>
	public decimal SL
	{
		set{ _sl=value;}
		get{return _sl;}
	}
	/// <summary>
	/// 境外所得按照我国税收法律实际应纳所得税额
	/// </summary>
	public decimal JWSDYNSE
	{
		set{ _jwsdynse=value;}
		get{return _jwsdynse;}
	}
	/// <summary>
	/// 境外所得可以抵免税额
	/// </summary>
	public decimal JWSDKD
	{
		set{ _jwsdkd=value;}
		get{return _jwsdkd;}
	}
	/// <summary>
	/// 已在境外缴纳所得税款
	/// </summary>
	public decimal JWSDDMXE
	{
		set{ _jwsddmxe=value;}
		get{return _jwsddmxe;}
	}
	/// <summary>
	/// 本年可抵免以前年度未抵免的境外税额
	/// </summary>
	public decimal BNKDMJW
	{
		set{ _bnkdmjw=value;}
		get{return _bnkdmjw;}
	}
	/// <summary>
	/// 未超过境外所得税收抵免限额余额
	/// </summary>
	public decimal WCGJWSD
	{
		set{ _wcgjwsd=value;}
		get{return _wcgjwsd;}
	}
	/// <summary>
	/// 本年未抵免境外所得税额
	/// </summary>
	public decimal BNGJW
	{
		set{ _bngjw=value;}
		get{return _bngjw;}
	}
	/// <summary>
	/// 境外所得抵免(A108010列+A109010列+A10071O列)
	/// </summary>
	public decimal AJAD
	{
		set{ _ajad=value;}
		get{return _ajad;}
	}
	/// <summary>
	/// 境外所得抵免(A108010列)
	/// </summary>
	public decimal AJA1
	{
		set{ _aja1=value;}
		get{return _aja1;}
	}
	/// <summary>
	/// 境外所得抵免(A109010列)
	/// </summary>
	public decimal AJA2
	{
		set{ _aja2=value;}
		get{return _aja2;}
	}
	/// <summary>
	/// 境外所得抵免(A10071O列)
	/// </summary>
	public decimal AJX
	{
		set{ _ajx=value;}
		get{return _ajx;}
	}
	/// <summary>
	/// 抵免税额合计
	/// </summary>
	public decimal JWSDDMHJ
	{
		set{ _jwsddmhj=value;}
		get{return _jwsddmhj;}
	}
	#endregion Model

}
}
