using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_DKDJMX_29901002:实体类
	/// </summary>
	[Serializable]
	public class TS_DKDJMX_29901002
	{
		public TS_DKDJMX_29901002()
		{}
		#region Model
		private int _bxh;
		private string _ccxm;
		private decimal _ccxmbz;
		private string _djxh;
		private string _dkdjbs;
		private string _dkdjxm;
		private decimal _dkdjynse;
		private decimal _jmse;
		private string _jmsxm;
		private string _jmxzdm;
		private decimal _jsyj;
		private int _lc;
		private string _mc;
		private string _pzxh;
		private string _sbh;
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
		/// ccxm
		/// </summary>
		public string ccxm
		{
			set{ _ccxm=value;}
			get{return _ccxm;}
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
		/// djxh
		/// </summary>
		public string djxh
		{
			set{ _djxh=value;}
			get{return _djxh;}
		}
		/// <summary>
		/// dkdjbs
		/// </summary>
		public string dkdjbs
		{
			set{ _dkdjbs=value;}
			get{return _dkdjbs;}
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
		/// jmsxm
		/// </summary>
		public string jmsxm
		{
			set{ _jmsxm=value;}
			get{return _jmsxm;}
		}
		/// <summary>
		/// jmxzdm
		/// </summary>
		public string jmxzdm
		{
			set{ _jmxzdm=value;}
			get{return _jmxzdm;}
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
		/// mc
		/// </summary>
		public string mc
		{
			set{ _mc=value;}
			get{return _mc;}
		}
		/// <summary>
		/// pzxh
		/// </summary>
		public string pzxh
		{
			set{ _pzxh=value;}
			get{return _pzxh;}
		}
		/// <summary>
		/// sbh
		/// </summary>
		public string sbh
		{
			set{ _sbh=value;}
			get{return _sbh;}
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
