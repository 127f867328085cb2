/*
 * Handles the spreadsheet events and the two save routines of the key tax source monitoring report
 * form. Each sheet's Tag holds its report number, and every handler branches on that number. On
 * Shown, the form loads its XML-described sheets through FpSOperater, sets bIsClickSheet, and
 * calls the sheet-changed and cell-change handlers directly. The sheet-changed handler sets
 * toolbar visibility by Tag, loads the sheet layout, its stored data and its notes, then checks
 * the declaration records. The save methods find or create a header row for the company, report
 * number and period, then read fixed grid rows into a model list passed with the header's BXH to
 * DeleteAddTran.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using System.Linq;
using System.Drawing.Drawing2D;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 重点税源企业监控报表界面
    /// </summary>
    public partial class frmOD_ZDSY : Form, IFormState, IOD_SB_DeclareState
    {
        #region 主窗体公共方法
        /// <summary>
        /// 保存2019版财务信息表数据
        /// </summary>
        private void Save_SB_OD_ZDSYQY_2019CWXXB(SheetView sheetView)
        {
            //step1:报表ID
            int iBDID = 818;

            //step2:税款所属期
            string sSkssq = OD_SB_Date.SeasonString;

            //Step3:获取需要操作的报表信息
            OD_BB_BSY modelBBXX = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, iBDID, sSkssq);
            // The header row is looked up by the company tax ID, report number 818 and the quarter
            // string. When none exists, a new header is built with the entry time, empty JZSJ and
            // QSSJ, and SFGSJY from the XML list. It is added and then read back, so modelBBXX
            // carries the stored row, including the BXH that every detail row below is keyed on.
            if (modelBBXX == null)
            {
                modelBBXX = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = iBDID,
                    SSSQ = sSkssq,
                    LRSJ = DateTime.Now,
                    JZSJ = "",
                    QSSJ = "",
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDID)

                };
                BLLInstance.CreateOD_BB_BSY().Add(modelBBXX);
                modelBBXX = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, iBDID, sSkssq);
            }

            // A found header and a newly created one are treated the same way: LRSJ is set to now,
            // SFGSJY is recomputed, and the header is updated before the details are read. If the
            // read-back returned null, no detail rows are collected or saved.
            if (modelBBXX != null)
            {
                modelBBXX.LRSJ = DateTime.Now;
                modelBBXX.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDID);
                BLLInstance.CreateOD_BB_BSY().Update(modelBBXX);



                //Step4:获取网格中数据

                List<OD_ZDSY_2019CWXXB> lstSBTJ = new List<OD_ZDSY_2019CWXXB>();
                // Line numbers LC 3 to 37 map to grid rows 5 to 39 (row = LC + 2, so LC 3 reads
                // row 5), giving 35 rows. Each row holds two items side by side. The left item is
                // name (column 0), number (column 1) and two amounts (columns 2 and 3). The right
                // item is name (4), number (5) and the NC/QM amounts in columns 6 to 9. Amounts go
                // through GetDecimalFromCellText.
                for (int j = 3; j <= 37; j++)
                {
                    lstSBTJ.Add(new OD_ZDSY_2019CWXXB()
                    {
                        BXH = modelBBXX.BXH,
                        LC = j,
                        XH1 = sheetView.Cells[j + 2, 1].Text,
                        XM1 = sheetView.Cells[j + 2, 0].Text,
                        YLJ1 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[j + 2, 2].Text),
                        YLJ2 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[j + 2, 3].Text),
                        XH2 = sheetView.Cells[j + 2, 5].Text,
                        XM2 = sheetView.Cells[j + 2, 4].Text,
                        NC1 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[j + 2, 6].Text),
                        QM1 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[j + 2, 7].Text),
                        NC2 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[j + 2, 8].Text),
                        QM2 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[j + 2, 9].Text)
                    });
                }
                // Cell editing on the spreadsheet is ended before the 35 collected rows replace
                // this header's stored detail rows through DeleteAddTran.
                fpSpread1.StopCellEditing();
                BLLInstance.CreateOD_ZDSY_2019CWXXB().DeleteAddTran(modelBBXX.BXH, lstSBTJ);
            }
            // The operation log entry is written after the if block, so it is added even when no
            // header was available and nothing was saved.
            Pelbevio.eTax.Common.Public.PublicInfo publicInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            publicInfo.AddOprLog("重点税源-2019财务信息表-保存数据");
        }
        /// <summary>
        /// 保存2019版问卷调查表
        /// </summary>
        private void Save_SB_OD_ZDSYQY_2019JQDCWJB(SheetView sheetView)
        {
            //step1:报表ID
            int iBDID = 819;

            //step2:税款所属期
            string sSkssq = OD_SB_Date.MonthString;

            //Step3:获取需要操作的报表信息
            OD_BB_BSY modelBBXX = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, iBDID, sSkssq);
            // This is the same lookup-or-create step as the 818 financial table. Here the period
            // key is the month string rather than the quarter string, so report 819 keeps one
            // header per month.
            if (modelBBXX == null)
            {
                modelBBXX = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = iBDID,
                    SSSQ = sSkssq,
                    LRSJ = DateTime.Now,
                    JZSJ = "",
                    QSSJ = "",
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDID)

                };
                BLLInstance.CreateOD_BB_BSY().Add(modelBBXX);
                modelBBXX = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, iBDID, sSkssq);
            }

            if (modelBBXX != null)
            {
                modelBBXX.LRSJ = DateTime.Now;
                modelBBXX.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDID);
                BLLInstance.CreateOD_BB_BSY().Update(modelBBXX);



                //Step4:获取网格中数据

                List<OD_ZDSY_2019JQDCWJB> lstSBTJ = new List<OD_ZDSY_2019JQDCWJB>();
                for (int j = 1; j <= 33; j++)
                {
                    if (j == 4 || j == 5 || j == 9 || j == 16 || j == 19 || j == 22 ||
                        j == 27)
                        continue;
                    OD_ZDSY_2019JQDCWJB model = new OD_ZDSY_2019JQDCWJB();
                    model.BXH = modelBBXX.BXH;
                    model.LC = j;
                    if (sheetView.Cells[j + 2, 1].Value != null)
                    {
                        try
                        {
                            // The answer cell holds the chosen position (the load puts back the stored
                            // decimal). Empty, "-1" or a value that is no number is stored as -1.
                            if (sheetView.Cells[j + 2, 1].Value.ToString() != "-1")
                            {
                                model.YYC = Convert.ToDecimal(sheetView.Cells[j + 2, 1].Value);
                            }
                            else
                            {
                                model.YYC = new decimal(-1);
                            }
                        }
                        catch
                        {
                            model.YYC = new decimal(-1);
                        }
                    }
                    else
                    {
                        model.YYC = new decimal(-1);
                    }         
                    // Question lines carry only the YYC answer. The three other amount fields are
                    // stored as zero so that every row has all four values set.
                    model.SJWC = new decimal(0);
                    model.QNYC = new decimal(0);
                    model.QNSJ = new decimal(0);

                    fpSpread1.StopCellEditing();
                    lstSBTJ.Add(model);
                }
                // A second block of eight lines, LC 35 to 42, is read from grid rows 38 to 45.
                // Each line takes its item text from column 0 and four amounts from columns 1 to
                // 4. XM2 holds a number string: for example, j = 0 gives LC 35, row 38 and XM2
                // "39", and j = 7 gives LC 42, row 45 and XM2 "46".
                for (int j = 0; j <= 7; j++)
                {
                    OD_ZDSY_2019JQDCWJB model = new OD_ZDSY_2019JQDCWJB()
                    {
                        BXH = modelBBXX.BXH,
                        LC = j + 35,
                        XM1 = sheetView.Cells[j + 38, 0].Text,
                        XM2 = (j + 39).ToString(),
                        YYC = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[j + 38, 1].Text),
                        SJWC = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[j + 38, 2].Text),
                        QNYC = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[j + 38, 3].Text),
                        QNSJ = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[j + 38, 4].Text)
                    };
                    fpSpread1.StopCellEditing();
                    lstSBTJ.Add(model);
                }

                // All 34 collected rows (26 question lines plus the 8 amount lines) replace the
                // stored detail rows for this header's BXH in one DeleteAddTran call.
                BLLInstance.CreateOD_ZDSY_2019JQDCWJB().DeleteAddTran(modelBBXX.BXH, lstSBTJ);
            }
            Pelbevio.eTax.Common.Public.PublicInfo publicInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            publicInfo.AddOprLog("重点税源-2019问卷调查表-保存数据");
        }
        #endregion




        #region 相应事件
        /// <summary>
        /// 窗体加载
        /// </summary>       
        private void frmOD_ZDSY_Load(object sender, EventArgs e)
        {
            this.Text = "重点税源企业监控报表";

            //显示提取信息上年度窗口按钮
            this.tsbExtrSvr.Visible = true;

            //不显示计算发布按钮
            this.tsbJmXZDMXZ.Visible = false;
            //不显示计算帮助按钮
            this.tsbJmHelp.Visible = false;

            // Neither grid builds columns from its bound data source. Only the columns defined on
            // the controls are shown.
            this.dgvBXX.AutoGenerateColumns = false;
            this.dgvSHJG.AutoGenerateColumns = false;

            this.tsbFeedback.Visible = false;
            this.tsbExtrSvr.Visible = false;

            // The lower panel of scTBSM starts collapsed. The splitter distance is two thirds of
            // the height using integer division, so a height of 500 gives 500 / 3 = 166, times 2 =
            // 332.
            this.scTBSM.Panel2Collapsed = true;
            this.scTBSM.SplitterDistance = this.scTBSM.Height / 3 * 2;
        }

        /// <summary>
        /// 显示SpreadSheet
        /// </summary>
        private void frmOD_ZDSY_Shown(object sender, EventArgs e)
        {
            sfzdsy();
            this.LoadOD_XMLFileInfo();
            // The sheets are built from pubXMLFileLst, which LoadOD_XMLFileInfo fills on the line
            // above. That call must therefore run first.
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            bIsClickSheet = true;
            // bIsClickSheet was set true just before this call, so the sheet-changed handler does
            // not return early. It can then set up the toolbar and load data for the first active
            // sheet, even though no tab was clicked.
            fpSpread1_ActiveSheetChanged(null, null);
            // The change handler is called with a null argument. It reads e only inside the
            // branches for sheets 802, 807, 803 and 817.
            fpSpread1_Change(null, null);

            MessageEx.ShowInfoMsg("重点税源报表单位从万元改为元，请您注意");
        }

        /// <summary>
        /// 鼠标单击重点税源监控报表SpreadSheet
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            // The whole handler does nothing when FxIfCanEditMsg for report 800 returns false.
            if (!OD_SB_Declare.FxIfCanEditMsg(800)) return;
            SheetView sheetView = fpSpread1.ActiveSheet;
            try
            {
                // On sheet 801, clicks on column 2 of rows 10, 12, 18 and 24 open modal code
                // pickers owned by this form. Each picker receives the spreadsheet and the clicked
                // row and column. Rows 18 and 24 use the same picker with Szlb set to "xfs" and
                // "yys" respectively.
                if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 801)      //2013企业报表
                {
                    if (e.Column == 2 && e.Row == 10 && e != null) //所属国地税
                    {
                        frmOD_BB_DM_Country frmYZDM = new frmOD_BB_DM_Country(fpSpread1, e.Row, e.Column);
                        frmYZDM.Owner = this;
                        frmYZDM.ShowDialog();
                    }
                    if (e.Column == 2 && e.Row == 18 && e != null) //2012项目名称代码
                    {
                        frmOD_BB_DM_ZSPM frmdmzspm = new frmOD_BB_DM_ZSPM(fpSpread1, e.Row, e.Column);
                        frmdmzspm.Szlb = "xfs";
                        frmdmzspm.Owner = this;
                        frmdmzspm.ShowDialog();
                    }
                    if (e.Column == 2 && e.Row == 24 && e != null) //2012项目名称代码
                    {
                        frmOD_BB_DM_ZSPM frmdmzspm = new frmOD_BB_DM_ZSPM(fpSpread1, e.Row, e.Column);
                        frmdmzspm.Szlb = "yys";
                        frmdmzspm.Owner = this;
                        frmdmzspm.ShowDialog();
                    }
                    if (e.Column == 2 && e.Row == 12 && e != null) //企业集团统一社会信用代码
                    {
                        frmOD_BB_DM_QYJTDM frmQYJTDM = new frmOD_BB_DM_QYJTDM(fpSpread1, e.Row, e.Column);
                        frmQYJTDM.Owner = this;
                        frmQYJTDM.ShowDialog();
                    }
                }

                if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 803)      //2014企业报表
                {
                    int icplbl = GetZycpyssxxbLJRowStartLJ();
                }

                if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 805)      //2015企业报表
                {
                    // On sheet 805, the answers in column 1 of rows 16 and 17 are read as ints.
                    // Any of these becomes -1: an empty cell, the text "-1", or a value that
                    // cannot be unboxed as int (that last case is caught). Clicking one of the two
                    // cells resets the other to -1 when the other holds an answer, so clicking one
                    // clears the other.
                    int cgz = 0;
                    if (sheetView.Cells[16, 1].Value != null)
                    {
                        try
                        {
                            if (sheetView.Cells[16, 1].Value.ToString() != "-1")
                            {
                                cgz = (int)sheetView.Cells[16, 1].Value;
                            }
                            else
                            {
                                cgz = -1;
                            }
                        }
                        catch
                        {
                            cgz = -1;
                        }
                    }
                    else
                    {
                        cgz = -1;
                    }

                    int cgt = 0;
                    if (sheetView.Cells[17, 1].Value != null)
                    {
                        try
                        {
                            if (sheetView.Cells[17, 1].Value.ToString() != "-1")
                            {
                                cgt = (int)sheetView.Cells[17, 1].Value;
                            }
                            else
                            {
                                cgt = -1;
                            }
                        }
                        catch
                        {
                            cgt = -1;
                        }
                    }
                    else
                    {
                        cgt = -1;
                    }

                    if (e.Row == 16 && e.Column == 1)
                    {
                        if (cgt != -1)
                        {
                            sheetView.Cells[17, 1].Value = -1;
                        }
                    }

                    if (e.Row == 17 && e.Column == 1)
                    {
                        if (cgz != -1)
                        {
                            sheetView.Cells[16, 1].Value = -1;
                        }
                    }
                }

                if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 815)      //2018企业报表
                {
                    if (!OD_SB_Declare.FxIfCanEditMsg(800)) return;

                    // On sheet 815, column 2 of rows 8, 16, 18, 22 and 30 opens pickers. Row 18
                    // uses the general list dialog, configured with level "明细", table name
                    // OD_ZDSY_2019JBXXB and its window title. Row 22 uses the item picker with
                    // Szlb "xfs".
                    if (e.Column == 2 && e.Row == 8 && e != null) //所属国地税
                    {
                        frmOD_BB_DM_Country frmGDSDM = new frmOD_BB_DM_Country(fpSpread1, e.Row, e.Column);
                        frmGDSDM.Owner = this;
                        frmGDSDM.ShowDialog();
                    }
                    if (e.Column == 2 && e.Row == 16 && e != null) //企业集团统一社会信用代码
                    {
                        frmOD_BB_DM_QYJTDM frmQYJTDM = new frmOD_BB_DM_QYJTDM(fpSpread1, e.Row, e.Column);
                        frmQYJTDM.Owner = this;
                        frmQYJTDM.ShowDialog();
                    }
                    if (e.Column == 2 && e.Row == 18 && e != null) //2018增值税优惠政策形式
                    {
                        frmOD_BB_ComXLXX frmzzsyhzcxsDM = new frmOD_BB_ComXLXX(fpSpread1, e.Row, e.Column);
                        frmzzsyhzcxsDM.jibie = "明细";
                        frmzzsyhzcxsDM.BMCMJ = "OD_ZDSY_2019JBXXB";
                        frmzzsyhzcxsDM.Text = "增值税优惠政策形势";
                        frmzzsyhzcxsDM.Owner = this;
                        frmzzsyhzcxsDM.ShowDialog();
                    }
                    if (e.Column == 2 && e.Row == 22 && e != null) //2012项目名称代码
                    {
                        frmOD_BB_DM_ZSPM frmdmzspm = new frmOD_BB_DM_ZSPM(fpSpread1, e.Row, e.Column);
                        frmdmzspm.Szlb = "xfs";
                        frmdmzspm.Owner = this;
                        frmdmzspm.ShowDialog();
                    }
                    if (e.Column == 2 && e.Row == 30 && e != null) //所属国地税
                    {
                        frmOD_BB_DM_Country frmYZDM = new frmOD_BB_DM_Country(fpSpread1, e.Row, e.Column);
                        frmYZDM.Owner = this;
                        frmYZDM.ShowDialog();
                    }
                }

                if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 817)      //2019企业报表
                {
                    int icplbl = Get2019ZycpyssxxbLJRowStartLJ();
                }

                // Sheet 819 repeats the sheet 805 handling for the same two cells, rows 16 and 17
                // of column 1.
                if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 819)      //2019企业报表
                {
                    int cgz = 0;
                    if (sheetView.Cells[16, 1].Value != null)
                    {
                        try
                        {
                            if (sheetView.Cells[16, 1].Value.ToString() != "-1")
                            {
                                cgz = (int)sheetView.Cells[16, 1].Value;
                            }
                            else
                            {
                                cgz = -1;
                            }
                        }
                        catch
                        {
                            cgz = -1;
                        }
                    }
                    else
                    {
                        cgz = -1;
                    }

                    int cgt = 0;
                    if (sheetView.Cells[17, 1].Value != null)
                    {
                        try
                        {
                            if (sheetView.Cells[17, 1].Value.ToString() != "-1")
                            {
                                cgt = (int)sheetView.Cells[17, 1].Value;
                            }
                            else
                            {
                                cgt = -1;
                            }
                        }
                        catch
                        {
                            cgt = -1;
                        }
                    }
                    else
                    {
                        cgt = -1;
                    }

                    if (e.Row == 16 && e.Column == 1)
                    {
                        if (cgt != -1)
                        {
                            sheetView.Cells[17, 1].Value = -1;
                        }
                    }

                    if (e.Row == 17 && e.Column == 1)
                    {
                        if (cgz != -1)
                        {
                            sheetView.Cells[16, 1].Value = -1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For sheets 803 and 817, the product rows are copied from row 7 up to the row returned by
        /// the matching row-start helper, taking columns 0 and 1 with their text trimmed. They are
        /// written into the block that begins four rows below that returned row. For example, a
        /// start row of 10 copies rows 7 to 9 into rows 14 to 16.
        /// </summary>
        private void setCpmcdm(SheetView sv)
        {
            if (Convert.ToInt32(sv.Tag) == 803)      //2014企业报表
            {
                int icplbl = GetZycpyssxxbLJRowStartLJ();
                List<string> lstcplx = new List<string>();
                List<string> lstcpmc = new List<string>();
                for (int j = 7; j < icplbl; j++)
                {
                    lstcplx.Add(sv.Cells[j, 0].Text.Trim());
                    lstcpmc.Add(sv.Cells[j, 1].Text.Trim());
                }

                for (int j = 0; j < lstcplx.Count; j++)
                {
                    sv.Cells[j + icplbl + 4, 0].Text = lstcplx[j].ToString();
                    sv.Cells[j + icplbl + 4, 1].Text = lstcpmc[j].ToString();
                }
            }
            if (Convert.ToInt32(sv.Tag) == 817)      //2019企业报表
            {
                int icplbl = Get2019ZycpyssxxbLJRowStartLJ();
                List<string> lstcplx = new List<string>();
                List<string> lstcpmc = new List<string>();
                for (int j = 7; j < icplbl; j++)
                {
                    lstcplx.Add(sv.Cells[j, 0].Text.Trim());
                    lstcpmc.Add(sv.Cells[j, 1].Text.Trim());
                }

                for (int j = 0; j < lstcplx.Count; j++)
                {
                    sv.Cells[j + icplbl + 4, 0].Text = lstcplx[j].ToString();
                    sv.Cells[j + icplbl + 4, 1].Text = lstcpmc[j].ToString();
                }
            }
        }
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            SheetView sheetView = fpSpread1.ActiveSheet;

            // On sheet 802, an edit in column 3 of rows 5 to 194 updates column 4, unless column 4
            // shows "--". The header is looked up with the period returned by GetSqL.
            if (Convert.ToInt32(sheetView.Tag) == 802)
            {
                try
                {
                    string sqL = GetSqL();
                    OD_BB_BSY modelBBXX = BLLInstance.CreateOD_BB_BSY()
                    .GetModel(PublicInfo.Sys_Comp.NSRSBH, 802, GetSqL());

                    if (e.Column == 3)
                    {
                        // When no header is stored for that period, the entered column 3 value is
                        // added to the current column 4 text. For example, entering 100 while
                        // column 4 shows 250 gives 350.
                        if (modelBBXX == null)
                        {
                            decimal s1 = 0;
                            decimal s2 = 0;
                            decimal s3 = 0;
                            if (e.Row > 4 && e.Row < 195)
                            {
                                if (!sheetView.Cells[e.Row, 4].Text.Contains("--"))
                                {
                                    s1 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[e.Row, 3].Text);
                                    s2 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[e.Row, 4].Text);
                                    s3 = s1 + s2;
                                    sheetView.Cells[e.Row, 4].Text = s3.ToString();
                                }
                            }
                        }
                        else if (modelBBXX != null)
                        {
                            // When a header exists, column 4 is rebuilt as the entered value plus
                            // the stored LJ1 minus the stored BQ1 of the detail at index e.Row -
                            // 5, so row 5 reads index 0. For example, with stored LJ1 900 and BQ1
                            // 100, entering 150 gives 900 - 100 + 150 = 950. If the detail list is
                            // empty, the cell is left unchanged.
                            IList<OD_ZDSY_ZDSYQYSSXXB> lstzdsyda = BLLInstance.CreateOD_ZDSY_ZDSYQYSSXXB()
                            .GetModelList("BXH=" + modelBBXX.BXH);
                            if (lstzdsyda.Count > 0)
                            {
                                if (e.Row > 4 && e.Row < 195)
                                {
                                    if (!sheetView.Cells[e.Row, 4].Text.Contains("--"))
                                    {
                                        sheetView.Cells[e.Row, 4].Text =
                                            (OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[e.Row, 3].Text) +
                                             lstzdsyda[e.Row - 5].LJ1 - lstzdsyda[e.Row - 5].BQ1)
                                            .ToString();
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in this branch, such as a parse failure or an index beyond the
                    // detail list, is logged and shown as a warning instead of leaving the
                    // handler.
                    Log.Error(ex);
                    MessageEx.ShowWarnMsg("税收信息表2017年累计列数据累加错误。\r\n" + ex.Message);
                }
            }

            // Sheet 807 repeats the 802 logic against the 2018 tax information table, for rows 6
            // to 199. It still reads detail index e.Row - 5, so row 6 reads index 1.
            if (Convert.ToInt32(sheetView.Tag) == 807)
            {
                try
                {
                    string sqL = GetSqL();
                    OD_BB_BSY modelBBXX = BLLInstance.CreateOD_BB_BSY()
                    .GetModel(PublicInfo.Sys_Comp.NSRSBH, 807, GetSqL());

                    if (e.Column == 3)
                    {
                        if (modelBBXX == null)
                        {
                            decimal s1 = 0;
                            decimal s2 = 0;
                            decimal s3 = 0;
                            if (e.Row > 5 && e.Row < 200)
                            {
                                if (!sheetView.Cells[e.Row, 4].Text.Contains("--"))
                                {
                                    s1 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[e.Row, 3].Text);
                                    s2 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[e.Row, 4].Text);
                                    s3 = s1 + s2;
                                    sheetView.Cells[e.Row, 4].Text = s3.ToString();
                                }
                            }
                        }
                        else if (modelBBXX != null)
                        {
                            IList<OD_ZDSY_2018ZDSYQYSSXXB> lstzdsyda = BLLInstance.CreateOD_ZDSY_2018ZDSYQYSSXXB()
                            .GetModelList("BXH=" + modelBBXX.BXH);
                            if (lstzdsyda.Count > 0)
                            {
                                if (e.Row > 5 && e.Row < 200)
                                {
                                    if (!sheetView.Cells[e.Row, 4].Text.Contains("--"))
                                    {
                                        sheetView.Cells[e.Row, 4].Text =
                                            (OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[e.Row, 3].Text) +
                                             lstzdsyda[e.Row - 5].LJ1 - lstzdsyda[e.Row - 5].BQ1)
                                            .ToString();
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                    MessageEx.ShowWarnMsg("税收信息表2018年累计列数据累加错误。\r\n" + ex.Message);
                }

            }

            // On sheet 803, AddLineFormula runs on every change. An edit in column 1 of the
            // product rows re-copies those rows through setCpmcdm. An edit in column 0 takes the
            // text before the first space; only when that text is exactly four characters is
            // setJldw's result written into column 1 of the same row.
            if (Convert.ToInt32(sheetView.Tag) == 803)
            {
                try
                {
                    AddLineFormula();
                    int icplbl = GetZycpyssxxbLJRowStartLJ();
                    if (e.Column == 1 && e.Row >= 7 && e.Row < icplbl)
                    {
                        setCpmcdm(sheetView);
                    }
                    if (e.Column == 0 && (e.Row >= 7 && e.Row < icplbl))
                    {
                        string sjldw = sheetView.Cells[e.Row, e.Column].Text.Trim();
                        if (!string.IsNullOrEmpty(sjldw))
                        {
                            string[] strxh = sjldw.Split(new char[] { ' ' });
                            string jldw = "";
                            if (!string.IsNullOrEmpty(strxh[0]) && strxh[0].Length == 4)
                            {
                                jldw = setJldw(strxh[0]);
                                sheetView.Cells[e.Row, e.Column + 1].Text = jldw.ToString();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Failures in this branch are only logged, with no message to the user.
                    Log.Error(ex);
                }

            }

            // Sheet 817 repeats the 803 handling, using the 2019 row-start helper to find where
            // the product rows end.
            if (Convert.ToInt32(sheetView.Tag) == 817)      //2019企业报表
            {
                try
                {
                    AddLineFormula();
                    int icplbl = Get2019ZycpyssxxbLJRowStartLJ();
                    if (e.Column == 1 && e.Row >= 7 && e.Row < icplbl)
                    {
                        setCpmcdm(sheetView);
                    }
                    if (e.Column == 0 && (e.Row >= 7 && e.Row < icplbl))
                    {
                        string sjldw = sheetView.Cells[e.Row, e.Column].Text.Trim();
                        if (!string.IsNullOrEmpty(sjldw))
                        {
                            string[] strxh = sjldw.Split(new char[] { ' ' });
                            string jldw = "";
                            if (!string.IsNullOrEmpty(strxh[0]) && strxh[0].Length == 4)
                            {
                                jldw = setJldw(strxh[0]);
                                sheetView.Cells[e.Row, e.Column + 1].Text = jldw.ToString();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }
            }
        }

        private void fpSpread1_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
        }

        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            SheetView sheetView = fpSpread1.ActiveSheet;
            if (fpSpread1.ActiveSheet == null)
                return;
            // The setup below runs only while bIsClickSheet is true, which is set by a tab click
            // or by Shown. The flag is cleared again after the toolbar is set, so an active-sheet
            // change that no tab click preceded leaves the buttons and data as they are.
            if (!bIsClickSheet) return;

            // Comparing the current time with a fixed cutoff picks between two sets of report
            // numbers. Before the cutoff, sheets 802, 803 and 807 (with 118, 801 and 806) decide
            // the buttons. From the cutoff on, 815, 816, 817 and 821 decide them.
            if (Convert.ToDateTime(DateTime.Now) <= OD_DataConvert.GetDatetimeFromCellText2("2019-01-20"))
            {
                if (Convert.ToInt32(sheetView.Tag) == 807 || Convert.ToInt32(sheetView.Tag) == 118)
                {
                    tsbPutin.Visible = true;
                }
                else
                {
                    tsbPutin.Visible = false;
                }
                //提取按钮
                if (Convert.ToInt32(sheetView.Tag) == 802 || Convert.ToInt32(sheetView.Tag) == 807)
                {
                    tsbExtract.Visible = true;
                }
                else
                {
                    tsbExtract.Visible = false;
                }
                if (Convert.ToInt32(sheetView.Tag) == 807)        //2018年税收信息表
                {
                    tsbXiaZai.Visible = true;
                }
                else
                {
                    tsbXiaZai.Visible = false;
                }
                if (Convert.ToInt32(sheetView.Tag) == 803)        //2014报表
                {
                    tsbAddLine.Visible = true;
                    tsbDeleteLine.Visible = true;
                }
                else
                {
                    tsbAddLine.Visible = false;
                    tsbDeleteLine.Visible = false;
                }

                if (Convert.ToInt32(sheetView.Tag) == 801 || Convert.ToInt32(sheetView.Tag) == 806)        //2013报表
                {
                    tsbFormula.Visible = false;
                }
                else
                {
                    tsbFormula.Visible = true;
                }
            }
            else
            {
                if (Convert.ToInt32(sheetView.Tag) == 816)        //2018年报表
                {
                    tsbPutin.Visible = true;
                }
                else
                {
                    tsbPutin.Visible = false;
                }
                //提取按钮
                if (Convert.ToInt32(sheetView.Tag) == 816)
                {
                    tsbExtract.Visible = true;
                }
                else
                {
                    tsbExtract.Visible = false;
                }
                if (Convert.ToInt32(sheetView.Tag) == 816)        //2018年税收信息表
                {
                    tsbXiaZai.Visible = true;
                }
                else
                {
                    tsbXiaZai.Visible = false;
                }
                if (Convert.ToInt32(sheetView.Tag) == 817)        //2019报表
                {
                    tsbAddLine.Visible = true;
                    tsbDeleteLine.Visible = true;
                }
                else
                {
                    tsbAddLine.Visible = false;
                    tsbDeleteLine.Visible = false;
                }

                if (Convert.ToInt32(sheetView.Tag) == 815 || Convert.ToInt32(sheetView.Tag) == 821)        //2018年报表
                {
                    tsbFormula.Visible = false;
                }
                else
                {
                    tsbFormula.Visible = true;
                }
            }


            // The flag is cleared before the layout and data are loaded, so the setup only runs
            // again after another tab click.
            bIsClickSheet = false;
            // The active sheet's layout is loaded first, then its stored data and the fill-in
            // notes in txtTBSM. Each is selected by the Tag's report number.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            Load_SB_Data(Convert.ToInt32(fpSpread1.ActiveSheet.Tag));
            OD_BB_TBSM.LoadTBSM(txtTBSM, Convert.ToInt32(fpSpread1.ActiveSheet.Tag));

            Sys_Comp p_Sys_Comp = PublicInfo.Sys_Comp;
            string nf = OD_SB_Date.MonthString;
            // Reads the declaration records with SBBZ 1 for the company and the month string.
            // Single quotes in both values are doubled so that they stay inside the SQL string
            // literals, and a null value is treated as an empty string.
            IList<OD_SB_SBXX> etSBXX = BLLInstance.CreateOD_SB_SBXX().
                GetModelList("SBBZ= 1 and NSRSBH='" + (p_Sys_Comp.NSRSBH ?? "").Replace("'", "''") + "' and  SSSQ='" + (nf ?? "").Replace("'", "''") + "'");
            for (int i = 0; i < etSBXX.Count; i++)
            {
                // For each record whose ZSXM_DM equals this code, FxSbztToLock is called with 1
                // after the sheet data has been loaded. If several records match, it is called
                // once per match.
                if (etSBXX[i].ZSXM_DM == "BDA0610165")//23个重点税源
                {
                    FxSbztToLock(fpSpread1, 1);
                }
            }
        }

        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {
        }

        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // Sets the flag so the following ActiveSheetChanged runs its toolbar setup and reloads
            // the chosen sheet.
            bIsClickSheet = true;          //进行判断是否人为点击
        }
        #endregion
    }
}
