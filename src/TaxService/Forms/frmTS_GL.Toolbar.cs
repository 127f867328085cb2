/*
 * Saves three country-by-country sheets of the related-party spreadsheet form and handles the
 * form's toolbar, load and keyboard events. Each save method looks up the header record for the
 * company's registration number, a fixed table code and the current year, and creates it if it is
 * missing. It then refreshes that record's formula string and rebuilds the sheet's detail rows
 * from the grid cells. Finally it replaces the stored rows for the header's key in one call and
 * writes an operation log entry. tsbSave_Click picks the save method by the active sheet's integer
 * Tag, after two validation passes. The other toolbar handlers reload, clear, print or declare the
 * sheets through FpSOperater and the shared pubXMLFileLst.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;//Else have conflict
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;

namespace Pelbevio.eTax.TaxService.Forms {
    public partial class frmTS_GL : Form {

        /// <summary>
        /// Saves the sheet tagged 8018 as one detail row per grid row from row 7 to the last row.
        /// The sheet's Tag must be a boxed int, or the cast throws.
        /// </summary>
        private void SaveG114010(FarPoint.Win.Spread.SheetView sheet) {
            int sheetTag = (int)sheet.Tag;
            string yearString = TS_SB_Date.YearString;
            // The header key is the company registration number, table code 8018 and the year
            // string, so each company has one header per year for this table.
            var entityInfo = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8018, yearString);
            if (entityInfo == null) {
                // No header yet, so one is built with empty start and end times and the sheet's
                // current formula string.
                entityInfo = new TS_BB_BSY() {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 8018,
                    SSSQ = yearString,
                    LRSJ = DateTime.Now,
                    QSSJ = "",
                    JZSJ = "",
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetTag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(entityInfo);
                // The header is read back after Add because the rows below need the BXH key, which
                // the new object does not carry.
                entityInfo = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8018, yearString);
            }
            if (entityInfo != null) {
                // The formula string is written again here so an existing header also picks up the
                // sheet's current formulas.
                entityInfo.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetTag);
                BLLInstance.CreateTS_BB_BSY().Update(entityInfo);
                var strSqlList = new List<TS_GL_G114010>();
                // Rows above 7 are title and heading rows. The line number counts from 1 at row 7,
                // so rows 7, 8 and 9 become LC 1, 2 and 3.
                for (int i = 7; i < sheet.RowCount; i++) {
                    TS_GL_G114010 GLModel = new TS_GL_G114010();
                    GLModel = new TS_GL_G114010() {
                        LC = (i - 6),
                        BXH = entityInfo.BXH,
                        GJ = sheet.Cells[i, 0].Text.Trim() + " " + BLLInstance.CreateTS_BB_DM_Country().GetModelMC(sheet.Cells[i, 0].Text).gjdm,
                        SRFGLF = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 1].Text.Trim()),
                        SRGLF = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text.Trim()),
                        SRZJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Value.ToString()),
                        SQLR = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text.Trim()),
                        YJNQYSDS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text.Trim()),
                        BNDJTDQYSDS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text.Trim()),
                        ZCZB = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text.Trim()),
                        LCSY = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text.Trim()),
                        GYRS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 9].Text.Trim()),
                        YXZC = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 10].Text.Trim())
                    };

                    strSqlList.Add(GLModel);
                }

                // Ends any cell edit still open before the stored rows are replaced.
                this.fpSpread1.StopCellEditing();
                // Deletes the rows stored under this BXH and inserts the new list. The trailing
                // remark marks it as a transaction, so stored rows are swapped as a set.
                BLLInstance.CreateTS_GL_G114010().DeleteAddTran(entityInfo.BXH, strSqlList);//事物
            }
            // The log entry is written whether or not a header was found.
            new PublicInfo().AddOprLog("关联关系表-G114010营业收入、税收和经营活动国别分布表-保存操作");
        }

        /// <summary>
        /// Saves the sheet tagged 8019 under table code 8019. It follows the same header steps as
        /// SaveG114010, but each row holds two text fields and thirteen tri-state flags.
        /// </summary>
        private void SaveG114020(FarPoint.Win.Spread.SheetView sheet) {
            int sheetTag = (int)sheet.Tag;
            string yearString = TS_SB_Date.YearString;
            var entityInfo = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8019, yearString);
            if (entityInfo == null) {
                entityInfo = new TS_BB_BSY() {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 8019,
                    SSSQ = yearString,
                    LRSJ = DateTime.Now,
                    QSSJ = "",
                    JZSJ = "",
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetTag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(entityInfo);
                entityInfo = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8019, yearString);
            }
            if (entityInfo != null) {
                entityInfo.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetTag);
                BLLInstance.CreateTS_BB_BSY().Update(entityInfo);
                var strSqlList = new List<TS_GL_G114020>();
                // The last grid row is left out here, unlike SaveG114010. With RowCount 10, only
                // rows 7 and 8 are saved, as LC 1 and 2.
                for (int i = 7; i < sheet.RowCount - 1; i++) {
                    TS_GL_G114020 GLModel = new TS_GL_G114020();
                    GLModel.LC = (i - 6);
                    GLModel.BXH = entityInfo.BXH;
                    // The lookup is by the trimmed cell text. When no country matches, GJ keeps
                    // only the text and a trailing space.
                    var objCountry = BLLInstance.CreateTS_BB_DM_Country().GetModelMC(sheet.Cells[i, 0].Text.Trim());
                    GLModel.GJ = sheet.Cells[i, 0].Text.Trim() + " ";
                    if (objCountry != null) {
                        GLModel.GJ += objCountry.gjdm;
                    }
                    GLModel.GGJDCYSTMC = sheet.Cells[i, 1].Text.Trim();
                    GLModel.CYSTZCCLD = sheet.Cells[i, 2].Text.Trim();

                    // Every flag column from 3 to 15 is converted the same way, ignoring case. A
                    // value reading "true" is stored as "1" and "false" as "0". Anything else, a
                    // null cell or a failed conversion is stored as "-1". For example, True gives
                    // "1", FALSE gives "0" and an empty string gives "-1".
                    if (sheet.Cells[i, 3].Value != null) {
                        try {
                            if (sheet.Cells[i, 3].Value.ToString().ToLower() == "true") {
                                GLModel.YF = "1";
                            } else if (sheet.Cells[i, 3].Value.ToString().ToLower() == "false") {
                                GLModel.YF = "0";
                            } else {
                                GLModel.YF = "-1";
                            }
                        } catch (Exception) {
                            GLModel.YF = "-1";
                        }
                    } else {
                        GLModel.YF = "-1";
                    }

                    if (sheet.Cells[i, 4].Value != null) {
                        try {
                            if (sheet.Cells[i, 4].Value.ToString().ToLower() == "true") {
                                GLModel.CYHGLWXZC = "1";
                            } else if (sheet.Cells[i, 4].Value.ToString().ToLower() == "false") {
                                GLModel.CYHGLWXZC = "0";
                            } else {
                                GLModel.CYHGLWXZC = "-1";
                            }
                        } catch (Exception) {
                            GLModel.CYHGLWXZC = "-1";
                        }
                    } else {
                        GLModel.CYHGLWXZC = "-1";
                    }

                    if (sheet.Cells[i, 5].Value != null) {
                        try {
                            if (sheet.Cells[i, 5].Value.ToString().ToLower() == "true") {
                                GLModel.CG = "1";
                            } else if (sheet.Cells[i, 5].Value.ToString().ToLower() == "false") {
                                GLModel.CG = "0";
                            } else {
                                GLModel.CG = "-1";
                            }
                        } catch (Exception) {
                            GLModel.CG = "-1";
                        }
                    } else {
                        GLModel.CG = "-1";
                    }

                    if (sheet.Cells[i, 6].Value != null) {
                        try {
                            if (sheet.Cells[i, 6].Value.ToString().ToLower() == "true") {
                                GLModel.SCZZ = "1";
                            } else if (sheet.Cells[i, 6].Value.ToString().ToLower() == "false") {
                                GLModel.SCZZ = "0";
                            } else {
                                GLModel.SCZZ = "-1";
                            }
                        } catch (Exception) {
                            GLModel.SCZZ = "-1";
                        }
                    } else {
                        GLModel.SCZZ = "-1";
                    }

                    if (sheet.Cells[i, 7].Value != null) {
                        try {
                            if (sheet.Cells[i, 7].Value.ToString().ToLower() == "true") {
                                GLModel.XSSCYXHFX = "1";
                            } else if (sheet.Cells[i, 7].Value.ToString().ToLower() == "false") {
                                GLModel.XSSCYXHFX = "0";
                            } else {
                                GLModel.XSSCYXHFX = "-1";
                            }
                        } catch (Exception) {
                            GLModel.XSSCYXHFX = "-1";
                        }
                    } else {
                        GLModel.XSSCYXHFX = "-1";
                    }

                    if (sheet.Cells[i, 8].Value != null) {
                        try {
                            if (sheet.Cells[i, 8].Value.ToString().ToLower() == "true") {
                                GLModel.XZGLHZCFW = "1";
                            } else if (sheet.Cells[i, 8].Value.ToString().ToLower() == "false") {
                                GLModel.XZGLHZCFW = "0";
                            } else {
                                GLModel.XZGLHZCFW = "-1";
                            }
                        } catch (Exception) {
                            GLModel.XZGLHZCFW = "-1";
                        }
                    } else {
                        GLModel.XZGLHZCFW = "-1";
                    }

                    if (sheet.Cells[i, 9].Value != null) {
                        try {
                            if (sheet.Cells[i, 9].Value.ToString().ToLower() == "true") {
                                GLModel.XFGLFTGLW = "1";
                            } else if (sheet.Cells[i, 9].Value.ToString().ToLower() == "false") {
                                GLModel.XFGLFTGLW = "0";
                            } else {
                                GLModel.XFGLFTGLW = "-1";
                            }
                        } catch (Exception) {
                            GLModel.XFGLFTGLW = "-1";
                        }
                    } else {
                        GLModel.XFGLFTGLW = "-1";
                    }

                    if (sheet.Cells[i, 10].Value != null) {
                        try {
                            if (sheet.Cells[i, 10].Value.ToString().ToLower() == "true") {
                                GLModel.JTNBRZ = "1";
                            } else if (sheet.Cells[i, 10].Value.ToString().ToLower() == "false") {
                                GLModel.JTNBRZ = "0";
                            } else {
                                GLModel.JTNBRZ = "-1";
                            }
                        } catch (Exception) {
                            GLModel.JTNBRZ = "-1";
                        }
                    } else {
                        GLModel.JTNBRZ = "-1";
                    }

                    if (sheet.Cells[i, 11].Value != null) {
                        try {
                            if (sheet.Cells[i, 11].Value.ToString().ToLower() == "true") {
                                GLModel.JRFW = "1";
                            } else if (sheet.Cells[i, 11].Value.ToString().ToLower() == "false") {
                                GLModel.JRFW = "0";
                            } else {
                                GLModel.JRFW = "-1";
                            }
                        } catch (Exception) {
                            GLModel.JRFW = "-1";
                        }
                    } else {
                        GLModel.JRFW = "-1";
                    }

                    if (sheet.Cells[i, 12].Value != null) {
                        try {
                            if (sheet.Cells[i, 12].Value.ToString().ToLower() == "true") {
                                GLModel.BX = "1";
                            } else if (sheet.Cells[i, 12].Value.ToString().ToLower() == "false") {
                                GLModel.BX = "0";
                            } else {
                                GLModel.BX = "-1";
                            }
                        } catch (Exception) {
                            GLModel.BX = "-1";
                        }
                    } else {
                        GLModel.BX = "-1";
                    }

                    if (sheet.Cells[i, 13].Value != null) {
                        try {
                            if (sheet.Cells[i, 13].Value.ToString().ToLower() == "true") {
                                GLModel.CYGFHQTQYGJ = "1";
                            } else if (sheet.Cells[i, 13].Value.ToString().ToLower() == "false") {
                                GLModel.CYGFHQTQYGJ = "0";
                            } else {
                                GLModel.CYGFHQTQYGJ = "-1";
                            }
                        } catch (Exception) {
                            GLModel.CYGFHQTQYGJ = "-1";
                        }
                    } else {
                        GLModel.CYGFHQTQYGJ = "-1";
                    }

                    if (sheet.Cells[i, 14].Value != null) {
                        try {
                            if (sheet.Cells[i, 14].Value.ToString().ToLower() == "true") {
                                GLModel.FYYQY = "1";
                            } else if (sheet.Cells[i, 14].Value.ToString().ToLower() == "false") {
                                GLModel.FYYQY = "0";
                            } else {
                                GLModel.FYYQY = "-1";
                            }
                        } catch (Exception) {
                            GLModel.FYYQY = "-1";
                        }
                    } else {
                        GLModel.FYYQY = "-1";
                    }

                    if (sheet.Cells[i, 15].Value != null) {
                        try {
                            if (sheet.Cells[i, 15].Value.ToString().ToLower() == "true") {
                                GLModel.QT = "1";
                            } else if (sheet.Cells[i, 15].Value.ToString().ToLower() == "false") {
                                GLModel.QT = "0";
                            } else {
                                GLModel.QT = "-1";
                            }
                        } catch (Exception) {
                            GLModel.QT = "-1";
                        }
                    } else {
                        GLModel.QT = "-1";
                    }
                    // The row is added whatever its flags hold, so an unticked row is saved with
                    // "-1" or "0" values rather than skipped.
                    strSqlList.Add(GLModel);
                }

                this.fpSpread1.StopCellEditing();
                BLLInstance.CreateTS_GL_G114020().DeleteAddTran(entityInfo.BXH, strSqlList);//事物
            }
            new PublicInfo().AddOprLog("关联关系表-G114020跨国集团成员实体名单-保存操作");
        }

        /// <summary>
        /// Saves the sheet tagged 8020 under table code 8020 as a single detail row built from
        /// fixed cells, not from a row range.
        /// </summary>
        private void SaveG114030(FarPoint.Win.Spread.SheetView sheet) {
            int sheetTag = (int)sheet.Tag;
            string yearString = TS_SB_Date.YearString;
            var entityInfo = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8020, yearString);
            if (entityInfo == null) {
                entityInfo = new TS_BB_BSY() {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 8020,
                    SSSQ = yearString,
                    LRSJ = DateTime.Now,
                    QSSJ = "",
                    JZSJ = "",
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetTag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(entityInfo);
                entityInfo = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8020, yearString);
            }
            if (entityInfo != null) {
                // k stays 0, so the one saved row always has line number 1.
                int k = 0;
                entityInfo.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetTag);
                BLLInstance.CreateTS_BB_BSY().Update(entityInfo);
                var strSqlList = new List<TS_GL_G114030>();
                TS_GL_G114030 GLModel = new TS_GL_G114030();
                // The three fields come from column 0 of rows 2, 3 and 5, so the layout of this
                // sheet's rows must keep those positions.
                GLModel = new TS_GL_G114030() {
                    LC = k + 1,
                    BXH = entityInfo.BXH,
                    KGQYJTMC = sheet.Cells[2, 0].Text.Trim(),
                    KJND = sheet.Cells[3, 0].Text.Trim(),
                    FJSM = sheet.Cells[5, 0].Text.Trim()
                };
                this.fpSpread1.StopCellEditing();
                strSqlList.Add(GLModel);
                // Even with a single row, the stored rows for this BXH are replaced as a whole.
                BLLInstance.CreateTS_GL_G114030().DeleteAddTran(entityInfo.BXH, strSqlList);//事物
            }
            new PublicInfo().AddOprLog("关联关系表-G114030附加说明表-保存操作");
        }

        private void SaveGL_Bgb(FarPoint.Win.Spread.SheetView sheet) {
        }

        private void SaveGL_DWTZ(FarPoint.Win.Spread.SheetView sheet) {
        }

        /// <summary>
        /// Maps four fixed share-type labels to 0 to 3 in the order they are listed. Any other
        /// text, including an empty string, returns -1.
        /// </summary>
        public int GetKind(string kind) {
            switch (kind) {
                case "有表决权的普通股":
                    return 0;
                case "无表决权的普通股":
                    return 1;
                case "优先股":
                    return 2;
                case "他类似股份的权益性资本":
                    return 3;
            }
            return -1;
        }

        private void SaveGL_Dwzfkxqkb(FarPoint.Win.Spread.SheetView sheet) {
        }
   
        private void SaveGL_Gdzcb(FarPoint.Win.Spread.SheetView sheet) {
        }

        private void SaveGL_Glgxb(FarPoint.Win.Spread.SheetView sheet) {
        }

        private void SaveGL_Gljyhzb(FarPoint.Win.Spread.SheetView sheet) {
        }

        private void SaveGL_GX(FarPoint.Win.Spread.SheetView sheet) {
        }

        private void SaveGL_LW(FarPoint.Win.Spread.SheetView sheet) {
        }

        private void SaveGL_Rtzjb(FarPoint.Win.Spread.SheetView sheet) {
        }

        private void SaveGL_Wxzcb(FarPoint.Win.Spread.SheetView sheet) {
        }

        /// <summary>
        /// Picks which toolbar buttons show for ModuleType. Normal mode hides the line-editing,
        /// declare and feedback buttons, and every other mode hides Excel download and import.
        /// </summary>
        private void frmTS_GL_Load(object sender, EventArgs e) {
            switch (ModuleType) {
                case EnumModuleType.Normal:
                    this.tsbAddLine.Visible = false;
                    this.tsbDeleteLine.Visible = false;
                    this.tsbDeclare.Visible = false;
                    this.tsbFeedback.Visible = false;
                    break;
                default:
                    this.tsbExcelDownload.Visible = false;
                    this.tsbExcelImport.Visible = false;
                    break;
            }
            // Lets pending window messages run before the split container is sized below.
            Application.DoEvents();
            this.scTBSM.Panel2Collapsed = true;
            // The bottom panel starts collapsed, and the splitter is placed at two thirds of the
            // height using integer division. A height of 301 gives 301 / 3 = 100, then 100 * 2 =
            // 200.
            this.scTBSM.SplitterDistance = this.scTBSM.Height / 3 * 2;
            // Both grids use only the columns defined at design time, so binding the report lists
            // in tsbDeclare_Click adds no extra columns.
            this.dgvBXX.AutoGenerateColumns = false;
            this.dgvSHJG.AutoGenerateColumns = false;
            //2012-08-03 应产品经理要求：离线客户端不显示反馈按钮
            this.tsbFeedback.Visible = false;
        }

        /// <summary>
        /// Runs once the form is visible. It fills pubXMLFileLst, loads the sheets it lists into
        /// the spread control and then runs the active-sheet handler directly.
        /// </summary>
        private void frmTS_GL_Shown(object sender, EventArgs e) {
            LoadTS_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, this.fpSpread1, pubXMLFileLst, true);
            // The flag is set before the handler is called with null arguments, so that handler
            // can tell this call from an ordinary sheet switch.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
        }

        /// <summary>
        /// Saves only the active sheet. The editing flag is cleared and the success message shown
        /// only when validation passes and no exception escapes.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e) {
            // Commits the cell being edited so both checks and the save methods see its value.
            this.fpSpread1.StopCellEditing();
            try {
                // Either check can stop the save. The method then returns at once, so no message,
                // flag change or log entry follows from here.
                if (!CheckDataBJ(this.fpSpread1.ActiveSheet)) {
                    return;
                }
                if (!CheckData(this.fpSpread1.ActiveSheet)) {
                    return;
                }
                // Each Tag is compared separately and the Tags differ, so at most one save method
                // runs. The Tag must be a boxed int or the cast throws, and that exception is
                // caught below.
                if ((int)this.fpSpread1.ActiveSheet.Tag == 8001) {
                    SaveGFM0000(this.fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 8002) {
                    //关联关系表
                    SaveG000000(this.fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 8003) {
                    //关联业务往来
                    SaveG100000(this.fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 8004) {
                    //关联交易表
                    SaveG101000(this.fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 8005) {
                    //无形资产
                    SaveG102000(this.fpSpread1.ActiveSheet);
                }

                if ((int)this.fpSpread1.ActiveSheet.Tag == 8006) {
                    //动产、不动产及其他财产、租赁
                    SaveG103000(this.fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 8007) {
                    //融通资金
                    SaveG104000(this.fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 8008) {
                    //提供劳务
                    SaveG105000(this.fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 8009) {
                    //融资、担保
                    SaveG106000(this.fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 8010) {
                    //股息收支
                    SaveG107000(this.fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 8011) {
                    //税前扣除境外支付的金额 
                    SaveG108000(this.fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 8012) {
                    //税前扣除境外支付的特许权使用费
                    SaveG109000(this.fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 8013) {
                    //中心投资
                    SaveG110000(this.fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 8014) {
                    //支持集团其他企业研发费用
                    SaveG111000(this.fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 8015) {
                    //集团内共同服务及成本 
                    SaveG112000(this.fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 8016) {
                    //对外支付分摊（一）
                    SaveG113010(this.fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 8017) {
                    //对外支付分摊（二）
                    SaveG113020(this.fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 8018) {
                    //jw001营业收入、税收和经营活动国别分布表
                    SaveG114010(this.fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 8019) {
                    //jw002跨国集团成员实体名单
                    SaveG114020(this.fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 8020) {
                    //jw003附加说明表
                    SaveG114030(this.fpSpread1.ActiveSheet);
                }
                MessageEx.ShowOkMsg("保存成功！");
                // Marks the active sheet as saved in the shared file list, which tsbDeclare_Click
                // checks before declaring.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)this.fpSpread1.ActiveSheet.Tag, false);
            } catch (Exception ex) {
                // A failure from any save or check is logged and reported, and the sheet keeps its
                // editing flag.
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            // This log entry is written after both success and failure, but not after a failed
            // check, because those paths return earlier.
            new PublicInfo().AddOprLog("关联业务往来-保存数据");
        }
        /// <summary>
        /// Commits any open cell edit before saving every sheet through Save_SB_All.
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e) {
            this.fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        /// <summary>
        /// Clears the active sheet through FpSOperater only after the user confirms with OK. The
        /// open cell edit is ended first so the cleared cell does not keep its pending text.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e) {
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK) {
                this.fpSpread1.StopCellEditing();
                FpSOperater.ClearData(this.fpSpread1.ActiveSheet);
            }
        }

        /// <summary>
        /// Refuses to declare while any loaded sheet is still marked as editing. Saving a sheet
        /// through tsbSave_Click clears its mark.
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e) {
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, this.fpSpread1)) {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            TS_SB_ExtractCheck.getXMLlist(pubXMLFileLst);

            // The declare dialog is modal, so the report and result lists read below are ready
            // once ShowDialog returns.
            var frmObj = new frmTS_SB_Declare();
            frmObj.EnumTS_SB_SZ = EnumTS_SB_SZLB.ZXSB9;
            frmObj.ShowDialog();
            // Lists the required reports that are not saved yet. When there are some, they go to
            // the first info tab.
            var lstNoSaveReport = frmObj.LstReport.Where(t => (!t.IsSaved && t.IsMust)).ToList();
            if (lstNoSaveReport.Count > 0) {
                dgvBXX.DataSource = lstNoSaveReport;
                tcInfo.SelectedTab = tpBXX;
            }
            // When both lists have entries, the results tab is selected second and is the one left
            // showing.
            if (frmObj.LstResult.Count > 0) {
                dgvSHJG.DataSource = frmObj.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            // The info panel opens, and its toolbar button shows as checked, only when at least
            // one of the two lists has something to show.
            if (lstNoSaveReport.Count > 0 || frmObj.LstResult.Count > 0) {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }
            // Locks the sheets for this declaration type and year whatever the dialog returned.
            FpSOperater.DeclareLocked(this.fpSpread1, EnumTS_SB_SZLB.ZXSB9.ToString(), TS_SB_Date.YearString);
        }

        private void tsbFeedback_Click(object sender, EventArgs e) {
            new frmTS_SB_Result().ShowDialog();
        }

        /// <summary>
        /// Prints only the active sheet of the spread control.
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e) {
            FpSOperater.PrintFPActiveSheet(this.fpSpread1);
        }

        /// <summary>
        /// Lets the user choose which sheets to load. The current list is kept so that cancelling
        /// leaves the loaded sheets unchanged.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e) {
            var frm = new frmTS_BB_SelEx(TS_SB_Date.YearString);
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            // A fresh list is assigned before LoadTS_XMLFileInfo runs, and that list is handed to
            // the dialog, so the old list is not changed by the selection.
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            frm.pubXMLFileInfoLst = pubXMLFileLst;
            frm.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.ZXSB9;
            if (frm.ShowDialog() == DialogResult.OK) {
                var lstXMLFileInfo = frm.pubXMLFileInfoLst;
                // On OK, the dialog's list replaces the field and the sheets are loaded again. The
                // active-sheet handler is run the same way as in frmTS_GL_Shown.
                pubXMLFileLst = lstXMLFileInfo;
                FpSOperater.LoadSpreadSheetEx(this, this.fpSpread1, pubXMLFileLst, false);
                bIsClickSheet = true;
                fpSpread1_ActiveSheetChanged(null, null);
            }
            else
            {
                // Cancel restores the list that was in use before the dialog opened.
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// Blanks only the cells of the active sheet whose Tag text is "1". Untagged cells and
        /// cells with other tags, such as headings or formulas, keep their content.
        /// </summary>
        private void ClearData() {
            //清除表单中文本框内容
            for (int i = 0; i < this.fpSpread1.ActiveSheet.RowCount; i++) {
                for (int j = 0; j < this.fpSpread1.ActiveSheet.ColumnCount; j++) {
                    // Tag is checked for null first because ToString on a null Tag would throw.
                    if (this.fpSpread1.ActiveSheet.Cells[i, j].Tag != null) {
                        if (this.fpSpread1.ActiveSheet.Cells[i, j].Tag.ToString() == "1") {
                            this.fpSpread1.ActiveSheet.Cells[i, j].Text = "";
                        }
                    }
                }
            }

            //强制焦点移动到其他单元格
            this.fpSpread1.ActiveSheet.SetActiveCell(this.fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, this.fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            // The second move undoes the first, one row and one column each way, so the active
            // cell ends where it started.
            this.fpSpread1.ActiveSheet.SetActiveCell(this.fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, this.fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        /// <summary>
        /// Treats Enter in the spread control as Tab. SendWait waits until the Tab key is
        /// processed, so the active cell moves on like a Tab press.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e) {
            if (e.KeyData == Keys.Return) {
                //回车 [Tab] 切换
                SendKeys.SendWait("{Tab}");
            }
        }
    }
}
