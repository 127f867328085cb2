/*
 * Holds one row of values as a plain serializable record: nineteen private fields, each behind a
 * property whose setter stores the value and whose getter returns it unchanged. No member reads
 * another, so nothing is validated, computed or kept consistent inside the class. Callers may fill
 * the properties in any order, and the object simply carries whatever was last assigned.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_SKWGQYXXBGB_3:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_SKWGQYXXBGB_3
	{
		/// <summary>
		/// The empty constructor leaves every field at its default, so the ints and decimals start
		/// at 0 and BZ starts as null.
		/// </summary>
		public OD_SD_A_N_SKWGQYXXBGB_3()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		/// <summary>
		/// Decimal fields are not nullable, so a value that was never set reads back as 0 and
		/// cannot be told apart from a real 0.
		/// </summary>
		private decimal _bndfpccyqndystfpedse;
		private string _bz;
		private decimal _kfplrze;
		/// <summary>
		/// KMDWGSE1 to KMDWGSE6 are six separate fields; the class neither indexes them as a group
		/// nor adds them up.
		/// </summary>
		private decimal _kmdwgse1;
		private decimal _kmdwgse2;
		private decimal _kmdwgse3;
		private decimal _kmdwgse4;
		private decimal _kmdwgse5;
		private decimal _kmdwgse6;
		private decimal _sjsf;
		/// <summary>
		/// These three ints accept any value, with no range enforced, and an unset one reads as 0.
		/// </summary>
		private int _skwgqyndlrsfbgy500wrmb;
		private int _skwgqysfzgjswzjzddfdslgj;
		private int _skwgqyzyqdjjjyhdsd;
		private decimal _stfpgbgrgx;
		private decimal _stfpgqtzgjmgddgx;
		private decimal _wfplre;
		/// <summary>
		/// Because the class is [Serializable], field-based formatters write these private fields
		/// by name, so renaming one changes the serialized form.
		/// </summary>
		private decimal _yqndystfpe;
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
		/// BNDFPCCYQNDYSTFPEDSE
		/// </summary>
		public decimal BNDFPCCYQNDYSTFPEDSE
		{
			// Any decimal is stored exactly as given, including negatives, with no rounding or
			// scale change.
			set{ _bndfpccyqndystfpedse=value;}
			get{return _bndfpccyqndystfpedse;}
		}
		/// <summary>
		/// BZ
		/// </summary>
		public string BZ
		{
			// BZ is the only string field here and may hold null or empty text, since the setter
			// does not check it.
			set{ _bz=value;}
			get{return _bz;}
		}
		/// <summary>
		/// KFPLRZE
		/// </summary>
		public decimal KFPLRZE
		{
			set{ _kfplrze=value;}
			get{return _kfplrze;}
		}
		/// <summary>
		/// KMDWGSE1
		/// </summary>
		public decimal KMDWGSE1
		{
			set{ _kmdwgse1=value;}
			get{return _kmdwgse1;}
		}
		/// <summary>
		/// KMDWGSE2
		/// </summary>
		public decimal KMDWGSE2
		{
			set{ _kmdwgse2=value;}
			get{return _kmdwgse2;}
		}
		/// <summary>
		/// KMDWGSE3
		/// </summary>
		public decimal KMDWGSE3
		{
			set{ _kmdwgse3=value;}
			get{return _kmdwgse3;}
		}
		/// <summary>
		/// KMDWGSE4
		/// </summary>
		public decimal KMDWGSE4
		{
			set{ _kmdwgse4=value;}
			get{return _kmdwgse4;}
		}
		/// <summary>
		/// KMDWGSE5
		/// </summary>
		public decimal KMDWGSE5
		{
			set{ _kmdwgse5=value;}
			get{return _kmdwgse5;}
		}
		/// <summary>
		/// KMDWGSE6
		/// </summary>
		public decimal KMDWGSE6
		{
			set{ _kmdwgse6=value;}
			get{return _kmdwgse6;}
		}
		/// <summary>
		/// SJSF
		/// </summary>
		public decimal SJSF
		{
			set{ _sjsf=value;}
			get{return _sjsf;}
		}
		/// <summary>
		/// SKWGQYNDLRSFBGY500WRMB
		/// </summary>
		public int SKWGQYNDLRSFBGY500WRMB
		{
			set{ _skwgqyndlrsfbgy500wrmb=value;}
			get{return _skwgqyndlrsfbgy500wrmb;}
		}
		/// <summary>
		/// SKWGQYSFZGJSWZJZDDFDSLGJ
		/// </summary>
		public int SKWGQYSFZGJSWZJZDDFDSLGJ
		{
			set{ _skwgqysfzgjswzjzddfdslgj=value;}
			get{return _skwgqysfzgjswzjzddfdslgj;}
		}
		/// <summary>
		/// SKWGQYZYQDJJJYHDSD
		/// </summary>
		public int SKWGQYZYQDJJJYHDSD
		{
			set{ _skwgqyzyqdjjjyhdsd=value;}
			get{return _skwgqyzyqdjjjyhdsd;}
		}
		/// <summary>
		/// STFPGBGRGX
		/// </summary>
		public decimal STFPGBGRGX
		{
			set{ _stfpgbgrgx=value;}
			get{return _stfpgbgrgx;}
		}
		/// <summary>
		/// STFPGQTZGJMGDDGX
		/// </summary>
		public decimal STFPGQTZGJMGDDGX
		{
			set{ _stfpgqtzgjmgddgx=value;}
			get{return _stfpgqtzgjmgddgx;}
		}
		/// <summary>
		/// WFPLRE
		/// </summary>
		public decimal WFPLRE
		{
			set{ _wfplre=value;}
			get{return _wfplre;}
		}
		/// <summary>
		/// YQNDYSTFPE
		/// </summary>
		public decimal YQNDYSTFPE
		{
			// Like every accessor here, this one has no side effects, so properties can be written
			// in any order with the same result.
			set{ _yqndystfpe=value;}
			get{return _yqndystfpe;}
		}
		#endregion Model

	}
}
