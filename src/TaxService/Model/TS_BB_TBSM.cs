using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_BB_TBSM:实体类
	/// </summary>
	[Serializable]
	public class TS_BB_TBSM
	{
		public TS_BB_TBSM()
		{}
		#region Model
		private string _tbsm;
		private int _bdh;
		/// <summary>
		/// TBSM
		/// </summary>
		public string TBSM
		{
			set{ _tbsm=value;}
			get{return _tbsm;}
		}
		/// <summary>
		/// BDH
		/// </summary>
		public int BDH
		{
			set{ _bdh=value;}
			get{return _bdh;}
		}
		#endregion Model
	}
}
