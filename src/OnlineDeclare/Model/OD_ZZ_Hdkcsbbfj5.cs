/*
 * Stores one product row: two int keys, the strings XH, CPMC and HYNCPMC, and eight nullable
 * decimals, each with a plain getter and setter.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
	[Serializable]
	public class OD_ZZ_Hdkcsbbfj5
	{
		private int _bxh;
		private int _lc;
		/// <summary>
		/// XH is held as text, so sorting rows by it puts "10" before "9" unless it is converted
		/// first.
		/// </summary>
		private string _xh;
		private string _cpmc;
		private string _hyncpmc;
		/// <summary>
		/// Values start null, and lifted decimal arithmetic propagates null. For example, DQHYNCPSL
		/// null times NCPPJGMDJ 5 gives null, not 0.
		/// </summary>
		private Nullable<decimal> _dqhyncpsl;
		private Nullable<decimal> _qckcncpsl;
		private Nullable<decimal> _qcpjmj;
		private Nullable<decimal> _dqgjncpsl;
		private Nullable<decimal> _dqmj;
		private Nullable<decimal> _ncppjgmdj;
		private Nullable<decimal> _kcl;
		/// <summary>
		/// DQYXDKNCPJXSE is a stored field, not a product of the values above. It changes only when
		/// assigned, so callers that derive it must write the result back.
		/// </summary>
		private Nullable<decimal> _dqyxdkncpjxse;

		public OD_ZZ_Hdkcsbbfj5() {}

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

		public string XH
		{
			get { return _xh; }
			set { _xh = value; }
		}

		public string CPMC
		{
			get { return _cpmc; }
			set { _cpmc = value; }
		}

		public string HYNCPMC
		{
			get { return _hyncpmc; }
			set { _hyncpmc = value; }
		}

		public Nullable<decimal> DQHYNCPSL
		{
			get { return _dqhyncpsl; }
			set { _dqhyncpsl = value; }
		}

		public Nullable<decimal> QCKCNCPSL
		{
			get { return _qckcncpsl; }
			set { _qckcncpsl = value; }
		}

		public Nullable<decimal> QCPJMJ
		{
			get { return _qcpjmj; }
			set { _qcpjmj = value; }
		}

		public Nullable<decimal> DQGJNCPSL
		{
			get { return _dqgjncpsl; }
			set { _dqgjncpsl = value; }
		}

		public Nullable<decimal> DQMJ
		{
			get { return _dqmj; }
			set { _dqmj = value; }
		}

		public Nullable<decimal> NCPPJGMDJ
		{
			get { return _ncppjgmdj; }
			set { _ncppjgmdj = value; }
		}

		public Nullable<decimal> KCL
		{
			get { return _kcl; }
			set { _kcl = value; }
		}

		public Nullable<decimal> DQYXDKNCPJXSE
		{
			get { return _dqyxdkncpjxse; }
			set { _dqyxdkncpjxse = value; }
		}
	}
}
