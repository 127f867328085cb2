/*
 * Holds one goods detail line of an invoice: its database row number, its SY, and the goods name,
 * unit and quantity, each as a plain get/set property with no validation.
 */
using System.Windows.Forms;

using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineVerify.IBLL;
using Pelbevio.eTax.OnlineVerify.BLLFactory;
using Pelbevio.eTax.OnlineVerify.Model;

namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    /// <summary>
    /// 商品信息(未认证的时候才可操作商品信息)
    /// </summary>
    public class OV_Goods_Model
    {
        #region 商品明细部分
        /// <summary>
        /// Row carries the sequence number the database gives this line; nothing here generates it.
        /// </summary>
        private int row;
        private string strSY;
        private string strWPMC;
        private string strWPDW;
        /// <summary>
        /// Quantity is kept as text, so no numeric format is enforced here.
        /// </summary>
        private string strWPSL;

        /// <summary>
        /// 数据库内部的序列号
        /// </summary>
        public int Row
        {
            set { row = value; }
            get { return row; }
        }
        /// <summary>
        /// 属于和票种类
        /// </summary>
        public string StrSY
        {
            set { strSY = value; }
            get { return strSY; }
        }
        /// <summary>
        /// 货物名称
        /// </summary>
        public string StrWPMC
        {
            set { strWPMC = value; }
            get { return strWPMC; }
        }
        /// <summary>
        /// 货物单位
        /// </summary>
        public string StrWPDW
        {
            set { strWPDW = value; }
            get { return strWPDW; }
        }
        /// <summary>
        /// 货物数量
        /// </summary>
        public string StrWPSL
        {
            set { strWPSL = value; }
            get { return strWPSL; }
        }
        #endregion
    }
}
