using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_HYKJZD_YS_Zyywszmxb:实体类
	/// </summary>
	[Serializable]
	public class TS_CW_HYKJZD_YS_Zyywszmxb
	{
		public TS_CW_HYKJZD_YS_Zyywszmxb()
		{}
		#region Model
		private int _bxh;
		private int _hc;
		private int _lc;
		private string _xmlx;
		private string _xmmc;
		private decimal _zyywcb;
		private decimal _zyywfy;
		private decimal _zyywlr;
		private decimal _zyywsj;
		private decimal _zyywsr;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// HC
		/// </summary>
		public int HC
		{
			set{ _hc=value;}
			get{return _hc;}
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
		/// XMLX
		/// </summary>
		public string XMLX
		{
			set{ _xmlx=value;}
			get{return _xmlx;}
		}
		/// <summary>
		/// XMMC
		/// </summary>
		public string XMMC
		{
			set{ _xmmc=value;}
			get{return _xmmc;}
		}
		/// <summary>
		/// ZYYWCB
		/// </summary>
		public decimal ZYYWCB
		{
			set{ _zyywcb=value;}
			get{return _zyywcb;}
		}
		/// <summary>
		/// ZYYWFY
		/// </summary>
		public decimal ZYYWFY
		{
			set{ _zyywfy=value;}
			get{return _zyywfy;}
		}
		/// <summary>
		/// ZYYWLR
		/// </summary>
		public decimal ZYYWLR
		{
			set{ _zyywlr=value;}
			get{return _zyywlr;}
		}
		/// <summary>
		/// ZYYWSJ
		/// </summary>
		public decimal ZYYWSJ
		{
			set{ _zyywsj=value;}
			get{return _zyywsj;}
		}
		/// <summary>
		/// ZYYWSR
		/// </summary>
		public decimal ZYYWSR
		{
			set{ _zyywsr=value;}
			get{return _zyywsr;}
		}
		#endregion Model
	}
}
