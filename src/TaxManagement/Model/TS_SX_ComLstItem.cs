/*
 * A serialisable code and name pair whose properties only store what they are given, so either may
 * be null or empty and callers must allow for both.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    ///<summary>
    ///代码表中的一项(代码、名称)
    ///</summary>
     [Serializable]
    public class TS_SX_ComLstItem
    {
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
    }
}
