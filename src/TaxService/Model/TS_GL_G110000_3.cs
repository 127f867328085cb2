/*
 * A serializable record of four ints and two strings, with plain get and set and no other logic.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_GL_G110000_3:实体类
	/// </summary>
	[Serializable]
	public class TS_GL_G110000_3
	{
		public TS_GL_G110000_3()
		{}
		#region Model
		/// <summary>
		/// All ints here are non-nullable and start at 0, and no range is enforced, so any int,
		/// including a negative one, is stored.
		/// </summary>
		private int _bndczfxycyfsyxycg300;
		private int _bxh;
		private int _cbftxybgzzqk400;
		/// <summary>
		/// These strings share the 300 and 400 suffixes with the ints above, but nothing ties each
		/// one to its partner. Both strings start as null.
		/// </summary>
		private string _fjsm300;
		private string _fjsm400;
		private int _lc;
		/// <summary>
		/// BNDCZFXYCYFSYXYCG300
		/// </summary>
		public int BNDCZFXYCYFSYXYCG300
		{
			set{ _bndczfxycyfsyxycg300=value;}
			get{return _bndczfxycyfsyxycg300;}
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
		/// CBFTXYBGZZQK400
		/// </summary>
		public int CBFTXYBGZZQK400
		{
			set{ _cbftxybgzzqk400=value;}
			get{return _cbftxybgzzqk400;}
		}
		/// <summary>
		/// FJSM300
		/// </summary>
		public string FJSM300
		{
			set{ _fjsm300=value;}
			get{return _fjsm300;}
		}
		/// <summary>
		/// FJSM400
		/// </summary>
		public string FJSM400
		{
			set{ _fjsm400=value;}
			get{return _fjsm400;}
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
