using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_CW_FZ_Lrfpb:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_CW_FZ_Lrfpb
	{
		public OD_CW_FZ_Lrfpb()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bnje;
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
		/// BNJE
		/// </summary>
		public decimal BNJE
		{
			set{ _bnje=value;}
			get{return _bnje;}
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
