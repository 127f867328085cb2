/*
 * Holds a pair of strings, a control value and the text shown for it, each kept in a private field
 * behind a read-write property.
 */
using System;

namespace Pelbevio.eTax.Fpyy.Forms
{
    /// <summary>
    /// 常用单位联动使用基础数据模型
    /// </summary>
    [Serializable]
    public class UnitModel
    {
        /// <summary>
        /// 相应控件值
        /// </summary>
        private string dw;

        /// <summary>
        /// 相应控件值
        /// </summary>
        public string ValueID
        {
            get
            {
                return dw;
            }
            // Any string, including null or empty, is stored unchanged; until set, both ValueID
            // and ShowName return null because neither backing field is initialized.
            set
            {
                dw = value;
            }
        }

        /// <summary>
        /// 相应控件显示值
        /// </summary>
        private string dx;

        /// <summary>
        /// 相应控件显示值
        /// </summary>
        public string ShowName
        {
            get
            {
                return dx;
            }
            set
            {
                dx = value;
            }
        }
    }
}
