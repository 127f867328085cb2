using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_DKDJ_29901001:实体类
	/// </summary>
	[Serializable]
	public class TS_DKDJ_29901001
	{
		public TS_DKDJ_29901001()
		{}
		#region Model
		private int _bxh;
		private decimal _ccxmbz;
		private string _dkdjxm;
		private decimal _dkdjynse;
		private decimal _jmse;
		private decimal _jsyj;
		private int _lc;
		private decimal _sdkdjse;
		private decimal _sl;
		private string _sqq;
		private string _sqz;
		private string _zspm;
		private string _zsxm;
		private string _zszm;
		/// <summary>
		/// bxh
		/// </summary>
		public int bxh
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// ccxmbz
		/// </summary>
		public decimal ccxmbz
		{
			set{ _ccxmbz=value;}
			get{return _ccxmbz;}
		}
		/// <summary>
		/// dkdjxm
		/// </summary>
		public string dkdjxm
		{
			set{ _dkdjxm=value;}
			get{return _dkdjxm;}
		}
		/// <summary>
		/// dkdjynse
		/// </summary>
		public decimal dkdjynse
		{
			set{ _dkdjynse=value;}
			get{return _dkdjynse;}
		}
		/// <summary>
		/// jmse
		/// </summary>
		public decimal jmse
		{
			set{ _jmse=value;}
			get{return _jmse;}
		}
		/// <summary>
		/// jsyj
		/// </summary>
		public decimal jsyj
		{
			set{ _jsyj=value;}
			get{return _jsyj;}
		}
		/// <summary>
		/// lc
		/// </summary>
		public int lc
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// sdkdjse
		/// </summary>
		public decimal sdkdjse
		{
			set{ _sdkdjse=value;}
			get{return _sdkdjse;}
		}
		/// <summary>
		/// sl
		/// </summary>
		public decimal sl
		{
			set{ _sl=value;}
			get{return _sl;}
		}
		/// <summary>
		/// sqq
		/// </summary>
		public string sqq
		{
			set{ _sqq=value;}
			get{return _sqq;}
		}
		/// <summary>
		/// sqz
		/// </summary>
		public string sqz
		{
			set{ _sqz=value;}
			get{return _sqz;}
		}
		/// <summary>
		/// zspm
		/// </summary>
		public string zspm
		{
			set{ _zspm=value;}
			get{return _zspm;}
		}
		/// <summary>
		/// zsxm
		/// </summary>
		public string zsxm
		{
			set{ _zsxm=value;}
			get{return _zsxm;}
		}
		/// <summary>
		/// zszm
		/// </summary>
		public string zszm
		{
			set{ _zszm=value;}
			get{return _zszm;}
		}
		#endregion Model
	}
}
