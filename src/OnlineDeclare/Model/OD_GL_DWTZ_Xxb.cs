using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_GL_DWTZ_Xxb:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_GL_DWTZ_Xxb
	{
		public OD_GL_DWTZ_Xxb()
		{}
		#region Model
		private int _bxh;
		private DateTime _clsj;
		private decimal _drmbhl;
		private string _fddbr;
		private string _fddbrdz;
		private int _isdsgj;
		private int _isglr;
		private string _jzbwhb;
		private DateTime _nsndq;
		private DateTime _nsndz;
		private string _nsrsbh;
		private string _qymc;
		private decimal _syb_cb;
		private decimal _syb_czzrsy;
		private decimal _syb_gxhlsr;
		private decimal _syb_kjbczc;
		private decimal _syb_lxsr;
		private decimal _syb_lxzc;
		private decimal _syb_mlr;
		private decimal _syb_ndlrze;
		private decimal _syb_qtkc;
		private decimal _syb_qtsr;
		private decimal _syb_sj;
		private decimal _syb_srze;
		private decimal _syb_syfsr;
		private decimal _syb_syfzzc;
		private decimal _syb_zj;
		private string _zcdz;
		private decimal _zcfz_ch;
		private decimal _zcfz_dk;
		private decimal _zcfz_fstz;
		private decimal _zcfz_gb;
		private decimal _zcfz_ldfz;
		private decimal _zcfz_ldzj;
		private decimal _zcfz_qtcc;
		private decimal _zcfz_qtfz;
		private decimal _zcfz_qttz;
		private decimal _zcfz_td;
		private decimal _zcfz_wfplr;
		private decimal _zcfz_wxzc;
		private decimal _zcfz_xdk;
		private decimal _zcfz_xj;
		private decimal _zcfz_yfzk;
		private decimal _zcfz_yszk;
		private decimal _zcfz_zfz;
		private decimal _zcfz_zjcc;
		private decimal _zcfz_zzc;
		private string _zyjydz;
		private string _zyywfw;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// CLSJ
		/// </summary>
		public DateTime CLSJ
		{
			set{ _clsj=value;}
			get{return _clsj;}
		}
		/// <summary>
		/// DRMBHL
		/// </summary>
		public decimal DRMBHL
		{
			set{ _drmbhl=value;}
			get{return _drmbhl;}
		}
		/// <summary>
		/// FDDBR
		/// </summary>
		public string FDDBR
		{
			set{ _fddbr=value;}
			get{return _fddbr;}
		}
		/// <summary>
		/// FDDBRDZ
		/// </summary>
		public string FDDBRDZ
		{
			set{ _fddbrdz=value;}
			get{return _fddbrdz;}
		}
		/// <summary>
		/// ISDSGJ
		/// </summary>
		public int ISDSGJ
		{
			set{ _isdsgj=value;}
			get{return _isdsgj;}
		}
		/// <summary>
		/// ISGLR
		/// </summary>
		public int ISGLR
		{
			set{ _isglr=value;}
			get{return _isglr;}
		}
		/// <summary>
		/// JZBWHB
		/// </summary>
		public string JZBWHB
		{
			set{ _jzbwhb=value;}
			get{return _jzbwhb;}
		}
		/// <summary>
		/// NSNDQ
		/// </summary>
		public DateTime NSNDQ
		{
			set{ _nsndq=value;}
			get{return _nsndq;}
		}
		/// <summary>
		/// NSNDZ
		/// </summary>
		public DateTime NSNDZ
		{
			set{ _nsndz=value;}
			get{return _nsndz;}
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
		/// QYMC
		/// </summary>
		public string QYMC
		{
			set{ _qymc=value;}
			get{return _qymc;}
		}
		/// <summary>
		/// SYB_CB
		/// </summary>
		public decimal SYB_CB
		{
			set{ _syb_cb=value;}
			get{return _syb_cb;}
		}
		/// <summary>
		/// SYB_CZZRSY
		/// </summary>
		public decimal SYB_CZZRSY
		{
			set{ _syb_czzrsy=value;}
			get{return _syb_czzrsy;}
		}
		/// <summary>
		/// SYB_GXHLSR
		/// </summary>
		public decimal SYB_GXHLSR
		{
			set{ _syb_gxhlsr=value;}
			get{return _syb_gxhlsr;}
		}
		/// <summary>
		/// SYB_KJBCZC
		/// </summary>
		public decimal SYB_KJBCZC
		{
			set{ _syb_kjbczc=value;}
			get{return _syb_kjbczc;}
		}
		/// <summary>
		/// SYB_LXSR
		/// </summary>
		public decimal SYB_LXSR
		{
			set{ _syb_lxsr=value;}
			get{return _syb_lxsr;}
		}
		/// <summary>
		/// SYB_LXZC
		/// </summary>
		public decimal SYB_LXZC
		{
			set{ _syb_lxzc=value;}
			get{return _syb_lxzc;}
		}
		/// <summary>
		/// SYB_MLR
		/// </summary>
		public decimal SYB_MLR
		{
			set{ _syb_mlr=value;}
			get{return _syb_mlr;}
		}
		/// <summary>
		/// SYB_NDLRZE
		/// </summary>
		public decimal SYB_NDLRZE
		{
			set{ _syb_ndlrze=value;}
			get{return _syb_ndlrze;}
		}
		/// <summary>
		/// SYB_QTKC
		/// </summary>
		public decimal SYB_QTKC
		{
			set{ _syb_qtkc=value;}
			get{return _syb_qtkc;}
		}
		/// <summary>
		/// SYB_QTSR
		/// </summary>
		public decimal SYB_QTSR
		{
			set{ _syb_qtsr=value;}
			get{return _syb_qtsr;}
		}
		/// <summary>
		/// SYB_SJ
		/// </summary>
		public decimal SYB_SJ
		{
			set{ _syb_sj=value;}
			get{return _syb_sj;}
		}
		/// <summary>
		/// SYB_SRZE
		/// </summary>
		public decimal SYB_SRZE
		{
			set{ _syb_srze=value;}
			get{return _syb_srze;}
		}
		/// <summary>
		/// SYB_SYFSR
		/// </summary>
		public decimal SYB_SYFSR
		{
			set{ _syb_syfsr=value;}
			get{return _syb_syfsr;}
		}
		/// <summary>
		/// SYB_SYFZZC
		/// </summary>
		public decimal SYB_SYFZZC
		{
			set{ _syb_syfzzc=value;}
			get{return _syb_syfzzc;}
		}
		/// <summary>
		/// SYB_ZJ
		/// </summary>
		public decimal SYB_ZJ
		{
			set{ _syb_zj=value;}
			get{return _syb_zj;}
		}
		/// <summary>
		/// ZCDZ
		/// </summary>
		public string ZCDZ
		{
			set{ _zcdz=value;}
			get{return _zcdz;}
		}
		/// <summary>
		/// ZCFZ_CH
		/// </summary>
		public decimal ZCFZ_CH
		{
			set{ _zcfz_ch=value;}
			get{return _zcfz_ch;}
		}
		/// <summary>
		/// ZCFZ_DK
		/// </summary>
		public decimal ZCFZ_DK
		{
			set{ _zcfz_dk=value;}
			get{return _zcfz_dk;}
		}
		/// <summary>
		/// ZCFZ_FSTZ
		/// </summary>
		public decimal ZCFZ_FSTZ
		{
			set{ _zcfz_fstz=value;}
			get{return _zcfz_fstz;}
		}
		/// <summary>
		/// ZCFZ_GB
		/// </summary>
		public decimal ZCFZ_GB
		{
			set{ _zcfz_gb=value;}
			get{return _zcfz_gb;}
		}
		/// <summary>
		/// ZCFZ_LDFZ
		/// </summary>
		public decimal ZCFZ_LDFZ
		{
			set{ _zcfz_ldfz=value;}
			get{return _zcfz_ldfz;}
		}
		/// <summary>
		/// ZCFZ_LDZJ
		/// </summary>
		public decimal ZCFZ_LDZJ
		{
			set{ _zcfz_ldzj=value;}
			get{return _zcfz_ldzj;}
		}
		/// <summary>
		/// ZCFZ_QTCC
		/// </summary>
		public decimal ZCFZ_QTCC
		{
			set{ _zcfz_qtcc=value;}
			get{return _zcfz_qtcc;}
		}
		/// <summary>
		/// ZCFZ_QTFZ
		/// </summary>
		public decimal ZCFZ_QTFZ
		{
			set{ _zcfz_qtfz=value;}
			get{return _zcfz_qtfz;}
		}
		/// <summary>
		/// ZCFZ_QTTZ
		/// </summary>
		public decimal ZCFZ_QTTZ
		{
			set{ _zcfz_qttz=value;}
			get{return _zcfz_qttz;}
		}
		/// <summary>
		/// ZCFZ_TD
		/// </summary>
		public decimal ZCFZ_TD
		{
			set{ _zcfz_td=value;}
			get{return _zcfz_td;}
		}
		/// <summary>
		/// ZCFZ_WFPLR
		/// </summary>
		public decimal ZCFZ_WFPLR
		{
			set{ _zcfz_wfplr=value;}
			get{return _zcfz_wfplr;}
		}
		/// <summary>
		/// ZCFZ_WXZC
		/// </summary>
		public decimal ZCFZ_WXZC
		{
			set{ _zcfz_wxzc=value;}
			get{return _zcfz_wxzc;}
		}
		/// <summary>
		/// ZCFZ_XDK
		/// </summary>
		public decimal ZCFZ_XDK
		{
			set{ _zcfz_xdk=value;}
			get{return _zcfz_xdk;}
		}
		/// <summary>
		/// ZCFZ_XJ
		/// </summary>
		public decimal ZCFZ_XJ
		{
			set{ _zcfz_xj=value;}
			get{return _zcfz_xj;}
		}
		/// <summary>
		/// ZCFZ_YFZK
		/// </summary>
		public decimal ZCFZ_YFZK
		{
			set{ _zcfz_yfzk=value;}
			get{return _zcfz_yfzk;}
		}
		/// <summary>
		/// ZCFZ_YSZK
		/// </summary>
		public decimal ZCFZ_YSZK
		{
			set{ _zcfz_yszk=value;}
			get{return _zcfz_yszk;}
		}
		/// <summary>
		/// ZCFZ_ZFZ
		/// </summary>
		public decimal ZCFZ_ZFZ
		{
			set{ _zcfz_zfz=value;}
			get{return _zcfz_zfz;}
		}
		/// <summary>
		/// ZCFZ_ZJCC
		/// </summary>
		public decimal ZCFZ_ZJCC
		{
			set{ _zcfz_zjcc=value;}
			get{return _zcfz_zjcc;}
		}
		/// <summary>
		/// ZCFZ_ZZC
		/// </summary>
		public decimal ZCFZ_ZZC
		{
			set{ _zcfz_zzc=value;}
			get{return _zcfz_zzc;}
		}
		/// <summary>
		/// ZYJYDZ
		/// </summary>
		public string ZYJYDZ
		{
			set{ _zyjydz=value;}
			get{return _zyjydz;}
		}
		/// <summary>
		/// ZYYWFW
		/// </summary>
		public string ZYYWFW
		{
			set{ _zyywfw=value;}
			get{return _zyywfw;}
		}
		#endregion Model

	}
}
