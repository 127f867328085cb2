using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SSQYDC_XXB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SSQYDC_XXB
	{
		public OD_SSQYDC_XXB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private DateTime? _bcrq1;
		private string _dh_nsrtbrlxfs;
		private string _dm;
		private string _dwfzr;
		private string _gpdm_ssgs;
		private DateTime? _kyclsj1;
		private string _mc;
		private string _pwxkzbh;
		private DateTime? _qfrq_pwxkz1;
		private string _qh_nsrtbrlxfs;
		private string _sjh_nsrtbrlxfs;
		private string _ssqydm_ssgs;
		private string _ssqymc_ssgs;
		private string _tbr;
		private string _xm;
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
		/// BCRQ1
		/// </summary>
		public DateTime? BCRQ1
		{
			set{ _bcrq1=value;}
			get{return _bcrq1;}
		}
		/// <summary>
		/// DH_NSRTBRLXFS
		/// </summary>
		public string DH_NSRTBRLXFS
		{
			set{ _dh_nsrtbrlxfs=value;}
			get{return _dh_nsrtbrlxfs;}
		}
		/// <summary>
		/// DM
		/// </summary>
		public string DM
		{
			set{ _dm=value;}
			get{return _dm;}
		}
		/// <summary>
		/// DWFZR
		/// </summary>
		public string DWFZR
		{
			set{ _dwfzr=value;}
			get{return _dwfzr;}
		}
		/// <summary>
		/// GPDM_SSGS
		/// </summary>
		public string GPDM_SSGS
		{
			set{ _gpdm_ssgs=value;}
			get{return _gpdm_ssgs;}
		}
		/// <summary>
		/// KYCLSJ1
		/// </summary>
		public DateTime? KYCLSJ1
		{
			set{ _kyclsj1=value;}
			get{return _kyclsj1;}
		}
		/// <summary>
		/// MC
		/// </summary>
		public string MC
		{
			set{ _mc=value;}
			get{return _mc;}
		}
		/// <summary>
		/// PWXKZBH
		/// </summary>
		public string PWXKZBH
		{
			set{ _pwxkzbh=value;}
			get{return _pwxkzbh;}
		}
		/// <summary>
		/// QFRQ_PWXKZ1
		/// </summary>
		public DateTime? QFRQ_PWXKZ1
		{
			set{ _qfrq_pwxkz1=value;}
			get{return _qfrq_pwxkz1;}
		}
		/// <summary>
		/// QH_NSRTBRLXFS
		/// </summary>
		public string QH_NSRTBRLXFS
		{
			set{ _qh_nsrtbrlxfs=value;}
			get{return _qh_nsrtbrlxfs;}
		}
		/// <summary>
		/// SJH_NSRTBRLXFS
		/// </summary>
		public string SJH_NSRTBRLXFS
		{
			set{ _sjh_nsrtbrlxfs=value;}
			get{return _sjh_nsrtbrlxfs;}
		}
		/// <summary>
		/// SSQYDM_SSGS
		/// </summary>
		public string SSQYDM_SSGS
		{
			set{ _ssqydm_ssgs=value;}
			get{return _ssqydm_ssgs;}
		}
		/// <summary>
		/// SSQYMC_SSGS
		/// </summary>
		public string SSQYMC_SSGS
		{
			set{ _ssqymc_ssgs=value;}
			get{return _ssqymc_ssgs;}
		}
		/// <summary>
		/// TBR
		/// </summary>
		public string TBR
		{
			set{ _tbr=value;}
			get{return _tbr;}
		}
		/// <summary>
		/// XM
		/// </summary>
		public string XM
		{
			set{ _xm=value;}
			get{return _xm;}
		}
		#endregion Model

	}
}
