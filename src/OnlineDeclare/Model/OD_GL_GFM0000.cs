using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_GL_GFM0000:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_GL_GFM0000
	{
		public OD_GL_GFM0000()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _cvalue;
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
		/// CVALUE
		/// </summary>
		public string CValue
		{
			set{ _cvalue=value;}
			get{return _cvalue;}
		}
		#endregion Model

	}
}
