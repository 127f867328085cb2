using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_SB_SBXX:实体类
	/// </summary>
	[Serializable]
	public class TS_SB_SBXX
	{
		public TS_SB_SBXX()
		{}
		#region Model
		private int _sbbz;
		private int _bxh;
		private string _djxh;
		private string _kkbz;
		private decimal _kkje;
		private string _nsrsbh;
		private string _pzzl_dm;
		private decimal _qssq;
		private string _sssq;
		private string _zsxm_dm;
		private decimal _zzsq;
		private string _xmdm;
		private string _szlb;
		/// <summary>
		/// SBBZ
		/// </summary>
		public int SBBZ
		{
			set{ _sbbz=value;}
			get{return _sbbz;}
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
		/// DJXH
		/// </summary>
		public string DJXH
		{
			set{ _djxh=value;}
			get{return _djxh;}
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
		/// NSRSBH
		/// </summary>
		public string NSRSBH
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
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
		/// QSSQ
		/// </summary>
		public decimal QSSQ
		{
			set{ _qssq=value;}
			get{return _qssq;}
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
		public decimal ZZSQ
		{
			set{ _zzsq=value;}
			get{return _zzsq;}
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
		/// SZLB
		/// </summary>
		public string SZLB
		{
			set{ _szlb=value;}
			get{return _szlb;}
		}
		#endregion Model
	}
}
