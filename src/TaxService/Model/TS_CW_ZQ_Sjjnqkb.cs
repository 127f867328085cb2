using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_ZQ_Sjjnqkb:实体类
	/// </summary>
	[Serializable]
	public class TS_CW_ZQ_Sjjnqkb
	{
		public TS_CW_ZQ_Sjjnqkb()
		{}
		#region Model
		private decimal _bnsj;
		private decimal _bnyj;
		private int _bxh;
		private int _lc;
		private decimal _ncwj;
		private decimal _nmwj;
		/// <summary>
		/// BNSJ
		/// </summary>
		public decimal BNSJ
		{
			set{ _bnsj=value;}
			get{return _bnsj;}
		}
		/// <summary>
		/// BNYJ
		/// </summary>
		public decimal BNYJ
		{
			set{ _bnyj=value;}
			get{return _bnyj;}
		}
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// LC
		/// </summary>
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// NCWJ
		/// </summary>
		public decimal NCWJ
		{
			set{ _ncwj=value;}
			get{return _ncwj;}
		}
		/// <summary>
		/// NMWJ
		/// </summary>
		public decimal NMWJ
		{
			set{ _nmwj=value;}
			get{return _nmwj;}
		}
		#endregion Model
	}
}
