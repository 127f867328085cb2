/*
 * Serializable record pairing a user name with a company identifier, plus an integer flag for the
 * default company. The properties simply wrap their fields without validation.
 */
using System;

namespace Pelbevio.eTax.Common.Model
{
    /// <summary>
    /// 用户公司
    /// </summary>
    [Serializable]
    public class Sys_UserComp
    {
        private string _uname = null;
        private string _nsrsbh = null;
        /// <summary>
        /// The flag starts at 0, meaning not default. The setter accepts any int, so callers must
        /// keep to 1 and 0 themselves.
        /// </summary>
        private int _uisdefault = 0;
        public Sys_UserComp()
        {
        }

        /// <summary>
        /// 用户名称
        /// </summary>
        public string UName
        {
            get { return _uname; }
            set { _uname = value; }
        }

        /// <summary>
        /// 公司识别号
        /// </summary>
        public string NSRSBH
        {
            get { return _nsrsbh; }
            set { _nsrsbh = value; }
        }

        /// <summary>
        /// 是否默认公司 1是 0否
        /// </summary>
        public int UIsDefault
        {
            get { return _uisdefault; }
            set { _uisdefault = value; }
        }

    }
}
