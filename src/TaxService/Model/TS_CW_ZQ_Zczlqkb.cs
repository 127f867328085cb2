using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_ZQ_Zczlqkb:实体类
	/// </summary>
	[Serializable]
	public class TS_CW_ZQ_Zczlqkb
	{
		public TS_CW_ZQ_Zczlqkb()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _nms;
		private decimal _nqs;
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
		/// NMS
		/// </summary>
		public decimal NMS
		{
			set{ _nms=value;}
			get{return _nms;}
		}
		/// <summary>
		/// NQS
		/// </summary>
		public decimal NQS
		{
			set{ _nqs=value;}
			get{return _nqs;}
		}
		#endregion Model
	}
}
