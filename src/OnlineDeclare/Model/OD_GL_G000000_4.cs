/*
 * Holds one row of a form table as a serializable record with no behaviour: BXH and LC are int
 * keys, six columns are strings, one is a nullable date and one a nullable decimal. Callers fill
 * it through the setters and read it back through the getters, and no property validates, trims or
 * converts what it is given. Because the class is marked [Serializable], runtime serialization
 * works on the private fields rather than the properties.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
    /// <summary>
    /// OD_GL_G000000_4:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class OD_GL_G000000_4
    {
        public OD_GL_G000000_4()
        { }
        #region Model
        private int _bxh;
        private int _lc;
        private string _gdmc401;
        private string _gdlx402;
        private string _gj403;
        private string _djzclx404;
        private string _zjzl405;
        private string _nsrsbhhsfzh406;
        /// <summary>
        /// Nullable, so an unfilled date stays null instead of DateTime.MinValue; nothing checks
        /// the value against any range.
        /// </summary>
        private DateTime? _cgqsrq407;
        /// <summary>
        /// CGBL408 is a nullable decimal with no range check. Whether it holds a fraction or a
        /// percentage is decided only by whoever writes it.
        /// </summary>
        private decimal? _cgbl408;
        /// <summary>
        ///默认值: 
        ///0
        ///0
        ///</summary>
        public int BXH
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        public int LC
        {
            set { _lc = value; }
            get { return _lc; }
        }
        public string GDMC401
        {
            set { _gdmc401 = value; }
            get { return _gdmc401; }
        }
        public string GDLX402
        {
            set { _gdlx402 = value; }
            get { return _gdlx402; }
        }
        public string GJ403
        {
            set { _gj403 = value; }
            get { return _gj403; }
        }
        public string DJZCLX404
        {
            set { _djzclx404 = value; }
            get { return _djzclx404; }
        }
        public string ZJZL405
        {
            set { _zjzl405 = value; }
            get { return _zjzl405; }
        }
        /// <summary>
        /// Stored as free text with no length or format check, so any string is accepted as given.
        /// </summary>
        public string NSRSBHHSFZH406
        {
            set { _nsrsbhhsfzh406 = value; }
            get { return _nsrsbhhsfzh406; }
        }
        public DateTime? CGQSRQ407
        {
            set { _cgqsrq407 = value; }
            get { return _cgqsrq407; }
        }
        public decimal? CGBL408
        {
            set { _cgbl408 = value; }
            get { return _cgbl408; }
        }
        #endregion Model

    }
}
