using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_108020:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_108020
	{
		public OD_SD_A_N_108020()
		{}
		#region Model
		private int _bxh;
		private decimal _bnfsks12;
		private decimal _bnmb13;
		private decimal _fbn3;
		private decimal _fbnmb4;
		private decimal _fjz5;
		private decimal _fyqnd2;
		private string _gjdq1;
		private decimal _jbn;
		private decimal _jer;
		private decimal _jsan;
		private decimal _jsi;
		private decimal _jxj;
		private decimal _jyi;
		private decimal _yer;
		private decimal _ysan;
		private decimal _ysi;
		private decimal _ywu;
		private decimal _yxj;
		private decimal _yyi;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// BNFSKS12
		/// </summary>
		public decimal BNFSKS12
		{
			set{ _bnfsks12=value;}
			get{return _bnfsks12;}
		}
		/// <summary>
		/// BNMB13
		/// </summary>
		public decimal BNMB13
		{
			set{ _bnmb13=value;}
			get{return _bnmb13;}
		}
		/// <summary>
		/// FBN3
		/// </summary>
		public decimal FBN3
		{
			set{ _fbn3=value;}
			get{return _fbn3;}
		}
		/// <summary>
		/// FBNMB4
		/// </summary>
		public decimal FBNMB4
		{
			set{ _fbnmb4=value;}
			get{return _fbnmb4;}
		}
		/// <summary>
		/// FJZ5
		/// </summary>
		public decimal FJZ5
		{
			set{ _fjz5=value;}
			get{return _fjz5;}
		}
		/// <summary>
		/// FYQND2
		/// </summary>
		public decimal FYQND2
		{
			set{ _fyqnd2=value;}
			get{return _fyqnd2;}
		}
		/// <summary>
		/// GJDQ1
		/// </summary>
		public string GJDQ1
		{
			set{ _gjdq1=value;}
			get{return _gjdq1;}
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
		/// YER
		/// </summary>
		public decimal YER
		{
			set{ _yer=value;}
			get{return _yer;}
		}
		/// <summary>
		/// YSAN
		/// </summary>
		public decimal YSAN
		{
			set{ _ysan=value;}
			get{return _ysan;}
		}
		/// <summary>
		/// YSI
		/// </summary>
		public decimal YSI
		{
			set{ _ysi=value;}
			get{return _ysi;}
		}
		/// <summary>
		/// YWU
		/// </summary>
		public decimal YWU
		{
			set{ _ywu=value;}
			get{return _ywu;}
		}
		/// <summary>
		/// YXJ
		/// </summary>
		public decimal YXJ
		{
			set{ _yxj=value;}
			get{return _yxj;}
		}
		/// <summary>
		/// YYI
		/// </summary>
		public decimal YYI
		{
			set{ _yyi=value;}
			get{return _yyi;}
		}
		#endregion Model

	}
}
