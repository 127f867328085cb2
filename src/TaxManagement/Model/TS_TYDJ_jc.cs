/*
 * Holds five string values as a serializable record whose properties only store and return their
 * private fields, leaving each null until set.
 */
using System;
using System.Runtime.CompilerServices;

namespace Pelbevio.eTax.TaxManagement.Model
{
	[Serializable]
	public class TS_TYDJ_jc
	{
		private string _nsrmc;

		private string _nsrsbh;

		private string _qtzlmc;

		private string _qtzldm;

		private string _swzjhm;

		public string nsrmc
		{
			get
			{
				return this._nsrmc;
			}
			set
			{
				this._nsrmc = value;
			}
		}

		public string nsrsbh
		{
			get
			{
				return this._nsrsbh;
			}
			set
			{
				this._nsrsbh = value;
			}
		}

		/// <summary>
		/// qtzlmc and qtzldm are separate fields; setting one does not fill in or check the other.
		/// </summary>
		public string qtzlmc
		{
			get
			{
				return this._qtzlmc;
			}
			set
			{
				this._qtzlmc = value;
			}
		}

		public string qtzldm
		{
			get
			{
				return this._qtzldm;
			}
			set
			{
				this._qtzldm = value;
			}
		}

		public string swzjhm
		{
			get
			{
				return this._swzjhm;
			}
			set
			{
				this._swzjhm = value;
			}
		}

		public TS_TYDJ_jc()
		{
		}
	}
}
