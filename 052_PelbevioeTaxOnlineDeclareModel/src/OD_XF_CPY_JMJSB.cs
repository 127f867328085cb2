namespace Pelbevio.eTax.OnlineDeclare.Model
{
    using System;

    /// <summary>
    /// Serializable, so every field is written as it stands in a serialized copy. Renaming or
    /// retyping a private field can break data that was already serialized.
    /// </summary>
    [Serializable]
    public class OD_XF_CPY_JMJSB
    {
        private int _bxh;
        private int _lc;
        private string _cpydm;
        private string _cpymc;
        /// <summary>
        /// The decimal fields are nullable, so null (no value) stays distinct from an entered zero.
        /// Code that reads them must handle null before doing arithmetic.
        /// </summary>
        private decimal? _se;
        private decimal? _sl;
        private decimal? _xl;

        /// <summary>
        /// A plain int, so an unset row reads as 0, not null.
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

        public string CompanyCode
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

        public string CompanyName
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

        public decimal? TaxAmount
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

        public decimal? TaxRate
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

        public decimal? Limit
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
		/// CPYMC
		/// </summary>
		public string CPYMC
		{
			set{ _cpymc=value;}
			get{return _cpymc;}
		}
		/// <summary>
		/// CPYDM
		/// </summary>
		public string CPYDM
		{
			set{ _cpydm=value;}
			get{return _cpydm;}
		}
		/// <summary>
		/// XL
		/// </summary>
		public decimal? XL
		{
			set{ _xl=value;}
			get{return _xl;}
		}
		/// <summary>
		/// SL
		/// </summary>
		public decimal? SL
		{
			set{ _sl=value;}
			get{return _sl;}
		}
		/// <summary>
		/// SE
		/// </summary>
		public decimal? SE
		{
			set{ _se=value;}
			get{return _se;}
		}
	}
}
