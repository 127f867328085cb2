using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_FJMQYSDS_JSSB_YJB_NSSBB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_FJMQYSDS_JSSB_YJB_NSSBB
	{
		public OD_FJMQYSDS_JSSB_YJB_NSSBB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal? _bqje;
		private string _jmgdqdm;
		private string _jmgdqmc;
		private decimal? _ljje;
		private string _nsrmc;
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
		/// BQJE
		/// </summary>
		public decimal? BQJE
		{
			set{ _bqje=value;}
			get{return _bqje;}
		}
		/// <summary>
		/// JMGDQDM
		/// </summary>
		public string JMGDQDM
		{
			set{ _jmgdqdm=value;}
			get{return _jmgdqdm;}
		}
		/// <summary>
		/// JMGDQMC
		/// </summary>
		public string JMGDQMC
		{
			set{ _jmgdqmc=value;}
			get{return _jmgdqmc;}
		}
		/// <summary>
		/// LJJE
		/// </summary>
		public decimal? LJJE
		{
			set{ _ljje=value;}
			get{return _ljje;}
		}
		/// <summary>
		/// NSRMC
		/// </summary>
		public string NSRMC
		{
			set{ _nsrmc=value;}
			get{return _nsrmc;}
		}
		#endregion Model

	}
}
