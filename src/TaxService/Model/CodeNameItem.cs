/*
 * Holds one code paired with its name as a serializable value object. Both properties only read
 * and write their private fields, with no validation, so either one can be null or empty and is
 * returned exactly as it was assigned.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// 代码名称对象
    /// </summary>
    [Serializable]
    public class CodeNameItem
    {
        public CodeNameItem()
        { }
        #region Model
        private string _dm;
        private string _mc;
        /// <summary>
        /// 代码
        /// </summary>
        public string Code
        {
            set { _dm = value; }
            get { return _dm; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            set { _mc = value; }
            get { return _mc; }
        }
        #endregion Model

    }
}
