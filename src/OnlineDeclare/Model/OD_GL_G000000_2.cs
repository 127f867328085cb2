/*
 * Holds one serializable row with BXH and LC ints, three strings and one nullable decimal, each
 * property simply reading and writing its own private field. Nothing is set on construction, so
 * the strings and YGSL203 start as null and the ints as 0.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_GL_G000000_2:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_GL_G000000_2
	{
		public OD_GL_G000000_2()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _bmlxdzjywfw202;
		private string _bmmc201;
		private string _syjbmmc204;
		/// <summary>
		/// Nullable, so null marks an unset value, unlike a plain decimal's 0.
		/// </summary>
		private decimal? _ygsl203;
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
		/// BMLXDZJYWFW202
		/// </summary>
		public string BMLXDZJYWFW202
		{
			set{ _bmlxdzjywfw202=value;}
			get{return _bmlxdzjywfw202;}
		}
		/// <summary>
		/// BMMC201
		/// </summary>
		public string BMMC201
		{
			set{ _bmmc201=value;}
			get{return _bmmc201;}
		}
		/// <summary>
		/// SYJBMMC204
		/// </summary>
		public string SYJBMMC204
		{
			set{ _syjbmmc204=value;}
			get{return _syjbmmc204;}
		}
		/// <summary>
		/// YGSL203
		/// </summary>
		public decimal? YGSL203
		{
			set{ _ygsl203=value;}
			get{return _ygsl203;}
		}
		#endregion Model

	}
}
