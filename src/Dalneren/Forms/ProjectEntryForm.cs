/*
 * Updates the entry grid when a code is picked in a row's combo cell, and checks whether a project
 * being entered is already registered. The combo handler decides which of columns 6 to 10 in that
 * row stay editable. Cells it closes are cleared, locked and greyed. The duplicate check builds a
 * query from the first entry of lst_jaqyxmdj and the company's FxDjxh, sends it compressed through
 * SxSoap, and reads a flag from the XML reply. A duplicate or a failed request shows a warning and
 * returns false.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Pelbevio.eTax.Dalneren.ClassLib;
using SxSoap = Pelbevio.eTax.TaxManagement.ClassLib.SxSoap;
using SxResult = Pelbevio.eTax.TaxManagement.ClassLib.SxResult;
using Pelbevio.eTax.Dalneren.Model;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using System.Xml;

namespace Pelbevio.eTax.Dalneren.Forms
{
    public partial class ProjectEntryForm : Form
    {
        private void fpSpread2_ComboSelChange(object sender, EditorNotifyEventArgs e)
        {
            SheetView _svFafsxmdjcz = fpSpread2.ActiveSheet;
            // Rows 0 and 1 and every column other than 5 are ignored, so only combo changes in
            // data rows from row 2 on reshape the row.
            if (e.Row > 1 && e.Column == 5)
            {
                // Code "01" opens columns 6 and 7 and closes 8, 9 and 10. White marks an editable
                // cell and grey (238,238,238) a locked one throughout this handler.
                if (_svFafsxmdjcz.Cells[e.Row, 5].Value.ToString() == "01")
                {
                    _svFafsxmdjcz.Cells[e.Row, 6].Locked = false;
                    _svFafsxmdjcz.Cells[e.Row, 6].BackColor = Color.White;

                    _svFafsxmdjcz.Cells[e.Row, 7].Locked = false;
                    _svFafsxmdjcz.Cells[e.Row, 7].BackColor = Color.White;

                    _svFafsxmdjcz.Cells[e.Row, 10].Text = "";
                    _svFafsxmdjcz.Cells[e.Row, 10].Locked = true;
                    _svFafsxmdjcz.Cells[e.Row, 10].BackColor = Color.FromArgb(238, 238, 238);

                    _svFafsxmdjcz.Cells[e.Row, 8].Text = "";
                    _svFafsxmdjcz.Cells[e.Row, 8].Locked = true;
                    _svFafsxmdjcz.Cells[e.Row, 8].BackColor = Color.FromArgb(238, 238, 238);

                    _svFafsxmdjcz.Cells[e.Row, 9].Text = "";
                    _svFafsxmdjcz.Cells[e.Row, 9].Locked = true;
                    _svFafsxmdjcz.Cells[e.Row, 9].BackColor = Color.FromArgb(238, 238, 238);
                }
                else if (_svFafsxmdjcz.Cells[e.Row, 5].Value.ToString() == "04")
                {
                    _svFafsxmdjcz.Cells[e.Row, 8].Locked = false;
                    _svFafsxmdjcz.Cells[e.Row, 8].BackColor = Color.White;

                    _svFafsxmdjcz.Cells[e.Row, 9].Locked = false;
                    _svFafsxmdjcz.Cells[e.Row, 9].BackColor = Color.White;

                    _svFafsxmdjcz.Cells[e.Row, 6].Text = "";
                    _svFafsxmdjcz.Cells[e.Row, 6].Locked = true;
                    _svFafsxmdjcz.Cells[e.Row, 6].BackColor = Color.FromArgb(238, 238, 238);

                    _svFafsxmdjcz.Cells[e.Row, 7].Text = "";
                    _svFafsxmdjcz.Cells[e.Row, 7].Locked = true;
                    _svFafsxmdjcz.Cells[e.Row, 7].BackColor = Color.FromArgb(238, 238, 238);

                    _svFafsxmdjcz.Cells[e.Row, 10].Text = "";
                    _svFafsxmdjcz.Cells[e.Row, 10].Locked = true;
                    _svFafsxmdjcz.Cells[e.Row, 10].BackColor = Color.FromArgb(238, 238, 238);
                }
                else if (_svFafsxmdjcz.Cells[e.Row, 5].Value.ToString() == "03")
                {
                    _svFafsxmdjcz.Cells[e.Row, 8].Text = "";
                    _svFafsxmdjcz.Cells[e.Row, 8].Locked = true;
                    _svFafsxmdjcz.Cells[e.Row, 8].BackColor = Color.FromArgb(238, 238, 238);

                    _svFafsxmdjcz.Cells[e.Row, 9].Text = "";
                    _svFafsxmdjcz.Cells[e.Row, 9].Locked = true;
                    _svFafsxmdjcz.Cells[e.Row, 9].BackColor = Color.FromArgb(238, 238, 238);

                    _svFafsxmdjcz.Cells[e.Row, 6].Text = "";
                    _svFafsxmdjcz.Cells[e.Row, 6].Locked = true;
                    _svFafsxmdjcz.Cells[e.Row, 6].BackColor = Color.FromArgb(238, 238, 238);

                    _svFafsxmdjcz.Cells[e.Row, 7].Text = "";
                    _svFafsxmdjcz.Cells[e.Row, 7].Locked = true;
                    _svFafsxmdjcz.Cells[e.Row, 7].BackColor = Color.FromArgb(238, 238, 238);

                    _svFafsxmdjcz.Cells[e.Row, 10].Locked = false;
                    _svFafsxmdjcz.Cells[e.Row, 10].BackColor = Color.White;
                }
            }
        }
        #region 通用方法
        /// <summary>
        ///判断录入项目是否重复
        /// </summary>
        public bool Obtain_JACFLR()
        {
            Sys_Comp _sw_comp = PublicInfo.Sys_Comp;
            StringBuilder _sb = new StringBuilder();
            // The CASE yields flag '1' when a row exists for this company whose zt is not 'th' and
            // whose xmmc, xmdz and jsfs all equal the first entry's. Otherwise it yields '0'.
            // lst_jaqyxmdj must hold at least one item, and only item 0 is checked.
            _sb.Append("select case when (select '1' from dalneren_xm_jaxmdj a  where  a.djxh='" + EscapeSql(_sw_comp.FxDjxh) + "' and zt <> 'th' and ");
            _sb.Append("a.xmmc='" + EscapeSql(lst_jaqyxmdj[0].xmmc.ToString()) + "' and a.xmdz='" + EscapeSql(lst_jaqyxmdj[0].xmdz.ToString()) + "' and a.jsfs='" + EscapeSql(lst_jaqyxmdj[0].jsfs.ToString()) + "')");
            _sb.Append("='1' then '1' else '0' end flag from dual");

            SxSoap soap = new SxSoap();
            // The SQL text is compressed before it is sent. When res.Flag is false, res.Value is
            // shown as the warning text and the method returns false.
            SxResult res = soap.Submit_Request("SJJZ.DALNEREN.TYBZCX.Commom", SB_CompressStr.Compress(_sb.ToString()));

            if (res.Flag)
            {
                XmlDocument xml = new XmlDocument();
                xml.LoadXml(res.Value);

                XmlDocument retXml = new XmlDocument();
                retXml.InnerXml = xml.InnerXml;

                XmlNode stNode = SBBW_XmlOpr.GetNodeByPath(retXml, "tiripPackage/returnState/returnMessage");

                XmlElement root = xml.DocumentElement;
                XmlNodeList dataNodelist = root.GetElementsByTagName("dalnerenFlagGridlb");
                // An answer with no dalnerenFlagGridlb node counts as "no duplicate", so saving is
                // allowed.
                if (dataNodelist.Count > 0)
                {
                    string flag = "";
                    // With several dalnerenFlagGridlb nodes, only the last one's flag is kept. A
                    // node without a flag child sets flag to "" through the catch.
                    foreach (XmlNode node in dataNodelist)
                    {
                        XmlNodeList flag_nodelist = ((XmlElement)node).GetElementsByTagName("flag");
                        try
                        {
                            flag = flag_nodelist[0].InnerText;
                        }
                        catch
                        {
                            flag = "";
                        }
                    }

                    // For example, a reply with flag "1" blocks saving. Flag "0" or "" lets it
                    // proceed.
                    if (flag == "1")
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
               MessageEx.ShowWarnMsg(res.Value);
                return false;
            }
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(object value)
        {
            // A null value becomes an empty string, so the SQL literal is ''.
            if (value == null)
            {
                return "";
            }
            // Each single quote is doubled so a value stays inside its quoted literal. For
            // example, a'b becomes a''b.
            return value.ToString().Replace("'", "''");
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not during
            // finalization. The base class still runs in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
