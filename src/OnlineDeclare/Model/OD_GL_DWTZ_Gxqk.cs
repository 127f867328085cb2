using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_GL_DWTZ_Gxqk:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_GL_DWTZ_Gxqk
	{
		public OD_GL_DWTZ_Gxqk()
		{}
		#region Model
		private int _bxh;
		private decimal _bl;
		private decimal _bnsjgx;
		private decimal _bnydgx;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// BL
		/// </summary>
		public decimal BL
		{
			set{ _bl=value;}
			get{return _bl;}
		}
		/// <summary>
		/// BNSJGX
		/// </summary>
		public decimal BNSJGX
		{
			set{ _bnsjgx=value;}
			get{return _bnsjgx;}
		}
		/// <summary>
		/// BNYDGX
		/// </summary>
		public decimal BNYDGX
		{
			set{ _bnydgx=value;}
			get{return _bnydgx;}
		}
		#endregion Model

	}
}
