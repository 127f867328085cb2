using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_106000:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_106000
	{
		public OD_SD_A_N_106000()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private int _bnsj;
		private decimal _dnkmb;
		private int _hbfl;
		private int _kjz;
		private string _nd;
		private decimal _nstzhsd;
		private int _yqer;
		private int _yqhj;
		private int _yqsan;
		private int _yqsi;
		private int _yqyi;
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
		/// BNSJ
		/// </summary>
		public int BNSJ
		{
			set{ _bnsj=value;}
			get{return _bnsj;}
		}
		/// <summary>
		/// DNKMB
		/// </summary>
		public decimal DNKMB
		{
			set{ _dnkmb=value;}
			get{return _dnkmb;}
		}
		/// <summary>
		/// HBFL
		/// </summary>
		public int HBFL
		{
			set{ _hbfl=value;}
			get{return _hbfl;}
		}
		/// <summary>
		/// KJZ
		/// </summary>
		public int KJZ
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
		/// NSTZHSD
		/// </summary>
		public decimal NSTZHSD
		{
			set{ _nstzhsd=value;}
			get{return _nstzhsd;}
		}
		/// <summary>
		/// YQER
		/// </summary>
		public int YQER
		{
			set{ _yqer=value;}
			get{return _yqer;}
		}
		/// <summary>
		/// YQHJ
		/// </summary>
		public int YQHJ
		{
			set{ _yqhj=value;}
			get{return _yqhj;}
		}
		/// <summary>
		/// YQSAN
		/// </summary>
		public int YQSAN
		{
			set{ _yqsan=value;}
			get{return _yqsan;}
		}
		/// <summary>
		/// YQSI
		/// </summary>
		public int YQSI
		{
			set{ _yqsi=value;}
			get{return _yqsi;}
		}
		/// <summary>
		/// YQYI
		/// </summary>
		public int YQYI
		{
			set{ _yqyi=value;}
			get{return _yqyi;}
		}
		#endregion Model

	}
}
