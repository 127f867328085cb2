using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_FHBXZCTZDYNSTZMXB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_FHBXZCTZDYNSTZMXB
	{
		public OD_SD_A_N_FHBXZCTZDYNSTZMXB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bn;
		private decimal _bnssje;
		private decimal _bnzzje;
		private decimal _fhbxzczrsdssje;
		private DateTime? _fhbxzczrsrsxnd;
		private decimal _fqjyqrsssde;
		private decimal _fqqrsssdnx;
		private decimal _gyjz;
		private string _hc;
		private decimal _jsjc;
		private string _jzyhnddyqrsdssje;
		private string _nsrsbh;
		private decimal _qernd;
		private decimal _qsannd;
		private decimal _qsind;
		private decimal _qyind;
		private string _qymc;
		private string _tbr;
		private DateTime? _tbrq;
		private string _ytzfsfwglqy;
		private string _zgswjg;
		private decimal _zmjz;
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
		/// BN
		/// </summary>
		public decimal BN
		{
			set{ _bn=value;}
			get{return _bn;}
		}
		/// <summary>
		/// BNSSJE
		/// </summary>
		public decimal BNSSJE
		{
			set{ _bnssje=value;}
			get{return _bnssje;}
		}
		/// <summary>
		/// BNZZJE
		/// </summary>
		public decimal BNZZJE
		{
			set{ _bnzzje=value;}
			get{return _bnzzje;}
		}
		/// <summary>
		/// FHBXZCZRSDSSJE
		/// </summary>
		public decimal FHBXZCZRSDSSJE
		{
			set{ _fhbxzczrsdssje=value;}
			get{return _fhbxzczrsdssje;}
		}
		/// <summary>
		/// FHBXZCZRSRSXND
		/// </summary>
		public DateTime? FHBXZCZRSRSXND
		{
			set{ _fhbxzczrsrsxnd=value;}
			get{return _fhbxzczrsrsxnd;}
		}
		/// <summary>
		/// FQJYQRSSSDE
		/// </summary>
		public decimal FQJYQRSSSDE
		{
			set{ _fqjyqrsssde=value;}
			get{return _fqjyqrsssde;}
		}
		/// <summary>
		/// FQQRSSSDNX
		/// </summary>
		public decimal FQQRSSSDNX
		{
			set{ _fqqrsssdnx=value;}
			get{return _fqqrsssdnx;}
		}
		/// <summary>
		/// GYJZ
		/// </summary>
		public decimal GYJZ
		{
			set{ _gyjz=value;}
			get{return _gyjz;}
		}
		/// <summary>
		/// HC
		/// </summary>
		public string HC
		{
			set{ _hc=value;}
			get{return _hc;}
		}
		/// <summary>
		/// JSJC
		/// </summary>
		public decimal JSJC
		{
			set{ _jsjc=value;}
			get{return _jsjc;}
		}
		/// <summary>
		/// JZYHNDDYQRSDSSJE
		/// </summary>
		public string JZYHNDDYQRSDSSJE
		{
			set{ _jzyhnddyqrsdssje=value;}
			get{return _jzyhnddyqrsdssje;}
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
		/// QERND
		/// </summary>
		public decimal QERND
		{
			set{ _qernd=value;}
			get{return _qernd;}
		}
		/// <summary>
		/// QSANND
		/// </summary>
		public decimal QSANND
		{
			set{ _qsannd=value;}
			get{return _qsannd;}
		}
		/// <summary>
		/// QSIND
		/// </summary>
		public decimal QSIND
		{
			set{ _qsind=value;}
			get{return _qsind;}
		}
		/// <summary>
		/// QYIND
		/// </summary>
		public decimal QYIND
		{
			set{ _qyind=value;}
			get{return _qyind;}
		}
		/// <summary>
		/// QYMC
		/// </summary>
		public string QYMC
		{
			set{ _qymc=value;}
			get{return _qymc;}
		}
		/// <summary>
		/// TBR
		/// </summary>
		public string TBR
		{
			set{ _tbr=value;}
			get{return _tbr;}
		}
		/// <summary>
		/// TBRQ
		/// </summary>
		public DateTime? TBRQ
		{
			set{ _tbrq=value;}
			get{return _tbrq;}
		}
		/// <summary>
		/// YTZFSFWGLQY
		/// </summary>
		public string YTZFSFWGLQY
		{
			set{ _ytzfsfwglqy=value;}
			get{return _ytzfsfwglqy;}
		}
		/// <summary>
		/// ZGSWJG
		/// </summary>
		public string ZGSWJG
		{
			set{ _zgswjg=value;}
			get{return _zgswjg;}
		}
		/// <summary>
		/// ZMJZ
		/// </summary>
		public decimal ZMJZ
		{
			set{ _zmjz=value;}
			get{return _zmjz;}
		}
		#endregion Model

	}
}
