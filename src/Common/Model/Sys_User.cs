/*
 * Serializable user record holding a name, a password, a default-user marker, a remark and a
 * rights value. Each is a plain get/set pair whose setter stores the value as given, with no
 * checks.
 */
using System;

namespace Pelbevio.eTax.Common.Model
{
	/// <summary>
	/// 系统用户
	/// </summary>
	[Serializable]
	public class Sys_User
	{
        /// <summary>
        /// 用户名称
        /// </summary>
        private string _uname;
        public string UName
        {
            set { _uname = value; }
            get { return _uname; }
        }
        /// <summary>
        /// 用户口令
        /// </summary>
        private string _upassword;
        public string UPassword
        {
            set { _upassword = value; }
            get { return _upassword; }
        }
        /// <summary>
        /// 是否默认用户 1：是，0：否
        /// </summary>
        private int _uisdefault = 0;
        /// <summary>
        /// Stored as a plain int, so values other than 1 and 0 are accepted without complaint.
        /// </summary>
        public int UIsDefault
        {
            set { _uisdefault = value; }
            get { return _uisdefault; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        private string _URemark;
        public string URemark
        {
            set { _URemark = value; }
            get { return _URemark; }
        }
        /// <summary>
        /// 权限
        /// </summary>
        private long _URight = 0;
        /// <summary>
        /// A 64-bit long starting at 0, so a new user has a rights value of zero until one is
        /// assigned.
        /// </summary>
        public long URight
        {
            set { _URight = value; }
            get { return _URight; }
        }
	}
}
