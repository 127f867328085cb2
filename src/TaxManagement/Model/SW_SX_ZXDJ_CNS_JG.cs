/*
 * Holds nine string values as a serializable record. Each lowercase or camel-cased property stores
 * and returns one private field, and the empty constructor leaves all of them null.
 */
using System;
using System.Runtime.CompilerServices;

namespace Pelbevio.eTax.TaxManagement.Model
{
	[Serializable]
	public class SW_SX_ZXDJ_CNS_JG
	{
		private string _xh;

		private string _jkxmDm;

		private string _jkxmlxDm;

		private string _jkxmms;

		private string _mxxx;

		private string _jkflbz;

		private string _gzsxbz;

		private string _cnsxbz;

		private string _jkjgdm;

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

		/// <summary>
		/// jkxmDm, jkxmlxDm, jkxmms and jkjgdm are separate strings; nothing here looks one up from
		/// another or checks that they agree.
		/// </summary>
		public string jkxmDm
		{
			get
			{
				return this._jkxmDm;
			}
			set
			{
				this._jkxmDm = value;
			}
		}

		public string jkxmlxDm
		{
			get
			{
				return this._jkxmlxDm;
			}
			set
			{
				this._jkxmlxDm = value;
			}
		}

		public string jkxmms
		{
			get
			{
				return this._jkxmms;
			}
			set
			{
				this._jkxmms = value;
			}
		}

		/// <summary>
		/// Stored as a single string, so any structure inside it is neither parsed nor checked by
		/// this class.
		/// </summary>
		public string mxxx
		{
			get
			{
				return this._mxxx;
			}
			set
			{
				this._mxxx = value;
			}
		}

		public string jkflbz
		{
			get
			{
				return this._jkflbz;
			}
			set
			{
				this._jkflbz = value;
			}
		}

		public string gzsxbz
		{
			get
			{
				return this._gzsxbz;
			}
			set
			{
				this._gzsxbz = value;
			}
		}

		public string cnsxbz
		{
			get
			{
				return this._cnsxbz;
			}
			set
			{
				this._cnsxbz = value;
			}
		}

		public string jkjgdm
		{
			get
			{
				return this._jkjgdm;
			}
			set
			{
				this._jkjgdm = value;
			}
		}

		public SW_SX_ZXDJ_CNS_JG()
		{
		}
	}
}
