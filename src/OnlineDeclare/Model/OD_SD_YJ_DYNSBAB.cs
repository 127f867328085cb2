/*
 * A serializable record of two ints, three decimals, eight strings and one DateTime. Each value is
 * held in a private field and exposed through a property that stores and returns it without
 * checks.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_YJ_DYNSBAB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_YJ_DYNSBAB
	{
		/// <summary>
		/// The empty constructor leaves the strings null, the ints and decimals at 0, and
		/// TZQYQDGQSJ at DateTime.MinValue.
		/// </summary>
		public OD_SD_YJ_DYNSBAB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _btzqynsrsbh;
		private string _btzqyqymc;
		/// <summary>
		/// This value is held as a string rather than a bool, so any text or null is stored as
		/// given.
		/// </summary>
		private string _btzqysfwglqy;
		private string _btzqyzgswjg;
		private string _bz;
		private decimal _tzqydysd;
		private decimal _tzqygyjz;
		private string _tzqyjscgbh;
		private string _tzqyjscglx;
		private string _tzqyjscgmc;
		private decimal _tzqyjsjc;
		/// <summary>
		/// DateTime is a value type, so this field is never null, and an unset record reads
		/// DateTime.MinValue instead of an absent date.
		/// </summary>
		private DateTime _tzqyqdgqsj;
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
		/// BTZQYNSRSBH
		/// </summary>
		public string BTZQYNSRSBH
		{
			set{ _btzqynsrsbh=value;}
			get{return _btzqynsrsbh;}
		}
		/// <summary>
		/// BTZQYQYMC
		/// </summary>
		public string BTZQYQYMC
		{
			set{ _btzqyqymc=value;}
			get{return _btzqyqymc;}
		}
		/// <summary>
		/// BTZQYSFWGLQY
		/// </summary>
		public string BTZQYSFWGLQY
		{
			set{ _btzqysfwglqy=value;}
			get{return _btzqysfwglqy;}
		}
		/// <summary>
		/// BTZQYZGSWJG
		/// </summary>
		public string BTZQYZGSWJG
		{
			set{ _btzqyzgswjg=value;}
			get{return _btzqyzgswjg;}
		}
		/// <summary>
		/// BZ
		/// </summary>
		public string BZ
		{
			set{ _bz=value;}
			get{return _bz;}
		}
		/// <summary>
		/// TZQYDYSD
		/// </summary>
		public decimal TZQYDYSD
		{
			// The setter does not limit the sign or scale of TZQYDYSD, so negative amounts are
			// kept as passed.
			set{ _tzqydysd=value;}
			get{return _tzqydysd;}
		}
		/// <summary>
		/// TZQYGYJZ
		/// </summary>
		public decimal TZQYGYJZ
		{
			set{ _tzqygyjz=value;}
			get{return _tzqygyjz;}
		}
		/// <summary>
		/// TZQYJSCGBH
		/// </summary>
		public string TZQYJSCGBH
		{
			set{ _tzqyjscgbh=value;}
			get{return _tzqyjscgbh;}
		}
		/// <summary>
		/// TZQYJSCGLX
		/// </summary>
		public string TZQYJSCGLX
		{
			set{ _tzqyjscglx=value;}
			get{return _tzqyjscglx;}
		}
		/// <summary>
		/// TZQYJSCGMC
		/// </summary>
		public string TZQYJSCGMC
		{
			set{ _tzqyjscgmc=value;}
			get{return _tzqyjscgmc;}
		}
		/// <summary>
		/// TZQYJSJC
		/// </summary>
		public decimal TZQYJSJC
		{
			set{ _tzqyjsjc=value;}
			get{return _tzqyjsjc;}
		}
		/// <summary>
		/// TZQYQDGQSJ
		/// </summary>
		public DateTime TZQYQDGQSJ
		{
			// Setting default(DateTime) here cannot be told apart from never setting the property.
			set{ _tzqyqdgqsj=value;}
			get{return _tzqyqdgqsj;}
		}
		#endregion Model

	}
}
