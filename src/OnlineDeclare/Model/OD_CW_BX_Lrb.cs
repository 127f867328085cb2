using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_CW_BX_Lrb:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_CW_BX_Lrb
	{
		public OD_CW_BX_Lrb()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bqje;
		private decimal _snje;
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
		/// BQJE
		/// </summary>
		public decimal BQJE
		{
			set{ _bqje=value;}
			get{return _bqje;}
		}
		/// <summary>
		/// SNJE
		/// </summary>
		public decimal SNJE
		{
			set{ _snje=value;}
			get{return _snje;}
		}
		#endregion Model

	}
}
