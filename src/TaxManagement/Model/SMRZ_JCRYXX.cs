/*
 * Groups twelve string values into three parallel sets of four properties sharing the FDDBR, CWFZR
 * and BSR prefixes. Each property only stores and returns its private field, and nothing ties the
 * sets together or checks their contents.
 */
using System;
using System.Runtime.CompilerServices;

namespace Pelbevio.eTax.TaxManagement.Model
{
	[Serializable]
	public class SMRZ_JCRYXX
	{
		private string _fddbrxm;

		private string _fddbrsfzjlxDm;

		private string _fddbrsfzjhm;

		private string _fddbryddh;

		private string _cwfzrxm;

		private string _cwfzrsfzjzlDm;

		private string _cwfzrsfzjhm;

		private string _cwfzryddh;

		private string _bsrxm;

		private string _bsrsfzjzlDm;

		private string _bsrsfzjhm;

		private string _bsryddh;

		public string FDDBRXM
		{
			get
			{
				return this._fddbrxm;
			}
			set
			{
				this._fddbrxm = value;
			}
		}

		/// <summary>
		/// Backed by _fddbrsfzjlxDm, whose spelling matches this property, unlike the CWFZR and BSR
		/// counterparts below.
		/// </summary>
		public string FDDBRSFZJLXDM
		{
			get
			{
				return this._fddbrsfzjlxDm;
			}
			set
			{
				this._fddbrsfzjlxDm = value;
			}
		}

		public string FDDBRSFZJHM
		{
			get
			{
				return this._fddbrsfzjhm;
			}
			set
			{
				this._fddbrsfzjhm = value;
			}
		}

		public string FDDBRYDDH
		{
			get
			{
				return this._fddbryddh;
			}
			set
			{
				this._fddbryddh = value;
			}
		}

		public string CWFZRXM
		{
			get
			{
				return this._cwfzrxm;
			}
			set
			{
				this._cwfzrxm = value;
			}
		}

		/// <summary>
		/// Reads and writes _cwfzrsfzjzlDm: the backing field spells the middle part zl while the
		/// property says LX, so a text search for one spelling will not find the other, and a
		/// field-based serializer writes the zl form.
		/// </summary>
		public string CWFZRSFZJLXDM
		{
			get
			{
				return this._cwfzrsfzjzlDm;
			}
			set
			{
				this._cwfzrsfzjzlDm = value;
			}
		}

		public string CWFZRSFZJHM
		{
			get
			{
				return this._cwfzrsfzjhm;
			}
			set
			{
				this._cwfzrsfzjhm = value;
			}
		}

		public string CWFZRYDDH
		{
			get
			{
				return this._cwfzryddh;
			}
			set
			{
				this._cwfzryddh = value;
			}
		}

		public string BSRXM
		{
			get
			{
				return this._bsrxm;
			}
			set
			{
				this._bsrxm = value;
			}
		}

		/// <summary>
		/// Same split as CWFZRSFZJLXDM: the property says LX but stores into _bsrsfzjzlDm.
		/// </summary>
		public string BSRSFZJLXDM
		{
			get
			{
				return this._bsrsfzjzlDm;
			}
			set
			{
				this._bsrsfzjzlDm = value;
			}
		}

		public string BSRSFZJHM
		{
			get
			{
				return this._bsrsfzjhm;
			}
			set
			{
				this._bsrsfzjhm = value;
			}
		}

		public string BSRYDDH
		{
			get
			{
				return this._bsryddh;
			}
			set
			{
				this._bsryddh = value;
			}
		}

		public SMRZ_JCRYXX()
		{
		}
	}
}
