/*
 * Loads the XML file at FxXmlFileName.Sfrd and walks the records under taxML/sfzrdxx. It returns
 * child 3 of each record whose child 2 equals inZsxm. Records whose child 2 is 10102 match
 * regardless of their date; all others need a child 5 date still in the future.
 */
using System;
using System.Collections.Generic;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    public class FxOpr
    {
        #region 根据征收项名称找到对应的品目
        public List<string> GetZspmByZsxm(string inZsxm)
        {
            try
            {
                List<string> s = new List<string>();
                System.Xml.XmlDocument xmlDoc1 = new System.Xml.XmlDocument();
                xmlDoc1.Load(FxXmlFileName.Sfrd);
                System.Xml.XmlNode xmlNode = XmlOpr.GetNodeByPath(xmlDoc1, "taxML/sfzrdxx");
                for (int i = 0; i < xmlNode.ChildNodes.Count; i++)
                {
                    // Child positions are fixed: 2 is the compared code, 3 the returned value, 5 a
                    // date. The 10102 branch skips the date test but still parses child 5, so a
                    // bad date there also ends in the catch.
                    if (xmlNode.ChildNodes[i].ChildNodes[2].InnerText.Trim() == "10102")
                    {

                        System.Xml.XmlNode xn2 = xmlNode.ChildNodes[i].ChildNodes[5];
                        DateTime sfrq2 = Convert.ToDateTime(xn2.InnerText);
                        TimeSpan ts2 = DateTime.Now - sfrq2;
                        System.Xml.XmlNode xn1 = xmlNode.ChildNodes[i].ChildNodes[1];
                        string zsxm2 = xmlNode.ChildNodes[i].ChildNodes[2].InnerText.Trim();
                        string zspm3 = xmlNode.ChildNodes[i].ChildNodes[3].InnerText.Trim();

                        if (zsxm2 == inZsxm)
                        {
                            s.Add(zspm3);
                        }
                    }
                    else
                    {
                        System.Xml.XmlNode xn2 = xmlNode.ChildNodes[i].ChildNodes[5];
                        DateTime sfrq2 = Convert.ToDateTime(xn2.InnerText);
                        TimeSpan ts2 = DateTime.Now - sfrq2;
                        // Days truncates toward zero, so a date only 12 hours ahead gives 0 and
                        // the record is skipped.
                        if (ts2.Days < 0)
                        {
                            System.Xml.XmlNode xn1 = xmlNode.ChildNodes[i].ChildNodes[1];
                            string zsxm2 = xmlNode.ChildNodes[i].ChildNodes[2].InnerText.Trim();
                            string zspm3 = xmlNode.ChildNodes[i].ChildNodes[3].InnerText.Trim();

                            if (zsxm2 == inZsxm)
                            {
                                s.Add(zspm3);
                            }
                        }
                    }
                }

                return s;
            }
            catch (Exception)
            {
                // Too few child nodes or an unparseable date returns an empty list, the same
                // result as no match.
                return new List<string>();
            }
        }
        #endregion
        public void FxShowWait()
        {
        }
    }
}
