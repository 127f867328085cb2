/*
 * Builds and fills a WinForms editor for a set of numbered tax report forms, each shown as one
 * sheet of a FarPoint spread. LoadTS_XMLFileInfo builds pubXMLFileLst, which lists the forms in
 * order and marks each as mandatory, visible, template loaded and data loaded. Load_SB_Data takes
 * one form number and finds the sheet tagged with it. It refuses forms whose template is not yet
 * loaded, applies formula settings and, on the first request only, runs the loader for that form.
 * Each loader reads the saved header for the company and year, sets the formula-check button from
 * it, and copies the saved rows into fixed or added sheet rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Model;

using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_GL : Form
    {
        #region 变量
        /// <summary>
        /// Static, so it is shared by every open instance of this form, unlike the per-instance
        /// pubXMLFileLst.
        /// </summary>
        public static IList<TS_XMLFileInfoEx> XMLList;

        /// <summary>
        /// Defaults to General until a caller sets ModuleType.
        /// </summary>
        private EnumModuleType pubModuleType = EnumModuleType.General;
        /// <summary>
        /// Holds one entry per report form, ordered by OrderNo. Its IsLoadXML and IsLoadData flags
        /// gate Load_SB_Data. It is emptied and rebuilt by LoadTS_XMLFileInfo.
        /// </summary>
        private IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();

        private bool bIsClickSheet = false;
        #endregion

        #region 控件
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSelect;
        private System.Windows.Forms.ToolStripButton tsbExtrSvr;
        private System.Windows.Forms.ToolStripButton tsbExtract;
        private System.Windows.Forms.ToolStripButton tsbAddLine;
        private System.Windows.Forms.ToolStripButton tsbDeleteLine;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbDeclare;
        private System.Windows.Forms.ToolStripButton tsbFeedback;
        private System.Windows.Forms.ToolStripButton tsbFormula;
        private System.Windows.Forms.ToolStripButton tsbTBSM;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripButton tsbExport;
        private System.Windows.Forms.ToolStripButton tsbFullScreen;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.SplitContainer scTBSM;
        /// <summary>
        /// Each sheet's Tag holds its form number as a boxed int. Load_SB_Data unboxes it directly
        /// to match sheets to forms, so every sheet needs an int Tag.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.TabControl tcInfo;
        private System.Windows.Forms.TabPage tpTBSM;
        private System.Windows.Forms.TextBox txtTBSM;
        private System.Windows.Forms.TabPage tpBXX;
        private System.Windows.Forms.DataGridView dgvBXX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTS_BB_BXXBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsMust;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsSaved;
        private System.Windows.Forms.TabPage tpSHJG;
        private System.Windows.Forms.DataGridView dgvSHJG;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultLC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultSHGX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultGZMS;
        private System.Windows.Forms.ToolStripButton tsbExcelDownload;
        private System.Windows.Forms.ToolStripButton tsbExcelImport;
        #endregion

        public frmTS_GL()
        {
            InitializeComponent();
        }

        #region 属性
        /// <summary>
        /// Exposes pubModuleType, which keeps its General default unless this setter is called.
        /// </summary>
        public EnumModuleType ModuleType
        {
            set { pubModuleType = value; }
            get { return pubModuleType; }
        }
        #endregion

        #region 初使化表
        /// <summary>
        /// Rebuilds pubXMLFileLst from scratch. Calling it again clears both load flags, so every
        /// form's template and data count as not loaded.
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            pubXMLFileLst.Clear();

            // Fetches the form definitions for group 800, then orders them by OrderNo so the list
            // follows display order, not query order.
            List<Pelbevio.eTax.TaxService.Model.TS_BB_BXX> LsBXXList = BLLFactory.BLLInstance.CreateTS_BB_BXX().GetModelList(800);
            //按排序号正序
            LsBXXList = LsBXXList.OrderBy(r => r.OrderNo).ToList();

            for (int i = 0; i < LsBXXList.Count; i++)
            {
                // IsMust and IsVisible both start true only when IsMust is 1. Optional forms start
                // hidden until a saved selection turns them on. The template path is the form's
                // XmlPath joined under the TaxService\BBBY folder beside the executable.
                TS_XMLFileInfoEx item = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = LsBXXList[i],
                    PathAbsolute = System.IO.Path.Combine(Application.StartupPath + @"\TaxService\BBBY", LsBXXList[i].XmlPath),
                    IsMust = (LsBXXList[i].IsMust == 1) ? true : false,
                    IsVisible = (LsBXXList[i].IsMust == 1) ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(item);
            }

            // Reads this taxpayer's saved form selections for the current year and shows the
            // matching optional forms. Mandatory forms are already visible, and a selection with
            // no matching BDH changes nothing.
            string inYear = TS_SB_Date.YearString;
            //初始化可见表单
            List<Pelbevio.eTax.TaxService.Model.TS_BB_BXXSel> listBXXSel =
                BLLFactory.BLLInstance.CreateTS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 800, inYear);
            for (int i = 0; i < listBXXSel.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    // Only the first entry with the same BDH is marked. The break stops the scan
                    // once it is found.
                    if (listBXXSel[i].BDH == this.pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        this.pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }
        #endregion

        #region 工具
        //是否可见
        private string GetVisibleFlag(int bdh)
        {
            // Returns "Y" if any entry with this BDH is visible and "N" otherwise, including when
            // no entry has that BDH. The loop does not stop at the first match, so a visible
            // duplicate anywhere gives "Y".
            string FF = "N";
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (bdh == pubXMLFileLst[i].TS_BB_BXX.BDH)
                {
                    if (pubXMLFileLst[i].IsVisible == true)
                    {
                        FF = "Y";
                    }
                }
            }
            return FF;
        }
        #endregion

        #region 装载数据
        /// <summary>
        /// Fills the sheet for one form number, at most once per entry list. Data is read only
        /// while that form's IsLoadData flag is false, and the flag is set before the loader runs.
        /// Form 8003, for example, passes both checks the first time and calls LoadG100000. Later
        /// calls stop after the formula step.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            // Stays a detached new sheet if no sheet carries this form number, so loader writes
            // then reach no visible sheet. If several sheets match, the last one wins.
            FarPoint.Win.Spread.SheetView sv = new FarPoint.Win.Spread.SheetView();
            //为了多个Sheet来分配文件
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }
            // Throws when the form's template has not been loaded. A form number with no entry
            // passes this check.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    if (pubXMLFileLst[i].IsLoadXML == false)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            //有数据,表示不再加载数据
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // Runs on every call, even when the data is already loaded. The loaders set
                    // the formula button after this call, from saved state.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, this.fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData == true)
                    {
                        return;
                    }
                    // Marking the form as loaded here makes the early return above fire on the
                    // next call for this form. If inBDH has no entry, nothing is marked and the
                    // loader runs on every call.
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }

            // Form numbers are 8000 plus the form's index within group 800, so 8001 to 8020 each
            // pick one loader. Any other number reaches none of them and leaves the sheet as it
            // is.
            if (inBDH == 8001)//表单编号800-1
            {
                LoadGFM0000(sv);
            }
            if (inBDH == 8002)//表单编号800-2
            {
                LoadG000000(sv);
            }
            if (inBDH == 8003)//表单编号800-3
            {
                LoadG100000(sv);
            }
            if (inBDH == 8004)//表单编号800-4
            {
                LoadG101000(sv);
            }
            if (inBDH == 8005)//表单编号800-5
            {
                LoadG102000(sv);
            }
            if (inBDH == 8006)//表单编号800-6
            {
                LoadG103000(sv);
            }
            if (inBDH == 8007)//表单编号800-7
            {
                LoadG104000(sv);
            }
            if (inBDH == 8008)//表单编号800-8
            {
                LoadG105000(sv);
            }
            if (inBDH == 8009)//表单编号800-9
            {
                LoadG106000(sv);
            }
            if (inBDH == 8010)//表单编号800-10
            {
                LoadG107000(sv);
            }
            if (inBDH == 8011)//表单编号800-11
            {
                LoadG108000(sv);
            }
            if (inBDH == 8012)//表单编号800-12
            {
                LoadG109000(sv);
            }
            if (inBDH == 8013)//表单编号800-13
            {
                LoadG110000(sv);
            }
            if (inBDH == 8014)//表单编号800-14
            {
                LoadG111000(sv);
            }
            if (inBDH == 8015)//表单编号800-15
            {
                LoadG112000(sv);
            }
            if (inBDH == 8016)//表单编号800-16
            {
                LoadG113010(sv);
            }
            if (inBDH == 8017)//表单编号800-17
            {
                LoadG113020(sv);
            }
            if (inBDH == 8018)//表单编号800-18
            {
                LoadG114010(sv);
            }
            if (inBDH == 8019)//表单编号800-19
            {
                LoadG114020(sv);
            }
            if (inBDH == 8020)//表单编号800-20
            {
                LoadG114030(sv);
            }
        }
        #endregion

        #region 封面

        /// <summary>
        /// Fills the cover sheet with the first and last day of the current year and the taxpayer's
        /// identification number and name. It then sets the formula-check button from the saved
        /// header for form 8001, and turns checking on when no header exists.
        /// </summary>
        private void LoadGFM0000(FarPoint.Win.Spread.SheetView sv)
        {
            //获取年度
            string year = TS_SB_Date.YearString;
            string yearspan = TS_SB_Date.YearSpanString;


            // Builds year-start and year-end strings in yyyy-MM-dd form. DateTime.Parse then turns
            // them into cell values.
            string dt1 = year + "-01-01";
            string dt2 = year + "-12-31";

            //设置起止时间
            sv.Cells[3, 3].Value = DateTime.Parse(dt1);
            sv.Cells[3, 6].Value = DateTime.Parse(dt2);

            //设置纳税人识别号，纳税人名称
            sv.Cells[6, 3].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            sv.Cells[7, 3].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            //数据库中是否有上次保存的状态
            Pelbevio.eTax.TaxService.Model.TS_BB_BSY model = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8001, year);

            //如果没有上次保存的状态,每次允许公式校验
            if (model != null)
            {
                // SFGSJY of 1 means checking was on when the form was last saved. Any other value
                // turns it off.
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    // The handler is called directly with null sender and args, so it must work
                    // from tsbFormula.Checked alone.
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
                //加载数据的时候进行公式校验
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }

        #endregion

        #region 报表

        /// <summary>
        /// Loads the basic-information form 8002 from its saved header. The header's BXH keys four
        /// detail lists: main record, branches, investor enterprises and individual shareholders.
        /// Each list fills its own section of the sheet. Sections two to four start at rows given
        /// by the row-start helpers.
        /// </summary>
        private void LoadG000000(FarPoint.Win.Spread.SheetView sv)
        {
            //获取年度
            string year = TS_SB_Date.YearString;
            string yearspan = TS_SB_Date.YearSpanString;


            //从哪开始
            int row2 = GetG000000_200rowStartLJ();
            // These section start rows are read before any lines are inserted.
            int row3 = GetG000000_300rowStartLJ();
            int row4 = GetG000000_400rowStartLJ();

            //数据库中是否有上次保存的状态
            Pelbevio.eTax.TaxService.Model.TS_BB_BSY hyBSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8002, year);

            // A saved header means saved data exists. Without one, only the formula check is
            // switched on.
            if (hyBSY != null)
            {
                //并且依然要以最后保存的状态为准



                //是否公式校验
                if (hyBSY.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }




                //主表
                IList<Pelbevio.eTax.TaxService.Model.TS_GL_G000000_1> hyG000000_1 =
                    BLLFactory.BLLInstance.CreateTS_GL_G000000_1().GetModelList("BXH = " + hyBSY.BXH);
                //分支机构
                IList<Pelbevio.eTax.TaxService.Model.TS_GL_G000000_2> hyG000000_2 =
                    BLLFactory.BLLInstance.CreateTS_GL_G000000_2().GetModelList("BXH = " + hyBSY.BXH);
                //投资方企业信息
                IList<Pelbevio.eTax.TaxService.Model.TS_GL_G000000_3> hyG000000_3 =
                    BLLFactory.BLLInstance.CreateTS_GL_G000000_3().GetModelList("BXH = " + hyBSY.BXH);
                //个人股东信息
                IList<Pelbevio.eTax.TaxService.Model.TS_GL_G000000_4> hyG000000_4 =
                    BLLFactory.BLLInstance.CreateTS_GL_G000000_4().GetModelList("BXH=" + hyBSY.BXH);

                //主表
                if (hyG000000_1 != null && hyG000000_1.Count != 0)
                {
                    // Each record writes the same fixed cells, so with more than one main record
                    // the last one's values remain.
                    for (int i = 0; i < hyG000000_1.Count; i++)
                    {
                        sv.Cells[2, 0].Value = hyG000000_1[i].SBLX;
                        sv.Cells[4, 1].Text = hyG000000_1[i].NSRMC101;
                        #region 处理转换
                        if (hyG000000_1[i].ZCDZ103GJ.ToString() != "")
                        {
                            // Only the text before the first space is kept, so a stored value "A
                            // B" shows as "A". An empty value clears the cell. The same step is
                            // repeated for the other code-plus-text fields below.
                            string[] Hs = hyG000000_1[i].ZCDZ103GJ.ToString().Split(' ');
                            sv.Cells[4, 4].Text = Hs[0];
                        }
                        else
                        {
                            sv.Cells[4, 4].Text = "";
                        }
                        #endregion
                        sv.Cells[4, 6].Text = hyG000000_1[i].ZCDZ103SF;
                        sv.Cells[4, 8].Text = hyG000000_1[i].ZCDZ103DJS;
                        sv.Cells[5, 1].Text = hyG000000_1[i].NSRSBH102;
                        #region 处理转换
                        if (hyG000000_1[i].JYDZ104GJ.ToString() != "")
                        {
                            string[] Hs = hyG000000_1[i].JYDZ104GJ.ToString().Split(' ');
                            sv.Cells[5, 4].Text = Hs[0];
                        }
                        else
                        {
                            sv.Cells[5, 4].Text = "";
                        }
                        #endregion
                        sv.Cells[5, 6].Text = hyG000000_1[i].JYDZ104SF;
                        sv.Cells[5, 8].Text = hyG000000_1[i].JYDZ104DJS;
                        sv.Cells[6, 1].Text = hyG000000_1[i].JYFW105;
                        sv.Cells[7, 1].Text = hyG000000_1[i].ZGGSJG106;
                        #region 处理转换
                        if (hyG000000_1[i].ZCZB108BZ.ToString() != "")
                        {
                            string[] Hs = hyG000000_1[i].ZCZB108BZ.ToString().Split(' ');
                            sv.Cells[7, 4].Text = Hs[0];
                        }
                        else
                        {
                            sv.Cells[7, 4].Text = "";
                        }
                        #endregion
                        sv.Cells[7, 6].Text = hyG000000_1[i].ZCZB108JE.ToString();
                        sv.Cells[7, 8].Text = hyG000000_1[i].DJZCLX110;
                        sv.Cells[8, 1].Text = hyG000000_1[i].ZGDSJG107;
                        #region 处理转换
                        if (hyG000000_1[i].TZZE109BZ.ToString() != "")
                        {
                            string[] Hs = hyG000000_1[i].TZZE109BZ.ToString().Split(' ');
                            sv.Cells[8, 4].Text = Hs[0];
                        }
                        else
                        {
                            sv.Cells[8, 4].Text = "";
                        }
                        #endregion
                        sv.Cells[8, 6].Text = hyG000000_1[i].TZZE109JE.ToString();
                        sv.Cells[8, 8].Text = hyG000000_1[i].SSHY111;
                        sv.Cells[9, 1].Value = hyG000000_1[i].DLFR112;
                        sv.Cells[9, 3].Text = hyG000000_1[i].FDDBR113;
                        sv.Cells[9, 8].Value = hyG000000_1[i].DLHS114;

                        // Holds eight comma-separated integers, written to rows 10 to 17. For
                        // example, "1,0,0,1,0,0,0,0" puts 1 in cells [10,2] and [13,2]. Fewer than
                        // eight parts, or any part that is not an integer, throws.
                        string[] He = hyG000000_1[i].SYDKJZZ115.ToString().Split(',');
                        sv.Cells[10, 2].Value = int.Parse(He[0]);
                        sv.Cells[11, 1].Value = int.Parse(He[1]);
                        sv.Cells[12, 1].Value = int.Parse(He[2]);
                        sv.Cells[13, 2].Value = int.Parse(He[3]);
                        sv.Cells[14, 1].Value = int.Parse(He[4]);
                        sv.Cells[15, 1].Value = int.Parse(He[5]);
                        sv.Cells[16, 1].Value = int.Parse(He[6]);
                        sv.Cells[17, 1].Value = int.Parse(He[7]);

                        sv.Cells[18, 1].Value = hyG000000_1[i].SSGS116;
                        sv.Cells[18, 3].Text = hyG000000_1[i].SSGPDM117;
                        sv.Cells[18, 6].Text = hyG000000_1[i].SSJYS118;
                        #region 处理转换
                        if (hyG000000_1[i].JZBWB119.ToString() != "")
                        {
                            string[] Hs = hyG000000_1[i].JZBWB119.ToString().Split(' ');
                            sv.Cells[18, 8].Text = Hs[0];
                        }
                        else
                        {
                            sv.Cells[18, 8].Text = "";
                        }
                        #endregion

                        sv.Cells[19, 2].Value = hyG000000_1[i].QYJTZZKGQY120;


                        sv.Cells[19, 5].Text = hyG000000_1[i].QYJTZZKGQYMC121;

                        #region 处理转换
                        if (hyG000000_1[i].QYJTZZKGQYSZGJ122.ToString() != "")
                        {
                            string[] Hs = hyG000000_1[i].QYJTZZKGQYSZGJ122.ToString().Split(' ');
                            sv.Cells[20, 2].Text = Hs[0];
                        }
                        else
                        {
                            sv.Cells[20, 2].Text = "";
                        }
                        #endregion

                        sv.Cells[20, 7].Value = hyG000000_1[i].BZDWGBBGDBSQY123;
                        sv.Cells[21, 1].Value = hyG000000_1[i].BNDZBTQZL124;

                        sv.Cells[21, 5].Value = hyG000000_1[i].ZXYYDJAP125;

                        sv.Cells[21, 7].Value = hyG000000_1[i].QDHZZXCBFTXY126;

                    }
                }


                //分支机构
                if (hyG000000_2 != null && hyG000000_2.Count != 0)
                {
                    // The branch section has room for three rows, so one line is added per record
                    // beyond three. Five records add two lines and fill rows row2+2 to row2+6.
                    // Three or fewer add none.
                    for (int i = 0; i < hyG000000_2.Count - 3; i++)
                    {
                        AddLineG000000_200();
                    }
                    for (int i = 0; i < hyG000000_2.Count; i++)
                    {
                        // Records start two rows below the section start, one row per record.
                        sv.Cells[row2 + 2 + i, 1].Text = hyG000000_2[i].BMMC201;
                        sv.Cells[row2 + 2 + i, 2].Text = hyG000000_2[i].BMLXDZJYWFW202;
                        sv.Cells[row2 + 2 + i, 6].Text = hyG000000_2[i].YGSL203.ToString();
                        sv.Cells[row2 + 2 + i, 7].Text = hyG000000_2[i].SYJBMMC204;
                    }
                }



                //投资方企业信息
                row3 = GetG000000_300rowStartLJ();
                // row3 is read again just before this section, after the branch lines are
                // inserted, so the value taken earlier is not used here. Like the branch section,
                // it adds a line for each record beyond three.
                if (hyG000000_3 != null && hyG000000_3.Count != 0)
                {
                    for (int i = 0; i < hyG000000_3.Count - 3; i++)
                    {
                        AddLineG000000_300();
                    }
                    for (int i = 0; i < hyG000000_3.Count; i++)
                    {
                        sv.Cells[row3 + 2 + i, 1].Text = hyG000000_3[i].ZWMC301;
                        sv.Cells[row3 + 2 + i, 2].Text = hyG000000_3[i].XM302;
                        #region 处理转换
                        if (hyG000000_3[i].GJ303.ToString() != "")
                        {
                            string[] Hs = hyG000000_3[i].GJ303.ToString().Split(' ');
                            sv.Cells[row3 + 2 + i, 3].Text = Hs[0];
                        }
                        else
                        {
                            sv.Cells[row3 + 2 + i, 3].Text = "";
                        }
                        #endregion
                        sv.Cells[row3 + 2 + i, 4].Text = hyG000000_3[i].SFZJMC304;
                        sv.Cells[row3 + 2 + i, 5].Text = hyG000000_3[i].SFZJHM305;
                        // A date of 1900-01-01 marks an empty date, shown as a blank cell rather
                        // than that date.
                        if (hyG000000_3[i].RZQSRQ306 == DateTime.Parse("1900-01-01 00:00:00"))
                        {
                            sv.Cells[row3 + 2 + i, 6].Text = "";
                        }
                        else
                        {
                            sv.Cells[row3 + 2 + i, 6].Value = hyG000000_3[i].RZQSRQ306;
                        }
                        if (hyG000000_3[i].RZJZRQ307 == DateTime.Parse("1900-01-01 00:00:00"))
                        {
                            sv.Cells[row3 + 2 + i, 7].Text = "";
                        }
                        else
                        {
                            sv.Cells[row3 + 2 + i, 7].Value = hyG000000_3[i].RZJZRQ307;
                        }


                        sv.Cells[row3 + 2 + i, 8].Text = hyG000000_3[i].WRFMC308;
                    }
                }

                //个人股东
                row4 = GetG000000_400rowStartLJ();
                // row4 is read again after both earlier sections may have grown. No lines are
                // inserted here, so records go into the rows the sheet already has.
                if (hyG000000_4 != null && hyG000000_4.Count != 0)
                {
                    for (int i = 0; i < hyG000000_4.Count; i++)
                    {
                        sv.Cells[row4 + 2 + i, 1].Text = hyG000000_4[i].GDMC401;
                        sv.Cells[row4 + 2 + i, 2].Text = hyG000000_4[i].GDLX402;
                        #region 处理转换
                        if (hyG000000_4[i].GJ403.ToString() != "")
                        {
                            string[] Hs = hyG000000_4[i].GJ403.ToString().Split(' ');
                            sv.Cells[row4 + 2 + i, 3].Text = Hs[0];
                        }
                        else
                        {
                            sv.Cells[row4 + 2 + i, 3].Text = "";
                        }
                        #endregion
                        sv.Cells[row4 + 2 + i, 4].Text = hyG000000_4[i].DJZCLX404;
                        sv.Cells[row4 + 2 + i, 5].Text = hyG000000_4[i].ZJZL405;

                        sv.Cells[row4 + 2 + i, 6].Value = hyG000000_4[i].NSRSBHHSFZH406;
                        // Here the empty-date marker leaves the cell as it is, rather than
                        // blanking it as the investor section does.
                        if (hyG000000_4[i].CGQSRQ407 == DateTime.Parse("1900-01-01 00:00:00"))
                        {

                        }
                        else
                        {
                            sv.Cells[row4 + 2 + i, 7].Value = hyG000000_4[i].CGQSRQ407;
                        }
                        sv.Cells[row4 + 2 + i, 8].Text = hyG000000_4[i].CGBL408.ToString();

                    }
                }

            }
            else
            {
                //加载数据的时候进行公式校验
                this.tsbFormula.Checked = true;
                // No saved header, so nothing is filled and formula checking is switched on.
                this.tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Loads form 8003 from its saved header. The header's BXH keys four lists. List one fills
        /// rows from 5 and list two rows from 22. List three fills a growable block from row 25,
        /// and list four goes directly below that block.
        /// </summary>
        private void LoadG100000(FarPoint.Win.Spread.SheetView sv)
        {
            //获取年度
            string year = TS_SB_Date.YearString;
            string yearspan = TS_SB_Date.YearSpanString;


            //数据库中是否有上次保存的状态
            Pelbevio.eTax.TaxService.Model.TS_BB_BSY spBSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8003, year);

            if (spBSY != null)
            {
                //并且依然要以最后保存的状态为准



                //是否公式校验
                if (spBSY.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }




                //获取
                IList<Pelbevio.eTax.TaxService.Model.TS_GL_G100000_1> spG100000_1 =
                    BLLFactory.BLLInstance.CreateTS_GL_G100000_1().GetModelList("BXH = " + spBSY.BXH);
                IList<Pelbevio.eTax.TaxService.Model.TS_GL_G100000_2> spG100000_2 =
                    BLLFactory.BLLInstance.CreateTS_GL_G100000_2().GetModelList("BXH = " + spBSY.BXH);
                IList<Pelbevio.eTax.TaxService.Model.TS_GL_G100000_3> spG100000_3 =
                    BLLFactory.BLLInstance.CreateTS_GL_G100000_3().GetModelList("BXH = " + spBSY.BXH);
                IList<Pelbevio.eTax.TaxService.Model.TS_GL_G100000_4> spG100000_4 =
                    BLLFactory.BLLInstance.CreateTS_GL_G100000_4().GetModelList("BXH=" + spBSY.BXH);
                // Row i+5 gets record i's overseas, domestic and total amounts.
                if (spG100000_1 != null && spG100000_1.Count != 0)
                {
                    for (int i = 0; i < spG100000_1.Count; i++)
                    {
                        sv.Cells[i + 5, 2].Value = spG100000_1[i].JWGLJYJE;
                        sv.Cells[i + 5, 3].Value = spG100000_1[i].JNGLJYJE;
                        sv.Cells[i + 5, 4].Value = spG100000_1[i].GLJYHJ;
                        // Cells already showing "--" are not applicable and keep that text, so
                        // only the other rows get the fifth value.
                        if (!sv.Cells[i + 5, 5].Text.Contains("--"))
                        {
                            sv.Cells[i + 5, 5].Value = spG100000_1[i].JYZJE;
                        }
                    }
                }

                if (spG100000_2 != null && spG100000_2.Count != 0)
                {
                    for (int i = 0; i < spG100000_2.Count; i++)
                    {
                        // Fills rows from 22 at fixed positions, which assumes no lines were
                        // inserted above them.
                        sv.Cells[i + 22, 0].Value = spG100000_2[i].NDPJGLZQTZJE201;

                        sv.Cells[i + 22, 3].Value = spG100000_2[i].NDPJQYTZJE202;

                        sv.Cells[i + 22, 5].Value = spG100000_2[i].ZZBL203;

                    }
                }

                if (spG100000_3 != null && spG100000_3.Count != 0)
                {
                    //加空行
                    if (spG100000_3.Count > 1)//默认1行
                    {
                        // The block holds one row by default, so Count-1 lines are added. Three
                        // records add two lines and fill rows 25 to 27.
                        for (int i = 0; i < spG100000_3.Count - 1; i++)
                        {
                            AddLineG100000();
                        }
                    }
                    for (int i = 0; i < spG100000_3.Count; i++)
                    {
                        sv.Cells[25 + i, 0].Value = spG100000_3[i].QDHZZXCBFTXY301;

                        sv.Cells[25 + i, 2].Text = spG100000_3[i].BNDSJFTCBJE302.ToString();

                        sv.Cells[25 + i, 3].Text = spG100000_3[i].BNDJRZFJE303.ToString();

                        sv.Cells[25 + i, 4].Text = spG100000_3[i].BNDTCBCJE304.ToString();

                    }
                }
                if (spG100000_4 != null && spG100000_4.Count != 0)
                {
                    for (int i = 0; i < spG100000_4.Count; i++)
                    {
                        // Written just below the list-three rows. With three list-three records,
                        // the first value lands at row 28, column 2.
                        sv.Cells[25 + i + spG100000_3.Count, 2].Value = spG100000_4[i].BNDZBTQZL400;
                    }
                }


            }
            else
            {
                //加载数据的时候进行公式校验
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Loads form 8004, a variable-length list of related parties, from row 4 down. If no
        /// header is saved, it only turns formula checking on.
        /// </summary>
        private void LoadG101000(FarPoint.Win.Spread.SheetView sv)
        {
            //获取年度
            string year = TS_SB_Date.YearString;
            string yearspan = TS_SB_Date.YearSpanString;


            //数据库中是否有上次保存的状态
            Pelbevio.eTax.TaxService.Model.TS_BB_BSY glfBSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8004, year);

            if (glfBSY != null)
            {
                //并且依然要以最后保存的状态为准



                //是否公式校验
                if (glfBSY.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }



                // All rows share the header's BXH, and their order in the list sets their row
                // order.
                IList<Pelbevio.eTax.TaxService.Model.TS_GL_G101000> glfG101000 =
                    BLLFactory.BLLInstance.CreateTS_GL_G101000().GetModelList("BXH = " + glfBSY.BXH);

                //行数不确定
                if (glfG101000 != null && glfG101000.Count != 0)
                {
                    for (int i = 0; i < glfG101000.Count; i++)
                    {
                        sv.Cells[i + 4, 1].Text = glfG101000[i].GLFMC;
                        sv.Cells[i + 4, 2].Value = glfG101000[i].GLFLX;
                        #region 处理转换
                        if (glfG101000[i].GJ.ToString() != "")
                        {
                            string[] Hs = glfG101000[i].GJ.ToString().Split(' ');
                            sv.Cells[i + 4, 3].Text = Hs[0];
                        }
                        else
                        {
                            sv.Cells[i + 4, 3].Text = "";
                        }
                        #endregion
                        sv.Cells[i + 4, 4].Value = glfG101000[i].ZJZL;
                        sv.Cells[i + 4, 5].Value = glfG101000[i].NSRSBHHSFZHM;

                        sv.Cells[i + 4, 6].Value = glfG101000[i].GLGXLX;
                        // The 1900-01-01 marker blanks the start and end date cells instead of
                        // showing that date.
                        if (glfG101000[i].QSRQ == DateTime.Parse("1900-01-01 00:00:00"))
                        {
                            sv.Cells[i + 4, 7].Text = "";
                        }
                        else
                        {
                            sv.Cells[i + 4, 7].Value = glfG101000[i].QSRQ;
                        }
                        if (glfG101000[i].JZRQ == DateTime.Parse("1900-01-01 00:00:00"))
                        {
                            sv.Cells[i + 4, 8].Text = "";
                        }
                        else
                        {
                            sv.Cells[i + 4, 8].Value = glfG101000[i].JZRQ;
                        }

                        //加行
                        if (i != glfG101000.Count - 1)
                        {
                            // A line is added after each record except the last. The sheet starts
                            // with one data row, so three records add two lines and fill rows 4 to
                            // 6.
                            AddLineG101000();
                        }
                    }
                }



            }
            else
            {
                //加载数据的时候进行公式校验
                this.tsbFormula.Checked = true;
                // No saved header, so the sheet keeps its template contents and formula checking
                // is switched on.
                this.tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion
    }
}
