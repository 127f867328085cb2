/*
 * Plain data holder for one list entry: an integer ID plus type, code and name strings. Each is a
 * property over a private backing field with no validation, and the empty constructor leaves ID at
 * zero and the strings null.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    public class OD_BB_ComLstItem
    {
        private int _ID;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        // 类型
        private string _Type;

        public string Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        // 编号
        private string _Code;

        public string Code
        {
            get { return _Code; }
            set { _Code = value; }
        }

        // 名称
        private string _Name;

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public OD_BB_ComLstItem()
        { }
    }
}
