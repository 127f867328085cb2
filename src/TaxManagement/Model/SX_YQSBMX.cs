/*
 * Holds eight string values for one record. Unlike most model classes shown, it has no
 * Serializable attribute. Seven of its fields start as string.Empty, while ZsdlfsDm starts as
 * null.
 */
namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// 纳税人延期申报明细对照表
    /// 
    /// 功 能： N/A
    /// 类 名： SX_YQSBMX
    /// </summary>
    public class SX_YQSBMX
    {

        #region Model
        /// <summary>
        /// The string.Empty initialisers mean a fresh instance returns empty strings rather than
        /// null for these seven properties, though any setter can still store null.
        /// </summary>
        private string _nsqxDm = string.Empty;
        private string _sqyqsbszDm = string.Empty;
        private string _sqyqsbpmDm = string.Empty;
        private string _skssqq = string.Empty;
        private string _skssqz = string.Empty;
        private string _gdsbqx = string.Empty;
        private string _sqyqsbqx = string.Empty;
        /// <summary>
        /// _zsdlfsDm has no initialiser, so ZsdlfsDm reads null until set.
        /// </summary>
        private string _zsdlfsDm;

        public string NsqxDm
        {
            set { _nsqxDm = value; }
            get { return _nsqxDm; }
        }

        public string SqyqsbszDm
        {
            set { _sqyqsbszDm = value; }
            get { return _sqyqsbszDm; }
        }

        public string SqyqsbpmDm
        {
            set { _sqyqsbpmDm = value; }
            get { return _sqyqsbpmDm; }
        }

        /// <summary>
        /// Skssqq and Skssqz are separate setters; nothing here checks their order or format.
        /// </summary>
        public string Skssqq
        {
            set { _skssqq = value; }
            get { return _skssqq; }
        }
        public string Skssqz
        {
            set { _skssqz = value; }
            get { return _skssqz; }
        }

        public string Gdsbqx
        {
            set { _gdsbqx = value; }
            get { return _gdsbqx; }
        }

        public string Sqyqsbqx
        {
            set { _sqyqsbqx = value; }
            get { return _sqyqsbqx; }
        }

        public string ZsdlfsDm
        {
            set { _zsdlfsDm = value; }
            get { return _zsdlfsDm; }
        }
        #endregion Model

    }
}
