/*
 * Holds one flat record of string values for serialization. Each private field backs one public
 * property whose getter returns the field and whose setter stores the value as given, with no
 * checks, conversion or side effects. All fields start null and the constructor sets none of them,
 * so properties can be assigned in any order or left unset. Because the class is marked
 * [Serializable], the runtime formatters write its private fields by name, so renaming a backing
 * field changes the serialized form.
 */
using System;
using System.Runtime.CompilerServices;

namespace Pelbevio.eTax.TaxManagement.Model
{
	/// <summary>
	/// The region, bank and currency values come in text and _dm pairs, which are assigned
	/// separately. This class does not keep the pairs consistent.
	/// </summary>
	[Serializable]
	public class DepositAccountRecord
	{
		/// <summary>
		/// These backing fields are the serialized state, and each one is read and written only
		/// through its matching property.
		/// </summary>
		private string _nsrmc;

		private string _nsrsbh;

		private string _czlx;

		private string _zhxz;

		private string _zhxz_dm;

		private string _yhkhdjh;

		private string _xzqh_s;

		private string _xzqh_s_dm;

		private string _xzqh_shi;

		private string _xzqh_shi_dm;

		private string _xzqh_q;

		private string _xzqh_q_dm;

		private string _yhhb;

		private string _yhhb_dm;

		private string _khyh;

		private string _khyh_dm;

		private string _zhmc;

		private string _zh;

		private string _biz;

		private string _biz_dm;

		/// <summary>
		/// sfsxjskh, sfybtszh and sfcktszh are flags stored as strings. Any text, or null, is
		/// accepted.
		/// </summary>
		private string _sfsxjskh;

		private string _sfybtszh;

		private string _sfcktszh;

		/// <summary>
		/// The date fields (khrq, bgrq, zxrq, ffrq, baogrq) are plain strings. No format or
		/// ordering between them is enforced here.
		/// </summary>
		private string _khrq;

		private string _bgrq;

		private string _zxrq;

		private string _ffrq;

		private string _bz;

		private string _jbr;

		private string _baogrq;

		/// <summary>
		/// ckzhuuid and lcslid are identifiers kept as text. Nothing here generates them or checks
		/// them for uniqueness.
		/// </summary>
		private string _ckzhuuid;

		private string _lcslid;

		/// <summary>
		/// Every property below follows this pattern: the getter returns exactly the stored
		/// reference, so an empty string, whitespace or null set by a caller comes back unchanged.
		/// </summary>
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

		public string czlx
		{
			get
			{
				return this._czlx;
			}
			set
			{
				this._czlx = value;
			}
		}

		public string zhxz
		{
			get
			{
				return this._zhxz;
			}
			set
			{
				this._zhxz = value;
			}
		}

		public string zhxz_dm
		{
			get
			{
				return this._zhxz_dm;
			}
			set
			{
				this._zhxz_dm = value;
			}
		}

		public string yhkhdjh
		{
			get
			{
				return this._yhkhdjh;
			}
			set
			{
				this._yhkhdjh = value;
			}
		}

		public string xzqh_s
		{
			get
			{
				return this._xzqh_s;
			}
			set
			{
				this._xzqh_s = value;
			}
		}

		public string xzqh_s_dm
		{
			get
			{
				return this._xzqh_s_dm;
			}
			set
			{
				this._xzqh_s_dm = value;
			}
		}

		public string xzqh_shi
		{
			get
			{
				return this._xzqh_shi;
			}
			set
			{
				this._xzqh_shi = value;
			}
		}

		public string xzqh_shi_dm
		{
			get
			{
				return this._xzqh_shi_dm;
			}
			set
			{
				this._xzqh_shi_dm = value;
			}
		}

		public string xzqh_q
		{
			get
			{
				return this._xzqh_q;
			}
			set
			{
				this._xzqh_q = value;
			}
		}

		public string xzqh_q_dm
		{
			get
			{
				return this._xzqh_q_dm;
			}
			set
			{
				this._xzqh_q_dm = value;
			}
		}

		public string yhhb
		{
			get
			{
				return this._yhhb;
			}
			set
			{
				this._yhhb = value;
			}
		}

		public string yhhb_dm
		{
			get
			{
				return this._yhhb_dm;
			}
			set
			{
				this._yhhb_dm = value;
			}
		}

		public string khyh
		{
			get
			{
				return this._khyh;
			}
			set
			{
				this._khyh = value;
			}
		}

		public string khyh_dm
		{
			get
			{
				return this._khyh_dm;
			}
			set
			{
				this._khyh_dm = value;
			}
		}

		public string zhmc
		{
			get
			{
				return this._zhmc;
			}
			set
			{
				this._zhmc = value;
			}
		}

		/// <summary>
		/// zh is stored verbatim with no trimming or length limit, so leading zeros or spaces in
		/// the assigned text are kept.
		/// </summary>
		public string zh
		{
			get
			{
				return this._zh;
			}
			set
			{
				this._zh = value;
			}
		}

		public string biz
		{
			get
			{
				return this._biz;
			}
			set
			{
				this._biz = value;
			}
		}

		public string biz_dm
		{
			get
			{
				return this._biz_dm;
			}
			set
			{
				this._biz_dm = value;
			}
		}

		/// <summary>
		/// The getter returns null if the flag was never assigned, so a caller testing it against a
		/// value must allow for null as well as for the expected text.
		/// </summary>
		public string sfsxjskh
		{
			get
			{
				return this._sfsxjskh;
			}
			set
			{
				this._sfsxjskh = value;
			}
		}

		public string sfybtszh
		{
			get
			{
				return this._sfybtszh;
			}
			set
			{
				this._sfybtszh = value;
			}
		}

		public string sfcktszh
		{
			get
			{
				return this._sfcktszh;
			}
			set
			{
				this._sfcktszh = value;
			}
		}

		/// <summary>
		/// Sorting records by khrq or any other date field compares text character by character,
		/// not by date, unless the caller parses the strings first.
		/// </summary>
		public string khrq
		{
			get
			{
				return this._khrq;
			}
			set
			{
				this._khrq = value;
			}
		}

		public string bgrq
		{
			get
			{
				return this._bgrq;
			}
			set
			{
				this._bgrq = value;
			}
		}

		public string zxrq
		{
			get
			{
				return this._zxrq;
			}
			set
			{
				this._zxrq = value;
			}
		}

		public string ffrq
		{
			get
			{
				return this._ffrq;
			}
			set
			{
				this._ffrq = value;
			}
		}

		/// <summary>
		/// bz accepts text of any length, including line breaks, since the setter stores the value
		/// unchanged.
		/// </summary>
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

		public string baogrq
		{
			get
			{
				return this._baogrq;
			}
			set
			{
				this._baogrq = value;
			}
		}

		/// <summary>
		/// No initializer or constructor assigns ckzhuuid, so a new instance returns null here
		/// until a caller sets it.
		/// </summary>
		public string ckzhuuid
		{
			get
			{
				return this._ckzhuuid;
			}
			set
			{
				this._ckzhuuid = value;
			}
		}

		/// <summary>
		/// lcslid, like every property here, can be reassigned at any time, and the class keeps no
		/// record of earlier values.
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
		/// <summary>
		/// The public parameterless constructor is kept for serializer instantiation.
		/// </summary>
		public DepositAccountRecord()
		{
		}
	}
}
