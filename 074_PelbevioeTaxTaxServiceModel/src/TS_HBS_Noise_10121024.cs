using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_HBS_Noise_10121024:实体类
	/// </summary>
	[Serializable]
	public class TS_HBS_Noise_10121024
	{
		public TS_HBS_Noise_10121024()
		{}
		#region Model
		private decimal _addlist_hbs_noise;
		private decimal _deletelist_hbs_noise;
		private decimal _updatelist_hbs_noise;
		/// <summary>
		/// Addlist_hbs_noise
		/// </summary>
		public decimal Addlist_hbs_noise
		{
			set{ _addlist_hbs_noise=value;}
			get{return _addlist_hbs_noise;}
		}
		/// <summary>
		/// Deletelist_hbs_noise
		/// </summary>
		public decimal Deletelist_hbs_noise
		{
			set{ _deletelist_hbs_noise=value;}
			get{return _deletelist_hbs_noise;}
		}
		/// <summary>
		/// UPdatelist_hbs_noise
		/// </summary>
		public decimal UPdatelist_hbs_noise
		{
			set{ _updatelist_hbs_noise=value;}
			get{return _updatelist_hbs_noise;}
		}
		#endregion Model
	}
}
