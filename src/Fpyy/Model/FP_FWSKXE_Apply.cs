/*
 * Serializable application record with return status and agent contact details. Each property
 * reads or writes a private string. The not-empty and date-format notes on the fields are not
 * enforced here, so any check belongs to whoever fills or saves the object.
 */
using System;

namespace Pelbevio.eTax.Fpyy.Model
{
    /// <summary>
    /// Runtime serialization records these private fields by name, so renaming one changes the
    /// serialized form.
    /// </summary>
    [Serializable()]
    public class FP_FWSKXE_Apply
    {
        private string _id; //主键GUID，唯一
        private string _projectname; //项目名称，不为空
        /// <summary>
        /// A DateTime must be formatted as yyyy-MM-dd before it is assigned, because the setter
        /// stores whatever text it receives.
        /// </summary>
        private string _applydate; //申请日，不为空 日期格式yyyy-MM-dd
        /// <summary>
        /// Nothing links this field to _reason, so a return state can exist without a reason and
        /// the reverse.
        /// </summary>
        private string _returnstate; //回退状态，不为空
        private string _reason; //回退原因
        private string _applyreason; //申请原因，不为空
        //代理人信息
        private string _agentname; //代理人姓名，有则不空
        private string _agentphone; //联系电话，不为空
        private string _agentidentitytype; //身份证件类型
        private string _agentidentityid; //证件号码，不为空
        private string _agentaddress; //联系地址，不为空

        //主键GUID，唯一
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }
        //项目名称，不为空
        public string ProjectName
        {
            get { return _projectname; }
            set { _projectname = value; }
        }
        //申请日，不为空
        public string ApplyDate
        {
            get { return _applydate; }
            set { _applydate = value; }
        }
        //回退状态
        public string ReturnState
        {
            get { return _returnstate; }
            set { _returnstate = value; }
        }
        //回退原因
        public string Reason
        {
            get { return _reason; }
            set { _reason = value; }
        }
        //申请原因，不为空
        public string ApplyReason
        {
            get { return _applyreason; }
            set { _applyreason = value; }
        }
        //代理人姓名
        public string AgentName
        {
            get { return _agentname; }
            set { _agentname = value; }
        }
        //联系电话，不为空
        public string AgentPhone
        {
            get { return _agentphone; }
            set { _agentphone = value; }
        }
        //身份证件类型
        public string AgentIdentityType
        {
            get { return _agentidentitytype; }
            set { _agentidentitytype = value; }
        }
        //证件号码，不为空
        public string AgentIdentityID
        {
            get { return _agentidentityid; }
            set { _agentidentityid = value; }
        }
        //联系地址，不为空
        public string AgentAddress
        {
            get { return _agentaddress; }
            set { _agentaddress = value; }
        }
        
    }
}
