/*
 * A serializable pair of strings that forms one lookup entry: StrCode holds the code a combo cell
 * stores, StrName the text it displays, both filled from an XML item's ID and Name attributes.
 */
using System;

namespace Pelbevio.eTax.TaxProfessionService.ClassLib
{
    [Serializable]
    public class SelectEntity
    {
        #region 构造函数

        public SelectEntity()
        {


        }

        #endregion

        #region 全局变量
        private string strCode;//国标
        private string strName;//县码简称

        #endregion

        #region 属性集合

        /// <summary>
        /// 县区国标
        /// </summary>
        public string StrCode
        {
            get { return strCode; }
            set { strCode = value; }
        }

        /// <summary>
        /// 县区县码简称
        /// </summary>
        public string StrName
        {
            get { return strName; }
            set { strName = value; }
        }

        #endregion
    }
}
