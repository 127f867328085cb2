/*
 * Stores one row of name, code, project and flag values as a settable, serializable record. Every
 * property reads and writes its own field directly, with no checks and no derived values.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// 实体类NonExemptWithholdingReturn 。
	/// </summary>
	[Serializable]
	public class OD_FJMQYSDS_HDZS_YJB_NSSBB1
	{
		public OD_FJMQYSDS_HDZS_YJB_NSSBB1()
		{}
		#region Model
		/// <summary>
		/// BXH and LC are plain ints that start at 0 and are never validated here.
		/// </summary>
		private int _bxh;
		private int _lc;
		private string _nsrmc;
		private string _jmgdqmc;
		private string _jmgdqdm;
		/// <summary>
		/// HYHLX and the three SFXSXDDY values are int? here, while OD_FJMQYSDS_HDZS_NB_NSSBB1
		/// declares fields of the same names as int. A null here has no direct int counterpart, so
		/// moving data between the two classes needs a rule for null.
		/// </summary>
		private int? _hyhlx;
		private string _xmmc;
		private string _xmbh;
		private int? _sfxsxddy_s;
		private int? _sfxsxddy_xdlx;
		private int? _sfxsxddy_f;
		private string _xdmc;
		/// <summary>
		/// BY1 to BY5 are unconstrained strings that begin as null.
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
		public string NSRMC
		{
			set{ _nsrmc=value;}
			get{return _nsrmc;}
		}
		public string JMGDQMC
		{
			set{ _jmgdqmc=value;}
			get{return _jmgdqmc;}
		}
		public string JMGDQDM
		{
			set{ _jmgdqdm=value;}
			get{return _jmgdqdm;}
		}
		public int? HYHLX
		{
			set{ _hyhlx=value;}
			get{return _hyhlx;}
		}
		public string XMMC
		{
			set{ _xmmc=value;}
			get{return _xmmc;}
		}
		public string XMBH
		{
			set{ _xmbh=value;}
			get{return _xmbh;}
		}
		public int? SFXSXDDY_S
		{
			set{ _sfxsxddy_s=value;}
			get{return _sfxsxddy_s;}
		}
		public int? SFXSXDDY_XDLX
		{
			set{ _sfxsxddy_xdlx=value;}
			get{return _sfxsxddy_xdlx;}
		}
		public int? SFXSXDDY_F
		{
			set{ _sfxsxddy_f=value;}
			get{return _sfxsxddy_f;}
		}
		public string XDMC
		{
			set{ _xdmc=value;}
			get{return _xdmc;}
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
