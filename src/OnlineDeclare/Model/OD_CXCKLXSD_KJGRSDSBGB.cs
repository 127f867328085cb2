using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_CXCKLXSD_KJGRSDSBGB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_CXCKLXSD_KJGRSDSBGB
	{
		public OD_CXCKLXSD_KJGRSDSBGB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bqjflxe_hj;
		private decimal _bqjflxe_rmb;
		private decimal _bqjflxe_wbzhrmb;
		private decimal _bqqmcxckye_hj;
		private decimal _bqqmcxckye_rmb;
		private decimal _bqqmcxckye_wbzhrmb;
		private string _bz;
		private string _dh;
		private decimal _fdsl;
		private decimal _kjsdse;
		private decimal _kjsrc_bs;
		private string _kjywrmc;
		private decimal _sl;
		private string _slbz;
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
		/// BQJFLXE_HJ
		/// </summary>
		public decimal BQJFLXE_HJ
		{
			set{ _bqjflxe_hj=value;}
			get{return _bqjflxe_hj;}
		}
		/// <summary>
		/// BQJFLXE_RMB
		/// </summary>
		public decimal BQJFLXE_RMB
		{
			set{ _bqjflxe_rmb=value;}
			get{return _bqjflxe_rmb;}
		}
		/// <summary>
		/// BQJFLXE_WBZHRMB
		/// </summary>
		public decimal BQJFLXE_WBZHRMB
		{
			set{ _bqjflxe_wbzhrmb=value;}
			get{return _bqjflxe_wbzhrmb;}
		}
		/// <summary>
		/// BQQMCXCKYE_HJ
		/// </summary>
		public decimal BQQMCXCKYE_HJ
		{
			set{ _bqqmcxckye_hj=value;}
			get{return _bqqmcxckye_hj;}
		}
		/// <summary>
		/// BQQMCXCKYE_RMB
		/// </summary>
		public decimal BQQMCXCKYE_RMB
		{
			set{ _bqqmcxckye_rmb=value;}
			get{return _bqqmcxckye_rmb;}
		}
		/// <summary>
		/// BQQMCXCKYE_WBZHRMB
		/// </summary>
		public decimal BQQMCXCKYE_WBZHRMB
		{
			set{ _bqqmcxckye_wbzhrmb=value;}
			get{return _bqqmcxckye_wbzhrmb;}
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
		/// DH
		/// </summary>
		public string DH
		{
			set{ _dh=value;}
			get{return _dh;}
		}
		/// <summary>
		/// FDSL
		/// </summary>
		public decimal FDSL
		{
			set{ _fdsl=value;}
			get{return _fdsl;}
		}
		/// <summary>
		/// KJSDSE
		/// </summary>
		public decimal KJSDSE
		{
			set{ _kjsdse=value;}
			get{return _kjsdse;}
		}
		/// <summary>
		/// KJSRC_BS
		/// </summary>
		public decimal KJSRC_BS
		{
			set{ _kjsrc_bs=value;}
			get{return _kjsrc_bs;}
		}
		/// <summary>
		/// KJYWRMC
		/// </summary>
		public string KJYWRMC
		{
			set{ _kjywrmc=value;}
			get{return _kjywrmc;}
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
		/// SLBZ
		/// </summary>
		public string SLBZ
		{
			set{ _slbz=value;}
			get{return _slbz;}
		}
		#endregion Model

	}
}
