/*
 * Holds one row of two int keys, two strings and seven decimal amounts, exposed through
 * pass-through properties.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
	[Serializable]
	public class OD_ZZ_CDD_TL1
	{
		private int _bxh;
		private int _lc;
		private string _zsxm;
		private string _zsxmdm;
		/// <summary>
		/// These amounts are plain decimal, not nullable, so a new instance reads 0 for each.
		/// Unlike the Nullable&lt;decimal&gt; amounts in the other models, "not entered" cannot be
		/// told apart from 0 here.
		/// </summary>
		private decimal _xse;
		private decimal _yzl;
		private decimal _yjse;
		private decimal _cbxse;
		/// <summary>
		/// SL is stored as given, and neither CBSE nor TLJSJJ is computed from it or from the other
		/// amounts here.
		/// </summary>
		private decimal _sl;
		private decimal _cbse;
		private decimal _tljsjj;

        public OD_ZZ_CDD_TL1() { }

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

		public string ZSXM
		{
			get { return _zsxm; }
			set { _zsxm = value; }
		}

		public string ZSXMDM
		{
			get { return _zsxmdm; }
			set { _zsxmdm = value; }
		}

		public decimal XSE
		{
			get { return _xse; }
			set { _xse = value; }
		}

		public decimal YZL
		{
			get { return _yzl; }
			set { _yzl = value; }
		}

		public decimal YJSE
		{
			get { return _yjse; }
			set { _yjse = value; }
		}

		public decimal CBXSE
		{
			get { return _cbxse; }
			set { _cbxse = value; }
		}

		public decimal SL
		{
			get { return _sl; }
			set { _sl = value; }
		}

		public decimal CBSE
		{
			get { return _cbse; }
			set { _cbse = value; }
		}

		public decimal TLJSJJ
		{
			get { return _tljsjj; }
			set { _tljsjj = value; }
		}
	}
}
