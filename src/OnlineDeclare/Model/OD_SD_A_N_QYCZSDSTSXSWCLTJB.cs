/*
 * Holds one record as a serializable set of properties: two integers, a run of strings and four
 * nullable decimals. Each property is a plain get/set over its own private field, with no checks,
 * conversion or shared state, so callers may fill them in any order.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// A_N_QYCZSDSTSXSWCLTJB
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_QYCZSDSTSXSWCLTJB
	{
		public OD_SD_A_N_QYCZSDSTSXSWCLTJB()
		{}
		#region Model
		/// <summary>
		/// BXH and LC are plain int, so an unset value reads as 0 and cannot be told apart from a
		/// stored 0.
		/// </summary>
		private int _bxh;
		private int _lc;
		private string _bsdw;
		private string _nsnd;
		private string _czlxmc;
		private string _czlxdm;
		private string _czzdfqymc;
		private string _czzdfsshymc;
		private string _czzdfsshydm;
		private string _czzdfjjlxmc;
		private string _czzdfjjlxdm;
		private string _czsfsjssgs;
		/// <summary>
		/// These four amounts are decimal?, so null marks an absent value and stays distinct from
		/// 0. Under C# lifted arithmetic, 5 + null gives null, so code that sums them must handle
		/// null.
		/// </summary>
		private decimal? _czjyje;
		private decimal? _czaybxswclynssde;
		private decimal? _czatsxswclynssde;
		private decimal? _czatsxswcdyqrdlynssde;
		private string _by1;
		private string _by2;
		private string _by3;
		private string _by4;
		private string _by5;
		/// <summary>
		/// Setters store the value as given: a null or empty string and a negative amount are all
		/// kept.
		/// </summary>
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
		public string BSDW
		{
			set{ _bsdw=value;}
			get{return _bsdw;}
		}
		public string NSND
		{
			set{ _nsnd=value;}
			get{return _nsnd;}
		}
		public string CZLXMC
		{
			set{ _czlxmc=value;}
			get{return _czlxmc;}
		}
		public string CZLXDM
		{
			set{ _czlxdm=value;}
			get{return _czlxdm;}
		}
		public string CZZDFQYMC
		{
			set{ _czzdfqymc=value;}
			get{return _czzdfqymc;}
		}
		public string CZZDFSSHYMC
		{
			set{ _czzdfsshymc=value;}
			get{return _czzdfsshymc;}
		}
		public string CZZDFSSHYDM
		{
			set{ _czzdfsshydm=value;}
			get{return _czzdfsshydm;}
		}
		public string CZZDFJJLXMC
		{
			set{ _czzdfjjlxmc=value;}
			get{return _czzdfjjlxmc;}
		}
		public string CZZDFJJLXDM
		{
			set{ _czzdfjjlxdm=value;}
			get{return _czzdfjjlxdm;}
		}
		public string CZSFSJSSGS
		{
			set{ _czsfsjssgs=value;}
			get{return _czsfsjssgs;}
		}
		public decimal? CZJYJE
		{
			set{ _czjyje=value;}
			get{return _czjyje;}
		}
		public decimal? CZAYBXSWCLYNSSDE
		{
			set{ _czaybxswclynssde=value;}
			get{return _czaybxswclynssde;}
		}
		public decimal? CZATSXSWCLYNSSDE
		{
			set{ _czatsxswclynssde=value;}
			get{return _czatsxswclynssde;}
		}
		public decimal? CZATSXSWCDYQRDLYNSSDE
		{
			set{ _czatsxswcdyqrdlynssde=value;}
			get{return _czatsxswcdyqrdlynssde;}
		}
		/// <summary>
		/// BY1 to BY5 behave exactly like the other strings and start out null.
		/// </summary>
		public string BY1
		{
			set{ _by1=value;}
			get{return _by1;}
		}
		public string BY2
		{
			set{ _by2=value;}
			get{return _by2;}
		}
		public string BY3
		{
			set{ _by3=value;}
			get{return _by3;}
		}
		public string BY4
		{
			set{ _by4=value;}
			get{return _by4;}
		}
		public string BY5
		{
			set{ _by5=value;}
			get{return _by5;}
		}
		#endregion Model

	}
}
