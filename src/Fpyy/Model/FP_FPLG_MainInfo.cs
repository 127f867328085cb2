/*
 * Serializable holder for an application's handling details and mail-recipient details. Every
 * property is a string that only stores and returns its private field, so codes, dates and phone
 * numbers are kept exactly as given and are never parsed or checked. Runtime serialization writes
 * the private fields by name, so renaming one changes the serialized form.
 */
using System;

namespace Pelbevio.eTax.Fpyy.Model
{
    /// <summary>
    /// 邮寄企业登记模型
    /// </summary>
    [Serializable()]
    public class FP_FPLG_MainInfo
    {
        #region 属性定义
        /*发票领购申请号ID*/
        private string _applyid;
        /*是否邮寄获取：1邮寄2非邮寄*/
        private string _getway;
        /*办理场所：大厅名称*/
        private string _gethall;
        /*办理电话*/
        private string _phone;
        /*申请日期*/
        private string _applydate;
        /*是否发售：1发售2非发售*/
        private string _state;
        /*出售日期*/
        private string _saildate;
        /*开票员代码*/
        private string _operator;
        /*收件人名称*/
        private string _recvName;
        /*邮政编码*/
        private string _recvCode;
        /*地址*/
        private string _recvAddress;
        /*电话*/
        private string _recvPhone;
        /*证件类型*/
        private string _zjlx;
        /*证件名称*/
        private string _zjmc;
        /*证件号码*/
        private string _zjhm;
        /*领票点代码,可选，为空时系统自动设置*/
        private string _lpdtCode;
        /*登记流水号,可选，非空时，系统对该流水号更新，暂时无用*/
        private string _caption;
        /*纳税人识别号*/
        private string _nsrsbh;
        /*邮政编码*/
        private string _yzdh = string.Empty;
        /// <summary>
        /// 邮政编码
        /// </summary>
        public string Yzdh
        {
            // Starts as an empty string, unlike every other field in this class, so an unset Yzdh
            // reads as "" while any other unset property reads as null.
            get { return _yzdh; }
            set { _yzdh = value; }
        }
        #endregion
        #region 属性定义
        /// <summary>
        /// 收件人名称
        /// </summary>
        public string RecvName
        {
            get { return _recvName; }
            set { _recvName = value; }
        }
        
        /// <summary>
        /// 邮政编码
        /// </summary>
        public string RecvCode
        {
            // Backed by _recvCode, which is separate from the _yzdh field behind Yzdh even though
            // both are labelled postal code, so setting one leaves the other unchanged.
            get { return _recvCode; }
            set { _recvCode = value; }
        }
        /// <summary>
        /// 地址
        /// </summary>
        public string RecvAddress
        {
            get { return _recvAddress; }
            set { _recvAddress = value; }
        }

        /// <summary>
        /// 电话
        /// </summary>
        public string RecvPhone
        {
            get { return _recvPhone; }
            set { _recvPhone = value; }
        }
        /// <summary>
        /// 证件类型
        /// </summary>
        public string Zjlx
        {
            get { return _zjlx; }
            set { _zjlx = value; }
        }
        /// <summary>
        /// 证件名称
        /// </summary>
        public string Zjmc
        {
            get { return _zjmc; }
            set { _zjmc = value; }
        }

        /// <summary>
        /// 证件号码
        /// </summary>
        public string Zjhm
        {
            get { return _zjhm; }
            set { _zjhm = value; }
        }

        /// <summary>
        /// 领票点代码
        /// </summary>
        public string LpdtCode
        {
            // Its field note calls this code optional. This class fills in no default, so a null
            // assigned here stays null.
            get { return _lpdtCode; }
            set { _lpdtCode = value; }
        }

        /// <summary>
        /// 发票领购申请号ID
        /// </summary>
        public string ApplyID
        {
            get { return _applyid; }
            set { _applyid = value; }
        }

        /// <summary>
        /// 是否邮寄获取：1邮寄2非邮寄
        /// </summary>
        public string GetWay
        {
            // Holds the code as text, "1" or "2" per its summary. Any other string, null included,
            // is stored unchanged, so callers must compare against the string values rather than
            // numbers.
            get { return _getway; }
            set { _getway = value; }
        }

        /// <summary>
        /// 办理场所：大厅名称
        /// </summary>
        public string GetHall
        {
            get { return _gethall; }
            set { _gethall = value; }
        }

        /// <summary>
        /// 办理电话
        /// </summary>
        public string Phone
        {
            get { return _phone; }
            set { _phone = value; }
        }

        /// <summary>
        /// 申请日期
        /// </summary>
        public string ApplyDate
        {
            // Kept as a string with no date format enforced, so a caller must parse it before
            // comparing or ordering application dates.
            get { return _applydate; }
            set { _applydate = value; }
        }

        /// <summary>
        /// 是否发售：1发售2非发售
        /// </summary>
        public string State
        {
            // Like GetWay, this is a text code whose setter accepts any value. SailDate is a
            // separate string and is not set or cleared when State changes.
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// 出售日期
        /// </summary>
        public string SailDate
        {
            get { return _saildate; }
            set { _saildate = value; }
        }

        /// <summary>
        /// 开票员代码
        /// </summary>
        public string Operator
        {
            get { return _operator; }
            set { _operator = value; }
        }

        /// <summary>
        /// 登记流水号
        /// </summary>
        public string Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }

        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string NSRSBH
        {
            get { return _nsrsbh; }
            set { _nsrsbh = value; }
        }
        #endregion
    }
}
