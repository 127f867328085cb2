using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_107050:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_107050
	{
		public OD_SD_A_N_107050()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bndmqse;
		private decimal _bndmse;
		private decimal _bnsjdm;
		private decimal _bnyx;
		private decimal _kjz;
		private string _nd;
		private decimal _yqer;
		private decimal _yqsan;
		private decimal _yqsi;
		private decimal _yqwu;
		private decimal _yqxj;
		private decimal _yqyi;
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
		/// BNDMQSE
		/// </summary>
		public decimal BNDMQSE
		{
			set{ _bndmqse=value;}
			get{return _bndmqse;}
		}
		/// <summary>
		/// BNDMSE
		/// </summary>
		public decimal BNDMSE
		{
			set{ _bndmse=value;}
			get{return _bndmse;}
		}
		/// <summary>
		/// BNSJDM
		/// </summary>
		public decimal BNSJDM
		{
			set{ _bnsjdm=value;}
			get{return _bnsjdm;}
		}
		/// <summary>
		/// BNYX
		/// </summary>
		public decimal BNYX
		{
			set{ _bnyx=value;}
			get{return _bnyx;}
		}
		/// <summary>
		/// KJZ
		/// </summary>
		public decimal KJZ
		{
			set{ _kjz=value;}
			get{return _kjz;}
		}
		/// <summary>
		/// ND
		/// </summary>
		public string ND
		{
			set{ _nd=value;}
			get{return _nd;}
		}
		/// <summary>
		/// YQER
		/// </summary>
		public decimal YQER
		{
			set{ _yqer=value;}
			get{return _yqer;}
		}
		/// <summary>
		/// YQSAN
		/// </summary>
		public decimal YQSAN
		{
			set{ _yqsan=value;}
			get{return _yqsan;}
		}
		/// <summary>
		/// YQSI
		/// </summary>
		public decimal YQSI
		{
			set{ _yqsi=value;}
			get{return _yqsi;}
		}
		/// <summary>
		/// YQWU
		/// </summary>
		public decimal YQWU
		{
			set{ _yqwu=value;}
			get{return _yqwu;}
		}
		/// <summary>
		/// YQXJ
		/// </summary>
		public decimal YQXJ
		{
			set{ _yqxj=value;}
			get{return _yqxj;}
		}
		/// <summary>
		/// YQYI
		/// </summary>
		public decimal YQYI
		{
			set{ _yqyi=value;}
			get{return _yqyi;}
		}
		#endregion Model

	}
}
