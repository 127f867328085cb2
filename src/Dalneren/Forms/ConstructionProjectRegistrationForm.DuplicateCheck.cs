/*
 * Adds two behaviours to the construction project registration form. A combo handler on fpSpread2
 * reads the code chosen in column 5 and leaves one group of columns 6 to 10 editable, clearing and
 * greying the rest. Obtain_JACFLR asks the remote query service whether a record already exists
 * for the FxDjxh of PublicInfo.Sys_Comp with zt not 'th' and the same name, address and jsfs as
 * the first entry of ProjectRecords. Dispose releases the form's components container.
 */
using System;
using System.Xml;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Dalneren.ClassLib;
using SxSoap = Pelbevio.eTax.TaxManagement.ClassLib.SxSoap;
using SxResult = Pelbevio.eTax.TaxManagement.ClassLib.SxResult;
using Pelbevio.eTax.Dalneren.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using System.Drawing;

namespace Pelbevio.eTax.Dalneren.Forms
{
    public partial class ConstructionProjectRegistrationForm
    {
        /// <summary>
        /// Rows 0 and 1 are skipped. A column 5 value other than "01", "04" or "03" leaves the row
        /// unchanged, so cells unlocked earlier stay unlocked.
        /// </summary>
        private void fpSpread2_ComboSelChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            FarPoint.Win.Spread.SheetView s_SheetView = fpSpread2.ActiveSheet;

            if (e.Row > 1)
            {
                if (e.Column == 5)
                {
                    // For "01", columns 6 and 7 become editable, while 8, 9 and 10 are emptied,
                    // locked and greyed with RGB 238,238,238 so no input from another choice
                    // remains.
                    if (s_SheetView.Cells[e.Row, 5].Value.ToString() == "01")
                    {
                        s_SheetView.Cells[e.Row, 6].Locked = false;
                        s_SheetView.Cells[e.Row, 6].BackColor = Color.White;

                        s_SheetView.Cells[e.Row, 7].Locked = false;
                        s_SheetView.Cells[e.Row, 7].BackColor = Color.White;

                        s_SheetView.Cells[e.Row, 10].Text = "";
                        s_SheetView.Cells[e.Row, 10].Locked = true;
                        s_SheetView.Cells[e.Row, 10].BackColor = Color.FromArgb(238, 238, 238);

                        s_SheetView.Cells[e.Row, 8].Text = "";
                        s_SheetView.Cells[e.Row, 8].Locked = true;
                        s_SheetView.Cells[e.Row, 8].BackColor = Color.FromArgb(238, 238, 238);

                        s_SheetView.Cells[e.Row, 9].Text = "";
                        s_SheetView.Cells[e.Row, 9].Locked = true;
                        s_SheetView.Cells[e.Row, 9].BackColor = Color.FromArgb(238, 238, 238);
                    }
                    else if (s_SheetView.Cells[e.Row, 5].Value.ToString() == "04")
                    {
                        // For "04", columns 8 and 9 open, and 6, 7 and 10 are cleared, locked and
                        // greyed.
                        s_SheetView.Cells[e.Row, 8].Locked = false;
                        s_SheetView.Cells[e.Row, 8].BackColor = Color.White;

                        s_SheetView.Cells[e.Row, 9].Locked = false;
                        s_SheetView.Cells[e.Row, 9].BackColor = Color.White;

                        s_SheetView.Cells[e.Row, 6].Text = "";
                        s_SheetView.Cells[e.Row, 6].Locked = true;
                        s_SheetView.Cells[e.Row, 6].BackColor = Color.FromArgb(238, 238, 238);

                        s_SheetView.Cells[e.Row, 7].Text = "";
                        s_SheetView.Cells[e.Row, 7].Locked = true;
                        s_SheetView.Cells[e.Row, 7].BackColor = Color.FromArgb(238, 238, 238);

                        s_SheetView.Cells[e.Row, 10].Text = "";
                        s_SheetView.Cells[e.Row, 10].Locked = true;
                        s_SheetView.Cells[e.Row, 10].BackColor = Color.FromArgb(238, 238, 238);
                    }
                    else if (s_SheetView.Cells[e.Row, 5].Value.ToString() == "03")
                    {
                        // For "03", columns 6 to 9 are cleared and locked, and only column 10
                        // opens.
                        s_SheetView.Cells[e.Row, 8].Text = "";
                        s_SheetView.Cells[e.Row, 8].Locked = true;
                        s_SheetView.Cells[e.Row, 8].BackColor = Color.FromArgb(238, 238, 238);

                        s_SheetView.Cells[e.Row, 9].Text = "";
                        s_SheetView.Cells[e.Row, 9].Locked = true;
                        s_SheetView.Cells[e.Row, 9].BackColor = Color.FromArgb(238, 238, 238);

                        s_SheetView.Cells[e.Row, 6].Text = "";
                        s_SheetView.Cells[e.Row, 6].Locked = true;
                        s_SheetView.Cells[e.Row, 6].BackColor = Color.FromArgb(238, 238, 238);

                        s_SheetView.Cells[e.Row, 7].Text = "";
                        s_SheetView.Cells[e.Row, 7].Locked = true;
                        s_SheetView.Cells[e.Row, 7].BackColor = Color.FromArgb(238, 238, 238);

                        s_SheetView.Cells[e.Row, 10].Locked = false;
                        s_SheetView.Cells[e.Row, 10].BackColor = Color.White;
                    }
                }
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
        /// a'b becomes a''b; null becomes an empty string.
        /// </summary>
        private static string SqlQuote(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns true when no duplicate is reported, including when the reply has no flag grid.
        /// Returns false after a warning when the flag is "1" or when the service call fails.
        /// </summary>
        public bool Obtain_JACFLR()
        {
            Sys_Comp compinfo = PublicInfo.Sys_Comp;

            StringBuilder sqlSB1 = new StringBuilder();
            // The CASE over a scalar subquery gives one row, with flag '1' when a matching record
            // exists and '0' otherwise. Only ProjectRecords[0] is checked, and every value passes
            // through SqlQuote.
            sqlSB1.Append("select case when (select '1' from dalneren_xm_jaxmdj a  where  a.djxh='" + SqlQuote(Convert.ToString(compinfo.FxDjxh)) + "' and zt <> 'th' and ");
            sqlSB1.Append("a.xmmc='" + SqlQuote(ProjectRecords[0].xmmc.ToString()) + "' and a.xmdz='" + SqlQuote(ProjectRecords[0].xmdz.ToString()) + "' and a.jsfs='" + SqlQuote(ProjectRecords[0].jsfs.ToString()) + "')");
            sqlSB1.Append("='1' then '1' else '0' end flag from dual");

            SxSoap wss = new SxSoap();

            // The SQL text is compressed before submission. res.Flag tells whether the call
            // succeeded, and res.Value holds the XML reply or the text shown on failure.
            SxResult res = wss.Submit_Request("SJJZ.DALNEREN.TYBZCX.Commom", SB_CompressStr.Compress(sqlSB1.ToString()));

            if (res.Flag)
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(res.Value);

                XmlDocument xmldoc = new XmlDocument();
                xmldoc.InnerXml = doc.InnerXml;

                XmlNode Node1 = SBBW_XmlOpr.GetNodeByPath(xmldoc, "tiripPackage/returnState/returnMessage");

                //============解析业务数据===================
                XmlElement root = doc.DocumentElement;

                // If the reply has no dalnerenFlagGridlb element at all, the check counts as no
                // duplicate.
                XmlNodeList gridlist = root.GetElementsByTagName("dalnerenFlagGridlb");
                if (gridlist.Count > 0)
                {
                    string LoadFlag = "";

                    // When several grid elements come back, the flag of the last one wins.
                    foreach (XmlNode node in gridlist)
                    {
                        XmlNodeList FlagList = ((XmlElement)node).GetElementsByTagName("flag");

                        // If a grid has no flag child, FlagList[0] is null and reading InnerText
                        // throws. The catch then sets the flag to empty, which counts as no
                        // duplicate.
                        try
                        {
                            LoadFlag = FlagList[0].InnerText;
                        }
                        catch
                        {
                            LoadFlag = "";
                        }
                    }

                    if (LoadFlag == "1")
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n\r\n当前项目信息重复录入！请确认！");
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            else
            {
                // A failed call shows the service's text and returns false, so it blocks in the
                // same way a duplicate does.
                MessageEx.ShowWarnMsg(res.Value);
                return false;
            }
        }

        /// <summary>
        /// Releases the components container only on explicit disposal, then hands over to the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
