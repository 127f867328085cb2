/*
 * Serializable record of one version entry: a numeric ID plus type, number and note strings. Each
 * is exposed through an unchecked get/set property.
 */
using System;

namespace Pelbevio.eTax.Common.Model
{
    /// <summary>
    /// 版本信息
    /// </summary>
    [Serializable]
    public class Sys_Version
    {
        /// <summary>
        /// A new instance has ID 0 and null strings until the properties are assigned.
        /// </summary>
        private long _id = 0;
        private string _vtype = null;
        /// <summary>
        /// VNo is stored as text, so comparing versions is textual unless a caller parses it;
        /// ordinally "10" sorts before "9".
        /// </summary>
        private string _vno = null;
        private string _vnote = null;

        public Sys_Version()
        {
        }
        public long ID
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 版本类型
        /// </summary>
        public string VType
        {
            get { return _vtype; }
            set { _vtype = value; }
        }
        /// <summary>
        /// 版本号
        /// </summary>
        public string VNo
        {
            get { return _vno; }
            set { _vno = value; }
        }
        /// <summary>
        /// 版本情况描述
        /// </summary>
        public string VNote
        {
            get { return _vnote; }
            set { _vnote = value; }
        }
    }
}
