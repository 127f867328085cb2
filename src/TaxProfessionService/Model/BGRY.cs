/*
 * Holds one record of before-and-after values as plain strings. Each public property reads and
 * writes its own private field with no checks or conversion. Nothing links the fields to one
 * another, so callers must fill the matching code and name pairs consistently themselves, and any
 * field that is never set stays null.
 */
namespace Pelbevio.eTax.TaxProfessionService.Model
{
    /// <summary>
    /// 变更人员
    /// </summary>
    public class BGRY
    {
        /// <summary>
        /// 所属执业服务委托项目大类代码
        /// </summary>
        private string _sszyfwwtxmdlDm;
        /// <summary>
        /// Accepts null, empty or any text exactly as given and returns it unchanged. The same
        /// holds for every property below, and a new instance returns null from each until it is
        /// set.
        /// </summary>
        public string sszyfwwtxmdlDm
        {
            get { return _sszyfwwtxmdlDm; }
            set { _sszyfwwtxmdlDm = value; }
        }

        /// <summary>
        /// 所属执业服务委托项目子类代码
        /// </summary>
        private string _sszyfwwtxmzlDm;
        public string sszyfwwtxmzlDm
        {
            get { return _sszyfwwtxmzlDm; }
            set { _sszyfwwtxmzlDm = value; }
        }

        /// <summary>
        /// 项目变更前内容
        /// </summary>
        private string _xmbgqnr;
        public string xmbgqnr
        {
            get { return _xmbgqnr; }
            set { _xmbgqnr = value; }
        }

        /// <summary>
        /// 项目变更前内容名称
        /// </summary>
        private string _xmbgqnrmc;
        public string xmbgqnrmc
        {
            get { return _xmbgqnrmc; }
            set { _xmbgqnrmc = value; }
        }

        /// <summary>
        /// 项目变更后内容
        /// </summary>
        private string _xmbghnr;
        /// <summary>
        /// The before and after values are separate fields: setting one never copies into or
        /// compares with the other, so equal strings appear only if the caller supplies them.
        /// </summary>
        public string xmbghnr
        {
            get { return _xmbghnr; }
            set { _xmbghnr = value; }
        }

        /// <summary>
        /// 项目变更后内容名称
        /// </summary>
        private string _xmbghnrmc;
        public string xmbghnrmc
        {
            get { return _xmbghnrmc; }
            set { _xmbghnrmc = value; }
        }

        /// <summary>
        /// 人员变更前内容
        /// </summary>
        private string _rybgqnr;
        public string rybgqnr
        {
            get { return _rybgqnr; }
            set { _rybgqnr = value; }
        }

        /// <summary>
        /// 人员变更前内容名称
        /// </summary>
        private string _rybgqnrmc;
        public string rybgqnrmc
        {
            get { return _rybgqnrmc; }
            set { _rybgqnrmc = value; }
        }

        /// <summary>
        /// 人员变更后内容
        /// </summary>
        private string _rybqhnr;
        /// <summary>
        /// This value and its name field below are stored independently, so changing this one
        /// leaves the name as it was.
        /// </summary>
        public string rybqhnr
        {
            get { return _rybqhnr; }
            set { _rybqhnr = value; }
        }

        /// <summary>
        /// 人员变更后内容名称
        /// </summary>
        private string _rybqhnrmc;
        public string rybqhnrmc
        {
            get { return _rybqhnrmc; }
            set { _rybqhnrmc = value; }
        }

        private string _ywtfwryuuid;
        /// <summary>
        /// Has no descriptive summary; the setter stores whatever string it is given without
        /// checking its format or uniqueness.
        /// </summary>
        public string ywtfwryuuid
        {
            get { return _ywtfwryuuid; }
            set { _ywtfwryuuid = value; }
        }
    }
}
