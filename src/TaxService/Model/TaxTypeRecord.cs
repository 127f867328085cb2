/*
 * Holds six text values for one tax type as a plain mutable record; each property reads and writes
 * its own private field without checks.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// Values stay null until assigned, and any string, empty included, is stored as given.
    /// </summary>
    public class TaxTypeRecord
    {
        private string _typeCode;
        public string TypeCode
        {
            get { return _typeCode; }
            set { _typeCode = value; }
        }
        private string _typeName;
        public string TypeName
        {
            get { return _typeName; }
            set { _typeName = value; }
        }
        private string _usageFlag;
        public string UsageFlag
        {
            get { return _usageFlag; }
            set { _usageFlag = value; }
        }
        private string _validFlag;
        public string ValidFlag
        {
            get { return _validFlag; }
            set { _validFlag = value; }
        }
        /// <summary>
        /// ParentCode and ChildCode are plain text; nothing here checks them against another
        /// record's TypeCode.
        /// </summary>
        private string _parentCode;
        public string ParentCode
        {
            get { return _parentCode; }
            set { _parentCode = value; }
        }
        private string _childCode;
        public string ChildCode
        {
            get { return _childCode; }
            set { _childCode = value; }
        }
    }
}
