using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SDS_KJQYSDSBGB3:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SDS_KJQYSDSBGB3
	{
		public OD_SDS_KJQYSDSBGB3()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private DateTime? _bcsbsdqdrq;
		private string _bkjnsrmc;
		private string _bkjnsrsbh;
		private string _by2;
		private string _gnsfyhxm;
		private string _htbh;
		private string _htbzmc;
		private string _htdjbh;
		private string _htmc;
		private decimal _htzje;
		private DateTime? _htzxqssj;
		private DateTime? _htzxzzsj;
		private string _jmgdqmc;
		private string _qtlxdmc;
		private string _sbsdlxmc;
		private string _sfxsgnsfyh;
		private string _sfxsqtxddy;
		private string _sfxsssxddy;
		private int _sfzfbz;
		private string _syssxdtk;
		private string _zjmcdzy;
		private string _zjmcdzz;
		private string _zjmgmcy;
		private string _zjmgmcz;
		private string _zqjmgnsrsbh;
		private string _zzgjnmcy;
		private string _zzgjnmcz;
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
		/// BCSBSDQDRQ
		/// </summary>
		public DateTime? BCSBSDQDRQ
		{
			set{ _bcsbsdqdrq=value;}
			get{return _bcsbsdqdrq;}
		}
		/// <summary>
		/// BKJNSRMC
		/// </summary>
		public string BKJNSRMC
		{
			set{ _bkjnsrmc=value;}
			get{return _bkjnsrmc;}
		}
		/// <summary>
		/// BKJNSRSBH
		/// </summary>
		public string BKJNSRSBH
		{
			set{ _bkjnsrsbh=value;}
			get{return _bkjnsrsbh;}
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
		/// GNSFYHXM
		/// </summary>
		public string GNSFYHXM
		{
			set{ _gnsfyhxm=value;}
			get{return _gnsfyhxm;}
		}
		/// <summary>
		/// HTBH
		/// </summary>
		public string HTBH
		{
			set{ _htbh=value;}
			get{return _htbh;}
		}
		/// <summary>
		/// HTBZMC
		/// </summary>
		public string HTBZMC
		{
			set{ _htbzmc=value;}
			get{return _htbzmc;}
		}
		/// <summary>
		/// HTDJBH
		/// </summary>
		public string HTDJBH
		{
			set{ _htdjbh=value;}
			get{return _htdjbh;}
		}
		/// <summary>
		/// HTMC
		/// </summary>
		public string HTMC
		{
			set{ _htmc=value;}
			get{return _htmc;}
		}
		/// <summary>
		/// HTZJE
		/// </summary>
		public decimal HTZJE
		{
			set{ _htzje=value;}
			get{return _htzje;}
		}
		/// <summary>
		/// HTZXQSSJ
		/// </summary>
		public DateTime? HTZXQSSJ
		{
			set{ _htzxqssj=value;}
			get{return _htzxqssj;}
		}
		/// <summary>
		/// HTZXZZSJ
		/// </summary>
		public DateTime? HTZXZZSJ
		{
			set{ _htzxzzsj=value;}
			get{return _htzxzzsj;}
		}
		/// <summary>
		/// JMGDQMC
		/// </summary>
		public string JMGDQMC
		{
			set{ _jmgdqmc=value;}
			get{return _jmgdqmc;}
		}
		/// <summary>
		/// QTLXDMC
		/// </summary>
		public string QTLXDMC
		{
			set{ _qtlxdmc=value;}
			get{return _qtlxdmc;}
		}
		/// <summary>
		/// SBSDLXMC
		/// </summary>
		public string SBSDLXMC
		{
			set{ _sbsdlxmc=value;}
			get{return _sbsdlxmc;}
		}
		/// <summary>
		/// SFXSGNSFYH
		/// </summary>
		public string SFXSGNSFYH
		{
			set{ _sfxsgnsfyh=value;}
			get{return _sfxsgnsfyh;}
		}
		/// <summary>
		/// SFXSQTXDDY
		/// </summary>
		public string SFXSQTXDDY
		{
			set{ _sfxsqtxddy=value;}
			get{return _sfxsqtxddy;}
		}
		/// <summary>
		/// SFXSSSXDDY
		/// </summary>
		public string SFXSSSXDDY
		{
			set{ _sfxsssxddy=value;}
			get{return _sfxsssxddy;}
		}
		/// <summary>
		/// SFZFBZ
		/// </summary>
		public int SFZFBZ
		{
			set{ _sfzfbz=value;}
			get{return _sfzfbz;}
		}
		/// <summary>
		/// SYSSXDTK
		/// </summary>
		public string SYSSXDTK
		{
			set{ _syssxdtk=value;}
			get{return _syssxdtk;}
		}
		/// <summary>
		/// ZJMCDZY
		/// </summary>
		public string ZJMCDZY
		{
			set{ _zjmcdzy=value;}
			get{return _zjmcdzy;}
		}
		/// <summary>
		/// ZJMCDZZ
		/// </summary>
		public string ZJMCDZZ
		{
			set{ _zjmcdzz=value;}
			get{return _zjmcdzz;}
		}
		/// <summary>
		/// ZJMGMCY
		/// </summary>
		public string ZJMGMCY
		{
			set{ _zjmgmcy=value;}
			get{return _zjmgmcy;}
		}
		/// <summary>
		/// ZJMGMCZ
		/// </summary>
		public string ZJMGMCZ
		{
			set{ _zjmgmcz=value;}
			get{return _zjmgmcz;}
		}
		/// <summary>
		/// ZQJMGNSRSBH
		/// </summary>
		public string ZQJMGNSRSBH
		{
			set{ _zqjmgnsrsbh=value;}
			get{return _zqjmgnsrsbh;}
		}
		/// <summary>
		/// ZZGJNMCY
		/// </summary>
		public string ZZGJNMCY
		{
			set{ _zzgjnmcy=value;}
			get{return _zzgjnmcy;}
		}
		/// <summary>
		/// ZZGJNMCZ
		/// </summary>
		public string ZZGJNMCZ
		{
			set{ _zzgjnmcz=value;}
			get{return _zzgjnmcz;}
		}
		#endregion Model

	}
}
