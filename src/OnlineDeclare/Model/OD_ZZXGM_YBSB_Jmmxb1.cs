/*
 * Holds one row of a form. It has two int keys, SSSQ, date-like fields kept both as strings and as
 * nullable DateTime, the strings JMType, JMXZDM and JMXZMC, the row label HC, five nullable
 * decimal amounts and five spare strings. Every accessor is a direct field read or write with no
 * checks.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
	[Serializable]
	public class OD_ZZXGM_YBSB_Jmmxb1
	{
		private int _bxh;
		private int _lc;
		private string _sssq;
		/// <summary>
		/// Each date appears twice: as a string (SSSQQ1, SSSQZ1, TBSJ1) and as a DateTime? (SSSQQ2,
		/// SSSQZ2, TBSJ2). The pairs are separate fields, so setting the string never parses into
		/// the date or the reverse, and the two can disagree.
		/// </summary>
		private string _sssqq1;
		private Nullable<DateTime> _sssqq2;
		private string _sssqz1;
		private Nullable<DateTime> _sssqz2;
		private string _tbsj1;
		private Nullable<DateTime> _tbsj2;
		private string _jmtype;
		private string _jmxzdm;
		private string _jmxzmc;
		/// <summary>
		/// HC is a string, so ordering rows by it numerically needs a conversion first; as text,
		/// "10" sorts before "2".
		/// </summary>
		private string _hc;
		/// <summary>
		/// QCYE through QMYE are stored as given and no balance is computed between them here, so
		/// QMYE changes only when assigned directly.
		/// </summary>
		private Nullable<decimal> _qcye;
		private Nullable<decimal> _bqfse;
		private Nullable<decimal> _bqydjse;
		private Nullable<decimal> _bqsjdjse;
		private Nullable<decimal> _qmye;
		private string _by1;
		private string _by2;
		private string _by3;
		private string _by4;
		private string _by5;

		public OD_ZZXGM_YBSB_Jmmxb1() {}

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

		public string SSSQ
		{
			get { return _sssq; }
			set { _sssq = value; }
		}

		public string SSSQQ1
		{
			get { return _sssqq1; }
			set { _sssqq1 = value; }
		}

		public Nullable<DateTime> SSSQQ2
		{
			get { return _sssqq2; }
			set { _sssqq2 = value; }
		}

		public string SSSQZ1
		{
			get { return _sssqz1; }
			set { _sssqz1 = value; }
		}

		public Nullable<DateTime> SSSQZ2
		{
			get { return _sssqz2; }
			set { _sssqz2 = value; }
		}

		public string TBSJ1
		{
			get { return _tbsj1; }
			set { _tbsj1 = value; }
		}

		public Nullable<DateTime> TBSJ2
		{
			get { return _tbsj2; }
			set { _tbsj2 = value; }
		}

		public string JMType
		{
			get { return _jmtype; }
			set { _jmtype = value; }
		}

		public string JMXZDM
		{
			get { return _jmxzdm; }
			set { _jmxzdm = value; }
		}

		public string JMXZMC
		{
			get { return _jmxzmc; }
			set { _jmxzmc = value; }
		}

		public string HC
		{
			get { return _hc; }
			set { _hc = value; }
		}

		public Nullable<decimal> QCYE
		{
			get { return _qcye; }
			set { _qcye = value; }
		}

		public Nullable<decimal> BQFSE
		{
			get { return _bqfse; }
			set { _bqfse = value; }
		}

		public Nullable<decimal> BQYDJSE
		{
			get { return _bqydjse; }
			set { _bqydjse = value; }
		}

		public Nullable<decimal> BQSJDJSE
		{
			get { return _bqsjdjse; }
			set { _bqsjdjse = value; }
		}

		public Nullable<decimal> QMYE
		{
			get { return _qmye; }
			set { _qmye = value; }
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
