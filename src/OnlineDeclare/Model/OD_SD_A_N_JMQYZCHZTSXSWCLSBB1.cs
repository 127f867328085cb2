/*
 * Holds one row of values as plain fields behind get/set properties, with no logic, validation or
 * conversion between them. BXH, LC and two other fields are ints, the amounts are non-nullable
 * decimals, the three date fields are nullable DateTime, and the rest are strings. [Serializable]
 * makes field-based serializers write the private fields, so renaming a field changes the stored
 * shape even when the public property keeps its name.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_JMQYZCHZTSXSWCLSBB1:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_JMQYZCHZTSXSWCLSBB1
	{
		/// <summary>
		/// Sets nothing, so every field keeps its type default: 0 for the ints and decimals, and
		/// null for the strings and dates.
		/// </summary>
		public OD_SD_A_N_JMQYZCHZTSXSWCLSBB1()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		/// <summary>
		/// Non-nullable, so an unset amount reads as 0 and cannot be told apart from an entered 0,
		/// unlike the nullable amounts in some sibling row classes.
		/// </summary>
		private decimal _bhzzcgqjsjc;
		private decimal _bhzzcgqzmjz;
		private string _hcfnsrsbh;
		private string _hcfqymc;
		private string _hcfzgswjgmc;
		private string _hrfnsrsbh;
		private string _hrfqymc;
		private string _hrfzgswjgmc;
		/// <summary>
		/// Nullable, so an unset date stays null instead of holding DateTime.MinValue.
		/// </summary>
		private DateTime? _hzqkw1skgqssj;
		private int _hzqkw1smgss;
		/// <summary>
		/// Stored as a plain int, so any value is accepted, not only 0 or 1.
		/// </summary>
		private int _hzsfgx;
		private DateTime? _hzwcr;
		private string _sbqyqtxysmdqk;
		private string _tbr;
		private DateTime? _tbrq;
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
		/// BHZZCGQJSJC
		/// </summary>
		public decimal BHZZCGQJSJC
		{
			set{ _bhzzcgqjsjc=value;}
			get{return _bhzzcgqjsjc;}
		}
		/// <summary>
		/// BHZZCGQZMJZ
		/// </summary>
		public decimal BHZZCGQZMJZ
		{
			set{ _bhzzcgqzmjz=value;}
			get{return _bhzzcgqzmjz;}
		}
		/// <summary>
		/// HCFNSRSBH
		/// </summary>
		public string HCFNSRSBH
		{
			set{ _hcfnsrsbh=value;}
			get{return _hcfnsrsbh;}
		}
		/// <summary>
		/// HCFQYMC
		/// </summary>
		public string HCFQYMC
		{
			set{ _hcfqymc=value;}
			get{return _hcfqymc;}
		}
		/// <summary>
		/// HCFZGSWJGMC
		/// </summary>
		public string HCFZGSWJGMC
		{
			set{ _hcfzgswjgmc=value;}
			get{return _hcfzgswjgmc;}
		}
		/// <summary>
		/// HRFNSRSBH
		/// </summary>
		public string HRFNSRSBH
		{
			set{ _hrfnsrsbh=value;}
			get{return _hrfnsrsbh;}
		}
		/// <summary>
		/// HRFQYMC
		/// </summary>
		public string HRFQYMC
		{
			set{ _hrfqymc=value;}
			get{return _hrfqymc;}
		}
		/// <summary>
		/// HRFZGSWJGMC
		/// </summary>
		public string HRFZGSWJGMC
		{
			set{ _hrfzgswjgmc=value;}
			get{return _hrfzgswjgmc;}
		}
		/// <summary>
		/// HZQKW1SKGQSSJ
		/// </summary>
		public DateTime? HZQKW1SKGQSSJ
		{
			set{ _hzqkw1skgqssj=value;}
			get{return _hzqkw1skgqssj;}
		}
		/// <summary>
		/// HZQKW1SMGSS
		/// </summary>
		public int HZQKW1SMGSS
		{
			set{ _hzqkw1smgss=value;}
			get{return _hzqkw1smgss;}
		}
		/// <summary>
		/// HZSFGX
		/// </summary>
		public int HZSFGX
		{
			set{ _hzsfgx=value;}
			get{return _hzsfgx;}
		}
		/// <summary>
		/// HZWCR
		/// </summary>
		public DateTime? HZWCR
		{
			set{ _hzwcr=value;}
			get{return _hzwcr;}
		}
		/// <summary>
		/// SBQYQTXYSMDQK
		/// </summary>
		public string SBQYQTXYSMDQK
		{
			set{ _sbqyqtxysmdqk=value;}
			get{return _sbqyqtxysmdqk;}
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
		#endregion Model

	}
}
