using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_ND_FZJG_HZNSFZJGFPB_2:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_ND_FZJG_HZNSFZJGFPB_2
	{
		public OD_SD_ND_FZJG_HZNSFZJGFPB_2()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _fpbl;
		private decimal _fpse;
		private string _fzjgmc;
		private string _fzjgnsrsbh;
		private decimal _yysr;
		private decimal _zcze;
		private decimal _zgxc;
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
		/// FZJGNSRSBH
		/// </summary>
		public string FZJGNSRSBH
		{
			set{ _fzjgnsrsbh=value;}
			get{return _fzjgnsrsbh;}
		}
		/// <summary>
		/// YYSR
		/// </summary>
		public decimal YYSR
		{
			set{ _yysr=value;}
			get{return _yysr;}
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
		/// ZGXC
		/// </summary>
		public decimal ZGXC
		{
			set{ _zgxc=value;}
			get{return _zgxc;}
		}
		#endregion Model

	}
}
