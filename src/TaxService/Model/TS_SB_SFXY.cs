using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_SB_SFXY:实体类
	/// </summary>
	[Serializable]
	public class TS_SB_SFXY
	{
		public TS_SB_SFXY()
		{}
		#region Model
		private string _djxh;
		private string _dsqt;
		private object _dssbf;
		private object _dssz;
		private string _gsqt;
		private string _gssz;
		private string _jkzh;
		private string _jkzhmc;
		private string _nsrsbh;
		private string _sfxyh;
		/// <summary>
		/// djxh
		/// </summary>
		public string djxh
		{
			set{ _djxh=value;}
			get{return _djxh;}
		}
		/// <summary>
		/// dsqt
		/// </summary>
		public string dsqt
		{
			set{ _dsqt=value;}
			get{return _dsqt;}
		}
		/// <summary>
		/// dssbf: "1" or "0", bound by the check box column of 三方协议设置; Mono writes a ticked box's bool
		/// unconverted (.NET writes the column's TrueValue "1" or FalseValue "0"), which a string refused, so it is kept as that text
		/// </summary>
		public object dssbf
		{
			set{ _dssbf=value is bool ? ((bool)value ? "1" : "0") : value;}
			get{return _dssbf;}
		}
		/// <summary>
		/// dssz: "1" or "0", bound by the check box column of 三方协议设置; Mono writes a ticked box's bool
		/// unconverted (.NET writes the column's TrueValue "1" or FalseValue "0"), which a string refused, so it is kept as that text
		/// </summary>
		public object dssz
		{
			set{ _dssz=value is bool ? ((bool)value ? "1" : "0") : value;}
			get{return _dssz;}
		}
		/// <summary>
		/// gsqt
		/// </summary>
		public string gsqt
		{
			set{ _gsqt=value;}
			get{return _gsqt;}
		}
		/// <summary>
		/// gssz
		/// </summary>
		public string gssz
		{
			set{ _gssz=value;}
			get{return _gssz;}
		}
		/// <summary>
		/// jkzh
		/// </summary>
		public string jkzh
		{
			set{ _jkzh=value;}
			get{return _jkzh;}
		}
		/// <summary>
		/// jkzhmc
		/// </summary>
		public string jkzhmc
		{
			set{ _jkzhmc=value;}
			get{return _jkzhmc;}
		}
		/// <summary>
		/// nsrsbh
		/// </summary>
		public string nsrsbh
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		/// <summary>
		/// sfxyh
		/// </summary>
		public string sfxyh
		{
			set{ _sfxyh=value;}
			get{return _sfxyh;}
		}
		#endregion Model
	}
}
