/*
 * Represents one record keyed by the integers BXH and LC, with two strings CPYDM and CPYMC and
 * three nullable decimals SE, SL and XL. Every property is a direct field accessor, so nothing
 * here computes SE from SL or XL or checks any of them.
 */
namespace Pelbevio.eTax.OnlineDeclare.Model
{
    using System;

    [Serializable]
    public class OD_XF_CPY_JMJSB
    {
        private int _bxh;
        private int _lc;
        private string _cpydm;
        private string _cpymc;
        /// <summary>
        /// SE, SL and XL stay null until assigned, so a consumer summing them must decide whether
        /// null counts as 0. C# addition with a null operand gives null.
        /// </summary>
        private decimal? _se;
        private decimal? _sl;
        private decimal? _xl;

        public int BXH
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

        public string CPYDM
        {
            get
            {
                return this._cpydm;
            }
            set
            {
                this._cpydm = value;
            }
        }

        public string CPYMC
        {
            get
            {
                return this._cpymc;
            }
            set
            {
                this._cpymc = value;
            }
        }

        public int LC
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

        public decimal? SE
        {
            get
            {
                return this._se;
            }
            set
            {
                this._se = value;
            }
        }

        public decimal? SL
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

        public decimal? XL
        {
            get
            {
                return this._xl;
            }
            set
            {
                this._xl = value;
            }
        }
    }
}
