/*
 * Holds one name string and one value string as a plain pair; both start as null, since neither
 * field has an initializer and there is no constructor.
 */
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 名称-值对
    /// </summary>
    public class TS_SB_NameValuePair
    {
        /// <summary>
        /// 名称
        /// </summary>
        private string fldName;
        /// <summary>
        /// Plain get and set over the field; no trimming, check or null guard is applied.
        /// </summary>
        public string Name
        {
            get { return this.fldName; }
            set { this.fldName = value; }
        }

        /// <summary>
        /// 值
        /// </summary>
        private string fldValue;
        public string Value
        {
            get { return this.fldValue; }
            set { this.fldValue = value; }
        }
    }
}
