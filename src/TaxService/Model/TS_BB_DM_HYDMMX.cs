using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_BB_DM_HYDMMX:实体类
	/// </summary>
	[Serializable]
	public class TS_BB_DM_HYDMMX
	{
		public TS_BB_DM_HYDMMX()
		{}
		#region Model
		private string _dm;
		private string _hydm1;
		private string _mc;
		/// <summary>
		/// DM
		/// </summary>
		public string DM
		{
			set{ _dm=value;}
			get{return _dm;}
		}
		/// <summary>
		/// HYDM1
		/// </summary>
		public string HYDM1
		{
			set{ _hydm1=value;}
			get{return _hydm1;}
		}
		/// <summary>
		/// MC
		/// </summary>
		public string MC
		{
			set{ _mc=value;}
			get{return _mc;}
		}
		#endregion Model
	}
}
