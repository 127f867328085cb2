/*
 * Loads an existing tax professional service agreement by its collection number and submits either
 * a change (Operation 1) or a termination (Operation 2) of it, each through a pair of service
 * posts. On Shown the form looks up the institution sequence number (JGXH) for the current
 * taxpayer. If it finds one it loads the institution's staff; otherwise it disables the toolbar
 * and the grid. Loading an agreement (InitXYXX, called from the query dialog or by Enter on cell
 * [0,2]) reopens a grid template, stores the server's agreement in objProtocolInfoOld and fills
 * the sheet through ShowXY. Change rows run from row 7 to just above the cell named WTFWXM, and
 * service-item rows run from WTFWXM + 2 to just above the cell named BLXX. Adding or removing rows
 * moves these named cells, so positions are read from them each time rather than kept in
 * variables.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Fpyy.ClassLib;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxProfessionService.Forms.PackData;
using Pelbevio.eTax.TaxProfessionService.Model;
using Pelbevio.eTax.TaxProfessionService.ClassLib;
using Pelbevio.eTax.Common.Model;
using System.Xml;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using System.Linq;
namespace Pelbevio.eTax.TaxProfessionService.Forms
{
    public partial class frmTPS_ProChangeEnd : Form
    {
        public frmTPS_ProChangeEnd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Institution sequence number. It stays null until GetJGXH succeeds on Shown, and it is
        /// passed to the agreement query dialog, the staff query and the staff picker.
        /// </summary>
        private string jgxh;

        public string JGXH
        {
            get { return jgxh; }
            set { jgxh = value; }
        }
        /// <summary>
        /// Service-item rows to send as new and as updated. GetlstBGRYUpdate clears and rebuilds
        /// both from the sheet on each change submit.
        /// </summary>
        private List<BGRY> lstBGRYInsert = new List<BGRY>();
        private List<BGRY> lstBGRYUpdate = new List<BGRY>();
        /// <summary>
        /// Loaded service-item rows the user deleted, gathered by tsbDeleteFWXM_Click and sent with
        /// a change submit. It is cleared only when a combo pick hides the service-item section.
        /// </summary>
        private List<BGRY> listDelete = new List<BGRY>();
        /// <summary>
        /// Institution staff filled by GetRY on Shown. It turns staff ids into names and is handed
        /// to the staff picker.
        /// </summary>
        private List<PersonInfo> lstPersonInfo = new List<PersonInfo>();
        /// <summary>
        /// 1 for a change and 2 for a termination, set by InitXYXX. While it is 0, submit does
        /// nothing, and so do the grid handlers that test for 1.
        /// </summary>
        int Operation = 0;
        /// <summary>
        /// The agreement as the server returned it for the loaded number. It supplies the
        /// before-change values and the loaded service items, and it is sent whole with either
        /// submit.
        /// </summary>
        ProtocolInfo objProtocolInfoOld = new ProtocolInfo();
        /// <summary>
        /// Service-item code list, read from the XMLDB file when the form is built. The filters in
        /// this form treat codes as a hierarchy by their trailing zeros: codes ending in 0000 are
        /// categories, codes ending in 00 but not 0000 are subcategories, and the rest are items
        /// under the subcategory that shares their first four digits.
        /// </summary>
        List<SelectEntity> lstWTXMLX = GetSelectEntity.GetSelectEntityAccoudingType(System.IO.Path.Combine(Application.StartupPath, "TaxProfessionService\\XMLDB\\DM_SSZYFWWTXM.xml"), "DM_SSZYFWWTXM");
        /// <summary>
        /// Opens the change template so the grid has its layout before any agreement is loaded.
        /// InitXYXX and ShowXY later reopen the template that fits the chosen operation.
        /// </summary>
        private void frmTPS_ProChangeEnd_Load(object sender, EventArgs e)
        {
            string strXslPath = System.IO.Path.Combine(Application.StartupPath + "\\TaxProfessionService\\BBBY", "ProChange.xml");
            this.fpSpread1.Open(strXslPath);
           

        }
        /// <summary>
        /// 根据税务登记号查询登记序号
        /// </summary>
        private bool GetJGXH()
        {
            // Uses the same pair of posts as every query here: the first post's Value is passed
            // into the second, which returns the result XML. A failure flag or any exception
            // returns false, and JGXH is then left as it was.
            try
            {
                string nsrsbh = PublicInfo.Sys_Comp.NSRSBH;
                // Single quotes in the taxpayer number are doubled so the number stays inside the
                // SQL string literal, and a null number becomes an empty string.
                string strInadXml = "SELECT t.sszyfwjgxh,'','','','','','','','','','','','','','','','','','','','','','','','','' FROM HX_SF.SF_SSFWJGXX@zhpt_75 t where  t.shxydm='" + (nsrsbh ?? string.Empty).Replace("'", "''") + "'";
                JResult result = SoapRequestAndResponseNew.DealApplyReturn(SoapRequestAndResponseNew.PostApplyNotice(strInadXml, "SJJZ.TY.CXJK26_BD.Commom", "GetApply", "", "", "1"));//tyCx26Grid
                if (result.Flag == Pelbevio.eTax.Common.Http4J.EnumJFlag.False)
                {
                    return false;
                }
                JResult jrRetd = SoapRequestAndResponseNew.DealSlReturn(SoapRequestAndResponseNew.PostApplyNotice(strInadXml, "C00.TY.JGCX.fkjgcx", "GetSlJG", result.Value, "", "1"));
                if (jrRetd.Flag == Pelbevio.eTax.Common.Http4J.EnumJFlag.False)
                {
                    return false;
                }
                XmlDocument _xmlDoc = new XmlDocument();
                _xmlDoc.LoadXml(jrRetd.Value);
                // JGXH is set only after both posts and the XML load have succeeded. Any exception
                // from here on makes the method return false.
                JGXH = XmlOpr.GetNodeByPath(_xmlDoc, "tyCx26Grid/tyCx26Gridlb/aa").InnerText;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void tsbSelectXY_Click(object sender, EventArgs e)
        {
            // The dialog reports the chosen number and operation through objGetXYHandler2, which
            // runs InitXYXX.
            frmXY_CX objfrmXY_CX = new frmXY_CX(JGXH, 1);
            objfrmXY_CX.objGetXYHandler2 += new GetXYHandler2(InitXYXX);
            objfrmXY_CX.ShowDialog();
        }
        /// <summary>
        /// 显示信用信息
        /// </summary>
        private void InitXYXX(string strXYBH, int Operation)
        {
            // Stored first, because ShowXY and every grid handler read this.Operation.
            this.Operation = Operation;
            // Reopening the template drops rows that were added for an earlier agreement. An
            // operation other than 1 or 2 keeps the current sheet.
            if (this.Operation == 1)
            {
                string strXslPath = System.IO.Path.Combine(Application.StartupPath + "\\TaxProfessionService\\BBBY", "ProChange.xml");
                this.fpSpread1.Open(strXslPath);
            }
            else if (this.Operation == 2)
            {
                string strXslPath = System.IO.Path.Combine(Application.StartupPath + "\\TaxProfessionService\\BBBY", "ProEnd.xml");
                this.fpSpread1.Open(strXslPath);
            }
            FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;

            // The number is written before the query, so it stays on screen if the query fails.
            // ShowXY later writes it back from the agreement.
            sv.Cells[0, 2].Text = strXYBH;

            string strInfoc = YWXMLGather.CX_XYXX(strXYBH);
            JResult result = SoapRequestAndResponseNew.DealApplyReturn(SoapRequestAndResponseNew.PostApplyNotice(strInfoc, "SJJZ.SF.CXSSZYFWXYCJXXBYBH", "GetApply", "", "", "1"));
            if (result.Flag == Pelbevio.eTax.Common.Http4J.EnumJFlag.False)
            {
                MessageEx.ShowInfoMsg(result.Value);
                return;
            }
            JResult jrRetd = SoapRequestAndResponseNew.DealSlReturn(SoapRequestAndResponseNew.PostApplyNotice(strInfoc, "C00.TY.JGCX.fkjgcx", "GetSlJG", result.Value, "", "1"));
            if (jrRetd.Flag == Pelbevio.eTax.Common.Http4J.EnumJFlag.False)
            {
                MessageEx.ShowInfoMsg(jrRetd.Value);
                return;
            }
            // The sheet is not filled when the response parses to null.
            objProtocolInfoOld = DealWithResponse.RetXY_CX(jrRetd.Value);
            if (objProtocolInfoOld == null) return;

            ShowXY(objProtocolInfoOld, Operation);
        }
        /// <summary>
        /// 显示涉税专业服务协议采集信息
        /// </summary>
        /// <param name="objProtocolInfo">涉税专业服务协议采集信息</param>
        private void ShowXY(ProtocolInfo objProtocolInfo, int Operation)
        {
            // Reopening the template also clears the number that InitXYXX wrote. It is written
            // again below from the agreement.
            if (Operation == 1)
            {
                string strXslPath = System.IO.Path.Combine(Application.StartupPath + "\\TaxProfessionService\\BBBY", "ProChange.xml");
                this.fpSpread1.Open(strXslPath);
            }
            else if (Operation == 2)
            {
                string strXslPath = System.IO.Path.Combine(Application.StartupPath + "\\TaxProfessionService\\BBBY", "ProEnd.xml");
                this.fpSpread1.Open(strXslPath);
            }
            FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
            if (Operation == 1)
            {
                // For a change, the service-item section (the WTFWXM row and the two rows below
                // it) starts hidden. The combo handler shows it once a change row picks 06.
                sv.Rows[sv.Cells["WTFWXM"].Row.Index].Visible = false;
                sv.Rows[sv.Cells["WTFWXM"].Row.Index + 1].Visible = false;
                sv.Rows[sv.Cells["WTFWXM"].Row.Index + 2].Visible = false;
            }
            // Fixed template cells: row 0 holds the number, and rows 2 and 3 hold the Wtr and Str
            // code and name pairs in columns 2 and 5.
            sv.Cells[0, 2].Text = objProtocolInfo.objProInfo.Wtxyxxcjbh;
            sv.Cells[2, 2].Text = objProtocolInfo.objProInfo.Wtrtyshxydm;
            sv.Cells[2, 5].Text = objProtocolInfo.objProInfo.Wtrmc;
            sv.Cells[3, 2].Text = objProtocolInfo.objProInfo.Strtyshxydm;
            sv.Cells[3, 5].Text = objProtocolInfo.objProInfo.Strmc;
            // CheckDataEnd requires this operation cell to have text.
            sv.Cells[4, 2].Value = Operation;
            // The last two rows are found from the row count because rows can be inserted above
            // them. They take the Jbr value, the tax office name, and today's date as yyyy-MM-dd.
            sv.Cells[sv.Rows.Count - 2, 2].Value = objProtocolInfo.objProInfo.Jbr;
            sv.Cells[sv.Rows.Count - 1, 2].Text = PublicInfo.Sys_Comp.FxZgswjMc;
            sv.Cells[sv.Rows.Count - 1, 5].Text = DateTime.Now.ToString("yyyy-MM-dd");

            // Reads this.Operation, which InitXYXX set equal to the parameter just before calling.
            if (this.Operation == 1)
            {
                // Pre-fills rows 7 to 11 with the codes 01 to 05, numbered 1 to 5. Row 7 already
                // exists; for each later row, AddBGXM inserts a row just above WTFWXM, which is
                // index i when row 7 was the template's only change row. Before and after values
                // both start from GetBGQNR(i - 7); for example, i = 9 gives offset 2 and therefore
                // Htje.
                string[] strArry = new string[] { "01", "02", "03", "04", "05" };
                for (int i = 7; i < 12; i++)
                {
                    if (i != 7)
                    {
                        AddBGXM();
                    }
                    sv.Cells[i, 0].Text = (i - 7 + 1).ToString();
                    sv.Cells[i, 1].Value = strArry[i - 7];
                    sv.Cells[i, 2].Text = GetBGQNR(i - 7);
                    sv.Cells[i, 3].Text = GetBGQNR(i - 7);
                }
            }
            else if (this.Operation == 2)
            {
            }

        }
        /// <summary>
        /// Maps a zero-based change-row offset to a field of the old agreement: 0 Fwqxq, 1 Fwqxz, 2
        /// Htje, 3 Wtnr, 4 Sftynwwtrtgsjfw, and an empty string otherwise. Adding one first lets
        /// the cases line up with the codes 01 to 05 that ShowXY puts in column 1, the same mapping
        /// the combo handler uses.
        /// </summary>
        private string GetBGQNR(int Nar)
        {
            Nar = Nar + 1;
            switch (Nar)
            {
                case 1:
                    return this.objProtocolInfoOld.objProInfo.Fwqxq;
                case 2:
                    return this.objProtocolInfoOld.objProInfo.Fwqxz;
                case 3:
                    return this.objProtocolInfoOld.objProInfo.Htje;
                case 4:
                    return this.objProtocolInfoOld.objProInfo.Wtnr;
                case 5:
                    return this.objProtocolInfoOld.objProInfo.Sftynwwtrtgsjfw;
                default:
                    return string.Empty;
            }
        }
        private void tsbSubmit_Click(object sender, EventArgs e)
        {
            // Nothing is submitted while Operation is still 0.
            if (Operation == 1)
            {
                SubmitChange();
            }
            else if (Operation == 2)
            {
                SubmitEnd();
            }
        }
        private void SubmitEnd()
        {
            try
            {
                // Ends cell editing so that a value still being typed is committed before the
                // checks read cell text.
                this.fpSpread1.StopCellEditing();
                if (!CheckDataEnd())
                {
                    return;
                }
                EndXY objEndXY = GetEndXY();
                // Termination and change are posted under the same service name; only the XML
                // built here differs.
                string strinadxml = YWXMLGather.SetPrtclEleEnd(objProtocolInfoOld, objEndXY);
                JResult result = SoapRequestAndResponseNew.DealApplyReturn(SoapRequestAndResponseNew.PostApplyNotice(strinadxml, "SJJZ.SF.BCSSZYFWXYBGZZ", "GetApply", "", "", "1"));
                if (result.Flag == Pelbevio.eTax.Common.Http4J.EnumJFlag.False)
                {
                    MessageEx.ShowInfoMsg(result.Value);
                    return;
                }
                JResult jrRetd = SoapRequestAndResponseNew.DealSlReturn(SoapRequestAndResponseNew.PostApplyNotice(strinadxml, "C00.TY.JGCX.fkjgcx", "GetSlJG", result.Value, "", "1"));
                if (jrRetd.Flag == Pelbevio.eTax.Common.Http4J.EnumJFlag.False)
                {
                    MessageEx.ShowInfoMsg(jrRetd.Value);
                    return;
                }
                MessageEx.ShowOkMsg("提交成功");
                XmlDocument _xmlDoc = new XmlDocument();
                _xmlDoc.LoadXml(jrRetd.Value);
            }
            catch (Exception ex)
            {

                // Any exception abandons the submit and is shown with its full text.
                MessageEx.ShowInfoMsg(ModelInfo.SoftName + ex.ToString());
            }
        }
        /// <summary>
        /// Reads the termination fields from fixed cells: the date at [6,1], the execution status
        /// at [6,4] (taken as Value, not Text) and the reason at [7,1]. CheckDataEnd has already
        /// required text in these cells.
        /// </summary>
        private EndXY GetEndXY()
        {
            fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;

            EndXY objEndXY = new EndXY()
            {
                zzrq = sv.Cells[6, 1].Text,
                xyzxqk = sv.Cells[6, 4].Value.ToString(),
                zzyy = sv.Cells[7, 1].Text
            };
            return objEndXY;
        }
        private void SubmitChange()
        {
            try
            {
                // Ends cell editing so that the last typed value reaches the lists built below.
                this.fpSpread1.StopCellEditing();
                ///判断授权人员信息是否有错误
                if (!CheckDataChange())
                {
                    return;
                }
                // Rebuilds the insert and update lists from the service-item rows. listDelete was
                // filled earlier by the delete button.
                this.GetlstBGRYUpdate(ref lstBGRYUpdate, ref this.lstBGRYInsert);
                List<BGXM> lstBGXM = GetlstBGXM();
                string strinadxml = YWXMLGather.SetPrtclEleChange(objProtocolInfoOld, lstBGXM, lstBGRYInsert, lstBGRYUpdate, listDelete);
                JResult result = SoapRequestAndResponseNew.DealApplyReturn(SoapRequestAndResponseNew.PostApplyNotice(strinadxml, "SJJZ.SF.BCSSZYFWXYBGZZ", "GetApply", "", "", "1"));
                if (result.Flag == Pelbevio.eTax.Common.Http4J.EnumJFlag.False)
                {
                    MessageEx.ShowInfoMsg(result.Value);
                    return;
                }
                JResult jrRetd = SoapRequestAndResponseNew.DealSlReturn(SoapRequestAndResponseNew.PostApplyNotice(strinadxml, "C00.TY.JGCX.fkjgcx", "GetSlJG", result.Value, "", "1"));
                if (jrRetd.Flag == Pelbevio.eTax.Common.Http4J.EnumJFlag.False)
                {
                    MessageEx.ShowInfoMsg(jrRetd.Value);
                    return;
                }
                MessageEx.ShowOkMsg("提交成功");
                XmlDocument _xmlDoc = new XmlDocument();
                _xmlDoc.LoadXml(jrRetd.Value);
            }
            catch (Exception ex)
            {

                MessageEx.ShowInfoMsg(ModelInfo.SoftName + ex.ToString());
            }
        }

        private bool CheckDataChange()
        {
            return true;
        }
        /// <summary>
        /// 获取删除的人员信息
        /// </summary>
        /// <returns></returns>
        private List<BGRY> GetlstBGRYDelete()
        {
            List<BGRY> lstBGRYDelete = new List<BGRY>();
            return lstBGRYDelete;
        }

        /// <summary>
        /// 获取授权人员信息（修改部分）
        /// </summary>
        /// <returns></returns>
        private void GetlstBGRYUpdate(ref List<BGRY> listUpdate, ref List<BGRY> listInsert)
        {
            // Both lists are cleared first so that a repeated submit does not send rows twice.
            lstBGRYInsert.Clear();
            lstBGRYUpdate.Clear();
            FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
            // Nothing is collected while the service-item section is hidden.
            if (sv.Rows[sv.Cells["WTFWXM"].Row.Index].Visible)
            {
                int begRow = sv.Cells["WTFWXM"].Row.Index + 2;
                // If all six cells of the first entry row are blank, that row is skipped, and with
                // no other entry rows nothing is collected. A single untouched template row
                // therefore means no item changes.
                int blankCount = 0;//判断有空值的个数
                for (int j = 0; j < 6; j++)
                {
                    if (sv.Cells[begRow, j].Text.Trim().Length == 0)
                    {
                        blankCount = blankCount + 1;
                    }
                }
                // The early return applies only when the blank first row is also the last entry
                // row, the one just above BLXX.
                if (blankCount == 6 && begRow == sv.Cells["BLXX"].Row.Index - 1)
                {
                    return;
                }
                // For example, with WTFWXM at 13 the entry rows start at 15, or at 16 when row 15
                // is blank, and run up to BLXX - 1.
                int begRow2 = sv.Cells["WTFWXM"].Row.Index + (blankCount == 6 ? 3 : 2);
                int endRow = sv.Cells["BLXX"].Row.Index - 1;
                for (int i = begRow2; i <= endRow; i++)
                {
                    // A locked column 0 marks a row loaded from the agreement, whose Tag holds the
                    // item uuid. Such rows become updates, and unlocked rows added by the user
                    // become inserts.
                    if (sv.Cells[i, 0].Locked)
                    {
                        // The category and subcategory codes come from the first code in column
                        // 2's Tag; a Tag starting 123456 gives 120000 and 123400. Column 2's Tag
                        // is sent as both the before and the after items, so an update changes
                        // only the staff: column 3 holds the staff before and column 5 the staff
                        // after.
                        listUpdate.Add(new BGRY()
                        {
                            sszyfwwtxmdlDm = sv.Cells[i, 2].Tag.ToString().Substring(0, 2) + "0000",
                            sszyfwwtxmzlDm = sv.Cells[i, 2].Tag.ToString().Substring(0, 4) + "00",
                            ywtfwryuuid = sv.Cells[i, 0].Tag.ToString(),
                            xmbgqnr = sv.Cells[i, 2].Tag.ToString(),
                            rybqhnr = sv.Cells[i, 5].Tag.ToString(),
                            rybgqnr = sv.Cells[i, 3].Tag.ToString(),
                            xmbghnr = sv.Cells[i, 2].Tag.ToString(),
                            xmbgqnrmc = sv.Cells[i, 2].Text.ToString(),
                            rybgqnrmc = sv.Cells[i, 3].Text.ToString(),
                            rybqhnrmc = sv.Cells[i, 5].Text.ToString(),
                            xmbghnrmc = sv.Cells[i, 2].Text.ToString()
                        });
                    }
                    else
                    {
                        // A new row takes its category and subcategory from the combo values in
                        // columns 0 and 1, its items from column 4's Tag and its staff from column
                        // 5's Tag, with empty before-values. If any of these is null, ToString
                        // throws and SubmitChange shows the exception.
                        listInsert.Add(new BGRY()
                        {
                            sszyfwwtxmdlDm = sv.Cells[i, 0].Value.ToString(),
                            sszyfwwtxmzlDm = sv.Cells[i, 1].Value.ToString(),
                            xmbghnr = sv.Cells[i, 4].Tag.ToString(),
                            rybqhnr = sv.Cells[i, 5].Tag.ToString(),
                            rybgqnr = "",
                            rybgqnrmc = "",
                            rybqhnrmc = sv.Cells[i, 5].Text.ToString(),
                            xmbghnrmc = sv.Cells[i, 4].Text.ToString(),
                            xmbgqnr = "",
                            xmbgqnrmc = ""
                        });
                    }
                }
            }
        }
        private List<BGXM> GetlstBGXM()
        {
            // Builds one entry per change row from row 7 up to WTFWXM: the code from column 1,
            // before and after from columns 2 and 3, and the note from column 4. For code 06,
            // before and after are sent empty, matching the combo handler, which blanks those
            // cells.
            List<BGXM> list = new List<BGXM>();
            FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
            for (int i = 7; i < sv.Cells["WTFWXM"].Row.Index; i++)
            {
                list.Add(new BGXM()
                {
                    sszyfwxyxxbgxmDm = sv.Cells[i, 1].Value.ToString(),
                    bgqnr = sv.Cells[i, 1].Value.ToString()=="06"?"":sv.Cells[i, 2].Text.ToString(),
                    bghnr = sv.Cells[i, 1].Value.ToString()=="06"?"":sv.Cells[i, 3].Text.ToString(),
                    bgsm = sv.Cells[i, 4].Text.ToString()
                });
            }
            return list;
        }
        private ProtocolInfo GetProtocolNew()
        {
            ProtocolInfo objProtocolInfo = new ProtocolInfo();
            return objProtocolInfo;
        }
        /// <summary>
        /// 判断数据的正确性
        /// </summary>
        /// <returns></returns>
        private bool CheckDataEnd()
        {

            // Parallel arrays: entry i checks cell (intRows[i], intCols[i]) and names it
            // strName[i] in the message; for example, i = 3 checks [6,4]. The first empty cell is
            // reported and made active, and the check stops there.
            int[] intRows = new int[]{0,4,6,6,7,8};
            int[] intCols = new int[]{2,2,1,4,1,2};
            string[] strName = new string[] { "委托协议信息采集编号", "操作类型", "协议终止日期", "协议执行情况", "协议终止原因", "经办人" };
            FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
            for (int i = 0; i < intRows.Length; i++)
            {
                if (sv.Cells[intRows[i], intCols[i]].Text.Trim().Length == 0)
                {
                    MessageEx.ShowInfoMsg(ModelInfo.SoftName + strName[i] + "不能为空");
                    sv.SetActiveCell(intRows[i], intCols[i]);
                    return false;
                }
            }
            return true;
        }
        private void AddBGXM()
        {
            try
            {
                this.fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;

                // Inserting at the WTFWXM index pushes WTFWXM down by one, so the new row is
                // WTFWXM - 1. CopyRange then copies the row two above WTFWXM, the previous last
                // change row, onto it, and the copied text is cleared.
                sv.AddRows(sv.Cells["WTFWXM"].Row.Index, 1);
                sv.CopyRange(sv.Cells["WTFWXM"].Row.Index - 2, 0, sv.Cells["WTFWXM"].Row.Index - 1, 0, 1, sv.ColumnCount, false);

                for (int i = 0; i < sv.ColumnCount; i++)
                {
                    sv.Cells[sv.Cells["WTFWXM"].Row.Index - 1, i].Text = "";
                }
                // Column 0 (the row number) and column 2 (the before value) are locked and greyed.
                // The combo handler fills the before value.
                sv.Cells[sv.Cells["WTFWXM"].Row.Index - 1, 0].Locked = true;
                sv.Cells[sv.Cells["WTFWXM"].Row.Index - 1, 0].BackColor = Color.WhiteSmoke;
                sv.Cells[sv.Cells["WTFWXM"].Row.Index - 1, 2].Locked = true;
                sv.Cells[sv.Cells["WTFWXM"].Row.Index - 1, 2].BackColor = Color.WhiteSmoke;
            }
            catch (Exception ex)
            {

                MessageEx.ShowInfoMsg(ModelInfo.SoftName + ex.ToString());
            }

        }
        private void AddFWXM()
        {
            try
            {
                this.fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
                // No item row is added while the service-item section is hidden.
                if (!sv.Cells["WTFWXM"].Row.Visible)
                {
                    return;
                }
                // The same insert, copy and clear as in AddBGXM, but above BLXX. The new item row
                // is BLXX - 1, and it copies the previous last item row.
                sv.AddRows(sv.Cells["BLXX"].Row.Index, 1);
                sv.CopyRange(sv.Cells["BLXX"].Row.Index - 2, 0, sv.Cells["BLXX"].Row.Index - 1, 0, 1, sv.ColumnCount, false);

                for (int i = 0; i < sv.ColumnCount; i++)
                {
                    sv.Cells[sv.Cells["BLXX"].Row.Index - 1, i].Text = "";
                }
                // Column 0 gets a combo of categories, the codes ending in 0000. Picking one makes
                // the Change handler offer subcategories in column 1.
                List<SelectEntity> lstAll = lstWTXMLX.FindAll(o => o.StrCode.EndsWith("0000"));
                sv.Cells[sv.Cells["BLXX"].Row.Index - 1, 0].CellType = FpSpreadCellTypeOp.InitCombo(lstAll);
            }
            catch (Exception ex)
            {

                MessageEx.ShowInfoMsg(ModelInfo.SoftName + ex.ToString());
            }
        }

        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            try
            {
                // During a change, Enter on cell [0,2] reloads the agreement whose number was
                // typed there.
                if (e.KeyData == Keys.Return)
                {
                    if (this.Operation == 1)
                    {
                        if (this.fpSpread1.ActiveSheet.ActiveCell.Row.Index == 0 && this.fpSpread1.ActiveSheet.ActiveCell.Column.Index == 2)
                        {
                            this.fpSpread1.StopCellEditing();
                            FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;

                            string strxybh = sv.Cells[0, 2].Text.Trim();
                            InitXYXX(strxybh, 1);
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                MessageEx.ShowInfoMsg(ModelInfo.SoftName + ex.ToString());
            }



        }

        private void tsbAddCert_Click(object sender, EventArgs e)
        {
            AddBGXM();
        }

        private void tsbDeleteCert_Click(object sender, EventArgs e)
        {
            try
            {
                // Only change rows, from 7 up to just above WTFWXM, are affected. Row 7 is cleared
                // from column 2 onward instead of removed, so a change row is left for AddBGXM to
                // copy; other rows are removed. All change rows are then renumbered from 1.
                int intRow = 7;
                FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
                if (sv.ActiveCell.Row.Index < intRow)
                {
                    return;
                }
                if (sv.ActiveCell.Row.Index >= sv.Cells["WTFWXM"].Row.Index)
                {
                    return;
                }
                if (sv.ActiveCell.Row.Index == intRow)
                {
                    for (int i = 2; i < sv.ColumnCount; i++)
                    {
                        sv.Cells[sv.ActiveCell.Row.Index, i].Text = string.Empty;
                    }
                }
                else
                {
                    sv.Rows.Remove(sv.ActiveCell.Row.Index, 1);

                }
                for (int i = 7; i < sv.Cells["WTFWXM"].Row.Index; i++)
                {
                    sv.Cells[i, 0].Text = (i - 7 + 1).ToString();
                }
            }
            catch (Exception ex)
            {

                MessageEx.ShowInfoMsg(ModelInfo.SoftName + ex.ToString());
            }

        }

        private void fpSpread1_ComboSelChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
            if (this.Operation == 1)
            {
                // Only combos in change rows, above WTFWXM, take part.
                if (e.Row < sv.Cells["WTFWXM"].Row.Index)
                {
                    // The code chosen in column 1 refills before and after from the old agreement,
                    // using the same mapping as GetBGQNR. Code 06 blanks both.
                    if (sv.Cells[e.Row, 1].Value.ToString() == "01")
                    {
                        sv.Cells[e.Row, 2].Text = this.objProtocolInfoOld.objProInfo.Fwqxq;
                        sv.Cells[e.Row, 3].Text = this.objProtocolInfoOld.objProInfo.Fwqxq;
                    }
                    else if (sv.Cells[e.Row, 1].Value.ToString() == "02")
                    {
                        sv.Cells[e.Row, 2].Text = this.objProtocolInfoOld.objProInfo.Fwqxz;
                        sv.Cells[e.Row, 3].Text = this.objProtocolInfoOld.objProInfo.Fwqxz;
                    }
                    else if (sv.Cells[e.Row, 1].Value.ToString() == "03")
                    {
                        sv.Cells[e.Row, 2].Text = this.objProtocolInfoOld.objProInfo.Htje;
                        sv.Cells[e.Row, 3].Text = this.objProtocolInfoOld.objProInfo.Htje;
                    }
                    else if (sv.Cells[e.Row, 1].Value.ToString() == "04")
                    {
                        sv.Cells[e.Row, 2].Text = this.objProtocolInfoOld.objProInfo.Wtnr;
                        sv.Cells[e.Row, 3].Text = this.objProtocolInfoOld.objProInfo.Wtnr;
                    }
                    else if (sv.Cells[e.Row, 1].Value.ToString() == "05")
                    {
                        sv.Cells[e.Row, 2].Text = this.objProtocolInfoOld.objProInfo.Sftynwwtrtgsjfw;
                        sv.Cells[e.Row, 3].Text = this.objProtocolInfoOld.objProInfo.Sftynwwtrtgsjfw;
                    }
                    else if (sv.Cells[e.Row, 1].Value.ToString() == "06")
                    {
                        sv.Cells[e.Row, 2].Text = "";
                        sv.Cells[e.Row, 3].Text = "";
                    }
                    // After each pick, the service-item section is hidden if no change row has 06.
                    // Otherwise it is shown and filled from the agreement.
                    if (!IsExistFWXM())
                    {
                        // More than three rows between WTFWXM and BLXX means more than one item
                        // row. All item rows but the first are removed; for example, WTFWXM 13 and
                        // BLXX 18 removes rows 16 and 17. Pending deletions are also dropped.
                        if (sv.Cells["BLXX"].Row.Index - sv.Cells["WTFWXM"].Row.Index > 3)
                        {
                            sv.Rows.Remove(sv.Cells["WTFWXM"].Row.Index + 3, sv.Cells["BLXX"].Row.Index - sv.Cells["WTFWXM"].Row.Index - 3);
                        }
                        this.listDelete.Clear();
                        sv.Rows[sv.Cells["WTFWXM"].Row.Index].Visible = false;
                        sv.Rows[sv.Cells["WTFWXM"].Row.Index + 1].Visible = false;
                        sv.Rows[sv.Cells["WTFWXM"].Row.Index + 2].Visible = false;
                    }
                    else
                    {
                        // Items are loaded only when the section was hidden, so picking 06 on a
                        // second row does not load them twice.
                        if (!sv.Rows[sv.Cells["WTFWXM"].Row.Index].Visible)
                        {
                            int linenum = sv.Cells["WTFWXM"].Row.Index + 2;
                            sv.Rows[sv.Cells["WTFWXM"].Row.Index].Visible = true;
                            sv.Rows[sv.Cells["WTFWXM"].Row.Index + 1].Visible = true;
                            sv.Rows[sv.Cells["WTFWXM"].Row.Index + 2].Visible = true;
                            // Item i goes to row linenum + i. The first item uses the section's
                            // existing row, and each later item gets a row from AddFWXM above
                            // BLXX. itemRow and i + linenum are the same row when the section
                            // starts with a single item row.
                            for (int i = 0; i < objProtocolInfoOld.objLstProProjectInfo.Count; i++)
                            {
                                if (i != 0)
                                {
                                    AddFWXM();
                                }
                                int itemRow = sv.Cells["BLXX"].Row.Index - 1;

                                // Locking column 0 marks the row as loaded. GetlstBGRYUpdate and
                                // tsbDeleteFWXM_Click rely on this mark, and the item uuid is kept
                                // in column 0's Tag.
                                sv.Cells[itemRow, 0].Locked = true;
                                sv.Cells[itemRow, 1].Locked = true;
                                sv.Cells[itemRow, 2].Locked = true;
                                sv.Cells[itemRow, 4].Locked = true;
                                sv.Cells[itemRow, 0].Tag = objProtocolInfoOld.objLstProProjectInfo[i].fwxmuuid;
                                sv.Cells[itemRow, 0].BackColor = Color.WhiteSmoke;
                                sv.Cells[itemRow, 1].BackColor = Color.WhiteSmoke;
                                sv.Cells[itemRow, 2].BackColor = Color.WhiteSmoke;
                                sv.Cells[itemRow, 4].BackColor = Color.WhiteSmoke;



                                // Column 2 keeps the comma-separated item codes in its Tag and
                                // their names as text. Single throws if a code is missing from the
                                // code list or appears in it more than once.
                                sv.Cells[i + linenum, 2].Tag = objProtocolInfoOld.objLstProProjectInfo[i].fwxm;
                                string[] fwxm = objProtocolInfoOld.objLstProProjectInfo[i].fwxm.Split(',');
                                string str = string.Empty;
                                for (int k = 0; k < fwxm.Length; k++)
                                {
                                    str = str + lstWTXMLX.Single(o => o.StrCode == fwxm[k]).StrName + ",";
                                }

                                // The trailing comma is dropped; for example, "A,B," becomes
                                // "A,B".
                                sv.Cells[i + linenum, 2].Text = str.EndsWith(",") ? str.Substring(0, str.Length - 1) : str;
                                sv.Cells[i + linenum, 3].Tag = objProtocolInfoOld.objLstProProjectInfo[i].wtfwry;
                                string[] ryxh = objProtocolInfoOld.objLstProProjectInfo[i].wtfwry.Split(',');
                                string strry = string.Empty;
                                for (int k = 0; k < ryxh.Length; k++)
                                {
                                    // Staff ids are resolved against lstPersonInfo, which GetRY
                                    // fills when the form is shown. An id with no matching person
                                    // is left out of the shown names.
                                    PersonInfo ry = lstPersonInfo.FirstOrDefault(o => o.ryxh == ryxh[k]);
                                    if (ry != null)
                                    {
                                        strry = strry + ry.XM + ",";
                                    }
                                }
                                sv.Cells[i + linenum, 3].Text = strry.EndsWith(",") ? strry.Substring(0, strry.Length - 1) : strry;
                                // The staff after the change (column 5) starts equal to the staff before it, so an
                                // untouched loaded row is submitted with its staff unchanged.
                                sv.Cells[i + linenum, 5].Tag = sv.Cells[i + linenum, 3].Tag;
                                sv.Cells[i + linenum, 5].Text = sv.Cells[i + linenum, 3].Text;
                            }

                        }
                    }
                }
            }
        }

        private bool IsExistFWXM()
        {
            FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
            // Rows whose code cell is empty are skipped, and the first 06 found returns true.
            for (int i = 7; i < sv.Cells["WTFWXM"].Row.Index; i++)
            {
                if (sv.Cells[i, 1].Value != null)
                {
                    if (sv.Cells[i, 1].Value.ToString() == "06")
                    {
                        return true;
                    }
                }

            }
            return false;
        }

        private void tsbAddFWXM_Click(object sender, EventArgs e)
        {
            AddFWXM();
            FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
            int newRow = sv.Cells["BLXX"].Row.Index - 1;
            // Every cell of the new row is unlocked and made transparent, so column 0 is unlocked
            // and GetlstBGRYUpdate treats the row as new. Columns 2 and 3 are then relocked; for
            // new rows, items and staff are chosen through the pickers in columns 4 and 5.
            for (int i = 0; i < sv.ColumnCount; i++)
            {
                sv.Cells[newRow, i].Locked = false;
                sv.Cells[newRow, i].BackColor = Color.Transparent;
            }
            sv.Cells[newRow, 3].Locked = true;
            sv.Cells[newRow, 2].Locked = true;
            sv.Cells[newRow, 3].BackColor = Color.WhiteSmoke;
            sv.Cells[newRow, 2].BackColor = Color.WhiteSmoke;
        }

        private void frmTPS_ProChangeEnd_Shown(object sender, EventArgs e)
        {
            try
            {
                // A failed lookup, an exception or an empty JGXH disables the toolbar and the
                // grid, so nothing can be loaded or submitted.
                if (!GetJGXH())
                {
                    
                    MessageEx.ShowInfoMsg(ModelInfo.SoftName + "纳税人未进行涉税专业机构实名信息采集");
                    this.toolStrip1.Enabled = false;
                    this.fpSpread1.Enabled = false;
                    return;
                }
            }
            catch (Exception)
            {

                MessageEx.ShowInfoMsg(ModelInfo.SoftName + "纳税人未进行涉税专业机构实名信息采集");
                this.toolStrip1.Enabled = false;
                this.fpSpread1.Enabled = false;
                return;
            }
            if (JGXH == string.Empty)
            {
                MessageEx.ShowInfoMsg(ModelInfo.SoftName + "纳税人未进行涉税专业机构实名信息采集");
                this.toolStrip1.Enabled = false;
                this.fpSpread1.Enabled = false;
            }
            else
            {
                // Staff is loaded only after the sequence number is known, because the staff query
                // is built from it.
                GetRY();
            }

        }

        private void tsbDeleteFWXM_Click(object sender, EventArgs e)
        {
            try
            {
                FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
                if (!sv.Cells["WTFWXM"].Row.Visible)
                {
                    return;
                }
                // Only item rows, from WTFWXM + 2 up to just above BLXX, can be deleted, and only
                // while the section is shown.
                int intRow = sv.Cells["WTFWXM"].Row.Index + 2;
                if (sv.ActiveCell.Row.Index < intRow)
                {
                    return;
                }
                if (sv.ActiveCell.Row.Index >= sv.Cells["BLXX"].Row.Index)
                {
                    return;
                }
                if (sv.ActiveCell.Row.Index == intRow)
                {
                    // A locked column 0 means the row came from the agreement, so its uuid and
                    // before-values are queued in listDelete for the next change submit.
                    if (sv.Cells[sv.ActiveCell.Row.Index, 0].Locked)
                    {
                        this.listDelete.Add(new BGRY() 
                        { 
                            ywtfwryuuid = sv.Cells[sv.ActiveCell.Row.Index, 0].Tag.ToString(),
                            rybgqnr = sv.Cells[sv.ActiveCell.Row.Index, 3].Tag.ToString(),
                            xmbgqnr = sv.Cells[sv.ActiveCell.Row.Index, 2].Tag.ToString()
                        });
                    }
                    // The first item row is reset instead of removed, so AddFWXM still has an item
                    // row to copy. It becomes an editable new row: columns 2 and 3 locked, and a
                    // fresh category combo set below.
                    for (int i = 0; i < sv.ColumnCount; i++)
                    {
                        sv.Cells[sv.ActiveCell.Row.Index, i].Text = "";
                        sv.Cells[sv.ActiveCell.Row.Index, i].Tag = "";
                        sv.Cells[sv.ActiveCell.Row.Index, i].Locked = false;
                        sv.Cells[sv.ActiveCell.Row.Index, i].BackColor = Color.Transparent;

                    }
                    sv.Cells[sv.ActiveCell.Row.Index, 3].Locked = true;
                    sv.Cells[sv.ActiveCell.Row.Index, 2].Locked = true;
                    sv.Cells[sv.ActiveCell.Row.Index, 3].BackColor = Color.WhiteSmoke;
                    sv.Cells[sv.ActiveCell.Row.Index, 2].BackColor = Color.WhiteSmoke;
                    List<SelectEntity> lstAll = lstWTXMLX.FindAll(o => o.StrCode.EndsWith("0000"));
                    sv.Cells[sv.Cells["BLXX"].Row.Index - 1, 0].CellType = FpSpreadCellTypeOp.InitCombo(lstAll);

                }
                else
                {
                    if (sv.Cells[sv.ActiveCell.Row.Index, 0].Locked)
                    {
                        this.listDelete.Add(new BGRY()
                        {
                            ywtfwryuuid = sv.Cells[sv.ActiveCell.Row.Index, 0].Tag.ToString(),
                            rybgqnr = sv.Cells[sv.ActiveCell.Row.Index, 3].Tag.ToString(),
                            xmbgqnr = sv.Cells[sv.ActiveCell.Row.Index, 2].Tag.ToString()
                        });
                    }
                    // Any later item row is removed outright after its deletion has been queued.
                    sv.Rows.Remove(sv.ActiveCell.Row.Index, 1);

                }
            }
            catch (Exception ex)
            {

                MessageEx.ShowInfoMsg(ModelInfo.SoftName + ex.ToString());
            }
        }

        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            try
            {
                if (this.Operation == 1)
                {
                    // Ends editing so the changed cell's value can be read below.
                    this.fpSpread1.StopCellEditing();
                    FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
                    int line2 = sv.Cells["WTFWXM"].Row.Index + 2;
                    int line5 = sv.Cells["BLXX"].Row.Index - 1;
                    // A category picked in column 0 of an item row fills column 1 with its
                    // subcategories: codes sharing its first two digits and ending in 00 but not
                    // 0000. For example, 120000 would offer 120100 but not 120000 or 120101. With
                    // none, column 1 becomes plain text.
                    if (e.Row >= line2 && e.Row <= line5 && e.Column == 0)
                    {
                        List<SelectEntity> lstBKHY1 = lstWTXMLX.FindAll(o => o.StrCode.StartsWith(sv.Cells[e.Row, 0].Value.ToString().Substring(0, 2)) && o.StrCode.EndsWith("00") && !o.StrCode.EndsWith("0000"));
                        if (lstBKHY1 != null && lstBKHY1.Count != 0)
                        {
                            sv.Cells[e.Row, 1].CellType = FpSpreadCellTypeOp.InitCombo(lstBKHY1);
                            sv.Cells[e.Row, 4].CellType = new TextCellType();
                        }
                        else
                        {
                            sv.Cells[e.Row, 1].CellType = new TextCellType();
                            sv.Cells[e.Row, 4].CellType = new TextCellType();
                        }
                    }
                    // A change in column 1 stops if column 2 has no value. Otherwise column 3
                    // becomes plain text when no code shares the first four digits of column 2's
                    // value.
                    if (e.Row >= line2 && e.Row <= line5 && e.Column == 1)
                    {
                        if (sv.Cells[e.Row, 2].Value == null)
                        {
                            return;
                        }
                        List<SelectEntity> lstBKHY1 = lstWTXMLX.FindAll(o => o.StrCode.StartsWith(sv.Cells[e.Row, 2].Value.ToString().Substring(0, 4)) && !o.StrCode.EndsWith("0000"));
                        if (lstBKHY1 != null && lstBKHY1.Count != 0)
                        {

                        }
                        else
                        {
                            sv.Cells[e.Row, 3].CellType = new TextCellType();
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                MessageEx.ShowInfoMsg(ModelInfo.SoftName + ex.ToString());
            }
        }

        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            try
            {
                if (this.Operation == 1)
                {
                    FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
                    int line2 = sv.Cells["WTFWXM"].Row.Index + 2;
                    int line5 = sv.Cells["BLXX"].Row.Index - 1;
                    // Clicking column 4 of an item row offers the items under the row's
                    // subcategory: codes sharing its first four digits and not ending in 00.
                    if (e.Row >= line2 && e.Row <= line5 && e.Column == 4)
                    {
                        if (sv.Cells[e.Row, 1].Value == null) return;
                        List<SelectEntity> lstBKHY1 = lstWTXMLX.FindAll(O => !O.StrCode.EndsWith("00") && O.StrCode.StartsWith(sv.Cells[e.Row, 1].Value.ToString().Substring(0, 4)));
                        frmJTXM childfrm = new frmJTXM();
                        childfrm.lstAll = lstBKHY1;

                        // Codes already in the cell's Tag are preselected, and empty parts of the
                        // split are skipped. Single throws for a code that is not in the list, and
                        // the exception is shown.
                        if (sv.Cells[e.Row,e.Column].Tag != null)
                        {

                            foreach (string item in sv.Cells[e.Row, e.Column].Tag.ToString().Split(','))
                            {
                                if (item.Length==0)
                                {
                                    continue;
                                }
                                childfrm.lstSelect.Add(lstWTXMLX.Single(O => O.StrCode == item));
                            }
                        }
                        // No picker opens when the subcategory has no items.
                        if (lstBKHY1 == null || lstBKHY1.Count == 0) 
                        {
                            return;
                        }                   

                        // The dialog's top-left corner is placed at the centre of the primary
                        // screen.
                        childfrm.StartPosition = FormStartPosition.Manual;
                        int xx = SystemInformation.PrimaryMonitorSize.Width;
                        int yy = SystemInformation.PrimaryMonitorSize.Height;
                        childfrm.Location = new Point(xx / 2, yy / 2);
                        childfrm.ShowDialog();
                        // On OK, names go to Text and codes to Tag, comma-joined in the same
                        // order; two picks give "n1,n2" and "c1,c2".
                        if (childfrm.DialogResult == DialogResult.OK)
                        {
                            string name = string.Empty;
                            string code = string.Empty;
                            foreach (var item in childfrm.lstSelect)
                            {
                                name = name + item.StrName + ",";
                                code = code + item.StrCode + ",";
                            }
                            name = name.EndsWith(",") ? name.Substring(0, name.Length - 1) : name;
                            code = code.EndsWith(",") ? code.Substring(0, code.Length - 1) : code;
                            this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = name;
                            this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = code;
                        }
                    }
                    if (e.Row >= line2 && e.Row <= line5 && e.Column == 5)
                    {
                        // Column 5 opens the staff picker with the loaded staff, the cell's
                        // current names and its ids (an empty string if the Tag is null). On OK,
                        // the returned names and ids are written back.
                        frmRY childFrm = new frmRY(this.lstPersonInfo, this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text, this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag == null ? "" : this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag.ToString(), JGXH);
                        childFrm.StartPosition = FormStartPosition.Manual;
                        int xx = SystemInformation.PrimaryMonitorSize.Width;
                        int yy = SystemInformation.PrimaryMonitorSize.Height;
                        childFrm.Location = new Point(xx / 2, yy / 2);
                        childFrm.ShowDialog();
                        if (childFrm.DialogResult == DialogResult.OK)
                        {
                            this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = childFrm.RetName;
                            this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = childFrm.RetXH.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                MessageEx.ShowInfoMsg(ModelInfo.SoftName + ex.ToString());
            }
        }
        /// <summary>
        /// 询问人员信息
        /// </summary>
        private void GetRY()
        {
            // The same pair of posts as the other queries. On failure the message is shown and
            // lstPersonInfo keeps its earlier contents, which are empty on first load.
            string strInfoc = YWXMLGather.CX_Person(JGXH);
            JResult result = SoapRequestAndResponseNew.DealApplyReturn(SoapRequestAndResponseNew.PostApplyNotice(strInfoc, "SJJZ.SF.QUERYSSJGRYXXFORDZSWJ", "GetApply", "", "", "1"));
            if (result.Flag == Pelbevio.eTax.Common.Http4J.EnumJFlag.False)
            {
                MessageEx.ShowInfoMsg(result.Value);
                return;
            }
            JResult jrRetd = SoapRequestAndResponseNew.DealSlReturn(SoapRequestAndResponseNew.PostApplyNotice(strInfoc, "C00.TY.JGCX.fkjgcx", "GetSlJG", result.Value, "", "1"));
            if (jrRetd.Flag == Pelbevio.eTax.Common.Http4J.EnumJFlag.False)
            {
                MessageEx.ShowInfoMsg(jrRetd.Value);
                return;
            }

            // Replaces the whole staff list. The combo handler and the staff picker read it later.
            this.lstPersonInfo = DealWithResponse.RetRY_CX(jrRetd.Value);

        }





    }
}
