using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_GL_G114030:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_GL_G114030
	{
		public OD_GL_G114030()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _fjsm;
		private string _kgqyjtmc;
		private string _kjnd;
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
		/// FJSM
		/// </summary>
		public string FJSM
		{
			set{ _fjsm=value;}
			get{return _fjsm;}
		}
		/// <summary>
		/// KGQYJTMC
		/// </summary>
		public string KGQYJTMC
		{
			set{ _kgqyjtmc=value;}
			get{return _kgqyjtmc;}
		}
		/// <summary>
		/// KJND
		/// </summary>
		public string KJND
		{
			set{ _kjnd=value;}
			get{return _kjnd;}
		}
		#endregion Model

	}
}
