/*
 * Holds one row of enterprise basic information as plain get/set properties over private fields.
 * There is no validation and no logic linking one value to another. A newly constructed instance
 * is not all-zero: DeclarationType starts at 1, several numeric flags and amounts start at 0, and
 * a few code strings start as "0". [Serializable] lets runtime binary serialization copy the
 * private fields, so renaming a field changes the serialized shape.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// EnterpriseBasicInfo:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class EnterpriseBasicInfo
	{
        /// <summary>
        /// The constructor body is empty, but the field initializers run before it, so the defaults
        /// below apply to every new instance.
        /// </summary>
        public EnterpriseBasicInfo()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		/// <summary>
		/// Starts at 1 rather than 0, so DeclarationType reads 1 until a caller assigns it.
		/// </summary>
		private int _sblx=1;
		private string _hznsqy101;
		private decimal _zczb102=0;
		private int _jwzz106=0;
		/// <summary>
		/// This field, _kjda202 and _kjhs203 default to the text "0" rather than null. Other
		/// strings such as _hznsqy101 and _ssgs109 start as null.
		/// </summary>
		private string _sshy103="0";
		private int _csgj107=0;
		private int _cyrs104=0;
		private int _czjw108=0;
		private decimal _zcze105=0;
		private string _ssgs109;
		private string _sydkj201;
		private string _kjda202="0";
		private string _kjhs203="0";
		private int _jzbwb204=0;
		private int _kjzc205=0;
		private string _gdzc206;
		private string _chcb207;
		private int _hzss208=0;
		private string _sds209;
		/// <summary>
		/// RowSerial and LineNumber have no initializer, so they read 0 until assigned. Nothing
		/// here checks their range or uniqueness.
		/// </summary>
		public int RowSerial
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public int LineNumber
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public int DeclarationType
		{
			set{ _sblx=value;}
			get{return _sblx;}
		}
		public string ControllingEnterpriseName
		{
			set{ _hznsqy101=value;}
			get{return _hznsqy101;}
		}
		public decimal RegisteredCapital
		{
			set{ _zczb102=value;}
			get{return _zczb102;}
		}
		public int OverseasOrganizationFlag
		{
			set{ _jwzz106=value;}
			get{return _jwzz106;}
		}
		public string SSHY103
		{
			set{ _sshy103=value;}
			get{return _sshy103;}
		}
		public int ForeignCountryCode
		{
			set{ _csgj107=value;}
			get{return _csgj107;}
		}
		public int CYRS104
		{
			set{ _cyrs104=value;}
			get{return _cyrs104;}
		}
		public int ShareholderFlag
		{
			set{ _czjw108=value;}
			get{return _czjw108;}
		}
		public decimal TotalAssets
		{
			set{ _zcze105=value;}
			get{return _zcze105;}
		}
		public string ParentCompanyName
		{
			set{ _ssgs109=value;}
			get{return _ssgs109;}
		}
		public string AccountingPracticeType
		{
			set{ _sydkj201=value;}
			get{return _sydkj201;}
		}
		public string AccountingPolicyCode
		{
			set{ _kjda202=value;}
			get{return _kjda202;}
		}
		public string AccountingSystemCode
		{
			set{ _kjhs203=value;}
			get{return _kjhs203;}
		}
		public int QuarterlyReportFlag
		{
			set{ _jzbwb204=value;}
			get{return _jzbwb204;}
		}
		public int AccountingSupportFlag
		{
			set{ _kjzc205=value;}
			get{return _kjzc205;}
		}
		public string FixedAssetType
		{
			set{ _gdzc206=value;}
			get{return _gdzc206;}
		}
		public string InventoryCostMethod
		{
			set{ _chcb207=value;}
			get{return _chcb207;}
		}
		public int ConsolidatedFlag
		{
			set{ _hzss208=value;}
			get{return _hzss208;}
		}
		public string IncomeTaxMethod
		{
			set{ _sds209=value;}
			get{return _sds209;}
		}
		#endregion Model

	}
}
