/*
 * Saves, edits and submits the consumption-tax declaration sheets shown in fpSpread1, where each
 * sheet's Tag holds the report code that picks which routine handles it. Both save routines here
 * follow the same path: find or create the OD_BB_BSY header for the company's NSRSBH, report code
 * and period, refresh its SFGSJY, read fixed cell positions into model lists, and pass those lists
 * with the header's BXH to DeleteAddTran. Toolbar handlers call StopCellEditing before reading
 * cells. A successful save clears the editing flag in pubXMLFileLst, and the declare handler
 * checks Get_IsEditing before opening frmOD_SB_Declare.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 消费税、成品油申报表修改窗口
    /// </summary>
    public partial class frmOD_Xfs_Cpy : Form, IFormState, IOD_SB_DeclareState
    {
        #region 成品油
        #region 消费税（成品油） - 附加税申报表

        /// <summary>
        /// 保存城建税、教育费附加、地方教育附加税（费）申报表-成品油
        /// </summary>
        /// <param name="sv"></param>
        private void SaveOD_XF_Com_Fjsfb_CPY(FarPoint.Win.Spread.SheetView sv)
        {
            // The sheet Tag must hold a boxed int report code; any other Tag type makes this cast
            // throw, which tsbSave_Click catches and reports as a save error.
            int bdh = (int)sv.Tag;
            string ssrq = GetSq();
            // The header is looked up under code 219 for the period from GetSq; tsbSave_Click only
            // calls this method for sheets tagged 219, so this matches bdh on that path.
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 219, ssrq);
            if (bsyModel == null)
            {
                // No header yet for this period: a new one is stored with the current time and
                // empty QSSJ and JZSJ, then read back so bsyModel holds the stored record,
                // including the BXH that every row below is keyed on.
                var newModel = new OD_BB_BSY
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = 219,
                        SSSQ = ssrq,
                        LRSJ = DateTime.Now,
                        QSSJ = string.Empty,
                        JZSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                    };

                BLLInstance.CreateOD_BB_BSY().Add(newModel);
                bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 219, ssrq);
            }

            // If the read-back still finds nothing, no rows are written, but the operation log
            // below is still added.
            if (bsyModel != null)
            {
                // SFGSJY is recomputed on every save, so an existing header also picks up the
                // current value from pubXMLFileLst.
                bsyModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(bsyModel);

                var list1 = new List<OD_XF_Com_Fjsfb_1>();
                var list2 = new List<OD_XF_Com_Fjsfb_2>();

                OD_XF_Com_Fjsfb_1 model1 = new OD_XF_Com_Fjsfb_1();
                model1.BXH = bsyModel.BXH;
                // LC is derived from the sheet size: a sheet of 20 rows stores 15.
                model1.LC = sv.RowCount - 5;
                model1.MC = sv.Cells[3, 6].Text;
                // DJLB is -1 unless cell (3,17) holds a value that unboxes to int and is not -1; a
                // null value, a "-1" text or a value of another type (the cast throws and the
                // catch runs) all give -1.
                if (sv.Cells[3, 17].Value != null)
                {
                    try
                    {
                        if (sv.Cells[3, 17].Value.ToString() != "-1")
                        {
                            model1.DJLB = (int)sv.Cells[3, 17].Value;
                        }
                        else
                        {
                            model1.DJLB = -1;
                        }
                    }
                    catch
                    {
                        model1.DJLB = -1;
                    }
                }
                else
                    model1.DJLB = -1;
                model1.DJZCLXDM = sv.Cells[4, 6].Text.Trim();
                model1.SSHYDM = sv.Cells[4, 14].Text.Trim();
                model1.SFZJLXDM = sv.Cells[4, 18].Text.Trim();
                model1.SFZJHM = sv.Cells[5, 6].Text.Trim();
                model1.LXFS = sv.Cells[5, 15].Text.Trim();
                // The signature fields sit three rows above the bottom, so their positions move
                // when detail rows are added or removed.
                model1.NSRQZ = sv.Cells[sv.RowCount - 3, 1].Text.Trim();
                model1.DLRQZ = sv.Cells[sv.RowCount - 3, 6].Text.Trim();
                model1.DLRSFZH = sv.Cells[sv.RowCount - 3, 16].Text.Trim();
                fpSpread1.StopCellEditing();

                list1.Add(model1);



                // Detail rows run from row 10 through RowCount - 7 inclusive; with 20 rows that is
                // rows 10 to 13, stored with LC 11 to 14 because LC is the row index plus one.
                for (int i = 10; i <= sv.RowCount - 7; i++)
                {
                    OD_XF_Com_Fjsfb_2 model2 = new OD_XF_Com_Fjsfb_2();
                    model2.BXH = bsyModel.BXH;
                    model2.LC = i + 1;
                    // The levy item text in column 0 is kept both as the code from
                    // OD_BB_TextToCode.OD_DM_ZSPM and as the raw name.
                    model2.SFZLX = OD_BB_TextToCode.OD_DM_ZSPM(sv.Cells[i, 0].Text);
                    model2.SFZMC = sv.Cells[i, 0].Text;
                    model2.YBZZS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text);
                    model2.MDSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);
                    model2.XFSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text);
                    model2.YYSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                    model2.HJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text);
                    // Column 11 is read as a percentage and stored as a fraction rounded to six
                    // places, halves away from zero: "7" becomes 0.07 and "3.3333333" becomes
                    // 0.033333.
                    model2.SLHZSL = Math.Round((OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text) / 100), 6, MidpointRounding.AwayFromZero);
                    model2.BQYNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text);
                    model2.JMXZMC = sv.Cells[i, 15].Text;
                    // Name and code are both taken from the same column 15 text.
                    model2.JMXZDM = sv.Cells[i, 15].Text;
                    model2.JME = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 18].Text);

                    // These BY1 to BY4 values come from the choice row at RowCount - 6, not row i,
                    // so every detail row carries the same copy of them.
                    if (sv.Cells[sv.RowCount - 6, 9].Value != null)
                    {
                        try
                        {
                            if (sv.Cells[sv.RowCount - 6, 9].Value.ToString() != "-1")
                            {
                                model2.BY1 = sv.Cells[sv.RowCount - 6, 9].Value.ToString();
                            }
                            else
                            {
                                model2.BY1 = "-1";
                            }
                        }
                        catch
                        {
                            model2.BY1 = "-1";
                        }
                    }
                    else
                        model2.BY1 = "-1";
                    // Commas are stripped so formatted text such as 1,234.50 is stored as 1234.50;
                    // text without commas is stored trimmed as it is.
                    if (sv.Cells[sv.RowCount - 6, 14].Text.Trim().Contains(","))
                    {
                        model2.BY2 = sv.Cells[sv.RowCount - 6, 14].Text.Trim().Replace(",", "");
                    }
                    else
                    {
                        model2.BY2 = sv.Cells[sv.RowCount - 6, 14].Text.Trim();
                    }
                    if (sv.Cells[sv.RowCount - 6, 18].Text.Trim().Contains(","))
                    {
                        model2.BY3 = sv.Cells[sv.RowCount - 6, 18].Text.Trim().Replace(",", "");
                    }
                    else
                    {
                        model2.BY3 = sv.Cells[sv.RowCount - 6, 18].Text.Trim();
                    }
                    if (sv.Cells[sv.RowCount - 6, 22].Text.Trim().Contains(","))
                    {
                        model2.BY4 = sv.Cells[sv.RowCount - 6, 22].Text.Trim().Replace(",", "");
                    }
                    else
                    {
                        model2.BY4 = sv.Cells[sv.RowCount - 6, 22].Text.Trim();
                    }
                    // Unlike BY1 to BY4, BY5 is read from the current row i.
                    if (sv.Cells[i, 20].Text.Trim().Contains(","))
                    {
                        model2.BY5 = sv.Cells[i, 20].Text.Trim().Replace(",", "");
                    }
                    else
                    {
                        model2.BY5 = sv.Cells[i, 20].Text.Trim();
                    }
                    model2.BQYJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 21].Text);
                    model2.BQYBTSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 22].Text);
                    fpSpread1.StopCellEditing();
                    list2.Add(model2);
                }

                // Each table gets the header's BXH with its complete list, the single main row
                // first and the detail rows second; the two are separate calls.
                BLLInstance.CreateOD_XF_Com_Fjsfb_1().DeleteAddTran(bsyModel.BXH, list1);
                BLLInstance.CreateOD_XF_Com_Fjsfb_2().DeleteAddTran(bsyModel.BXH, list2);
            }

            // The log entry is written after the if block, so it is added whether or not a header
            // was found.
            Pelbevio.eTax.Common.Public.PublicInfo mpublic = new Pelbevio.eTax.Common.Public.PublicInfo();
            mpublic.AddOprLog("消费税成品油一般—城建税、教育费附加、地方教育附加税（费）申报表-保存数据");
        }
        #endregion

        #region 定期定额

        /// <summary>
        /// 保存定期定额-2014年(成品油)
        /// </summary>
        /// <param name="sv">sheet</param>
        private void SaveOD_XF_Com_dqdqzxsbb_CPY(FarPoint.Win.Spread.SheetView sv)
        {
            // Editing is ended before any cell is read so a value still being typed is in the
            // cell.
            fpSpread1.StopCellEditing();
            int bdh = (int)sv.Tag;
            string ssrq = GetSq();
            // Looked up under 2101, while a new header is created and read back under bdh;
            // tsbSave_Click routes only Tag 2101 here, so both are 2101 on that path.
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 2101, ssrq);

            if (bsyModel == null)
            {
                bsyModel = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = ssrq,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };

                BLLInstance.CreateOD_BB_BSY().Add(bsyModel);
                bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, ssrq);
            }

            if (bsyModel != null)
            {
                // This routine also refreshes LRSJ on each save, so the header's time reflects the
                // latest save.
                bsyModel.LRSJ = DateTime.Now;
                bsyModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(bsyModel);
                List<OD_XF_Com_dqdezxsbb> mList = new List<OD_XF_Com_dqdezxsbb>();
                // Data starts at sheet row 4: LC i maps to row i + 3, and the loop reaches the
                // last row. With 7 rows, rows 4 to 6 are stored as LC 1 to 3.
                for (int i = 1; i <= sv.RowCount - 4; i++)
                {
                    OD_XF_Com_dqdezxsbb model = new OD_XF_Com_dqdezxsbb();
                    model.BXH = bsyModel.BXH;
                    model.LC = i;
                    model.ZSXM = sv.Cells[i + 3, 0].Text.Trim();
                    model.ZSPM = sv.Cells[i + 3, 1].Text.Trim();
                    model.ZSZM = sv.Cells[i + 3, 2].Text.Trim();
                    // A cell containing "--" marks a field that does not apply; the model property
                    // is then left unset rather than parsed.
                    if (!(sv.Cells[i + 3, 3].Text.Contains("--")))
                    {
                        model.YSX = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 3].Text);
                    }
                    if (!(sv.Cells[i + 3, 4].Text.Contains("--")))
                    {
                        model.JSYJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 4].Text);
                    }
                    if (!(sv.Cells[i + 3, 5].Text.Contains("--")))
                    {
                        // Date columns 5 and 6 go through GetDatetimeFromCellText2 instead of the
                        // decimal parser.
                        model.SKSSQQ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 3, 5].Text);
                    }
                    if (!(sv.Cells[i + 3, 6].Text.Contains("--")))
                    {
                        model.SKSSQZ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 3, 6].Text);
                    }
                    if (!(sv.Cells[i + 3, 7].Text.Contains("--")))
                    {
                        model.HDJSYJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 7].Text);
                    }
                    if (!(sv.Cells[i + 3, 8].Text.Contains("--")))
                    {
                        model.SLZSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 8].Text);
                    }
                    if (!(sv.Cells[i + 3, 9].Text.Contains("--")))
                    {
                        model.BQYNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 9].Text);
                    }
                    if (!(sv.Cells[i + 3, 10].Text.Contains("--")))
                    {
                        model.HDYNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 10].Text);
                    }
                    // JMXZ is copied without the "--" check, so a dash cell is stored as its text.
                    model.JMXZ = sv.Cells[i + 3, 11].Text.Trim();
                    if (!(sv.Cells[i + 3, 12].Text.Contains("--")))
                    {
                        model.JMSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 12].Text);
                    }
                    if (!(sv.Cells[i + 3, 13].Text.Contains("--")))
                    {
                        model.BQYJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 13].Text);
                    }
                    if (!(sv.Cells[i + 3, 14].Text.Contains("--")))
                    {
                        model.BQYBTSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 14].Text);
                    }
                    if (!(sv.Cells[i + 3, 15].Text.Contains("--")))
                    {
                        model.BY1 = sv.Cells[i + 3, 15].Text;
                    }
                    // XFSLB is set to a fixed text matching this routine's name, so every row
                    // saved here carries the same marker.
                    model.XFSLB = "OD_XF_Com_dqdqzxsbb_CPY";
                    mList.Add(model);
                }
                // Unlike the 219 routine, the log entry here is written only when a header was
                // found.
                BLLInstance.CreateOD_XF_Com_dqdezxsbb().DeleteAddTran(bsyModel.BXH, mList);
                Pelbevio.eTax.Common.Public.PublicInfo mpublic = new Pelbevio.eTax.Common.Public.PublicInfo();
                mpublic.AddOprLog("增值税-消费税成品油- 定期定额自行申报表-保存数据");
            }

        }
        #endregion

        #endregion

        /// <summary>
        /// 检查报表是否存在并且可用，只有报表可用时，报表数据才在申报时上传
        /// </summary>
        /// <param name="bdh">报表代号</param>
        /// <returns>状态是否ok</returns>
        private string IFCZ(int bdh)
        {
            // Returns "Y" when any entry in pubXMLFileLst with this report code is visible,
            // otherwise "N"; the whole list is scanned, so one visible match among duplicates is
            // enough, and an empty list gives "N".
            string s = "N";
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (bdh == pubXMLFileLst[i].OD_BB_BXX.BDH)
                {
                    if (pubXMLFileLst[i].IsVisible)
                    {
                        s = "Y";
                    }
                }
            }
            return s;
        }

        #region 主从表示格式数据操作

        /// <summary>
        /// 加载信息 
        /// </summary>
        private void frmOD_Xfs_Cpy_Load(object sender, EventArgs e)
        {
            // The lower panel starts hidden; the splitter is set to two thirds of the height using
            // integer division, so a height of 500 gives 166 * 2 = 332.
            scTBSM.Panel2Collapsed = true;
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            // Grids show only their designed columns rather than one per property of the bound
            // list.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;

            tsbFeedback.Visible = false;
        }

        /// <summary>
        /// 加载时加载数据
        /// </summary>
        private void frmOD_Xfs_Cpy_Shown(object sender, EventArgs e)
        {
            // XML file info must be loaded first, since the sheets are built from pubXMLFileLst;
            // the sheet-changed handler is then run once by hand, with null arguments, for the
            // sheet active after loading.
            LoadOD_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
            MessageEx.ShowInfoMsg("消费税、消费税增加了减免明细表，有减免业务的企业请填写。");
        }
        #endregion

        #region Windows 工具栏
        /// <summary>
        /// 保存工具条单击事
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Ends editing so Check_Data and the save routines see the last typed value; a failed
            // check returns without saving or any message from here.
            fpSpread1.StopCellEditing();
            try
            {
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }
                #region 原消费税处理

                // Each Tag is a report code that picks its save routine.
                if ((int)fpSpread1.ActiveSheet.Tag == 210)
                {
                    //消费税纳税申报表(适用于增值税一般纳税人)（兼消费税减免税明细申报表）
                    this.SaveSheet1(fpSpread1.ActiveSheet);
                }
                // These are independent ifs, so the Tag is re-read and compared for every code;
                // only one branch runs for a given sheet since the codes differ.
                if ((int)fpSpread1.ActiveSheet.Tag == 211)
                {
                    //消费税纳税人生产经营所需原材料库存情况报告表
                    this.SaveSheet2(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 212)
                {
                    //生产经营所需主要原材料采购加工计算表
                    this.SaveSheet3(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 213)
                {
                    //生产经营所需原材料采购加工明细表
                    this.SaveSheet4(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 214)
                {
                    //生产经营所需主要原材料耗用情况计算表
                    this.SaveSheet5(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 215)
                {
                    //生产经营所需主要原材料耗用情况明细表
                    this.SaveSheet6(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 217)
                {
                    //中华人民共和国消费税纳税人生产经营月份库存情况变更报告表（B）
                    this.SaveKCBGB(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 216)
                {
                    //中华人民共和国消费税电子缴款书抵减消费税申请表
                    this.SaveDKSKTZ(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 287)
                {
                    this.SaveBQZYKCSEJSBNew(fpSpread1.ActiveSheet);   // 本期资源库存数额计算表  保存
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 288)
                {
                    this.SaveBQWTJGQKBGB(fpSpread1.ActiveSheet);    //本期委托加工情况报告表保存
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 218)
                {
                    this.Save_XF_Jmmxb(fpSpread1.ActiveSheet);  //减免明细表
                }
                #endregion

                #region 消费税（成品油）
                // Codes 219 and 2101 lead to the two save routines defined above.
                if ((int)fpSpread1.ActiveSheet.Tag == 219) //消费税成品油一般—城建税、教育费附加、地方教育附加税（费）申报表
                {
                    SaveOD_XF_Com_Fjsfb_CPY(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 2101) //定期定额-2014年(成品油)
                {
                    SaveOD_XF_Com_dqdqzxsbb_CPY(fpSpread1.ActiveSheet);
                }
                #endregion

                // The success message and the clearing of the editing flag in pubXMLFileLst happen
                // only when no exception was thrown.
                MessageEx.ShowOkMsg("保存成功！");
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                // Any exception is logged and a generic message shown; the editing flag then stays
                // as it was.
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }

        }

        /// <summary>
        /// 保存工具条单击事
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // Ends editing so Save_SB_All sees a value still being typed.
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        /// <summary>
        /// 申报工具条单击事件
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaration is refused while Get_IsEditing reports unsaved edits.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                // For the reduction detail sheet (code 218), stored rows are checked before
                // declaring: the period is the month string unless the config period setting is
                // "30", then the season string.
                if ((int)fpSpread1.Sheets[i].Tag == 218)
                {
                    string sq = OD_SB_Date.MonthString;
                    if (new OD_SB_Config().GetValue(EnumOD_SB_Config.季报所属期) == "30")
                    {
                        sq = OD_SB_Date.SeasonString;
                    }
                    Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY jmmxbBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 218, sq);
                    if (jmmxbBsy != null)
                    {
                        var modelList = BLLInstance.CreateOD_XF_Com_Jmmxb().GetModelList("BXH=" + jmmxbBsy.BXH);
                        for (int j = 0; j < modelList.Count; j++)
                        {
                            // Only an exactly empty JmxmMC stops the declaration; a null name does
                            // not equal "" and passes.
                            if (modelList[j].JmxmMC == "")
                            {
                                MessageEx.ShowWarnMsg("\r\n减免明细表减免项目名称没有填写数据，不能保存！");
                                return;
                            }
                        }
                    }
                }
            }

            // The dialog is modal, so its LstReport and LstResult are read only after it closes.
            frmOD_SB_Declare f = new frmOD_SB_Declare();
            f.xfslb = "BDA0610738";
            f.EnumOD_SB_SZ = EnumOD_SB_SZLB.消费税;
            f.ShowDialog();

            // lstNo is a deferred query over LstReport for required reports not yet saved; each
            // ToList call re-runs it.
            var lstNo = from t in f.LstReport
                        where t.IsSaved == false && t.IsMust == true
                        select t;

            if (lstNo.ToList().Count > 0)
            {
                dgvBXX.DataSource = lstNo.ToList();
                tcInfo.SelectedTab = tpBXX;
            }
            // Results are selected after the missing-report list, so when both have entries the
            // results tab ends up showing.
            if (f.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = f.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            // The lower panel is opened and the toolbar toggle checked only when there is
            // something to show.
            if (lstNo.ToList().Count > 0 || f.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }

            // Same period rule as above; DeclareLocked gets the tax type code as text and this
            // period.
            string sz = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.季报所属期) == "30")
            {
                sz = OD_SB_Date.SeasonString;
            }
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.消费税).ToString(), sz);
        }

        /// <summary>
        /// 查看申报反馈
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            // Modal; nothing is read back from the feedback form.
            frmOD_SB_Result f = new frmOD_SB_Result();
            f.ShowDialog();
        }

        /// <summary>
        /// 添加行
        /// </summary>
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            // sv is taken before the null check but not used until the 2101 test at the end.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if (fpSpread1.ActiveSheet == null) return;
            #region 原消费税处理

            if ((int)fpSpread1.ActiveSheet.Tag == 211)
            {
                AddLine01();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 213)
            {
                AddLine03();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 215)
            {
                AddLine05();
            }

            if ((int)fpSpread1.ActiveSheet.Tag == 216)
            {
                this.AddLine_DKSKTZ();
            }

            if ((int)fpSpread1.ActiveSheet.Tag == 288)
            {
                AddLineBQWTJGBGB();
            }
            #endregion

            #region 原消费税(成品油)
            // For code 219 a row is added, then Cumulative_OD_XF_Com_Fjsfb runs after it, in that
            // order.
            if ((int)fpSpread1.ActiveSheet.Tag == 219)
            {
                this.tsbAddLine_OD_XF_Com_Fjsfb();
                this.Cumulative_OD_XF_Com_Fjsfb();
            }
            #endregion
            if ((int)sv.Tag == 2101)
            {
                this.tsbAddLine_OD_XF_Com_dqdqzxsbb_CPY();
            }
            // Runs for every sheet, even when no branch above matched, with null sender and
            // arguments.
            this.fpSpread1_EditModeOn(null, null);

        }

        /// <summary>
        /// 删除行
        /// </summary>
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null) return;
            #region 原消费税处理
            if ((int)fpSpread1.ActiveSheet.Tag == 211)
            {
                fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
                // Codes 211 and 213 keep at least 7 rows and never delete the last row; only the
                // active row is removed, and a refused delete shows no message.
                if (sv.RowCount > 7 && sv.ActiveCell.Row.Index < sv.RowCount - 1)
                {
                    sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                }
                fpSpread1.StopCellEditing();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 213)
            {
                fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
                if (sv.RowCount > 7 && sv.ActiveCell.Row.Index < sv.RowCount - 1)
                {
                    sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                }
                fpSpread1.StopCellEditing();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 215)
            {
                fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
                // Code 215 allows the delete once there are more than 6 rows.
                if (sv.RowCount > 6 && sv.ActiveCell.Row.Index < sv.RowCount - 1)
                {
                    sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                }
                fpSpread1.StopCellEditing();
            }

            if ((int)fpSpread1.ActiveSheet.Tag == 216)
            {
                fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
                // Code 216 needs more than 13 rows and an active row above the last four rows.
                if (sv.RowCount > 13 && sv.ActiveCell.Row.Index < sv.RowCount - 4)
                {
                    sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                }
                fpSpread1.StopCellEditing();
            }

            if ((int)fpSpread1.ActiveSheet.Tag == 288)
            {
                fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;

                if ((int)sv.Tag == 288)
                {
                    // The sheet has three row blocks bounded by index1 and index2; a delete inside
                    // a block removes that block's last detail row, not the active row. Example:
                    // with index1 = 12, an active row from 6 to 9 removes row 9, since 12 - 6 = 6
                    // is above 3.
                    int index1 = GetBQWTJGBGBIndex1();
                    int index2 = GetBQWTJGBGBIndex2();

                    if (sv.ActiveRowIndex > 5 && sv.ActiveRowIndex < index1 - 2)
                    {
                        if ((index1 - 6) > 3)
                        {
                            sv.RemoveRows(index1 - 3, 1);
                        }
                    }

                    // Second block: active row from index1 + 2 to index2 - 2; its last row, index2
                    // - 2, is removed only while index2 - index1 is above 4.
                    if (sv.ActiveRowIndex > index1 + 1 && sv.ActiveRowIndex < index2 - 1)
                    {
                        if ((index2 - index1) > 4)
                        {
                            sv.RemoveRows(index2 - 2, 1);
                        }
                    }

                    // Third block runs to the row before the last; row RowCount - 2 is removed
                    // only while RowCount - index2 is above 4.
                    if (sv.ActiveRowIndex > index2 + 1 && sv.ActiveRowIndex < sv.RowCount - 1)
                    {
                        if (sv.RowCount - index2 > 4)
                        {
                            sv.RemoveRows(sv.RowCount - 2, 1);
                        }
                    }
                }
            }

            #endregion
            #region 原消费税(成品油)
            if ((int)fpSpread1.ActiveSheet.Tag == 219)
            {
                fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
                // The active row must lie in the same detail range the save loop reads, 10 through
                // RowCount - 7, and more than 17 rows must exist; any refusal shows the last-row
                // warning.
                if (sv.RowCount > 17 && sv.ActiveCell.Row.Index < sv.RowCount - 6 && sv.ActiveCell.Row.Index > 9)
                {
                    sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                }
                else
                {
                    MessageEx.ShowWarnMsg("最后一行不能被删除！");
                }
                fpSpread1.StopCellEditing();
            }
            #endregion
            #region 定期定额-2014年(成品油)
            if ((int)fpSpread1.ActiveSheet.Tag == 2101)
            {
                FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
                int iRowCount = fpSpread1.ActiveSheet.RowCount;
                // Rows 4 through RowCount - 2 can be deleted when more than 6 rows exist; after a
                // removal AddLineFormula runs, then EnableFormula for this code, then
                // changeEventTrigger(4, 3).
                if (sv.RowCount > 6 && fpSpread1.ActiveSheet.ActiveRowIndex >= 4 && fpSpread1.ActiveSheet.ActiveRowIndex <= iRowCount - 2)
                {
                    sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                    AddLineFormula();
                    FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)sv.Tag);
                    changeEventTrigger(4, 3);
                }
                else
                {
                    MessageEx.ShowWarnMsg("最后一行不能被删除！");
                }
                fpSpread1.StopCellEditing();
            }
            #endregion
            fpSpread1.StopCellEditing();
        }

        /// <summary>
        /// 清空工具条单击事件
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            // Nothing is cleared unless FxIfCanEditMsg allows editing for consumption tax and the
            // user confirms with OK.
            if (!OD_SB_Declare.FxIfCanEditMsg((int)EnumOD_SB_SZLB.消费税)) return;
            if (MessageEx.ShowAskMsg("确定要重填吗？") == System.Windows.Forms.DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                // ClearData runs on the active sheet first; for code 219 the block below then sets
                // its own cells.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
                FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
                #region 消费税（成品油）

                //消费税成品油一般—城建税、教育费附加、地方教育附加税（费）申报表
                if ((int)sv.Tag == 219)
                {
                    // Blanks columns 2 to 22 of the fixed rows 10 to 13, leaving any "--" cell
                    // untouched.
                    for (int i = 10; i < 10 + 4; i++)
                    {
                        for (int j = 2; j <= 22; j++)
                        {
                            if (!(sv.Cells[i, j].Text.Contains("--")))
                            {
                                sv.Cells[i, j].Text = "";
                            }
                        }
                    }

                    //销售额
                    string s_XSE = new OD_SB_Config().GetValue(EnumOD_SB_Config.销售额);
                    // Column 11 of rows 10 to 12 is refilled from stored config values for sales,
                    // output tax and input tax.
                    sv.Cells[10, 11].Text = s_XSE;

                    //增值税销项(应纳)税额
                    string s_XXSE = new OD_SB_Config().GetValue(EnumOD_SB_Config.增值税销项税额);
                    sv.Cells[11, 11].Text = s_XXSE;

                    //增值税进项(不含购进固定资产)税额
                    string s_JXSE = new OD_SB_Config().GetValue(EnumOD_SB_Config.增值税进项税额);
                    sv.Cells[12, 11].Text = s_JXSE;
                    // Cell (14,9) is set to "否" for NSRLB 1 and "是" for 2 or 3; any other NSRLB
                    // leaves it as ClearData left it.
                    if (PublicInfo.Sys_Comp.NSRLB == 1)
                    {
                        sv.Cells[14, 9].Text = "否";
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 2)
                    {
                        sv.Cells[14, 9].Text = "是";
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 3)
                    {
                        sv.Cells[14, 9].Text = "是";
                    }
                }
                #endregion
            }
        }

        #endregion
    }
}
