using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_CDD_DX1:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_CDD_DX1
	{
		public OD_ZZ_CDD_DX1()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _bz;
		private decimal _cbse;
		private decimal _cbxse;
		private decimal _sysl;
		private string _xmdm;
		private string _xmmc;
		private decimal _xse;
		private decimal _yjse;
		private decimal _ysk;
		private decimal _yzl;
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
		/// BZ
		/// </summary>
		public string BZ
		{
			set{ _bz=value;}
			get{return _bz;}
		}
		/// <summary>
		/// CBSE
		/// </summary>
		public decimal CBSE
		{
			set{ _cbse=value;}
			get{return _cbse;}
		}
		/// <summary>
		/// CBXSE
		/// </summary>
		public decimal CBXSE
		{
			set{ _cbxse=value;}
			get{return _cbxse;}
		}
		/// <summary>
		/// SYSL
		/// </summary>
		public decimal SYSL
		{
			set{ _sysl=value;}
			get{return _sysl;}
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
		/// XSE
		/// </summary>
		public decimal XSE
		{
			set{ _xse=value;}
			get{return _xse;}
		}
		/// <summary>
		/// YJSE
		/// </summary>
		public decimal YJSE
		{
			set{ _yjse=value;}
			get{return _yjse;}
		}
		/// <summary>
		/// YSK
		/// </summary>
		public decimal YSK
		{
			set{ _ysk=value;}
			get{return _ysk;}
		}
		/// <summary>
		/// YZL
		/// </summary>
		public decimal YZL
		{
			set{ _yzl=value;}
			get{return _yzl;}
		}
		#endregion Model

	}
}
