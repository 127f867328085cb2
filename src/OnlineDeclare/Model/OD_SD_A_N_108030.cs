using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_108030:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_108030
	{
		public OD_SD_A_N_108030()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _ber;
		private decimal _bsan;
		private decimal _bsi;
		private decimal _bwu;
		private decimal _bxj;
		private decimal _byi;
		private string _gjdq;
		private decimal _jbn;
		private decimal _jer;
		private decimal _jsan;
		private decimal _jsi;
		private decimal _jxj;
		private decimal _jyi;
		private decimal _qer;
		private decimal _qsan;
		private decimal _qsi;
		private decimal _qwu;
		private decimal _qxj;
		private decimal _qyi;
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
		/// BER
		/// </summary>
		public decimal BER
		{
			set{ _ber=value;}
			get{return _ber;}
		}
		/// <summary>
		/// BSAN
		/// </summary>
		public decimal BSAN
		{
			set{ _bsan=value;}
			get{return _bsan;}
		}
		/// <summary>
		/// BSI
		/// </summary>
		public decimal BSI
		{
			set{ _bsi=value;}
			get{return _bsi;}
		}
		/// <summary>
		/// BWU
		/// </summary>
		public decimal BWU
		{
			set{ _bwu=value;}
			get{return _bwu;}
		}
		/// <summary>
		/// BXJ
		/// </summary>
		public decimal BXJ
		{
			set{ _bxj=value;}
			get{return _bxj;}
		}
		/// <summary>
		/// BYI
		/// </summary>
		public decimal BYI
		{
			set{ _byi=value;}
			get{return _byi;}
		}
		/// <summary>
		/// GJDQ
		/// </summary>
		public string GJDQ
		{
			set{ _gjdq=value;}
			get{return _gjdq;}
		}
		/// <summary>
		/// JBN
		/// </summary>
		public decimal JBN
		{
			set{ _jbn=value;}
			get{return _jbn;}
		}
		/// <summary>
		/// JER
		/// </summary>
		public decimal JER
		{
			set{ _jer=value;}
			get{return _jer;}
		}
		/// <summary>
		/// JSAN
		/// </summary>
		public decimal JSAN
		{
			set{ _jsan=value;}
			get{return _jsan;}
		}
		/// <summary>
		/// JSI
		/// </summary>
		public decimal JSI
		{
			set{ _jsi=value;}
			get{return _jsi;}
		}
		/// <summary>
		/// JXJ
		/// </summary>
		public decimal JXJ
		{
			set{ _jxj=value;}
			get{return _jxj;}
		}
		/// <summary>
		/// JYI
		/// </summary>
		public decimal JYI
		{
			set{ _jyi=value;}
			get{return _jyi;}
		}
		/// <summary>
		/// QER
		/// </summary>
		public decimal QER
		{
			set{ _qer=value;}
			get{return _qer;}
		}
		/// <summary>
		/// QSAN
		/// </summary>
		public decimal QSAN
		{
			set{ _qsan=value;}
			get{return _qsan;}
		}
		/// <summary>
		/// QSI
		/// </summary>
		public decimal QSI
		{
			set{ _qsi=value;}
			get{return _qsi;}
		}
		/// <summary>
		/// QWU
		/// </summary>
		public decimal QWU
		{
			set{ _qwu=value;}
			get{return _qwu;}
		}
		/// <summary>
		/// QXJ
		/// </summary>
		public decimal QXJ
		{
			set{ _qxj=value;}
			get{return _qxj;}
		}
		/// <summary>
		/// QYI
		/// </summary>
		public decimal QYI
		{
			set{ _qyi=value;}
			get{return _qyi;}
		}
		#endregion Model

	}
}
