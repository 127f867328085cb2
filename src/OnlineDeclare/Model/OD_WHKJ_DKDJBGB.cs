using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_WHKJ_DKDJBGB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_WHKJ_DKDJBGB
	{
		public OD_WHKJ_DKDJBGB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bnlj;
		private decimal _bys;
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
		/// BNLJ
		/// </summary>
		public decimal BNLJ
		{
			set{ _bnlj=value;}
			get{return _bnlj;}
		}
		/// <summary>
		/// BYS
		/// </summary>
		public decimal BYS
		{
			set{ _bys=value;}
			get{return _bys;}
		}
		#endregion Model

	}
}
