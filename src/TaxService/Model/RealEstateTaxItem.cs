/*
 * Stores one row made of integer bxh and lc values, a string fcbh, three optional decimals and two
 * strings, jmxzdm and jmxzmc, with no logic between them. Values are set one at a time through the
 * setters, and the class never derives one field from another.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    [global::System.Serializable]
    public class TS_FCS_21003001_cz
    {
        public TS_FCS_21003001_cz()
        {

        }
                private int _bxh;
        public int bxh
        {
            get
            {
                return this._bxh;
            }
            set
            {
                this._bxh = value;
            }
        }
                private int _lc;
        public int lc
        {
            get
            {
                return this._lc;
            }
            set
            {
                this._lc = value;
            }
        }
                private string _fcbh;
        public string fcbh
        {
            get
            {
                return this._fcbh;
            }
            set
            {
                this._fcbh = value;
            }
        }
                /// <summary>
                /// jmszjsr, sl and jmse are each stored exactly as given, and jmse is not computed
                /// from jmszjsr and sl here, so a caller that changes one must update the others
                /// itself. Because these are decimal?, a missing value is null, and lifted
                /// arithmetic on null yields null.
                /// </summary>
                private decimal? _jmszjsr;
        public decimal? jmszjsr
        {
            get
            {
                return this._jmszjsr;
            }
            set
            {
                this._jmszjsr = value;
            }
        }
                private decimal? _sl;
        public decimal? sl
        {
            get
            {
                return this._sl;
            }
            set
            {
                this._sl = value;
            }
        }
                /// <summary>
                /// jmxzdm and jmxzmc are independent strings, and setting one does not update the
                /// other.
                /// </summary>
                private string _jmxzdm;
        public string jmxzdm
        {
            get
            {
                return this._jmxzdm;
            }
            set
            {
                this._jmxzdm = value;
            }
        }
                private string _jmxzmc;
        public string jmxzmc
        {
            get
            {
                return this._jmxzmc;
            }
            set
            {
                this._jmxzmc = value;
            }
        }
                private decimal? _jmse;
        public decimal? jmse
        {
            get
            {
                return this._jmse;
            }
            set
            {
                this._jmse = value;
            }
        }
    }
}
