/*
 * Saves, extends and locks the two sheets of the 委托代征 report form. The save button checks edit
 * permission and sheet data, then picks one of two save methods by the active sheet's integer Tag.
 * Each save method finds or creates a header record for the taxpayer, report number and period,
 * refreshes it, rebuilds a detail list from the grid rows and passes that list to DeleteAddTran
 * under the header's BXH. Adding a row inserts a copy just above the sheet's fixed bottom rows; on
 * the main report it also re-types the new row's first three cells and rewrites the total
 * formulas. Declaring needs no unsaved edits, shows a modal declare dialog, surfaces its
 * outstanding reports and results, and may lock the whole active sheet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.OnlineDeclare.Model;
using System.Xml;
using System.Xml.Linq;
using System.IO;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_WTDZSK : Form, IFormState, IOD_SB_DeclareState
    {

        #region 申报报文保存
        /// <summary>
        /// 委托代征税款报告表-保存数据
        /// </summary>
        private void SaveOD_WTDZSK_BGB(SheetView sv)
        {
            //表报表序号
            int iBBBH = (int)EnumOD_BB_BXX.委托代征税款报告表;
            // The same period string is used for the lookup, the new header and the re-lookup, so
            // the second GetModel finds the record just added.
            String SSSQ = OD_SB_Date.OD_SB_WTDZSKMonth();
            //主表
            OD_BB_BSY bBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_BB_BXX.委托代征税款报告表, SSSQ);
            // No header exists yet for this taxpayer, report and period, so one is created with
            // empty QSSJ and JZSJ.
            if (bBSY == null)
            {
                OD_BB_BSY bSSYAdd = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumOD_BB_BXX.委托代征税款报告表,
                    SSSQ = SSSQ,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBBBH),
                };
                BLLInstance.CreateOD_BB_BSY().Add(bSSYAdd);
                // bSSYAdd never sets BXH, so the header is read back to get the BXH that every
                // detail row is keyed on.
                bBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_BB_BXX.委托代征税款报告表, SSSQ);
            }
            // If the header still cannot be found, no detail rows are saved, but the operation log
            // at the end is written anyway.
            if (bBSY != null)
            {
                // LRSJ and SFGSJY are refreshed on every save, including when the header already
                // existed.
                bBSY.LRSJ = System.DateTime.Now;
                bBSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBBBH);
                BLLInstance.CreateOD_BB_BSY().Update(bBSY);


                List<OD_WTDZSK_BGB> lstBGB = new List<OD_WTDZSK_BGB>();
                // Detail rows sit at grid rows 5 and below (l + 4 with l from 1), and there are
                // RowCount - 11 of them. For example, RowCount 13 gives two rows, grid rows 5 and
                // 6. A sheet with 11 rows or fewer yields an empty list.
                for (int l = 1; l <= sv.RowCount - 11; l++)
                {
                    OD_WTDZSK_BGB bGB = new OD_WTDZSK_BGB();
                    bGB.BXH = bBSY.BXH;
                    bGB.LC = l;
                    // The period start and end come from the fixed cells (2,12) and (3,12), so
                    // every row gets the same values.
                    bGB.DZRSKSSQQ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[2, 12].Text.Trim());
                    bGB.DZRSKSSQZ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[3, 12].Text.Trim());
                    bGB.SSHY = sv.Cells[l + 4, 0].Text.Trim();
                    // The stored value is "display text|code". The code is looked up with
                    // GetModelMC on the untrimmed cell text, and the lookup result is dereferenced
                    // directly.
                    bGB.ZSXM = sv.Cells[l + 4, 1].Text.Trim() + "|" + BLLInstance.CreateOD_BB_DM_Zspm().GetModelMC(sv.Cells[l + 4, 1].Text).ZSXMDM;
                    bGB.ZSPM = sv.Cells[l + 4, 2].Text.Trim() + "|" + BLLInstance.CreateOD_BB_DM_Zspm().GetModelMC(sv.Cells[l + 4, 2].Text).ZSPMDM;
                    bGB.BDZRSKSSQQ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[l + 4, 3].Text.Trim());
                    bGB.BDZRSKSSQZ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[l + 4, 4].Text.Trim());
                    // JSYJ is kept as a string, but it is first parsed to a decimal, so it holds
                    // the parsed value's text, not the raw cell text.
                    bGB.JSYJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[l + 4, 5].Text.Trim()).ToString();
                    bGB.SL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[l + 4, 6].Text.Trim());
                    bGB.DWSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[l + 4, 7].Text.Trim());
                    bGB.YNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[l + 4, 8].Text.Trim());
                    bGB.YJSK = OD_DataConvert.GetDecimalFromCellText(sv.Cells[l + 4, 9].Text.Trim());
                    bGB.JMSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[l + 4, 10].Text.Trim());
                    bGB.YDZSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[l + 4, 11].Text.Trim());
                    bGB.YJDZSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[l + 4, 12].Text.Trim());
                    bGB.DZHS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[l + 4, 13].Text.Trim());
                    bGB.BZ = sv.Cells[l + 4, 14].Text.Trim();
                    bGB.Flag1= sv.Cells[l + 4, 15].Text.Trim();
                    fpSpread1.StopCellEditing();
                    lstBGB.Add(bGB);
                }
                // The complete rebuilt list, possibly empty, is handed over with the header's BXH.
                // What reaches the store is the grid's current rows.
                BLLInstance.CreateOD_WTDZSK_BGB().DeleteAddTran(bBSY.BXH, lstBGB);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("委托代征税款报告表-保存数据");
        }


        /// <summary>
        /// 委托代征税款明细报告表-保存数据
        /// </summary>
        private void SaveOD_WTDZSK_MXBGB(SheetView sv)
        {
            //表报表序号
            int iBBBH = (int)EnumOD_BB_BXX.委托代征税款明细报告表;
            // Same find-or-create header flow as the main report, keyed by the detail report's
            // number.
            String SSSQ = OD_SB_Date.OD_SB_WTDZSKMonth();
            //主表
            OD_BB_BSY bBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_BB_BXX.委托代征税款明细报告表, SSSQ);
            if (bBSY == null)
            {
                OD_BB_BSY bSSYAdd = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumOD_BB_BXX.委托代征税款明细报告表,
                    SSSQ = SSSQ,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBBBH),
                };
                BLLInstance.CreateOD_BB_BSY().Add(bSSYAdd);
                // The header is read back because bSSYAdd has no BXH of its own.
                bBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_BB_BXX.委托代征税款明细报告表, SSSQ);
            }
            if (bBSY != null)
            {
                bBSY.LRSJ = System.DateTime.Now;
                bBSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBBBH);
                BLLInstance.CreateOD_BB_BSY().Update(bBSY);

                List<OD_WTDZSK_MXBGB> lstMxBGB = new List<OD_WTDZSK_MXBGB>();
                    // Detail rows start at grid row 4 (l + 3), and there are RowCount - 5 of them.
                    // For example, RowCount 7 gives ic = 2, so grid rows 4 and 5 are read.
                    int ic = sv.Rows.Count-5;
                    for (int l = 1; l <= ic; l++)
                    {
                        OD_WTDZSK_MXBGB mxBGB = new OD_WTDZSK_MXBGB();
                        mxBGB.BXH = bBSY.BXH;
                        mxBGB.LC = l;

                        // For the last counted row, column 0's Tag is not read, so its Flag4 keeps
                        // its default. Every other row needs a non-null Tag in column 0, or
                        // ToString throws.
                        if (l != ic)
                        { 
                            mxBGB.Flag4 = sv.Cells[l + 3, 0].Tag.ToString().Trim();//被代征人ms
                        }
                        
                        mxBGB.BDZNSRSBH = sv.Cells[l + 3, 0].Text.Trim();//被代征人纳税人识别号 
                        mxBGB.BDZNSRMC = sv.Cells[l + 3, 1].Text.Trim();//被代征人名称
                        mxBGB.BDZCBMC = sv.Cells[l + 3, 2].Text.Trim();//被代征人出包名称
                        mxBGB.BDZCBSBH = sv.Cells[l + 3, 3].Text.Trim();//被代征人出包单位识别号
                        // The country cell is stored as "text|gjdm" only when it has text. An
                        // empty cell gives an empty Flag1 without a lookup.
                        if (sv.Cells[l + 3, 4].Text != "")
                        {
                            mxBGB.Flag1 = sv.Cells[l + 3, 4].Text + "|" + BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sv.Cells[l + 3, 4].Text).gjdm;
                        }
                        else
                        {
                            mxBGB.Flag1 = "";
                        }
                        mxBGB.Flag2 = sv.Cells[l + 3, 5].Text.Trim();//居住国
                        mxBGB.Flag3 = sv.Cells[l + 3, 6].Text.Trim();//收入类型
                        mxBGB.SSHY = sv.Cells[l + 3, 7].Text.Trim();//所属行业
                        // Same "text|code" scheme as the main report, with the code looked up from
                        // the untrimmed cell text.
                        mxBGB.ZSXM = sv.Cells[l + 3, 8].Text.Trim() + "|" + BLLInstance.CreateOD_BB_DM_Zspm().GetModelMC(sv.Cells[l + 3, 8].Text).ZSXMDM;//征收项目
                        mxBGB.ZSPM = sv.Cells[l + 3, 9].Text.Trim() + "|" + BLLInstance.CreateOD_BB_DM_Zspm().GetModelMC(sv.Cells[l + 3, 9].Text).ZSPMDM;//征收品目
                        mxBGB.ZSZM = sv.Cells[l + 3, 10].Text.Trim();//征收子目
                        mxBGB.SKSSQQ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[l + 3, 11].Text.Trim());//税款所属期起
                        mxBGB.SKSSQZ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[l + 3, 12].Text.Trim());//税款所属期止
                        mxBGB.JSYJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[l + 3, 13].Text.Trim()).ToString();//计税依据
                        mxBGB.SL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[l + 3, 14].Text.Trim());//税率
                        mxBGB.DWSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[l + 3, 15].Text.Trim());//单位税额
                        mxBGB.YNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[l + 3, 16].Text.Trim());//本期应征税额
                        mxBGB.JMXZDM = sv.Cells[l + 3, 17].Text.Trim();//减免性质代码
                        mxBGB.JMSXMC = sv.Cells[l + 3, 18].Text.Trim();//减免税性名称
                        mxBGB.JMSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[l + 3, 19].Text.Trim());//减免稅额
                        // Columns 20 to 22 are skipped here; amounts resume at column 23, and the
                        // skipped columns are read conditionally below.
                        mxBGB.YJSK = OD_DataConvert.GetDecimalFromCellText(sv.Cells[l + 3, 23].Text.Trim());//已缴稅款
                        mxBGB.YDZSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[l + 3, 24].Text.Trim());//已代征稅額
                        mxBGB.YJDZSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[l + 3, 25].Text.Trim());//应缴代征稅額
                        mxBGB.SYBZ = sv.Cells[l + 3, 26].Text.Trim();//属于本省（市、自治区）核算的稅款
                        mxBGB.SYBH = sv.Cells[l + 3, 27].Text.Trim();//所属总局、海关编号
                        mxBGB.SYZL = sv.Cells[l + 3, 28].Text.Trim();//所属总局、海关名称
                        // 后续界面字段增加情况
                        if (!sv.Cells[l + 3, 20].Text.Trim().Contains("--"))
                        {
                            // Columns 20, 21 and 22 are copied into Flag5, Flag6 and Flag7 only
                            // when their text has no "--". Otherwise those flags stay unset.
                            mxBGB.Flag5 = sv.Cells[l + 3, 20].Text.Trim();//减免项目名称
                        }
                        if (!sv.Cells[l + 3, 21].Text.Trim().Contains("--"))
                        {
                            mxBGB.Flag6 = sv.Cells[l + 3, 21].Text.Trim();//减免税销售额
                        }
                        if (!sv.Cells[l + 3, 22].Text.Trim().Contains("--"))
                        {
                            mxBGB.Flag7 = sv.Cells[l + 3, 22].Text.Trim();//减免税销售额占比
                        }
                        fpSpread1.StopCellEditing();
                        lstMxBGB.Add(mxBGB);
                    }
                    // The rebuilt list is passed under the header's BXH, as in the main report
                    // save.
                    BLLInstance.CreateOD_WTDZSK_MXBGB().DeleteAddTran(bBSY.BXH, lstMxBGB);
                }
            // Logged even when no header was found and nothing was saved.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("委托代征税款明细报告表-保存数据");
        }
         #endregion
        #region 初始化信息

        #region 申报表主表格

        /// <summary>
        /// 设置被代征名称-征收项目执行权限
        /// </summary>
        private void SetBGMZsxm()
        {
            // The active sheet's Tag must hold an int, because the cast is unconditional.
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == (int)EnumOD_BB_BXX.委托代征税款报告表)
            {
                try
                {
                    int i = 0;
                    // A 13-row sheet targets row 5. Otherwise the target is RowCount - 8, the
                    // lower of the two rows left by tsbAddLine_OD_WTDZSK_BGB. For example, after
                    // growing from 13 to 14 rows, i is 6.
                    if (fpSpread1.ActiveSheet.RowCount == 13)
                    {
                        i = 5;
                    }
                    else
                    {
                        i = sv.RowCount - 8;
                    }
                    // Only rows 5 to RowCount - 7 are re-typed, which keeps the footer rows' cell
                    // types untouched. With 14 rows, i = 6 passes (5 ≤ 6 ≤ 7).
                    if (i >= 5 && i <= sv.RowCount - 7)
                    {
                        
                        Sys_Comp company = PublicInfo.Sys_Comp;
                        string nsrsbh = company.NSRSBH.ToString();
                        if (nsrsbh != null)
                        {
                            // The new row gets the combo cell types for columns 0 to 2, which are
                            // not cleared when the row is added.
                            sv.Cells[i, 0].CellType = cbcthydm;
                            sv.Cells[i, 1].CellType = cbctzsxm;
                            sv.Cells[i, 2].CellType = cbctzspm;
                        }
                    }
                }
                catch (Exception)
                {
                    //委托信息中未找到所需的委托信息  定义所需的错误信息并在提示框中进行显示
                    string nsrsbh = PublicInfo.Sys_Comp.NSRSBH;
                    // Any exception in the block shows this warning and disables the declare
                    // button until the form is reopened.
                    MessageEx.ShowWarnMsg("未获取到" + nsrsbh + "的委托信息，请确认" + nsrsbh + "是否具有委托资格");
                    tsbDeclare.Enabled = false;
                }     
            }
        }

       

        #endregion
        #endregion

        #region 窗体装载事件
        /// <summary>
        /// Only sets up the form's appearance and handlers; the spreadsheet itself is loaded in the
        /// Shown handler.
        /// </summary>
        private void frmOD_WTDZSK_Load(object sender, EventArgs e)
        {
            Text = "委托代征税款";//窗体标题

            tsbExtract.Visible = false;

            this.dgvBXX.AutoGenerateColumns = false;//不允许自动完成列  
            this.dgvSHJG.AutoGenerateColumns = false;//不允许自动完成列

            tsbFeedback.Visible = false;
            //附件说明
            scTBSM.Panel2Collapsed = true;
            // Integer division: a height of 100 gives 100 / 3 * 2 = 66, about two thirds.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;

            //得到焦点
            fpSpread1.DialogKey += new DialogKeyEventHandler(fpSpread1_DialogKey);
        }


        


        /// <summary>
        /// Order matters: LoadOD_XMLFileInfo fills pubXMLFileLst before LoadSpreadSheetEx uses it
        /// to build the sheets.
        /// </summary>
        private void frmOD_WTDZSK_Shown(object sender, EventArgs e)
        {
            //读取XML文件，初始化数据
            LoadOD_XMLFileInfo();
            //设置Spread
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);

            // The flag is set before the handlers are called directly with null arguments, so they
            // run their first-time setup for the initial sheet.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
            fpSpread1_Change(null, null);
        }
        #endregion

        #region 获取服务返回结果信息
        //被代征人信息查询接口
        private string Fh(string nsrsbh)
        {
            //纳税人识别号
            nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString();
            // The request is built from the sfwtdz.xml template under the application folder; only
            // the djxh and period placeholders are replaced.
            string djxh = PublicInfo.Sys_Comp.FxDjxh;
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\sfwtdz.xml"));
            string bwContent = xmldoc.InnerXml.ToString();
            bwContent = bwContent.Replace("---djxh---", djxh);
            //登陆当前月
            string sssqq = DateTime.Now.ToString("yyyy-MM-01");
            // Taking the first day of next month and subtracting one day gives the last day of the
            // current month, so month length and leap years are left to DateTime.
            string sssqz = Convert.ToDateTime(DateTime.Now.AddMonths(1).ToString("yyyy-MM-01")).AddDays(-1).ToString("yyyy-MM-dd");
            //替换文件模板内容
            bwContent = bwContent.Replace("---sssqq---", sssqq);
            bwContent = bwContent.Replace("---sssqz---", sssqz);
            // The filled template is sent as a monthly request, and the service result's Value is
            // returned unchanged.
            FxResult res = new FxSoap().RunSbNew(FxServiceID.PD_WTDZ, bwContent, EnumMonthSeasonYear.Month);
            return res.Value;

        }

        //被代征人信息查询接口
        private string FhBGB(string nsrsbh)
        {
            //纳税人识别号
            Sys_Comp company = PublicInfo.Sys_Comp;
            // Builds the same request as Fh, from the same template and placeholders.
            string djxh = company.FxDjxh;

            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\sfwtdz.xml"));
            string bwContent = xmldoc.InnerXml.ToString();
            bwContent = bwContent.Replace("---djxh---", djxh);
            //登陆当前月
            string sssqq = DateTime.Now.ToString("yyyy-MM-01");
            // Last day of the current month, computed the same way as in Fh.
            string sssqz = Convert.ToDateTime(DateTime.Now.AddMonths(1).ToString("yyyy-MM-01")).AddDays(-1).ToString("yyyy-MM-dd");
            //替换文件模板内容
            bwContent = bwContent.Replace("---sssqq---", sssqq);
            bwContent = bwContent.Replace("---sssqz---", sssqz);
            FxResult res = new FxSoap().RunSbNew(FxServiceID.PD_WTDZ, bwContent, EnumMonthSeasonYear.Month);
            // Returns the service result's Value as is.
            return res.Value;

        }

        #endregion

        #region 保存数据

        /// <summary>
        /// 保存数据
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            string nsrsbh = GetSq();
            // Stops without saving when FxIfCanEditMsg reports that this declaration type cannot
            // be edited.
            if (!OD_SB_Declare.FxIfCanEditMsg((int)ClassLib.EnumOD_SB_SZLB.WTDZBG))
                return;

            // Ending the cell edit first makes sure the value being typed is in the grid when
            // Check_Data and the save methods read it.
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;
            // A failed check leaves the data and the editing flag unchanged.
            if (!Check_Data(sv))
            {
                return;
            }
            fpSpread1.StopCellEditing();
            //委托代征税款报告表
            if ((int)sv.Tag == (int)EnumOD_BB_BXX.委托代征税款报告表)
            {
                // Only the active sheet is saved; the other report keeps whatever was stored
                // before.
                SaveOD_WTDZSK_BGB(sv);
            }
            //委托代征税款明细报告表
            if ((int)sv.Tag == (int)EnumOD_BB_BXX.委托代征税款明细报告表)
            {
                SaveOD_WTDZSK_MXBGB(sv);
            }
            // The success message shows whenever validation passed, even if the sheet Tag matches
            // neither report.
            MessageEx.ShowOkMsg("保存成功！");
            // Clearing the editing flag is what lets tsbDeclare_Click proceed; it checks this
            // state through Get_IsEditing.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)sv.Tag, false);
        }
        #endregion


        #region 校验申报
        /// <summary>
        /// 验证申报
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is refused while any sheet has unsaved edits, so users must save first.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, this.fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            frmOD_SB_Declare fDeclare = new frmOD_SB_Declare();
            fDeclare.EnumOD_SB_SZ = EnumOD_SB_SZLB.WTDZBG;

            // The dialog is modal, so its LstReport and LstResult are complete when they are read
            // below.
            fDeclare.ShowDialog();

            // Keeps only required reports that are not yet saved, to list them in the report tab.
            List<OD_SB_SBReport> lstReport = fDeclare.LstReport.Where(t => (t.IsSaved == false && t.IsMust == true)).ToList<OD_SB_SBReport>();
            if (lstReport.Count > 0)
            {
                dgvBXX.DataSource = lstReport;
                tcInfo.SelectedTab = tpBXX;
            }

            if (fDeclare.LstResult.Count > 0)
            {
                // If both lists have entries, this tab is selected last and wins.
                dgvSHJG.DataSource = fDeclare.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }

            #region 添加远程申报成功with失败的情况判断
            if (lstReport.Count > 0 || fDeclare.LstResult.Count > 0)
            {
                // The lower panel is shown whenever either list has entries.
                scTBSM.Panel2Collapsed = false;

                tsbTBSM.Checked = true;
            }
            #endregion

            //添加申报锁住功能，包括申报部分和未申报部分，功能：关闭单元格跳转按Tab焦点也获取不到单元格，禁止修改；
            Sys_Comp company = PublicInfo.Sys_Comp;
            string skssqq = OD_SB_Date.OD_SB_WTDZSKMonth();
            // Reads declaration records with SBBZ = 1 for this taxpayer and period; single quotes
            // in the values are doubled before being placed in the filter text.
            IList<OD_SB_SBXX> lstSB = BLLInstance.CreateOD_SB_SBXX().GetModelList("SBBZ= 1 and NSRSBH='" + (company.NSRSBH ?? "").Replace("'", "''") + "' and  SSSQ='" + (skssqq ?? "").Replace("'", "''") + "'");
            for (int X = 0; X < lstSB.Count; X++)
            {
                // The sheet is locked for each record with this ZSXM_DM, so two matches run the
                // lock twice.
                if (lstSB[X].ZSXM_DM == "BDA0610130")
                {
                    // State 1 makes every cell of the active sheet unfocusable and red.
                    FxSbztToLock(fpSpread1, 1);
                }
            }  
        }

        /// <summary>
        /// 设置sheet中所有单元格的是否为只读
        /// </summary>
        /// <param name="inFp">要处理sheet的控件名称</param>
        /// <param name="inSbzt">需要处理的状态，1：锁,2:不锁  3：锁(不弹出提示)</param>
        private static void FxSbztToLock(FpSpread inFp, int inSbzt)
        {
            // States 1 and 3 lock the sheet; any other value, including 2, unlocks it.
            if (inSbzt == 1 || inSbzt == 3)
            {
                for (int i = 0; i < inFp.ActiveSheet.RowCount; i++)
                {
                    for (int j = 0; j < inFp.ActiveSheet.ColumnCount; j++)
                    {
                        inFp.StopCellEditing();
                        // Moving the active cell to (0,0) on every pass keeps focus off the cells
                        // being locked.
                        inFp.ActiveSheet.SetActiveCell(0, 0);
                        inFp.ActiveSheet.Cells[i, j].CanFocus = false;
                        inFp.ActiveSheet.Cells[i, j].ForeColor = Color.Red;
                    }
                }
            }
            else
            {
                for (int i = 0; i < inFp.ActiveSheet.RowCount; i++)
                {
                    for (int j = 0; j < inFp.ActiveSheet.ColumnCount; j++)
                    {
                        inFp.StopCellEditing();
                        inFp.ActiveSheet.Cells[i, j].CanFocus = true;
                        // Unlocking restores focus and black text but does not reset the active
                        // cell.
                        inFp.ActiveSheet.Cells[i, j].ForeColor = Color.Black;
                    }
                }
            }
        }
        #endregion



        #region 工具栏

        /// <summary>
        /// Runs the same add-row steps as tsbAddLine_Click, then calls the edit-mode handler with
        /// null arguments.
        /// </summary>
        private void AddMX(bool bIsFormula)
        {
            if (!OD_SB_Declare.FxIfCanEditMsg((int)ClassLib.EnumOD_SB_SZLB.WTDZBG))
            {
                return;
            }
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;
            // The checks run in order: edit permission, then ending the active edit, then the
            // sheet check.
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            if ((int)sv.Tag == (int)EnumOD_BB_BXX.委托代征税款报告表)
            {
                tsbAddLine_OD_WTDZSK_BGB();
                // For the main report, the cell types and total formulas must be redone after the
                // row is inserted, because both depend on the new RowCount.
                SetBGMZsxm();
                AddLineFormula();
            }
            if ((int)sv.Tag == (int)EnumOD_BB_BXX.委托代征税款明细报告表)
            {
            tsbAddLine_OD_WTDZSK_MXBGB();
            }
            fpSpread1_EditModeOn(null, null);
        }

        /// <summary>
        /// 增加行
        /// </summary>
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            // The same permission check as saving applies to adding rows.
            if (!OD_SB_Declare.FxIfCanEditMsg((int)ClassLib.EnumOD_SB_SZLB.WTDZBG))
            {
                return;
            }
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            //委托代征税款报告表
            if ((int)sv.Tag == (int)EnumOD_BB_BXX.委托代征税款报告表)
            {
                tsbAddLine_OD_WTDZSK_BGB();
                SetBGMZsxm(); 
                AddLineFormula();
            }
            //委托代征税款明细报告表
            if ((int)sv.Tag == (int)EnumOD_BB_BXX.委托代征税款明细报告表)
            {
                // The detail report gets a new row only; no cell types or formulas are reset for
                // it.
                tsbAddLine_OD_WTDZSK_MXBGB();
            }

        }

        /// <summary>
        /// 获取委托代征税款报告表--明细起始行
        /// </summary>
        /// <returns></returns>
        private int GetWtdzBgbIndex()
        {
            // Returns 0 for any sheet other than the main report.
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != (int)EnumOD_BB_BXX.委托代征税款报告表)
                return 0;
            //返回合计行以前的行
            for (int i = 0; i < sv.RowCount; i++)
            {
                // The first row whose column 0 reads "合计" is returned. If no row matches, the
                // fallback is 7.
                if (sv.Cells[i, 0].Text.Trim() == "合计")
                    return i;
            }
            return 7;
        }
        
        /// <summary>
        /// 增加行（委托代征税款报告表）
        /// </summary>
        private void tsbAddLine_OD_WTDZSK_BGB()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            //委托代征税款报告表
            if ((int)sv.Tag == (int)EnumOD_BB_BXX.委托代征税款报告表)
            {
                int rowCount = sv.RowCount;
                // Inserts at old RowCount - 8, pushing that row down. For example, 13 rows becomes
                // 14, with the new row at index 5 and the old row now at 6.
                sv.AddRows(sv.RowCount - 8, 1);//插入行
                // Copies the pushed-down row (new RowCount - 8, index 6) into the inserted row
                // (index 5), so the copy sits above the original.
                sv.CopyRange(sv.RowCount - 8, 0, sv.RowCount - 9, 0, 1, sv.ColumnCount, false);
                for (int j = 3; j < sv.ColumnCount; j++)
                {
                    // Columns 3 onward of the lower row (index 6) are cleared, making it the blank
                    // entry; columns 0 to 2 keep their text.
                    sv.Cells[sv.RowCount - 8, j].Text = "";
                }
                //委托代征税款起始期
                ((DateTimeCellType)sv.Cells[sv.RowCount - 8, 3].CellType).DateDefault = System.DateTime.Now;
                //委托代征税款截止期
                ((DateTimeCellType)sv.Cells[sv.RowCount - 8, 4].CellType).DateDefault = System.DateTime.Now;
            }
        }

        /// <summary>
        /// 增加行（委托代征税款明细报告表）
        /// </summary>
        private void tsbAddLine_OD_WTDZSK_MXBGB()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            //委托代征税款明细报告表
            if ((int)sv.Tag == (int)EnumOD_BB_BXX.委托代征税款明细报告表)
            {
                // Same insert-and-copy pattern as the main report, but with three footer rows. For
                // example, 7 rows becomes 8, row 5 is copied into the new row 4, and then row 5 is
                // cleared.
                int rowCount = sv.RowCount;
                sv.AddRows(sv.RowCount - 3, 1);//插入行
                sv.CopyRange(sv.RowCount - 3, 0, sv.RowCount - 4, 0, 1, sv.ColumnCount, false);
                for (int j = 0; j < sv.ColumnCount; j++)
                {
                    // Column 21 keeps its copied text when the rest of the row is cleared.
                    if (j == 21) continue;
                    sv.Cells[sv.RowCount - 3, j].Text = "";
                }
                // An empty Tag makes column 0's Tag non-null, which SaveOD_WTDZSK_MXBGB requires
                // for every row but the last.
                sv.Cells[sv.RowCount - 3, 0].Tag = "";

                //扣缴期起始日期
                ((DateTimeCellType)sv.Cells[sv.RowCount - 3, 11].CellType).DateDefault = System.DateTime.Now;
                //扣缴期截止日期
                ((DateTimeCellType)sv.Cells[sv.RowCount - 3, 12].CellType).DateDefault = System.DateTime.Now;
            }
        }

        /// <summary>
        /// 为自加行增加公式
        /// </summary>
        private void AddLineFormula()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            //委托代征报告表增行
            if ((int)sv.Tag == (int)EnumOD_BB_BXX.委托代征税款报告表)
            {
                //sv.RowCount  前行数             
                int count = sv.RowCount;
                // With only three rows, row 6's totals point at single cells. For example, column
                // 8 gets "I6".
                if (count == 3)//当明细行为第一行的时候，要计算总和那行要依次进行修改，原有公式为第7行不变
                {
                    sv.Cells[6, 8].Formula = "I6";
                    sv.Cells[6, 9].Formula = "J6";
                    sv.Cells[6, 10].Formula = "K6";
                    sv.Cells[6, 11].Formula = "L6";
                    sv.Cells[6, 12].Formula = "M6";
                    sv.Cells[6, 13].Formula = "N6";
                }
                else
                {
                    // Otherwise the total row is count - 7. With 14 rows, row 7 gets SUM(I6:I7),
                    // which in A1 terms covers rows 5 and 6, the two detail rows.
                    sv.Cells[(count - 7), 8].Formula = "SUM(I6:I" + (count - 7) + ")";
                    sv.Cells[(count - 7), 9].Formula = "SUM(J6:J" + (count - 7) + ")";
                    sv.Cells[(count - 7), 10].Formula = "SUM(K6:K" + (count - 7) + ")";
                    sv.Cells[(count - 7), 11].Formula = "SUM(L6:L" + (count - 7) + ")";
                    sv.Cells[(count - 7), 12].Formula = "SUM(M6:M" + (count - 7) + ")";
                    sv.Cells[(count - 7), 13].Formula = "SUM(N6:N" + (count - 7) + ")";
                }                
            }
            //委托代征明细报告表增行
            if ((int)sv.Tag == (int)EnumOD_BB_BXX.委托代征税款明细报告表)
            {
                // A 7-row sheet unlocks columns 22 and 23 of row 4 only; larger sheets also unlock
                // them on row 5.
                if (sv.RowCount == 7)
                {//为第一行时候
                    //已代征税额可以被更改
                    sv.Cells[4, 22].Locked = false;
                    sv.Cells[4, 23].Locked = false;
                }
                else
                {
                    sv.Cells[4, 22].Locked = false;
                    sv.Cells[4, 23].Locked = false;
                    sv.Cells[5, 22].Locked = false;
                    sv.Cells[5, 23].Locked = false;
                }
            }
        }

        /// <summary>
        /// 攻式置空
        /// </summary>
        private void ClearFormula()
        {
            // Acts only on the main report sheet.
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == (int)EnumOD_BB_BXX.委托代征税款报告表)
            {
                int i, count, j, count2;
                {
                    count = sv.RowCount;
                    count2 = sv.ColumnCount;
                    for (i = 0; i < count; i++)
                        for (j = 0; j < count2; j++)
                        {
                            // The Formula check runs first, so Tag is read only for cells that
                            // have a formula; such cells need a non-null Tag.
                            if (sv.Cells[i, j].Formula != "" && sv.Cells[i, j].Tag.ToString() == "1")
                            {
                                // Cells tagged "1" lose their formula and are unlocked, so the
                                // user can type the value.
                                sv.Cells[i, j].Formula = "";
                                sv.Cells[i, j].Locked = false;//可以用修改
                            }
                        }
                }
            }

        }
        #endregion

    }
}
