/*
 * Builds a FarPoint spreadsheet form with one sheet per report code and fills those sheets with
 * the taxpayer's saved declaration data. LoadOD_XMLFileInfo builds pubXMLFileLst from the report
 * table for type 800, ordered by OrderNo and without OD_GL_G112000. Mandatory reports, and those
 * picked in the visible-report selection table for the current year, are marked visible.
 * Load_SB_Data finds the sheet whose Tag equals a report code, requires that report's XML to be
 * loaded, applies the formula setting, and runs that report's loader at most once per list entry
 * through IsLoadData. Each loader reads the saved header row (OD_BB_BSY) for taxpayer, code and
 * year, sets the formula-check toggle from SFGSJY (on when no header exists), then copies detail
 * rows matching the header's BXH into fixed or computed cells.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Linq;

using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Interface;
using FarPoint.Win.Spread;
using Microsoft.VisualBasic;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 概览
    /// </summary>
    public partial class frmOD_GL : Form, IFormState, IOD_SB_DeclareState
    {
        #region 属性
        /// <summary>
        /// Backing field for ModuleType; a new form starts as EnterpriseAccount until a caller sets
        /// the property.
        /// </summary>
        private EnumModuleType pubModuleType = EnumModuleType.EnterpriseAccount;
        /// <summary>
        /// 页面场景  eTax为创建、修改
        /// </summary>
        public EnumModuleType ModuleType
        {
            get { return pubModuleType; }
            set { pubModuleType = value; }
        }

        /// <summary>
        /// Per-report state list read by IFCZ and Load_SB_Data; LoadOD_XMLFileInfo rebuilds it, and
        /// its IsLoadXML and IsLoadData flags decide whether a report may be and still needs to be
        /// loaded.
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();
        /// <summary>
        /// 加载上交的XML信息文件
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // Clearing first lets a repeated call rebuild the list from scratch instead of
            // appending a second entry per report.
            pubXMLFileLst.Clear();

            //从基础报表表中获取所有报表
            List<OD_BB_BXX> bxxLst = BLLInstance.CreateOD_BB_BXX().GetModelList(800);
            // Sorting by OrderNo fixes the order of the entries built below, so list position
            // follows the report order.
            bxxLst = bxxLst.OrderBy(r => r.OrderNo).ToList();

            // Find returns only the first row whose BMC matches, so only that one row is removed.
            // With it gone, no entry exists for that report: IFCZ answers "N" for its code and
            // both searches in Load_SB_Data find nothing for it.
            OD_BB_BXX model = bxxLst.Find((OD_BB_BXX o) => o.BMC == "OD_GL_G112000");
            if (model != null)
            {
                bxxLst.Remove(model);
            }

            //根据bxx表 所有报表信息
            for (int i = 0; i < bxxLst.Count; i++)
            {
                // IsMust equal to 1 makes a report both mandatory and initially visible, and any
                // other value makes it neither. Both load flags start false, so Load_SB_Data
                // refuses a report until its XML is marked loaded. Path.Combine returns XmlPath
                // alone if XmlPath is rooted.
                OD_XMLFileInfoEx xmlInfo = new OD_XMLFileInfoEx
                {
                    OD_BB_BXX = bxxLst[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + @"\OnlineDeclare\BBBY", bxxLst[i].XmlPath),
                    IsMust = bxxLst[i].IsMust == 1 ? true : false,
                    IsVisible = bxxLst[i].IsMust == 1 ? true : false,//bxxLst[i].IsMust 必填的报表就可见
                    IsLoadXML = false,
                    IsLoadData = false
                };
                // Each table row gets its own new entry, so every visit through here adds exactly
                // one entry per remaining report.
                pubXMLFileLst.Add(xmlInfo);
            }

            //添加【可见报表选择表】里的选中的报表
            string strCurYear = OD_SB_Date.YearString;
            // Selections are filtered by taxpayer id, report type 800 and the current declare
            // year, so a choice made for one year does not show reports in another.
            List<OD_BB_BXXSel> bxxselLst = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 800, strCurYear);
            // Each selection turns IsVisible on for the first entry with the same BDH and stops
            // searching. A selection with no matching entry changes nothing. Visibility is only
            // ever switched on here, so mandatory reports stay visible.
            for (int i = 0; i < bxxselLst.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (bxxselLst[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Static, so the value is shared by every instance of this form; it starts as null.
        /// </summary>
        public static IList<OD_XMLFileInfoEx> XMLList = null;

        private ToolStrip toolStrip1;
        private ToolStripButton tsbExtract;
        private ToolStripButton tsbAddLine;
        private ToolStripButton tsbDeleteLine;
        private ToolStripButton tsbClear;
        private ToolStripButton tsbSave;
        private ToolStripButton tsbDeclare;
        private ToolStripButton tsbFeedback;
        private ToolStripButton tsbPrint;
        private ToolStripButton tsbSelect;
        private ToolStripButton tsbExport;
        private SaveFileDialog saveFileDialog1;
        private SplitContainer scTBSM;
        private FpSpread fpSpread1;
        private ToolStripButton tsbTBSM;
        private ToolStripButton tsbFormula;
        private ToolStripButton tsbExcelImport;
        private ToolStripButton tsbExcelDownload;
        private TabControl tcInfo;
        private TabPage tpTBSM;
        private TextBox txtTBSM;
        private TabPage tpBXX;
        private DataGridView dgvBXX;
        private DataGridViewTextBoxColumn colOrderNo;
        private DataGridViewTextBoxColumn colOD_BB_BXXBSM;
        private DataGridViewTextBoxColumn colIsMust;
        private DataGridViewTextBoxColumn colIsSaved;
        private TabPage tpSHJG;
        private ToolStripButton tsbFullScreen;
        private DataGridView dgvSHJG;
        private DataGridViewTextBoxColumn colResultBSM;
        private DataGridViewTextBoxColumn colResultLC;
        private DataGridViewTextBoxColumn colResultSHGX;
        private DataGridViewTextBoxColumn colResultGZMS;

        private bool bIsClickSheet = false;
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent creates the controls; pubXMLFileLst stays empty until
        /// LoadOD_XMLFileInfo runs, and until then IFCZ returns "N" for every code.
        /// </summary>
        public frmOD_GL()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 报表填报的报表是否可见
        /// </summary>
        /// <param name="bdh"></param>
        /// <returns></returns>
        private string IFCZ(int bdh)
        {
            // Starts as "N" and becomes "Y" if any entry with this code is visible. The loop does
            // not stop at the first match, so a later invisible duplicate cannot turn a "Y" back.
            // An empty list gives "N".
            string strIFCZ = "N";
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (bdh == pubXMLFileLst[i].OD_BB_BXX.BDH)
                {
                    if (pubXMLFileLst[i].IsVisible)
                    {
                        strIFCZ = "Y";
                    }
                }
            }
            return strIFCZ;
        }

        /// <summary>
        /// 切换时间段保存数据库，加载数据
        /// 备注：对于加载数据，每天只需要加载一次即可
        /// 加载时，不能重复加载数据
        /// 在保存数据库后再次进入报表还需要加载数据。但第二次加载数据无需进行赋值操作。
        /// </summary>
        /// <param name="bdh">报表代号</param>
        private void Load_SB_Data(int inBDH)
        {
            //当前表
            SheetView sv = new SheetView();

            //从sheet页集合中找到【当前表】
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                // Unboxing the Tag throws if a sheet's Tag is null or not an int. Without a break
                // the last matching sheet wins. If none matches, sv stays the detached SheetView
                // created above, so the loader's writes do not reach fpSpread1.
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }

            // Precondition: a report that has an entry must already have its XML loaded, or this
            // throws. A code with no entry passes this check.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    // The formula setting is applied on every call, before the IsLoadData check,
                    // so returning to an already loaded report still refreshes it.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);

                    // Second and later calls for the same entry stop here, so cell values the user
                    // edited after the first load are not overwritten. Only a rebuild of
                    // pubXMLFileLst resets the flag.
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    // The flag is set before the loader runs, so if a loader throws, the entry
                    // still counts as loaded and the next call will not retry it.
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }

            // The ifs are independent but the codes are distinct, so at most one loader runs, and
            // an unlisted code loads nothing. A code with no list entry reaches this dispatch on
            // every call, because the early return only applies to found entries.
            if (inBDH == 8001)//GFM0000
            {
                LoadGFM0000(sv);
            }
            if (inBDH == 8002)//G000000
            {
                LoadG000000(sv);
            }
            if (inBDH == 8003)//G100000
            {
                LoadG100000(sv);
            }
            if (inBDH == 8004)//G101000
            {
                LoadG101000(sv);
            }
            if (inBDH == 8005)//G102000
            {
                LoadG102000(sv);
            }
            if (inBDH == 8006)//G103000
            {
                LoadG103000(sv);
            }
            if (inBDH == 8007)//G104000
            {
                LoadG104000(sv);
            }
            if (inBDH == 8008)//G105000
            {
                LoadG105000(sv);
            }
            if (inBDH == 8009)//G106000
            {
                LoadG106000(sv);
            }
            if (inBDH == 8010)//G107000
            {
                LoadG107000(sv);
            }
            if (inBDH == 8011)//G108000
            {
                LoadG108000(sv);
            }
            if (inBDH == 8012)//G109000
            {
                LoadG109000(sv);
            }
            if (inBDH == 8013)//G110000
            {
                LoadG110000(sv);
            }
            if (inBDH == 8014)//G111000
            {
                LoadG111000(sv);
            }
            if (inBDH == 8015)//G112000
            {
                LoadG112000(sv);
            }
            if (inBDH == 8021)//G112000QD清单
            {
                LoadG112000QD(sv);
            }
            if (inBDH == 8016)// G113010
            {
                LoadG113010(sv);
            }
            if (inBDH == 8017)// G113020
            {
                LoadG113020(sv);
            }
            if (inBDH == 8018)// G114010
            {
                LoadG114010(sv);
            }
            if (inBDH == 8019)// G114020
            {
                LoadG114020(sv);
            }
            if (inBDH == 8020)// G114030 
            {
                LoadG114030(sv);
            }
        }

        private void LoadGFM0000(SheetView sv)
        {
            // Every loader takes its year from OD_SB_Date.YearString, so the data and dates match
            // the declaration period selected elsewhere.
            string strCurYear = OD_SB_Date.YearString;
            string strCurYearSpan = OD_SB_Date.YearSpanString;
            // The period always covers the full calendar year. With year string Y, the start cell
            // gets Y-01-01 and the end cell gets Y-12-31, both parsed to DateTime.
            string strBegin = strCurYear + "-" + "01" + "-" + "01";
            string strEnd = strCurYear + "-" + "12" + "-" + "31";
            sv.Cells[3, 3].Value = DateTime.Parse(strBegin);
            sv.Cells[3, 6].Value = DateTime.Parse(strEnd);
            // The taxpayer id and name come from the current company, not from saved data, so they
            // show even when no header exists; a null id or name throws here.
            sv.Cells[6, 3].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            sv.Cells[7, 3].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // Header lookup for code 8001. SFGSJY equal to 1 turns formula checking on, any other
            // value turns it off, and a missing header turns it on. The handler is called directly
            // with null sender and args, so the setting takes effect whether or not the event
            // fires.
            OD_BB_BSY bsysel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8001, strCurYear);
            if (bsysel != null)
            {
                if (bsysel.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }

        private void LoadG000000(SheetView sv)
        {
            string strCurYear = OD_SB_Date.YearString;
            string strCurYearSpan = OD_SB_Date.YearSpanString;
            // Same header and formula pattern for code 8002. Without a header, the sheet keeps its
            // template contents and only the formula toggle is set.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8002, strCurYear);
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // All four detail parts are fetched by the header's BXH, which is concatenated
                // straight into the filter text.
                IList<OD_GL_G000000_1> model1LstForModify = BLLInstance.CreateOD_GL_G000000_1().GetModelList("BXH = " + bsy.BXH);
                IList<OD_GL_G000000_2> model2LstForModify = BLLInstance.CreateOD_GL_G000000_2().GetModelList("BXH = " + bsy.BXH);
                IList<OD_GL_G000000_3> model3LstForModify = BLLInstance.CreateOD_GL_G000000_3().GetModelList("BXH = " + bsy.BXH);
                IList<OD_GL_G000000_4> model4LstForModify = BLLInstance.CreateOD_GL_G000000_4().GetModelList("BXH=" + bsy.BXH);
                // Every part-1 row writes the same fixed cells, so when several rows exist, the
                // last row's values remain.
                if (model1LstForModify != null && model1LstForModify.Count > 0)
                {
                    //往上交表里加数据
                    for (int i = 0; i < model1LstForModify.Count; i++)
                    {
                        // Fields written through Value keep their own type, while fields written
                        // through Text are stored as strings.
                        sv.Cells[2, 0].Value = model1LstForModify[i].SBLX;//1.1 申报类型
                        sv.Cells[4, 1].Text = model1LstForModify[i].NSRMC101;//1.2 纳税人名称
                        // Only the text before the first space is shown: "A B" becomes "A", and a
                        // value with no space stays whole. An empty value clears the cell.
                        // ToString throws if the field is null.
                        if (model1LstForModify[i].ZCDZ103GJ.ToString() != "")
                        {
                            string strZCDZ103GJ = model1LstForModify[i].ZCDZ103GJ.ToString();
                            string[] zcdz103gj = strZCDZ103GJ.Split(' ');
                            sv.Cells[4, 4].Text = zcdz103gj[0];//1.3 注册地址
                        }
                        else
                        {
                            sv.Cells[4, 4].Text = "";
                        }
                        sv.Cells[4, 6].Text = model1LstForModify[i].ZCDZ103SF;//1.3 注册地址 省
                        sv.Cells[4, 8].Text = model1LstForModify[i].ZCDZ103DJS;//1.3 注册地址 邮政编号
                        sv.Cells[5, 1].Text = model1LstForModify[i].NSRSBH102;//1.4 纳税人识别号
                        if (model1LstForModify[i].JYDZ104GJ.ToString() != "")
                        {
                            string strJYDZ104GJ = model1LstForModify[i].JYDZ104GJ.ToString();
                            string[] jydz104gj = strJYDZ104GJ.Split(' ');
                            sv.Cells[5, 4].Text = jydz104gj[0];//1.5 经营地址
                        }
                        else
                        {
                            sv.Cells[5, 4].Text = "";
                        }
                        sv.Cells[5, 6].Text = model1LstForModify[i].JYDZ104SF;//1.5.1 经营地址省
                        sv.Cells[5, 8].Text = model1LstForModify[i].JYDZ104DJS;//1.5.2 经营地址市
                        sv.Cells[6, 1].Text = model1LstForModify[i].JYFW105;//1.6 经营范围
                        sv.Cells[7, 1].Text = model1LstForModify[i].ZGGSJG106;//1.7 主管税务机关
                        if (model1LstForModify[i].ZCZB108BZ.ToString() != "")
                        {
                            string strZCZB108BZ = model1LstForModify[i].ZCZB108BZ.ToString();
                            string[] zczb108bz = strZCZB108BZ.Split(' ');
                            sv.Cells[7, 4].Text = zczb108bz[0];//1.8 注册资本
                        }
                        else
                        {
                            sv.Cells[7, 4].Text = "";
                        }
                        sv.Cells[7, 6].Text = model1LstForModify[i].ZCZB108JE.ToString();//1.8.1 注册资本金额
                        sv.Cells[7, 8].Text = model1LstForModify[i].DJZCLX110;//1.9 登记注册类型
                        sv.Cells[8, 1].Text = model1LstForModify[i].ZGDSJG107;//1.10 主管地税机关
                        if (model1LstForModify[i].TZZE109BZ.ToString() != "")
                        {
                            string strTZZE109BZ = model1LstForModify[i].TZZE109BZ.ToString();
                            string[] tzze109bz = strTZZE109BZ.Split(' ');
                            sv.Cells[8, 4].Text = tzze109bz[0];//1.11 投资总额
                        }
                        else
                        {
                            sv.Cells[8, 4].Text = "";
                        }
                        sv.Cells[8, 6].Text = model1LstForModify[i].TZZE109JE.ToString();//1.11.1 投资总额金额
                        sv.Cells[8, 8].Text = model1LstForModify[i].SSHY111;//1.12 所属行业
                        sv.Cells[9, 1].Value = model1LstForModify[i].DLFR112;//1.13 法定代理人
                        sv.Cells[9, 3].Text = model1LstForModify[i].FDDBR113;//1.14 法人代表
                        sv.Cells[9, 8].Value = model1LstForModify[i].DLHS114;//1.15 代理会审所
                        //1.16 闲置字段

                        //1.17开业资金状况
                        string strSYDKJZZ115 = model1LstForModify[i].SYDKJZZ115.ToString();
                        // SYDKJZZ115 holds eight comma-separated integers placed one per row from
                        // row 10 to row 17. For example, "1,0,0,1,0,0,0,0" puts 1 at (10,2) and
                        // (13,2). Fewer than eight parts throw IndexOutOfRangeException, a
                        // non-integer part throws FormatException, and extra parts are ignored.
                        string[] syzj115 = strSYDKJZZ115.Split(',');
                        sv.Cells[10, 2].Value = int.Parse(syzj115[0]);
                        sv.Cells[11, 1].Value = int.Parse(syzj115[1]);
                        sv.Cells[12, 1].Value = int.Parse(syzj115[2]);
                        sv.Cells[13, 2].Value = int.Parse(syzj115[3]);
                        sv.Cells[14, 1].Value = int.Parse(syzj115[4]);
                        sv.Cells[15, 1].Value = int.Parse(syzj115[5]);
                        sv.Cells[16, 1].Value = int.Parse(syzj115[6]);
                        sv.Cells[17, 1].Value = int.Parse(syzj115[7]);

                        //1.18 上市公司

                        sv.Cells[18, 1].Value = model1LstForModify[i].SSGS116;//1.18.1 上市公司
                        sv.Cells[18, 3].Text = model1LstForModify[i].SSGPDM117;//1.18.2 上市公司-股票代码
                        sv.Cells[18, 6].Text = model1LstForModify[i].SSJYS118;//1.18.3 上市公司-交易所	
                        // Same first-word rule as the address fields, applied to the settlement
                        // currency of a listed company.
                        if (model1LstForModify[i].JZBWB119.ToString() != "")
                        {
                            string strJZBWB119 = model1LstForModify[i].JZBWB119.ToString();
                            string[] jzbwb119 = strJZBWB119.Split(' ');
                            sv.Cells[18, 8].Text = jzbwb119[0];//1.18.4 上市公司-结算币种
                        }
                        else
                        {
                            sv.Cells[18, 8].Text = "";
                        }


                        //1.19 跨境人民币结算情况
                        sv.Cells[19, 2].Value = model1LstForModify[i].QYJTZZKGQY120;//1.19.1 企业集团总控股母公司
                        sv.Cells[19, 5].Text = model1LstForModify[i].QYJTZZKGQYMC121;//1.19.1.1 总控股母公司名称
                        if (model1LstForModify[i].QYJTZZKGQYSZGJ122.ToString() != "")
                        {
                            string strQYJTZZKGQYSZGJ122 = model1LstForModify[i].QYJTZZKGQYSZGJ122.ToString();
                            string[] qyjtzzkgqyszgj122 = strQYJTZZKGQYSZGJ122.Split(' ');
                            sv.Cells[20, 2].Text = qyjtzzkgqyszgj122[0];//1.19.1.2 所在国家
                        }
                        else
                        {
                            sv.Cells[20, 2].Text = "";
                        }
                        sv.Cells[20, 7].Value = model1LstForModify[i].BZDWGBBGDBSQY123;//1.19.2 报送地所在企业

                        //1.20 企业集团
                        sv.Cells[21, 1].Value = model1LstForModify[i].BNDZBTQZL124;//1.20.1 企业集团-本年度资本金情况
                        sv.Cells[21, 5].Value = model1LstForModify[i].ZXYYDJAP125;//1.20.2 最新银行对精算价值评估
                        sv.Cells[21, 7].Value = model1LstForModify[i].QDHZZXCBFTXY126;//1.20.3 清单和最新成本分摊协议			

                    }
                }
                else
                {
                }
                // The section template holds three rows, so only Count - 3 rows are added: five
                // saved rows add two. With three or fewer rows, the loop does not run.
                if (model2LstForModify != null && model2LstForModify.Count > 0)
                {
                    for (int i = 0; i < model2LstForModify.Count - 3; i++)
                    {
                        this.AddLineG000000_200();
                    }
                    // The section starts are computed after the rows are inserted, so they reflect
                    // the current layout. Data goes two rows below the section start: with start
                    // S, row i lands on S + 2 + i. Only the 200 start is used in this block.
                    int intG000000_200rowStartLJ = this.GetG000000_200rowStartLJ();//得到塔下的最小行值  200
                    int intG000000_300rowStartLJ = this.GetG000000_300rowStartLJ();//得到塔下的最小行值  300
                    int intG000000_400rowStartLJ = this.GetG000000_400rowStartLJ();//得到塔下的最小行值  400
                    for (int i = 0; i < model2LstForModify.Count; i++)
                    {
                        sv.Cells[intG000000_200rowStartLJ + 2 + i, 1].Text = model2LstForModify[i].BMMC201; //主要经营人员 -部门名称
                        sv.Cells[intG000000_200rowStartLJ + 2 + i, 2].Text = model2LstForModify[i].BMLXDZJYWFW202;//主要经营人员 -部门联系地址
                        // Null and zero employee counts both show as a blank cell, so a saved zero
                        // does not appear as "0".
                        if (model2LstForModify[i].YGSL203 != (decimal?)null && model2LstForModify[i].YGSL203 != 0)
                        {
                            sv.Cells[intG000000_200rowStartLJ + 2 + i, 6].Text = model2LstForModify[i].YGSL203.ToString();//主要经营人员 -员工数量
                        }
                        else
                        {
                            sv.Cells[intG000000_200rowStartLJ + 2 + i, 6].Text = "";
                        }
                        sv.Cells[intG000000_200rowStartLJ + 2 + i, 7].Text = model2LstForModify[i].SYJBMMC204;//主要经营人员 -所有机部门名称



                    }
                }
                if (model3LstForModify != null && model3LstForModify.Count > 0)
                {
                    // Part 3 uses the same three-row template rule. The starts are computed again
                    // because rows inserted into part 2 move the sections below it.
                    for (int i = 0; i < model3LstForModify.Count - 3; i++)
                    {
                        this.AddLineG000000_300();
                    }
                    int intG000000_200rowStartLJ = this.GetG000000_200rowStartLJ();//得到塔下的最小行值  200
                    int intG000000_300rowStartLJ = this.GetG000000_300rowStartLJ();//得到塔下的最小行值  300
                    int intG000000_400rowStartLJ = this.GetG000000_400rowStartLJ();//得到塔下的最小行值  400
                    for (int i = 0; i < model3LstForModify.Count; i++)
                    {
                        sv.Cells[intG000000_300rowStartLJ + 2 + i, 1].Text = model3LstForModify[i].ZWMC301;//301 职务名称
                        sv.Cells[intG000000_300rowStartLJ + 2 + i, 2].Text = model3LstForModify[i].XM302;//302 姓名
                        if (model3LstForModify[i].GJ303.ToString() != "")
                        {
                            string strGJ303 = model3LstForModify[i].GJ303.ToString();
                            string[] gj303 = strGJ303.Split(' ');
                            sv.Cells[intG000000_300rowStartLJ + 2 + i, 3].Text = gj303[0];//303 国籍
                        }
                        else
                        {
                            sv.Cells[intG000000_300rowStartLJ + 2 + i, 3].Text = "";
                        }
                        sv.Cells[intG000000_300rowStartLJ + 2 + i, 4].Text = model3LstForModify[i].SFZJMC304;//304 身份证件名称
                        sv.Cells[intG000000_300rowStartLJ + 2 + i, 5].Text = model3LstForModify[i].SFZJHM305;//305 证件号码  
                        // 1900-01-01 is treated as "no date" and shown blank. Other dates use the
                        // default DateTime text, which includes the time and follows the current
                        // culture.
                        if (model3LstForModify[i].RZQSRQ306 != DateTime.Parse("1900-01-01 00:00:00"))
                        {
                            sv.Cells[intG000000_300rowStartLJ + 2 + i, 6].Text = model3LstForModify[i].RZQSRQ306.ToString();//306 任职起始时间
                        }
                        else
                        {
                            sv.Cells[intG000000_300rowStartLJ + 2 + i, 6].Text = "";
                        }

                        if (model3LstForModify[i].RZJZRQ307 != DateTime.Parse("1900-01-01 00:00:00"))
                        {
                            sv.Cells[intG000000_300rowStartLJ + 2 + i, 7].Text = model3LstForModify[i].RZJZRQ307.ToString();//307 任职截止
                        }
                        else
                        {
                            sv.Cells[intG000000_300rowStartLJ + 2 + i, 7].Text = "";
                        }
                        sv.Cells[intG000000_300rowStartLJ + 2 + i, 8].Text = model3LstForModify[i].WRFMC308;//308 外任方名称
                    }
                }
                // Part 4 inserts no rows, so each saved row writes directly at its start + 2 + i
                // position, whatever the section's template length.
                if (model4LstForModify != null && model4LstForModify.Count > 0)
                {
                    int intG000000_200rowStartLJ = this.GetG000000_200rowStartLJ();//得到塔下的最小行值  200
                    int intG000000_300rowStartLJ = this.GetG000000_300rowStartLJ();//得到塔下的最小行值  300
                    int intG000000_400rowStartLJ = this.GetG000000_400rowStartLJ();//得到塔下的最小行值  400
                    for (int i = 0; i < model4LstForModify.Count; i++)
                    {
                        sv.Cells[intG000000_400rowStartLJ + 2 + i, 1].Text = model4LstForModify[i].GDMC401;//401 股东名称
                        sv.Cells[intG000000_400rowStartLJ + 2 + i, 2].Text = model4LstForModify[i].GDLX402;//402 股东类型
                        if (model4LstForModify[i].GJ403.ToString() != "")
                        {
                            string strGJ403 = model4LstForModify[i].GJ403.ToString();
                            string[] gj403 = strGJ403.Split(' ');
                            sv.Cells[intG000000_400rowStartLJ + 2 + i, 3].Text = gj403[0];//403 国籍
                        }
                        else
                        {
                            sv.Cells[intG000000_400rowStartLJ + 2 + i, 3].Text = "";
                        }
                        sv.Cells[intG000000_400rowStartLJ + 2 + i, 4].Text = model4LstForModify[i].DJZCLX404;//404 登记注册类型
                        sv.Cells[intG000000_400rowStartLJ + 2 + i, 5].Text = model4LstForModify[i].ZJZL405;//405 证件种类 
                        // The id goes through Value rather than Text, so the cell keeps whatever
                        // type the field has.
                        sv.Cells[intG000000_400rowStartLJ + 2 + i, 6].Value = model4LstForModify[i].NSRSBHHSFZH406;//406 纳税人识别号_法人身份证号
                        if (model4LstForModify[i].CGQSRQ407 != DateTime.Parse("1900-01-01 00:00:00"))
                        {
                            sv.Cells[intG000000_400rowStartLJ + 2 + i, 7].Text = model4LstForModify[i].CGQSRQ407.ToString();//407 成功起始日期
                        }
                        else
                        {
                            sv.Cells[intG000000_400rowStartLJ + 2 + i, 7].Text = "";
                        }
                        // As with the employee count, a null or zero ratio shows blank.
                        if (model4LstForModify[i].CGBL408 != (decimal?)null && model4LstForModify[i].CGBL408 != 0)
                        {
                            sv.Cells[intG000000_400rowStartLJ + 2 + i, 8].Text = model4LstForModify[i].CGBL408.ToString();//408 成功比例
                        }
                        else
                        {
                            sv.Cells[intG000000_400rowStartLJ + 2 + i, 8].Text = "";
                        }




                    }
                }

            }
            else
            {
                // With no saved header, formula checking is on and the sheet keeps its template
                // values.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }

        private void LoadG100000(SheetView sv)
        {
            string strCurYear = OD_SB_Date.YearString;
            string strCurYearSpan = OD_SB_Date.YearSpanString;
            // Same header and formula pattern for code 8003.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8003, strCurYear);
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_GL_G100000_1> model1LstForModify = BLLInstance.CreateOD_GL_G100000_1().GetModelList("BXH = " + bsy.BXH);
                IList<OD_GL_G100000_2> model2LstForModify = BLLInstance.CreateOD_GL_G100000_2().GetModelList("BXH = " + bsy.BXH);
                IList<OD_GL_G100000_3> model3LstForModify = BLLInstance.CreateOD_GL_G100000_3().GetModelList("BXH = " + bsy.BXH);
                IList<OD_GL_G100000_4> model4LstForModify = BLLInstance.CreateOD_GL_G100000_4().GetModelList("BXH=" + bsy.BXH);
                if (model1LstForModify != null && model1LstForModify.Count > 0)
                {
                    for (int i = 0; i < model1LstForModify.Count; i++)
                    {
                        // Part-1 row i maps to sheet row 5 + i. For example, the third row fills
                        // row 7, columns 2 to 5.
                        sv.Cells[i + 5, 2].Value = model1LstForModify[i].JWGLJYJE;
                        sv.Cells[i + 5, 3].Value = model1LstForModify[i].JNGLJYJE;
                        sv.Cells[i + 5, 4].Value = model1LstForModify[i].GLJYHJ;
                        // A cell whose current text contains "--" keeps that text, and the saved
                        // JYZJE is not written into it.
                        if (!sv.Cells[i + 5, 5].Text.Contains("--"))
                        {
                            sv.Cells[i + 5, 5].Value = model1LstForModify[i].JYZJE;
                        }
                    }
                }
                else
                {

                }
                if (model2LstForModify != null && model2LstForModify.Count > 0)
                {
                    for (int i = 0; i < model2LstForModify.Count; i++)
                    {
                        // Part 2 starts at row 22 and writes columns 0, 3 and 5.
                        sv.Cells[i + 22, 0].Value = model2LstForModify[i].NDPJGLZQTZJE201;
                        sv.Cells[i + 22, 3].Value = model2LstForModify[i].NDPJQYTZJE202;
                        sv.Cells[i + 22, 5].Value = model2LstForModify[i].ZZBL203;
                    }
                }
                if (model3LstForModify != null && model3LstForModify.Count > 0)
                {
                    // The part-3 template has one row, so Count - 1 rows are added: four saved
                    // rows add three. A single row adds none.
                    if (model3LstForModify.Count > 1)
                    {
                        for (int i = 0; i < model3LstForModify.Count - 1; i++)
                        {
                            this.AddLineG100000();
                        }
                    }
                    for (int i = 0; i < model3LstForModify.Count; i++)
                    {
                        // Part 3 starts at row 25. The amounts are written as text through
                        // ToString, while the first column is set through Value.
                        sv.Cells[i + 25, 0].Value = model3LstForModify[i].QDHZZXCBFTXY301;
                        sv.Cells[i + 25, 2].Text = model3LstForModify[i].BNDSJFTCBJE302.ToString();
                        sv.Cells[i + 25, 3].Text = model3LstForModify[i].BNDJRZFJE303.ToString();
                        sv.Cells[i + 25, 4].Text = model3LstForModify[i].BNDTCBCJE304.ToString();
                    }
                }
                if (model4LstForModify != null && model4LstForModify.Count > 0)
                {
                    for (int i = 0; i < model4LstForModify.Count; i++)
                    {
                        // Part 4 goes directly below part 3's rows. With three part-3 rows at 25
                        // to 27, part 4 begins at row 28, and with no part-3 rows it begins at 25.
                        // It throws if model3LstForModify is null.
                        sv.Cells[i + 25 + model3LstForModify.Count, 2].Value = model4LstForModify[i].BNDZBTQZL400;
                    }
                }

            }
            else
            {
                // No header for 8003 means formula checking on and no saved data copied.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }
    }
}
