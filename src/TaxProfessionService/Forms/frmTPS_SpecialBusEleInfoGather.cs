/*
 * Fills in and submits a special-business report form built on a spreadsheet template. Load opens
 * the template and stamps the taxpayer's details, and Shown looks up the agency serial JGXH and
 * then the agency's staff list. Entering a protocol number in cell (2,2), or picking one in
 * frmXY_CX, fetches that protocol and turns cell (5,2) into a combo of its project categories.
 * Choosing a category unlocks one band of rows between 9 and 20 and locks the rest. Submit checks
 * the sheet, reads the unlocked band, packs it with the stored protocol and JGXH, and posts it.
 * Every remote call has two steps: a "GetApply" post, whose returned Value is passed as the
 * application number to a "GC00.TY.JGCX.fkjgcx"/"GetSlJG" post that returns the actual result.
 */
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Fpyy.ClassLib;
using Pelbevio.eTax.TaxProfessionService.ClassLib;
using Pelbevio.eTax.TaxProfessionService.Forms.PackData;
using Pelbevio.eTax.TaxProfessionService.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace Pelbevio.eTax.TaxProfessionService.Forms
{
    public partial class frmTPS_SpecialBusEleInfoGather : Form
    {
        /// <summary>
        /// Staff list filled by GetRY and handed to the frmRY picker; it stays empty if that query
        /// fails.
        /// </summary>
        private List<PersonInfo> lstPersonInfo = new List<PersonInfo>();
        /// <summary>
        /// Agency serial set by GetJGXH during Shown; an empty value makes Shown disable the
        /// toolbar and grid, and it is passed to every staff, protocol and submit request.
        /// </summary>
        public string JGXH = "";
        /// <summary>
        /// Replaced by InitXYXX on each protocol lookup and sent by tsbSubmit_Click; until a lookup
        /// runs, a default instance is submitted, and a lookup whose parsed result is null leaves
        /// it null.
        /// </summary>
        private ProtocolInfo objProtocolInfo = new ProtocolInfo();
        /// <summary>
        /// Category code table read once when the form is constructed; ShowXY uses it to turn a
        /// two-digit category code plus "0000" into its display name.
        /// </summary>
        private List<SelectEntity> lstWTXMLX = GetSelectEntity.GetSelectEntityAccoudingType(Path.Combine(Application.StartupPath, "TaxProfessionService\\XMLDB\\DM_SSZYFWWTXM.xml"), "DM_SSZYFWWTXM");

        public frmTPS_SpecialBusEleInfoGather()
        {
            // Wires the Load, Shown, toolbar and spreadsheet handlers that drive the rest of this
            // class.
            InitializeComponent();
        }

        private void frmTPS_SpecialBusEleInfoGather_Load(object sender, EventArgs e)
        {
            // Every fixed cell coordinate used in this class assumes the layout of this template
            // file.
            string filenames = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath + "\\TaxProfessionService\\BBBY", "SpecialBusEleInfoGather.xml");
            this.fpSpread1.Open(filenames);
            // Runs after Open because opening the template replaces the sheet contents and would
            // overwrite these cells.
            InitXX();
        }

        private void InitXX()
        {
            FarPoint.Win.Spread.SheetView SSheet = this.fpSpread1.ActiveSheet;
            // Row 1 holds the taxpayer's identifier and name, and row 23 the date and tax office
            // name; cells (1,2) and (1,6) are later required non-empty by CheckData.
            SSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH;
            SSheet.Cells[1, 6].Text = PublicInfo.Sys_Comp.NSRMC;
            SSheet.Cells[23, 5].Text = DateTime.Now.ToString("yyyy-MM-dd");
            SSheet.Cells[23, 7].Text = PublicInfo.Sys_Comp.FxZgswjMc;
            SSheet.Cells[23, 3].Text = PublicInfo.Sys_Comp.FxZgswjMc;
        }


        /// <summary>
        /// Submit flow: commit the edit, validate, read the header and the unlocked row band, pack,
        /// then run the two-step apply/fetch call and stop at the first failure with the server's
        /// message.
        /// </summary>
        private void tsbSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits a cell still being edited so CheckData and the readers see the typed
                // text rather than the old value.
                fpSpread1.StopCellEditing();
                if (CheckData() == false)
                    return;
                ZXReport objZXReport = GetZXReport();
                List<WTMX> lstWTMX = new List<WTMX>();
                List<YwbgQsr> lstQSR = new List<YwbgQsr>();
                GetList(ref lstWTMX, ref lstQSR);

                string packData = YWXMLGather.SetZYReport(objProtocolInfo, JGXH, objZXReport, lstWTMX, lstQSR);
                // First step returns an application number in Value; the result fetch below needs
                // it.
                JResult result_AplNum = SoapRequestAndResponseNew.DealApplyReturn(
                    SoapRequestAndResponseNew.PostApplyNotice(packData, "SJJZ.SF.BCSSZYFWZXBG", "GetApply", "", "", "1"));
                if (result_AplNum.Flag == EnumJFlag.fail)
                {
                    MessageEx.ShowInfoMsg(result_AplNum.Value);
                    return;
                }
                JResult result_Ret = SoapRequestAndResponseNew.DealSlReturn(
                   SoapRequestAndResponseNew.PostApplyNotice(packData, "C00.TY.JGCX.fkjgcx", "GetSlJG", result_AplNum.Value, "", "1"));
                if (result_Ret.Flag == EnumJFlag.fail)
                {
                    MessageEx.ShowInfoMsg(result_Ret.Value);
                    return;
                }

                MessageEx.ShowOkMsg("提交成功");
            }
            catch (Exception ex)
            {
                // Any exception, including a null Tag read in the row readers, ends up here as a
                // message and nothing is sent further.
                MessageEx.ShowInfoMsg(ModelInfo.SoftName + ex.ToString());
            }
        }

        /// <summary>
        /// Builds one signer entry per row from iFrom to iTO inclusive: column 1's Tag as the item
        /// code and column 3's Tag as the signer serial that fpSpread1_CellClick stored; a null Tag
        /// throws NullReferenceException on ToString.
        /// </summary>
        private List<YwbgQsr> GetYWbgQsr(int iFrom, int iTO)
        {
            FarPoint.Win.Spread.SheetView sSheet = this.fpSpread1.ActiveSheet;
            List<YwbgQsr> lstQsr = new List<YwbgQsr>();
            for (int i = iFrom; i <= iTO; i++)
            {
                lstQsr.Add(new YwbgQsr()
                {
                    sszyfwwtxmDm = sSheet.Cells[i, 1].Tag.ToString(),
                    ywbgqsr = sSheet.Cells[i, 3].Tag.ToString()
                });
            }
            return lstQsr;
        }

        /// <summary>
        /// Finds the unlocked row band set by ResetFp and fills both lists from it. iFrom takes the
        /// row of the last category check whose column 3 is unlocked, since later checks override
        /// earlier ones; iTo is the lowest unlocked row found scanning up from 20. Example:
        /// category "05" unlocks rows 12 to 19, giving iFrom 12 and iTo 19, so eight rows are read.
        /// If nothing is unlocked, both stay 9 and only row 9 is read.
        /// </summary>
        private void GetList(ref List<WTMX> lstWTMX, ref List<YwbgQsr> lstQsr)
        {
            FarPoint.Win.Spread.SheetView sSheet = this.fpSpread1.ActiveSheet;
            int iFrom = 9, iTo = 9;
            if (sSheet.Cells[sSheet.Cells["030000"].Row.Index, 3].Locked == false)
                iFrom = 9;
            if (sSheet.Cells[sSheet.Cells["040000"].Row.Index, 3].Locked == false)
                iFrom = 10;
            if (sSheet.Cells[sSheet.Cells["050100"].Row.Index, 3].Locked == false)
                iFrom = 12;
            if (sSheet.Cells[sSheet.Cells["060000"].Row.Index, 3].Locked == false)
                iFrom = 20;

            // Scans downward so the first unlocked row found is the last row of the band.
            for (int i = 20; i >= 9; i--)
            {
                if (sSheet.Cells[i, 3].Locked == false)
                {
                    iTo = i;
                    break;
                }

            }

            lstWTMX = GetWTMX(iFrom, iTo);
            lstQsr = GetYWbgQsr(iFrom, iTo);
        }

        /// <summary>
        /// Same row range as GetYWbgQsr, with the amounts added: column 6 goes to ywje and column 5
        /// to ywsrje.
        /// </summary>
        private List<WTMX> GetWTMX(int iFrom, int iTO)
        {
            FarPoint.Win.Spread.SheetView sSheet = this.fpSpread1.ActiveSheet;
            List<WTMX> lstQsr = new List<WTMX>();
            for (int i = iFrom; i <= iTO; i++)
            {
                lstQsr.Add(new WTMX()
                {
                    sszyfwwtxmDm = sSheet.Cells[i, 1].Tag.ToString(),
                    ywbgqsr = sSheet.Cells[i, 3].Tag.ToString(),
                    ywje = sSheet.Cells[i, 6].Text.ToString(),
                    ywsrje = sSheet.Cells[i, 5].Text.ToString()
                });
            }
            return lstQsr;
        }

        /// <summary>
        /// 获取保存提交专项业务报告信息
        /// </summary>
        /// <returns></returns>
        private ZXReport GetZXReport()
        {
            // Header fields read from fixed cells. Cell (5,2)'s Value is the category code,
            // because InitCombo sets the editor value to ItemData. The major category keeps its
            // first two digits and appends "0000", so "050100" becomes "050000". A null Value
            // would throw here, but CheckData has already required that cell's text to be
            // non-empty.
            FarPoint.Win.Spread.SheetView SSheet = this.fpSpread1.ActiveSheet;
            ZXReport objReport = new ZXReport()
            {
                fwqkzy = SSheet.Cells[22, 0].Text.Trim(),
                jbr = SSheet.Cells[23, 1].Text.Trim(),
                jsje1 = SSheet.Cells[4, 6].Text.Trim(),
                ywwcrq = SSheet.Cells[6, 2].Text.Trim(),
                wtxm = SSheet.Cells[5, 2].Value.ToString(),
                sszyfwwtxmdlDm = SSheet.Cells[5, 2].Value.ToString().Substring(0, 2) + "0000",
            };
            return objReport;
        }


        /// <summary>
        /// The three arrays are parallel, with 8 entries each: index i names cell (iRow[i],
        /// iCol[i]) and its label. The first blank cell shows a message, gets focus, and stops the
        /// check. Then every unlocked row from 9 to 20 must have a signer, an income amount and a
        /// tax amount.
        /// </summary>
        private bool CheckData()
        {
            int[] iRow = { 1, 1, 2, 3, 3, 5, 6, 23 };
            int[] iCol = { 2, 6, 2, 2, 4, 2, 2, 1 };
            string[] strAR = { "委托人统一社会信用代码", "受托人名称", "委托协议信息采集编号", "委托人统一社会信用代码", "委托人名称", "委托项目", "业务完成日期", "经办人" };
            FarPoint.Win.Spread.SheetView SSheet = this.fpSpread1.ActiveSheet;
            for (int i = 0; i < iRow.Length; i++)
            {
                if (SSheet.Cells[iRow[i], iCol[i]].Text.Trim().Length == 0)
                {
                    MessageEx.ShowInfoMsg(ModelInfo.SoftName + strAR[i] + "不能为空");
                    SSheet.SetActiveCell(iRow[i], iCol[i]);
                    return false;
                }
            }

            for (int i = 9; i < 21; i++)
            {
                if (SSheet.Cells[i, 3].Locked == false)
                {
                    if (SSheet.Cells[i, 3].Text.Trim().Length == 0)
                    {
                        MessageEx.ShowInfoMsg(ModelInfo.SoftName + "业务报告签署人不能为空");
                        return false;
                    }
                    if (SSheet.Cells[i, 5].Text.Trim().Length == 0)
                    {
                        MessageEx.ShowInfoMsg(ModelInfo.SoftName + "业务收入金额不能为空");
                        return false;
                    }
                    if (SSheet.Cells[i, 6].Text.Trim().Length == 0)
                    {
                        MessageEx.ShowInfoMsg(ModelInfo.SoftName + "涉及委托人税款金额不能为空");
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Clicking an unlocked signer cell in column 3, rows 3 to 20, opens the staff picker with
        /// the current name and serial. On OK the name goes into Text and the serial into Tag,
        /// which is what GetYWbgQsr submits.
        /// </summary>
        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            FarPoint.Win.Spread.SheetView SSheet = this.fpSpread1.ActiveSheet;
            try
            {
                if (e.Row >= 3 && e.Row <= 20 && e.Column == 3 && this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Locked == false)
                {
                    frmRY frmRY = new frmRY(lstPersonInfo, fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text,
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag == null ? "" : fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag.ToString(), JGXH);
                    frmRY.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                    int iWidth = System.Windows.Forms.SystemInformation.PrimaryMonitorSize.Width;//获取显示器屏幕宽度
                    int iHeight = System.Windows.Forms.SystemInformation.PrimaryMonitorSize.Height; //高度
                    // Places the picker a third of the way across and down the primary screen, for
                    // example at (640,360) on a 1920×1080 monitor.
                    frmRY.Location = new System.Drawing.Point(iWidth / 3, iHeight / 3);
                    frmRY.ShowDialog();
                    if (frmRY.DialogResult == DialogResult.OK)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = frmRY.RetName;
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = frmRY.RetXH.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageEx.ShowInfoMsg(ModelInfo.SoftName + ex.ToString());
            }
        }

        /// <summary>
        /// Runs once the form is visible so messages appear over it. A failed lookup, an exception,
        /// or an empty JGXH disables both the toolbar and the grid, leaving the form read-only.
        /// Only a non-empty JGXH goes on to load the staff list.
        /// </summary>
        private void frmTPS_SpecialBusEleInfoGather_Shown(object sender, EventArgs e)
        {
            try
            {
                //加载时获取
                if (GetJGXH() == false)
                {
                    MessageEx.ShowInfoMsg(ModelInfo.SoftName + "纳税人未进行涉税专业机构实名信息采集");
                    toolStrip1.Enabled = false;
                    fpSpread1.Enabled = false;
                    return;
                }
            }
            catch (Exception)
            {
                MessageEx.ShowInfoMsg(ModelInfo.SoftName + "纳税人未进行涉税专业机构实名信息采集"); toolStrip1.Enabled = false;
                fpSpread1.Enabled = false;
                return;
            }
            if (this.JGXH == string.Empty)
            {
                MessageEx.ShowInfoMsg(ModelInfo.SoftName + "纳税人未进行涉税专业机构实名信息采集");
                toolStrip1.Enabled = false;
                fpSpread1.Enabled = false;
            }
            else
                GetRY();
        }
        /// <summary>
        /// Queries the agency serial for the current taxpayer through the two-step call and stores
        /// the node's text in JGXH. It returns false on either step failing or on any exception,
        /// such as a response that is not XML.
        /// </summary>
        private bool GetJGXH()
        {
            try
            {
                string strSql = "";
                // Single quotes in the taxpayer identifier are doubled so the value stays inside
                // the SQL string literal; a null identifier becomes an empty string.
                strSql = @"SELECT t.sszyfwjgxh,'','','','','','','','','','','','','','','','','','','','','','','','','' " +
                     string.Format(@"FROM HX_SF.SF_SSFWJGXX@zhpt_75 t where  t.shxydm='{0}'", (PublicInfo.Sys_Comp.NSRSBH ?? "").Replace("'", "''"));
                JResult result_AplNum = SoapRequestAndResponseNew.DealApplyReturn(
                    SoapRequestAndResponseNew.PostApplyNotice(strSql, "SJJZ.TY.CXJK26_BD.Commom", "GetApply", "", "", "1"));
                if (result_AplNum.Flag == EnumJFlag.fail)
                    return false;
                JResult result_Ret = SoapRequestAndResponseNew.DealSlReturn(
                   SoapRequestAndResponseNew.PostApplyNotice(strSql, "C00.TY.JGCX.fkjgcx", "GetSlJG", result_AplNum.Value, "", "1"));
                if (result_Ret.Flag == EnumJFlag.fail)
                    return false;
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(result_Ret.Value);
                JGXH = XmlOpr.GetNodeByPath(doc, "tyCx26Grid/tyCx26Gridlb/aa").InnerText;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Pressing Enter while cell (2,2) is active commits the typed protocol number and looks it
        /// up.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Enter)
                {
                    if (this.fpSpread1.ActiveSheet.ActiveCell.Row.Index == 2 && this.fpSpread1.ActiveSheet.ActiveCell.Column.Index == 2)
                    {
                        fpSpread1.StopCellEditing();
                        FarPoint.Win.Spread.SheetView SSheet = fpSpread1.ActiveSheet;
                        string strXYBH = SSheet.Cells[2, 2].Text.Trim();
                        InitXYXX(strXYBH);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageEx.ShowInfoMsg(ModelInfo.SoftName + ex.ToString());
            }
        }

        /// <summary>
        /// Shared by the Enter handler and frmXY_CX's callback. It writes the number into (2,2)
        /// first, because a number chosen in the picker is not in the cell yet. Then it runs the
        /// two-step query and shows the protocol only if parsing returns a non-null result.
        /// </summary>
        private void InitXYXX(string XYBH)
        {
            FarPoint.Win.Spread.SheetView SSheet = fpSpread1.ActiveSheet;
            SSheet.Cells[2, 2].Text = XYBH;
            //查询携带参数
            string packdata = YWXMLGather.CX_XYXX(XYBH);

            JResult result_AplNum = SoapRequestAndResponseNew.DealApplyReturn(
                SoapRequestAndResponseNew.PostApplyNotice(packdata, "SJJZ.SF.CXSSZYFWXYCJXXBYBH", "GetApply", "", "", "1"));
            if (result_AplNum.Flag == EnumJFlag.fail)
            {
                MessageEx.ShowInfoMsg(result_AplNum.Value);
                return;
            }
            JResult result_Ret = SoapRequestAndResponseNew.DealSlReturn(
               SoapRequestAndResponseNew.PostApplyNotice(packdata, "C00.TY.JGCX.fkjgcx", "GetSlJG", result_AplNum.Value, "", "1"));
            if (result_Ret.Flag == EnumJFlag.fail)
            {
                MessageEx.ShowInfoMsg(result_Ret.Value);
                return;
            }
            //处理返回值
            objProtocolInfo = DealWithResponse.RetXY_CX(result_Ret.Value);
            if (objProtocolInfo == null)
                return;
            ShowXY(objProtocolInfo);
        }

        /// <summary>
        /// Fills the client's identifier, name and contract amount, then builds the category combo
        /// with one entry per protocol project, keyed by the project's first two digits plus
        /// "0000". Two projects under the same major category produce duplicate entries, because
        /// nothing removes repeats.
        /// </summary>
        private void ShowXY(ProtocolInfo objProtocolInfo)
        {
            FarPoint.Win.Spread.SheetView SSheet = fpSpread1.ActiveSheet;
            SSheet.Cells[3, 2].Text = objProtocolInfo.objProInfo.Wtrtyshxydm;
            SSheet.Cells[3, 6].Text = objProtocolInfo.objProInfo.Wtrmc;
            SSheet.Cells[4, 6].Text = objProtocolInfo.objProInfo.Htje;
            List<SelectEntity> lst = new List<SelectEntity>();
            foreach (var item in objProtocolInfo.objLstProProjectInfo)
            {
                lst.Add(new SelectEntity()
                {
                    StrCode = item.fwxm.Substring(0, 2) + "0000",
                    StrName = lstWTXMLX.Find(o => o.StrCode == item.fwxm.Substring(0, 2) + "0000").StrName
                });
            }
            SSheet.Cells[5, 2].CellType = InitCombo(lst);
        }

        /// <summary>
        /// Codes and names go in parallel arrays at the same index. EditorValue.ItemData makes the
        /// cell's Value the code rather than the text, which fpSpread1_ComboSelChange and
        /// GetZXReport both depend on.
        /// </summary>
        private FarPoint.Win.Spread.CellType.ComboBoxCellType InitCombo(List<SelectEntity> lst)
        {
            String[] valueList = new string[lst.Count];
            String[] textList = new string[lst.Count];
            for (int j = 0; j < lst.Count; j++)
            {
                valueList[j] = lst[j].StrCode;
                textList[j] = lst[j].StrName;
            }
            FarPoint.Win.Spread.CellType.ComboBoxCellType multiType = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            multiType.ItemData = valueList;
            multiType.Items = textList;
            multiType.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;
            multiType.AutoSearch = FarPoint.Win.AutoSearch.SingleCharacter;
            multiType.Editable = true;
            return multiType;

        }

        /// <summary>
        /// Only the category combo at (5,2) reacts. The code's prefix picks which rows become
        /// editable. For example, "05" unlocks rows 12 to 19 and locks rows 9 to 11 and row 20. A
        /// null value or any other prefix leaves the rows unchanged.
        /// </summary>
        private void fpSpread1_ComboSelChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            FarPoint.Win.Spread.SheetView SSheet = fpSpread1.ActiveSheet;
            if (e.Column == 2 && e.Row == 5)
            {
                if (SSheet.Cells[e.Row, e.Column].Value != null && SSheet.Cells[e.Row, e.Column].Value.ToString().StartsWith("03"))
                {
                    ResetFp(9, 9, 10, 20);
                }
                else if (SSheet.Cells[e.Row, e.Column].Value != null && SSheet.Cells[e.Row, e.Column].Value.ToString().StartsWith("04"))
                {
                    ResetFp(10, 10, 9, 9, 11, 20);
                }
                else if (SSheet.Cells[e.Row, e.Column].Value != null && SSheet.Cells[e.Row, e.Column].Value.ToString().StartsWith("05"))
                {
                    ResetFp(12, 19, 9, 11, 20, 20);
                }
                else if (SSheet.Cells[e.Row, e.Column].Value != null && SSheet.Cells[e.Row, e.Column].Value.ToString().StartsWith("06"))
                {
                    ResetFp(20, 20, 9, 19);
                }
            }
        }


        /// <summary>
        /// The first range becomes editable, with its signer cleared and both amounts reset to
        /// "0.00". The second and optional third ranges are locked, greyed, and have their amounts
        /// and signer serial cleared. iFrom3 at 0 means there is no third range.
        /// </summary>
        private void ResetFp(int iFrom1, int iTo1, int iFrom2, int iTo2, int iFrom3 = 0, int iTo3 = 0)
        {
            FarPoint.Win.Spread.SheetView SSheet = fpSpread1.ActiveSheet;
            for (int i = iFrom1; i <= iTo1; i++)
            {
                SSheet.Cells[i, 3].Tag = null;
                SSheet.Cells[i, 3].Text = string.Empty;
                SSheet.Cells[i, 5].Text = "0.00";
                SSheet.Cells[i, 6].Text = "0.00";
                SSheet.Cells[i, 3].Locked = false;
                SSheet.Cells[i, 5].Locked = false;
                SSheet.Cells[i, 6].Locked = false;
                SSheet.Cells[i, 3].BackColor = Color.Transparent;
                SSheet.Cells[i, 5].BackColor = Color.Transparent;
                SSheet.Cells[i, 6].BackColor = Color.Transparent;
            }
            for (int i = iFrom2; i <= iTo2; i++)
            {
                SSheet.Cells[i, 3].Tag = null;
                SSheet.Cells[i, 5].Text = string.Empty;
                SSheet.Cells[i, 6].Text = string.Empty;
                SSheet.Cells[i, 3].Locked = true;
                SSheet.Cells[i, 5].Locked = true;
                SSheet.Cells[i, 6].Locked = true;
                SSheet.Cells[i, 3].BackColor = Color.WhiteSmoke;
                SSheet.Cells[i, 5].BackColor = Color.WhiteSmoke;
                SSheet.Cells[i, 6].BackColor = Color.WhiteSmoke;
            }
            if (iFrom3 != 0)
            {
                for (int i = iFrom3; i <= iTo3; i++)
                {
                    SSheet.Cells[i, 3].Tag = null;
                    SSheet.Cells[i, 5].Text = string.Empty;
                    SSheet.Cells[i, 6].Text = string.Empty;
                    SSheet.Cells[i, 3].Locked = true;
                    SSheet.Cells[i, 5].Locked = true;
                    SSheet.Cells[i, 6].Locked = true;
                    SSheet.Cells[i, 3].BackColor = Color.WhiteSmoke;
                    SSheet.Cells[i, 5].BackColor = Color.WhiteSmoke;
                    SSheet.Cells[i, 6].BackColor = Color.WhiteSmoke;
                }
            }

        }

        /// <summary>
        /// Opens the protocol picker and hooks InitXYXX to its callback, so choosing a protocol
        /// loads it the same way as pressing Enter in (2,2).
        /// </summary>
        private void tsbSelectXY_Click(object sender, EventArgs e)
        {
            frmXY_CX frmXY_CX = new frmXY_CX(JGXH, 0);
            frmXY_CX.objGetXYHandler1 += new GetXYHandler1(InitXYXX);
            frmXY_CX.ShowDialog();
        }

        /// <summary>
        /// 查询人员信息
        /// </summary>
        private void GetRY()
        {
            // Loads the agency's staff for the signer picker through the two-step call. On either
            // failure the server message is shown and lstPersonInfo keeps its previous contents.
            string packData = YWXMLGather.CX_Person(JGXH);
            JResult result_AplNum = SoapRequestAndResponseNew.DealApplyReturn(
               SoapRequestAndResponseNew.PostApplyNotice(packData, "SJJZ.SF.QUERYSSJGRYXXFORDZSWJ", "GetApply", "", "", "1"));
            if (result_AplNum.Flag == EnumJFlag.fail)
            {
                MessageEx.ShowInfoMsg(result_AplNum.Value);
            }
            else
            {
                JResult result_Ret = SoapRequestAndResponseNew.DealSlReturn(
                   SoapRequestAndResponseNew.PostApplyNotice(packData, "C00.TY.JGCX.fkjgcx", "GetSlJG", result_AplNum.Value, "", "1"));
                if (result_Ret.Flag == EnumJFlag.fail)
                {
                    MessageEx.ShowInfoMsg(result_Ret.Value);
                }
                else
                {
                    lstPersonInfo = DealWithResponse.RetRY_CX(result_Ret.Value);
                }
            }


        }
    }
}
