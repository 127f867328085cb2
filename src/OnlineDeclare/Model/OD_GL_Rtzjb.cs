using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_GL_Rtzjb:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_GL_Rtzjb
	{
		public OD_GL_Rtzjb()
		{}
		#region Model
		private int _bxh;
		private string _bz;
		private decimal _dbf;
		private decimal _dbfl;
		private string _dbfmc;
		private string _gjmc;
		private string _glfmc;
		private int _jworjn;
		private decimal _ll;
		private decimal _lxsr;
		private decimal _lxzc;
		private decimal _rcje;
		private decimal _rrje;
		private DateTime _rzendtime;
		private DateTime _rzstratime;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// BZ
		/// </summary>
		public string BZ
		{
			set{ _bz=value;}
			get{return _bz;}
		}
		/// <summary>
		/// DBF
		/// </summary>
		public decimal DBF
		{
			set{ _dbf=value;}
			get{return _dbf;}
		}
		/// <summary>
		/// DBFL
		/// </summary>
		public decimal DBFL
		{
			set{ _dbfl=value;}
			get{return _dbfl;}
		}
		/// <summary>
		/// DBFMC
		/// </summary>
		public string DBFMC
		{
			set{ _dbfmc=value;}
			get{return _dbfmc;}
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
		/// GLFMC
		/// </summary>
		public string GLFMC
		{
			set{ _glfmc=value;}
			get{return _glfmc;}
		}
		/// <summary>
		/// JWORJN
		/// </summary>
		public int JwOrJn
		{
			set{ _jworjn=value;}
			get{return _jworjn;}
		}
		/// <summary>
		/// LL
		/// </summary>
		public decimal LL
		{
			set{ _ll=value;}
			get{return _ll;}
		}
		/// <summary>
		/// LXSR
		/// </summary>
		public decimal LXSR
		{
			set{ _lxsr=value;}
			get{return _lxsr;}
		}
		/// <summary>
		/// LXZC
		/// </summary>
		public decimal LXZC
		{
			set{ _lxzc=value;}
			get{return _lxzc;}
		}
		/// <summary>
		/// RCJE
		/// </summary>
		public decimal RCJE
		{
			set{ _rcje=value;}
			get{return _rcje;}
		}
		/// <summary>
		/// RRJE
		/// </summary>
		public decimal RRJE
		{
			set{ _rrje=value;}
			get{return _rrje;}
		}
		/// <summary>
		/// RZENDTIME
		/// </summary>
		public DateTime RZEndTime
		{
			set{ _rzendtime=value;}
			get{return _rzendtime;}
		}
		/// <summary>
		/// RZSTRATIME
		/// </summary>
		public DateTime RZStraTime
		{
			set{ _rzstratime=value;}
			get{return _rzstratime;}
		}
		#endregion Model

	}
}
