/*
 * Holds one row of values as private fields behind get/set properties that store and return each
 * value unchanged. Every amount field is a non-nullable decimal, so an unset amount reads as 0 and
 * cannot be told apart from an entered zero. This differs from the nullable row class that uses
 * the same names FGQZFEGYJZ, GQZFEGYJZ and FQQRDSR. There is no cross-field rule: the
 * GQZFEZJYZFZEDBL ratio and the amounts are set independently, and nothing recomputes one from
 * another.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_QYHBBGB4:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_QYHBBGB4
	{
		/// <summary>
		/// Sets nothing, so every decimal and int starts at 0.
		/// </summary>
		public OD_SD_A_N_QYHBBGB4()
		{}
		#region Model
		/// <summary>
		/// BXH and LC are ints that default to 0, with no range check.
		/// </summary>
		private int _bxh;
		private int _lc;
		private decimal _bhbqyfzdyjsjc;
		private decimal _bhbqyjzcgyjz;
		private decimal _bhbqysqswmbdkse;
		/// <summary>
		/// This field and the next two are set independently, and nothing here checks one against
		/// another.
		/// </summary>
		private decimal _bhbqyygxmsdyhdjsnx;
		private decimal _bhbqyygxmsdyhdksnx;
		private decimal _bhbqyygxmsdyhdsynx;
		private decimal _bhbqyzcdyjsjc;
		private decimal _fgqzfdydzczrsdhss;
		private decimal _fgqzfegyjz;
		private decimal _fgqzfeyjsjc;
		/// <summary>
		/// Has the same name as the nullable FQQRDSR of the QYFLBGB4 row. Copying that value in
		/// here needs an explicit choice for null, because casting a null decimal? to decimal
		/// throws InvalidOperationException, while GetValueOrDefault() gives 0.
		/// </summary>
		private decimal _fqqrdsr;
		private decimal _gqzfegyjz;
		private decimal _gqzfeyjsjc;
		/// <summary>
		/// A ratio kept in the same decimal type as the amounts, with no range limit, and no code
		/// here derives it from HBJYDZFZE or the other amounts.
		/// </summary>
		private decimal _gqzfezjyzfzedbl;
		private decimal _hbjydzfze;
		private decimal _hbqyjsbhbqyfzdjsjc;
		private decimal _hbqyjsbhbqyzcdjsjc;
		private decimal _jzhbywfsgzll;
		private decimal _kyhbqymbdbhbqyksdxe;
		/// <summary>
		/// The only int among the value fields, and it accepts any int, so it is not limited to 0
		/// and 1.
		/// </summary>
		private int _sfwtykzxqbxyzfdjdhb;
		private decimal _wqrdzcss;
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
		/// BHBQYFZDYJSJC
		/// </summary>
		public decimal BHBQYFZDYJSJC
		{
			set{ _bhbqyfzdyjsjc=value;}
			get{return _bhbqyfzdyjsjc;}
		}
		/// <summary>
		/// BHBQYJZCGYJZ
		/// </summary>
		public decimal BHBQYJZCGYJZ
		{
			set{ _bhbqyjzcgyjz=value;}
			get{return _bhbqyjzcgyjz;}
		}
		/// <summary>
		/// BHBQYSQSWMBDKSE
		/// </summary>
		public decimal BHBQYSQSWMBDKSE
		{
			set{ _bhbqysqswmbdkse=value;}
			get{return _bhbqysqswmbdkse;}
		}
		/// <summary>
		/// BHBQYYGXMSDYHDJSNX
		/// </summary>
		public decimal BHBQYYGXMSDYHDJSNX
		{
			set{ _bhbqyygxmsdyhdjsnx=value;}
			get{return _bhbqyygxmsdyhdjsnx;}
		}
		/// <summary>
		/// BHBQYYGXMSDYHDKSNX
		/// </summary>
		public decimal BHBQYYGXMSDYHDKSNX
		{
			set{ _bhbqyygxmsdyhdksnx=value;}
			get{return _bhbqyygxmsdyhdksnx;}
		}
		/// <summary>
		/// BHBQYYGXMSDYHDSYNX
		/// </summary>
		public decimal BHBQYYGXMSDYHDSYNX
		{
			set{ _bhbqyygxmsdyhdsynx=value;}
			get{return _bhbqyygxmsdyhdsynx;}
		}
		/// <summary>
		/// BHBQYZCDYJSJC
		/// </summary>
		public decimal BHBQYZCDYJSJC
		{
			set{ _bhbqyzcdyjsjc=value;}
			get{return _bhbqyzcdyjsjc;}
		}
		/// <summary>
		/// FGQZFDYDZCZRSDHSS
		/// </summary>
		public decimal FGQZFDYDZCZRSDHSS
		{
			set{ _fgqzfdydzczrsdhss=value;}
			get{return _fgqzfdydzczrsdhss;}
		}
		/// <summary>
		/// FGQZFEGYJZ
		/// </summary>
		public decimal FGQZFEGYJZ
		{
			set{ _fgqzfegyjz=value;}
			get{return _fgqzfegyjz;}
		}
		/// <summary>
		/// FGQZFEYJSJC
		/// </summary>
		public decimal FGQZFEYJSJC
		{
			set{ _fgqzfeyjsjc=value;}
			get{return _fgqzfeyjsjc;}
		}
		/// <summary>
		/// FQQRDSR
		/// </summary>
		public decimal FQQRDSR
		{
			set{ _fqqrdsr=value;}
			get{return _fqqrdsr;}
		}
		/// <summary>
		/// GQZFEGYJZ
		/// </summary>
		public decimal GQZFEGYJZ
		{
			set{ _gqzfegyjz=value;}
			get{return _gqzfegyjz;}
		}
		/// <summary>
		/// GQZFEYJSJC
		/// </summary>
		public decimal GQZFEYJSJC
		{
			set{ _gqzfeyjsjc=value;}
			get{return _gqzfeyjsjc;}
		}
		/// <summary>
		/// GQZFEZJYZFZEDBL
		/// </summary>
		public decimal GQZFEZJYZFZEDBL
		{
			set{ _gqzfezjyzfzedbl=value;}
			get{return _gqzfezjyzfzedbl;}
		}
		/// <summary>
		/// HBJYDZFZE
		/// </summary>
		public decimal HBJYDZFZE
		{
			set{ _hbjydzfze=value;}
			get{return _hbjydzfze;}
		}
		/// <summary>
		/// HBQYJSBHBQYFZDJSJC
		/// </summary>
		public decimal HBQYJSBHBQYFZDJSJC
		{
			set{ _hbqyjsbhbqyfzdjsjc=value;}
			get{return _hbqyjsbhbqyfzdjsjc;}
		}
		/// <summary>
		/// HBQYJSBHBQYZCDJSJC
		/// </summary>
		public decimal HBQYJSBHBQYZCDJSJC
		{
			set{ _hbqyjsbhbqyzcdjsjc=value;}
			get{return _hbqyjsbhbqyzcdjsjc;}
		}
		/// <summary>
		/// JZHBYWFSGZLL
		/// </summary>
		public decimal JZHBYWFSGZLL
		{
			set{ _jzhbywfsgzll=value;}
			get{return _jzhbywfsgzll;}
		}
		/// <summary>
		/// KYHBQYMBDBHBQYKSDXE
		/// </summary>
		public decimal KYHBQYMBDBHBQYKSDXE
		{
			set{ _kyhbqymbdbhbqyksdxe=value;}
			get{return _kyhbqymbdbhbqyksdxe;}
		}
		/// <summary>
		/// SFWTYKZXQBXYZFDJDHB
		/// </summary>
		public int SFWTYKZXQBXYZFDJDHB
		{
			set{ _sfwtykzxqbxyzfdjdhb=value;}
			get{return _sfwtykzxqbxyzfdjdhb;}
		}
		/// <summary>
		/// WQRDZCSS
		/// </summary>
		public decimal WQRDZCSS
		{
			set{ _wqrdzcss=value;}
			get{return _wqrdzcss;}
		}
		#endregion Model

	}
}
