/*
 * Builds a generic taxML filing message from the report rows saved for the current period. Pack
 * works out the period string with GetSSSQ and the period start and end with GetSkssq, then
 * filters the report list it is given. It loads all matching rows for the company in one DataSet
 * and writes an sbbhead header followed by a ywbw body. Every report that has rows becomes one
 * element in ywbw, with one row element per data row and one child element per column.
 * GetReportsLikeBdh and GetReportsByTable build the report lists that callers pass in, and
 * ElementName and AddText are shared by the writer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 申报报文：把本期已保存的报表写成 taxML（报文头 sbbhead + 业务报文 ywbw，每张表一个节点、每行一个 row）。
    /// 供 SB_PackData_CW / SB_PackData_CWNew / SB_PackData_SD / SB_PackData_SDNew / SB_PackData_XF 使用。
    /// </summary>
    internal static class SB_PackData_Bw
    {
        /// <summary>
        /// 所属期（报表保存时所用的期间串）
        /// </summary>
        public static string GetSSSQ(EnumMonthSeasonYear inMSY)
        {
            // Any value other than Month or Season falls through to the year string, so an
            // unexpected enum value is packed as a yearly filing.
            if (inMSY == EnumMonthSeasonYear.Month) return OD_SB_Date.MonthString;
            if (inMSY == EnumMonthSeasonYear.Season) return OD_SB_Date.SeasonString;
            return OD_SB_Date.YearString;
        }

        /// <summary>
        /// 税款所属期起止
        /// </summary>
        public static void GetSkssq(EnumMonthSeasonYear inMSY, out string skssqq, out string skssqz)
        {
            // Start and end are always chosen from the same period kind, so a header never mixes a
            // month start with a season end.
            if (inMSY == EnumMonthSeasonYear.Month)
            {
                skssqq = OD_SB_Date.MonthStartString;
                skssqz = OD_SB_Date.MonthEndString;
            }
            else if (inMSY == EnumMonthSeasonYear.Season)
            {
                skssqq = OD_SB_Date.SeasonStartString;
                skssqz = OD_SB_Date.SeasonEndString;
            }
            else
            {
                skssqq = OD_SB_Date.YearStartString;
                skssqz = OD_SB_Date.YearEndString;
            }
        }

        /// <summary>
        /// 与表单号 inBDH 同一税种类别（SZLB）的报表，按顺序号
        /// </summary>
        public static List<OD_BB_BXX> GetReportsLikeBdh(int inBDH)
        {
            // Two separate BLL instances are created, one for this lookup and one for the full
            // list below. When form inBDH is not found, an empty list is returned instead of
            // throwing.
            OD_BB_BXX one = BLLInstance.CreateOD_BB_BXX().GetModel(inBDH);
            if (one == null) return new List<OD_BB_BXX>();
            // The reference form is itself in the result, because its SZLB matches its own. All
            // forms are loaded and then filtered and sorted in memory.
            return BLLInstance.CreateOD_BB_BXX().GetModelListAll().Where(b => b.SZLB == one.SZLB).OrderBy(b => b.OrderNo).ToList();
        }

        /// <summary>
        /// 表名以 inPrefix 开头的报表（财务报表按会计制度区分）
        /// </summary>
        public static List<OD_BB_BXX> GetReportsByTable(string inPrefix)
        {
            // Forms with a null or empty BMC are skipped before StartsWith, which would fail on
            // null. The match ignores case, so a prefix of "cw" or "CW" selects the same forms.
            return BLLInstance.CreateOD_BB_BXX().GetModelListAll()
                .Where(b => !string.IsNullOrEmpty(b.BMC) && b.BMC.StartsWith(inPrefix, StringComparison.OrdinalIgnoreCase))
                .OrderBy(b => b.OrderNo).ToList();
        }

        /// <summary>
        /// 生成报文；inOnly 不为空时 ywbw 中只写简称（或表名）为 inOnly 的表，inTables 为有效报表标志串
        /// </summary>
        public static string Pack(List<OD_BB_BXX> inReports, EnumMonthSeasonYear inMSY, string inOnly, string inTables)
        {
            Sys_Comp comp = PublicInfo.Sys_Comp;
            string sssq = GetSSSQ(inMSY);
            string skssqq, skssqz;
            GetSkssq(inMSY, out skssqq, out skssqz);

            // Forms without a table name are dropped here, because BMC is both the DataSet table
            // key and the bmc attribute written below.
            List<OD_BB_BXX> reports = inReports.Where(b => b != null && !string.IsNullOrEmpty(b.BMC)).ToList();
            if (!string.IsNullOrEmpty(inOnly))
                reports = reports.Where(b => ElementName(b) == inOnly || b.BMC == inOnly).ToList();
            // One call fetches the rows of every remaining form for this company and period. Each
            // table is then looked up by BMC.
            DataSet ds = BLLInstance.CreateOD_SB_SBXX().GetDataSetByBxxLst(comp.NSRSBH, reports, sssq);

            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlElement root = doc.CreateElement("taxML");
            doc.AppendChild(root);

            XmlElement head = doc.CreateElement("sbbhead");
            root.AppendChild(head);
            AddText(head, "nsrsbh", comp.NSRSBH);
            AddText(head, "nsrmc", comp.NSRMC);
            AddText(head, "djxh", comp.FxDjxh);
            AddText(head, "sssq", sssq);
            AddText(head, "skssqq", skssqq);
            AddText(head, "skssqz", skssqz);
            AddText(head, "sbsxDm1", "11");
            // sbrq1 is the local date at packing time, not a date taken from the period.
            AddText(head, "sbrq1", DateTime.Now.ToString("yyyy-MM-dd"));
            // yxtbbdstr is written as a sibling of sbbhead, directly under taxML, and only when
            // the caller passes a non-null string.
            if (inTables != null) AddText(root, "yxtbbdstr", inTables);

            // Callers cut the ywbw element out of the text by its closing tag, so it is never written self-closed.
            XmlElement ywbw = doc.CreateElement("ywbw");
            ywbw.IsEmpty = false;
            root.AppendChild(ywbw);
            foreach (OD_BB_BXX bxx in reports)
            {
                DataTable dt = ds.Tables.Contains(bxx.BMC) ? ds.Tables[bxx.BMC] : null;
                // A form with no saved rows for the period produces no element at all, so ywbw
                // lists only the tables that have data.
                if (dt == null || dt.Rows.Count == 0) continue;
                XmlElement table = doc.CreateElement(ElementName(bxx));
                table.SetAttribute("bdh", bxx.BDH.ToString());
                table.SetAttribute("bmc", bxx.BMC);
                ywbw.AppendChild(table);
                foreach (DataRow row in dt.Rows)
                {
                    XmlElement xr = doc.CreateElement("row");
                    table.AppendChild(xr);
                    foreach (DataColumn col in dt.Columns)
                    {
                        // Column names are encoded so that names which are not valid XML still
                        // give valid element names. DBNull is written as an empty element rather
                        // than left out, so every row carries every column.
                        AddText(xr, XmlConvert.EncodeLocalName(col.ColumnName), row[col] == DBNull.Value ? "" : Convert.ToString(row[col]));
                    }
                }
            }
            // OuterXml includes the UTF-8 declaration created at the top.
            return doc.OuterXml;
        }

        private static string ElementName(OD_BB_BXX bxx)
        {
            // BJC is preferred, and BMC is used only when BJC is empty. The result is encoded so
            // it is always a valid element name.
            return XmlConvert.EncodeLocalName(string.IsNullOrEmpty(bxx.BJC) ? bxx.BMC : bxx.BJC);
        }

        private static void AddText(XmlElement parent, string name, string text)
        {
            XmlElement e = parent.OwnerDocument.CreateElement(name);
            // A null value is written as an empty element, so a field is never left out of the
            // message.
            e.InnerText = text ?? "";
            parent.AppendChild(e);
        }
    }
}
