/*
 * Carries one row of a form. It has two int keys, date-like fields kept both as strings and as
 * nullable DateTime, XM1 and XM2, the row label HC, four nullable decimal amounts, the extra
 * amount Bqxsbdcdxse and five spare strings. All properties pass values straight through.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
	[Serializable]
	public class OD_ZZXGM_YBSB_ZB
	{
		private int _bxh;
		private int _lc;
		private string _sssq;
		/// <summary>
		/// The string and DateTime? forms of each date are independent fields with no conversion
		/// between them.
		/// </summary>
		private string _sssqq1;
		private Nullable<DateTime> _sssqq2;
		private string _sssqz1;
		private Nullable<DateTime> _sssqz2;
		private string _tbsj1;
		private Nullable<DateTime> _tbsj2;
		private string _xm1;
		private string _xm2;
		private string _hc;
		/// <summary>
		/// BQ and LJ amounts are stored separately, and the LJ values are never accumulated from
		/// the BQ values here.
		/// </summary>
		private Nullable<decimal> _bqhjjlw;
		private Nullable<decimal> _bqfwbdchwxzc;
		private Nullable<decimal> _ljhjjlw;
		private Nullable<decimal> _ljfwbdchwxzc;
		private string _by1;
		private string _by2;
		private string _by3;
		private string _by4;
		private string _by5;
		/// <summary>
		/// Unlike the other amounts, this one is initialised to 0, so a new instance reports 0
		/// rather than null. Code that treats null as "not entered" will see this value as entered.
		/// </summary>
		private Nullable<decimal> _bqxsbdcdxse = 0;

        /// <summary>
        /// This constructor behaves like the implicit one. If another constructor is added, keep a
        /// parameterless one explicitly, since declaring any constructor removes the implicit one.
        /// </summary>
        public OD_ZZXGM_YBSB_ZB() { }

        public Nullable<decimal> Bqxsbdcdxse
        {
            get { return _bqxsbdcdxse; }
            set { _bqxsbdcdxse = value; }
        }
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

		public string XM1
		{
			get { return _xm1; }
			set { _xm1 = value; }
		}

		public string XM2
		{
			get { return _xm2; }
			set { _xm2 = value; }
		}

		public string HC
		{
			get { return _hc; }
			set { _hc = value; }
		}

		public Nullable<decimal> BQHJJLW
		{
			get { return _bqhjjlw; }
			set { _bqhjjlw = value; }
		}

		public Nullable<decimal> BQFWBDCHWXZC
		{
			get { return _bqfwbdchwxzc; }
			set { _bqfwbdchwxzc = value; }
		}

		public Nullable<decimal> LJHJJLW
		{
			get { return _ljhjjlw; }
			set { _ljhjjlw = value; }
		}

		public Nullable<decimal> LJFWBDCHWXZC
		{
			get { return _ljfwbdchwxzc; }
			set { _ljfwbdchwxzc = value; }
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
