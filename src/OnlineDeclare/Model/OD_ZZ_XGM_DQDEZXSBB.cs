/*
 * Holds one row as a serializable object of get/set properties over private fields: two int keys,
 * paired name and code strings, nullable amounts, a nullable date range and five spare BY strings.
 * Nothing is validated or computed, and every value is stored as set.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_XGM_DQDEZXSBB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_XGM_DQDEZXSBB
	{
		public OD_ZZ_XGM_DQDEZXSBB()
		{}
		#region Model
		private int _bxh;
		private int  _lc;
		/// <summary>
		/// Each name string (ZSXM, ZSPM, ZSZM, JMXZ) has a matching DM string, but the pairs are
		/// separate properties. Keeping a name and its code in step falls to whoever sets them.
		/// </summary>
		private string _zsxm;
		private string _zsxmdm;
		private string _zspm;
		private string _zspmdm;
		private string _zszm;
		private string _zszmdm;
		/// <summary>
		/// Amounts are decimal?, so null stays distinct from 0. Adding a null to a number in C#
		/// gives null, so sums over these need HasValue checks or GetValueOrDefault.
		/// </summary>
		private decimal? _ysx;
		private decimal? _jsyj;
		/// <summary>
		/// SKSSQQ and SKSSQZ are independent nullable dates, and either may be null. No check keeps
		/// SKSSQQ on or before SKSSQZ.
		/// </summary>
		private DateTime? _skssqq;
		private DateTime? _skssqz;
		private decimal? _hdjsyj;
		/// <summary>
		/// SLZSL is a decimal with no range check; whether it holds a fraction or a percentage is
		/// not fixed by this class.
		/// </summary>
		private decimal? _slzsl;
		/// <summary>
		/// BQYNSE, JMSE, BQYJSE and BQYBTSE are stored as
		/// entered, not derived from one another here.
		/// </summary>
		private decimal? _bqynse;
		/// <summary>
		/// HDYNSE and HDJSYJ sit beside BQYNSE and JSYJ as separate values, and setting one does
		/// not replace the other.
		/// </summary>
		private decimal? _hdynse;
		private string _jmxz;
		private string _jmxzdm;
		private decimal? _jmse;
		private decimal? _bqyjse;
		private decimal? _bqybtse;
		/// <summary>
		/// XFSLB is a free string, not validated against a list.
		/// </summary>
		private string _xfslb;
		/// <summary>
		/// BY1 to BY5 are unchecked strings that stay null unless set.
		/// </summary>
		private string _by1;
		private string _by2;
		private string _by3;
		private string _by4;
		private string _by5;
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public string ZSXM
		{
			set{ _zsxm=value;}
			get{return _zsxm;}
		}
		public string ZSXMDM
		{
			set{ _zsxmdm=value;}
			get{return _zsxmdm;}
		}
		public string ZSPM
		{
			set{ _zspm=value;}
			get{return _zspm;}
		}
		public string ZSPMDM
		{
			set{ _zspmdm=value;}
			get{return _zspmdm;}
		}
		public string ZSZM
		{
			set{ _zszm=value;}
			get{return _zszm;}
		}
		public string ZSZMDM
		{
			set{ _zszmdm=value;}
			get{return _zszmdm;}
		}
		public decimal? YSX
		{
			set{ _ysx=value;}
			get{return _ysx;}
		}
		public decimal? JSYJ
		{
			set{ _jsyj=value;}
			get{return _jsyj;}
		}
		public DateTime? SKSSQQ
		{
			set{ _skssqq=value;}
			get{return _skssqq;}
		}
		public DateTime? SKSSQZ
		{
			set{ _skssqz=value;}
			get{return _skssqz;}
		}
		public decimal? HDJSYJ
		{
			set{ _hdjsyj=value;}
			get{return _hdjsyj;}
		}
		public decimal? SLZSL
		{
			set{ _slzsl=value;}
			get{return _slzsl;}
		}
		public decimal? BQYNSE
		{
			set{ _bqynse=value;}
			get{return _bqynse;}
		}
		public decimal? HDYNSE
		{
			set{ _hdynse=value;}
			get{return _hdynse;}
		}
		public string JMXZ
		{
			set{ _jmxz=value;}
			get{return _jmxz;}
		}
		public string JMXZDM
		{
			set{ _jmxzdm=value;}
			get{return _jmxzdm;}
		}
		public decimal? JMSE
		{
			set{ _jmse=value;}
			get{return _jmse;}
		}
		public decimal? BQYJSE
		{
			set{ _bqyjse=value;}
			get{return _bqyjse;}
		}
		public decimal? BQYBTSE
		{
			set{ _bqybtse=value;}
			get{return _bqybtse;}
		}
		public string XFSLB
		{
			set{ _xfslb=value;}
			get{return _xfslb;}
		}
		public string BY1
		{
			set{ _by1=value;}
			get{return _by1;}
		}
		public string BY2
		{
			set{ _by2=value;}
			get{return _by2;}
		}
		public string BY3
		{
			set{ _by3=value;}
			get{return _by3;}
		}
		public string BY4
		{
			set{ _by4=value;}
			get{return _by4;}
		}
		public string BY5
		{
			set{ _by5=value;}
			get{return _by5;}
		}

		#endregion Model

	}
}
