/*
 * Copies saved figures into the active FarPoint sheet of the frmOD_ZDSY form when its toolbar
 * extract button is clicked. The handler first checks that editing is allowed and sets tq_tag,
 * then picks target rows from the active sheet's integer Tag. For the two handled tags, 802 and
 * 807, it requires IFCZ(804) to return "Y" and GetZDSYNowMonthjb to return true. It then looks up
 * the OD_BB_BSY header for PublicInfo.Sys_Comp.NSRSBH, code 804 and OD_SB_Date.SeasonString, loads
 * that header's OD_ZDSY_ZDSYQYCWXXB rows by BXH, and writes four numeric fields of chosen rows
 * into columns 4 and 6. Sheet 807 uses the same mapping as sheet 802, moved down one row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Common_Lib = Pelbevio.eTax.Common.Public;

using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Forms;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;
#region 使用的命名空间


#endregion
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZDSY : Form, IFormState, IOD_SB_DeclareState
    {
        #region"窗体加载和退出"

        #endregion

        #region"报表工具栏按扭事件"
        #region 提取上期数
        /// <summary>
        /// Nothing is written unless the sheet's Tag and every gate match, so a click on any other
        /// sheet only sets tq_tag.
        /// </summary>
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            String month = OD_SB_Date.MonthString;
            // Every later step is nested under this call with the argument 800, so a false result
            // leaves both the flag and the sheet untouched.
            if (OD_SB_Declare.FxIfCanEditMsg(800))
            {
                // The flag is set before the sheet Tag is checked, so it becomes true even when no
                // case below matches.
                this.tq_tag = true;
              FarPoint.Win.Spread.SheetView FsView = this.fpSpread1.ActiveSheet;
              
              // The cast unboxes Tag directly, so a sheet whose Tag is null or not a boxed int
              // throws here instead of falling through the switch.
              switch ((int)(FsView.Tag))
              {
                      
                  case 802:
                        // The comparison is an exact string match, so any result other than "Y",
                        // including a differently cased "y", skips the extraction silently.
                        if (this.IFCZ(804)=="Y")
                        {
                            if (GetZDSYNowMonthjb())
                            {
                                string jidu = OD_SB_Date.SeasonString;
                                // The lookup uses the current season string, not the month read at
                                // the top, so every month in a season maps to the same header.
                                OD_BB_BSY bbByzt = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 804, jidu);
                                // A null header means nothing is saved for that season, and the
                                // user gets a message in place of a partial fill.
                                if (bbByzt != null)
                                {
                                    // The detail query is built by joining the filter text with
                                    // bbByzt.BXH, and all later reads search this one in-memory
                                    // list.
                                    IList<OD_ZDSY_ZDSYQYCWXXB> zdsyList = BLLInstance.CreateOD_ZDSY_ZDSYQYCWXXB().GetModelList("BXH=" + bbByzt.BXH);
                                    // Each First call scans the list for the first row with the
                                    // given LC and throws InvalidOperationException if none
                                    // exists, so a missing LC aborts the fill partway through.
                                    // Cells already written keep their new text.
                                    FsView.Cells[183, 4].Text = zdsyList.First(o => o.LC == 3).YLJ1.ToString();
                                    FsView.Cells[184, 4].Text = zdsyList.First(o => o.LC == 4).YLJ1.ToString();
                                    FsView.Cells[185, 4].Text = zdsyList.First(o => o.LC == 7).YLJ1.ToString();
                                    FsView.Cells[186, 4].Text = zdsyList.First(o => o.LC == 12).YLJ1.ToString();
                                    FsView.Cells[187, 4].Text = zdsyList.First(o => o.LC == 15).YLJ1.ToString();
                                    FsView.Cells[188, 4].Text = zdsyList.First(o => o.LC == 20).YLJ1.ToString();
                                    // The same LC can feed two cells. Here the row with LC 3
                                    // supplies YLJ1 to row 183 above and QM1 to row 189.
                                    FsView.Cells[189, 4].Text = zdsyList.First(o => o.LC == 3).QM1.ToString();
                                    FsView.Cells[190, 4].Text = zdsyList.First(o => o.LC == 8).QM1.ToString();
                                    FsView.Cells[191, 4].Text = zdsyList.First(o => o.LC == 12).QM1.ToString();
                                    FsView.Cells[192, 4].Text = zdsyList.First(o => o.LC == 13).QM1.ToString();
                                    FsView.Cells[193, 4].Text = zdsyList.First(o => o.LC == 14).QM1.ToString();
                                    FsView.Cells[194, 4].Text = zdsyList.First(o => o.LC == 22).QM1.ToString(); 

                                    // Column 6 repeats the column 4 mapping row for row but uses
                                    // YLJ2 and QM2 in place of YLJ1 and QM1. For example, the row
                                    // with LC 3 fills cells (183,4), (189,4), (183,6) and (189,6).
                                    FsView.Cells[183, 6].Text = zdsyList.First(o => o.LC == 3).YLJ2.ToString();
                                    FsView.Cells[184, 6].Text = zdsyList.First(o => o.LC == 4).YLJ2.ToString();
                                    FsView.Cells[185, 6].Text = zdsyList.First(o => o.LC == 7).YLJ2.ToString();
                                    FsView.Cells[186, 6].Text = zdsyList.First(o => o.LC == 12).YLJ2.ToString();
                                    FsView.Cells[187, 6].Text = zdsyList.First(o => o.LC == 15).YLJ2.ToString();
                                    FsView.Cells[188, 6].Text = zdsyList.First(o => o.LC == 20).YLJ2.ToString();
                                    FsView.Cells[189, 6].Text = zdsyList.First(o => o.LC == 3).QM2.ToString();
                                    FsView.Cells[190, 6].Text = zdsyList.First(o => o.LC == 8).QM2.ToString();
                                    FsView.Cells[191, 6].Text = zdsyList.First(o => o.LC == 12).QM2.ToString();
                                    FsView.Cells[192, 6].Text = zdsyList.First(o => o.LC == 13).QM2.ToString();
                                    FsView.Cells[193, 6].Text = zdsyList.First(o => o.LC == 14).QM2.ToString();
                                    FsView.Cells[194, 6].Text = zdsyList.First(o => o.LC == 22).QM2.ToString(); 
                                }
                                else
                                {
                                    // The message names the unsaved report and asks the user to
                                    // save it first. Nothing on the sheet changes.
                                    MessageEx.ShowInfoMsg("“2017年 季度重点税源企业财务信息（季报）表”没有保存，请先保存报表");
                                }
                            }
                        }
                        break;
                  // This branch repeats the 802 checks and lookup exactly, so any change to those
                  // gates or to the 804 code has to be made in both cases.
                  case 807:
                        if (this.IFCZ(804) == "Y")
                        {
                            if (GetZDSYNowMonthjb())
                            {
                                string jidu = OD_SB_Date.SeasonString;
                                OD_BB_BSY bbByzt = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 804, jidu);
                                if (bbByzt != null)
                                {
                                    IList<OD_ZDSY_ZDSYQYCWXXB> zdsyList = BLLInstance.CreateOD_ZDSY_ZDSYQYCWXXB().GetModelList("BXH=" + bbByzt.BXH);
                                    // Every target row is one higher than in the 802 branch, so
                                    // the row with LC 3 lands in row 184 and the row with LC 22
                                    // lands in row 195, not 194.
                                    FsView.Cells[184, 4].Text = zdsyList.First(o => o.LC == 3).YLJ1.ToString();
                                    FsView.Cells[185, 4].Text = zdsyList.First(o => o.LC == 4).YLJ1.ToString();
                                    FsView.Cells[186, 4].Text = zdsyList.First(o => o.LC == 7).YLJ1.ToString();
                                    FsView.Cells[187, 4].Text = zdsyList.First(o => o.LC == 12).YLJ1.ToString();
                                    FsView.Cells[188, 4].Text = zdsyList.First(o => o.LC == 15).YLJ1.ToString();
                                    FsView.Cells[189, 4].Text = zdsyList.First(o => o.LC == 20).YLJ1.ToString();
                                    FsView.Cells[190, 4].Text = zdsyList.First(o => o.LC == 3).QM1.ToString();
                                    FsView.Cells[191, 4].Text = zdsyList.First(o => o.LC == 8).QM1.ToString();
                                    FsView.Cells[192, 4].Text = zdsyList.First(o => o.LC == 12).QM1.ToString();
                                    FsView.Cells[193, 4].Text = zdsyList.First(o => o.LC == 13).QM1.ToString();
                                    FsView.Cells[194, 4].Text = zdsyList.First(o => o.LC == 14).QM1.ToString();
                                    FsView.Cells[195, 4].Text = zdsyList.First(o => o.LC == 22).QM1.ToString(); 
                                    // Column 6 follows the same shifted rows, 184 to 195, using
                                    // YLJ2 and QM2.
                                    FsView.Cells[184, 6].Text = zdsyList.First(o => o.LC == 3).YLJ2.ToString();
                                    FsView.Cells[185, 6].Text = zdsyList.First(o => o.LC == 4).YLJ2.ToString();
                                    FsView.Cells[186, 6].Text = zdsyList.First(o => o.LC == 7).YLJ2.ToString();
                                    FsView.Cells[187, 6].Text = zdsyList.First(o => o.LC == 12).YLJ2.ToString();
                                    FsView.Cells[188, 6].Text = zdsyList.First(o => o.LC == 15).YLJ2.ToString();
                                    FsView.Cells[189, 6].Text = zdsyList.First(o => o.LC == 20).YLJ2.ToString();
                                    FsView.Cells[190, 6].Text = zdsyList.First(o => o.LC == 3).QM2.ToString();
                                    FsView.Cells[191, 6].Text = zdsyList.First(o => o.LC == 8).QM2.ToString();
                                    FsView.Cells[192, 6].Text = zdsyList.First(o => o.LC == 12).QM2.ToString();
                                    FsView.Cells[193, 6].Text = zdsyList.First(o => o.LC == 13).QM2.ToString();
                                    FsView.Cells[194, 6].Text = zdsyList.First(o => o.LC == 14).QM2.ToString();
                                    FsView.Cells[195, 6].Text = zdsyList.First(o => o.LC == 22).QM2.ToString(); 
                                }
                                else
                                {
                                    // The same save-first message is shown when no header exists
                                    // for the season on this sheet.
                                    MessageEx.ShowInfoMsg("“2017年 季度重点税源企业财务信息（季报）表”没有保存，请先保存报表");
                                }
                            }
                        }
                      // Any other Tag value matches no case, so the sheet is left unchanged even
                      // though the edit check passed and tq_tag was set.
                      break;
              }
            }
        }
        #endregion 提取上期数
        #endregion
    }
}
