using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_JMQYQSSDS_SYCCJSHFPMXB1:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_JMQYQSSDS_SYCCJSHFPMXB1
	{
		public OD_JMQYQSSDS_SYCCJSHFPMXB1()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _by1;
		private decimal _je;
		private string _tbsj2;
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
		/// BY1
		/// </summary>
		public string BY1
		{
			set{ _by1=value;}
			get{return _by1;}
		}
		/// <summary>
		/// JE
		/// </summary>
		public decimal JE
		{
			set{ _je=value;}
			get{return _je;}
		}
		/// <summary>
		/// TBSJ2
		/// </summary>
		public string TBSJ2
		{
			set{ _tbsj2=value;}
			get{return _tbsj2;}
		}
		#endregion Model

	}
}
