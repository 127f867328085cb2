/*
 * Holds one row of two int keys and four strings in a serializable object of get/set properties,
 * with no checks.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// ZZ_YJ_0
	/// </summary>
	[Serializable]
	public class OD_ZZ_YJ_0
	{
		public OD_ZZ_YJ_0()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		/// <summary>
		/// The four strings start as "0" rather than null, so strings that were never set read "0".
		/// Setting null still stores null.
		/// </summary>
		private string _sfybjsff="0";
		private string _xmbh="0";
		private string _xmmc="0";
		private string _xmdz="0";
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
		public string SFYBJSFF
		{
			set{ _sfybjsff=value;}
			get{return _sfybjsff;}
		}
		public string XMBH
		{
			set{ _xmbh=value;}
			get{return _xmbh;}
		}
		public string XMMC
		{
			set{ _xmmc=value;}
			get{return _xmmc;}
		}
		public string XMDZ
		{
			set{ _xmdz=value;}
			get{return _xmdz;}
		}
		#endregion Model

	}
}
