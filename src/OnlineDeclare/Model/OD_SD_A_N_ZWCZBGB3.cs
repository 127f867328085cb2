/*
 * Holds one row of twenty-three values as a serializable record whose properties only store and
 * return their fields. Several names share a stem with numbered variants, such as ZWRCZYWSJDJSJC1
 * with its QZ1 to QZ4 and ZWRYYCFZWDZCGYJZ2 with its QZ1 to QZ4, but each is a separate field, and
 * the class never relates, sums or checks them. ZWCZFS is a plain int with no set of allowed
 * values defined here. Any derived figure must be worked out and kept consistent before it is
 * assigned.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_ZWCZBGB3:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_ZWCZBGB3
	{
		/// <summary>
		/// Leaves every field at its default: decimals and ints are 0, TBR is null and TBRQ is
		/// null.
		/// </summary>
		public OD_SD_A_N_ZWCZBGB3()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _tbr;
		/// <summary>
		/// TBRQ is nullable, unlike the decimals, so it is the only member that can report that no
		/// value was given.
		/// </summary>
		private DateTime? _tbrq;
		private decimal _zqryzqdjsjc;
		private decimal _zqrzzghsyydgqzzwrqbgqbl;
		/// <summary>
		/// No range is enforced, and an unset value reads as 0, the same as an explicit 0.
		/// </summary>
		private int _zwczfs;
		private decimal _zwczsdzbndynssdedbz;
		private decimal _zwrbndynssde;
		/// <summary>
		/// Assigning this field does not change QZ1 to QZ4, and assigning those does not change it.
		/// </summary>
		private decimal _zwrczywsjdjsjc1;
		private decimal _zwrczywsjdjsjc1qz1;
		private decimal _zwrczywsjdjsjc1qz2;
		private decimal _zwrczywsjdjsjc1qz3;
		private decimal _zwrczywsjdjsjc1qz4;
		private decimal _zwrczywsjdzmjz;
		/// <summary>
		/// This value and its QZ1 to QZ4 fields are five independent decimals; for example, setting
		/// this to 100 and each QZ field to 10 leaves all five exactly as set, with no total or
		/// remainder computed.
		/// </summary>
		private decimal _zwryycfzwdzcgyjz2;
		private decimal _zwryycfzwdzcgyjz2qz1;
		private decimal _zwryycfzwdzcgyjz2qz2;
		private decimal _zwryycfzwdzcgyjz2qz3;
		private decimal _zwryycfzwdzcgyjz2qz4;
		private decimal _zwrzbqrdzwczsd5;
		private decimal _zwrzwczsd3;
		private decimal _zzgqdgqdgyjz4;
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
		/// TBR
		/// </summary>
		public string TBR
		{
			set{ _tbr=value;}
			get{return _tbr;}
		}
		/// <summary>
		/// TBRQ
		/// </summary>
		public DateTime? TBRQ
		{
			set{ _tbrq=value;}
			get{return _tbrq;}
		}
		/// <summary>
		/// ZQRYZQDJSJC
		/// </summary>
		public decimal ZQRYZQDJSJC
		{
			set{ _zqryzqdjsjc=value;}
			get{return _zqryzqdjsjc;}
		}
		/// <summary>
		/// ZQRZZGHSYYDGQZZWRQBGQBL
		/// </summary>
		public decimal ZQRZZGHSYYDGQZZWRQBGQBL
		{
			set{ _zqrzzghsyydgqzzwrqbgqbl=value;}
			get{return _zqrzzghsyydgqzzwrqbgqbl;}
		}
		/// <summary>
		/// ZWCZFS
		/// </summary>
		public int ZWCZFS
		{
			set{ _zwczfs=value;}
			get{return _zwczfs;}
		}
		/// <summary>
		/// ZWCZSDZBNDYNSSDEDBZ
		/// </summary>
		public decimal ZWCZSDZBNDYNSSDEDBZ
		{
			set{ _zwczsdzbndynssdedbz=value;}
			get{return _zwczsdzbndynssdedbz;}
		}
		/// <summary>
		/// ZWRBNDYNSSDE
		/// </summary>
		public decimal ZWRBNDYNSSDE
		{
			set{ _zwrbndynssde=value;}
			get{return _zwrbndynssde;}
		}
		/// <summary>
		/// ZWRCZYWSJDJSJC1
		/// </summary>
		public decimal ZWRCZYWSJDJSJC1
		{
			set{ _zwrczywsjdjsjc1=value;}
			get{return _zwrczywsjdjsjc1;}
		}
		/// <summary>
		/// ZWRCZYWSJDJSJC1QZ1
		/// </summary>
		public decimal ZWRCZYWSJDJSJC1QZ1
		{
			set{ _zwrczywsjdjsjc1qz1=value;}
			get{return _zwrczywsjdjsjc1qz1;}
		}
		/// <summary>
		/// ZWRCZYWSJDJSJC1QZ2
		/// </summary>
		public decimal ZWRCZYWSJDJSJC1QZ2
		{
			set{ _zwrczywsjdjsjc1qz2=value;}
			get{return _zwrczywsjdjsjc1qz2;}
		}
		/// <summary>
		/// ZWRCZYWSJDJSJC1QZ3
		/// </summary>
		public decimal ZWRCZYWSJDJSJC1QZ3
		{
			set{ _zwrczywsjdjsjc1qz3=value;}
			get{return _zwrczywsjdjsjc1qz3;}
		}
		/// <summary>
		/// ZWRCZYWSJDJSJC1QZ4
		/// </summary>
		public decimal ZWRCZYWSJDJSJC1QZ4
		{
			set{ _zwrczywsjdjsjc1qz4=value;}
			get{return _zwrczywsjdjsjc1qz4;}
		}
		/// <summary>
		/// ZWRCZYWSJDZMJZ
		/// </summary>
		public decimal ZWRCZYWSJDZMJZ
		{
			set{ _zwrczywsjdzmjz=value;}
			get{return _zwrczywsjdzmjz;}
		}
		/// <summary>
		/// ZWRYYCFZWDZCGYJZ2
		/// </summary>
		public decimal ZWRYYCFZWDZCGYJZ2
		{
			set{ _zwryycfzwdzcgyjz2=value;}
			get{return _zwryycfzwdzcgyjz2;}
		}
		/// <summary>
		/// ZWRYYCFZWDZCGYJZ2QZ1
		/// </summary>
		public decimal ZWRYYCFZWDZCGYJZ2QZ1
		{
			set{ _zwryycfzwdzcgyjz2qz1=value;}
			get{return _zwryycfzwdzcgyjz2qz1;}
		}
		/// <summary>
		/// ZWRYYCFZWDZCGYJZ2QZ2
		/// </summary>
		public decimal ZWRYYCFZWDZCGYJZ2QZ2
		{
			set{ _zwryycfzwdzcgyjz2qz2=value;}
			get{return _zwryycfzwdzcgyjz2qz2;}
		}
		/// <summary>
		/// ZWRYYCFZWDZCGYJZ2QZ3
		/// </summary>
		public decimal ZWRYYCFZWDZCGYJZ2QZ3
		{
			set{ _zwryycfzwdzcgyjz2qz3=value;}
			get{return _zwryycfzwdzcgyjz2qz3;}
		}
		/// <summary>
		/// ZWRYYCFZWDZCGYJZ2QZ4
		/// </summary>
		public decimal ZWRYYCFZWDZCGYJZ2QZ4
		{
			set{ _zwryycfzwdzcgyjz2qz4=value;}
			get{return _zwryycfzwdzcgyjz2qz4;}
		}
		/// <summary>
		/// ZWRZBQRDZWCZSD5
		/// </summary>
		public decimal ZWRZBQRDZWCZSD5
		{
			set{ _zwrzbqrdzwczsd5=value;}
			get{return _zwrzbqrdzwczsd5;}
		}
		/// <summary>
		/// ZWRZWCZSD3
		/// </summary>
		public decimal ZWRZWCZSD3
		{
			set{ _zwrzwczsd3=value;}
			get{return _zwrzwczsd3;}
		}
		/// <summary>
		/// ZZGQDGQDGYJZ4
		/// </summary>
		public decimal ZZGQDGQDGYJZ4
		{
			// Decimals keep the scale they were assigned with, so 1.50 reads back as 1.50 with its
			// trailing zero intact.
			set{ _zzgqdgqdgyjz4=value;}
			get{return _zzgqdgqdgyjz4;}
		}
		#endregion Model

	}
}
