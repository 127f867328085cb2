/*
 * Holds ten string values as a serializable record of lowercase properties over same-named private
 * fields. Three names have a _dm twin: pzzl, zsxm and zspm. Each half of a twin has its own
 * setter, so a pair stays consistent only if callers set both.
 */
using System;
using System.Runtime.CompilerServices;

namespace Pelbevio.eTax.TaxManagement.Model
{
	[Serializable]
	public class TS_WCJYHX_FP
	{
		private string _pzzl;

		private string _pzzl_dm;

		private string _pzzg;

		private string _pzhm;

		private string _sphm;

		private string _zsxm;

		private string _zsxm_dm;

		private string _zspm;

		private string _zspm_dm;

		private string _se;

		public string pzzl
		{
			get
			{
				return this._pzzl;
			}
			set
			{
				this._pzzl = value;
			}
		}

		public string pzzl_dm
		{
			get
			{
				return this._pzzl_dm;
			}
			set
			{
				this._pzzl_dm = value;
			}
		}

		public string pzzg
		{
			get
			{
				return this._pzzg;
			}
			set
			{
				this._pzzg = value;
			}
		}

		public string pzhm
		{
			get
			{
				return this._pzhm;
			}
			set
			{
				this._pzhm = value;
			}
		}

		public string sphm
		{
			get
			{
				return this._sphm;
			}
			set
			{
				this._sphm = value;
			}
		}

		public string zsxm
		{
			get
			{
				return this._zsxm;
			}
			set
			{
				this._zsxm = value;
			}
		}

		public string zsxm_dm
		{
			get
			{
				return this._zsxm_dm;
			}
			set
			{
				this._zsxm_dm = value;
			}
		}

		public string zspm
		{
			get
			{
				return this._zspm;
			}
			set
			{
				this._zspm = value;
			}
		}

		public string zspm_dm
		{
			get
			{
				return this._zspm_dm;
			}
			set
			{
				this._zspm_dm = value;
			}
		}

		/// <summary>
		/// Text like every other property, so no numeric parsing, rounding or sign check happens; a
		/// null or empty string is returned as stored.
		/// </summary>
		public string se
		{
			get
			{
				return this._se;
			}
			set
			{
				this._se = value;
			}
		}

		public TS_WCJYHX_FP()
		{
		}
	}
}
