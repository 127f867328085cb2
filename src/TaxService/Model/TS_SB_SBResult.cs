using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_SB_SBResult:实体类
	/// </summary>
	[Serializable]
	public class TS_SB_SBResult
	{
		public TS_SB_SBResult()
		{}
		#region Model
		private string _bsm;
		private string _lc;
		private string _shgx;
		private string _gzms;
		/// <summary>
		/// BSM
		/// </summary>
		public string BSM
		{
			set{ _bsm=value;}
			get{return _bsm;}
		}
		/// <summary>
		/// LC
		/// </summary>
		public string LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// SHGX
		/// </summary>
		public string SHGX
		{
			set{ _shgx=value;}
			get{return _shgx;}
		}
		/// <summary>
		/// GZMS
		/// </summary>
		public string GZMS
		{
			set{ _gzms=value;}
			get{return _gzms;}
		}
		#endregion Model
	}
}
