/*
 * Holds one record of plain values behind public get and set accessors, with no logic, and nothing
 * links one property to another, so each can be set in any order or left at its default. Because
 * the type is marked Serializable, formatter-based serialization writes these private fields under
 * their own names.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SDSAN2019_A000000_3:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SDSAN2019_A000000_3
	{
		/// <summary>
		/// The empty constructor leaves every field at its default: the two integers at 0, and
		/// every string and nullable date at null.
		/// </summary>
		public OD_SDSAN2019_A000000_3()
		{}
		#region Model
		/// <summary>
		/// As plain ints these two cannot mark a missing value, so an unset record reads as 0, the
		/// same as an explicit 0.
		/// </summary>
		private int _bxh;
		private int _lc;
		private string _by1;
		private string _by2;
		/// <summary>
		/// The suffix-numbered string fields hold raw text, and no format, length or range check
		/// runs when they are set, so any parsing is left to whoever reads them.
		/// </summary>
		private string _czdsflxmc214;
		private string _czjylxmc213;
		private string _fhbxzcdwtzzrsddynsnd219;
		private string _fsfhbzcdwtzdynssx218;
		private string _fsjstzcgrgdynssx220;
		private string _fszcgqhztsxswclsx222;
		private string _fszcxbqqtzscjywsdnd216;
		/// <summary>
		/// The paired dates are nullable and independent, and nothing requires the first to precede
		/// the second or both to be set together.
		/// </summary>
		private DateTime? _fzsj1;
		private DateTime? _fzsj2;
		private string _jscgtzrgdynsnd221;
		/// <summary>
		/// Of the suffix-numbered fields only this one is typed as a nullable date rather than a
		/// string.
		/// </summary>
		private DateTime? _zcxbqkssj215;
		private string _zcxbqssfqkcnd217;
		private string _zsbh1;
		private string _zsbh2;
		private string _zwczsddynsnd223;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			// Setters store the value exactly as given, including null for strings, and getters
			// return it unchanged.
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
		/// BY1
		/// </summary>
		public string BY1
		{
			set{ _by1=value;}
			get{return _by1;}
		}
		/// <summary>
		/// BY2
		/// </summary>
		public string BY2
		{
			set{ _by2=value;}
			get{return _by2;}
		}
		/// <summary>
		/// CZDSFLXMC214
		/// </summary>
		public string CZDSFLXMC214
		{
			set{ _czdsflxmc214=value;}
			get{return _czdsflxmc214;}
		}
		/// <summary>
		/// CZJYLXMC213
		/// </summary>
		public string CZJYLXMC213
		{
			set{ _czjylxmc213=value;}
			get{return _czjylxmc213;}
		}
		/// <summary>
		/// FHBXZCDWTZZRSDDYNSND219
		/// </summary>
		public string FHBXZCDWTZZRSDDYNSND219
		{
			set{ _fhbxzcdwtzzrsddynsnd219=value;}
			get{return _fhbxzcdwtzzrsddynsnd219;}
		}
		/// <summary>
		/// FSFHBZCDWTZDYNSSX218
		/// </summary>
		public string FSFHBZCDWTZDYNSSX218
		{
			set{ _fsfhbzcdwtzdynssx218=value;}
			get{return _fsfhbzcdwtzdynssx218;}
		}
		/// <summary>
		/// FSJSTZCGRGDYNSSX220
		/// </summary>
		public string FSJSTZCGRGDYNSSX220
		{
			set{ _fsjstzcgrgdynssx220=value;}
			get{return _fsjstzcgrgdynssx220;}
		}
		/// <summary>
		/// FSZCGQHZTSXSWCLSX222
		/// </summary>
		public string FSZCGQHZTSXSWCLSX222
		{
			set{ _fszcgqhztsxswclsx222=value;}
			get{return _fszcgqhztsxswclsx222;}
		}
		/// <summary>
		/// FSZCXBQQTZSCJYWSDND216
		/// </summary>
		public string FSZCXBQQTZSCJYWSDND216
		{
			set{ _fszcxbqqtzscjywsdnd216=value;}
			get{return _fszcxbqqtzscjywsdnd216;}
		}
		/// <summary>
		/// FZSJ1
		/// </summary>
		public DateTime? FZSJ1
		{
			set{ _fzsj1=value;}
			get{return _fzsj1;}
		}
		/// <summary>
		/// FZSJ2
		/// </summary>
		public DateTime? FZSJ2
		{
			set{ _fzsj2=value;}
			get{return _fzsj2;}
		}
		/// <summary>
		/// JSCGTZRGDYNSND221
		/// </summary>
		public string JSCGTZRGDYNSND221
		{
			set{ _jscgtzrgdynsnd221=value;}
			get{return _jscgtzrgdynsnd221;}
		}
		/// <summary>
		/// ZCXBQKSSJ215
		/// </summary>
		public DateTime? ZCXBQKSSJ215
		{
			set{ _zcxbqkssj215=value;}
			get{return _zcxbqkssj215;}
		}
		/// <summary>
		/// ZCXBQSSFQKCND217
		/// </summary>
		public string ZCXBQSSFQKCND217
		{
			set{ _zcxbqssfqkcnd217=value;}
			get{return _zcxbqssfqkcnd217;}
		}
		/// <summary>
		/// ZSBH1
		/// </summary>
		public string ZSBH1
		{
			set{ _zsbh1=value;}
			get{return _zsbh1;}
		}
		/// <summary>
		/// ZSBH2
		/// </summary>
		public string ZSBH2
		{
			set{ _zsbh2=value;}
			get{return _zsbh2;}
		}
		/// <summary>
		/// ZWCZSDDYNSND223
		/// </summary>
		public string ZWCZSDDYNSND223
		{
			set{ _zwczsddynsnd223=value;}
			get{return _zwczsddynsnd223;}
		}
		#endregion Model

	}
}
