using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_TZGG:实体类
	/// </summary>
	[Serializable]
	public class TS_TZGG
	{
		public TS_TZGG()
		{}
		#region Model
		private int _id;
		private string _sfyd;
		/// <summary>
		/// ID
		/// </summary>
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// SFYD
		/// </summary>
		public string SFYD
		{
			set{ _sfyd=value;}
			get{return _sfyd;}
		}
		#endregion Model
	}
}
