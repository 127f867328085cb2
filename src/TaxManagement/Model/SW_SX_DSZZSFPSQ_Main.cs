/*
 * Holds eleven string values as a serializable record whose public properties use the field names
 * minus the underscore, so a name-based serializer emits lowercase keys. Properties only store and
 * return values; nothing is computed, validated or defaulted.
 */
using System;
namespace Pelbevio.eTax.TaxManagement.Model
{
	[Serializable]
	public class SW_SX_DSZZSFPSQ_Main
	{
		private string _kpfnsrsbh;

		private string _kpfnsrmc;

		private string _spfnsrsbh;

		private string _spfnsrmc;

		private string _bsrq;

		private string _nssbrq;

		private string _skssqq;

		private string _skssqz;

		private string _jbr;

		private string _fzr;

		private string _bz;

		/// <summary>
		/// The kpf and spf groups each form a pair, kpfnsrsbh with kpfnsrmc and spfnsrsbh with
		/// spfnsrmc; each property is set on its own and no code here keeps a pair consistent.
		/// </summary>
		public string kpfnsrsbh
		{
			get
			{
				return this._kpfnsrsbh;
			}
			set
			{
				this._kpfnsrsbh = value;
			}
		}

		public string kpfnsrmc
		{
			get
			{
				return this._kpfnsrmc;
			}
			set
			{
				this._kpfnsrmc = value;
			}
		}

		public string spfnsrsbh
		{
			get
			{
				return this._spfnsrsbh;
			}
			set
			{
				this._spfnsrsbh = value;
			}
		}

		public string spfnsrmc
		{
			get
			{
				return this._spfnsrmc;
			}
			set
			{
				this._spfnsrmc = value;
			}
		}

		public string bsrq
		{
			get
			{
				return this._bsrq;
			}
			set
			{
				this._bsrq = value;
			}
		}

		public string nssbrq
		{
			get
			{
				return this._nssbrq;
			}
			set
			{
				this._nssbrq = value;
			}
		}

		public string skssqq
		{
			get
			{
				return this._skssqq;
			}
			set
			{
				this._skssqq = value;
			}
		}

		public string skssqz
		{
			get
			{
				return this._skssqz;
			}
			set
			{
				this._skssqz = value;
			}
		}

		public string jbr
		{
			get
			{
				return this._jbr;
			}
			set
			{
				this._jbr = value;
			}
		}

		public string fzr
		{
			get
			{
				return this._fzr;
			}
			set
			{
				this._fzr = value;
			}
		}

		public string bz
		{
			get
			{
				return this._bz;
			}
			set
			{
				this._bz = value;
			}
		}

		public SW_SX_DSZZSFPSQ_Main()
		{
		}
	}
}
