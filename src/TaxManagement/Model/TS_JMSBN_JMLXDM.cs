/*
 * Pairs two strings, dm and mc, in a serializable record; the properties only store and return
 * them, and the empty constructor leaves both null.
 */
using System;
using System.Runtime.CompilerServices;

namespace Pelbevio.eTax.TaxManagement.Model
{
	[Serializable]
	public class TS_JMSBN_JMLXDM
	{
		private string _dm;

		private string _mc;

		public string dm
		{
			get
			{
				return this._dm;
			}
			set
			{
				this._dm = value;
			}
		}

		public string mc
		{
			get
			{
				return this._mc;
			}
			set
			{
				this._mc = value;
			}
		}

		public TS_JMSBN_JMLXDM()
		{
		}
	}
}
