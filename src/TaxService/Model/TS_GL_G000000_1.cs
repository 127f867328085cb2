/*
 * Holds one row of values as a plain serializable record: every property is a direct get/set over
 * its own private backing field, with no validation, conversion or cross-field checks, so any
 * consistency between values must be kept by whoever fills or reads the object. Because the class
 * is marked [Serializable], field-based serializers such as BinaryFormatter write the private
 * field names, while property-based ones use the public names, so renaming either side can break
 * reading data written before the change.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_GL_G000000_1:实体类
	/// </summary>
	[Serializable]
	public class TS_GL_G000000_1
	{
		/// <summary>
		/// The empty constructor leaves every field at its default: null strings, zero ints and
		/// decimals, and null for the two nullable ints. It also satisfies serializers that need a
		/// parameterless constructor.
		/// </summary>
		public TS_GL_G000000_1()
		{}
		#region Model
		/// <summary>
		/// Declared int?, unlike most other integers here, so null can mark a value that was never
		/// supplied, which a plain int could not tell apart from 0.
		/// </summary>
		private int? _bndzbtqzl124;
		/// <summary>
		/// Plain int, so an unset value reads back as 0, the same as an explicit 0.
		/// </summary>
		private int _bzdwgbbgdbsqy123;
		private string _djzclx110;
		private int _dlfr112;
		private int _dlhs114;
		private string _fddbr113;
		private string _jydz104djs;
		private string _jydz104gj;
		private string _jydz104sf;
		private string _jyfw105;
		private string _jzbwb119;
		private string _nsrmc101;
		private string _nsrsbh102;
		/// <summary>
		/// The second nullable int: arithmetic on it yields null and comparisons with null are
		/// false, so readers must decide how to treat a missing value.
		/// </summary>
		private int? _qdhzzxcbftxy126;
		private int _qyjtzzkgqy120;
		private string _qyjtzzkgqymc121;
		private string _qyjtzzkgqyszgj122;
		private int _sblx;
		private string _ssgpdm117;
		private int _ssgs116;
		private string _sshy111;
		private string _ssjys118;
		private string _sydkjzz115;
		/// <summary>
		/// The 109 entry is split into this string and the decimal amount in the next field, with
		/// nothing tying them together, so setting one neither sets nor checks the other.
		/// </summary>
		private string _tzze109bz;
		private decimal _tzze109je;
		private string _zcdz103djs;
		private string _zcdz103gj;
		private string _zcdz103sf;
		/// <summary>
		/// Same split as the 109 pair: a string part and a decimal amount, each set on its own.
		/// </summary>
		private string _zczb108bz;
		/// <summary>
		/// decimal keeps the exact value and scale it was given, e.g. 1000.50 stays 1000.50, since
		/// the setter does no rounding.
		/// </summary>
		private decimal _zczb108je;
		private string _zgdsjg107;
		private string _zggsjg106;
		private int _zxyydjap125;
		/// <summary>
		/// Every other class shown in this namespace also declares an int pair with these names
		/// (lowercase in some), and both read 0 when not set.
		/// </summary>
		private int _bxh;
		private int _lc;
		/// <summary>
		/// BNDZBTQZL124
		/// </summary>
		public int? BNDZBTQZL124
		{
			// Assigning null is allowed and clears the value; an int converts implicitly to int?.
			set{ _bndzbtqzl124=value;}
			get{return _bndzbtqzl124;}
		}
		/// <summary>
		/// BZDWGBBGDBSQY123
		/// </summary>
		public int BZDWGBBGDBSQY123
		{
			set{ _bzdwgbbgdbsqy123=value;}
			get{return _bzdwgbbgdbsqy123;}
		}
		/// <summary>
		/// DJZCLX110
		/// </summary>
		public string DJZCLX110
		{
			set{ _djzclx110=value;}
			get{return _djzclx110;}
		}
		/// <summary>
		/// DLFR112
		/// </summary>
		public int DLFR112
		{
			set{ _dlfr112=value;}
			get{return _dlfr112;}
		}
		/// <summary>
		/// DLHS114
		/// </summary>
		public int DLHS114
		{
			set{ _dlhs114=value;}
			get{return _dlhs114;}
		}
		/// <summary>
		/// FDDBR113
		/// </summary>
		public string FDDBR113
		{
			set{ _fddbr113=value;}
			get{return _fddbr113;}
		}
		/// <summary>
		/// JYDZ104DJS
		/// </summary>
		public string JYDZ104DJS
		{
			set{ _jydz104djs=value;}
			get{return _jydz104djs;}
		}
		/// <summary>
		/// JYDZ104GJ
		/// </summary>
		public string JYDZ104GJ
		{
			set{ _jydz104gj=value;}
			get{return _jydz104gj;}
		}
		/// <summary>
		/// JYDZ104SF
		/// </summary>
		public string JYDZ104SF
		{
			set{ _jydz104sf=value;}
			get{return _jydz104sf;}
		}
		/// <summary>
		/// JYFW105
		/// </summary>
		public string JYFW105
		{
			set{ _jyfw105=value;}
			get{return _jyfw105;}
		}
		/// <summary>
		/// JZBWB119
		/// </summary>
		public string JZBWB119
		{
			set{ _jzbwb119=value;}
			get{return _jzbwb119;}
		}
		/// <summary>
		/// NSRMC101
		/// </summary>
		public string NSRMC101
		{
			set{ _nsrmc101=value;}
			get{return _nsrmc101;}
		}
		/// <summary>
		/// NSRSBH102
		/// </summary>
		public string NSRSBH102
		{
			set{ _nsrsbh102=value;}
			get{return _nsrsbh102;}
		}
		/// <summary>
		/// QDHZZXCBFTXY126
		/// </summary>
		public int? QDHZZXCBFTXY126
		{
			set{ _qdhzzxcbftxy126=value;}
			get{return _qdhzzxcbftxy126;}
		}
		/// <summary>
		/// QYJTZZKGQY120
		/// </summary>
		public int QYJTZZKGQY120
		{
			set{ _qyjtzzkgqy120=value;}
			get{return _qyjtzzkgqy120;}
		}
		/// <summary>
		/// QYJTZZKGQYMC121
		/// </summary>
		public string QYJTZZKGQYMC121
		{
			set{ _qyjtzzkgqymc121=value;}
			get{return _qyjtzzkgqymc121;}
		}
		/// <summary>
		/// QYJTZZKGQYSZGJ122
		/// </summary>
		public string QYJTZZKGQYSZGJ122
		{
			set{ _qyjtzzkgqyszgj122=value;}
			get{return _qyjtzzkgqyszgj122;}
		}
		/// <summary>
		/// SBLX
		/// </summary>
		public int SBLX
		{
			set{ _sblx=value;}
			get{return _sblx;}
		}
		/// <summary>
		/// SSGPDM117
		/// </summary>
		public string SSGPDM117
		{
			set{ _ssgpdm117=value;}
			get{return _ssgpdm117;}
		}
		/// <summary>
		/// SSGS116
		/// </summary>
		public int SSGS116
		{
			set{ _ssgs116=value;}
			get{return _ssgs116;}
		}
		/// <summary>
		/// SSHY111
		/// </summary>
		public string SSHY111
		{
			set{ _sshy111=value;}
			get{return _sshy111;}
		}
		/// <summary>
		/// SSJYS118
		/// </summary>
		public string SSJYS118
		{
			set{ _ssjys118=value;}
			get{return _ssjys118;}
		}
		/// <summary>
		/// SYDKJZZ115
		/// </summary>
		public string SYDKJZZ115
		{
			set{ _sydkjzz115=value;}
			get{return _sydkjzz115;}
		}
		/// <summary>
		/// TZZE109BZ
		/// </summary>
		public string TZZE109BZ
		{
			set{ _tzze109bz=value;}
			get{return _tzze109bz;}
		}
		/// <summary>
		/// TZZE109JE
		/// </summary>
		public decimal TZZE109JE
		{
			set{ _tzze109je=value;}
			get{return _tzze109je;}
		}
		/// <summary>
		/// ZCDZ103DJS
		/// </summary>
		public string ZCDZ103DJS
		{
			set{ _zcdz103djs=value;}
			get{return _zcdz103djs;}
		}
		/// <summary>
		/// ZCDZ103GJ
		/// </summary>
		public string ZCDZ103GJ
		{
			set{ _zcdz103gj=value;}
			get{return _zcdz103gj;}
		}
		/// <summary>
		/// ZCDZ103SF
		/// </summary>
		public string ZCDZ103SF
		{
			set{ _zcdz103sf=value;}
			get{return _zcdz103sf;}
		}
		/// <summary>
		/// ZCZB108BZ
		/// </summary>
		public string ZCZB108BZ
		{
			set{ _zczb108bz=value;}
			get{return _zczb108bz;}
		}
		/// <summary>
		/// ZCZB108JE
		/// </summary>
		public decimal ZCZB108JE
		{
			set{ _zczb108je=value;}
			get{return _zczb108je;}
		}
		/// <summary>
		/// ZGDSJG107
		/// </summary>
		public string ZGDSJG107
		{
			set{ _zgdsjg107=value;}
			get{return _zgdsjg107;}
		}
		/// <summary>
		/// ZGGSJG106
		/// </summary>
		public string ZGGSJG106
		{
			set{ _zggsjg106=value;}
			get{return _zggsjg106;}
		}
		/// <summary>
		/// ZXYYDJAP125
		/// </summary>
		public int ZXYYDJAP125
		{
			set{ _zxyydjap125=value;}
			get{return _zxyydjap125;}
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
