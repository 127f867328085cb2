/*
 * Returns the text of the second top-level node in DzCfg.xml, read from the application's startup
 * folder.
 */
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace Pelbevio.eTax.Common.Security
{
    public class DzCfg
    {

        public static string GetUrlNew()
        {
            string strDzCfgFilePath = Path.Combine(Application.StartupPath, "DzCfg.xml");         

            XmlDocument doc = new XmlDocument();
            doc.Load(strDzCfgFilePath);
            // Index 1 passes over the first node, which is often the XML declaration. InnerText
            // joins all the text inside the node.
            return doc.ChildNodes[1].InnerText; 
        }
    }
}
