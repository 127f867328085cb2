using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_Com_Fjsfb_2:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_Com_Fjsfb_2
	{
		public OD_ZZ_Com_Fjsfb_2()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal? _bqybtse;
		private decimal? _bqyjse;
		private decimal? _bqynse;
		private string _by1;
		private string _by2;
		private string _by3;
		private string _by4;
		private string _by5;
		private decimal? _hj;
		private decimal? _jme;
		private string _jmxzdm;
		private string _jmxzmc;
		private decimal? _mdse;
		private string _sfzlx;
		private string _sfzmc;
		private decimal? _slhzsl;
		private decimal? _xfse;
		private decimal? _ybzzs;
		private decimal? _yyse;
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
		/// BQYBTSE
		/// </summary>
		public decimal? BQYBTSE
		{
			set{ _bqybtse=value;}
			get{return _bqybtse;}
		}
		/// <summary>
		/// BQYJSE
		/// </summary>
		public decimal? BQYJSE
		{
			set{ _bqyjse=value;}
			get{return _bqyjse;}
		}
		/// <summary>
		/// BQYNSE
		/// </summary>
		public decimal? BQYNSE
		{
			set{ _bqynse=value;}
			get{return _bqynse;}
		}
		/// <summary>
		/// BY1
		/// </summary>
		public string BY1
		{
			set{ _by1=value;}
			get{return _by1;}
		}
		/// <summary>
		/// BY2
		/// </summary>
		public string BY2
		{
			set{ _by2=value;}
			get{return _by2;}
		}
		/// <summary>
		/// BY3
		/// </summary>
		public string BY3
		{
			set{ _by3=value;}
			get{return _by3;}
		}
		/// <summary>
		/// BY4
		/// </summary>
		public string BY4
		{
			set{ _by4=value;}
			get{return _by4;}
		}
		/// <summary>
		/// BY5
		/// </summary>
		public string BY5
		{
			set{ _by5=value;}
			get{return _by5;}
		}
		/// <summary>
		/// HJ
		/// </summary>
		public decimal? HJ
		{
			set{ _hj=value;}
			get{return _hj;}
		}
		/// <summary>
		/// JME
		/// </summary>
		public decimal? JME
		{
			set{ _jme=value;}
			get{return _jme;}
		}
		/// <summary>
		/// JMXZDM
		/// </summary>
		public string JMXZDM
		{
			set{ _jmxzdm=value;}
			get{return _jmxzdm;}
		}
		/// <summary>
		/// JMXZMC
		/// </summary>
		public string JMXZMC
		{
			set{ _jmxzmc=value;}
			get{return _jmxzmc;}
		}
		/// <summary>
		/// MDSE
		/// </summary>
		public decimal? MDSE
		{
			set{ _mdse=value;}
			get{return _mdse;}
		}
		/// <summary>
		/// SFZLX
		/// </summary>
		public string SFZLX
		{
			set{ _sfzlx=value;}
			get{return _sfzlx;}
		}
		/// <summary>
		/// SFZMC
		/// </summary>
		public string SFZMC
		{
			set{ _sfzmc=value;}
			get{return _sfzmc;}
		}
		/// <summary>
		/// SLHZSL
		/// </summary>
		public decimal? SLHZSL
		{
			set{ _slhzsl=value;}
			get{return _slhzsl;}
		}
		/// <summary>
		/// XFSE
		/// </summary>
		public decimal? XFSE
		{
			set{ _xfse=value;}
			get{return _xfse;}
		}
		/// <summary>
		/// YBZZS
		/// </summary>
		public decimal? YBZZS
		{
			set{ _ybzzs=value;}
			get{return _ybzzs;}
		}
		/// <summary>
		/// YYSE
		/// </summary>
		public decimal? YYSE
		{
			set{ _yyse=value;}
			get{return _yyse;}
		}
		#endregion Model

	}
}
