/*
 * Holds a mutable pair of a boolean flag and a string value, which start as false and an empty
 * string.
 */
namespace Pelbevio.eTax.TaxService.ClassLib
{
    public class DsResult
    {
        /// <summary>
        /// 标志
        /// </summary>
        private bool _flag = false;
        public bool Flag
        {
            set { _flag = value; }
            get { return _flag; }
        }

        /// <summary>
        /// 值
        /// </summary>
        private string _value = string.Empty;
        public string Value
        {
            // The setter stores any value as given, including null.
            set { _value = value; }
            get { return _value; }
        }

    }
}
