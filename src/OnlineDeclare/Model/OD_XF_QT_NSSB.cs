using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_XF_QT_NSSB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_XF_QT_NSSB
	{
		public OD_XF_QT_NSSB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _pmdm;
		private decimal _sl;
		private decimal _sysl;
		private string _xfpdm;
		private string _xfpmc;
		private string _xmmc;
		private decimal _xse;
		private decimal _xssl;
		private decimal? _ynse;
		private int _zspmdm;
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
		/// PMDM
		/// </summary>
		public string PMDM
		{
			set{ _pmdm=value;}
			get{return _pmdm;}
		}
		/// <summary>
		/// SL
		/// </summary>
		public decimal SL
		{
			set{ _sl=value;}
			get{return _sl;}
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
		/// XFPDM
		/// </summary>
		public string XFPDM
		{
			set{ _xfpdm=value;}
			get{return _xfpdm;}
		}
		/// <summary>
		/// XFPMC
		/// </summary>
		public string XFPMC
		{
			set{ _xfpmc=value;}
			get{return _xfpmc;}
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
		/// XSSL
		/// </summary>
		public decimal XSSL
		{
			set{ _xssl=value;}
			get{return _xssl;}
		}
		/// <summary>
		/// YNSE
		/// </summary>
		public decimal? YNSE
		{
			set{ _ynse=value;}
			get{return _ynse;}
		}
		/// <summary>
		/// ZSPMDM
		/// </summary>
		public int ZSPMDM
		{
			set{ _zspmdm=value;}
			get{return _zspmdm;}
		}
		#endregion Model

	}
}
