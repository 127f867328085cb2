/*
 * Serializable record with two non-nullable integer keys, several text fields and two optional
 * decimal amounts; each property only stores or returns its own backing field, with no validation
 * or conversion.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// 实体类ConsumptionTaxProductSalesDetail 。
	/// </summary>
	[Serializable]
	public class OD_XF_CPY_XSMXB
	{
		public OD_XF_CPY_XSMXB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _cpymc;
		private string _fpdm;
		private string _fphm;
		/// <summary>
		/// Kept as raw text, so no date parsing or format check happens here.
		/// </summary>
		private string _kprq;
		/// <summary>
		/// Nullable, so an unset value stays null instead of 0; lifted arithmetic on null gives
		/// null, so totals need a HasValue check or ?? 0.
		/// </summary>
		private decimal? _xl;
		private decimal? _xse;
		private string _ghfnsrmc;
		private string _ghfnsrsbh;
		private string _bz;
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
		public string CPYMC
		{
			set{ _cpymc=value;}
			get{return _cpymc;}
		}
		public string FPDM
		{
			set{ _fpdm=value;}
			get{return _fpdm;}
		}
		public string FPHM
		{
			set{ _fphm=value;}
			get{return _fphm;}
		}
		public string KPRQ
		{
			set{ _kprq=value;}
			get{return _kprq;}
		}
		public decimal? XL
		{
			set{ _xl=value;}
			get{return _xl;}
		}
		public decimal? XSE
		{
			set{ _xse=value;}
			get{return _xse;}
		}
		public string GHFNSRMC
		{
			set{ _ghfnsrmc=value;}
			get{return _ghfnsrmc;}
		}
		public string GHFNSRSBH
		{
			set{ _ghfnsrsbh=value;}
			get{return _ghfnsrsbh;}
		}
		public string BZ
		{
			set{ _bz=value;}
			get{return _bz;}
		}
		#endregion Model

	}
}
