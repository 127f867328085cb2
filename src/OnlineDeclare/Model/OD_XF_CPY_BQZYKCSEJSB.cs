/*
 * Stores one record keyed by the integers BXH and LC, plus six nullable decimal amounts. The using
 * directive sits inside the namespace, so it applies only within this namespace block. Each
 * property reads or writes its field through this, with no checks and no derived values.
 */
namespace Pelbevio.eTax.OnlineDeclare.Model
{
    using System;

    /// <summary>
    /// Serializable marks the type for runtime serialization, which is built from the private
    /// fields and their names, so renaming a field such as _cy changes the serialized form.
    /// </summary>
    [Serializable]
    public class OD_XF_CPY_BQZYKCSEJSB
    {
        private int _bxh;
        private decimal? _cy;
        private decimal? _hqy;
        /// <summary>
        /// _lc is declared among the decimals rather than next to _bxh. Field order has no effect
        /// on the properties, and LC defaults to 0 when unset.
        /// </summary>
        private int _lc;
        private decimal? _rhy;
        private decimal? _rly;
        private decimal? _sny;
        private decimal? _wqy;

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

        public decimal? CY
        {
            get
            {
                return this._cy;
            }
            set
            {
                this._cy = value;
            }
        }

        public decimal? HQY
        {
            get
            {
                return this._hqy;
            }
            set
            {
                this._hqy = value;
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

        public decimal? RHY
        {
            get
            {
                return this._rhy;
            }
            set
            {
                this._rhy = value;
            }
        }

        public decimal? RLY
        {
            get
            {
                return this._rly;
            }
            set
            {
                this._rly = value;
            }
        }

        public decimal? SNY
        {
            get
            {
                return this._sny;
            }
            set
            {
                this._sny = value;
            }
        }

        public decimal? WQY
        {
            get
            {
                return this._wqy;
            }
            set
            {
                this._wqy = value;
            }
        }
    }
}
