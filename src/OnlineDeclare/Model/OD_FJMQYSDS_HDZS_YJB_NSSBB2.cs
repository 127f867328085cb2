/*
 * Holds one row of a form as plain mutable data: two int keys, three named strings, three nullable
 * decimal amounts and five spare strings BY1 to BY5. Each property stores and returns its field
 * with no checks, so null, negative or empty values all pass through.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// [Serializable] lets formatters such as BinaryFormatter write the private fields, so renaming
	/// or retyping a field breaks reading data saved under the old name.
	/// </summary>
	[Serializable]
	public class OD_FJMQYSDS_HDZS_YJB_NSSBB2
	{
		private int _bxh;
		private int _lc;
		private string _xmmc;
		/// <summary>
		/// The amounts are nullable so that one never filled in stays null rather than reading as
		/// 0. Lifted decimal arithmetic returns null when either side is null, so callers must
		/// handle null before summing.
		/// </summary>
		private Nullable<decimal> _sre;
		private Nullable<decimal> _jswjghddlrl;
		private Nullable<decimal> _ynssde;
		private string _yhbahtxx;
		private string _xmbh;
		private string _by1;
		private string _by2;
		private string _by3;
		private string _by4;
		private string _by5;

		public OD_FJMQYSDS_HDZS_YJB_NSSBB2() {}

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

		public string XMMC
		{
			get { return _xmmc; }
			set { _xmmc = value; }
		}

		public Nullable<decimal> SRE
		{
			get { return _sre; }
			set { _sre = value; }
		}

		public Nullable<decimal> JSWJGHDDLRL
		{
			get { return _jswjghddlrl; }
			set { _jswjghddlrl = value; }
		}

		public Nullable<decimal> YNSSDE
		{
			get { return _ynssde; }
			set { _ynssde = value; }
		}

		public string YHBAHTXX
		{
			get { return _yhbahtxx; }
			set { _yhbahtxx = value; }
		}

		public string XMBH
		{
			get { return _xmbh; }
			set { _xmbh = value; }
		}

		public string BY1
		{
			get { return _by1; }
			set { _by1 = value; }
		}

		public string BY2
		{
			get { return _by2; }
			set { _by2 = value; }
		}

		public string BY3
		{
			get { return _by3; }
			set { _by3 = value; }
		}

		public string BY4
		{
			get { return _by4; }
			set { _by4 = value; }
		}

		public string BY5
		{
			get { return _by5; }
			set { _by5 = value; }
		}
	}
}
