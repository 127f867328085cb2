/*
 * Carries two int keys and four decimal amounts as a serializable, mutable property bag with no
 * logic of its own.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_CDD_DL4:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_CDD_DL4
	{
		/// <summary>
		/// One row of the VAT payable schedule, keyed by BXH and LC.
		/// </summary>
		public OD_ZZ_CDD_DL4()
		{}
		#region Model
		/// <summary>
		/// Both keys default to 0, so a fresh instance carries the key pair 0, 0 until a caller
		/// sets them.
		/// </summary>
		private int _bxh;
		private int  _lc;
		/// <summary>
		/// These decimals cannot be null and start at 0, so a value never set reads back as zero.
		/// </summary>
		private decimal _bqyjzzs;
		private decimal _bqyjzzsh;
		private decimal _bqqjzzs;
		private decimal _bnljjnzzs;
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public decimal BQYJZZS
		{
			set{ _bqyjzzs=value;}
			get{return _bqyjzzs;}
		}
		public decimal BQYJZZSH
		{
			set{ _bqyjzzsh=value;}
			get{return _bqyjzzsh;}
		}
		public decimal BQQJZZS
		{
			set{ _bqqjzzs=value;}
			get{return _bqqjzzs;}
		}
		public decimal BNLJJNZZS
		{
			set{ _bnljjnzzs=value;}
			get{return _bnljjnzzs;}
		}

		#endregion Model

	}
}
