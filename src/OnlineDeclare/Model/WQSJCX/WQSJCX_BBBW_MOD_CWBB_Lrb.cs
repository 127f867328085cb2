/*
 * Holds one query row of a report as mutable properties with no logic in any getter or setter. No
 * constructor is declared, so the implicit one leaves every field null except _jdname, whose
 * initializer gives it a value. HMC and Hmc both read and write the same _hmc field. Every other
 * property has its own backing field.
 */
namespace Pelbevio.eTax.OnlineDeclare.Model.WQSJCX
{
    /// <summary>
    /// Unlike the other models, this class is not marked Serializable. Amounts are kept as strings,
    /// so callers must parse them, and a null or empty value is possible.
    /// </summary>
    public class WQSJCX_BBBW_MOD_CWBB_Lrb
    {
        private string _bqje;
        /// <summary>
        /// BDH is the only numeric field, and it is nullable.
        /// </summary>
        private int? _bdh;
        /// <summary>
        /// Apart from _jdname, every string field starts as null, so an untouched row returns null
        /// from each text property.
        /// </summary>
        private string _bnljje;
        private string _bycolumnbj;
        private string _bycolumnname;
        private string _bycolumnxh;
        private string _bylinebj;
        private string _bylinenname;
        private string _bylinexh;
        private string _djxh;
        private string _g3chaxunbz;
        private string _hmc;
        private string _jdg3sjkzdmc;
        private string _jdg3zwmc;
        private string _jdinnertext;
        private string _pzxh;
        private string _skssqq;
        private string _skssqz;
        private string _sqje_1;
        private string _zcxmmc;
        private string _zsxmdm;
        /// <summary>
        /// The text is returned exactly as stored. No trimming or number formatting is applied.
        /// </summary>
        public string BQJE
        {
            get
            {
                return this._bqje;
            }
            set
            {
                this._bqje = value;
            }
        }

        /// <summary>
        /// When BDH is null, a comparison such as BDH == 3 is false and BDH &gt; 0 is also false,
        /// so code that needs a number should use BDH ?? fallback or check HasValue first.
        /// </summary>
        public int? BDH
        {
            get
            {
                return this._bdh;
            }
            set
            {
                this._bdh = value;
            }
        }

        /// <summary>
        /// decimal.Parse throws on a null or empty string, so decimal.TryParse suits values like
        /// this one that may be unset; for example, a row whose BNLJJE was never assigned returns
        /// null.
        /// </summary>
        public string BNLJJE
        {
            get
            {
                return this._bnljje;
            }
            set
            {
                this._bnljje = value;
            }
        }

        /// <summary>
        /// The By* properties form a column group (Xh, Name, BJ) and a line group (Xh, nName, BJ).
        /// Nothing links the members of a group, so setting one leaves the others unchanged.
        /// </summary>
        public string ByColumnBJ
        {
            get
            {
                return this._bycolumnbj;
            }
            set
            {
                this._bycolumnbj = value;
            }
        }

        public string ByColumnName
        {
            get
            {
                return this._bycolumnname;
            }
            set
            {
                this._bycolumnname = value;
            }
        }

        public string ByColumnXh
        {
            get
            {
                return this._bycolumnxh;
            }
            set
            {
                this._bycolumnxh = value;
            }
        }

        public string BylineBJ
        {
            get
            {
                return this._bylinebj;
            }
            set
            {
                this._bylinebj = value;
            }
        }

        /// <summary>
        /// The property is named BylinenName, and any lookup by name must use that exact spelling.
        /// </summary>
        public string BylinenName
        {
            get
            {
                return this._bylinenname;
            }
            set
            {
                this._bylinenname = value;
            }
        }

        public string BylineXh
        {
            get
            {
                return this._bylinexh;
            }
            set
            {
                this._bylinexh = value;
            }
        }

        public string DJXH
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
        /// Backed by _xh, which is declared at the bottom of the class with the other fields that
        /// are not declared at the top.
        /// </summary>
        public string XH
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

        public string G3ChaxunBZ
        {
            get
            {
                return this._g3chaxunbz;
            }
            set
            {
                this._g3chaxunbz = value;
            }
        }

        /// <summary>
        /// This shares _hmc with the Hmc property near the end of the class. Setting Hmc to "x"
        /// makes HMC return "x", and the reverse holds too.
        /// </summary>
        public string HMC
        {
            get
            {
                return this._hmc;
            }
            set
            {
                this._hmc = value;
            }
        }

        public string JDG3SJKZDMC
        {
            get
            {
                return this._jdg3sjkzdmc;
            }
            set
            {
                this._jdg3sjkzdmc = value;
            }
        }

        public string JDG3ZWMC
        {
            get
            {
                return this._jdg3zwmc;
            }
            set
            {
                this._jdg3zwmc = value;
            }
        }

        public string JDInnerText
        {
            get
            {
                return this._jdinnertext;
            }
            set
            {
                this._jdinnertext = value;
            }
        }

        /// <summary>
        /// Defaults to "aa", so an untouched row returns "aa" rather than null.
        /// </summary>
        public string JdName
        {
            get
            {
                return this._jdname;
            }
            set
            {
                this._jdname = value;
            }
        }

        public string PZXH
        {
            get
            {
                return this._pzxh;
            }
            set
            {
                this._pzxh = value;
            }
        }

        /// <summary>
        /// SKSSQQ and SKSSQZ are independent strings. Nothing checks that either one parses as a
        /// date or that one comes before the other.
        /// </summary>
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

        /// <summary>
        /// Stored as text like the other amounts, with the suffix _1 kept in the name as shown.
        /// </summary>
        public string SQJE_1
        {
            get
            {
                return this._sqje_1;
            }
            set
            {
                this._sqje_1 = value;
            }
        }

        public string SNJE
        {
            get
            {
                return this._snje;
            }
            set
            {
                this._snje = value;
            }
        }

        public string BYJE
        {
            get
            {
                return this._byje;
            }
            set
            {
                this._byje = value;
            }
        }

        public string YZPZZLDM
        {
            get
            {
                return this._yzpzzldm;
            }
            set
            {
                this._yzpzzldm = value;
            }
        }

        public string ZSXMDM
        {
            get
            {
                return this._zsxmdm;
            }
            set
            {
                this._zsxmdm = value;
            }
        }
        /// <summary>
        /// These fields sit below the properties but behave like the fields above. Declaration
        /// order has no effect here.
        /// </summary>
        private string _byje;
        /// <summary>
        /// This initial value is what JdName returns until it is set.
        /// </summary>
        private string _jdname = "aa";
        private string _snje;
        private string _xh;
        private string _yzpzzldm;
    		/// <summary>
		/// HMC
		/// </summary>
		public string Hmc
		{
			set{ _hmc=value;}
			get{return _hmc;}
		}
		/// <summary>
		/// This field is declared next to its property rather than with the other fields. Like
		/// them, it starts null, and only EWBBXH reads or writes it.
		/// </summary>
		private string _ewbbxh;
		/// <summary>
		/// EWBBXH
		/// </summary>
		public string EWBBXH
		{
			set{ _ewbbxh=value;}
			get{return _ewbbxh;}
		}
	    }
}
