/*
 * Holds one change entry as five plain string properties, each backed by its own private field and
 * passed through without validation; unset values read as null.
 */
namespace Pelbevio.eTax.TaxProfessionService.Model
{
    /// <summary>
    /// 变更项目
    /// </summary>
    public class BGXM
    {
        /// <summary>
        /// 所属执业服务机构人员变更项目代码
        /// </summary>
        private string _sszyfwjgrybgxmDm;
        /// <summary>
        /// This code and the one below are independent fields. Nothing requires exactly one of them
        /// to be set, so both or neither may hold a value.
        /// </summary>
        public string sszyfwjgrybgxmDm
        {
            get { return _sszyfwjgrybgxmDm; }
            set { _sszyfwjgrybgxmDm = value; }
        }

        /// <summary>
        /// 所属执业服务信用信息变更项目代码
        /// </summary>
        private string _sszyfwxyxxbgxmDm;
        public string sszyfwxyxxbgxmDm
        {
            get { return _sszyfwxyxxbgxmDm; }
            set { _sszyfwxyxxbgxmDm = value; }
        }

        /// <summary>
        /// 变更前内容
        /// </summary>
        private string _bgqnr;
        public string bgqnr
        {
            get { return _bgqnr; }
            set { _bgqnr = value; }
        }

        /// <summary>
        /// 变更后内容
        /// </summary>
        private string _bghnr;
        public string bghnr
        {
            get { return _bghnr; }
            set { _bghnr = value; }
        }

        /// <summary>
        /// 变更说明
        /// </summary>
        private string _bgsm;
        public string bgsm
        {
            get { return _bgsm; }
            set { _bgsm = value; }
        }
    }
}
