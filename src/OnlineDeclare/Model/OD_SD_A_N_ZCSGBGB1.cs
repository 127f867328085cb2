/*
 * Carries one row as a serializable record of seventeen fields behind pass-through properties: two
 * ints, several decimals and strings, and one nullable date. The class does no arithmetic, so
 * decimal values such as GQZFJEZJYZFZEDBL and SZRZCZQBZCDBL are stored as supplied and never
 * derived from the other fields. Whatever fills the object has to keep related values consistent
 * itself.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_ZCSGBGB1:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_ZCSGBGB1
	{
		/// <summary>
		/// No field is set here, so the ints and decimals read as 0, the strings as null and TBRQ
		/// as null.
		/// </summary>
		public OD_SD_A_N_ZCSGBGB1()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _fgqzfe;
		/// <summary>
		/// Stored independently; assigning FGQZFE, QZGQZFE or ZCSGJYZFZE does not update this
		/// value.
		/// </summary>
		private decimal _gqzfjezjyzfzedbl;
		private decimal _qzgqzfe;
		private decimal _szrzczqbzcdbl;
		private string _tbr;
		/// <summary>
		/// TBRQ is the only nullable member, so it alone can show that no date was given, with null
		/// rather than DateTime.MinValue.
		/// </summary>
		private DateTime? _tbrq;
		private decimal _zcsgjyzfze;
		/// <summary>
		/// The strings keep whatever is assigned, including null, empty or untrimmed text; nothing
		/// checks their format.
		/// </summary>
		private string _zcsrfmc;
		private string _zcsrfnssbh;
		private string _zcsrfsszgswjg;
		private string _zczrfmc;
		private string _zczrfnssbh;
		private decimal _zczrfqbzcdgyjz;
		private string _zczrfsszgswjg;
		private decimal _zczrfszrzcdgyjz;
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
		/// FGQZFE
		/// </summary>
		public decimal FGQZFE
		{
			set{ _fgqzfe=value;}
			get{return _fgqzfe;}
		}
		/// <summary>
		/// GQZFJEZJYZFZEDBL
		/// </summary>
		public decimal GQZFJEZJYZFZEDBL
		{
			set{ _gqzfjezjyzfzedbl=value;}
			get{return _gqzfjezjyzfzedbl;}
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
		/// SZRZCZQBZCDBL
		/// </summary>
		public decimal SZRZCZQBZCDBL
		{
			set{ _szrzczqbzcdbl=value;}
			get{return _szrzczqbzcdbl;}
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
		/// ZCSGJYZFZE
		/// </summary>
		public decimal ZCSGJYZFZE
		{
			set{ _zcsgjyzfze=value;}
			get{return _zcsgjyzfze;}
		}
		/// <summary>
		/// ZCSRFMC
		/// </summary>
		public string ZCSRFMC
		{
			set{ _zcsrfmc=value;}
			get{return _zcsrfmc;}
		}
		/// <summary>
		/// ZCSRFNSSBH
		/// </summary>
		public string ZCSRFNSSBH
		{
			set{ _zcsrfnssbh=value;}
			get{return _zcsrfnssbh;}
		}
		/// <summary>
		/// ZCSRFSSZGSWJG
		/// </summary>
		public string ZCSRFSSZGSWJG
		{
			set{ _zcsrfsszgswjg=value;}
			get{return _zcsrfsszgswjg;}
		}
		/// <summary>
		/// ZCZRFMC
		/// </summary>
		public string ZCZRFMC
		{
			set{ _zczrfmc=value;}
			get{return _zczrfmc;}
		}
		/// <summary>
		/// ZCZRFNSSBH
		/// </summary>
		public string ZCZRFNSSBH
		{
			set{ _zczrfnssbh=value;}
			get{return _zczrfnssbh;}
		}
		/// <summary>
		/// ZCZRFQBZCDGYJZ
		/// </summary>
		public decimal ZCZRFQBZCDGYJZ
		{
			set{ _zczrfqbzcdgyjz=value;}
			get{return _zczrfqbzcdgyjz;}
		}
		/// <summary>
		/// ZCZRFSSZGSWJG
		/// </summary>
		public string ZCZRFSSZGSWJG
		{
			set{ _zczrfsszgswjg=value;}
			get{return _zczrfsszgswjg;}
		}
		/// <summary>
		/// ZCZRFSZRZCDGYJZ
		/// </summary>
		public decimal ZCZRFSZRZCDGYJZ
		{
			// Setting any property touches only its own field, so the properties can be assigned
			// in any order.
			set{ _zczrfszrzcdgyjz=value;}
			get{return _zczrfszrzcdgyjz;}
		}
		#endregion Model

	}
}
