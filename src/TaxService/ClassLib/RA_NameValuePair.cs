/*
 * Holds three separate strings (a name, a value and a result), each kept in its own private field
 * with no checks or conversion.
 */
namespace Pelbevio.eTax.TaxService.ClassLib
{
    public class RA_NameValuePair
    {
        private string s_Name;

        public string Name
        {
            get { return s_Name; }
            set { s_Name = value; }
        }
        private string s_Value;

        public string Value
        {
            get { return s_Value; }
            set { s_Value = value; }
        }

        /// <summary>
        /// Like the other two fields, this starts as null until Result is set.
        /// </summary>
        private string b_result;

        public string Result
        {
            get { return b_result; }
            set { b_result = value; }
        }


    }
}
