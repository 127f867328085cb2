/*
 * Carries one invoice application as a flat bag of settable values: identifiers, purchaser and
 * seller particulars, recipient contact details, two nullable integer flags and three nullable
 * decimal amounts. Nothing is validated, defaulted or computed; each getter returns exactly what
 * its setter last stored, and a new object starts with every string and nullable at null. Dates
 * and codes are held as text, so comparisons follow string rules unless a caller parses them.
 * Because the class is [Serializable], binary serialization records its private fields by name, so
 * renaming a field changes the stored form.
 */
using System;
namespace Pelbevio.eTax.Fpyy.Model
{
	/// <summary>
	/// 增值税发票代开申请主信息
	/// </summary>
	[Serializable]
	public class FP_ZZSDK_FPMainInfo
	{
		/// <summary>
		/// The constructor sets nothing, so callers must fill every value they later read.
		/// </summary>
		public FP_ZZSDK_FPMainInfo()
		{}
		#region Model
		/// <summary>
		/// ID and ApplyID are independent strings; the class neither links them nor checks either
		/// for uniqueness or emptiness.
		/// </summary>
		private string _id;
		private string _applyid;
		/// <summary>
		/// ApplyDate is a string, so ordinal ordering puts "10" before "9"; month or day parts
		/// without leading zeros sort wrongly unless parsed first.
		/// </summary>
		private string _applydate;
		private string _caption;
		private string _checker;
		private string _drawway;
		private string _fpstate;
		private string _getinvoicehall;
		private string _ghfdjxh;
		private string _immovablepropertyaddress;
		private string _invoicecode;
		private string _invoicenumber;
		/// <summary>
		/// IsFreight and IsRed are int? rather than bool: null means never set, and any integer,
		/// such as 2 or -1, is accepted.
		/// </summary>
		private int? _isfreight;
		private int? _isred;
		private string _lpdtdm;
		private string _makeoutmaintype;
		private string _makeoutway;
		private string _noticeid;
		private string _operator;
		private string _pzxh;
		/// <summary>
		/// The purchaser fields mirror the seller fields below, but PurchaseBankDm has no Sale
		/// counterpart in this class.
		/// </summary>
		private string _purchasebank;
		private string _purchasebankdm;
		private string _purchasebanknet;
		private string _purchasebanknumber;
		private string _purchasensrname;
		private string _purchasensrsbh;
		private string _purchasephone;
		private string _purchaseraddress;
		/// <summary>
		/// Receiver is stored apart from RecvName, RecvPhone and RecvAddress; nothing keeps these
		/// four in step.
		/// </summary>
		private string _receiver;
		private string _recvaddress;
		private string _recvname;
		private string _recvphone;
		private string _remark;
		private string _saleaddress;
		private string _salebank;
		private string _salebanknet;
		private string _salebanknumber;
		private string _salensrname;
		private string _salensrsbh;
		private string _salephone;
		/// <summary>
		/// The three amounts are independent decimal? values: setting TotalAmount to 100 and
		/// TotalTax to 13 leaves TaxAndAmount null until a caller assigns 113 itself.
		/// </summary>
		private decimal? _taxandamount;
		private decimal? _totalamount;
		private decimal? _totaltax;
		private string _xhfbankdm;
		private string _xhfdjxh;
		/// <summary>
		/// ID
		/// </summary>
		public string ID
		{
			// Returns whatever was last assigned, including null or an empty string; no trimming
			// or normalising is done.
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// ApplyID
		/// </summary>
		public string ApplyID
		{
			set{ _applyid=value;}
			get{return _applyid;}
		}
		/// <summary>
		/// ApplyDate
		/// </summary>
		public string ApplyDate
		{
			set{ _applydate=value;}
			get{return _applydate;}
		}
		/// <summary>
		/// Caption
		/// </summary>
		public string Caption
		{
			set{ _caption=value;}
			get{return _caption;}
		}
		/// <summary>
		/// Checker
		/// </summary>
		public string Checker
		{
			set{ _checker=value;}
			get{return _checker;}
		}
		/// <summary>
		/// DrawWay
		/// </summary>
		public string DrawWay
		{
			set{ _drawway=value;}
			get{return _drawway;}
		}
		/// <summary>
		/// FpState
		/// </summary>
		public string FpState
		{
			set{ _fpstate=value;}
			get{return _fpstate;}
		}
		/// <summary>
		/// GetInvoiceHall
		/// </summary>
		public string GetInvoiceHall
		{
			set{ _getinvoicehall=value;}
			get{return _getinvoicehall;}
		}
		/// <summary>
		/// Ghfdjxh
		/// </summary>
		public string Ghfdjxh
		{
			set{ _ghfdjxh=value;}
			get{return _ghfdjxh;}
		}
		/// <summary>
		/// ImmovablePropertyAddress
		/// </summary>
		public string ImmovablePropertyAddress
		{
			set{ _immovablepropertyaddress=value;}
			get{return _immovablepropertyaddress;}
		}
		/// <summary>
		/// InvoiceCode
		/// </summary>
		public string InvoiceCode
		{
			set{ _invoicecode=value;}
			get{return _invoicecode;}
		}
		/// <summary>
		/// InvoiceNumber
		/// </summary>
		public string InvoiceNumber
		{
			set{ _invoicenumber=value;}
			get{return _invoicenumber;}
		}
		/// <summary>
		/// IsFreight
		/// </summary>
		public int? IsFreight
		{
			// Reading a flag that was never set gives null, not 0, so a test like IsFreight == 1
			// is false in that case.
			set{ _isfreight=value;}
			get{return _isfreight;}
		}
		/// <summary>
		/// IsRed
		/// </summary>
		public int? IsRed
		{
			// As with IsFreight, null here is distinct from 0; callers that treat it as a yes/no
			// value must decide what null means.
			set{ _isred=value;}
			get{return _isred;}
		}
		/// <summary>
		/// Lpdtdm
		/// </summary>
		public string Lpdtdm
		{
			set{ _lpdtdm=value;}
			get{return _lpdtdm;}
		}
		/// <summary>
		/// MakeOutMainType
		/// </summary>
		public string MakeOutMainType
		{
			set{ _makeoutmaintype=value;}
			get{return _makeoutmaintype;}
		}
		/// <summary>
		/// MakeOutWay
		/// </summary>
		public string MakeOutWay
		{
			set{ _makeoutway=value;}
			get{return _makeoutway;}
		}
		/// <summary>
		/// NoticeID
		/// </summary>
		public string NoticeID
		{
			set{ _noticeid=value;}
			get{return _noticeid;}
		}
		/// <summary>
		/// Operator
		/// </summary>
		public string Operator
		{
			set{ _operator=value;}
			get{return _operator;}
		}
		/// <summary>
		/// PZXH
		/// </summary>
		public string PZXH
		{
			set{ _pzxh=value;}
			get{return _pzxh;}
		}
		/// <summary>
		/// PurchaseBank
		/// </summary>
		public string PurchaseBank
		{
			// PurchaseBank, PurchaseBankNet and PurchaseBankNumber are separate strings; setting
			// one does not clear or check the others.
			set{ _purchasebank=value;}
			get{return _purchasebank;}
		}
		/// <summary>
		/// PurchaseBankDm
		/// </summary>
		public string PurchaseBankDm
		{
			set{ _purchasebankdm=value;}
			get{return _purchasebankdm;}
		}
		/// <summary>
		/// PurchaseBankNet
		/// </summary>
		public string PurchaseBankNet
		{
			set{ _purchasebanknet=value;}
			get{return _purchasebanknet;}
		}
		/// <summary>
		/// PurchaseBankNumber
		/// </summary>
		public string PurchaseBankNumber
		{
			set{ _purchasebanknumber=value;}
			get{return _purchasebanknumber;}
		}
		/// <summary>
		/// PurchaseNSRName
		/// </summary>
		public string PurchaseNSRName
		{
			set{ _purchasensrname=value;}
			get{return _purchasensrname;}
		}
		/// <summary>
		/// PurchaseNSRSBH
		/// </summary>
		public string PurchaseNSRSBH
		{
			// Stored as given; no length or character check is applied, so malformed values pass
			// through to whatever consumes this object.
			set{ _purchasensrsbh=value;}
			get{return _purchasensrsbh;}
		}
		/// <summary>
		/// PurchasePhone
		/// </summary>
		public string PurchasePhone
		{
			set{ _purchasephone=value;}
			get{return _purchasephone;}
		}
		/// <summary>
		/// PurchaserAddress
		/// </summary>
		public string PurchaserAddress
		{
			set{ _purchaseraddress=value;}
			get{return _purchaseraddress;}
		}
		/// <summary>
		/// Receiver
		/// </summary>
		public string Receiver
		{
			set{ _receiver=value;}
			get{return _receiver;}
		}
		/// <summary>
		/// RecvAddress
		/// </summary>
		public string RecvAddress
		{
			set{ _recvaddress=value;}
			get{return _recvaddress;}
		}
		/// <summary>
		/// RecvName
		/// </summary>
		public string RecvName
		{
			set{ _recvname=value;}
			get{return _recvname;}
		}
		/// <summary>
		/// RecvPhone
		/// </summary>
		public string RecvPhone
		{
			set{ _recvphone=value;}
			get{return _recvphone;}
		}
		/// <summary>
		/// Remark
		/// </summary>
		public string Remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		/// <summary>
		/// SaleAddress
		/// </summary>
		public string SaleAddress
		{
			set{ _saleaddress=value;}
			get{return _saleaddress;}
		}
		/// <summary>
		/// SaleBank
		/// </summary>
		public string SaleBank
		{
			set{ _salebank=value;}
			get{return _salebank;}
		}
		/// <summary>
		/// SaleBankNet
		/// </summary>
		public string SaleBankNet
		{
			set{ _salebanknet=value;}
			get{return _salebanknet;}
		}
		/// <summary>
		/// SaleBankNumber
		/// </summary>
		public string SaleBankNumber
		{
			set{ _salebanknumber=value;}
			get{return _salebanknumber;}
		}
		/// <summary>
		/// SaleNSRName
		/// </summary>
		public string SaleNSRName
		{
			set{ _salensrname=value;}
			get{return _salensrname;}
		}
		/// <summary>
		/// SaleNSRSBH
		/// </summary>
		public string SaleNSRSBH
		{
			set{ _salensrsbh=value;}
			get{return _salensrsbh;}
		}
		/// <summary>
		/// SalePhone
		/// </summary>
		public string SalePhone
		{
			set{ _salephone=value;}
			get{return _salephone;}
		}
		/// <summary>
		/// TaxAndAmount
		/// </summary>
		public decimal? TaxAndAmount
		{
			// Returns null when never set; a sum such as TotalAmount + TotalTax is then null too
			// under lifted decimal? arithmetic, so use GetValueOrDefault where zero is wanted.
			set{ _taxandamount=value;}
			get{return _taxandamount;}
		}
		/// <summary>
		/// TotalAmount
		/// </summary>
		public decimal? TotalAmount
		{
			set{ _totalamount=value;}
			get{return _totalamount;}
		}
		/// <summary>
		/// TotalTax
		/// </summary>
		public decimal? TotalTax
		{
			set{ _totaltax=value;}
			get{return _totaltax;}
		}
		/// <summary>
		/// XhfBankDM
		/// </summary>
		public string XhfBankDM
		{
			set{ _xhfbankdm=value;}
			get{return _xhfbankdm;}
		}
		/// <summary>
		/// Xhfdjxh
		/// </summary>
		public string Xhfdjxh
		{
			// Last property of the record; like the rest, it is a plain field accessor with no
			// side effects.
			set{ _xhfdjxh=value;}
			get{return _xhfdjxh;}
		}
		#endregion Model

	}
}
