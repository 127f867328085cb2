using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_XQY_Gdzcplb:实体类
	/// </summary>
	[Serializable]
	public class TS_CW_XQY_Gdzcplb
	{
		public TS_CW_XQY_Gdzcplb()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _ljzj;
		private decimal _qmjz;
		private decimal _yj;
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
		/// LJZJ
		/// </summary>
		public decimal LJZJ
		{
			set{ _ljzj=value;}
			get{return _ljzj;}
		}
		/// <summary>
		/// QMJZ
		/// </summary>
		public decimal QMJZ
		{
			set{ _qmjz=value;}
			get{return _qmjz;}
		}
		/// <summary>
		/// YJ
		/// </summary>
		public decimal YJ
		{
			set{ _yj=value;}
			get{return _yj;}
		}
		#endregion Model
	}
}
