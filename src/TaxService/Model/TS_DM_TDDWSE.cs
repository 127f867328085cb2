/*
 * Holds one record made of four strings and one decimal. Each hand-written property only copies a
 * value to or from its private field, with no checks, so null and empty strings pass through
 * unchanged.
 */
namespace Pelbevio.eTax.TaxService.Model
{
    using System;

    /// <summary>
    /// [Serializable] formatters store the private fields by name, so renaming _dwse or a string
    /// field changes the serialized form even while the public property names stay the same.
    /// </summary>
    [Serializable]
    public class TS_DM_TDDWSE
    {
        /// <summary>
        /// This field is not nullable, so an instance whose dwse was never set reads 0m. That
        /// cannot be told apart from one set to zero.
        /// </summary>
        private decimal _dwse;
        private string _swjg_dm;
        private string _tddj_dm;
        private string _xybz;
        private string _yxbz;

        public string tddj_dm
        {
            set
            {
                this._tddj_dm = value;
            }
            get
            {
                return this._tddj_dm;
            }
        }

        public decimal dwse
        {
            set
            {
                this._dwse = value;
            }
            get
            {
                return this._dwse;
            }
        }

        public string xybz
        {
            set
            {
                this._xybz = value;
            }
            get
            {
                return this._xybz;
            }
        }

        public string yxbz
        {
            set
            {
                this._yxbz = value;
            }
            get
            {
                return this._yxbz;
            }
        }

        public string swjg_dm
        {
            set
            {
                this._swjg_dm = value;
            }
            get
            {
                return this._swjg_dm;
            }
        }
    }
}
