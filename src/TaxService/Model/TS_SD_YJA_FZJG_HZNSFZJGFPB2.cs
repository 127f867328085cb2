using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_SD_YJA_FZJG_HZNSFZJGFPB2:实体类(属性说明自动提取数据库字段的描述信息)
	/// 说明：总机构WORKFLOW [已纳入]
	/// </summary>
	[Serializable]
	public class TS_SD_YJA_FZJG_HZNSFZJGFPB2
	{
		/// <summary>
		/// One row per branch. BXH and LC default to 0, and the branch identifier and name default
		/// to null.
		/// </summary>
		public TS_SD_YJA_FZJG_HZNSFZJGFPB2()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _fzjgnsrsbh;
		private string _fzjgmc;
        /// <summary>
        /// Unlike the other records in these files, the amount fields here start at 0 rather than
        /// null. A row never filled in therefore reads as zeros. Assigning null is still allowed
        /// and stays null.
        /// </summary>
        private decimal? _yysr = 0;
        private decimal? _zgxc = 0;
        private decimal? _zcze = 0;
        /// <summary>
        /// FPBL is stored as given and is not computed from YYSR, ZGXC or ZCZE. Nothing checks that
        /// the ratios across branches add up to any total.
        /// </summary>
        private decimal? _fpbl = 0;
		private string _xsdfjmfd;
        private decimal? _xsdfjmje = 0;
        /// <summary>
        /// FPSE is likewise not derived from FPBL here, so the caller must keep the two consistent.
        /// </summary>
        private decimal? _fpse = 0;
		/// <summary>
		/// BY1, BY2 and BY3 are spare string fields with no defaults, so they start as null.
		/// </summary>
		private string _by1;
		private string _by2;
		private string _by3;
		/// <summary>
		/// 表序号
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// 列次
		/// </summary>
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// 分支机构纳税人识别号:2
		/// </summary>
		public string FZJGNSRSBH
		{
			set{ _fzjgnsrsbh=value;}
			get{return _fzjgnsrsbh;}
		}
		/// <summary>
		/// 分支机构名称:3
		/// </summary>
		public string FZJGMC
		{
			set{ _fzjgmc=value;}
			get{return _fzjgmc;}
		}
		/// <summary>
		/// 营业收入:4
		/// </summary>
		public decimal? YYSR
		{
			set{ _yysr=value;}
			get{return _yysr;}
		}
		/// <summary>
		/// 职工薪酬:5
		/// </summary>
		public decimal? ZGXC
		{
			set{ _zgxc=value;}
			get{return _zgxc;}
		}
		/// <summary>
		/// 资产总额:6
		/// </summary>
		public decimal? ZCZE
		{
			set{ _zcze=value;}
			get{return _zcze;}
		}
		/// <summary>
		/// 分配比例:7
		/// </summary>
		public decimal? FPBL
		{
			set{ _fpbl=value;}
			get{return _fpbl;}
		}
		/// <summary>
		/// 小型微利企业等级减免政策:8
		/// </summary>
		public string XSDFJMFD
		{
			set{ _xsdfjmfd=value;}
			get{return _xsdfjmfd;}
		}
		/// <summary>
		/// 小型微利减免金额:9
		/// </summary>
		public decimal? XSDFJMJE
		{
			set{ _xsdfjmje=value;}
			get{return _xsdfjmje;}
		}
		/// <summary>
		/// 分配税额:10
		/// </summary>
		public decimal? FPSE
		{
			set{ _fpse=value;}
			get{return _fpse;}
		}
		/// <summary>
		/// 备用1:11
		/// </summary>
		public string BY1
		{
			set{ _by1=value;}
			get{return _by1;}
		}
		/// <summary>
		/// 备用2:12
		/// </summary>
		public string BY2
		{
			set{ _by2=value;}
			get{return _by2;}
		}
		/// <summary>
		/// 备用3:13
		/// </summary>
		public string BY3
		{
			set{ _by3=value;}
			get{return _by3;}
		}
		#endregion
	}
}
