/*
 * Holds the identifying details of an invoice record that has already been saved and is being
 * deleted: its SY, entry date, type, cipher text, code and number. Each is exposed through a
 * get/set property with no checks. The year, month and day properties read their values from
 * StrLRRQ, so they always agree with the entry date.
 */
using System;
using System.Windows.Forms;

using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineVerify.IBLL;
using Pelbevio.eTax.OnlineVerify.BLLFactory;
using Pelbevio.eTax.OnlineVerify.Model;
namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    /// <summary>
    /// 被删除的数据主要是已经保存的数据,类也记录了相关的数据
    /// </summary>
    public class OV_Delete_Element
    {
         #region 已经保存的数据
        //---------------------------
        //票种 ,发票代码 , 发票号码
        //---------------------------
        private string strSY;
        /// <summary>
        /// Entry date; StrYear, StrMonth and StrDay take their values from this field when read.
        /// </summary>
        private DateTime strLRRQ;
        private string strType;
        /// <summary>
        /// Only the StrYear, StrMonth and StrDay setters write these three fields; the matching
        /// getters never read them.
        /// </summary>
        private int strYear;
        private int strMonth;
        private int strDay;
        //---------------------------
        private string strMW;
        private string strDM;
        private string strHM;
        /// <summary>
        /// 删除记录的票种
        /// </summary>
        public string StrSY
        {
            set { strSY = value; }
            get { return strSY; }
        }
        /// <summary>
        /// 删除记录的数据的入库日期
        /// </summary>
        public DateTime StrLRRQ
        {
            set { strLRRQ = value; }
            get { return strLRRQ; }
        }
        /// <summary>
        /// 删除记录的数据的确定方式
        /// </summary>
        public string StrType
        {
            set { strType = value; }
            get { return strType; }
        }
        /// <summary>
        /// 删除记录的数据的入库年份
        /// </summary>
        public int StrYear
        {
            set { strYear = value; }
            // Derived from StrLRRQ: an entry date in month 5 on day 7 reads back StrMonth 5 and
            // StrDay 7, whatever was assigned to these properties.
            get { return strLRRQ.Year; }
        }
        /// <summary>
        /// 删除记录的数据的入库月份
        /// </summary>
        public int StrMonth
        {
            set { strMonth = value; }
            get { return strLRRQ.Month; }
        }
        /// <summary>
        /// 删除记录的数据的入库日份
        /// </summary>
        public int StrDay
        {
            set { strDay = value; }
            get { return strLRRQ.Day; }
        }
        /// <summary>
        /// 发票密文
        /// </summary>
        public string StrMW
        {
            set { strMW = value; }
            get { return strMW; }
        }
        /// <summary>
        /// 发票代码
        /// </summary>
        public string StrDM
        {
            set { strDM = value; }
            get { return strDM; }
        }
        /// <summary>
        /// 发票号码
        /// </summary>
        public string StrHM
        {
            set { strHM = value; }
            get { return strHM; }
        }
        #endregion
    }
}
