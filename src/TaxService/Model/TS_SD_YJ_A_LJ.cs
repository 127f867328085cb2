using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_SD_YJ_A_LJ:实体类
	/// </summary>
	[Serializable]
	public class TS_SD_YJ_A_LJ
	{
		public TS_SD_YJ_A_LJ()
		{}
		#region Model
		private int _lc;
		private decimal _ljje1;
		private string _lb;
		private string _djxh;
		/// <summary>
		/// LC
		/// </summary>
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// LJJE1
		/// </summary>
		public decimal LJJE1
		{
			set{ _ljje1=value;}
			get{return _ljje1;}
		}
		/// <summary>
		/// LB
		/// </summary>
		public string LB
		{
			set{ _lb=value;}
			get{return _lb;}
		}
		/// <summary>
		/// DJXH
		/// </summary>
		public string DJXH
		{
			set{ _djxh=value;}
			get{return _djxh;}
		}
		#endregion Model
	}
}
