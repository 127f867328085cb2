/*
 * Holds five text values for one person record and only stores and returns them; there is no
 * validation, conversion or derived value, and every value is null until set.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model 
{
    /// <summary>
    /// Formatter-based serialization writes the private fields by name, so renaming or retyping a
    /// field changes the serialized shape and stops older serialized copies from loading.
    /// </summary>
    [Serializable]
    public class CX_GPRXX
    {
        //姓名
        private string _xm;

        //证件类型
        private string _zjlx;

        //证件号码
        private string _zjhm;

        //联系电话
        private string _lxdh;

        //有效标志
        private string _yxbz;
       
        /// <summary>
        /// Leaves every field null; callers fill the object through the property setters after they
        /// construct it.
        /// </summary>
        public CX_GPRXX() 
		{
        }

        /// <summary>
        /// 姓名
        /// </summary>
        public string XM
        {
            get 
            {
                // Returns null if XM was never assigned, because the field has no initializer.
                return _xm;
            }
            set
            {
                // Stores the value exactly as given, with no trimming or length check; null and ""
                // are both accepted and stay distinct.
                _xm = value;
            }
        }

        /// <summary>
        /// 证件类型
        /// </summary>
        public string ZJLX
        {
            get 
            {
                return _zjlx;
            }
            set
            {
                _zjlx = value;
            }
        }

        /// <summary>
        /// 证件号码
        /// </summary>
        public string ZJHM
        {
            get 
            {
                return _zjhm;
            }
            set 
            {
                _zjhm = value;
            }
        }

        /// <summary>
        /// 联系电话
        /// </summary>
        public string LXDH
        {
            get 
            {
                return _lxdh;
            }
            set 
            {
                _lxdh = value;
            }
        }

        /// <summary>
        /// 有效标志
        /// </summary>
        public string YXBZ
        {
            get 
            {
                return _yxbz;
            }
            set 
            {
                // The flag is free text, so nothing here limits it to particular values; what
                // counts as valid is decided by whoever reads it.
                _yxbz = value;
            }
        }
        
     }
}
