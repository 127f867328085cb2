using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_XF_YL_BQZYKCSEJSB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_XF_YL_BQZYKCSEJSB
	{
		public OD_XF_YL_BQZYKCSEJSB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _se;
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
		/// SE
		/// </summary>
		public decimal SE
		{
			set{ _se=value;}
			get{return _se;}
		}
		#endregion Model

	}
}
