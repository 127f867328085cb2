/*
 * Event handlers for a spreadsheet form that records lost or damaged invoices. fpSpread1 holds
 * detail rows from index 4 to RowCount - 7 and a six-row footer whose fields are read by offset
 * from the sheet end; fpSpread2 lists the supporting documents. The row helpers keep that layout:
 * they insert a row above the footer, copy the neighbouring row into it and blank the shifted one.
 * The location methods set the cj_count fields from heading text, and the numbered row helpers
 * must call them first. The upload button writes a status to column 7 and a stored name to column
 * 10 of fpSpread2. The save handler then checks both sheets, builds an attachment XML fragment and
 * the header and detail models, and passes them to a modal detail dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win;
using System.Collections.Generic;
using System.Xml;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;


namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_FP_GS : Form
    {
        private IContainer components = null;

        /// <summary>
        /// Row index of the first column-0 cell reading 发票缴销申请明细, set by location(); it stays 0
        /// until a match is found. AddNumberedLine, DeleteLinePTFPJCCX1 and toolStripButton1_Click
        /// all treat cj_count + 2 as the first editable row.
        /// </summary>
        private int cj_count = 0;
        /// <summary>
        /// Row index of the first column-0 cell reading "* 合同开具金额", set by location1(); AddUnitLine
        /// sets row heights from cj_count1 + 2 downward.
        /// </summary>
        private int cj_count1 = 0;//(增加表单1)
        /// <summary>
        /// Row index of the first column-1 cell reading 应税劳务, set by location2(); it keeps its
        /// earlier value when no cell matches.
        /// </summary>
        private int cj_count2 = 0;//(增加表单2)

        private string ls_wcjycsh = "";
        private string ls_xhqh_mc = "";
        private string ls_xhqh_dm = "";
        private string ls_jdxz_mc = "";
        private string ls_jdxz_dm = "";
        /// <summary>
        /// Set to "Y" by the save handler when any attachment row is marked uploaded, and handed to
        /// the detail dialog. Nothing here resets it, so it stays "Y" for later saves from the same
        /// form instance.
        /// </summary>
        private string ls_sfscbz = "";
        private string ls_hydm = "";
        private string ls_jyfs = "";
        /// <summary>
        /// Inner XML of the attachment grid, written each time an uploaded row is filled in the
        /// save handler and handed to the detail dialog; like ls_sfscbz it keeps its value between
        /// saves.
        /// </summary>
        private string ls_xml = "";
        private string ls_ycts = "";
        private string ls_dalneren_bs = "";

        private string cs_bsr_zjhm = "";
        private string cs_bsr_zjlx = "";
        private string cs_bsrxm = "";

        #region 窗体初始化
        /// <summary>
        /// 窗体初始化
        /// </summary>
        public frmSX_FP_GS()
        {
            InitializeComponent();
        }
        #endregion

        #region 窗体装载事件
        /// <summary>
        /// 窗体装载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSX_FP_GS_Shown(object sender, EventArgs e)
        {
            // Any exception while loading only closes the wait form; no message is shown and the
            // toolbar buttons keep their current state.
            try
            {
                WaitFormService.CreateWaitForm();
                var sys_Comp = PublicInfo.Sys_Comp;
                //取得当前执行程序路径
                string strPath = Application.StartupPath + @"\TaxManagement\BBBY\FP";
                //加载xml表格文件
                fpSpread1.Open(System.IO.Path.Combine(strPath, "SSSX_FPGS.xml"));
                // The attachment sheet comes from the same folder; fpSpread2 has one row per
                // supporting document, and the save handler reads its status from column 7.
                string strPath1 = Application.StartupPath + @"\TaxManagement\BBBY\FP";
                string strPath2 = System.IO.Path.Combine(strPath1, "SSSX_FPGS_FJZL.xml");
                fpSpread2.Open(strPath2);
                // Only a taxpayer status code of "03" lets the form be filled; any other value
                // disables add, delete and save and returns before LoadFormData runs.
                if (sys_Comp.FxNsrztDm != "03")
                {
                    // Closed here because the return below skips the close that follows
                    // LoadFormData.
                    WaitFormService.CloseWaitForm();
                    MessageEx.ShowWarnMsg(@"系统提示：
纳税人状态为非正常或注销户，不能操作！");
                    tsbAddLine.Enabled = false;
                    tsbDeleteLine.Enabled = false;
                    tsbSave.Enabled = false;
                    return;
                }




                LoadFormData();
                WaitFormService.CloseWaitForm();
                // The reminder is shown on every successful load, after the wait form is closed.
                MessageEx.ShowInfoMsg("挂失声明中应写明挂失发票纳税人名称、纳税人识别号、发票种类、发票号码等相关情况并声明作废。"
                    + "挂失声明应在地市级（含地市级）以上发行的非娱乐性报刊、杂志，或者税务机关根据有关规定要求的媒体上发布。"
                    + "增值税专用发票的挂失声明在《中国税务报》刊登。");
            }
            catch
            {
                WaitFormService.CloseWaitForm();
            }
        }
        #endregion

        #region 增加行
        /// <summary>
        /// 增加行（普通发票）
        /// </summary>
        private void AddLinePTFPJCCX()
        {
            //将fpsread赋值给sv
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            //关闭编辑模式
            this.fpSpread1.StopCellEditing();
            //添加行，第一个参数表示在第几行添加，第二个参数表示增加几行
            sv.AddRows(sv.RowCount - 7, 1);
            //复制行，第一个参数是源行首的行坐标，第二个参数是源行首的列坐标，
            //第三个参数是目标行首的行坐标，第四个参数是目标行首的列坐标，
            //第五个参数是复制的行数，第六个参数是复制的列数，
            //第七个参数表示是否复制样式(true:复制，false:不复制)
            sv.CopyRange(sv.RowCount - 7, 0, sv.RowCount - 8, 0, 1, sv.ColumnCount, false);
            // Traced with RowCount 12 before the call: the blank row goes in at index 5 and
            // RowCount becomes 13. CopyRange copies the old row 5, now at 6, into index 5, and
            // this loop blanks row 6 = RowCount - 7. The emptied row ends up directly above the
            // six footer rows, as the last row the save handler reads as detail.
            for (int i = 0; i <= sv.ColumnCount - 1; i++)
            {
                // Column 5 keeps its text, so the emptied row shows the same unit as the row
                // above. Only Text is reset, and any Tag values on this row are left as they were.
                if (i != 5)
                {
                    sv.Cells[sv.RowCount - 7, i].Text = "";
                }

            }
            //设置行高
            for (int i = 4; i <= this.fpSpread1.ActiveSheet.RowCount - 2; i++)
            {
                // Heights are set from the first detail row 4 down to RowCount - 2, so the last
                // footer row keeps its own height.
                sv.Cells[i, 0].Row.Height = 29;
            }
        }

        /// <summary>
        /// 增加行（普通发票）
        /// </summary>
        private void AddLineAtRow(int row)
        {
            //将fpsread赋值给sv
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            //关闭编辑模式
            this.fpSpread1.StopCellEditing();
            //添加行，第一个参数表示在第几行添加，第二个参数表示增加几行
            sv.AddRows(sv.RowCount - 1, 1);
            //复制行，第一个参数是源行首的行坐标，第二个参数是源行首的列坐标，
            //第三个参数是目标行首的行坐标，第四个参数是目标行首的列坐标，
            //第五个参数是复制的行数，第六个参数是复制的列数，
            //第七个参数表示是否复制样式(true:复制，false:不复制)
            sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
            // Same copy-then-blank steps as AddLinePTFPJCCX, but the insertion comes before the
            // last row, so the emptied row becomes the new last row at RowCount - 1.
            for (int i = 0; i <= sv.ColumnCount - 1; i++)
            {
                if (i != 5)
                {
                    sv.Cells[sv.RowCount - 1, i].Text = "";
                }

            }
            //设置行高
            for (int i = row; i <= this.fpSpread1.ActiveSheet.RowCount - 1; i++)
            {
                // Every row from the given index to the end gets height 29; an index past the end
                // changes nothing.
                sv.Cells[i, 0].Row.Height = 29;
            }
        }

        /// <summary>
        /// 增加行（货物运输业增值税专用发票）
        /// </summary>
        private void AddNumberedLine()
        {
            // The three lookups refresh cj_count, cj_count1 and cj_count2 from the current sheet
            // text; the numbering loop below depends on cj_count.
            location();
            location1();
            location2();
            //将fpsread赋值给sv
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            //关闭编辑模式
            this.fpSpread1.StopCellEditing();
            //添加行，第一个参数表示在第几行添加，第二个参数表示增加几行
            sv.AddRows(sv.RowCount - 3, 1);
            //复制行，第一个参数是源行首的行坐标，第二个参数是源行首的列坐标，
            //第三个参数是目标行首的行坐标，第四个参数是目标行首的列坐标，
            //第五个参数是复制的行数，第六个参数是复制的列数，
            //第七个参数表示是否复制样式(true:复制，false:不复制)
            sv.CopyRange(sv.RowCount - 3, 0, sv.RowCount - 4, 0, 1, sv.ColumnCount, false);
            // Here the row is inserted before the last three rows, and every column, column 5
            // included, is blanked on the shifted row at RowCount - 3.
            for (int i = 0; i <= sv.ColumnCount - 1; i++)
            {
                sv.Cells[sv.RowCount - 3, i].Text = "";
            }
            //设置行高
            for (int i = cj_count + 2; i <= sv.RowCount - 3; i++)
            {
                sv.Cells[i, 0].Row.Height = 29;
                // Rows are numbered from 1, starting two rows below the heading. With cj_count 10,
                // row 12 gets "1", row 13 gets "2", and so on through RowCount - 3, so the new row
                // takes the next number.
                fpSpread1.ActiveSheet.Cells[i, 0].Text = Convert.ToString(i - cj_count - 1);
            }
        }

        /// <summary>
        /// 增加行（收费公路通行费增值税电子普通发票）
        /// </summary>
        private void AddUnitLine()
        {
            // Only cj_count1 is refreshed, because only the height loop below uses a looked-up
            // row.
            location1();
            //将fpsread赋值给sv
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            //关闭编辑模式
            this.fpSpread1.StopCellEditing();
            //添加行，第一个参数表示在第几行添加，第二个参数表示增加几行
            sv.AddRows(sv.RowCount - 1, 1);
            //复制行，第一个参数是源行首的行坐标，第二个参数是源行首的列坐标，
            //第三个参数是目标行首的行坐标，第四个参数是目标行首的列坐标，
            //第五个参数是复制的行数，第六个参数是复制的列数，
            //第七个参数表示是否复制样式(true:复制，false:不复制)
            sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
            for (int i = 0; i <= sv.ColumnCount - 1; i++)
            {
                // The new last row gets "份" in column 1 as its default, and every other column is
                // blank.
                if (i == 1)
                {
                    sv.Cells[sv.RowCount - 1, i].Text = "份";
                }
                else
                {

                    sv.Cells[sv.RowCount - 1, i].Text = "";
                }
            }
            //设置行高
            for (int i = cj_count1 + 2; i <= sv.RowCount - 1; i++)
            {
                sv.Cells[i, 0].Row.Height = 29;
            }
        }
        #endregion

        #region 删除行
        /// <summary>
        /// 删除行（普通发票）
        /// </summary>
        private void DeleteLinePTFPJCCX()
        {
            location();
            location2();
            location1();
            // Ending edit mode commits any open editor before the active cell's row is read.
            this.fpSpread1.StopCellEditing();
            //将fpsread赋值给spv
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            //当前表格行数大于13时才允许删除，因为要保证至少留8行可供数据填写
            if (fpSpread1.ActiveSheet.RowCount > 13)
            {
                //删除行必须是行开发的区域内的行
                if (sv.ActiveCell.Row.Index >= 9 & sv.ActiveCell.Row.Index <= fpSpread1.ActiveSheet.RowCount - 7)
                {
                    //保证至少留下8行可供数据填写
                    if (sv.RowCount > 11)
                    {
                        // Removal needs RowCount above 13 and an active row from 9 to RowCount -
                        // 7. With RowCount 16, only row 9 qualifies; with RowCount 14, no row
                        // does. Every other case shows the same cannot-delete message. These
                        // checks use fixed indexes, not the looked-up counts.
                        sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                    }
                    else
                    {
                        Common.Utility.MessageEx.ShowOkMsg(@"系统提示：
这一行不能删除！");
                    }
                }
                else
                {
                    Common.Utility.MessageEx.ShowOkMsg(@"系统提示：
这一行不能删除！");
                }
            }
            else
            {
                Common.Utility.MessageEx.ShowOkMsg(@"系统提示：
这一行不能删除！");
            }


        }

        /// <summary>
        /// 删除行（货物运输业增值税专用发票）
        /// </summary>
        private void DeleteLinePTFPJCCX1()
        {
            location();
            location2();
            location1();
            this.fpSpread1.StopCellEditing();
            //将fpsread赋值给spv
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            //删除行必须是行开发的区域内的行
            if (sv.ActiveCell.Row.Index >= cj_count + 2 && sv.ActiveCell.Row.Index < sv.RowCount - 3)
            {
                if (sv.RowCount > sv.RowCount - 3)
                {
                    // Only rows from cj_count + 2 through RowCount - 4 can be removed, so the row
                    // at RowCount - 3 and the two rows below it always stay.
                    sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                }
                else
                {
                    Common.Utility.MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
                    return;
                }
                //重新编号
                for (int i = cj_count + 2; i <= sv.RowCount - 3; i++)
                {
                    // After a removal, the remaining rows are renumbered from 1 so the sequence
                    // has no gap; with cj_count 10 and rows 12 to 14 left, they read 1, 2, 3.
                    fpSpread1.ActiveSheet.Cells[i, 0].Text = Convert.ToString(i - cj_count - 1);
                }
            }
            else
            {
                Common.Utility.MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
            }


        }
        #endregion

        #region 定位
        /// <summary>
        /// 定位，获取主要方法变更的行数（增加表格）
        /// </summary>
        private void location()
        {
            //将fpsread赋值给sv
            FarPoint.Win.Spread.SheetView spv = fpSpread1.ActiveSheet;
            // Scans column 0 from the top and stops at the first match; when no row matches,
            // cj_count keeps its previous value.
            for (int row = 0; row <= spv.RowCount - 1; row++)
            {
                if (spv.Cells[row, 0].Text.ToString() == "发票缴销申请明细")
                {
                    cj_count = row - 0;
                    return;
                }
            }
        }

        /// <summary>
        /// 定位，获取主要方法变更的行数（增加表格）
        /// </summary>
        private void location1()
        {
            //将fpsread赋值给sv
            FarPoint.Win.Spread.SheetView spv = fpSpread1.ActiveSheet;
            // Same top-down scan of column 0 for a different heading; with no match, cj_count1 is
            // unchanged.
            for (int row = 0; row <= spv.RowCount - 1; row++)
            {
                if (spv.Cells[row, 0].Text.ToString() == "* 合同开具金额")
                {
                    cj_count1 = row - 0;
                    return;
                }
            }
        }

        /// <summary>
        /// 定位，获取主要方法变更的行数（增加表格）
        /// </summary>
        private void location2()
        {
            //将fpsread赋值给sv
            FarPoint.Win.Spread.SheetView spv = fpSpread1.ActiveSheet;
            // Scans column 1 rather than column 0; with no match, cj_count2 is unchanged.
            for (int row = 0; row <= spv.RowCount - 1; row++)
            {
                if (spv.Cells[row, 1].Text.ToString() == "应税劳务")
                {
                    cj_count2 = row - 0;
                    return;
                }
            }
        }
        #endregion

        #region 保存菜单
        /// <summary>
        /// 保存菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbJC_Click(object sender, EventArgs e)
        {
            // ls_hgzlh, ls_one, ls_four and ls_four1 take detail columns 7, 9, 8 and 10 for each
            // row; ls_hgzlh1 collects the stored names of uploaded files.
            string ls_hgzlh = "";
            string ls_hgzlh1 = "";
            string ls_one = "";
            string ls_four = "";
            string ls_four1 = "";
            var sys_Comp = PublicInfo.Sys_Comp;
            try
            {
                //将fpsread赋值给sv
                FarPoint.Win.Spread.SheetView ssv = fpSpread1.ActiveSheet;
                try
                {
                    // A result of "1" disables add, delete and save and ends the save. An
                    // exception from this check is swallowed, and the save goes on.
                    if (CheckExistingPendingTask() == "1")
                    {
                        tsbAddLine.Enabled = false;
                        tsbDeleteLine.Enabled = false;
                        tsbSave.Enabled = false;
                        return;
                    }
                }
                catch
                {

                }
                string str = "";

                // The attachment template is loaded fresh on each click, so clones appended below
                // do not build up across saves.
                XmlDocument xmlDoc = new XmlDocument();//加载XML文件
                xmlDoc.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\FLZL.xml"));
                XmlNode Node_wjmxxxGrid = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/wjmxxxGrid");
                //遍历fpspread获取附列资料报送要求为选报的节点
                for (int i = 3; i <= fpSpread2.ActiveSheet.RowCount - 1; i++)
                {
                    if (fpSpread2.ActiveSheet.Cells[i, 7].Text == "已上传")
                    {
                        //复制节点
                        Node_wjmxxxGrid.AppendChild(Node_wjmxxxGrid.ChildNodes.Item(0).Clone());
                    }
                }
                //遍历fpspread获取附列资料报送要求为必报的节点判断是否上传了必报项
                for (int i = 2; i <= fpSpread2.ActiveSheet.RowCount - 1; i++)
                {
                    // A required row (column 6 必报) still marked 未上传 stops the save, and the
                    // warning names the row by its column-0 text.
                    if (fpSpread2.ActiveSheet.Cells[i, 7].Text == "未上传" && fpSpread2.ActiveSheet.Cells[i, 6].Text == "必报")
                    {
                        string str1 = fpSpread2.ActiveSheet.Cells[i, 0].Text;
                        MessageEx.ShowWarnMsg(@"系统提示：
 第" + str1 + "行报送要求为必报附列资料必报项没有上传，请上传后再点击确认按钮！");
                        return;
                    }
                }
                ////遍历fpspread获取附列资料报送要求为必报或选报的节点
                for (int i = 2; i <= fpSpread2.ActiveSheet.RowCount - 1; i++)
                {
                    // Uploaded row i fills child i - 2. If rows 2 and 3 are uploaded, the grid has
                    // two children, filled as child 0 and child 1. If only row 3 is uploaded,
                    // child 1 is filled and child 0 keeps the template values.
                    if (fpSpread2.ActiveSheet.Cells[i, 7].Text == "已上传")
                    {
                        ls_sfscbz = "Y";
                        // Rows 2, 3 and 4 each map to one fixed document code, which is written
                        // into the first element of that row's child.
                        if (i == 2)
                        {
                            str = "01550001";
                        }
                        else if (i == 3)
                        {
                            str = "01550002";
                        }
                        else if (i == 4)
                        {
                            str = "01550003";
                        }
                        //获取文件路径
                        string tpName = fpSpread2.ActiveSheet.Cells[i, 10].Text;
                        //给节点数据赋值
                        Node_wjmxxxGrid.ChildNodes[i - 2].ChildNodes.Item(0).InnerText = str;
                        // The three child elements receive, in order, the document code, "1", and
                        // the stored file name that the upload handler put in hidden column 10.
                        Node_wjmxxxGrid.ChildNodes[i - 2].ChildNodes.Item(1).InnerText = "1";
                        Node_wjmxxxGrid.ChildNodes[i - 2].ChildNodes.Item(2).InnerText = tpName;
                        ls_hgzlh1 = ls_hgzlh1 + tpName + ",";
                        ls_xml = Node_wjmxxxGrid.InnerXml;
                    }
                }
                // With no uploaded rows, wjmx is the template grid exactly as loaded.
                SxParm.wjmx = Node_wjmxxxGrid.InnerXml;
                // The trailing comma is dropped: "a.jpg,b.zip," becomes "a.jpg,b.zip", and with no
                // uploads wjbh is empty.
                SxParm.wjbh = ls_hgzlh1.EndsWith(",") ? ls_hgzlh1.Substring(0, ls_hgzlh1.Length - 1) : ls_hgzlh1;
                //关闭编辑模式
                fpSpread1.StopCellEditing();

                // Footer cells are read by offset from the sheet end. RowCount - 5 and RowCount -
                // 4 hold the two text fields in column 2, RowCount - 2 holds the handler, and
                // RowCount - 1 holds the ID type in column 2 and the ID number in column 7. An
                // empty cell gets focus and ends the save.
                if (ssv.Cells[fpSpread1.ActiveSheet.RowCount - 5, 2].Text.ToString() == "" || ssv.Cells[fpSpread1.ActiveSheet.RowCount - 5, 2].Text.ToString() == null)
                {
                    MessageEx.ShowWarnMsg(@"系统提示：
挂失损毁情况说明不能为空，请重新填写！");
                    fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.RowCount - 5, 2);
                    return;
                }
                if (ssv.Cells[fpSpread1.ActiveSheet.RowCount - 4, 2].Text.ToString() == "" || ssv.Cells[fpSpread1.ActiveSheet.RowCount - 4, 2].Text.ToString() == null)
                {
                    MessageEx.ShowWarnMsg(@"系统提示：
挂失声明不能为空，请重新填写！");
                    fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.RowCount - 4, 2);
                    return;
                }
                if (ssv.Cells[fpSpread1.ActiveSheet.RowCount - 2, 2].Text.ToString() == "" || ssv.Cells[fpSpread1.ActiveSheet.RowCount - 2, 2].Text.ToString() == null)
                {
                    MessageEx.ShowWarnMsg(@"系统提示：
经办人不能为空，请重新填写！");
                    fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.RowCount - 2, 2);
                    return;
                }
                if (ssv.Cells[fpSpread1.ActiveSheet.RowCount - 1, 2].Text.ToString() == "" || ssv.Cells[fpSpread1.ActiveSheet.RowCount - 1, 2].Text.ToString() == null)
                {
                    MessageEx.ShowWarnMsg(@"系统提示：
办理人身份证件类型不能为空，请重新填写！");
                    fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.RowCount - 1, 2);
                    return;
                }
                if (ssv.Cells[fpSpread1.ActiveSheet.RowCount - 1, 7].Text.ToString() == "" || ssv.Cells[fpSpread1.ActiveSheet.RowCount - 1, 7].Text.ToString() == null)
                {
                    MessageEx.ShowWarnMsg(@"系统提示：
办理人身份证件号码不能为空，请重新填写！");
                    fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.RowCount - 1, 7);
                    return;
                }
                // Detail rows run from 4 to RowCount - 7, the same range that the click handler
                // accepts and that AddLinePTFPJCCX extends. Of columns 0 to 8, only column 5 is
                // not checked for emptiness.
                for (int i = 4; i <= fpSpread1.ActiveSheet.RowCount - 7; i++)
                {
                    ls_hgzlh = fpSpread1.ActiveSheet.Cells[i, 7].Text;
                    ls_one = fpSpread1.ActiveSheet.Cells[i, 9].Text;
                    ls_four = fpSpread1.ActiveSheet.Cells[i, 8].Text;
                    ls_four1 = fpSpread1.ActiveSheet.Cells[i, 10].Text;
                    if (fpSpread1.ActiveSheet.Cells[i, 0].Text == "" || fpSpread1.ActiveSheet.Cells[i, 0].Text == null)
                    {
                        MessageEx.ShowWarnMsg(@"系统提示：
报告类型代码不能为空，请重新填写！");
                        return;
                    }
                    if (fpSpread1.ActiveSheet.Cells[i, 1].Text == "" || fpSpread1.ActiveSheet.Cells[i, 1].Text == null)
                    {
                        MessageEx.ShowWarnMsg(@"系统提示：
缴销类型不能为空，请重新填写！");
                        return;
                    }
                    if (fpSpread1.ActiveSheet.Cells[i, 2].Text == "" || fpSpread1.ActiveSheet.Cells[i, 2].Text == null)
                    {
                        MessageEx.ShowWarnMsg(@"系统提示：
发票种类不能为空，请重新填写！");
                        return;
                    }
                    if (fpSpread1.ActiveSheet.Cells[i, 3].Text == "" || fpSpread1.ActiveSheet.Cells[i, 3].Text == null)
                    {
                        MessageEx.ShowWarnMsg(@"系统提示：
发票代码不能为空，请重新填写！");
                        return;
                    }
                    if (fpSpread1.ActiveSheet.Cells[i, 4].Text == "" || fpSpread1.ActiveSheet.Cells[i, 4].Text == null)
                    {
                        MessageEx.ShowWarnMsg(@"系统提示：
丢失被盗损毁日期不能为空，请重新填写！");
                        return;
                    }
                    if (fpSpread1.ActiveSheet.Cells[i, 6].Text == "" || fpSpread1.ActiveSheet.Cells[i, 6].Text == null)
                    {
                        MessageEx.ShowWarnMsg(@"系统提示：
份数不能为空，请重新填写！");
                        return;
                    }
                    if (fpSpread1.ActiveSheet.Cells[i, 7].Text == "" || fpSpread1.ActiveSheet.Cells[i, 7].Text == null)
                    {
                        MessageEx.ShowWarnMsg(@"系统提示：
起始号码不能为空，请重新填写！");
                        return;
                    }
                    if (fpSpread1.ActiveSheet.Cells[i, 8].Text == "" || fpSpread1.ActiveSheet.Cells[i, 8].Text == null)
                    {
                        MessageEx.ShowWarnMsg(@"系统提示：
终止号码不能为空，请重新填写！");
                        return;
                    }
                    // The start number in column 7 must not be below column 9, which the invoice
                    // picker fills from fpqshm1. A non-numeric value makes Convert.ToInt32 throw,
                    // and the outer catch then ends the save with a warning.
                    if (Convert.ToInt32(ls_hgzlh) < Convert.ToInt32(ls_one))
                    {
                        MessageEx.ShowWarnMsg(@"系统提示：
起始号码填写有问题，请重新填写！");
                        return;
                    }
                    // A "0" from fp_jy for the row ends the save; it runs only after the row has
                    // passed every check above.
                    if (fp_jy(i, 0) == "0")
                    {
                        return;
                    }
                }


                /**************************************生成发票挂失数据xml报文*************************************************/
                List<SW_SX_FP_GS_ZB> listfpjc_zb = new List<SW_SX_FP_GS_ZB>();

                List<SW_SX_FP_GS> listSW_SX_FP_GS = new List<SW_SX_FP_GS>();
                SW_SX_FP_GS_ZB model_wjsh_zb = new SW_SX_FP_GS_ZB();
                // The header model takes the taxpayer number and name from the company info and
                // the rest from the footer; bgrq comes from column 7 of the handler row.
                model_wjsh_zb = new SW_SX_FP_GS_ZB()
                {
                    nsrsbh = sys_Comp.NSRSBH.ToString(),
                    nsrmc = sys_Comp.NSRMC.ToString(),
                    gsshsm = ssv.Cells[fpSpread1.ActiveSheet.RowCount - 5, 2].Text.ToString(),
                    gssm = ssv.Cells[fpSpread1.ActiveSheet.RowCount - 4, 2].Text.ToString(),
                    jbr = ssv.Cells[fpSpread1.ActiveSheet.RowCount - 2, 2].Text.ToString(),
                    bgrq = ssv.Cells[fpSpread1.ActiveSheet.RowCount - 2, 7].Text.ToString(),
                    zjlx = ssv.Cells[fpSpread1.ActiveSheet.RowCount - 1, 2].Text.ToString(),
                    zjhm = ssv.Cells[fpSpread1.ActiveSheet.RowCount - 1, 7].Text.ToString(),
                };
                listfpjc_zb.Add(model_wjsh_zb);
                //遍历fpspread获取挂失明细
                SW_SX_FP_GS model_SW_SX_FP_GS = new SW_SX_FP_GS();
                // Each detail row becomes one model that holds both the display Text and the code
                // Tag. A row whose Tag is null throws in Tag.ToString(), and the outer catch turns
                // that into a save-failed warning.
                for (int i = 4; i <= fpSpread1.ActiveSheet.RowCount - 7; i++)
                {
                    model_SW_SX_FP_GS = new SW_SX_FP_GS()
                    {
                        bglxmc = fpSpread1.ActiveSheet.Cells[i, 0].Text,
                        bglx = fpSpread1.ActiveSheet.Cells[i, 0].Tag.ToString(),
                        jxlxmc = fpSpread1.ActiveSheet.Cells[i, 1].Text,
                        jxlx = fpSpread1.ActiveSheet.Cells[i, 1].Tag.ToString(),
                        fplxmc = fpSpread1.ActiveSheet.Cells[i, 2].Text,
                        fplx = fpSpread1.ActiveSheet.Cells[i, 2].Tag.ToString(),
                        fpDmmc = fpSpread1.ActiveSheet.Cells[i, 3].Text,
                        fpDm = fpSpread1.ActiveSheet.Cells[i, 3].Tag.ToString(),
                        dsrq = fpSpread1.ActiveSheet.Cells[i, 4].Text,
                        dwDmmc = fpSpread1.ActiveSheet.Cells[i, 5].Text,
                        dwDm = fpSpread1.ActiveSheet.Cells[i, 5].Tag.ToString(),
                        fs = fpSpread1.ActiveSheet.Cells[i, 6].Text,
                        fpqshm = fpSpread1.ActiveSheet.Cells[i, 7].Text,
                        fpzzhm = fpSpread1.ActiveSheet.Cells[i, 8].Text,

                    };
                    listSW_SX_FP_GS.Add(model_SW_SX_FP_GS);
                }

                // The detail dialog receives both lists, the attachment XML and the upload flag,
                // and is shown modally; nothing is read back from it here.
                frmSX_FP_GS_MX ofrmSX_FP_GS = new frmSX_FP_GS_MX();

                ofrmSX_FP_GS.lst_fpjc_zb = listfpjc_zb;
                ofrmSX_FP_GS.lst_fpjc = listSW_SX_FP_GS;
                ofrmSX_FP_GS.ls_xml = ls_xml;
                ofrmSX_FP_GS.ls_sfscbz = ls_sfscbz;
                ofrmSX_FP_GS.ShowDialog();
            }
            catch (Exception ex)
            {
                // Any exception in the steps above, including a failed number conversion, ends the
                // save here with its message shown.
                MessageEx.ShowWarnMsg("系统提示：\r\n保存失败：" + ex.Message);
            }
        }
        #endregion

        #region 导出菜单
        /// <summary>
        /// 导出菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            int i = 0;
            //关闭编辑模式
            this.fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            // This handler adds one detail row above the footer through AddLinePTFPJCCX.
            AddLinePTFPJCCX();
            i++;
            if (i == 0)
            {
                MessageEx.ShowWarnMsg(@"系统提示：
添加行失败，请点选想要添加行处，再进行添加！");
            }

        }
        #endregion

        #region fpspread1鼠标单击事件
        /// <summary>
        /// fpspread1鼠标单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {

            int irow = e.Row;
            // Only detail rows 4 to RowCount - 7 respond to clicks; header and footer rows return
            // at once.
            if (irow < 4 || irow > fpSpread1.ActiveSheet.RowCount - 7)
                return;

            if (e.Column == 0)
            {
                // Choosing from the FPGS_BGLX list stores the name as Text and the code as Tag. It
                // also clears column 1, because the list offered for column 1 depends on this
                // code.
                CodeListForm ofrmTS_SX_ComLst = new CodeListForm("FPGS_BGLX");
                if (ofrmTS_SX_ComLst.ShowDialog() == DialogResult.OK)
                {
                    fpSpread1.ActiveSheet.Cells[e.Row, 0].Text = ofrmTS_SX_ComLst.CodeName.Name.ToString();
                    fpSpread1.ActiveSheet.Cells[e.Row, 0].Tag = ofrmTS_SX_ComLst.CodeName.Code.ToString();
                    fpSpread1.ActiveSheet.Cells[e.Row, 1].Text = "";
                    fpSpread1.ActiveSheet.Cells[e.Row, 1].Tag = "";
                }
            }

            if (e.Column == 1)
            {
                if (fpSpread1.ActiveSheet.Cells[e.Row, 0].Text != "")
                {
                    // A column-0 code of "3" switches column 1 to the FPGS_JXLX1 list; cancelling
                    // either list clears column 1.
                    if (fpSpread1.ActiveSheet.Cells[e.Row, 0].Tag.ToString() != "3")
                    {
                        CodeListForm ofrmTS_SX_ComLst = new CodeListForm("FPGS_JXLX");
                        if (ofrmTS_SX_ComLst.ShowDialog() == DialogResult.OK)
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 1].Text = ofrmTS_SX_ComLst.CodeName.Name.ToString();
                            fpSpread1.ActiveSheet.Cells[e.Row, 1].Tag = ofrmTS_SX_ComLst.CodeName.Code.ToString();
                        }
                        else
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 1].Text = "";
                            fpSpread1.ActiveSheet.Cells[e.Row, 1].Tag = "";
                        }
                    }
                    else
                    {
                        CodeListForm ofrmTS_SX_ComLst = new CodeListForm("FPGS_JXLX1");
                        if (ofrmTS_SX_ComLst.ShowDialog() == DialogResult.OK)
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 1].Text = ofrmTS_SX_ComLst.CodeName.Name.ToString();
                            fpSpread1.ActiveSheet.Cells[e.Row, 1].Tag = ofrmTS_SX_ComLst.CodeName.Code.ToString();
                        }
                        else
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 1].Text = "";
                            fpSpread1.ActiveSheet.Cells[e.Row, 1].Tag = "";
                        }
                    }
                }
            }

            if (e.Column == 2)
            {
                // The invoice picker opens only once columns 0 and 1 are filled. It starts from
                // the form's lst_fpgs_mx list, and on OK fills columns 2 to 10 from the first
                // entry returned.
                if (fpSpread1.ActiveSheet.Cells[e.Row, 0].Text != "" && fpSpread1.ActiveSheet.Cells[e.Row, 1].Text != "")
                {
                    List<SW_SX_FP_GS_MX> ofpczmxlst = new List<SW_SX_FP_GS_MX>();
                    frmTS_FPGS_ComLst oFrmTS_FPGS_ComLst = new frmTS_FPGS_ComLst();
                    oFrmTS_FPGS_ComLst.lst_fpgc_mx = lst_fpgs_mx;
                    if (oFrmTS_FPGS_ComLst.ShowDialog() == DialogResult.OK)
                    {
                        ofpczmxlst = oFrmTS_FPGS_ComLst.lst_fpgc_mx;
                        fpSpread1.ActiveSheet.Cells[e.Row, 2].Text = ofpczmxlst[0].fpzlmc.ToString();
                        fpSpread1.ActiveSheet.Cells[e.Row, 2].Tag = ofpczmxlst[0].fpzlDm.ToString();
                        fpSpread1.ActiveSheet.Cells[e.Row, 3].Text = ofpczmxlst[0].fpdmmc.ToString();
                        fpSpread1.ActiveSheet.Cells[e.Row, 3].Tag = ofpczmxlst[0].fpDm.ToString();
                        // Column 5 keeps the unit code as its Tag and shows the text that
                        // CodeToTextinfo returns for that code.
                        fpSpread1.ActiveSheet.Cells[e.Row, 5].Tag = ofpczmxlst[0].jldwDm.ToString();
                        fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = CodeToTextinfo(ofpczmxlst[0].jldwDm.ToString());
                        fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = ofpczmxlst[0].fs.ToString();
                        fpSpread1.ActiveSheet.Cells[e.Row, 7].Text = ofpczmxlst[0].fpqshm.ToString();
                        fpSpread1.ActiveSheet.Cells[e.Row, 8].Text = ofpczmxlst[0].fpzzhm.ToString();
                        // Columns 9 and 10 receive fpqshm1 and fpzzhm1; the save handler compares
                        // the column-7 start number against column 9.
                        fpSpread1.ActiveSheet.Cells[e.Row, 9].Text = ofpczmxlst[0].fpqshm1.ToString();
                        fpSpread1.ActiveSheet.Cells[e.Row, 10].Text = ofpczmxlst[0].fpzzhm1.ToString();
                    }
                }
            }
        }
        #endregion

        #region 删除数据
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Refreshes cj_count so the scan starts two rows below the heading found in column 0.
            location();
            for (int i = cj_count + 2; i <= fpSpread1.ActiveSheet.RowCount - 1; i++)
            {
                // The last row is never removed; the loop reaches it once per click, so the
                // message appears once.
                if (i == fpSpread1.ActiveSheet.RowCount - 1)
                {
                    MessageEx.ShowOkMsg("系统提示：\r\n这一行不能删除！");

                }
                else if (fpSpread1.ActiveSheet.Cells[i, 1].Text == "True" && fpSpread1.ActiveSheet.Cells[i, 0].Text != "")
                {
                    // A row is removed when its column 1 reads "True" and its column 0 is not
                    // empty.
                    fpSpread1.ActiveSheet.RemoveRows(i, 1);
                    // Stepping i back re-examines the row that moved up into index i, so two
                    // adjacent marked rows are both removed.
                    i--;

                }

            }
            // Clear runs on every click, whether or not any row was removed.
            Clear();

        }
        #endregion

        #region fpSpread2鼠标单击事件
        /// <summary>
        /// fpSpread2鼠标单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread2_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {

        }
        #endregion

        #region 调用上传文件
        /// <summary>
        /// 调用上传文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread2_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            fpSpread2.StopCellEditing();
            #region 点击公安部门出据的证明材料
            // Only the column-8 button on attachment rows 2 and 3 starts an upload; other buttons
            // do nothing here.
            if (e.Column == 8 && (e.Row == 2 || e.Row == 3))
            {
                //定义字符串变量1Key
                string strKey1 = System.Guid.NewGuid().ToString("N");
                //创建“打开文件对话框”
                OpenFileDialog dlgopenfile = new OpenFileDialog();
                //定义字符串变量2Key
                string strKey2 = "";
                //获得上传文件可选类型
                dlgopenfile.Filter = "文件类型（*.jpg;*.jpeg;*.rar;*.zip）|*.jpg;*.jpeg;*.rar;*.zip";
                //定义字符串变量index
                int index = 0;
                //定义字符串变量key1
                string key1 = string.Empty;
                //定义字符串变量key2
                string key2 = string.Empty;

                //如果打开文件对话框打开
                if (dlgopenfile.ShowDialog() == DialogResult.OK)
                {
                    //文件的路径赋值给字符串变量2Key
                    strKey2 = dlgopenfile.FileName;
                }
                //没有弹出文件打开窗口
                else
                {
                    // Cancelling the dialog marks the row 未上传 in black. Column 10 keeps any
                    // earlier stored name, but the save handler only reads rows marked 已上传.
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(0, 0, 0);
                    return;
                }

                //获取文件的后缀名
                index = dlgopenfile.FileName.LastIndexOf('.');
                // The extension is taken from the last dot and includes the dot, so
                // "scan.photo.JPG" gives ".JPG". The stored name is then the 32-hex-digit GUID
                // followed by ".JPG".
                key1 = dlgopenfile.FileName.Substring(index);
                //生成新文件名
                string str1_guid2 = strKey1 + key1;
                //给方法传值
                bool returnstr = FtpUpload.UploadFileByBW(dlgopenfile.FileName, str1_guid2);
                // The upload call receives the GUID-based stored name as its target, and on
                // success column 10 records that same name for the save handler.
                if (returnstr == true)
                {
                    //上传成功，给前台赋值
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "已上传";
                    // Uploaded rows are shown in red and not-uploaded rows in black.
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(255, 0, 0);


                    //隐藏列，给fpspread2隐藏的列txt赋值上传文件路径
                    fpSpread2.ActiveSheet.Cells[e.Row, 10].Text = str1_guid2;
                    //复制文件到本地
                    if (!System.IO.Directory.Exists(Application.StartupPath + "\\\\flzl_temp"))
                    {
                        // The local copy goes into flzl_temp under the startup folder with the
                        // same stored name, and the copy overwrites any existing file of that
                        // name.
                        System.IO.Directory.CreateDirectory(Application.StartupPath + "\\\\flzl_temp");
                    }
                    string sourceFile = dlgopenfile.FileName;
                    string destFile = Application.StartupPath + "\\\\flzl_temp\\\\" + str1_guid2;
                    Boolean overWrite = true;
                    System.IO.File.Copy(sourceFile, destFile, overWrite);
                    //记录源文件路径
                    fpSpread2.ActiveSheet.Cells[e.Row, 9].Text = sourceFile;
                    // Column 9 now holds the original local path, and column 10 holds the stored
                    // name.
                    MessageEx.ShowOkMsg("系统提示：上传成功");
                }
                else
                {
                    // A failed upload marks the row 未上传, so a required row keeps blocking the save
                    // until an upload succeeds.
                    MessageEx.ShowWarnMsg("系统提示：上传失败");
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(0, 0, 0);
                }

                this.fpSpread2.StopCellEditing();
            }
            #endregion
        }
        #endregion
    }
}
