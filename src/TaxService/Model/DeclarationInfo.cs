using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// DeclarationInfo:实体类
	/// </summary>
	[Serializable]
	public class DeclarationInfo
	{
		public DeclarationInfo()
		{}
		#region Model
		private string _bdnr;
		private string _bdqk;
		private int _bxh;
		private decimal _ckmdtxse;
		private decimal _ckmsxse;
		private DateTime _cltimestamp;
		private string _clycdm;
		private string _csbz;
		private string _csqk;
		private string _djxh;
		private string _djzclx_dm;
		private string _fkbz;
		private string _fknote;
		private string _fksj;
		private string _hy_dm;
		private decimal _jmse;
		private decimal _jmsr;
		private string _jmzt;
		private string _jzpath;
		private string _kkbz;
		private decimal _kkje;
		private string _kkjg;
		private string _kkzh;
		private DateTime _lrrq;
		private decimal _msxse;
		private string _nsrsbh;
		private string _pbbd_bz;
		private string _pbbd_ms;
		private string _pbbd_nr;
		private string _pzzl_dm;
		private decimal _qbxssr;
		private string _qjlsh;
		private decimal _qmlds;
		private DateTime? _qssq;
		private string _qzsb;
		private int _sbbz;
		private string _sbfs_dm;
		private DateTime _sbrq;
		private string _sssq;
		private string _swjg_dm;
		private int _szlb;
		private DateTime _xgrq;
		private string _xmdm;
		private decimal _ybtse;
		private string _yhmc;
		private decimal _yjse;
		private decimal _ynse;
		private decimal _ysxssr;
		private string _yxbz;
		private string _yzpzxh;
		private string _zgswry_dm;
		private string _zsxm_dm;
		private DateTime? _zzsq;
		/// <summary>
		/// BDNR
		/// </summary>
		public string BDNR
		{
			set{ _bdnr=value;}
			get{return _bdnr;}
		}
		/// <summary>
		/// BDQK
		/// </summary>
		public string BDQK
		{
			set{ _bdqk=value;}
			get{return _bdqk;}
		}
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// CKMDTXSE
		/// </summary>
		public decimal CKMDTXSE
		{
			set{ _ckmdtxse=value;}
			get{return _ckmdtxse;}
		}
		/// <summary>
		/// CKMSXSE
		/// </summary>
		public decimal CKMSXSE
		{
			set{ _ckmsxse=value;}
			get{return _ckmsxse;}
		}
		/// <summary>
		/// CLTIMESTAMP
		/// </summary>
		public DateTime CLTIMESTAMP
		{
			set{ _cltimestamp=value;}
			get{return _cltimestamp;}
		}
		/// <summary>
		/// CLYCDM
		/// </summary>
		public string CLYCDM
		{
			set{ _clycdm=value;}
			get{return _clycdm;}
		}
		/// <summary>
		/// CSBZ
		/// </summary>
		public string CSBZ
		{
			set{ _csbz=value;}
			get{return _csbz;}
		}
		/// <summary>
		/// CSQK
		/// </summary>
		public string CSQK
		{
			set{ _csqk=value;}
			get{return _csqk;}
		}
		/// <summary>
		/// DJXH
		/// </summary>
		public string DJXH
		{
			set{ _djxh=value;}
			get{return _djxh;}
		}
		/// <summary>
		/// DJZCLX_DM
		/// </summary>
		public string DJZCLX_DM
		{
			set{ _djzclx_dm=value;}
			get{return _djzclx_dm;}
		}
		/// <summary>
		/// FKBZ
		/// </summary>
		public string FKBZ
		{
			set{ _fkbz=value;}
			get{return _fkbz;}
		}
		/// <summary>
		/// FKNOTE
		/// </summary>
		public string FKNOTE
		{
			set{ _fknote=value;}
			get{return _fknote;}
		}
		/// <summary>
		/// FKSJ
		/// </summary>
		public string FKSJ
		{
			set{ _fksj=value;}
			get{return _fksj;}
		}
		/// <summary>
		/// HY_DM
		/// </summary>
		public string HY_DM
		{
			set{ _hy_dm=value;}
			get{return _hy_dm;}
		}
		/// <summary>
		/// JMSE
		/// </summary>
		public decimal JMSE
		{
			set{ _jmse=value;}
			get{return _jmse;}
		}
		/// <summary>
		/// JMSR
		/// </summary>
		public decimal JMSR
		{
			set{ _jmsr=value;}
			get{return _jmsr;}
		}
		/// <summary>
		/// JMZT
		/// </summary>
		public string JMZT
		{
			set{ _jmzt=value;}
			get{return _jmzt;}
		}
		/// <summary>
		/// JZPath
		/// </summary>
		public string JZPath
		{
			set{ _jzpath=value;}
			get{return _jzpath;}
		}
		/// <summary>
		/// KKBZ
		/// </summary>
		public string KKBZ
		{
			set{ _kkbz=value;}
			get{return _kkbz;}
		}
		/// <summary>
		/// KKJE
		/// </summary>
		public decimal KKJE
		{
			set{ _kkje=value;}
			get{return _kkje;}
		}
		/// <summary>
		/// KKJG
		/// </summary>
		public string KKJG
		{
			set{ _kkjg=value;}
			get{return _kkjg;}
		}
		/// <summary>
		/// KKZH
		/// </summary>
		public string KKZH
		{
			set{ _kkzh=value;}
			get{return _kkzh;}
		}
		/// <summary>
		/// LRRQ
		/// </summary>
		public DateTime LRRQ
		{
			set{ _lrrq=value;}
			get{return _lrrq;}
		}
		/// <summary>
		/// MSXSE
		/// </summary>
		public decimal MSXSE
		{
			set{ _msxse=value;}
			get{return _msxse;}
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
		/// PBBD_BZ
		/// </summary>
		public string PBBD_BZ
		{
			set{ _pbbd_bz=value;}
			get{return _pbbd_bz;}
		}
		/// <summary>
		/// PBBD_MS
		/// </summary>
		public string PBBD_MS
		{
			set{ _pbbd_ms=value;}
			get{return _pbbd_ms;}
		}
		/// <summary>
		/// PBBD_NR
		/// </summary>
		public string PBBD_NR
		{
			set{ _pbbd_nr=value;}
			get{return _pbbd_nr;}
		}
		/// <summary>
		/// PZZL_DM
		/// </summary>
		public string PZZL_DM
		{
			set{ _pzzl_dm=value;}
			get{return _pzzl_dm;}
		}
		/// <summary>
		/// QBXSSR
		/// </summary>
		public decimal QBXSSR
		{
			set{ _qbxssr=value;}
			get{return _qbxssr;}
		}
		/// <summary>
		/// QJLSH
		/// </summary>
		public string QJLSH
		{
			set{ _qjlsh=value;}
			get{return _qjlsh;}
		}
		/// <summary>
		/// QMLDS
		/// </summary>
		public decimal QMLDS
		{
			set{ _qmlds=value;}
			get{return _qmlds;}
		}
		/// <summary>
		/// QSSQ
		/// </summary>
		public DateTime? QSSQ
		{
			set{ _qssq=value;}
			get{return _qssq;}
		}
		/// <summary>
		/// QZSB
		/// </summary>
		public string QZSB
		{
			set{ _qzsb=value;}
			get{return _qzsb;}
		}
		/// <summary>
		/// SBBZ
		/// </summary>
		public int SBBZ
		{
			set{ _sbbz=value;}
			get{return _sbbz;}
		}
		/// <summary>
		/// SBFS_DM
		/// </summary>
		public string SBFS_DM
		{
			set{ _sbfs_dm=value;}
			get{return _sbfs_dm;}
		}
		/// <summary>
		/// SBRQ
		/// </summary>
		public DateTime SBRQ
		{
			set{ _sbrq=value;}
			get{return _sbrq;}
		}
		/// <summary>
		/// SSSQ
		/// </summary>
		public string SSSQ
		{
			set{ _sssq=value;}
			get{return _sssq;}
		}
		/// <summary>
		/// SWJG_DM
		/// </summary>
		public string SWJG_DM
		{
			set{ _swjg_dm=value;}
			get{return _swjg_dm;}
		}
		/// <summary>
		/// SZLB
		/// </summary>
		public int SZLB
		{
			set{ _szlb=value;}
			get{return _szlb;}
		}
		/// <summary>
		/// XGRQ
		/// </summary>
		public DateTime XGRQ
		{
			set{ _xgrq=value;}
			get{return _xgrq;}
		}
		/// <summary>
		/// XMDM
		/// </summary>
		public string XMDM
		{
			set{ _xmdm=value;}
			get{return _xmdm;}
		}
		/// <summary>
		/// YBTSE
		/// </summary>
		public decimal YBTSE
		{
			set{ _ybtse=value;}
			get{return _ybtse;}
		}
		/// <summary>
		/// YHMC
		/// </summary>
		public string YHMC
		{
			set{ _yhmc=value;}
			get{return _yhmc;}
		}
		/// <summary>
		/// YJSE
		/// </summary>
		public decimal YJSE
		{
			set{ _yjse=value;}
			get{return _yjse;}
		}
		/// <summary>
		/// YNSE
		/// </summary>
		public decimal YNSE
		{
			set{ _ynse=value;}
			get{return _ynse;}
		}
		/// <summary>
		/// YSXSSR
		/// </summary>
		public decimal YSXSSR
		{
			set{ _ysxssr=value;}
			get{return _ysxssr;}
		}
		/// <summary>
		/// YXBZ
		/// </summary>
		public string YXBZ
		{
			set{ _yxbz=value;}
			get{return _yxbz;}
		}
		/// <summary>
		/// YZPZXH
		/// </summary>
		public string YZPZXH
		{
			set{ _yzpzxh=value;}
			get{return _yzpzxh;}
		}
		/// <summary>
		/// ZGSWRY_DM
		/// </summary>
		public string ZGSWRY_DM
		{
			set{ _zgswry_dm=value;}
			get{return _zgswry_dm;}
		}
		/// <summary>
		/// ZSXM_DM
		/// </summary>
		public string ZSXM_DM
		{
			set{ _zsxm_dm=value;}
			get{return _zsxm_dm;}
		}
		/// <summary>
		/// ZZSQ
		/// </summary>
		public DateTime? ZZSQ
		{
			set{ _zzsq=value;}
			get{return _zzsq;}
		}
		#endregion Model
	}
}
