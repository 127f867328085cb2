using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_105040:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_105040
	{
		public OD_SD_A_N_105040()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bnfy;
		private decimal _bnjy;
		private decimal _bnsj;
		private decimal _bnyj;
		private decimal _bnzc;
		private decimal _czxzj;
		private decimal _fhje;
		private decimal _fhsyje;
		private string _qdnd;
		private decimal _yqqer;
		private decimal _yqqsan;
		private decimal _yqqsi;
		private decimal _yqqwu;
		private decimal _yqqyi;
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
		/// BNFY
		/// </summary>
		public decimal BNFY
		{
			set{ _bnfy=value;}
			get{return _bnfy;}
		}
		/// <summary>
		/// BNJY
		/// </summary>
		public decimal BNJY
		{
			set{ _bnjy=value;}
			get{return _bnjy;}
		}
		/// <summary>
		/// BNSJ
		/// </summary>
		public decimal BNSJ
		{
			set{ _bnsj=value;}
			get{return _bnsj;}
		}
		/// <summary>
		/// BNYJ
		/// </summary>
		public decimal BNYJ
		{
			set{ _bnyj=value;}
			get{return _bnyj;}
		}
		/// <summary>
		/// BNZC
		/// </summary>
		public decimal BNZC
		{
			set{ _bnzc=value;}
			get{return _bnzc;}
		}
		/// <summary>
		/// CZXZJ
		/// </summary>
		public decimal CZXZJ
		{
			set{ _czxzj=value;}
			get{return _czxzj;}
		}
		/// <summary>
		/// FHJE
		/// </summary>
		public decimal FHJE
		{
			set{ _fhje=value;}
			get{return _fhje;}
		}
		/// <summary>
		/// FHSYJE
		/// </summary>
		public decimal FHSYJE
		{
			set{ _fhsyje=value;}
			get{return _fhsyje;}
		}
		/// <summary>
		/// QDND
		/// </summary>
		public string QDND
		{
			set{ _qdnd=value;}
			get{return _qdnd;}
		}
		/// <summary>
		/// YQQER
		/// </summary>
		public decimal YQQER
		{
			set{ _yqqer=value;}
			get{return _yqqer;}
		}
		/// <summary>
		/// YQQSAN
		/// </summary>
		public decimal YQQSAN
		{
			set{ _yqqsan=value;}
			get{return _yqqsan;}
		}
		/// <summary>
		/// YQQSI
		/// </summary>
		public decimal YQQSI
		{
			set{ _yqqsi=value;}
			get{return _yqqsi;}
		}
		/// <summary>
		/// YQQWU
		/// </summary>
		public decimal YQQWU
		{
			set{ _yqqwu=value;}
			get{return _yqqwu;}
		}
		/// <summary>
		/// YQQYI
		/// </summary>
		public decimal YQQYI
		{
			set{ _yqqyi=value;}
			get{return _yqqyi;}
		}
		#endregion Model

	}
}
