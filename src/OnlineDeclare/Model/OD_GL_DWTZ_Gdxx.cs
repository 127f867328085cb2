using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_GL_DWTZ_Gdxx:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_GL_DWTZ_Gdxx
	{
		public OD_GL_DWTZ_Gdxx()
		{}
		#region Model
		private int _bxh;
		private int _cgzl;
		private DateTime _endtime;
		private string _gdmc;
		private string _gjmc;
		private string _nsrsbh;
		private DateTime _stratime;
		private decimal _zgbl;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// CGZL
		/// </summary>
		public int CGZL
		{
			set{ _cgzl=value;}
			get{return _cgzl;}
		}
		/// <summary>
		/// ENDTIME
		/// </summary>
		public DateTime EndTime
		{
			set{ _endtime=value;}
			get{return _endtime;}
		}
		/// <summary>
		/// GDMC
		/// </summary>
		public string GDMC
		{
			set{ _gdmc=value;}
			get{return _gdmc;}
		}
		/// <summary>
		/// GJMC
		/// </summary>
		public string GJMC
		{
			set{ _gjmc=value;}
			get{return _gjmc;}
		}
		/// <summary>
		/// NSRSBH
		/// </summary>
		public string NSRSBH
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		/// <summary>
		/// STRATIME
		/// </summary>
		public DateTime StraTime
		{
			set{ _stratime=value;}
			get{return _stratime;}
		}
		/// <summary>
		/// ZGBL
		/// </summary>
		public decimal ZGBL
		{
			set{ _zgbl=value;}
			get{return _zgbl;}
		}
		#endregion Model

	}
}
