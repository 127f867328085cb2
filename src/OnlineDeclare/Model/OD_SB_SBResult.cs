/*
 * Holds one check-result row as five string fields behind get/set properties whose names differ
 * from the fields they wrap; nothing is computed or validated, and a new instance starts with
 * every value null.
 */
namespace Pelbevio.eTax.OnlineDeclare.Model {
    public class OD_SB_SBResult {
        
        private string itemName;
        
        private string declarationType;
        
        private string lineNumber;
        
        private string reviewRelation;
        
        private string reviewDescription;
        
        public OD_SB_SBResult() {
        }
        
        /// <summary>
        /// BSM reads and writes itemName.
        /// </summary>
        public string BSM {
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
        
        /// <summary>
        /// The line number is kept as text, so "10" sorts before "9" under string ordering, and any
        /// numeric use needs a parse.
        /// </summary>
        public string LC {
            get {
                return this.lineNumber;
            }
            set {
                this.lineNumber = value;
            }
        }
        
        public string SHGX {
            get {
                return this.reviewRelation;
            }
            set {
                this.reviewRelation = value;
            }
        }
        
        public string GZMS {
            get {
                return this.reviewDescription;
            }
            set {
                this.reviewDescription = value;
            }
        }
    }
}
