/*
 * Holds two integers and two nullable decimal amounts in a serializable object; each property just
 * passes values to its backing field, so nothing is validated.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
	[Serializable]
	public class TaxBalanceSheet
	{
		private int _bxh;
		public int BXH
		{
			get { return _bxh; }
			set { _bxh = value; }
		}
		
		private int _lc;
		public int LC
		{
			get { return _lc; }
			set { _lc = value; }
		}
		
		private Nullable<decimal> _ncs;
		public Nullable<decimal> NCS
		{
			get { return _ncs; }
			set { _ncs = value; }
		}
		
		private Nullable<decimal> _qms;
		public Nullable<decimal> QMS
		{
			get { return _qms; }
			set { _qms = value; }
		}
		
		
		
		
	}
}
