/*
 * Holds one log row as a serializable object whose properties read and write private fields with
 * no checks; only the date gets a value at construction.
 */
using System;

namespace Pelbevio.eTax.Common.Model
{
    /// <summary>
    /// 日志表
    /// </summary>
    [Serializable]
    public class Sys_Log
    {
        /// <summary>
        /// ID stays 0 until it is assigned, so an entry that was never given a key reads the same
        /// as a row whose key is 0.
        /// </summary>
        private int _id;
        private string _uname;
        private string _nsrsbh;
        private string _modulename;
        private string _lognote;
        /// <summary>
        /// This is set from DateTime.Now when the object is built, so LogDate is the local creation
        /// time, with Kind Local, unless a caller overwrites it.
        /// </summary>
        private DateTime _logdate = DateTime.Now;
        public Sys_Log()
        { }
        /// <summary>
        /// 日志表主键
        /// </summary>
        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 登陆帐号
        /// </summary>
        public string UName
        {
            set { _uname = value; }
            get { return _uname; }
        }
        /// <summary>
        /// 企业识别号
        /// </summary>
        public string NSRSBH
        {
            set { _nsrsbh = value; }
            get { return _nsrsbh; }
        }
        /// <summary>
        /// 功能模块
        /// </summary>
        public string ModuleName
        {
            set { _modulename = value; }
            get { return _modulename; }
        }
        /// <summary>
        /// 日志内容
        /// </summary>
        public string LogNote
        {
            set { _lognote = value; }
            get { return _lognote; }
        }
        /// <summary>
        /// 日志日期
        /// </summary>
        public DateTime LogDate
        {
            set { _logdate = value; }
            get { return _logdate; }
        }
    }
}
