using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SDSAN2017_A107041:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SDSAN2017_A107041
	{
		public OD_SDSAN2017_A107041()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bnd;
		private string _erjly;
		private decimal _hj;
		private decimal _qend;
		private decimal _qynd;
		private string _sjly;
		private string _yjly;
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
		/// BND
		/// </summary>
		public decimal BND
		{
			set{ _bnd=value;}
			get{return _bnd;}
		}
		/// <summary>
		/// ERJLY
		/// </summary>
		public string ERJLY
		{
			set{ _erjly=value;}
			get{return _erjly;}
		}
		/// <summary>
		/// HJ
		/// </summary>
		public decimal HJ
		{
			set{ _hj=value;}
			get{return _hj;}
		}
		/// <summary>
		/// QEND
		/// </summary>
		public decimal QEND
		{
			set{ _qend=value;}
			get{return _qend;}
		}
		/// <summary>
		/// QYND
		/// </summary>
		public decimal QYND
		{
			set{ _qynd=value;}
			get{return _qynd;}
		}
		/// <summary>
		/// SJLY
		/// </summary>
		public string SJLY
		{
			set{ _sjly=value;}
			get{return _sjly;}
		}
		/// <summary>
		/// YJLY
		/// </summary>
		public string YJLY
		{
			set{ _yjly=value;}
			get{return _yjly;}
		}
		#endregion Model

	}
}
