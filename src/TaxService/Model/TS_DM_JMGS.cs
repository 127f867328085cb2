using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_DM_JMGS:实体类
	/// </summary>
	[Serializable]
	public class TS_DM_JMGS
	{
		public TS_DM_JMGS()
		{}
		#region Model
		private string _jmdm;
		private string _bz;
		private decimal _jmmjbs;
		private decimal _jmgsbs;
		/// <summary>
		/// jmdm
		/// </summary>
		public string jmdm
		{
			set{ _jmdm=value;}
			get{return _jmdm;}
		}
		/// <summary>
		/// bz
		/// </summary>
		public string bz
		{
			set{ _bz=value;}
			get{return _bz;}
		}
		/// <summary>
		/// jmmjbs
		/// </summary>
		public decimal jmmjbs
		{
			set{ _jmmjbs=value;}
			get{return _jmmjbs;}
		}
		/// <summary>
		/// jmgsbs
		/// </summary>
		public decimal jmgsbs
		{
			set{ _jmgsbs=value;}
			get{return _jmgsbs;}
		}
		#endregion Model
	}
}
