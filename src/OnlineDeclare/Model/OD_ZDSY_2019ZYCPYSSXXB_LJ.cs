/*
 * Represents one product row of a form as a flat record. It holds two int keys, the codes CPMCDM
 * and CPMCDM2, the string JLDW, and nine measures that are each stored twice, once with a BN
 * suffix and once with an SN suffix. Every property simply stores and returns its field, so the
 * object does no arithmetic or validation. Any pairing or balancing of the figures happens in the
 * code that fills or reads it.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
	[Serializable]
	public class OD_ZDSY_2019ZYCPYSSXXB_LJ
	{
		private int _bxh;
		private int _lc;
		private string _cpmcdm;
		private string _jldw;
		/// <summary>
		/// The BN/SN fields come in pairs for each measure from QCCPKCL to QMCPKCL, and new
		/// measures should follow the same pattern. The QC and QM values are not linked here:
		/// changing QCCPKCLBN or BQCPCLBN leaves QMCPKCLBN as it was.
		/// </summary>
		private Nullable<decimal> _qccpkclbn;
		private Nullable<decimal> _qccpkclsn;
		private Nullable<decimal> _bqcpclbn;
		private Nullable<decimal> _bqcpclsn;
		private Nullable<decimal> _bqcpxlbn;
		private Nullable<decimal> _bqcpxlsn;
		private Nullable<decimal> _cpxsjgbn;
		private Nullable<decimal> _cpxsjgsn;
		/// <summary>
		/// XSSR, CKXSSR, MSXSSR and YNSSSR are separate fields with no relation enforced among
		/// them, so a reader must not assume one equals a combination of the others.
		/// </summary>
		private Nullable<decimal> _xssrbn;
		private Nullable<decimal> _xssrsn;
		private Nullable<decimal> _ckxssrbn;
		private Nullable<decimal> _ckxssrsn;
		private Nullable<decimal> _msxssrbn;
		private Nullable<decimal> _msxssrsn;
		private Nullable<decimal> _ynsssrbn;
		private Nullable<decimal> _ynsssrsn;
		private Nullable<decimal> _qmcpkclbn;
		private Nullable<decimal> _qmcpkclsn;
		/// <summary>
		/// CPMCDM2 is independent of CPMCDM: setting one neither copies into nor checks the other,
		/// so the two may differ or one may be null.
		/// </summary>
		private string _cpmcdm2;
		private string _by1;
		private string _by2;
		private string _by3;

		/// <summary>
		/// All nullable amounts begin as null, so a row with no figures entered can be told apart
		/// from one whose figures are 0.
		/// </summary>
		public OD_ZDSY_2019ZYCPYSSXXB_LJ() {}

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

		public string CPMCDM
		{
			get { return _cpmcdm; }
			set { _cpmcdm = value; }
		}

		public string JLDW
		{
			get { return _jldw; }
			set { _jldw = value; }
		}

		public Nullable<decimal> QCCPKCLBN
		{
			get { return _qccpkclbn; }
			set { _qccpkclbn = value; }
		}

		public Nullable<decimal> QCCPKCLSN
		{
			get { return _qccpkclsn; }
			set { _qccpkclsn = value; }
		}

		public Nullable<decimal> BQCPCLBN
		{
			get { return _bqcpclbn; }
			set { _bqcpclbn = value; }
		}

		public Nullable<decimal> BQCPCLSN
		{
			get { return _bqcpclsn; }
			set { _bqcpclsn = value; }
		}

		public Nullable<decimal> BQCPXLBN
		{
			get { return _bqcpxlbn; }
			set { _bqcpxlbn = value; }
		}

		public Nullable<decimal> BQCPXLSN
		{
			get { return _bqcpxlsn; }
			set { _bqcpxlsn = value; }
		}

		public Nullable<decimal> CPXSJGBN
		{
			get { return _cpxsjgbn; }
			set { _cpxsjgbn = value; }
		}

		public Nullable<decimal> CPXSJGSN
		{
			get { return _cpxsjgsn; }
			set { _cpxsjgsn = value; }
		}

		public Nullable<decimal> XSSRBN
		{
			get { return _xssrbn; }
			set { _xssrbn = value; }
		}

		public Nullable<decimal> XSSRSN
		{
			get { return _xssrsn; }
			set { _xssrsn = value; }
		}

		public Nullable<decimal> CKXSSRBN
		{
			get { return _ckxssrbn; }
			set { _ckxssrbn = value; }
		}

		public Nullable<decimal> CKXSSRSN
		{
			get { return _ckxssrsn; }
			set { _ckxssrsn = value; }
		}

		public Nullable<decimal> MSXSSRBN
		{
			get { return _msxssrbn; }
			set { _msxssrbn = value; }
		}

		public Nullable<decimal> MSXSSRSN
		{
			get { return _msxssrsn; }
			set { _msxssrsn = value; }
		}

		public Nullable<decimal> YNSSSRBN
		{
			get { return _ynsssrbn; }
			set { _ynsssrbn = value; }
		}

		public Nullable<decimal> YNSSSRSN
		{
			get { return _ynsssrsn; }
			set { _ynsssrsn = value; }
		}

		public Nullable<decimal> QMCPKCLBN
		{
			get { return _qmcpkclbn; }
			set { _qmcpkclbn = value; }
		}

		public Nullable<decimal> QMCPKCLSN
		{
			get { return _qmcpkclsn; }
			set { _qmcpkclsn = value; }
		}

		public string CPMCDM2
		{
			get { return _cpmcdm2; }
			set { _cpmcdm2 = value; }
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
	}
}
