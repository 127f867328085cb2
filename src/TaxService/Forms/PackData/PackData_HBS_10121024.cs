/*
 * Builds the request message for one declaration by loading a fixed XML template from the
 * application folder and filling three grid sections of it with rows. The constructor stores the
 * holder object. GetBwData then reads the holder's three lists of noise records in turn: rows to
 * insert, rows to update and rows to delete. Each record becomes one row element with fourteen
 * child fields, appended under every template element whose name matches that list's grid. The
 * finished tree is returned as a string with a UTF-8 XML declaration in front.
 */
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Public;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Linq;

namespace Pelbevio.eTax.TaxService.Forms.PackData
{
    class PackData_HBS_10121024
    {

        /// <summary>
        /// Holder of the three record lists. GetBwData only reads it, so it must be passed to the
        /// constructor with all three lists non-null before GetBwData is called.
        /// </summary>
        private TS_HBS_Noise_10121024 objTS_HBS_Noise_10121024;

        public PackData_HBS_10121024(TS_HBS_Noise_10121024 objTS_HBS_Noise_10121024)
        {
            this.objTS_HBS_Noise_10121024 = objTS_HBS_Noise_10121024;
        }

        public string GetBwData()
        {
            //报文文件
            XmlDocument xd = new XmlDocument();
            // With no resolver, external references in the template, such as a DTD, are not
            // fetched while it loads.
            xd.XmlResolver = null;
            // The template path is relative to the executable's folder; if the file is missing or
            // malformed, Load throws and no message is built.
            xd.Load(System.IO.Path.Combine(Application.StartupPath, "TaxService\\SBMB\\HBS\\TaxMLBw_HXZG_SB_HBS_10121024_Request_V1.0.xml"));
            string xmlstr = xd.InnerXml;
            // Every row and grid name is built in this namespace, so template grids in any other
            // namespace, or in none, will not match and get no rows.
            var ns =XNamespace.Get("http://www.chinatax.gov.cn/dataspec/");

            // The loaded text is re-parsed into LINQ to XML so that rows can be built and added as
            // XElement trees.
            var xbwdata = XElement.Parse(xmlstr);
            {
                foreach (TS_HBS_Noise objtsa107010 in objTS_HBS_Noise_10121024.Addlist_hbs_noise)
                {
                    TS_HBS_Noise ts_sd = objtsa107010;
                    // A null field value gives an empty element rather than a missing one, so each
                    // row always has the same fourteen children in this order.
                    var xdetail = new XElement(ns+ "insertZsjcxxcjGridlb",
                        new XElement(ns + "zsjcxxuuid", ts_sd.Zsjcxxuuid),
                        new XElement(ns + "hbsjcxxuuid", ts_sd.Hbsjcxxuuid),
                        new XElement(ns + "syuuid", ts_sd.Syuuid),
                        new XElement(ns + "zsygnqlxDm", ts_sd.ZsygnqlxDm),
                        new XElement(ns + "sfzycsbz", ts_sd.Sfzycsbz),
                        new XElement(ns + "zxbz1", ts_sd.Zxbz1),
                        new XElement(ns + "bzzzj", ts_sd.Bzzzj),
                        new XElement(ns + "bzzyj", ts_sd.Bzzyj),
                        new XElement(ns + "yxbz", ts_sd.Yxbz),
                        new XElement(ns + "zspmDm", ts_sd.ZspmDm),
                        new XElement(ns + "pfkmc", ts_sd.Pfkmc),
                        new XElement(ns + "pfkwz", ts_sd.Pfkwz),
                        new XElement(ns + "sbbz", ts_sd.Sbbz),
                        new XElement(ns + "hgbhssybh", ts_sd.Hgbhssybh)
                       );
                    // If the template has no grid of this name, the row is dropped without error;
                    // if it has several, each one receives the row.
                    var xele = xbwdata.Descendants(ns + "insertZsjcxxcjGrid");
                    var eles = from p in xele select p;
                    foreach (XElement x in eles)
                    {
                        XElement element = x;
                        // An XElement that already has a parent is copied when added again, so
                        // with several matching grids each grid gets its own copy of the row.
                        element.Add(xdetail);
                    }

                }
            }
            {
                // Update rows use the same fourteen-field layout as insert rows; only the row and
                // grid element names differ. Rows are appended in list order.
                foreach (TS_HBS_Noise objtsa107010 in objTS_HBS_Noise_10121024.UPdatelist_hbs_noise)
                {
                    TS_HBS_Noise ts_sd = objtsa107010;
                    var xdetail = new XElement(ns + "updateZsjcxxcjGridlb",
                        new XElement(ns + "zsjcxxuuid", ts_sd.Zsjcxxuuid),
                        new XElement(ns + "hbsjcxxuuid", ts_sd.Hbsjcxxuuid),
                        new XElement(ns + "syuuid", ts_sd.Syuuid),
                        new XElement(ns + "zsygnqlxDm", ts_sd.ZsygnqlxDm),
                        new XElement(ns + "sfzycsbz", ts_sd.Sfzycsbz),
                        new XElement(ns + "zxbz1", ts_sd.Zxbz1),
                        new XElement(ns + "bzzzj", ts_sd.Bzzzj),
                        new XElement(ns + "bzzyj", ts_sd.Bzzyj),
                        new XElement(ns + "yxbz", ts_sd.Yxbz),
                        new XElement(ns + "zspmDm", ts_sd.ZspmDm),
                        new XElement(ns + "pfkmc", ts_sd.Pfkmc),
                        new XElement(ns + "pfkwz", ts_sd.Pfkwz),
                        new XElement(ns + "sbbz", ts_sd.Sbbz),
                        new XElement(ns + "hgbhssybh", ts_sd.Hgbhssybh)
                       );
                    var xele = xbwdata.Descendants(ns + "updateZsjcxxcjGrid");
                    var eles = from p in xele select p;
                    foreach (XElement x in eles)
                    {
                        XElement element = x;
                        element.Add(xdetail);
                    }

                }
            }
            {
                // Delete rows are built and placed the same way, under the delete grid.
                foreach (TS_HBS_Noise objtsa107010 in objTS_HBS_Noise_10121024.Deletelist_hbs_noise)
                {
                    TS_HBS_Noise ts_sd = objtsa107010;
                    var xdetail = new XElement(ns + "deleteZsjcxxcjGridlb",
                        new XElement(ns + "zsjcxxuuid", ts_sd.Zsjcxxuuid),
                        new XElement(ns + "hbsjcxxuuid", ts_sd.Hbsjcxxuuid),
                        new XElement(ns + "syuuid", ts_sd.Syuuid),
                        new XElement(ns + "zsygnqlxDm", ts_sd.ZsygnqlxDm),
                        new XElement(ns + "sfzycsbz", ts_sd.Sfzycsbz),
                        new XElement(ns + "zxbz1", ts_sd.Zxbz1),
                        new XElement(ns + "bzzzj", ts_sd.Bzzzj),
                        new XElement(ns + "bzzyj", ts_sd.Bzzyj),
                        new XElement(ns + "yxbz", ts_sd.Yxbz),
                        new XElement(ns + "zspmDm", ts_sd.ZspmDm),
                        new XElement(ns + "pfkmc", ts_sd.Pfkmc),
                        new XElement(ns + "pfkwz", ts_sd.Pfkwz),
                        new XElement(ns + "sbbz", ts_sd.Sbbz),
                        new XElement(ns + "hgbhssybh", ts_sd.Hgbhssybh)
                       );
                    var xele = xbwdata.Descendants(ns + "deleteZsjcxxcjGrid");
                    var eles = from p in xele select p;
                    foreach (XElement x in eles)
                    {
                        XElement element = x;
                        element.Add(xdetail);
                    }

                }
            }

            var stringBuilder=new System.Text.StringBuilder();
            // XElement.ToString writes no declaration, so one is prepended here. The declared
            // encoding only holds once the caller writes the string out as UTF-8.
            stringBuilder.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            stringBuilder.Append(xbwdata.ToString());
            return stringBuilder.ToString();
        }
    }
}
