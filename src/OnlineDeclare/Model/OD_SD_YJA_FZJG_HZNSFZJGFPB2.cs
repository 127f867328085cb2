using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_YJA_FZJG_HZNSFZJGFPB2:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_YJA_FZJG_HZNSFZJGFPB2
	{
		public OD_SD_YJA_FZJG_HZNSFZJGFPB2()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _by1;
		private string _by2;
		private string _by3;
		private decimal _fpbl;
		private decimal _fpse;
		private string _fzjgmc;
		private string _fzjgnsrsbh;
		private string _xsdfjmfd;
		private decimal _xsdfjmje;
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
		/// BY1
		/// </summary>
		public string BY1
		{
			set{ _by1=value;}
			get{return _by1;}
		}
		/// <summary>
		/// BY2
		/// </summary>
		public string BY2
		{
			set{ _by2=value;}
			get{return _by2;}
		}
		/// <summary>
		/// BY3
		/// </summary>
		public string BY3
		{
			set{ _by3=value;}
			get{return _by3;}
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
		/// XSDFJMFD
		/// </summary>
		public string XSDFJMFD
		{
			set{ _xsdfjmfd=value;}
			get{return _xsdfjmfd;}
		}
		/// <summary>
		/// XSDFJMJE
		/// </summary>
		public decimal XSDFJMJE
		{
			set{ _xsdfjmje=value;}
			get{return _xsdfjmje;}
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
