using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_CW_SY_Czbzsrzcb:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_CW_SY_Czbzsrzcb
	{
		public OD_CW_SY_Czbzsrzcb()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bns;
		private decimal _sns;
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
		/// BNS
		/// </summary>
		public decimal BNS
		{
			set{ _bns=value;}
			get{return _bns;}
		}
		/// <summary>
		/// SNS
		/// </summary>
		public decimal SNS
		{
			set{ _sns=value;}
			get{return _sns;}
		}
		#endregion Model

	}
}
