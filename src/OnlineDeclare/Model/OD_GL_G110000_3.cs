/*
 * A serializable row record holding two ints and two strings behind plain properties. The suffixes
 * 300 and 400 pair each int with one string.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_GL_G110000_3:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_GL_G110000_3
	{
		public OD_GL_G110000_3()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		/// <summary>
		/// The ints are not nullable and start at 0, so an unset value reads the same as a stored
		/// 0.
		/// </summary>
		private int _bndczfxycyfsyxycg300;
		private int _cbftxybgzzqk400;
		private string _fjsm300;
		private string _fjsm400;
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
		/// <summary>
		/// BNDCZFXYCYFSYXYCG300
		/// </summary>
		public int BNDCZFXYCYFSYXYCG300
		{
			set{ _bndczfxycyfsyxycg300=value;}
			get{return _bndczfxycyfsyxycg300;}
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
		#endregion Model

	}
}
