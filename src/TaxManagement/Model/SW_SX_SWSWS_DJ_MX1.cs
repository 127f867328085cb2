/*
 * Holds six string values for one record as a mutable, serializable object. Since no constructor
 * is declared, C# supplies a public parameterless one, and every property starts as null.
 */
namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// 税务师事务所登记-历史执业注册情况
    /// </summary>
    [System.Serializable]
    public class SW_SX_SWSWS_DJ_MX1
    {
        public string xm { get { return _xm; } set { _xm = value; } }
        public string sfzhm { get { return _sfzhm; } set { _sfzhm = value; } }
        public string zyzgzs { get { return _zyzgzs; } set { _zyzgzs = value; } }
        public string zyzgzssj { get { return _zyzgzssj; } set { _zyzgzssj = value; } }
        public string zyzbh { get { return _zyzbh; } set { _zyzbh = value; } }
        public string hybh { get { return _hybh; } set { _hybh = value; } }

        /// <summary>
        /// Serializable formatters persist these private fields by name, so renaming one changes
        /// the stored form.
        /// </summary>
        private string _xm;
        private string _sfzhm;
        private string _zyzgzs;
        private string _zyzgzssj;
        private string _zyzbh;
        private string _hybh;

       
    }
}
