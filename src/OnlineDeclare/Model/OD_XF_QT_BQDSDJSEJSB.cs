/*
 * Holds one record of plain data. Each public property reads and writes its own private field with
 * no checks, conversion or computation, so nothing here keeps the amounts consistent with one
 * another.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// 实体类ConsumptionTaxOtherCurrentPeriodTable 。
	/// </summary>
	[Serializable]
	public class OD_XF_QT_BQDSDJSEJSB
	{
		public OD_XF_QT_BQDSDJSEJSB()
		{}
		#region Model
		/// <summary>
		/// BXH and LC are plain ints, so an unset instance reports 0 for both rather than null.
		/// </summary>
		private int _bxh;
		private int _lc;
		private string _ysxfpmc;
		private string _ysxfpdm;
		private decimal? _sysl;
		private decimal? _stjgsl;
		private decimal? _tlcpxsjg;
		private decimal? _clcb;
		private decimal? _jgf;
		private decimal? _zcjsjg;
		/// <summary>
		/// All seven decimal fields are nullable, so a freshly constructed instance returns null
		/// from each of them until a value is assigned.
		/// </summary>
		private decimal? _bqdsdjsk;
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
		public string YSXFPMC
		{
			set{ _ysxfpmc=value;}
			get{return _ysxfpmc;}
		}
		public string YSXFPDM
		{
			set{ _ysxfpdm=value;}
			get{return _ysxfpdm;}
		}
		public decimal? SYSL
		{
			set{ _sysl=value;}
			get{return _sysl;}
		}
		public decimal? STJGSL
		{
			set{ _stjgsl=value;}
			get{return _stjgsl;}
		}
		public decimal? TLCPXSJG
		{
			set{ _tlcpxsjg=value;}
			get{return _tlcpxsjg;}
		}
		public decimal? CLCB
		{
			set{ _clcb=value;}
			get{return _clcb;}
		}
		public decimal? JGF
		{
			set{ _jgf=value;}
			get{return _jgf;}
		}
		public decimal? ZCJSJG
		{
			set{ _zcjsjg=value;}
			get{return _zcjsjg;}
		}
		public decimal? BQDSDJSK
		{
			set{ _bqdsdjsk=value;}
			get{return _bqdsdjsk;}
		}
		#endregion Model

	}
}
