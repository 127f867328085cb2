namespace Pelbevio.eTax.OnlineDeclare.Model {
    /// <summary>
    /// Result line of a declaration check; unlike the other records it is not marked Serializable,
    /// so binary serialization of it will throw.
    /// </summary>
    public class OD_SB_SBResult {
        
        private string itemName;
        
        private string declarationType;
        
        /// <summary>
        /// LineNumber is text here, so comparing it with integer line numbers of the form records
        /// needs a parse.
        /// </summary>
        private string lineNumber;
        
        private string reviewRelation;
        
        private string reviewDescription;
        
        /// <summary>
        /// All fields stay null until set; the constructor assigns nothing.
        /// </summary>
        public OD_SB_SBResult() {
        }
        
        public string ItemName {
            get {
                return this.itemName;
            }
            set {
                this.itemName = value;
            }
        }
        
        public string DeclarationType {
            get {
                return this.declarationType;
            }
            set {
                this.declarationType = value;
            }
        }
        
        public string LineNumber {
            get {
                return this.lineNumber;
            }
            set {
                this.lineNumber = value;
            }
        }
        
        public string ReviewRelation {
            get {
                return this.reviewRelation;
            }
            set {
                this.reviewRelation = value;
            }
        }
        
        public string ReviewDescription {
            get {
                return this.reviewDescription;
            }
            set {
                this.reviewDescription = value;
            }
        }
    		private string _itemname;
		/// <summary>
		/// ITEMNAME
		/// </summary>
		public string itemName
		{
			set{ _itemname=value;}
			get{return _itemname;}
		}
		private string _declarationtype;
		/// <summary>
		/// DECLARATIONTYPE
		/// </summary>
		public string declarationType
		{
			set{ _declarationtype=value;}
			get{return _declarationtype;}
		}
		private string _linenumber;
		/// <summary>
		/// LINENUMBER
		/// </summary>
		public string lineNumber
		{
			set{ _linenumber=value;}
			get{return _linenumber;}
		}
		private string _reviewrelation;
		/// <summary>
		/// REVIEWRELATION
		/// </summary>
		public string reviewRelation
		{
			set{ _reviewrelation=value;}
			get{return _reviewrelation;}
		}
		private string _reviewdescription;
		/// <summary>
		/// REVIEWDESCRIPTION
		/// </summary>
		public string reviewDescription
		{
			set{ _reviewdescription=value;}
			get{return _reviewdescription;}
		}
		private string _bsm;
		/// <summary>
		/// BSM
		/// </summary>
		public string BSM
		{
			set{ _bsm=value;}
			get{return _bsm;}
		}
		private string _lc;
		/// <summary>
		/// LC
		/// </summary>
		public string LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		private string _shgx;
		/// <summary>
		/// SHGX
		/// </summary>
		public string SHGX
		{
			set{ _shgx=value;}
			get{return _shgx;}
		}
		private string _gzms;
		/// <summary>
		/// GZMS
		/// </summary>
		public string GZMS
		{
			set{ _gzms=value;}
			get{return _gzms;}
		}
}
}
