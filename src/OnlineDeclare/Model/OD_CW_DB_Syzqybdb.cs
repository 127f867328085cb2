using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_CW_DB_Syzqybdb:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_CW_DB_Syzqybdb
	{
		public OD_CW_DB_Syzqybdb()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _je;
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
		/// JE
		/// </summary>
		public decimal JE
		{
			set{ _je=value;}
			get{return _je;}
		}
		#endregion Model

	}
}
