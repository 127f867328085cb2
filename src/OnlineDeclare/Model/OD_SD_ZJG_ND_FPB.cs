using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_ZJG_ND_FPB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_ZJG_ND_FPB
	{
		public OD_SD_ZJG_ND_FPB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _fpbl;
		private decimal _fpse;
		private decimal _fzjgftsdse;
		private string _fzjgmc;
		private decimal _gzze;
		private string _nsrsbh;
		private decimal _srze;
		private decimal _ynssde;
		private decimal _zcze;
		private decimal _zjgczjzfpsdse;
		private decimal _zjgftsdse;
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
		/// FZJGFTSDSE
		/// </summary>
		public decimal FZJGFTSDSE
		{
			set{ _fzjgftsdse=value;}
			get{return _fzjgftsdse;}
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
		/// YNSSDE
		/// </summary>
		public decimal YNSSDE
		{
			set{ _ynssde=value;}
			get{return _ynssde;}
		}
		/// <summary>
		/// ZCZE
		/// </summary>
		public decimal ZCZE
		{
			set{ _zcze=value;}
			get{return _zcze;}
		}
		/// <summary>
		/// ZJGCZJZFPSDSE
		/// </summary>
		public decimal ZJGCZJZFPSDSE
		{
			set{ _zjgczjzfpsdse=value;}
			get{return _zjgczjzfpsdse;}
		}
		/// <summary>
		/// ZJGFTSDSE
		/// </summary>
		public decimal ZJGFTSDSE
		{
			set{ _zjgftsdse=value;}
			get{return _zjgftsdse;}
		}
		#endregion Model

	}
}
