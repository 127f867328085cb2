/*
 * Stores one row of nine nullable decimal amounts (RL1 to RL7, ZX and HJ) plus two int keys, with
 * no computation between them.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
	[Serializable]
	public class OD_XF_XQC_BQDSDJSEJSB
	{
		private int _bxh;
		private int _lc;
		private Nullable<decimal> _rl1;
		private Nullable<decimal> _rl2;
		private Nullable<decimal> _rl3;
		private Nullable<decimal> _rl4;
		private Nullable<decimal> _rl5;
		private Nullable<decimal> _rl6;
		private Nullable<decimal> _rl7;
		private Nullable<decimal> _zx;
		/// <summary>
		/// _hj is stored on its own: nothing here sums the other amounts into it. Changing any of
		/// RL1 through ZX leaves HJ as it was until HJ is assigned directly.
		/// </summary>
		private Nullable<decimal> _hj;

		/// <summary>
		/// Leaves both int keys at 0 and every amount null.
		/// </summary>
		public OD_XF_XQC_BQDSDJSEJSB() {}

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

		public Nullable<decimal> RL1
		{
			get { return _rl1; }
			set { _rl1 = value; }
		}

		public Nullable<decimal> RL2
		{
			get { return _rl2; }
			set { _rl2 = value; }
		}

		public Nullable<decimal> RL3
		{
			get { return _rl3; }
			set { _rl3 = value; }
		}

		public Nullable<decimal> RL4
		{
			get { return _rl4; }
			set { _rl4 = value; }
		}

		public Nullable<decimal> RL5
		{
			get { return _rl5; }
			set { _rl5 = value; }
		}

		public Nullable<decimal> RL6
		{
			get { return _rl6; }
			set { _rl6 = value; }
		}

		public Nullable<decimal> RL7
		{
			get { return _rl7; }
			set { _rl7 = value; }
		}

		public Nullable<decimal> ZX
		{
			get { return _zx; }
			set { _zx = value; }
		}

		public Nullable<decimal> HJ
		{
			get { return _hj; }
			set { _hj = value; }
		}
	}
}
