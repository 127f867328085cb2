using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SB_ZDSY_SBSHResult:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SB_ZDSY_SBSHResult
	{
		public OD_SB_ZDSY_SBSHResult()
		{}
		#region Model
		private int _bxh;
		private string _bbmc;
		private string _flag1;
		private string _gzms;
		private string _ismust;
		private string _issaved;
		private decimal _sbbm;
		private string _sbxm;
		private int _shgx;
		private string _wtgshsm;
		private string _xh;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// BBMC
		/// </summary>
		public string BBMC
		{
			set{ _bbmc=value;}
			get{return _bbmc;}
		}
		/// <summary>
		/// FLAG1
		/// </summary>
		public string Flag1
		{
			set{ _flag1=value;}
			get{return _flag1;}
		}
		/// <summary>
		/// GZMS
		/// </summary>
		public string GZMS
		{
			set{ _gzms=value;}
			get{return _gzms;}
		}
		/// <summary>
		/// ISMUST
		/// </summary>
		public string ISMUST
		{
			set{ _ismust=value;}
			get{return _ismust;}
		}
		/// <summary>
		/// ISSAVED
		/// </summary>
		public string IsSaved
		{
			set{ _issaved=value;}
			get{return _issaved;}
		}
		/// <summary>
		/// SBBM
		/// </summary>
		public decimal SBBM
		{
			set{ _sbbm=value;}
			get{return _sbbm;}
		}
		/// <summary>
		/// SBXM
		/// </summary>
		public string SBXM
		{
			set{ _sbxm=value;}
			get{return _sbxm;}
		}
		/// <summary>
		/// SHGX
		/// </summary>
		public int SHGX
		{
			set{ _shgx=value;}
			get{return _shgx;}
		}
		/// <summary>
		/// WTGSHSM
		/// </summary>
		public string WTGSHSM
		{
			set{ _wtgshsm=value;}
			get{return _wtgshsm;}
		}
		/// <summary>
		/// XH
		/// </summary>
		public string XH
		{
			set{ _xh=value;}
			get{return _xh;}
		}
		#endregion Model

	}
}
