/*
 * Describes one check rule: two comparison items joined by a logical relation, related integer
 * settings, flags and a failure message, all as plain get/set properties. Unlike the other model
 * classes in this document, it has no Serializable attribute.
 */
namespace Pelbevio.eTax.OnlineDeclare.Model.ZDSY
{
    /// <summary>
    /// 实体类OD_BB_ZDSYCheckRule 。
    /// </summary>
    public class OD_BB_ZDSYCheckRule
    {
        /// <summary>
        /// The field initializer for _uiszdm runs before this empty constructor, so a new rule
        /// starts with UiDisplayOrder 1 and its other int properties at 0.
        /// </summary>
        public OD_BB_ZDSYCheckRule()
        { }

        #region Model

        private string _gzmx;
        private string _bjx1;
        private string _ljgx;
        private string _bjx2;
        private int _shgx;
        private int _bdhleft;
        private int _bdhright;
        /// <summary>
        /// IsMust and IsSaved are plain strings, so any text is accepted and nothing here parses it
        /// as a boolean.
        /// </summary>
        private string _ismust;
        private string _issaved;
        /// <summary>
        /// LineNumber is a string here but an int in the other models, so matching a rule to a row
        /// needs a conversion.
        /// </summary>
        private string _lc;
        private string _wtgshsm;
        private int _uiszdm = 1;

        public int UiDisplayOrder
        {
            set { _uiszdm = value; }
            get { return _uiszdm; }
        }

        public string RuleDetail
        {
            set { _gzmx = value; }
            get { return _gzmx; }
        }

        public string ComparisonItem1
        {
            set { _bjx1 = value; }
            get { return _bjx1; }
        }

        public string LogicalRelation
        {
            set { _ljgx = value; }
            get { return _ljgx; }
        }

        public string ComparisonItem2
        {
            set { _bjx2 = value; }
            get { return _bjx2; }
        }

        public int ReviewRelation
        {
            set { _shgx = value; }
            get { return _shgx; }
        }

        public int BDHLleft
        {
            set { _bdhleft = value; }
            get { return _bdhleft; }
        }

        public int BDHRight
        {
            set { _bdhright = value; }
            get { return _bdhright; }
        }

        public string IsMust
        {
            set { _ismust = value; }
            get { return _ismust; }
        }

        public string IsSaved
        {
            set { _issaved = value; }
            get { return _issaved; }
        }

        public string LineNumber
        {
            set { _lc = value; }
            get { return _lc; }
        }

        /// <summary>
        /// FailureExplanation is stored as given, with no formatting or length check.
        /// </summary>
        public string FailureExplanation
        {
            set { _wtgshsm = value; }
            get { return _wtgshsm; }
        }

        #endregion Model
    }
}
