/*
 * Carries one record, two int keys and five decimal amounts, as a serializable, mutable property
 * bag; nothing is summed or checked here.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// 实体类VatDeductionCalculationSchedule 。
	/// </summary>
	[Serializable]
	public class OD_ZZ_CDD_DL3
	{
		public OD_ZZ_CDD_DL3()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		/// <summary>
		/// These amounts are non-nullable and start at 0, so an amount never assigned cannot be
		/// told apart from a real zero.
		/// </summary>
		private decimal _bqfsjx;
		private decimal _fshwy;
		private decimal _fzcss;
		private decimal _zr;
		private decimal _bqsjdkjx;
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
		public decimal BQFSJX
		{
			set{ _bqfsjx=value;}
			get{return _bqfsjx;}
		}
		public decimal FSHWY
		{
			set{ _fshwy=value;}
			get{return _fshwy;}
		}
		public decimal FZCSS
		{
			set{ _fzcss=value;}
			get{return _fzcss;}
		}
		public decimal ZR
		{
			set{ _zr=value;}
			get{return _zr;}
		}
		public decimal BQSJDKJX
		{
			set{ _bqsjdkjx=value;}
			get{return _bqsjdkjx;}
		}
		#endregion Model

	}
}
