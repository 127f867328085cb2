using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_FZJG_CZZS:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_FZJG_CZZS
	{
		public OD_SD_FZJG_CZZS()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _fpbl;
		private decimal _fpse;
		private string _fzjgmc;
		private decimal _gzze;
		private decimal _hj;
		private string _nsrsbh;
		private decimal _srze;
		private decimal _zcze;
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
		/// FPBL
		/// </summary>
		public decimal FPBL
		{
			set{ _fpbl=value;}
			get{return _fpbl;}
		}
		/// <summary>
		/// FPSE
		/// </summary>
		public decimal FPSE
		{
			set{ _fpse=value;}
			get{return _fpse;}
		}
		/// <summary>
		/// FZJGMC
		/// </summary>
		public string FZJGMC
		{
			set{ _fzjgmc=value;}
			get{return _fzjgmc;}
		}
		/// <summary>
		/// GZZE
		/// </summary>
		public decimal GZZE
		{
			set{ _gzze=value;}
			get{return _gzze;}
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
		/// NSRSBH
		/// </summary>
		public string NSRSBH
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		/// <summary>
		/// SRZE
		/// </summary>
		public decimal SRZE
		{
			set{ _srze=value;}
			get{return _srze;}
		}
		/// <summary>
		/// ZCZE
		/// </summary>
		public decimal ZCZE
		{
			set{ _zcze=value;}
			get{return _zcze;}
		}
		#endregion Model

	}
}
