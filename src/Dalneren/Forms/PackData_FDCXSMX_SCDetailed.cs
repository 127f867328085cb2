/*
 * Builds XML request messages from property sale records. Each class loads a template from a
 * folder under the application's startup path, writes record values into template child elements
 * chosen by position, and returns the whole document as a string. Callers must set the public
 * lists before calling GetBwData, and only the first element of each list is read. Two classes
 * fill a detail node and a property node from the same template, and also compute an amount and a
 * percentage share of fwzj. The third class fills only a property template.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Dalneren.Model;

namespace Pelbevio.eTax.Dalneren.Forms
{
    /// <summary>
    /// Fills both template sections from the first record of each list. Most values go through the
    /// TS_SX_TextToCode helpers before they are written.
    /// </summary>
    public class PackData_FDCXSMX_SCDetailed
    {
        #region 属性字段
        /// <summary>
        /// Source of the sale-detail fields. It must be non-null and hold at least one item, or
        /// indexing [0] throws.
        /// </summary>
        public List<SW_SX_FDCXSMX> list_fdcxsmx;
        /// <summary>
        /// Source of the property fields and of jkze and fwzj, which feed the percentage
        /// calculation. Same non-empty requirement as list_fdcxsmx.
        /// </summary>
        public List<SW_SX_FYXX> list_fyxx;

        /// <summary>
        /// Defaulted to "0" inside GetBwData when it is null or empty.
        /// </summary>
        public string ys_skje;
        #endregion

        /// <summary>
        /// Reloads the template on every call, so repeated calls never see earlier values. The
        /// result is the serialized document from doc.InnerXml.
        /// </summary>
        public string GetBwData()
        {
            XmlDocument doc = new XmlDocument();

            // The path is relative to the executable's folder, not the working directory. Load
            // throws if the file is missing or is not well-formed XML.
            doc.Load(System.IO.Path.Combine(Application.StartupPath, @"Dalneren\SBMB\DALNEREN_LR_FDCXSMX_Request.xml"));
            // ChildNodes.Item(n) counts every child node in document order. The template's child
            // order therefore fixes which field lands where. Any position past the end returns
            // null, so the InnerText assignment throws.
            XmlNode node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/Fkxm_FdcxxmxVO");



            node.ChildNodes.Item(0).InnerText = ClassLib.TS_SX_TextToCode.TS_NULLToEmpty(list_fdcxsmx[0].bxh);
            node.ChildNodes.Item(1).InnerText = ClassLib.TS_SX_TextToCode.TS_NULLToEmpty(list_fyxx[0].nsrsbh);
            node.ChildNodes.Item(2).InnerText = ClassLib.TS_SX_TextToCode.TS_NULLToEmpty(list_fyxx[0].nsrmc);
            node.ChildNodes.Item(3).InnerText = ClassLib.TS_SX_TextToCode.TS_NULLToEmpty(list_fyxx[0].xmdm);
            node.ChildNodes.Item(4).InnerText = ClassLib.TS_SX_TextToCode.TS_NULLToEmpty(list_fyxx[0].xmmc);
            node.ChildNodes.Item(5).InnerText = ClassLib.TS_SX_TextToCode.TS_NULLToEmpty(list_fyxx[0].xmdz);

            node.ChildNodes.Item(6).InnerText = ClassLib.TS_SX_TextToCode.TS_NULLToEmpty(list_fyxx[0].fclx_dm);
            node.ChildNodes.Item(7).InnerText = ClassLib.TS_SX_TextToCode.TS_NULLToEmpty(list_fyxx[0].yt_dm);
            node.ChildNodes.Item(8).InnerText = ClassLib.TS_SX_TextToCode.TS_NULLToEmpty(list_fyxx[0].lh);
            node.ChildNodes.Item(9).InnerText = ClassLib.TS_SX_TextToCode.TS_NULLToEmpty(list_fyxx[0].dyh);
            node.ChildNodes.Item(10).InnerText = ClassLib.TS_SX_TextToCode.TS_NULLToEmpty(list_fyxx[0].lc);

            node.ChildNodes.Item(11).InnerText = ClassLib.TS_SX_TextToCode.TS_NULLToEmpty(list_fyxx[0].zzh);
            node.ChildNodes.Item(12).InnerText = ClassLib.TS_SX_TextToCode.TS_NULLToF0(list_fyxx[0].fwmj);
            node.ChildNodes.Item(13).InnerText = ClassLib.TS_SX_TextToCode.TS_NULLToF0(list_fyxx[0].dj);
            node.ChildNodes.Item(14).InnerText = ClassLib.TS_SX_TextToCode.TS_NULLToF0(list_fyxx[0].fwzj);
            node.ChildNodes.Item(15).InnerText = ClassLib.TS_SX_TextToCode.TS_NULLToEmpty(list_fdcxsmx[0].gfrsfzhm);

            node.ChildNodes.Item(16).InnerText = ClassLib.TS_SX_TextToCode.TS_NULLToEmpty(list_fdcxsmx[0].gfrxm);
            node.ChildNodes.Item(17).InnerText = ClassLib.TS_SX_TextToCode.TS_NULLToF0(list_fdcxsmx[0].skje);
            node.ChildNodes.Item(18).InnerText = ClassLib.TS_SX_TextToCode.TS_DATE(list_fdcxsmx[0].skrq);
            node.ChildNodes.Item(19).InnerText = ClassLib.TS_SX_TextToCode.TS_NULLToEmpty(list_fdcxsmx[0].yskfpdm);
            node.ChildNodes.Item(20).InnerText = ClassLib.TS_SX_TextToCode.TS_NULLToEmpty(list_fdcxsmx[0].yskfphm);

            node.ChildNodes.Item(21).InnerText = ClassLib.TS_SX_TextToCode.TS_NULLToF0(list_fdcxsmx[0].yskfpje);
            node.ChildNodes.Item(22).InnerText = ClassLib.TS_SX_TextToCode.TS_DATE(list_fdcxsmx[0].yskfpkjrq);
            node.ChildNodes.Item(23).InnerText = ClassLib.TS_SX_TextToCode.TS_NULLToEmpty(list_fdcxsmx[0].zsxsfpdm);
            node.ChildNodes.Item(24).InnerText = ClassLib.TS_SX_TextToCode.TS_NULLToEmpty(list_fdcxsmx[0].zsxsfphm);
            node.ChildNodes.Item(25).InnerText = ClassLib.TS_SX_TextToCode.TS_NULLToF0(list_fdcxsmx[0].zsxsfpje);

            node.ChildNodes.Item(26).InnerText = ClassLib.TS_SX_TextToCode.TS_DATE(list_fdcxsmx[0].zsxsfpkjrq);
            node.ChildNodes.Item(27).InnerText = ClassLib.TS_SX_TextToCode.TS_NULLToF0(list_fdcxsmx[0].zsxsfpse);
            node.ChildNodes.Item(28).InnerText = ClassLib.TS_SX_TextToCode.TS_NULLToEmpty(list_fdcxsmx[0].htbh);
            node.ChildNodes.Item(29).InnerText = ClassLib.TS_SX_TextToCode.TS_NULLToEmpty(list_fyxx[0].bxh);
            // Positions 30 and 31 are not assigned here, so they keep whatever text the template
            // holds.
            node.ChildNodes.Item(32).InnerText = ClassLib.TS_SX_TextToCode.TS_DATE(list_fdcxsmx[0].lrrq);

            // Stamped with the current local date rather than a record value.
            node.ChildNodes.Item(33).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
            node.ChildNodes.Item(34).InnerText = ClassLib.TS_SX_TextToCode.TS_NULLToEmpty(list_fdcxsmx[0].dsfbz);


            // The same variable now points at the second section. Its first six children take
            // identifying fields plus the computed amount and percentage.
            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/Fkxm_FyxxVO");
            decimal wwskje = new decimal(0);
            decimal Scal = new decimal(0);
            // Unlike the other amounts, fwzj is not passed through TS_NULLToF0 here. It must
            // therefore hold text that Convert.ToDecimal can parse in the current culture. It must
            // also be nonzero, because it becomes the divisor two lines below.
            decimal FenMu = System.Convert.ToDecimal(list_fyxx[0].fwzj.ToString());
            if (ys_skje == null || ys_skje == "")
            {
                ys_skje = "0";
            }

            // The amount is jkze minus skje, so it is negative when skje exceeds jkze.
            wwskje = System.Convert.ToDecimal((ClassLib.TS_SX_TextToCode.TS_NULLToF0(list_fyxx[0].jkze))) - System.Convert.ToDecimal(ClassLib.TS_SX_TextToCode.TS_NULLToF0(list_fdcxsmx[0].skje));
            // The ratio is rounded to three decimals before it is scaled to a percentage, so the
            // result has at most one decimal place of percent. For example, 100000 / 300000 =
            // 0.3333 rounds to 0.333, which gives 33.3. decimal.Round uses banker's rounding at
            // exact midpoints.
            Scal = decimal.Round(wwskje / FenMu, 3) * 100;
            // These four values are written raw, without the conversion helpers used in the first
            // section.
            node.ChildNodes.Item(0).InnerText = list_fyxx[0].bxh;
            node.ChildNodes.Item(1).InnerText = list_fyxx[0].xmdm;
            node.ChildNodes.Item(2).InnerText = list_fdcxsmx[0].gfrsfzhm;

            node.ChildNodes.Item(3).InnerText = list_fdcxsmx[0].gfrxm;
            node.ChildNodes.Item(4).InnerText = wwskje.ToString();
            node.ChildNodes.Item(5).InnerText = Scal.ToString(); ;
            return doc.InnerXml;
        }

        /// <summary>
        /// Appends a deep copy of the node's first child to the node itself. The original child is
        /// left in place.
        /// </summary>
        private void CloneNode(XmlNode subxmlnode)
        {
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }
    }



    /// <summary>
    /// Fills only the property template, using values taken directly from the first list item with
    /// no conversion helpers.
    /// </summary>
    public class PackData_FYXX
    {
        #region 属性字段
        /// <summary>
        /// Must contain at least one item before GetBwData is called.
        /// </summary>
        public List<SW_SX_FYXX> list_fyxx;
        #endregion

        public string GetBwData()
        {
            XmlDocument doc = new XmlDocument();

            doc.Load(System.IO.Path.Combine(Application.StartupPath, @"Dalneren\SBMB\DALNEREN_LR_FYXX_Request.xml"));
            // Position 0 is never assigned, and neither are 15, 16, 19 and 20, so those children
            // keep their template text.
            XmlNode node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/Fkxm_FyxxVO");

            node.ChildNodes.Item(1).InnerText = list_fyxx[0].nsrsbh;
            node.ChildNodes.Item(2).InnerText = list_fyxx[0].nsrmc;
            node.ChildNodes.Item(3).InnerText = list_fyxx[0].xmdm;
            node.ChildNodes.Item(4).InnerText = list_fyxx[0].xmmc;
            node.ChildNodes.Item(5).InnerText = list_fyxx[0].xmdz;

            node.ChildNodes.Item(6).InnerText = list_fyxx[0].fclx_dm;
            node.ChildNodes.Item(7).InnerText = list_fyxx[0].yt_dm;
            node.ChildNodes.Item(8).InnerText = list_fyxx[0].lh;
            node.ChildNodes.Item(9).InnerText = list_fyxx[0].dyh;
            node.ChildNodes.Item(10).InnerText = list_fyxx[0].lc;

            node.ChildNodes.Item(11).InnerText = list_fyxx[0].zzh;
            node.ChildNodes.Item(12).InnerText = list_fyxx[0].fwmj;
            node.ChildNodes.Item(13).InnerText = list_fyxx[0].dj;
            node.ChildNodes.Item(14).InnerText = list_fyxx[0].fwzj;
            // Positions 17 and 18 get the fixed text "0", and positions 22 and 24 get "01". None
            // of these comes from the record.
            node.ChildNodes.Item(17).InnerText = "0";

            node.ChildNodes.Item(18).InnerText = "0";
            // Positions 21 and 23 both receive today's local date.
            node.ChildNodes.Item(21).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
            node.ChildNodes.Item(22).InnerText = "01";
            node.ChildNodes.Item(23).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
            node.ChildNodes.Item(24).InnerText = "01";//税源地

            return doc.InnerXml;
        }

        private void CloneNode(XmlNode subxmlnode)
        {
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }
    }


    /// <summary>
    /// Uses the same template and node positions as PackData_FDCXSMX_SCDetailed. The sale fields
    /// are written mostly raw, the dates are replaced by today's date, and the computed amount is a
    /// sum rather than a difference.
    /// </summary>
    public class PackData_FDCXSMX
    {
        #region 属性字段
        /// <summary>
        /// First element required, as with list_fyxx.
        /// </summary>
        public List<SW_SX_FDCXSMX> list_fdcxsmx;
        public List<SW_SX_FYXX> list_fyxx;
        #endregion

        public string GetBwData()
        {
            XmlDocument doc = new XmlDocument();

            doc.Load(System.IO.Path.Combine(Application.StartupPath, @"Dalneren\SBMB\DALNEREN_LR_FDCXSMX_Request.xml"));
            XmlNode node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/Fkxm_FdcxxmxVO");



            node.ChildNodes.Item(0).InnerText = list_fdcxsmx[0].bxh;
            node.ChildNodes.Item(1).InnerText = list_fyxx[0].nsrsbh;
            node.ChildNodes.Item(2).InnerText = list_fyxx[0].nsrmc;
            node.ChildNodes.Item(3).InnerText = list_fyxx[0].xmdm;
            node.ChildNodes.Item(4).InnerText = list_fyxx[0].xmmc;
            node.ChildNodes.Item(5).InnerText = list_fyxx[0].xmdz;

            // Only these code fields and the three numeric property fields go through conversion
            // helpers. The rest of the first section is copied raw.
            node.ChildNodes.Item(6).InnerText = ClassLib.TS_SX_TextToCode.TS_NULLToEmpty(list_fyxx[0].fclx_dm); ;
            node.ChildNodes.Item(7).InnerText = ClassLib.TS_SX_TextToCode.TS_NULLToEmpty(list_fyxx[0].yt_dm);
            node.ChildNodes.Item(8).InnerText = list_fyxx[0].lh;
            node.ChildNodes.Item(9).InnerText = list_fyxx[0].dyh;
            node.ChildNodes.Item(10).InnerText = list_fyxx[0].lc;

            node.ChildNodes.Item(11).InnerText = list_fyxx[0].zzh;
            node.ChildNodes.Item(12).InnerText = ClassLib.TS_SX_TextToCode.TS_NULLToF0(list_fyxx[0].fwmj);
            node.ChildNodes.Item(13).InnerText = ClassLib.TS_SX_TextToCode.TS_NULLToF0(list_fyxx[0].dj);
            node.ChildNodes.Item(14).InnerText = ClassLib.TS_SX_TextToCode.TS_NULLToF0(list_fyxx[0].fwzj);
            node.ChildNodes.Item(15).InnerText = list_fdcxsmx[0].gfrsfzhm;

            node.ChildNodes.Item(16).InnerText = list_fdcxsmx[0].gfrxm;
            node.ChildNodes.Item(17).InnerText = list_fdcxsmx[0].skje;
            // skrq and the invoice dates are copied as-is, whereas PackData_FDCXSMX_SCDetailed
            // passes them through TS_DATE.
            node.ChildNodes.Item(18).InnerText = list_fdcxsmx[0].skrq;
            node.ChildNodes.Item(19).InnerText = list_fdcxsmx[0].yskfpdm;
            node.ChildNodes.Item(20).InnerText = list_fdcxsmx[0].yskfphm;

            node.ChildNodes.Item(21).InnerText = list_fdcxsmx[0].yskfpje;
            node.ChildNodes.Item(22).InnerText = list_fdcxsmx[0].yskfpkjrq;
            node.ChildNodes.Item(23).InnerText = list_fdcxsmx[0].zsxsfpdm;
            node.ChildNodes.Item(24).InnerText = list_fdcxsmx[0].zsxsfphm;
            node.ChildNodes.Item(25).InnerText = list_fdcxsmx[0].zsxsfpje;

            node.ChildNodes.Item(26).InnerText = list_fdcxsmx[0].zsxsfpkjrq;
            node.ChildNodes.Item(27).InnerText = list_fdcxsmx[0].zsxsfpse;
            node.ChildNodes.Item(28).InnerText = list_fdcxsmx[0].htbh;
            node.ChildNodes.Item(29).InnerText = list_fyxx[0].bxh;
            // Positions 32 and 33 both get the current date, instead of lrrq at 32.
            node.ChildNodes.Item(32).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
            node.ChildNodes.Item(33).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");

            // Position 34 gets the fixed text "01" rather than a record value.
            node.ChildNodes.Item(34).InnerText = "01";//税源地
            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/Fkxm_FyxxVO");
            decimal wwzhje = new decimal(0);
            decimal Scal = new decimal(0);
            // The divisor goes through TS_NULLToF0 first. If the resulting value is zero, the
            // division below throws DivideByZeroException.
            decimal FenMu = System.Convert.ToDecimal(ClassLib.TS_SX_TextToCode.TS_NULLToF0(list_fyxx[0].fwzj));
            // The amount here is skje plus jkze. For example, skje 200000 and jkze 100000 give
            // 300000.
            wwzhje = System.Convert.ToDecimal(ClassLib.TS_SX_TextToCode.TS_NULLToF0(list_fdcxsmx[0].skje)) + System.Convert.ToDecimal((ClassLib.TS_SX_TextToCode.TS_NULLToF0(list_fyxx[0].jkze)));
            // For example, 300000 / 1000000 = 0.3 stays 0.3 after rounding to three decimals,
            // which gives 30. Any ratio above 1 yields a percentage over 100.
            Scal = decimal.Round(wwzhje / FenMu, 3) * 100;
            node.ChildNodes.Item(0).InnerText = list_fyxx[0].bxh;
            node.ChildNodes.Item(1).InnerText = list_fyxx[0].xmdm;
            node.ChildNodes.Item(2).InnerText = list_fdcxsmx[0].gfrsfzhm;

            node.ChildNodes.Item(3).InnerText = list_fdcxsmx[0].gfrxm;
            node.ChildNodes.Item(4).InnerText = wwzhje.ToString();
            node.ChildNodes.Item(5).InnerText = Scal.ToString(); ;
            return doc.InnerXml;
        }

        /// <summary>
        /// Appends a deep clone of the first child node to the given node, doubling that child.
        /// </summary>
        private void CloneNode(XmlNode subxmlnode)
        {
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }



    }
}
