/*
 * Turns key/value pairs into text: a leading empty line, then one Key-Value line per pair. For
 * example, (A,1),(B,2) gives a blank line, then A-1, then B-2.
 */
using System.Collections.Generic;
using System.Text;

namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    public class OV_DeleteData
    {
        public static string ListToString(IList<KeyValuePair<string,string>> lst)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine();
            foreach (KeyValuePair<string,string> str in lst)
            {
                sb.AppendLine(string.Format("{0}-{1}", str.Key, str.Value));
            }
            return sb.ToString();
        }
    }
}
