/*
 * Serializable record for one person in an application, with an optional ordering number and
 * string contact and identity fields. Properties only store and return their fields, and the empty
 * constructor leaves every value null.
 */
using System;

namespace Pelbevio.eTax.Fpyy.Model
{
    [Serializable()]
    public class FP_PZHD_ApplyBuyDetail
    {
        /*经办人ID*/
        private string _id;
        /*经办人顺序号*/
        private int? _sequence;
        /*经办人名称*/
        private string _name;
        /*经办人操作类型*/
        private string _operatetype;
        /*电话*/
        private string _phone;
        /*证件类型*/
        private string _identitytype;
        /*证件号码*/
        private string _identityid;

        public FP_PZHD_ApplyBuyDetail() { }

        #region 属性定义
        /// <summary>
        /// 经办人ID
        /// </summary>
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 经办人顺序号
        /// </summary>
        public int? Sequence
        {
            // Nullable, so null means no order number was given while 0 is a real value. Code that
            // sorts by Sequence has to decide where nulls go.
            get { return _sequence; }
            set { _sequence = value; }
        }
        
        /// <summary>
        /// 经办人名称
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 经办人操作类型
        /// </summary>
        public string OperateType
        {
            // Stored as free text, with no fixed set of operation values checked here.
            get { return _operatetype; }
            set { _operatetype = value; }
        }

        /// <summary>
        /// 电话
        /// </summary>
        public string Phone
        {
            get { return _phone; }
            set { _phone = value; }
        }

        /// <summary>
        /// 证件类型
        /// </summary>
        public string IdentityType
        {
            get { return _identitytype; }
            set { _identitytype = value; }
        }

        /// <summary>
        /// 证件号码
        /// </summary>
        public string IdentityID
        {
            get { return _identityid; }
            set { _identityid = value; }
        }
        #endregion


    }



}
