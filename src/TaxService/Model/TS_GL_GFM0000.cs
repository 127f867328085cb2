using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_GL_GFM0000:实体类
	/// </summary>
	[Serializable]
	public class TS_GL_GFM0000
	{
		public TS_GL_GFM0000()
		{}
		#region Model
		private int _bxh;
		private string _cvalue;
		private int _lc;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// CValue
		/// </summary>
		public string CValue
		{
			set{ _cvalue=value;}
			get{return _cvalue;}
		}
		/// <summary>
		/// LC
		/// </summary>
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		#endregion Model
	}
}
