using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_FLZL6:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_FLZL6
	{
		public OD_ZZ_FLZL6()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _fpdm;
		private string _fphm;
		private string _fwxmmc;
		private decimal _je;
		private string _kpfdwmc;
		private string _kpfnsrsbh;
		private string _pzzlmc;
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
		/// FPDM
		/// </summary>
		public string FPDM
		{
			set{ _fpdm=value;}
			get{return _fpdm;}
		}
		/// <summary>
		/// FPHM
		/// </summary>
		public string FPHM
		{
			set{ _fphm=value;}
			get{return _fphm;}
		}
		/// <summary>
		/// FWXMMC
		/// </summary>
		public string FWXMMC
		{
			set{ _fwxmmc=value;}
			get{return _fwxmmc;}
		}
		/// <summary>
		/// JE
		/// </summary>
		public decimal JE
		{
			set{ _je=value;}
			get{return _je;}
		}
		/// <summary>
		/// KPFDWMC
		/// </summary>
		public string KPFDWMC
		{
			set{ _kpfdwmc=value;}
			get{return _kpfdwmc;}
		}
		/// <summary>
		/// KPFNSRSBH
		/// </summary>
		public string KPFNSRSBH
		{
			set{ _kpfnsrsbh=value;}
			get{return _kpfnsrsbh;}
		}
		/// <summary>
		/// PZZLMC
		/// </summary>
		public string PZZLMC
		{
			set{ _pzzlmc=value;}
			get{return _pzzlmc;}
		}
		#endregion Model

	}
}
