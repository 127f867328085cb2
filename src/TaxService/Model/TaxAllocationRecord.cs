/*
 * Holds two integers and one nullable decimal in a serializable object whose properties only store
 * and return values, with no checks.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
	[Serializable]
	public class TaxAllocationRecord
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
		
		private Nullable<decimal> _je;
		public Nullable<decimal> JE
		{
			get { return _je; }
			set { _je = value; }
		}
		
		
		
		
	}
}
