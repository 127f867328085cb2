/*
 * Carries one row of two int keys and four nullable decimal amounts through pass-through
 * properties that accept any value, including null and negatives.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
	[Serializable]
	public class OD_XF_TL_ZB
	{
		private int _bxh;
		private int _lc;
		/// <summary>
		/// All amounts start as null, not 0, so a fresh instance reads as empty.
		/// </summary>
		private Nullable<decimal> _sysl;
		private Nullable<decimal> _xssl;
		private Nullable<decimal> _xse;
		private Nullable<decimal> _ynse;

		public OD_XF_TL_ZB() {}

		public int BXH
		{
			get { return _bxh; }
			set { _bxh = value; }
		}

		public int LC
		{
			get { return _lc; }
			set { _lc = value; }
		}

		public Nullable<decimal> SYSL
		{
			get { return _sysl; }
			set { _sysl = value; }
		}

		public Nullable<decimal> XSSL
		{
			get { return _xssl; }
			set { _xssl = value; }
		}

		public Nullable<decimal> XSE
		{
			get { return _xse; }
			set { _xse = value; }
		}

		public Nullable<decimal> YNSE
		{
			get { return _ynse; }
			set { _ynse = value; }
		}
	}
}
