using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SDSAN2019_A107042_1:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SDSAN2019_A107042_1
	{
		public OD_SDSAN2019_A107042_1()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private DateTime? _hlnd;
		private string _jmfs;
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
		/// HLND
		/// </summary>
		public DateTime? HLND
		{
			set{ _hlnd=value;}
			get{return _hlnd;}
		}
		/// <summary>
		/// JMFS
		/// </summary>
		public string JMFS
		{
			set{ _jmfs=value;}
			get{return _jmfs;}
		}
		#endregion Model

	}
}
