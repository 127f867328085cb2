using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ
	{
		public OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bqcpclbn;
		private decimal _bqcpclsn;
		private decimal _bqcpxlbn;
		private decimal _bqcpxlsn;
		private decimal _ckxssrbn;
		private decimal _ckxssrsn;
		private string _cpmcdm;
		private decimal _cpxsjgbn;
		private decimal _cpxsjgsn;
		private string _jldw;
		private decimal _msxssrbn;
		private decimal? _msxssrsn;
		private decimal _qccpkclbn;
		private decimal _qccpkclsn;
		private decimal _qmcpkclbn;
		private decimal _qmcpkclsn;
		private decimal _xssrbn;
		private decimal _xssrsn;
		private decimal? _ynsssrbn;
		private decimal _ynsssrsn;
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
		/// BQCPCLBN
		/// </summary>
		public decimal BQCPCLBN
		{
			set{ _bqcpclbn=value;}
			get{return _bqcpclbn;}
		}
		/// <summary>
		/// BQCPCLSN
		/// </summary>
		public decimal BQCPCLSN
		{
			set{ _bqcpclsn=value;}
			get{return _bqcpclsn;}
		}
		/// <summary>
		/// BQCPXLBN
		/// </summary>
		public decimal BQCPXLBN
		{
			set{ _bqcpxlbn=value;}
			get{return _bqcpxlbn;}
		}
		/// <summary>
		/// BQCPXLSN
		/// </summary>
		public decimal BQCPXLSN
		{
			set{ _bqcpxlsn=value;}
			get{return _bqcpxlsn;}
		}
		/// <summary>
		/// CKXSSRBN
		/// </summary>
		public decimal CKXSSRBN
		{
			set{ _ckxssrbn=value;}
			get{return _ckxssrbn;}
		}
		/// <summary>
		/// CKXSSRSN
		/// </summary>
		public decimal CKXSSRSN
		{
			set{ _ckxssrsn=value;}
			get{return _ckxssrsn;}
		}
		/// <summary>
		/// CPMCDM
		/// </summary>
		public string CPMCDM
		{
			set{ _cpmcdm=value;}
			get{return _cpmcdm;}
		}
		/// <summary>
		/// CPXSJGBN
		/// </summary>
		public decimal CPXSJGBN
		{
			set{ _cpxsjgbn=value;}
			get{return _cpxsjgbn;}
		}
		/// <summary>
		/// CPXSJGSN
		/// </summary>
		public decimal CPXSJGSN
		{
			set{ _cpxsjgsn=value;}
			get{return _cpxsjgsn;}
		}
		/// <summary>
		/// JLDW
		/// </summary>
		public string JLDW
		{
			set{ _jldw=value;}
			get{return _jldw;}
		}
		/// <summary>
		/// MSXSSRBN
		/// </summary>
		public decimal MSXSSRBN
		{
			set{ _msxssrbn=value;}
			get{return _msxssrbn;}
		}
		/// <summary>
		/// MSXSSRSN
		/// </summary>
		public decimal? MSXSSRSN
		{
			set{ _msxssrsn=value;}
			get{return _msxssrsn;}
		}
		/// <summary>
		/// QCCPKCLBN
		/// </summary>
		public decimal QCCPKCLBN
		{
			set{ _qccpkclbn=value;}
			get{return _qccpkclbn;}
		}
		/// <summary>
		/// QCCPKCLSN
		/// </summary>
		public decimal QCCPKCLSN
		{
			set{ _qccpkclsn=value;}
			get{return _qccpkclsn;}
		}
		/// <summary>
		/// QMCPKCLBN
		/// </summary>
		public decimal QMCPKCLBN
		{
			set{ _qmcpkclbn=value;}
			get{return _qmcpkclbn;}
		}
		/// <summary>
		/// QMCPKCLSN
		/// </summary>
		public decimal QMCPKCLSN
		{
			set{ _qmcpkclsn=value;}
			get{return _qmcpkclsn;}
		}
		/// <summary>
		/// XSSRBN
		/// </summary>
		public decimal XSSRBN
		{
			set{ _xssrbn=value;}
			get{return _xssrbn;}
		}
		/// <summary>
		/// XSSRSN
		/// </summary>
		public decimal XSSRSN
		{
			set{ _xssrsn=value;}
			get{return _xssrsn;}
		}
		/// <summary>
		/// YNSSSRBN
		/// </summary>
		public decimal? YNSSSRBN
		{
			set{ _ynsssrbn=value;}
			get{return _ynsssrbn;}
		}
		/// <summary>
		/// YNSSSRSN
		/// </summary>
		public decimal YNSSSRSN
		{
			set{ _ynsssrsn=value;}
			get{return _ynsssrsn;}
		}
		#endregion Model

	}
}
