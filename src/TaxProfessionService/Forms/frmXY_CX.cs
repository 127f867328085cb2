/*
 * Looks up service agreements for one registration number and lets the user pick or act on one of
 * them. The constructor stores that number and a mode. Load opens a spread template and shows the
 * buttons for that mode. Shown then runs two chained requests and fills the sheet from row 2 on.
 * The agreement number in column 1 of a row leaves the form only through the two public callbacks,
 * which the caller assigns before showing the form.
 */
#region

using System;
using System.IO;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Fpyy.ClassLib;
using Pelbevio.eTax.TaxProfessionService.Model;

#endregion

namespace Pelbevio.eTax.TaxProfessionService.Forms
{
    /// <summary>
    /// 委托协议查询
    /// </summary>
    public partial class frmXY_CX : Form
    {
        /// <summary>
        /// Mode chosen by the caller: 0 shows confirm and cancel; any other value hides confirm and
        /// shows change and end beside cancel.
        /// </summary>
        private int Operation;
        /// <summary>
        /// Registration number used as the filter value in the agreement query.
        /// </summary>
        private string JGXH;

        /// <summary>
        /// Receives the agreement number of the confirmed row; if it is null, confirm still closes
        /// with OK but passes nothing on.
        /// </summary>
        public GetXYHandler1 objGetXYHandler1;

        /// <summary>
        /// Receives an agreement number plus 1 or 2, either from the view buttons in columns 10 and
        /// 11 or from the change and end buttons.
        /// </summary>
        public GetXYHandler2 objGetXYHandler2;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="JGXH"></param>
        /// <param name="Operation"></param>
        public frmXY_CX(string JGXH, int Operation)
        {
            this.JGXH = JGXH;
            this.Operation = Operation;
            InitializeComponent();
        }

        private void frmXY_CX_Load(object sender, EventArgs e)
        {
            // The header rows and the column order that ShowFP and the click handlers index into
            // come from this XML template under the startup folder.
            string strSpreadPath = Path.Combine(
                Application.StartupPath + "\\TaxProfessionService\\BBBY", "XYCX.xml");
            fpSpread1.Open(strSpreadPath);
            SheetView objSheetView = fpSpread1.ActiveSheet;

            // The two tests together cover every mode value, so exactly one button set is visible
            // besides cancel.
            if (Operation == 0)
            {
                tsbChange.Visible = false;
                tsbEnd.Visible = false;
            }

            if (Operation != 0)
            {
                tsbSure.Visible = false;
                tsbChange.Visible = true;
                tsbEnd.Visible = true;
            }
        }

        private void frmXY_CX_Shown(object sender, EventArgs e)
        {
            // Shown fires after the form is first displayed, so the window is already visible
            // while the requests run.
            GetXY();
        }

        /// <summary>
        /// 获取协议
        /// </summary>
        private void GetXY()
        {
            try
            {
                string nsrsbh = PublicInfo.Sys_Comp.NSRSBH;

                string strXml = string.Format(@"select t.wtxyxxcjbh,t.wtrsf,t.wtrtyshxydm,t.wtrmc,t.strsf,t.strmc,t.strtyshxydm,t.fwqxq,t.fwqxz,t.sszyfwxyzxqk_dm,'','','','','','','','','','','','','','','',''  from HX_SF.SF_SSZYFWXYXXB@ZHPT_75  t  where t.strdjxh = '{0}'and t.sszyfwxyzxqk_dm='01'", JGXH);

                // The value returned by this first request becomes a parameter of the second one.
                // A False flag at either step shows the returned text and leaves the sheet as the
                // template.
                JResult objNewResult =
                    SoapRequestAndResponseNew.DealApplyReturn(
                        SoapRequestAndResponseNew.PostApplyNotice(strXml, 
                        "SJJZ.TY.CXJK26_BD.Commom", "GetApply", "", "", "1"));

                if ((EnumJFlag)objNewResult.Flag == EnumJFlag.False)
                {
                    MessageEx.ShowInfoMsg(objNewResult.Value);
                    return;
                }

                JResult objResult =
                    SoapRequestAndResponseNew.DealSlReturn(
                        SoapRequestAndResponseNew.PostApplyNotice(strXml, 
                        "C00.TY.JGCX.fkjgcx", "GetSlJG", objNewResult.Value, "", "1"));

                if ((EnumJFlag)objResult.Flag == EnumJFlag.False)
                {
                    MessageEx.ShowInfoMsg(objResult.Value);
                    return;
                }

                // An empty list writes no rows, and the template rows stay blank.
                System.Collections.Generic.List<ProInfo> lst = DealWithResponse.RetXYList_CX(objResult.Value);
                ShowFP(lst);
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown inside ShowFP, ends up here with the
                // software name as a prefix.
                MessageEx.ShowInfoMsg(ModelInfo.SoftName + ex.ToString());
            }
        }

        /// <summary>
        /// Form上加载数据
        /// </summary>
        /// <param name="lst"></param>
        private void ShowFP(System.Collections.Generic.List<ProInfo> lst)
        {
            SheetView objSheetView = fpSpread1.ActiveSheet;

            // Row 2 already exists in the template, so the first record is written there and each
            // later record first appends a row. For three records AddRow runs twice and the data
            // fills rows 2, 3 and 4; column 0 gets the 1-based sequence 1, 2, 3.
            for (int i = 0; i < lst.Count; i++)
            {
                if (i != 0)
                {
                    AddRow();
                }

                objSheetView.Cells[i + 2, 0].Text = (i + 1).ToString();
                objSheetView.Cells[i + 2, 1].Text = lst[i].Wtxyxxcjbh;
                // A region code starting with "23" shows a fixed province name and any other code
                // leaves the cell empty; a null code throws and is reported by GetXY's catch.
                objSheetView.Cells[i + 2, 2].Text = lst[i].WtrxzqhDm.StartsWith("23") ? "黑龙江省" : "";
                objSheetView.Cells[i + 2, 3].Text = lst[i].Wtrtyshxydm;
                objSheetView.Cells[i + 2, 4].Text = lst[i].Wtrmc;
                objSheetView.Cells[i + 2, 5].Text = lst[i].StrxzqhDm.StartsWith("23") ? "黑龙江省" : "";
                objSheetView.Cells[i + 2, 6].Text = lst[i].Strtyshxydm;
                objSheetView.Cells[i + 2, 7].Text = lst[i].Strmc;
                objSheetView.Cells[i + 2, 8].Text = lst[i].Fwqxq;
                objSheetView.Cells[i + 2, 9].Text = lst[i].Fwqxz;
            }
        }

        /// <summary>
        /// 增加一行数据
        /// </summary>
        private void AddRow()
        {
            try
            {
                fpSpread1.StopCellEditing();//单元格退出编辑状态
                SheetView objSheetView = fpSpread1.ActiveSheet;
                // The new last row copies the cells of the row above across all columns and is
                // then emptied and locked. It keeps that row's formatting but has no text and
                // cannot be edited.
                objSheetView.AddRows(objSheetView.Rows.Count, 1);//增加一行

                //复制行数据
                objSheetView.CopyRange(objSheetView.Rows.Count - 2,
                    0, objSheetView.Rows.Count - 1, 0, 1, objSheetView.ColumnCount, false);

                //改变单元格的值
                for (int i = 0; i < objSheetView.ColumnCount; i++)
                {
                    objSheetView.Cells[objSheetView.Rows.Count - 1, i].Text = "";
                    objSheetView.Cells[objSheetView.Rows.Count - 1, i].Locked = true;
                }
            }
            catch (Exception ex)
            {
                MessageEx.ShowInfoMsg(ModelInfo.SoftName + ex.ToString());
            }
        }

        private void tsbSure_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();//单元格退出编辑状态
            SheetView objSheetView = fpSpread1.ActiveSheet;

            // Rows 0 and 1 are header rows below index 2, so an active cell there closes with
            // Cancel instead of passing a number on.
            if (objSheetView.ActiveCell.Row.Index >= 2 && objSheetView.ActiveCell.Row.Index < objSheetView.Rows.Count)
            {
                if (objGetXYHandler1 != null)
                {
                    objGetXYHandler1(objSheetView.Cells[objSheetView.ActiveCell.Row.Index, 1].Text);
                }

                DialogResult = DialogResult.OK;

                Close();
            }
            else
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        private void tsbCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void fpSpread1_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            fpSpread1.StopCellEditing();//单元格退出编辑状态
            SheetView objSheetView = fpSpread1.ActiveSheet;

            // Column 10 passes 1 and column 11 passes 2, together with that row's agreement
            // number; clicks in other columns do nothing.
            if (e.Column == 10) //点击 税源地查看
            {
                if (objGetXYHandler2 != null)
                {
                    objGetXYHandler2(objSheetView.Cells[e.Row, 1].Text, 1);
                }
            }
            else if (e.Column == 11) //点击 征税地查看
            {
                if (objGetXYHandler2 != null)
                {
                    objGetXYHandler2(objSheetView.Cells[e.Row, 1].Text, 2);
                }
            }
        }

        private void tsbChange_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();//单元格退出编辑状态
            SheetView objSheetView = fpSpread1.ActiveSheet;

            // This reads whatever row is active and sets OK only when a callback is assigned;
            // otherwise the form just closes.
            if (objGetXYHandler2 != null)
            {
                objGetXYHandler2(objSheetView.Cells[objSheetView.ActiveCell.Row.Index, 1].Text, 1);
                DialogResult = DialogResult.OK;
            }
            Close();
        }

        private void tsbEnd_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();//单元格退出编辑状态
            SheetView objSheetView = fpSpread1.ActiveSheet;

            // Works like change but passes 2 as the second argument.
            if (objGetXYHandler2 != null)
            {
                objGetXYHandler2(objSheetView.Cells[objSheetView.ActiveCell.Row.Index, 1].Text, 2);
                DialogResult = DialogResult.OK;
            }
            Close();
        }
    }

    public delegate void GetXYHandler1(string strXYBH);

    /// <summary>
    /// The int argument carries 1 or 2, as set by the view, change and end buttons.
    /// </summary>
    public delegate void GetXYHandler2(string strXYBH, int Operation);
}
