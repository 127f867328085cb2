/*
 * Holds one row of values as a serializable plain object, keyed like the other rows by the ints
 * BXH and LC. Each property stores or returns its own private field with no validation, conversion
 * or cross-field rule, so the numbered items can be set in any order and are read back exactly as
 * written. Unset fields keep their defaults: 0 for ints and decimals and null for strings.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SDSAN2019_A000000_1:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SDSAN2019_A000000_1
	{
		public OD_SDSAN2019_A000000_1()
		{}
		#region Model
		/// <summary>
		/// Zero is both the default and an ordinary value, so callers cannot tell an unassigned key
		/// from a real 0.
		/// </summary>
		private int _bxh;
		private int _lc;
		/// <summary>
		/// Free-text slots with no rule attached in this class.
		/// </summary>
		private string _by1;
		private string _by2;
		/// <summary>
		/// These int items accept any int; nothing here limits them to a fixed set of codes.
		/// </summary>
		private int _csgjxzhjzhy106;
		private string _csgqtzyw201;
		/// <summary>
		/// Declared decimal rather than int, so fractional values are kept as entered.
		/// </summary>
		private decimal _cyrs104;
		private string _cytzqy205;
		private int _cyybqycwbbgs108;
		private string _czjwgljy202;
		private string _fylzz207;
		/// <summary>
		/// No range check, so any decimal, negative or above 1, is stored unchanged.
		/// </summary>
		private decimal _fzjgjdnsbl102;
		private string _jsxjxqyfwlxmc206;
		private string _nssbqylxmc101;
		private string _rjjcdlqylxmc208;
		/// <summary>
		/// The code and the name for item 105 are separate fields; nothing here keeps them
		/// matching, so setting one leaves the other untouched.
		/// </summary>
		private string _ssgmjjhydm105;
		private string _ssgmjjhymc105;
		private int _ssgs110;
		private string _sykjzdhkjzzmc107;
		private int _xxwlqy109;
		private int _xzcydjwsddmfs203;
		private string _yxhhzcytzqydfehhr204;
		private decimal _zcze103;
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
		/// CSGJXZHJZHY106
		/// </summary>
		public int CSGJXZHJZHY106
		{
			set{ _csgjxzhjzhy106=value;}
			get{return _csgjxzhjzhy106;}
		}
		/// <summary>
		/// CSGQTZYW201
		/// </summary>
		public string CSGQTZYW201
		{
			set{ _csgqtzyw201=value;}
			get{return _csgqtzyw201;}
		}
		/// <summary>
		/// CYRS104
		/// </summary>
		public decimal CYRS104
		{
			set{ _cyrs104=value;}
			get{return _cyrs104;}
		}
		/// <summary>
		/// CYTZQY205
		/// </summary>
		public string CYTZQY205
		{
			set{ _cytzqy205=value;}
			get{return _cytzqy205;}
		}
		/// <summary>
		/// CYYBQYCWBBGS108
		/// </summary>
		public int CYYBQYCWBBGS108
		{
			set{ _cyybqycwbbgs108=value;}
			get{return _cyybqycwbbgs108;}
		}
		/// <summary>
		/// CZJWGLJY202
		/// </summary>
		public string CZJWGLJY202
		{
			set{ _czjwgljy202=value;}
			get{return _czjwgljy202;}
		}
		/// <summary>
		/// FYLZZ207
		/// </summary>
		public string FYLZZ207
		{
			set{ _fylzz207=value;}
			get{return _fylzz207;}
		}
		/// <summary>
		/// FZJGJDNSBL102
		/// </summary>
		public decimal FZJGJDNSBL102
		{
			set{ _fzjgjdnsbl102=value;}
			get{return _fzjgjdnsbl102;}
		}
		/// <summary>
		/// JSXJXQYFWLXMC206
		/// </summary>
		public string JSXJXQYFWLXMC206
		{
			set{ _jsxjxqyfwlxmc206=value;}
			get{return _jsxjxqyfwlxmc206;}
		}
		/// <summary>
		/// NSSBQYLXMC101
		/// </summary>
		public string NSSBQYLXMC101
		{
			set{ _nssbqylxmc101=value;}
			get{return _nssbqylxmc101;}
		}
		/// <summary>
		/// RJJCDLQYLXMC208
		/// </summary>
		public string RJJCDLQYLXMC208
		{
			set{ _rjjcdlqylxmc208=value;}
			get{return _rjjcdlqylxmc208;}
		}
		/// <summary>
		/// SSGMJJHYDM105
		/// </summary>
		public string SSGMJJHYDM105
		{
			set{ _ssgmjjhydm105=value;}
			get{return _ssgmjjhydm105;}
		}
		/// <summary>
		/// SSGMJJHYMC105
		/// </summary>
		public string SSGMJJHYMC105
		{
			set{ _ssgmjjhymc105=value;}
			get{return _ssgmjjhymc105;}
		}
		/// <summary>
		/// SSGS110
		/// </summary>
		public int SSGS110
		{
			set{ _ssgs110=value;}
			get{return _ssgs110;}
		}
		/// <summary>
		/// SYKJZDHKJZZMC107
		/// </summary>
		public string SYKJZDHKJZZMC107
		{
			set{ _sykjzdhkjzzmc107=value;}
			get{return _sykjzdhkjzzmc107;}
		}
		/// <summary>
		/// XXWLQY109
		/// </summary>
		public int XXWLQY109
		{
			set{ _xxwlqy109=value;}
			get{return _xxwlqy109;}
		}
		/// <summary>
		/// XZCYDJWSDDMFS203
		/// </summary>
		public int XZCYDJWSDDMFS203
		{
			set{ _xzcydjwsddmfs203=value;}
			get{return _xzcydjwsddmfs203;}
		}
		/// <summary>
		/// YXHHZCYTZQYDFEHHR204
		/// </summary>
		public string YXHHZCYTZQYDFEHHR204
		{
			set{ _yxhhzcytzqydfehhr204=value;}
			get{return _yxhhzcytzqydfehhr204;}
		}
		/// <summary>
		/// ZCZE103
		/// </summary>
		public decimal ZCZE103
		{
			set{ _zcze103=value;}
			get{return _zcze103;}
		}
		#endregion Model

	}
}
