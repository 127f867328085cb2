// Stand-in for Maticsoft.Common.ConfigHelper (outside library of the code generator the BLL classes come from):
// reads a number from the program's appSettings, written from its calls.
using System.Configuration;

namespace Maticsoft.Common
{
    /// <summary>
    /// Reads settings from the program's .config file (appSettings).
    /// </summary>
    public class ConfigHelper
    {
        /// <summary>
        /// The appSettings value of the key as an int; 0 when the key is missing or not a number.
        /// </summary>
        public static int GetConfigInt(string key)
        {
            int result;
            string value = ConfigurationManager.AppSettings[key];
            if (int.TryParse(value, out result))
            {
                return result;
            }
            return 0;
        }
    }
}
