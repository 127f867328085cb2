/*
 * Holds fifty-three string values as one flat serializable record, with a lowercase public
 * property wrapping each private field of the same name. No property derives, validates or
 * converts anything: a setter stores the value as given and a getter returns it, so null, empty or
 * malformed strings pass straight through. Several names recur in SW_SX_KQYBYDJ_NSRDJXX_FYXX, such
 * as djxh, yxbz, lrrq, xgrq and sjgsdq, but no code here links instances of the two classes.
 */
using System;
using System.Runtime.CompilerServices;

namespace Pelbevio.eTax.TaxManagement.Model
{
	[Serializable]
	public class SW_SX_KQYBYDJ_CSH
	{
		/// <summary>
		/// Like every field here, this starts null because the empty constructor assigns nothing; a
		/// caller that needs a value in uuid or ywpzuuid has to set it, since none is generated.
		/// </summary>
		private string _uuid;

		private string _djxh;

		private string _lcslid;

		private string _wcjydxzqhszdm;

		private string _wcjyd;

		private string _swjgjg;

		private string _zg;

		private string _nh;

		private string _wh;

		private string _bylcslid;

		private string _wcjyhdssglzmbh;

		private string _swdjd;

		private string _swdjdswjgyj;

		private string _ywcjyhdssglzmbh;

		private string _jyfsdmjh;

		private string _jdxzdm;

		private string _swjgjbrxm;

		private string _swjgjbrqzrq;

		private string _swjgfzrxm;

		private string _swjgfzrqzrq;

		private string _wszzrq;

		private string _zmyxqxq;

		private string _zmyxqxz;

		private string _wcjyhtzje;

		private string _hxrq;

		private string _hxlcslid;

		private string _byrq;

		private string _ywpzuuid;

		private string _zfbz1;

		private string _zfrdm;

		private string _zfrq;

		private string _lrrdm;

		private string _lrrq;

		private string _xgrdm;

		private string _xgrq;

		private string _sjgsdq;

		private string _dzwgzbz;

		private string _jydswjgdm;

		private string _jydswjgmc;

		private string _wcjyhdssglzmffdw;

		private string _yxbz;

		private string _jyfsdmjhmc;

		private string _sqr;

		private string _wszzgzdm;

		private string _sfyjbybz;

		private string _swjgmc;

		private string _lxr;

		private string _lxdh;

		private string _wcjyzhydm;

		private string _swjglxdh;

		private string _htdfnsrsbh;

		private string _htdfnsrdjxh;

		private string _htdfnsrmc;

		public string uuid
		{
			get
			{
				return this._uuid;
			}
			set
			{
				this._uuid = value;
			}
		}

		/// <summary>
		/// Shares its name with djxh in SW_SX_KQYBYDJ_NSRDJXX_FYXX and resembles htdfnsrdjxh below;
		/// matching values across them is left to callers, as nothing here compares them.
		/// </summary>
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

		/// <summary>
		/// One of three lcslid-named properties, with bylcslid and hxlcslid; they are independent
		/// slots, and setting one leaves the others untouched.
		/// </summary>
		public string lcslid
		{
			get
			{
				return this._lcslid;
			}
			set
			{
				this._lcslid = value;
			}
		}

		public string wcjydxzqhszdm
		{
			get
			{
				return this._wcjydxzqhszdm;
			}
			set
			{
				this._wcjydxzqhszdm = value;
			}
		}

		public string wcjyd
		{
			get
			{
				return this._wcjyd;
			}
			set
			{
				this._wcjyd = value;
			}
		}

		public string swjgjg
		{
			get
			{
				return this._swjgjg;
			}
			set
			{
				this._swjgjg = value;
			}
		}

		public string zg
		{
			get
			{
				return this._zg;
			}
			set
			{
				this._zg = value;
			}
		}

		public string nh
		{
			get
			{
				return this._nh;
			}
			set
			{
				this._nh = value;
			}
		}

		public string wh
		{
			get
			{
				return this._wh;
			}
			set
			{
				this._wh = value;
			}
		}

		public string bylcslid
		{
			get
			{
				return this._bylcslid;
			}
			set
			{
				this._bylcslid = value;
			}
		}

		/// <summary>
		/// ywcjyhdssglzmbh further down differs from this name only by a leading y; the two are
		/// separate fields, so assigning one never updates the other.
		/// </summary>
		public string wcjyhdssglzmbh
		{
			get
			{
				return this._wcjyhdssglzmbh;
			}
			set
			{
				this._wcjyhdssglzmbh = value;
			}
		}

		public string swdjd
		{
			get
			{
				return this._swdjd;
			}
			set
			{
				this._swdjd = value;
			}
		}

		public string swdjdswjgyj
		{
			get
			{
				return this._swdjdswjgyj;
			}
			set
			{
				this._swdjdswjgyj = value;
			}
		}

		public string ywcjyhdssglzmbh
		{
			get
			{
				return this._ywcjyhdssglzmbh;
			}
			set
			{
				this._ywcjyhdssglzmbh = value;
			}
		}

		/// <summary>
		/// Paired by name with jyfsdmjhmc; each is stored independently, so a change to one does
		/// not refresh the other.
		/// </summary>
		public string jyfsdmjh
		{
			get
			{
				return this._jyfsdmjh;
			}
			set
			{
				this._jyfsdmjh = value;
			}
		}

		public string jdxzdm
		{
			get
			{
				return this._jdxzdm;
			}
			set
			{
				this._jdxzdm = value;
			}
		}

		public string swjgjbrxm
		{
			get
			{
				return this._swjgjbrxm;
			}
			set
			{
				this._swjgjbrxm = value;
			}
		}

		public string swjgjbrqzrq
		{
			get
			{
				return this._swjgjbrqzrq;
			}
			set
			{
				this._swjgjbrqzrq = value;
			}
		}

		public string swjgfzrxm
		{
			get
			{
				return this._swjgfzrxm;
			}
			set
			{
				this._swjgfzrxm = value;
			}
		}

		public string swjgfzrqzrq
		{
			get
			{
				return this._swjgfzrqzrq;
			}
			set
			{
				this._swjgfzrqzrq = value;
			}
		}

		public string wszzrq
		{
			get
			{
				return this._wszzrq;
			}
			set
			{
				this._wszzrq = value;
			}
		}

		public string zmyxqxq
		{
			get
			{
				return this._zmyxqxq;
			}
			set
			{
				this._zmyxqxq = value;
			}
		}

		public string zmyxqxz
		{
			get
			{
				return this._zmyxqxz;
			}
			set
			{
				this._zmyxqxz = value;
			}
		}

		/// <summary>
		/// Stored as text, so no numeric parsing, rounding or sign check is done; a caller that
		/// needs arithmetic must parse it and handle a null or empty value itself.
		/// </summary>
		public string wcjyhtzje
		{
			get
			{
				return this._wcjyhtzje;
			}
			set
			{
				this._wcjyhtzje = value;
			}
		}

		public string hxrq
		{
			get
			{
				return this._hxrq;
			}
			set
			{
				this._hxrq = value;
			}
		}

		public string hxlcslid
		{
			get
			{
				return this._hxlcslid;
			}
			set
			{
				this._hxlcslid = value;
			}
		}

		public string byrq
		{
			get
			{
				return this._byrq;
			}
			set
			{
				this._byrq = value;
			}
		}

		public string ywpzuuid
		{
			get
			{
				return this._ywpzuuid;
			}
			set
			{
				this._ywpzuuid = value;
			}
		}

		/// <summary>
		/// The name ends in the digit 1, as does its field _zfbz1; a name-based serializer emits it
		/// exactly so, digit included.
		/// </summary>
		public string zfbz1
		{
			get
			{
				return this._zfbz1;
			}
			set
			{
				this._zfbz1 = value;
			}
		}

		public string zfrdm
		{
			get
			{
				return this._zfrdm;
			}
			set
			{
				this._zfrdm = value;
			}
		}

		public string zfrq
		{
			get
			{
				return this._zfrq;
			}
			set
			{
				this._zfrq = value;
			}
		}

		/// <summary>
		/// lrrdm and xgrdm use an all-lowercase dm here, whereas SW_SX_KQYBYDJ_NSRDJXX_FYXX spells
		/// the same-looking properties lrrDm and xgrDm; case-sensitive name matching treats them as
		/// different keys.
		/// </summary>
		public string lrrdm
		{
			get
			{
				return this._lrrdm;
			}
			set
			{
				this._lrrdm = value;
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

		public string xgrdm
		{
			get
			{
				return this._xgrdm;
			}
			set
			{
				this._xgrdm = value;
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

		public string dzwgzbz
		{
			get
			{
				return this._dzwgzbz;
			}
			set
			{
				this._dzwgzbz = value;
			}
		}

		/// <summary>
		/// Paired with jydswjgmc; the two are kept in separate fields with no lookup between them.
		/// </summary>
		public string jydswjgdm
		{
			get
			{
				return this._jydswjgdm;
			}
			set
			{
				this._jydswjgdm = value;
			}
		}

		public string jydswjgmc
		{
			get
			{
				return this._jydswjgmc;
			}
			set
			{
				this._jydswjgmc = value;
			}
		}

		public string wcjyhdssglzmffdw
		{
			get
			{
				return this._wcjyhdssglzmffdw;
			}
			set
			{
				this._wcjyhdssglzmffdw = value;
			}
		}

		/// <summary>
		/// Held as a string like every other property; no set of allowed values is enforced, so any
		/// text is accepted and returned unchanged.
		/// </summary>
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

		public string jyfsdmjhmc
		{
			get
			{
				return this._jyfsdmjhmc;
			}
			set
			{
				this._jyfsdmjhmc = value;
			}
		}

		public string sqr
		{
			get
			{
				return this._sqr;
			}
			set
			{
				this._sqr = value;
			}
		}

		public string wszzgzdm
		{
			get
			{
				return this._wszzgzdm;
			}
			set
			{
				this._wszzgzdm = value;
			}
		}

		public string sfyjbybz
		{
			get
			{
				return this._sfyjbybz;
			}
			set
			{
				this._sfyjbybz = value;
			}
		}

		public string swjgmc
		{
			get
			{
				return this._swjgmc;
			}
			set
			{
				this._swjgmc = value;
			}
		}

		public string lxr
		{
			get
			{
				return this._lxr;
			}
			set
			{
				this._lxr = value;
			}
		}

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

		public string wcjyzhydm
		{
			get
			{
				return this._wcjyzhydm;
			}
			set
			{
				this._wcjyzhydm = value;
			}
		}

		public string swjglxdh
		{
			get
			{
				return this._swjglxdh;
			}
			set
			{
				this._swjglxdh = value;
			}
		}

		/// <summary>
		/// Opens a group of three htdfnsr properties; each is set on its own and none is checked
		/// against the others.
		/// </summary>
		public string htdfnsrsbh
		{
			get
			{
				return this._htdfnsrsbh;
			}
			set
			{
				this._htdfnsrsbh = value;
			}
		}

		public string htdfnsrdjxh
		{
			get
			{
				return this._htdfnsrdjxh;
			}
			set
			{
				this._htdfnsrdjxh = value;
			}
		}

		public string htdfnsrmc
		{
			get
			{
				return this._htdfnsrmc;
			}
			set
			{
				this._htdfnsrmc = value;
			}
		}

		/// <summary>
		/// Assigns nothing, so an instance starts with all fifty-three properties null until a
		/// caller fills them.
		/// </summary>
		public SW_SX_KQYBYDJ_CSH()
		{
		}
	}
}
