using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_Ygzsffx:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_Ygzsffx
	{
		public OD_ZZ_Ygzsffx()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _xmdm;
		private string _xmmc;
		private decimal _yyssl;
		private decimal _yy_bqfse;
		private decimal _yy_bqsjkcje;
		private decimal _yy_bqykcje;
		private decimal _yy_qcye;
		private decimal _yy_qmye;
		private decimal _yy_ynse;
		private decimal _yy_ysyye;
		private decimal _zzslorzsl;
		private decimal _zz_bhsxse;
		private decimal _zz_bqsjkcje;
		private decimal _zz_jshj;
		private decimal _zz_kchhsxse;
		private decimal _zz_kchxxse;
		private decimal _zz_xxse;
		private decimal _zz_ynse;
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
		/// XMDM
		/// </summary>
		public string XMDM
		{
			set{ _xmdm=value;}
			get{return _xmdm;}
		}
		/// <summary>
		/// XMMC
		/// </summary>
		public string XMMC
		{
			set{ _xmmc=value;}
			get{return _xmmc;}
		}
		/// <summary>
		/// YYSSL
		/// </summary>
		public decimal YysSl
		{
			set{ _yyssl=value;}
			get{return _yyssl;}
		}
		/// <summary>
		/// YY_BQFSE
		/// </summary>
		public decimal YY_Bqfse
		{
			set{ _yy_bqfse=value;}
			get{return _yy_bqfse;}
		}
		/// <summary>
		/// YY_BQSJKCJE
		/// </summary>
		public decimal YY_Bqsjkcje
		{
			set{ _yy_bqsjkcje=value;}
			get{return _yy_bqsjkcje;}
		}
		/// <summary>
		/// YY_BQYKCJE
		/// </summary>
		public decimal YY_Bqykcje
		{
			set{ _yy_bqykcje=value;}
			get{return _yy_bqykcje;}
		}
		/// <summary>
		/// YY_QCYE
		/// </summary>
		public decimal YY_Qcye
		{
			set{ _yy_qcye=value;}
			get{return _yy_qcye;}
		}
		/// <summary>
		/// YY_QMYE
		/// </summary>
		public decimal YY_Qmye
		{
			set{ _yy_qmye=value;}
			get{return _yy_qmye;}
		}
		/// <summary>
		/// YY_YNSE
		/// </summary>
		public decimal YY_Ynse
		{
			set{ _yy_ynse=value;}
			get{return _yy_ynse;}
		}
		/// <summary>
		/// YY_YSYYE
		/// </summary>
		public decimal YY_Ysyye
		{
			set{ _yy_ysyye=value;}
			get{return _yy_ysyye;}
		}
		/// <summary>
		/// ZZSLORZSL
		/// </summary>
		public decimal ZzSlOrZsl
		{
			set{ _zzslorzsl=value;}
			get{return _zzslorzsl;}
		}
		/// <summary>
		/// ZZ_BHSXSE
		/// </summary>
		public decimal ZZ_Bhsxse
		{
			set{ _zz_bhsxse=value;}
			get{return _zz_bhsxse;}
		}
		/// <summary>
		/// ZZ_BQSJKCJE
		/// </summary>
		public decimal ZZ_Bqsjkcje
		{
			set{ _zz_bqsjkcje=value;}
			get{return _zz_bqsjkcje;}
		}
		/// <summary>
		/// ZZ_JSHJ
		/// </summary>
		public decimal ZZ_Jshj
		{
			set{ _zz_jshj=value;}
			get{return _zz_jshj;}
		}
		/// <summary>
		/// ZZ_KCHHSXSE
		/// </summary>
		public decimal ZZ_KchHsxse
		{
			set{ _zz_kchhsxse=value;}
			get{return _zz_kchhsxse;}
		}
		/// <summary>
		/// ZZ_KCHXXSE
		/// </summary>
		public decimal ZZ_KchXxse
		{
			set{ _zz_kchxxse=value;}
			get{return _zz_kchxxse;}
		}
		/// <summary>
		/// ZZ_XXSE
		/// </summary>
		public decimal ZZ_Xxse
		{
			set{ _zz_xxse=value;}
			get{return _zz_xxse;}
		}
		/// <summary>
		/// ZZ_YNSE
		/// </summary>
		public decimal ZZ_Ynse
		{
			set{ _zz_ynse=value;}
			get{return _zz_ynse;}
		}
		#endregion Model

	}
}
