/*
 * Pairs a boolean flag with a string value through plain get/set properties; if never set, Flag is
 * false and Value is null.
 */
#region

using System.Data.SqlTypes;

#endregion

namespace Pelbevio.eTax.Common.Model
{
    public class AuthMsg
    {
        private bool flag ;
        private string value ;

        #region properties

        public bool Flag
        {
            get { return flag; }
            set { flag = value; }
        }

        public string Value
        {
            get { return this.value; }
            // this.value names the field, because a bare value here is the setter's incoming
            // argument.
            set { this.value = value; }
        }

        #endregion
    }
}
