/*
 * Holds nine string values as a plain serializable record. Each value is read and written through
 * a same-named uppercase property over a private lowercase field, with no validation, conversion
 * or logic between them.
 */
using System;
using System.Runtime.CompilerServices;

namespace Pelbevio.eTax.TaxManagement.Model
{
	/// <summary>
	/// With a formatter that honors this attribute, the private field names, not the property
	/// names, are what get written, so renaming a field changes the stored form while renaming a
	/// property does not.
	/// </summary>
	[Serializable]
	public class CX_JKXX
	{
		private string _dzsphm;

		private string _zsxm;

		private string _zspm;

		private string _skssqq;

		private string _skssqz;

		private string _jkqx;

		private string _kjrq;

		private string _sjje;

		private string _kkfhxx;

		public string DZSPHM
		{
			get
			{
				return this._dzsphm;
			}
			set
			{
				this._dzsphm = value;
			}
		}

		public string ZSXM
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

		public string ZSPM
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

		public string SKSSQQ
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

		public string SKSSQZ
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

		public string JKQX
		{
			get
			{
				return this._jkqx;
			}
			set
			{
				this._jkqx = value;
			}
		}

		public string KJRQ
		{
			get
			{
				return this._kjrq;
			}
			set
			{
				this._kjrq = value;
			}
		}

		public string SJJE
		{
			get
			{
				return this._sjje;
			}
			set
			{
				this._sjje = value;
			}
		}

		public string KKFHXX
		{
			get
			{
				return this._kkfhxx;
			}
			set
			{
				this._kkfhxx = value;
			}
		}

		/// <summary>
		/// Sets nothing, so every property reads null until assigned.
		/// </summary>
		public CX_JKXX()
		{
		}
	}
}
