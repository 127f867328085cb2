/*
 * Holds twenty-five string values as a flat serializable record of lowercase properties over
 * same-named private fields. Several values come in pairs where one property has a _dm suffix,
 * such as sfzjlx and sfzjlx_dm. Each half of a pair has its own field and setter, so nothing keeps
 * the two in step. Properties only store and return, and the empty constructor leaves every one
 * null.
 */
using System;
using System.Runtime.CompilerServices;

namespace Pelbevio.eTax.TaxManagement.Model
{
	[Serializable]
	public class SW_SX_KQYBYDJ_JBXX
	{
		private string _nsrmc;

		private string _nsrsbh;

		private string _sfzjlx;

		private string _sfzjlx_dm;

		private string _sfzhm;

		private string _fddbrxm;

		private string _djzclx;

		private string _djzclx_dm;

		private string _xxjydz;

		private string _jyfs;

		private string _wcjydz;

		private string _htzje;

		private string _swdjdyj;

		private string _xzqh;

		private string _jdxz;

		private string _wcjydzgswj;

		private string _wcjydzgswj_dm;

		private string _zgsws;

		private string _zgsws_dm;

		private string _yxqq;

		private string _yxqz;

		private string _qfrq;

		private string _sqrq;

		private string _bsr;

		private string _lxdh;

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
		/// Assigning sfzjlx does not set sfzjlx_dm, nor the reverse; a caller that changes one must
		/// update the other itself if both are read later.
		/// </summary>
		public string sfzjlx
		{
			get
			{
				return this._sfzjlx;
			}
			set
			{
				this._sfzjlx = value;
			}
		}

		public string sfzjlx_dm
		{
			get
			{
				return this._sfzjlx_dm;
			}
			set
			{
				this._sfzjlx_dm = value;
			}
		}

		public string sfzhm
		{
			get
			{
				return this._sfzhm;
			}
			set
			{
				this._sfzhm = value;
			}
		}

		public string fddbrxm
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
		/// Same pairing as sfzjlx: djzclx and djzclx_dm are stored separately, with no lookup
		/// between them.
		/// </summary>
		public string djzclx
		{
			get
			{
				return this._djzclx;
			}
			set
			{
				this._djzclx = value;
			}
		}

		public string djzclx_dm
		{
			get
			{
				return this._djzclx_dm;
			}
			set
			{
				this._djzclx_dm = value;
			}
		}

		public string xxjydz
		{
			get
			{
				return this._xxjydz;
			}
			set
			{
				this._xxjydz = value;
			}
		}

		public string jyfs
		{
			get
			{
				return this._jyfs;
			}
			set
			{
				this._jyfs = value;
			}
		}

		public string wcjydz
		{
			get
			{
				return this._wcjydz;
			}
			set
			{
				this._wcjydz = value;
			}
		}

		/// <summary>
		/// Kept as text, so no numeric parsing or rounding happens; an empty or non-numeric string
		/// is returned exactly as stored.
		/// </summary>
		public string htzje
		{
			get
			{
				return this._htzje;
			}
			set
			{
				this._htzje = value;
			}
		}

		public string swdjdyj
		{
			get
			{
				return this._swdjdyj;
			}
			set
			{
				this._swdjdyj = value;
			}
		}

		public string xzqh
		{
			get
			{
				return this._xzqh;
			}
			set
			{
				this._xzqh = value;
			}
		}

		public string jdxz
		{
			get
			{
				return this._jdxz;
			}
			set
			{
				this._jdxz = value;
			}
		}

		/// <summary>
		/// Two more unlinked pairs follow, wcjydzgswj with wcjydzgswj_dm and zgsws with zgsws_dm.
		/// </summary>
		public string wcjydzgswj
		{
			get
			{
				return this._wcjydzgswj;
			}
			set
			{
				this._wcjydzgswj = value;
			}
		}

		public string wcjydzgswj_dm
		{
			get
			{
				return this._wcjydzgswj_dm;
			}
			set
			{
				this._wcjydzgswj_dm = value;
			}
		}

		public string zgsws
		{
			get
			{
				return this._zgsws;
			}
			set
			{
				this._zgsws = value;
			}
		}

		public string zgsws_dm
		{
			get
			{
				return this._zgsws_dm;
			}
			set
			{
				this._zgsws_dm = value;
			}
		}

		public string yxqq
		{
			get
			{
				return this._yxqq;
			}
			set
			{
				this._yxqq = value;
			}
		}

		public string yxqz
		{
			get
			{
				return this._yxqz;
			}
			set
			{
				this._yxqz = value;
			}
		}

		public string qfrq
		{
			get
			{
				return this._qfrq;
			}
			set
			{
				this._qfrq = value;
			}
		}

		public string sqrq
		{
			get
			{
				return this._sqrq;
			}
			set
			{
				this._sqrq = value;
			}
		}

		public string bsr
		{
			get
			{
				return this._bsr;
			}
			set
			{
				this._bsr = value;
			}
		}

		/// <summary>
		/// Same property name as lxdh in SW_SX_KQYBYDJ_CSH; the classes share no base type or
		/// interface, so a value set on one is not seen by the other.
		/// </summary>
		public string lxdh
		{
			get
			{
				return this._lxdh;
			}
			set
			{
				this._lxdh = value;
			}
		}
		/// <summary>
		/// Leaves all twenty-five fields null.
		/// </summary>
		public SW_SX_KQYBYDJ_JBXX()
		{
		}
	}
}
