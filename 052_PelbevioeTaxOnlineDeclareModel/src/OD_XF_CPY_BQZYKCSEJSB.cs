namespace Pelbevio.eTax.OnlineDeclare.Model
{
    using System;

    /// <summary>
    /// Serializable, so every field is written as it stands in a serialized copy. Renaming or
    /// retyping a private field can break data that was already serialized.
    /// </summary>
    [Serializable]
    public class OD_XF_CPY_BQZYKCSEJSB
    {
        private int _bxh;
        /// <summary>
        /// All amounts are nullable decimals, so a blank cell stays null instead of becoming 0. In
        /// C#, lifted arithmetic on them gives null if any operand is null, for example 5 + null is
        /// null.
        /// </summary>
        private decimal? _cy;
        private decimal? _hqy;
        private int _lc;
        private decimal? _rhy;
        private decimal? _rly;
        private decimal? _sny;
        private decimal? _wqy;

        /// <summary>
        /// The int fields default to 0 when unset; only the decimal columns can represent "no
        /// value".
        /// </summary>
        public int SequenceNo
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

        public decimal? Balance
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

        public decimal? CurrentPeriodAmount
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

        public int ColumnNumber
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

        public decimal? CumulativeIncome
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

        public decimal? CumulativeDeduction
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

        public decimal? PriorYearAmount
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

        public decimal? PriorPeriodAmount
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
    		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// LC
		/// </summary>
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// HQY
		/// </summary>
		public decimal? HQY
		{
			set{ _hqy=value;}
			get{return _hqy;}
		}
		/// <summary>
		/// CY
		/// </summary>
		public decimal? CY
		{
			set{ _cy=value;}
			get{return _cy;}
		}
		/// <summary>
		/// SNY
		/// </summary>
		public decimal? SNY
		{
			set{ _sny=value;}
			get{return _sny;}
		}
		/// <summary>
		/// RHY
		/// </summary>
		public decimal? RHY
		{
			set{ _rhy=value;}
			get{return _rhy;}
		}
		/// <summary>
		/// RLY
		/// </summary>
		public decimal? RLY
		{
			set{ _rly=value;}
			get{return _rly;}
		}
		/// <summary>
		/// WQY
		/// </summary>
		public decimal? WQY
		{
			set{ _wqy=value;}
			get{return _wqy;}
		}
	}
}
