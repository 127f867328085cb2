/*
 * Holds ten string values as a serializable record of lowercase or camel-cased properties, each
 * wrapping one private field with no checks. Five names, djxh, yxbz, lrrq, xgrq and sjgsdq, also
 * appear on SW_SX_KQYBYDJ_CSH, but nothing here ties an instance of either class to the other.
 */
using System;
using System.Runtime.CompilerServices;

namespace Pelbevio.eTax.TaxManagement.Model
{
	[Serializable]
	public class SW_SX_KQYBYDJ_NSRDJXX_FYXX
	{
		private string _fyhyuuid;

		private string _djxh;

		private string _xh;

		private string _hyDm;

		private string _yxbz;

		private string _lrrDm;

		private string _lrrq;

		private string _xgrDm;

		private string _xgrq;

		private string _sjgsdq;

		public string fyhyuuid
		{
			get
			{
				return this._fyhyuuid;
			}
			set
			{
				this._fyhyuuid = value;
			}
		}

		public string djxh
		{
			get
			{
				return this._djxh;
			}
			set
			{
				this._djxh = value;
			}
		}

		public string xh
		{
			get
			{
				return this._xh;
			}
			set
			{
				this._xh = value;
			}
		}

		public string hyDm
		{
			get
			{
				return this._hyDm;
			}
			set
			{
				this._hyDm = value;
			}
		}

		public string yxbz
		{
			get
			{
				return this._yxbz;
			}
			set
			{
				this._yxbz = value;
			}
		}

		/// <summary>
		/// Spelled with a capital D, like hyDm and xgrDm; a case-sensitive, name-based serializer
		/// or binder treats lrrDm and lrrdm as different keys.
		/// </summary>
		public string lrrDm
		{
			get
			{
				return this._lrrDm;
			}
			set
			{
				this._lrrDm = value;
			}
		}

		public string lrrq
		{
			get
			{
				return this._lrrq;
			}
			set
			{
				this._lrrq = value;
			}
		}

		public string xgrDm
		{
			get
			{
				return this._xgrDm;
			}
			set
			{
				this._xgrDm = value;
			}
		}

		public string xgrq
		{
			get
			{
				return this._xgrq;
			}
			set
			{
				this._xgrq = value;
			}
		}

		public string sjgsdq
		{
			get
			{
				return this._sjgsdq;
			}
			set
			{
				this._sjgsdq = value;
			}
		}

		public SW_SX_KQYBYDJ_NSRDJXX_FYXX()
		{
		}
	}
}
