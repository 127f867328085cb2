/*
 * Serializable row of ints, decimals and nullable dates, each property a plain get/set with no
 * validation, derived value or cross-field rule. Decimals and ints read 0 when unset, while the
 * two DateTime? fields read null, so only the dates distinguish an empty entry from a value.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_GQSGBGB5:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_GQSGBGB5
	{
		public OD_SD_A_N_GQSGBGB5()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		/// <summary>
		/// Held as an int rather than a bool, so any number is accepted; which values are
		/// meaningful is decided outside this class.
		/// </summary>
		private int _bsgqyyygxjsjcsfbcbb;
		private decimal _fgqzfe;
		private decimal _gqsgfgmdgqzqbgqdbl;
		private decimal _gqsgfgqzfjezzfzedbl;
		/// <summary>
		/// Nullable, so a missing date stays null instead of DateTime.MinValue.
		/// </summary>
		private DateTime? _gqsgfssggqdgsbgdjr;
		/// <summary>
		/// Stored as entered; it is not computed from FGQZFE or QZGQZFE here.
		/// </summary>
		private decimal _gqsgjyzfze;
		private DateTime? _gqzrhtsxr;
		private decimal _qzgqzfe;
		/// <summary>
		/// Same int handling as BSGQYYYGXJSJCSFBCBB, with no range check on set.
		/// </summary>
		private int _zrfysgfsfwglqy;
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
		/// BSGQYYYGXJSJCSFBCBB
		/// </summary>
		public int BSGQYYYGXJSJCSFBCBB
		{
			set{ _bsgqyyygxjsjcsfbcbb=value;}
			get{return _bsgqyyygxjsjcsfbcbb;}
		}
		/// <summary>
		/// FGQZFE
		/// </summary>
		public decimal FGQZFE
		{
			set{ _fgqzfe=value;}
			get{return _fgqzfe;}
		}
		/// <summary>
		/// GQSGFGMDGQZQBGQDBL
		/// </summary>
		public decimal GQSGFGMDGQZQBGQDBL
		{
			set{ _gqsgfgmdgqzqbgqdbl=value;}
			get{return _gqsgfgmdgqzqbgqdbl;}
		}
		/// <summary>
		/// GQSGFGQZFJEZZFZEDBL
		/// </summary>
		public decimal GQSGFGQZFJEZZFZEDBL
		{
			set{ _gqsgfgqzfjezzfzedbl=value;}
			get{return _gqsgfgqzfjezzfzedbl;}
		}
		/// <summary>
		/// GQSGFSSGGQDGSBGDJR
		/// </summary>
		public DateTime? GQSGFSSGGQDGSBGDJR
		{
			set{ _gqsgfssggqdgsbgdjr=value;}
			get{return _gqsgfssggqdgsbgdjr;}
		}
		/// <summary>
		/// GQSGJYZFZE
		/// </summary>
		public decimal GQSGJYZFZE
		{
			set{ _gqsgjyzfze=value;}
			get{return _gqsgjyzfze;}
		}
		/// <summary>
		/// GQZRHTSXR
		/// </summary>
		public DateTime? GQZRHTSXR
		{
			set{ _gqzrhtsxr=value;}
			get{return _gqzrhtsxr;}
		}
		/// <summary>
		/// QZGQZFE
		/// </summary>
		public decimal QZGQZFE
		{
			set{ _qzgqzfe=value;}
			get{return _qzgqzfe;}
		}
		/// <summary>
		/// ZRFYSGFSFWGLQY
		/// </summary>
		public int ZRFYSGFSFWGLQY
		{
			set{ _zrfysgfsfwglqy=value;}
			get{return _zrfysgfsfwglqy;}
		}
		#endregion Model

	}
}
