/*
 * Two loaders fill a property tax declaration sheet, one for form code 21001004 and one for the
 * monthly form 21003001. Each writes the taxpayer header cells from the PublicInfo.Sys_Comp
 * profile, then looks for a stored filing keyed by the company's G3_djxh, the form code and strSQ.
 * When a filing exists, its main record overwrites the header and footer, and its detail records
 * are copied into fixed sheet cells. When none exists, the loader tries to unpack a financial
 * statement archive into the sheet and otherwise falls back to LoadSQSJDB. Both loaders set the
 * formula toggle, call its handler directly and end with DisplayBBZT for the period.
 */
#region Using Directives

using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

#endregion

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_FCS : Form, IFormState, ITS_SB_DeclareState
    {
        #region 房产税 非自行计算
        //21001004
        private void LoadFCS21001004(SheetView sv)
        {
            #region 公共项目

            //是否财务制度备案
            int isCWZD = PublicInfo.Sys_Comp.CW_YJNBZ;

            //判断申报小类
            string tempStr = string.Empty;
          
            //更新公共信息数据
                this.fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
                // These profile values are only defaults: when a stored main record is found, the
                // same cells are overwritten from it further down.
                this.fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人名称：" + PublicInfo.Sys_Comp.NSRMC.ToString();
                // The NSRLB category code becomes display text through TS_DM_DJLB before it is
                // written to the sheet.
                this.fpSpread1.ActiveSheet.Cells[3, 1].Text = TS_BB_CodeToText.TS_DM_DJLB(PublicInfo.Sys_Comp.NSRLB.ToString());
                // The current date is used only while no stored fill date exists; a stored tbrq
                // replaces it.
                this.fpSpread1.ActiveSheet.Cells[3, 4].Text = "填表日期:" + DateTime.Now.ToString("yyyy年MM月dd日");

            // A null result means no filing is stored for this company, form code and strSQ
            // period, and control moves to the financial statement import branch.
            var entity = TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21001004, this.strSQ);

            if (entity != null)
            {

                // An SFGSJY of 1 turns formula mode on, and any other value turns it off. Both
                // branches call the handler themselves with null sender and args, so the handler
                // must work without them.
                if (entity.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // The filter is built by string concatenation on BXH. Only the first returned row
                // is used, and an empty list leaves the profile defaults in place.
                var entity_main = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + entity.BXH);
                if (entity_main.Count > 0)
                {
                    this.fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + entity_main[0].nsrsbh.ToString();
                    this.fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人名称：" + entity_main[0].nsrmc.ToString();
                    // tbrq must hold at least 8 characters in yyyyMMdd order, or Substring throws.
                    // For example, "20240315" is shown as "填表日期：2024年-03月-15日".
                    this.fpSpread1.ActiveSheet.Cells[3, 4].Text = "填表日期：" + entity_main[0].tbrq.Substring(0, 4) + "年-" + entity_main[0].tbrq.Substring(4, 2) + "月-" + entity_main[0].tbrq.Substring(6, 2) + "日";
                    this.fpSpread1.ActiveSheet.Cells[3, 1].Text = TS_BB_CodeToText.TS_DM_DJLB(entity_main[0].nsrlb.ToString());
                    // The footer is the third row from the bottom: with RowCount 20 it is row 17.
                    // Every stored field is converted with ToString, so a null field throws
                    // NullReferenceException.
                    this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 1].Text = entity_main[0].bz.ToString();
                    this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 4].Text = entity_main[0].dlr.ToString();
                    this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 8].Text = entity_main[0].dlrsfzh.ToString();
                }


                // Detail rows for this form are read through a directly constructed
                // BLL.TS_FCS_21001004 object, not through BLLInstance.
                var entity2 = new BLL.TS_FCS_21001004().GetModelList("BXH=" + entity.BXH);
                // Every record is written to the same fixed cells, so with several records only
                // the last one's values remain on the sheet.
                for (int i = 0; i < entity2.Count; i++)
                {
                    // The detail block runs from rows 4 to 14, with values in columns 2, 4, 6 and
                    // 8. Row 17 also receives the agent name and ID number.
                    sv.Cells[4, 2].Text = entity2[i].sfzjlx.ToString();
                    sv.Cells[4, 8].Text = entity2[i].sfzjhm.ToString();
                    sv.Cells[5, 2].Text = entity2[i].fcmc.ToString();
                    sv.Cells[5, 8].Text = entity2[i].fcbh.ToString();
                    sv.Cells[6, 2].Text = entity2[i].fcyt.ToString();
                    sv.Cells[7, 2].Text = entity2[i].sheng.ToString();
                    sv.Cells[7, 4].Text = entity2[i].shi.ToString();
                    sv.Cells[7, 6].Text = entity2[i].qx.ToString();
                    sv.Cells[7, 8].Text = entity2[i].jd.ToString();
                    sv.Cells[9, 2].Text = entity2[i].czfsbh.ToString();
                    sv.Cells[9, 8].Text = entity2[i].czfmc.ToString();
                    sv.Cells[10, 2].Text = entity2[i].czmj.ToString();
                    sv.Cells[10, 8].Text = entity2[i].htzjsr.ToString();
                    sv.Cells[11, 2].Text = entity2[i].htrqq.ToString();
                    sv.Cells[11, 8].Text = entity2[i].htrqz.ToString();
                    sv.Cells[12, 2].Text = entity2[i].sbzjsr.ToString();
                    sv.Cells[12, 4].Text = entity2[i].sbrqq.ToString();
                    sv.Cells[12, 8].Text = entity2[i].sbrqz.ToString();
                    sv.Cells[13, 2].Text = entity2[i].jmxzdm.ToString();
                    sv.Cells[13, 4].Text = entity2[i].jmxzmc.ToString();
                    sv.Cells[13, 8].Text = entity2[i].jmzjsr.ToString();
                    sv.Cells[14, 2].Text = entity2[i].jmse.ToString();
                    sv.Cells[17, 4].Text = entity2[i].dlr.ToString();
                    sv.Cells[17, 8].Text = entity2[i].dlrsfzh.ToString();
                }
            }
            else
            {
                //财务制度取数（从财务报表）
                string w_nsrsbh = PublicInfo.Sys_Comp.NSRSBH;
                // The application's startup folder is the root for the temporary extraction folder
                // and for the cleanup path built below.
                string basepath = System.Windows.Forms.Application.StartupPath;
                //创建随机临时文件夹
                bool isTemp = frmTS_SB_Extract.Create_Temp(basepath);
                string unzipname = "";
                //生成压缩包名称
                if (isTemp == true)
                {
                    // Only the first name in the returned list is used. A null or empty list sends
                    // control to LoadSQSJDB.
                    List<string> filelist = frmTS_SB_Extract.getzipname(basepath);
                    if (filelist != null)
                    {
                        if (filelist.Count > 0)
                        {
                            unzipname = filelist[0];
                            // If the name is empty, or EX_ZIP returns false, neither the import
                            // nor LoadSQSJDB runs, and the sheet keeps only its header.
                            if (unzipname != "")
                            {
                                //解压zip文件
                                bool _is = frmTS_SB_Extract.EX_ZIP(basepath, unzipname);
                                if (_is == true)
                                {
                                    //判断获取起止日期的报表名称
                                    string tableName = frmTS_SB_Extract.CW_PD(basepath, this.sq_start, this.sq_stop, "CWBBXQY");
                                    // CW_PD returns an empty string when no statement matches the
                                    // sq_start to sq_stop range for "CWBBXQY", which triggers the
                                    // LoadSQSJDB fallback.
                                    if (tableName != "")
                                    {
                                        //获取结果数据库随机文件名称

                                        string tempName = frmTS_SB_Extract.get_sq();
                                        //装载财务数据符合当前申报并且金额没有为空的数据
                                        if (this.IsChanged == true)
                                        {
                                            // IsChanged chooses the "lrb" source when true and
                                            // "lrb_yb" otherwise. The numeric arguments are the
                                            // same in both calls.
                                            frmTS_SB_Extract.CW_ADD_DATA(this.fpSpread1.ActiveSheet, basepath, tableName, 1, 0, 37, 2, 0, 1, "lrb");
                                        }
                                        else
                                        {
                                            frmTS_SB_Extract.CW_ADD_DATA(this.fpSpread1.ActiveSheet, basepath, tableName, 1, 0, 37, 2, 0, 1, "lrb_yb");
                                        }
                                        //清理临时文件夹垃圾文件
                                        string filepath = basepath + "\\TaxService\\Temp_CWSQ\\CW_" + tempName + "\\" + tableName;
                                        // The extracted table is removed from
                                        // Temp_CWSQ\CW_<tempName>, where tempName comes from
                                        // get_sq. The result of the delete is ignored.
                                        bool isDelAll = frmTS_SB_Extract.Del_file(filepath);
                                    }
                                    else
                                    {
                                        LoadSQSJDB();
                                    }
                                }
                            }
                        }
                        else
                        {
                            LoadSQSJDB();
                        }
                    }
                    else
                    {
                        LoadSQSJDB();
                    }
                }

                // Formula mode is switched on whenever no stored filing exists, whether the data
                // came from statements, from LoadSQSJDB, or from nothing because Create_Temp
                // failed.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            //初始化报表数据
            this.IncomeStatementValues = frmTS_SB_Extract.init_model(this.fpSpread1.ActiveSheet, 1, 0, 2, 3, 0, 0, 37);
            #endregion

            //自定义信令生成分析报表
            FpSOperater.DisplayBBZT(this.fpSpread1, this.strSQ);
         
        }

        #endregion

        #region 房产税 非自行计算，按月申报
        //21003001
        private void LoadFCS21003001(SheetView sv)
        {
            #region 公共项目

            //是否财务制度备案
            int isCWZD = PublicInfo.Sys_Comp.CW_YJNBZ;

            //税款期限
            string sqq = TS_SB_Date.MonthSpanString;

            //更新公共信息数据
                this.fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
                this.fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人名称：" + PublicInfo.Sys_Comp.NSRMC.ToString();
                Cell cell = this.fpSpread1.ActiveSheet.Cells[3, 0];
                // periodStart and periodEnd must be yyyyMMdd strings of at least 8 characters. For
                // example, "20240101" and "20240131" become "税款所属期限:2024年01月01日 至 2024年01月31日".
                cell.Text = "税款所属期限:" + this.periodStart.Substring(0, 4) + "年" + periodStart.Substring(4, 2) + "月" + periodStart.Substring(6, 2) + "日 至 " + this.periodEnd.Substring(0, 4) + "年" + periodEnd.Substring(4, 2) + "月" + periodEnd.Substring(6, 2) + "日";
                //公共表体信息
                this.fpSpread1.ActiveSheet.Cells[3, 7].Text = "填表日期：" + System.DateTime.Now.ToString("yyyy年MM月dd日");
                // The agent name and address from the profile fill footer columns 7 and 12. A
                // stored filing later writes its own agent name and ID number into the same cells.
                this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 7].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC;
                this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 12].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ;

            // This lookup uses the same company key and strSQ as the other loader, but with form
            // code 21003001.
            var entity = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21003001, this.strSQ);
            if (entity != null)
            {
                #region 已申报数据展示
                //主表信息
                //更新公共信息
                var entity_main = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + entity.BXH);
                // When the main record is missing, the profile header and period from above stay
                // in place, but the detail sections below are still loaded.
                if (entity_main.Count > 0)
                {
                    #region 更新公共信息数据
                    this.fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + entity_main[0].nsrsbh.ToString();
                    this.fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人名称:：" + entity_main[0].nsrmc.ToString();
                    Cell cell2 = this.fpSpread1.ActiveSheet.Cells[3, 0];
                    // The stored sqq and sqz replace the form's current period, so a reopened
                    // filing shows the period it was filed for. Both must be at least 8
                    // characters.
                    cell2.Text = "税款所属期限:" + entity_main[0].sqq.Substring(0, 4) + "年" + entity_main[0].sqq.Substring(4, 2) + "月" + entity_main[0].sqq.Substring(6, 2) + "日 至 " + entity_main[0].sqz.Substring(0, 4) + "年" + entity_main[0].sqz.Substring(4, 2) + "月" + entity_main[0].sqz.Substring(6, 2) + "日";
                    Cell cell3 = this.fpSpread1.ActiveSheet.Cells[3, 7];
                    cell3.Text = "填表日期：" + entity_main[0].tbrq.Substring(0, 4) + "年" + entity_main[0].tbrq.Substring(4, 2) + "月" + entity_main[0].tbrq.Substring(6, 2) + "日";
                    this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 2].Text = entity_main[0].bz.ToString();
                    this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 7].Text = entity_main[0].dlr.ToString();
                    this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 12].Text = entity_main[0].dlrsfzh.ToString();
                    #endregion
                }

                #region  从税务报表自行计算的数据取值(有表体传过来) begin
                // AddRow_21003001_CJ runs before the detail rows are written, because the loop
                // places record i at row i + 7.
                AddRow_21003001_CJ();
                var entity2 = BLLInstance.CreateTS_FCS_TS_FCS21003001_cj().GetModelList("BXH=" + entity.BXH);
                if (entity2.Count > 0)
                {
                    //明细记录                    
                    for (int i = 0; i <= entity2.Count - 1; i++)
                    {
                        // For example, the third record (i = 2) fills row 9, in columns 0, 1, 3,
                        // 5, 6, 8, 10, 11, 13 and 14.
                        sv.Cells[i + 7, 0].Text = entity2[i].lc.ToString();
                        sv.Cells[i + 7, 1].Text = entity2[i].fcbh.ToString();
                        sv.Cells[i + 7, 3].Text = entity2[i].sqq.ToString();
                        sv.Cells[i + 7, 5].Text = entity2[i].sqz.ToString();
                        sv.Cells[i + 7, 6].Text = entity2[i].jmsfcyz.ToString();
                        sv.Cells[i + 7, 8].Text = entity2[i].jsbl.ToString();
                        sv.Cells[i + 7, 10].Text = entity2[i].sl.ToString();
                        sv.Cells[i + 7, 11].Text = entity2[i].jmxzdm.ToString();
                        sv.Cells[i + 7, 13].Text = entity2[i].jmxzmc.ToString();
                        sv.Cells[i + 7, 14].Text = entity2[i].jmse.ToString();
                    }
                }

                #endregion  从税务报表自行计算的数据取值(表体) end

                #region 从税务报表自行计算的数据取值(有表体传过来) begin

                // The second section's records are fetched before FindExemptionSectionRow runs.
                // The loop then uses the cj_count field as its row base, so the loop's correctness
                // depends on that field's value at this point.
                var entity3 = BLLInstance.CreateTS_FCS_TS_FCS21003001_cz().GetModelList("BXH=" + entity.BXH);
                FindExemptionSectionRow();
                if (entity3.Count > 0)
                {
                    //明细记录                    
                    for (int i = 0; i <= entity3.Count - 1; i++)
                    {
                        // Record i goes to row i + cj_count + 2. For example, with cj_count 10 the
                        // first record lands in row 12. Only seven columns are filled here, unlike
                        // the section above.
                        sv.Cells[i + cj_count + 2, 0].Text = entity3[i].lc.ToString();
                        sv.Cells[i + cj_count + 2, 1].Text = entity3[i].fcbh.ToString();
                        sv.Cells[i + cj_count + 2, 3].Text = entity3[i].jmszjsr.ToString();
                        sv.Cells[i + cj_count + 2, 10].Text = entity3[i].sl.ToString();
                        sv.Cells[i + cj_count + 2, 11].Text = entity3[i].jmxzdm.ToString();
                        sv.Cells[i + cj_count + 2, 13].Text = entity3[i].jmxzmc.ToString();
                        sv.Cells[i + cj_count + 2, 14].Text = entity3[i].jmse.ToString();
                    }
                }
                #endregion 从税务报表自行计算的数据取值(表体) end

                #endregion
            }
            else
            {
                //财务制度取数（从财务报表）
                string w_nsrsbh = PublicInfo.Sys_Comp.NSRSBH;
                // The import branch matches the one in LoadFCS21001004, except that get_sq runs
                // before CW_PD. The import has no IsChanged switch and always reads "zcfzb" with
                // its own numeric arguments.
                string basepath = System.Windows.Forms.Application.StartupPath;
                //创建随机临时文件夹
                bool isTemp = frmTS_SB_Extract.Create_Temp(basepath);
                string unzipname = "";
                //生成压缩包名称
                if (isTemp == true)
                {
                    List<string> filelist = frmTS_SB_Extract.getzipname(basepath);
                    if (filelist != null)
                    {
                        if (filelist.Count > 0)
                        {
                            unzipname = filelist[0];
                            if (unzipname != "")
                            {
                                //解压zip文件
                                bool _is = frmTS_SB_Extract.EX_ZIP(basepath, unzipname);
                                if (_is == true)
                                {
                                    string tempName = frmTS_SB_Extract.get_sq();
                                    //判断获取起止日期的报表名称
                                    string tableName = frmTS_SB_Extract.CW_PD(basepath, this.sq_start, this.sq_stop, "CWBBXQY");
                                    // An empty table name means no statement covers sq_start to
                                    // sq_stop, so LoadSQSJDB supplies the data instead.
                                    if (tableName != "")
                                    {
                                        //装载财务数据符合当前申报并且金额没有为空的数据
                                        frmTS_SB_Extract.CW_ADD_DATA(this.fpSpread1.ActiveSheet, basepath, tableName, 1, 5, 37, 3, 7, 2, "zcfzb");
                                        //清理临时文件夹垃圾文件
                                        string filepath = basepath + "\\TaxService\\Temp_CWSQ\\CW_" + tempName + "\\" + tableName;
                                        // The cleanup path is built from the tempName obtained
                                        // before CW_PD, under Temp_CWSQ\CW_<tempName>.
                                        bool isDelAll = frmTS_SB_Extract.Del_file(filepath);
                                    }
                                    else
                                    {
                                        LoadSQSJDB();
                                    }
                                }
                            }
                        }
                        else
                        {
                            // An empty archive list or a null list both fall back to LoadSQSJDB,
                            // but an empty first name or a failed extraction skips loading
                            // entirely.
                            LoadSQSJDB();
                        }
                    }
                    else
                    {
                        LoadSQSJDB();
                    }
                }

                // As in the other loader, a declaration with no stored filing always ends in
                // formula mode, and the handler is called directly with null arguments.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            #endregion

            //自定义信令生成分析报表
            FpSOperater.DisplayBBZT(this.fpSpread1, this.strSQ);
            
        }
        #endregion
    }
}
