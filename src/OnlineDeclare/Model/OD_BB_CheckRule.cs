using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_BB_CheckRule:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_BB_CheckRule
	{
		public OD_BB_CheckRule()
		{}
		#region Model
		private int _bxh;
		private string _bjx1;
		private string _bjx2;
		private string _gzmx;
		private string _ljgx;
		private int _shgx;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// BJX1
		/// </summary>
		public string BJX1
		{
			set{ _bjx1=value;}
			get{return _bjx1;}
		}
		/// <summary>
		/// BJX2
		/// </summary>
		public string BJX2
		{
			set{ _bjx2=value;}
			get{return _bjx2;}
		}
		/// <summary>
		/// GZMX
		/// </summary>
		public string GZMX
		{
			set{ _gzmx=value;}
			get{return _gzmx;}
		}
		/// <summary>
		/// LJGX
		/// </summary>
		public string LJGX
		{
			set{ _ljgx=value;}
			get{return _ljgx;}
		}
		/// <summary>
		/// SHGX
		/// </summary>
		public int SHGX
		{
			set{ _shgx=value;}
			get{return _shgx;}
		}
		#endregion Model

	}
}
