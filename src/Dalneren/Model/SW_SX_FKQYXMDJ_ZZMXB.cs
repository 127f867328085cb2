/*
 * Holds ten string members for one detail record, each a get/set property over a private field
 * with no checks, so every value is null until assigned. Its bxh, sgdwmc and sgdwnsrsbh names also
 * appear on PaymentProjectRecord, but the two classes hold separate copies and nothing here ties
 * one object to the other.
 */
using System;

namespace Pelbevio.eTax.Dalneren.Model
{
	/// <summary>
	/// 资质登记明细
	/// </summary>
	[Serializable]
    public  class  PaymentProjectDetail
	{
        public PaymentProjectDetail() { }

		#region Model
		private string _bxh;
		private string _lc;
		private string _zzlx;
		private string _zzmc;
		private string _fzdw;
		private string _zzbh;
		private string _lrrq;
		private string _xgrq;
		private string _sgdwmc;
		private string _sgdwnsrsbh;
		public string bxh
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public string lc
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public string zzlx
		{
			set{ _zzlx=value;}
			get{return _zzlx;}
		}
		public string zzmc
		{
			set{ _zzmc=value;}
			get{return _zzmc;}
		}
		public string fzdw
		{
			set{ _fzdw=value;}
			get{return _fzdw;}
		}
		public string zzbh
		{
			set{ _zzbh=value;}
			get{return _zzbh;}
		}
		public string lrrq
		{
			set{ _lrrq=value;}
			get{return _lrrq;}
		}
		public string xgrq
		{
			set{ _xgrq=value;}
			get{return _xgrq;}
		}
		public string sgdwmc
		{
			set{ _sgdwmc=value;}
			get{return _sgdwmc;}
		}
		public string sgdwnsrsbh
		{
			set{ _sgdwnsrsbh=value;}
			get{return _sgdwnsrsbh;}
		}
		#endregion Model

	}
}
