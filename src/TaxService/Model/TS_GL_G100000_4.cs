using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_GL_G100000_4:实体类
	/// </summary>
	[Serializable]
	public class TS_GL_G100000_4
	{
		public TS_GL_G100000_4()
		{}
		#region Model
		private int _bndzbtqzl400;
		private int _bxh;
		private int _lc;
		/// <summary>
		/// BNDZBTQZL400
		/// </summary>
		public int BNDZBTQZL400
		{
			set{ _bndzbtqzl400=value;}
			get{return _bndzbtqzl400;}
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
