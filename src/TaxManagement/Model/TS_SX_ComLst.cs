/*
 * A serialisable record of five strings. Each property only reads and writes its own backing field
 * with no checks, so an unset value reads back as null and an empty string stays empty.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    ///<summary>
    ///涉税事项代码表(XMLDB\XML_TS_SX_ComLst*.xml 的一项)
    ///</summary>
     [Serializable]
    public class TS_SX_ComLst
    {
        /// <summary>
        /// Binary serialisation writes these field names, so renaming a field changes the
        /// serialised form.
        /// </summary>
        private string _type;
        ///<summary>
        ///代码类别
        ///</summary>
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
        private string _code;
        ///<summary>
        ///代码
        ///</summary>
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }
        private string _name;
        ///<summary>
        ///名称
        ///</summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _ssdl;
        ///<summary>
        ///所属大类
        ///</summary>
        public string Ssdl
        {
            get { return _ssdl; }
            set { _ssdl = value; }
        }
        private string _sszl;
        ///<summary>
        ///所属种类
        ///</summary>
        public string Sszl
        {
            get { return _sszl; }
            set { _sszl = value; }
        }
    }
}
