/*
 * Serializable container of three lists of TS_HBS_Noise rows, split into additions, deletions and
 * updates. Each list starts empty, so a caller can add rows to any of them without first creating
 * the list.
 */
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
		private global::System.Collections.Generic.List<Pelbevio.eTax.TaxService.Model.TS_HBS_Noise> _addlist_hbs_noise = new global::System.Collections.Generic.List<Pelbevio.eTax.TaxService.Model.TS_HBS_Noise>();
		private global::System.Collections.Generic.List<Pelbevio.eTax.TaxService.Model.TS_HBS_Noise> _deletelist_hbs_noise = new global::System.Collections.Generic.List<Pelbevio.eTax.TaxService.Model.TS_HBS_Noise>();
		private global::System.Collections.Generic.List<Pelbevio.eTax.TaxService.Model.TS_HBS_Noise> _updatelist_hbs_noise = new global::System.Collections.Generic.List<Pelbevio.eTax.TaxService.Model.TS_HBS_Noise>();
		/// <summary>
		/// Addlist_hbs_noise
		/// </summary>
		public global::System.Collections.Generic.List<Pelbevio.eTax.TaxService.Model.TS_HBS_Noise> Addlist_hbs_noise
		{
			// The setter accepts null and replaces the whole list; after that the getter returns
			// null, and a call such as Add on it throws.
			set{ _addlist_hbs_noise=value;}
			get{return _addlist_hbs_noise;}
		}
		/// <summary>
		/// Deletelist_hbs_noise
		/// </summary>
		public global::System.Collections.Generic.List<Pelbevio.eTax.TaxService.Model.TS_HBS_Noise> Deletelist_hbs_noise
		{
			set{ _deletelist_hbs_noise=value;}
			get{return _deletelist_hbs_noise;}
		}
		/// <summary>
		/// UPdatelist_hbs_noise
		/// </summary>
		public global::System.Collections.Generic.List<Pelbevio.eTax.TaxService.Model.TS_HBS_Noise> UPdatelist_hbs_noise
		{
			// This property is spelled UPdatelist, unlike the other two, so any code that binds by
			// name must use that exact spelling.
			set{ _updatelist_hbs_noise=value;}
			get{return _updatelist_hbs_noise;}
		}
		#endregion Model
	}
}
