using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZDSY_QYJBXXB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZDSY_QYJBXXB
	{
		public OD_ZDSY_QYJBXXB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _jbxx;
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
		/// JBXX
		/// </summary>
		public string JBXX
		{
			set{ _jbxx=value;}
			get{return _jbxx;}
		}
		#endregion Model

	}
}
