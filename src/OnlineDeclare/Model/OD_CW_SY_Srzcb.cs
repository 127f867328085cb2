using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_CW_SY_Srzcb:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_CW_SY_Srzcb
	{
		public OD_CW_SY_Srzcb()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bnljs;
		private decimal _bqs;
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
		/// BNLJS
		/// </summary>
		public decimal BNLJS
		{
			set{ _bnljs=value;}
			get{return _bnljs;}
		}
		/// <summary>
		/// BQS
		/// </summary>
		public decimal BQS
		{
			set{ _bqs=value;}
			get{return _bqs;}
		}
		#endregion Model

	}
}
