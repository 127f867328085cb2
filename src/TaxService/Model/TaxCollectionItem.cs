/*
 * Serializable record of codes, validity bounds, flags and an optional rate. Every value except
 * TaxRate is a string, and the properties only store and return without parsing or validation.
 */
namespace Pelbevio.eTax.TaxService.Model
{
using System;
	[Serializable]
	public class TaxCollectionItem
	{		
		public TaxCollectionItem()
		{}
		#region Model
		private string _zspm_dm;
		private string _swjg_dm;
		/// <summary>
		/// ValidFrom, ValidTo and ModifiedDate are strings, so comparing them compares characters,
		/// not time; correct ordering needs a fixed-width format or parsing first.
		/// </summary>
		private string _yxqq;
		private string _yxqz;
		/// <summary>
		/// The rate is nullable, so a missing rate stays null, and multiplying an amount by it
		/// gives null rather than 0.
		/// </summary>
		private decimal? _sl_1;
		/// <summary>
		/// The flags are free strings, and no set of allowed values is enforced here.
		/// </summary>
		private string _yxbz;
		private string _xgr_dm;
		private string _xybz;
		private string _dgbz;
		private string _xzqhsz_dm;
		private string _zsxm_dm;
		private string _xgrq;
		public string CollectionItemCode
		{
			set{ _zspm_dm=value;}
			get{return _zspm_dm;}
		}
		public string TaxAuthorityCode
		{
			set{ _swjg_dm=value;}
			get{return _swjg_dm;}
		}
		public string ValidFrom
		{
			set{ _yxqq=value;}
			get{return _yxqq;}
		}
		public string ValidTo
		{
			set{ _yxqz=value;}
			get{return _yxqz;}
		}
		public decimal? TaxRate
		{
			set{ _sl_1=value;}
			get{return _sl_1;}
		}
		public string ValidFlag
		{
			set{ _yxbz=value;}
			get{return _yxbz;}
		}
		public string ModifierCode
		{
			set{ _xgr_dm=value;}
			get{return _xgr_dm;}
		}
		public string ActiveFlag
		{
			set{ _xybz=value;}
			get{return _xybz;}
		}
		public string DefaultFlag
		{
			set{ _dgbz=value;}
			get{return _dgbz;}
		}
		public string AdminRegionCode
		{
			set{ _xzqhsz_dm=value;}
			get{return _xzqhsz_dm;}
		}
		public string CollectionProjectCode
		{
			set{ _zsxm_dm=value;}
			get{return _zsxm_dm;}
		}
		public string ModifiedDate
		{
			set{ _xgrq=value;}
			get{return _xgrq;}
		}
		#endregion Model
	}
}
