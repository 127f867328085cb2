/*
 * Holds one row made of two int keys, the text ZBMC, two pairs of nullable decimals (BQ1/LJ1 and
 * BQ2/LJ2) and five spare strings, all set and read directly.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
	[Serializable]
	public class OD_ZDSY_2018ZDSYQYSSXXB
	{
		private int _bxh;
		private int _lc;
		private string _zbmc;
		/// <summary>
		/// Each BQ value is stored apart from its LJ partner and nothing keeps them consistent, so
		/// updating BQ1 does not change LJ1.
		/// </summary>
		private Nullable<decimal> _bq1;
		private Nullable<decimal> _lj1;
		private Nullable<decimal> _bq2;
		private Nullable<decimal> _lj2;
		/// <summary>
		/// BY1 to BY5 are plain strings with no format imposed, and they stay null until assigned.
		/// </summary>
		private string _by1;
		private string _by2;
		private string _by3;
		private string _by4;
		private string _by5;

		public OD_ZDSY_2018ZDSYQYSSXXB() {}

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

		public string ZBMC
		{
			get { return _zbmc; }
			set { _zbmc = value; }
		}

		public Nullable<decimal> BQ1
		{
			get { return _bq1; }
			set { _bq1 = value; }
		}

		public Nullable<decimal> LJ1
		{
			get { return _lj1; }
			set { _lj1 = value; }
		}

		public Nullable<decimal> BQ2
		{
			get { return _bq2; }
			set { _bq2 = value; }
		}

		public Nullable<decimal> LJ2
		{
			get { return _lj2; }
			set { _lj2 = value; }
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
