using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_BB_DM_XLXX:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_BB_DM_XLXX
	{
		public OD_BB_DM_XLXX()
		{}
		#region Model
		private int _bxh;
		private string _jibie;
		private string _xxdm;
		private string _xxlx;
		private string _xxmc;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// JIBIE
		/// </summary>
		public string jibie
		{
			set{ _jibie=value;}
			get{return _jibie;}
		}
		/// <summary>
		/// XXDM
		/// </summary>
		public string XXDM
		{
			set{ _xxdm=value;}
			get{return _xxdm;}
		}
		/// <summary>
		/// XXLX
		/// </summary>
		public string XXLX
		{
			set{ _xxlx=value;}
			get{return _xxlx;}
		}
		/// <summary>
		/// XXMC
		/// </summary>
		public string XXMC
		{
			set{ _xxmc=value;}
			get{return _xxmc;}
		}
		#endregion Model

	}
}
