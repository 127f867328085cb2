/*
 * Drives the petroleum special-gain filing form. The constructor reads this month's cached filing
 * row to get the deadline and the period. On first show the form builds the table list, creates
 * the sheets and loads the first one. Sheet data loads lazily through ActiveSheetChanged, which
 * acts only while bIsClickSheet is set, and the IsLoadData flags in pubXMLFileLst make each table
 * load once. Saving validates a sheet and then replaces its main record and detail rows by BXH,
 * creating the period's table instance first if needed. Declaring is refused while any sheet has
 * unsaved edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using NPOI.HSSF.UserModel;
using System.Xml;
using Pelbevio.eTax.Common.Http4J;
using FarPoint.Win.Spread;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using System.Linq;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_FSSRSB_SY : Form, IFormState, ITS_SB_DeclareState
    {
        #region 全局变量

        #region 申报起止日期处理
        /// <summary>
        /// Period key in the form yyyyMMdd-yyyyMMdd. It stays empty when no filing row is found,
        /// and it keys the saved table instance, the saved selections, the declare state and the
        /// lock display.
        /// </summary>
        string strSQ = string.Empty; //申报起止日期
        /// <summary>
        /// Period start in yyyyMMdd form. Every Substring slice of it elsewhere assumes at least
        /// eight characters.
        /// </summary>
        String sq_q = String.Empty; //申报起期
        /// <summary>
        /// Period end in yyyyMMdd form, sliced the same way as sq_q.
        /// </summary>
        String sq_z = String.Empty; //申报止期
        /// <summary>
        /// Filing deadline from the cached row, compared as text with dqrq when the form is shown.
        /// </summary>
        string xqrq = string.Empty;
        string nsqx = string.Empty;
        string ls_gb_bl = string.Empty;
        /// <summary>
        /// Today's date as yyyyMMdd, taken once when the form is created.
        /// </summary>
        string dqrq = DateTime.Now.ToString("yyyyMMdd");
        IList<TS_SFZRDXXB> Lst_SfzRdxxb = null;
        /// <summary>
        /// Filled in init_var. Its Count decides whether the period cells, exchange rates and
        /// stored rows are loaded and whether reset refills the period.
        /// </summary>
        IList<TS_YSBXX> lst_ysbtj = null;  //外部数据缓存集合
        #endregion

        /// <summary>
        /// Set by the caller through ModuleType before the form loads. In NetMode the Load handler
        /// hides the line, declare and feedback buttons.
        /// </summary>
        private EnumModuleType pubModuleType = 0;

        /// <summary>
        /// 美元汇率
        /// </summary>
        public List<TS_SB_FSSRSB_SYMYHL> lst_myhl = new List<TS_SB_FSSRSB_SYMYHL>();

        //定义所有包括财务报表在内的电子报表集合
        private IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();

        /// <summary>
        /// Gate for ActiveSheetChanged. A tab click or code that wants a sheet loaded sets it, and
        /// the handler clears it once it runs.
        /// </summary>
        private bool bIsClickSheet = false;
        #endregion 

        #region 构造函数

        /// <summary>
        /// The filing period is read here, before Shown, so strSQ is ready when the table list is
        /// built. Building the form therefore already needs the company info in PublicInfo.Sys_Comp
        /// and the data layer.
        /// </summary>
        public frmTS_FSSRSB_SY()
        {
            InitializeComponent();
            init_var();
        }
        /// <summary>
        /// The period fields are assigned only when rows are found, so a second call that finds no
        /// rows keeps the earlier values.
        /// </summary>
        public void init_var()
        {
            // The cached filing rows are fetched for the current calendar year and month only. The
            // first row by ZSPM_DM supplies the deadline and the period.
            lst_ysbtj = BLLInstance.CreateTS_YSBXX().GetModelList("DJXH ='" + Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh + "' and ZSXM_DM = '" + (int)EnumTS_SB_SZLB.FSSRSBSY + "' and ND ='" + DateTime.Now.Year.ToString() + "' and YF ='" + DateTime.Now.Month.ToString("00") + "' AND ZSDLFSDM = '0' order by ZSPM_DM");

            // With no rows, xqrq, sq_q, sq_z and strSQ stay empty. Later code checks
            // lst_ysbtj.Count before it slices sq_q or sq_z.
            if (lst_ysbtj.Count > 0)
            {
                // SBQX is the deadline that Shown compares with today.
                xqrq = lst_ysbtj[0].SBQX.ToString();//申报日期
                sq_q = this.lst_ysbtj[0].SKSSQQ.ToString();//开始日期
                sq_z = this.lst_ysbtj[0].SKSSQZ.ToString();//结束日期
                // For example, start S and end E give "S-E". This is the key that every period
                // lookup in this form uses.
                strSQ = sq_q + "-" + sq_z;
            }
        }

        #endregion

        #region 加载申报表
        /// <summary>
        /// 申报终端入口
        /// </summary>
        public EnumModuleType ModuleType
        {
            get
            {
                return pubModuleType;
            }
            set
            {
                // Only stores the value. It takes effect in the Load handler, so it must be set
                // before the form is shown.
                pubModuleType = value;
            }
        }
        /// <summary>
        /// 加载所有需申报的表
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            // Entries are rebuilt, so every table's IsLoadXML and IsLoadData flags start again at
            // false.
            pubXMLFileLst.Clear();

            // Every table defined for this tax code is listed, required or not.
            List<TS_BB_BXX> listAllBXX = new Pelbevio.eTax.TaxService.BLL.TS_BB_BXX().GetModelList((int)EnumTS_SB_SZLB.FSSRSBSY);

            // OrderNo sets the order that sheets are built in. The export loop reads pubXMLFileLst
            // by sheet position, so the two orders must match.
            listAllBXX = listAllBXX.OrderBy(r => r.OrderNo).ToList();

            for (int k = 0; k < listAllBXX.Count; k++)//加载所有表
            {
                TS_XMLFileInfoEx tsXMLFileInfoEx = new TS_XMLFileInfoEx
                {
                    TS_BB_BXX = listAllBXX[k],
                    PathAbsolute = Path.Combine(Application.StartupPath + @"\TaxService\BBBY", listAllBXX[k].XmlPath),
                    IsMust = listAllBXX[k].IsMust == 1,
                    IsVisible = listAllBXX[k].IsMust == 1,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(tsXMLFileInfoEx);
            }

            // Saved selections for this taxpayer and period make their tables visible. A selection
            // whose BDH matches no table is ignored.
            List<TS_BB_BXXSel> listAllSelectBXX = new Pelbevio.eTax.TaxService.BLL.TS_BB_BXXSel().GetModelList(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, (int)EnumTS_SB_SZLB.FSSRSBSY, strSQ);
            for (int k = 0; k < listAllSelectBXX.Count; k++)//根据保存的表初始化
            {
                for (int m = 0; m < pubXMLFileLst.Count; m++)
                {
                    if (listAllSelectBXX[k].BDH == pubXMLFileLst[m].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[m].IsVisible = true;
                        // Matching stops at the first table with the same BDH.
                        break;
                    }
                }
            }
        }
        #endregion

        #region 加载报表数据
        //加载相关财务报表数据
        private void Load_SB_Data(int inBDH)
        {
            // Starts as a detached sheet. If no Tag matches, the loader writes to a sheet that is
            // never shown.
            SheetView CurSheet = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                // The sheet whose Tag equals inBDH is taken; if several match, the last one wins.
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    CurSheet = fpSpread1.Sheets[i];
                }
            }

            // Throws if the sheet's XML layout has not been loaded yet. The layout must be in
            // place before data can be written into its cells.
            for (int i = 0; i < pubXMLFileLst.Count; i++)//判断是否已经加载XML
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    if (pubXMLFileLst[i].IsLoadXML == false)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            //判断是否加载联动数据
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    #region 加载本表的公式验证
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);//公式验证

                    #endregion

                    // IsLoadData makes each sheet's data load only once. Later activations just
                    // re-apply formula settings and return.
                    if (pubXMLFileLst[i].IsLoadData == false)
                    {
                        pubXMLFileLst[i].IsLoadData = true;
                        break;
                    }
                    else
                    {
                        return;
                    }

                }
            }

            // Only the FSSRSBSY code has a loader. For any other code the IsLoadData flag is still
            // set, but no data is filled in.
            switch (inBDH)
            {
                case (int)EnumTS_SB_SZLB.FSSRSBSY:
                    #region 05表：加载离岸价格法分离海上油田销售收入明细申报表
                    LoadSB_FSSRSB(CurSheet);
                    #endregion

                    break;
                    
            }
        }
        /// <summary>
        /// 加载离岸价格法分离海上油田销售收入明细申报表
        /// </summary>
        private void LoadSB_FSSRSB(SheetView sv)
        {
            //获得石油特别收益金申报表的表实例
            TS_BB_BSY ts_bb_fssrsb_sy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_SZLB.FSSRSBSY, strSQ);

             // These header cells are filled from the active sheet, not from sv. The two are the
             // same only when this table is the active one.
             fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                fpSpread1.ActiveSheet.Cells[2, 11].Text = DateTime.Now.ToString("yyyy-MM-dd");
                // RowCount - 1 is the signature row, and column 8 holds its date.
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 8].Text = DateTime.Now.ToString("yyyy-MM-dd");

            // Without a filing row there is no period, so the period cells, exchange rates and
            // stored rows are all skipped.
            if (!(lst_ysbtj.Count > 0))
                return;

            // The period bounds are shown as yyyy-MM-dd and are sliced from the eight-character
            // yyyyMMdd values.
            fpSpread1.ActiveSheet.Cells[1, 6].Text = sq_q.Substring(0, 4) + "-" + sq_q.Substring(4, 2) + "-" + sq_q.Substring(6, 2);
            fpSpread1.ActiveSheet.Cells[2, 6].Text = sq_z.Substring(0, 4) + "-" + sq_z.Substring(4, 2) + "-" + sq_z.Substring(6, 2);

            //根据申报起止日期动态加载汇率
            Get_Myhl();

            // The month dropdown is built only when rates came back. Otherwise the month cell
            // keeps the cell type it already had.
            if (lst_myhl.Count > 0)
            {
                List<string> listLb = new List<string>();
                List<string> listCode = new List<string>();
                foreach (TS_SB_FSSRSB_SYMYHL tsFsSRSB in lst_myhl)
                {
                    // Each month text is used both as the shown item and as its data. The chosen
                    // cell text therefore equals the yf that CellClick matches to a rate.
                    listLb.Add(tsFsSRSB.yf);
                    listCode.Add(tsFsSRSB.yf);
                }
                FarPoint.Win.Spread.CellType.ComboBoxCellType yfcombo = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                yfcombo.Items = listLb.ToArray();
                yfcombo.ItemData = listCode.ToArray();
                // Only data row 5 gets the dropdown here. Rows added later are copies of the row
                // above through CopyRange in AddLine.
                fpSpread1.ActiveSheet.Cells[5, 2].CellType = yfcombo;
            }

            // Totals are set before any stored rows are added; AddLine rebuilds them for each
            // extra row.
            Cumulative();

            // Without a saved table instance nothing was stored for this period, so only the
            // defaults set above remain.
            if (ts_bb_fssrsb_sy == null)
                return;

            //加载离岸价格法分离海上油田销售收入明细申报表-提交数据
            IList<TS_DSSBB_MAIN> ts_dssbb_listmain = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + ts_bb_fssrsb_sy.BXH);

            // Only the first main record is read. Its filing date, signer and ID number replace
            // the header and signature defaults set above.
            if (ts_dssbb_listmain.Count > 0)
            {
                // tbrq is stored as yyyyMMdd and is shown here as yyyy-MM-dd.
                sv.Cells[2, 11].Text = ts_dssbb_listmain[0].tbrq.Substring(0, 4) + "-" + ts_dssbb_listmain[0].tbrq.Substring(4, 2) + "-" + ts_dssbb_listmain[0].tbrq.Substring(6, 2);
                sv.Cells[sv.RowCount - 1, 8].Text = ts_dssbb_listmain[0].tbrq.Substring(0, 4) + "-" + ts_dssbb_listmain[0].tbrq.Substring(4, 2) + "-" + ts_dssbb_listmain[0].tbrq.Substring(6, 2);
                sv.Cells[sv.RowCount - 1, 1].Text = ts_dssbb_listmain[0].sqr;
                sv.Cells[sv.RowCount - 1, 4].Text = ts_dssbb_listmain[0].dlrsfzh;
            }

            if (ts_bb_fssrsb_sy != null)
            {
                //获得列表中的离岸价格法分离海上油田销售收入明细申报表-明细
                IList<TS_SB_FSSRSB_SY> ListFSSRSB = new Pelbevio.eTax.TaxService.BLL.TS_SB_FSSRSB_SY().GetModelList("BXH=" + ts_bb_fssrsb_sy.BXH);
                if (ListFSSRSB.Count > 0)
                {
                    // The first stored row uses the data row that already exists, and each later
                    // one appends a row. Stored row i goes to sheet row i + 5.
                    for (int i = 0; i <= ListFSSRSB.Count() - 1; i++)
                        {
                            if (i != 0)
                        {
                            AddLine();
                        }

                        // Columns 0 to 12 follow the same field order that SaveSB_FSSRSB reads
                        // back, so a load followed by a save keeps each value in its column.
                        sv.Cells[i + 5, 0].Text = ListFSSRSB[i].BKJXSSBH.ToString();
                        sv.Cells[i + 5, 1].Text = ListFSSRSB[i].BKJXSMC.ToString();
                        sv.Cells[i + 5, 2].Text = ListFSSRSB[i].YF.ToString();
                        sv.Cells[i + 5, 3].Text = ListFSSRSB[i].DYPJXSDJ.ToString();
                        sv.Cells[i + 5, 4].Text = ListFSSRSB[i].XSSL.ToString();
                        sv.Cells[i + 5, 5].Text = ListFSSRSB[i].ZSBZ.ToString();
                        sv.Cells[i + 5, 6].Text = ListFSSRSB[i].SSKCS.ToString();
                        sv.Cells[i + 5, 7].Text = ListFSSRSB[i].YPJMYHL.ToString();
                        sv.Cells[i + 5, 8].Text = ListFSSRSB[i].BQYNFE.ToString();
                        sv.Cells[i + 5, 9].Text = ListFSSRSB[i].JMFE.ToString();
                        // Unlike the ToString calls around it, Convert.ToString does not throw
                        // when JMXZ is null.
                        sv.Cells[i + 5, 10].Text = Convert.ToString(ListFSSRSB[i].JMXZ);
                        sv.Cells[i + 5, 11].Text = ListFSSRSB[i].BQYJFE.ToString();
                        sv.Cells[i + 5, 12].Text = ListFSSRSB[i].BQYBTFE.ToString();
                    }
                }

                //在工作区的底部区域显示所有表的状态
                FpSOperater.DisplayBBZT(fpSpread1, strSQ);
            }
        }
        #endregion

        #region 保存时先检查表中数据

        /// <summary>
        /// Shows a message for the first failed check and returns false. The callers then stop
        /// before saving.
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            // Ending the edit commits the cell being typed in, so the check sees its value.
            fpSpread1.StopCellEditing();

            if (tsbFormula.Checked == true)
            {
                // The sheet's Tag must be a boxed int. Any table code other than FSSRSBSY passes
                // without checks.
                switch ((int)sv.Tag)
                {
                    case (int)EnumTS_SB_SZLB.FSSRSBSY:
                        #region FSSRSB
                        // These checks run only while formula checking is on; with it off, any
                        // content is accepted for saving.
                        if (sv.Cells[sv.RowCount - 1, 1].Text.Trim() == "" || sv.Cells[sv.RowCount - 1, 1].Text.Trim() == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "经办人签章为空，请输入！");
                            return false;
                        }
                        if (sv.Cells[sv.RowCount - 1, 4].Text.Trim() == "" || sv.Cells[sv.RowCount - 1, 4].Text.Trim() == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "身份证号码为空，请输入！");
                            return false;
                        }
                        // Every data row must have a name in column 1. The message shows a
                        // one-based row number, so index 5 is reported as row 6.
                        for (int i = 5; i <= sv.RowCount - 3; i++)
                        {
                            // Unlike the signature checks, the name text is not trimmed here, so a
                            // name made only of spaces passes.
                            if (sv.Cells[i, 1].Text == "" || sv.Cells[i, 1].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行被扣缴或下属企业名称为空，请输入！");
                                return false;
                            }
                        }
                        #endregion
                        break;
                }
            }
            return true;
        }
        #endregion

        #region 保存sheet
        /// <summary>
        /// 保存离岸价格法分离海上油田销售收入明细申报表
        /// </summary>
        private void SaveSB_FSSRSB(SheetView sheet)
        {
            // The sheet Tag holds the table code used to look up its formula-check flag.
            int BXX_BDH = (int)sheet.Tag;//BDH

            //获得石油特别收益金申报表的表实例
            TS_BB_BSY ts_bb_fssrsb_sy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_SZLB.FSSRSBSY, strSQ);

            //获得BSY对象
            if (ts_bb_fssrsb_sy == null)
            {
                // If no table instance exists for this period, one is added and then read back to
                // get the stored instance with its BXH. Later lines use that BXH to key the main
                // record and the detail rows.
                TS_BB_BSY ts_bb_bsy = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_SZLB.FSSRSBSY,
                    SSSQ = strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BXX_BDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(ts_bb_bsy);
                //重新获得表实例
                ts_bb_fssrsb_sy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_SZLB.FSSRSBSY, strSQ);
            }

            //如果表实例存在
            if (ts_bb_fssrsb_sy != null)
            {
                // The current formula-check flag is written on every save, including when the
                // instance already existed.
                ts_bb_fssrsb_sy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BXX_BDH);
                //更新表实例
                BLLInstance.CreateTS_BB_BSY().Update(ts_bb_fssrsb_sy);

                //保存离岸价格法分离海上油田销售收入明细申报表-主表
                //准备提交数据TS_DSSBB_MAIN对象
                List<TS_DSSBB_MAIN> ListTS_DSSBB_MAIN = new List<TS_DSSBB_MAIN>();

                TS_DSSBB_MAIN ts_dssbb_main = new TS_DSSBB_MAIN();

                // tbrq keeps characters 0-3, 5-6 and 8-9 of the header date cell, so yyyy-MM-dd
                // becomes yyyyMMdd, and a cell shorter than ten characters throws. Only the
                // period, filing date, signer and ID number come from the form. The other fields
                // are fixed empty strings or zeros.
                ts_dssbb_main = new TS_DSSBB_MAIN
                    {
                        bxh = ts_bb_fssrsb_sy.BXH,
                        lc = 1,
                        bdh = (int)EnumTS_SB_SZLB.FSSRSBSY,
                        glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                        nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                        nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                        xmdm = "",
                        xmmc = "",
                        sqq = this.sq_q,
                        sqz = this.sq_z,
                        tbrq = sheet.Cells[2, 11].Text.Trim().Substring(0, 4) + sheet.Cells[2, 11].Text.Trim().Substring(5, 2) + sheet.Cells[2, 11].Text.Trim().Substring(8, 2),
                        nsrlb = "",
                        zclx = "",
                        hy = "",
                        sfzjlx = "",
                        sfzjmc = "",
                        sfzjhm = "",
                        lxr = "",
                        lxfs = "",
                        nsrdz = "",
                        xmdz = "",
                        yzbm = "",
                        khyh = "",
                        yhzh = "",
                        zgbm = "",
                        sfqswp = "",
                        ksmj = 0,
                        zyczmj = 0,
                        ysmj = 0,
                        ptysmj = 0,
                        fptysmj = 0,
                        qtysmj = 0,
                        sbclsl = 0,
                        sbcbsl = 0,
                        sgsl = 0,
                        sgjk = 0,
                        qccjlx = 0,
                        yslxzj = 0,
                        bsqr = "",
                        sqr = sheet.Cells[sheet.RowCount - 1, 1].Text.Trim(),
                        bsqrdz = "",
                        smr = "",
                        bsry = "",
                        cwfzr = "",
                        fddbr = "",
                        fddbrlxdh = "",
                        dlr = "",
                        dlrsfzh = sheet.Cells[sheet.RowCount - 1, 4].Text.Trim(),
                        dlrdz = "",
                        jbr = "",
                        jbrlxdh = "",
                        dlrgz = "",
                        slr = "",
                        slrq = "",
                        sljg = "",
                        bz = ""
                    };
                fpSpread1.StopCellEditing();

                ListTS_DSSBB_MAIN.Add(ts_dssbb_main);

                //保存离岸价格法分离海上油田销售收入明细申报表-明细
                //准备提交数据TS_SB_FSSRSB_SY对象集合
                List<TS_SB_FSSRSB_SY> ListTS_SB_FSSRSB_SY = new List<TS_SB_FSSRSB_SY>();

                // Rows are counted on the active sheet but read from the sheet passed in; the two
                // must be the same sheet.
                FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
                // Data rows go from index 5 to RowCount-3, which leaves out the total and
                // signature rows. lc stores the one-based sheet row.
                for (int i = 5; i <= sv.RowCount - 3; i++)
                {
                    TS_SB_FSSRSB_SY ts_sb_fssrsb_sy = new TS_SB_FSSRSB_SY();

                    // Number columns go through GetDecimalFromCellText, while text columns 0, 1, 2
                    // and 10 are stored exactly as shown.
                    ts_sb_fssrsb_sy = new TS_SB_FSSRSB_SY
                        {
                            bxh = ts_bb_fssrsb_sy.BXH,
                            lc = i + 1,
                            BKJXSSBH = sheet.Cells[i, 0].Text.ToString(),
                            BKJXSMC = sheet.Cells[i, 1].Text.ToString(),
                            YF = sheet.Cells[i, 2].Text.ToString(),
                            DYPJXSDJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                            XSSL = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text),
                            ZSBZ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                            SSKCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                            YPJMYHL = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                            BQYNFE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text),
                            JMFE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 9].Text),
                            JMXZ = sheet.Cells[i, 10].Text.ToString(),
                            BQYJFE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text),
                            BQYBTFE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 12].Text)
                        };
                    fpSpread1.StopCellEditing();
                    ListTS_SB_FSSRSB_SY.Add(ts_sb_fssrsb_sy);
                }

                //先删除后插入
                BLLInstance.CreateTS_SB_FSSRSB_SY().DeleteAddTran(ts_bb_fssrsb_sy.BXH, ListTS_SB_FSSRSB_SY);
                // The main record list holds one entry and is replaced by BXH in a separate call
                // made after the detail rows.
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(ts_bb_fssrsb_sy.BXH, ListTS_DSSBB_MAIN);
            }

            // This entry is logged on every call, including when no instance was found or created.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("石油特别收益金申报表-保存数据");

            //在工作区的底部区域显示所有表的状态
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }

        #endregion

        #region 加载事件
        /// <summary>
        /// Runs before Shown. It only sets up buttons and panels, and the data loading waits for
        /// Shown.
        /// </summary>
        private void frmOD_FSSRSB_SmallQY_Load(object sender, EventArgs e)
        {
            switch (ModuleType)
            {
                case EnumModuleType.NetMode://网络版
                    {
                        // In NetMode the row, declare and feedback buttons are hidden.
                        tsbAddLine.Visible = false;
                        tsbDeleteLine.Visible = false;
                        tsbDeclare.Visible = false;
                        tsbFeedback.Visible = false;
                        break;
                    }
                case EnumModuleType.OfflineMode://离线版
                    {
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            // DoEvents processes pending window messages before the panel and split are set.
            Application.DoEvents();
            scTBSM.Panel2Collapsed = true;
            // The split position is set while the bottom panel is collapsed, so the grid gets two
            // thirds of the height once the panel opens.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;

            // Feedback stays hidden in every mode, whatever the switch above did.
            tsbFeedback.Visible = false;
        }

        /// <summary>
        /// Runs after the form first appears. The overdue prompt, the table list, the sheets and
        /// the first sheet's data all come here, in that order.
        /// </summary>
        private void frmOD_FSSRSB_Shown(object sender, EventArgs e)
        {

            // Both values are yyyyMMdd strings, so comparing them as text orders them by date. An
            // empty xqrq sorts before any date, so the overdue prompt also shows when no filing
            // row was found.
            if (string.Compare(xqrq, dqrq) < 0)
            {
                DialogResult diaLogRes = MessageEx.ShowAskMsg("系统提示", "该税种本期申报已逾期！是否继续申报？");
                // Any answer other than OK closes the form before any table is loaded.
                if (DialogResult.OK == diaLogRes)
                {

                }
                else
                {

                    this.Close();
                    return;
                }
            }

            // The table list must be built before the sheets are created from it.
            LoadTS_XMLFileInfo();

            //加载电子表格，且只加载必须的表
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);

            // The flag is set so that the direct call below passes the guard in ActiveSheetChanged
            // and loads the first sheet.
            bIsClickSheet = true;
            // Called with a null sender and null args. The handler reads only the spreadsheet and
            // the form's fields.
            fpSpread1_ActiveSheetChanged(null, null);
        }

        #endregion end 加载事件

        #region 保存按钮
        /// <summary>
        /// Saves only the active sheet: permission check, commit of the open cell, validation, the
        /// table's save routine and then the success message.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // IfCanEditMsg stops the save when the table can no longer be edited for this period.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, strSQ))
            {
                return;
            }

            // The typed value must be in the cell before Check_Data reads it.
            fpSpread1.StopCellEditing();

            try
            {
                if (!Check_Data(fpSpread1.ActiveSheet))//先检查数据
                {
                    return;
                }
                // The active sheet's Tag selects the save routine, and only FSSRSBSY has one. For
                // any other code no save routine runs.
                switch ((int)fpSpread1.ActiveSheet.Tag)
                {
                    case (int)EnumTS_SB_SZLB.FSSRSBSY:
                        SaveSB_FSSRSB(fpSpread1.ActiveSheet);
                        break;
                    default:
                        break;
                }

                MessageEx.ShowOkMsg("保存成功！");
                // The editing flag is cleared only after a save that raised no exception, so the
                // unsaved check before declare stays accurate.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)(fpSpread1.ActiveSheet).Tag, false);
            }
            catch (Exception er)
            {
                Log.Error(er);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            // This log entry is written even when the save failed or was cancelled by validation;
            // a successful save also logs once inside SaveSB_FSSRSB.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("石油特别收益金申报表-保存数据");

        }
        #endregion end 保存按钮

        #region 输入时 数据处理
        /// <summary>
        /// When a cell in a data row is clicked, fills that row's exchange rate, levy rate and
        /// quick deduction from its month and price.
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            // A declare state of 1 or 3 leaves the row untouched, so the rate, band and exchange
            // rate are not refreshed.
            int iSBZT = new TS_SB_Declare().GetDeclareState((int)fpSpread1.ActiveSheet.Tag, this.strSQ);
            if (iSBZT == 1 || iSBZT == 3)
                return;

            FarPoint.Win.Spread.SheetView sheet = fpSpread1.ActiveSheet;

            //显示美元汇率、征收比率、速算扣除数

            if (e.Row >= 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 3)
            {
                // The month in column 2 is matched against lst_myhl, and its rate is copied to
                // column 7. If several rates share a month, the last one in the list wins, because
                // the loop does not stop at the first match.
                if (sheet.Cells[e.Row, 2].Text != "")
                {
                    foreach (var tsFsSRSB in lst_myhl)
                    {
                        if (sheet.Cells[e.Row, 2].Text == tsFsSRSB.yf)
                        {
                            sheet.Cells[e.Row, 7].Text = tsFsSRSB.hl;
                        }
                    }
                }
                // The price check runs whether or not a month is set. An empty price leaves
                // columns 5 and 6 as they were.
                if (sheet.Cells[e.Row, 3].Text != "")
                {
                    // Convert.ToDecimal throws if the price cell holds text that is not a number.
                    // This handler does not catch it.
                    decimal yPjdj = Convert.ToDecimal(sheet.Cells[e.Row, 3].Text);
                    // Each price band has a lower bound that is excluded and an upper bound that
                    // is included. For example, a price of 72 falls in (70,75] and gets rate 0.25
                    // with quick deduction 0.25. Exactly 70 stays in the 0.20 band, and 65 or
                    // below gets 0.00 and 0.00.
                    if (yPjdj > 65 && yPjdj <= 70)
                    {
                        sheet.Cells[e.Row, 5].Text = "0.20";
                        sheet.Cells[e.Row, 6].Text = "0.00";
                    }
                    else if (yPjdj > 70 && yPjdj <= 75)
                    {
                        sheet.Cells[e.Row, 5].Text = "0.25";
                        sheet.Cells[e.Row, 6].Text = "0.25";
                    }
                    else if (yPjdj > 75 && yPjdj <= 80)
                    {
                        sheet.Cells[e.Row, 5].Text = "0.30";
                        sheet.Cells[e.Row, 6].Text = "0.75";
                    }
                    else if (yPjdj > 80 && yPjdj <= 85)
                    {
                        sheet.Cells[e.Row, 5].Text = "0.35";
                        sheet.Cells[e.Row, 6].Text = "1.50";
                    }
                    else if (yPjdj > 85)
                    {
                        // The top band has no upper bound, e.g. 90 gets rate 0.40 and deduction
                        // 2.50.
                        sheet.Cells[e.Row, 5].Text = "0.40";
                        sheet.Cells[e.Row, 6].Text = "2.50";
                    }
                    else
                    {
                        // This branch takes zero, negatives and exactly 65.
                        sheet.Cells[e.Row, 5].Text = "0.00";
                        sheet.Cells[e.Row, 6].Text = "0.00";
                    }
                }
            }
        }
        #endregion

        #region 全部保存
        /// <summary>
        /// The edit is committed first so Save_SB_All sees the typed value. Save_SB_All then loads
        /// every sheet before it checks any.
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }
        #endregion

        #region 重填按钮
        /// <summary>
        /// Reset asks for confirmation, then empties the input cells and restores the header
        /// defaults on the active sheet.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, this.strSQ))
            {
                return;
            }
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                FarPoint.Win.Spread.SheetView sheet = fpSpread1.ActiveSheet;
                fpSpread1.StopCellEditing();
                //清除当前表格的所有数据
                Pelbevio.eTax.TaxService.ClassLib.FpSOperater.ClearData(fpSpread1.ActiveSheet);       
                // ClearData empties the taxpayer and date cells as well, so they are refilled here
                // in the same way as on load.
                fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                fpSpread1.ActiveSheet.Cells[2, 11].Text = DateTime.Now.ToString("yyyy-MM-dd");
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 8].Text = DateTime.Now.ToString("yyyy-MM-dd");
                // Without a filing row the period cells stay blank.
                if (!(lst_ysbtj.Count > 0))
                    return;

                fpSpread1.ActiveSheet.Cells[1, 6].Text = sq_q.Substring(0, 4) + "-" + sq_q.Substring(4, 2) + "-" + sq_q.Substring(6, 2);
                fpSpread1.ActiveSheet.Cells[2, 6].Text = sq_z.Substring(0, 4) + "-" + sq_z.Substring(4, 2) + "-" + sq_z.Substring(6, 2);
            }
            // Runs when the reset is declined or the period cells were refilled. The early return
            // above skips it when no filing row exists.
            fpSpread1_Change(null, null);
        }
        #endregion

        #region 申报按钮
        /// <summary>
        /// Opens the declare dialog for this tax and period, then shows the unsaved-table list and
        /// the audit results in the bottom panel.
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            //检索是否有修改过的数据未保存
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            frmTS_SB_Declare frmDeclare = new frmTS_SB_Declare();
            frmDeclare.EnumTS_SB_SZ = EnumTS_SB_SZLB.FSSRSBSY;
            //当前申报起期
            frmDeclare.CJS_sqq = sq_q;
            //当前申报止期
            frmDeclare.CJS_sqz = sq_z;
            // Blocks until the dialog closes, and LstReport and LstResult are read from it
            // afterwards.
            frmDeclare.ShowDialog();

            //未保存表
            var qList = from t in frmDeclare.LstReport where t.IsSaved == false && t.IsMust == true select t;
            // Only required tables that are not saved are listed.
            List<TS_SB_SBReport> lstNotSave = qList.ToList();
            if (lstNotSave.Count > 0)
            {
                dgvBXX.DataSource = lstNotSave;
                tcInfo.SelectedTab = tpBXX;
            }
            if (frmDeclare.LstResult.Count > 0)
            {

                dgvSHJG.DataSource = frmDeclare.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            // The bottom panel opens only when there is something to show in it.
            if (lstNotSave.Count > 0 || frmDeclare.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }
            //显示已经申报的表
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.FSSRSBSY).ToString(), strSQ);
            // Same red-cell lock test as in ActiveSheetChanged. After a declaration that locks the
            // sheet, the editing buttons are turned off.
            if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
            {
                tsbDeclare.Enabled = false;
                tsbSave.Enabled = false;
                tsbExtract.Enabled = false;
                tsbClear.Enabled = false;

            }
        }

        #endregion

        #region 反馈
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            frmTS_SB_Result frmResult = new frmTS_SB_Result();
            frmResult.ShowDialog();
        }
        #endregion

        #region 打印
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }
        #endregion

        #region 选择报表
        /// <summary>
        /// Lets the user choose which tables are shown. The dialog works on a newly built list, and
        /// the old list is put back if it is cancelled.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<TS_XMLFileInfoEx> listAdd = new List<TS_XMLFileInfoEx>();//保存新增的sheet

            string strDateTimeKey = string.Empty;
            // The period key follows the company's CW_YJNBZ setting: 1 gives the month, 2 the
            // season, 3 the year, and any other value the month.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1://月报
                    strDateTimeKey = TS_SB_Date.MonthString;
                    break;
                case 2://季报
                    strDateTimeKey = TS_SB_Date.SeasonString;
                    break;
                case 3://年报
                    strDateTimeKey = TS_SB_Date.YearString;
                    break;
                default://默认为月报
                    strDateTimeKey = TS_SB_Date.MonthString;
                    break;
            }

            frmTS_BB_SelEx frmBBSelect = new frmTS_BB_SelEx(strDateTimeKey);
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            // The current list is set aside and a fresh one is built, so cancelling leaves the
            // current sheets and their flags untouched.
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();

            frmBBSelect.pubXMLFileInfoLst = pubXMLFileLst;

            frmBBSelect.pubTS_SB_UISZDM = (EnumTS_SB_UISZDM)EnumTS_SB_SZLB.FSSRSBSY;

            if (frmBBSelect.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> newXMLFileLst = frmBBSelect.pubXMLFileInfoLst;

                for (int i = 0; i < newXMLFileLst.Count; i++)
                {
                    if (newXMLFileLst[i].IsVisible == false)
                        continue;
                    for (int k = 0; k < pubXMLFileLst.Count; k++)
                    {
                        // The visibility test indexes pubXMLFileLst with i, the position in the
                        // new list, not with k.
                        if (pubXMLFileLst[k].TS_BB_BXX.BJC == newXMLFileLst[i].TS_BB_BXX.BJC && pubXMLFileLst[i].IsVisible == false)
                        {
                            listAdd.Add(newXMLFileLst[i]);

                            break;
                        }
                    }

                }
                // The dialog's list becomes the form's list, and the sheets are rebuilt from it.
                pubXMLFileLst = newXMLFileLst;

                // The sheets are rebuilt from the list the dialog returned.
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);

            }
            else
            {
                // On cancel the previous list object comes back with its load and edit flags.
                pubXMLFileLst = oldPubFileLst;
            }
        }

        #endregion

        #region 重填sheet
        private void ClearData()
        {
            // Scans every row and column of the active sheet, header and total rows included.
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, j].Tag != null)
                    {
                        // Only cells tagged "1" are input cells and get cleared; all other cells
                        // keep their text.
                        if (fpSpread1.ActiveSheet.Cells[i, j].Tag.ToString() == "1")
                        {
                            fpSpread1.ActiveSheet.Cells[i, j].Text = "";
                        }
                    }
                }
            }
            // Moving the active cell away and back makes the grid redraw the cleared cells.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);

        }

        #endregion

        #region 解决回车光标自动切换问题
        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {

            switch (e.KeyData)
            {
                case Keys.Enter:
                    // Enter is turned into Tab, so the cursor moves along the row.
                    SendKeys.SendWait("{Tab}");
                    break;
            }

        }
        #endregion

        #region 切换spread控件的activesheet，加载不同的控件，
        //当选Sheet时的,或打开Sheet时
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // The guard lets a sheet reload only after a tab click or an explicit set of
            // bIsClickSheet. Clearing the flag below stops later programmatic sheet changes from
            // reloading data.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
                return;

            // Both branches show the add and delete row buttons. Only the default branch shows
            // table selection.
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case (int)EnumTS_SB_SZLB.FSSRSBSY:

                    tsbExtract.Visible = false;
                    tsbAddLine.Visible = true;
                    tsbDeleteLine.Visible = true;
                    tsbSelect.Visible = false;
                    tsbExcelDownload.Visible = false;
                    tsbExcelImport.Visible = false;
                    break;
                default:
                    tsbSelect.Visible = true;
                    tsbExcelDownload.Visible = false;
                    tsbExcelImport.Visible = false;
                    tsbExtract.Visible = false;
                    tsbAddLine.Visible = true;
                    tsbDeleteLine.Visible = true;
                    break;
            }
            bIsClickSheet = false;

            // Must run before Load_SB_Data, which throws while the table's IsLoadXML flag is still
            // false.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);

            // Data is loaded before DeclareLocked, so the lock colouring applies to the filled
            // sheet.
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            // Loads the fill-in notes for the active table into the bottom text box.
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.FSSRSBSY).ToString(), strSQ);
            // Runs the change handler once on the freshly loaded sheet. It returns at once when
            // formula checking is off.
            fpSpread1_Change(null, null);
            // DeclareLocked marks a declared sheet with a red cell at [0,0]. Editing buttons are
            // turned off only in that case, and they are never turned back on here.
            if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
            {
                tsbDeclare.Enabled = false;
                tsbSave.Enabled = false;
                tsbExtract.Enabled = false;
                tsbClear.Enabled = false;

            }
        }
        //选择Sheet时的
        private void fpSpread1_SheetTabClick(object sender, FarPoint.Win.Spread.SheetTabClickEventArgs e)
        {
            // Sets only the flag, so the ActiveSheetChanged that follows a tab click loads the
            // sheet.
            bIsClickSheet = true;

        }
        #endregion

        #region 判断正在编辑的状态
        /// <summary>
        /// True when Get_IsEditing finds an edit flag still set in pubXMLFileLst.
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            // Any change in a cell editor marks the active table as edited, and only a save clears
            // the flag.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        #endregion

        #region 导出Excel
        /// <summary>
        /// Loads every sheet's data, then hands the whole spreadsheet to ExportToExcel under the
        /// form's title.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress frmPro = new frmProgress { ProValue = 0, Text = "正在保存报表..." };

            try
            {
                frmPro.Show();

                //依次加载所有表
                for (int j = 0; j < fpSpread1.Sheets.Count; j++)
                {
                    // Progress goes from 0 up to below 100 across sheets; for example, with 4
                    // sheets it reads 0, 25, 50, 75.
                    frmPro.ProValue = j * 100 / fpSpread1.Sheets.Count;
                    // This assumes pubXMLFileLst is in the same order and has the same count as
                    // the sheets; a shorter list throws here.
                    frmPro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[j].TS_BB_BXX.BJC);

                    try
                    {
                        // Setting the flag before each switch makes ActiveSheetChanged load every
                        // sheet's data before the export. A failure on one sheet is logged, and
                        // the export moves on to the next.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[j];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception er)
                    {
                        Log.Error(er);
                    }
                }
                frmPro.Close();
            }
            catch (Exception er)
            {
                // If the loading loop fails outside the per-sheet catch, the export is skipped.
                frmPro.Close();
                Log.Error(er);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
                return;
            }

            // Reached only when the loading loop finished without an outer exception.
            FpSOperater.ExportToExcel(fpSpread1, Text);
        }
        #endregion

        #region 处理数值
        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            // Change work runs only while formula checking is on.
            if (tsbFormula.Checked == false)
                return;

            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case (int)EnumTS_SB_SZLB.FSSRSBSY:
                    {

                        break;
                    }
            }
        }

        #endregion

        #region 填报说明
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            tsbTBSM.Checked = !tsbTBSM.Checked;
            // The notes panel is shown exactly when the button is checked.
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }
        #endregion

        #region 手工校验
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();

            // Changing Checked raises CheckedChanged, which stores and applies the new state.
            tsbFormula.Checked = !tsbFormula.Checked;
        }
        /// <summary>
        /// 启用或禁用手动校验
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is stored per table first, so that EnableFormula reads the new state.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);

            if (tsbFormula.Checked)
            {
                // Red text marks formula checking as on, and black marks it as off.
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }

        #endregion

        #region 导入Excel
        private void ExcelImport()
        {
            OpenFileDialog of = new OpenFileDialog();//选择要导入的Excel
            // Only .xls files are offered, the format that HSSFWorkbook reads.
            of.Filter = "Excel 文件(*.xls)|*.xls";
            if (of.ShowDialog() == DialogResult.OK)
            {
                //创建操作Excel的对象
                FileStream excelstream = new FileStream(of.FileName, FileMode.Open, FileAccess.Read);
                HSSFWorkbook workbook = new HSSFWorkbook(excelstream);
                HSSFSheet sheet = (HSSFSheet)workbook.GetSheetAt(0);
                switch ((int)fpSpread1.ActiveSheet.Tag)
                {
                    case (int)EnumTS_SB_SZLB.FSSRSBSY:
                        break;
                }
            }
        }

        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the dialog or the workbook read ends in the generic import
                // warning, without the exception text.
                ExcelImport();
            }
            catch (Exception)
            {
                MessageEx.ShowWarnMsg("导入Excel发生错误！");
            }
        }
        /// <summary>
        /// Excel模板下载
        /// </summary>
        private void ExcelDownload()
        {

            SaveFileDialog sfDlg = new SaveFileDialog();
            sfDlg.Filter = "Excel 文件(*.xls)|*.xls";
            byte[] bt = Encoding.Default.GetBytes("财务报表-保险类-下载模板");
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                // Only these three table codes have a template name; any other code throws, and
                // the click handler reports it.
                case 22001002:
                    sfDlg.Title = sfDlg.FileName = "财务报表-小企业-利润表";
                    break;
                case 912:
                    sfDlg.Title = sfDlg.FileName = "财务报表-小企业-现金流量表";
                    break;
                case 22001001:
                    sfDlg.Title = sfDlg.FileName = "财务报表-小企业-资产负债表";
                    break;
                default:
                    throw new Exception("表代号错误");
            }
            if (sfDlg.ShowDialog() == DialogResult.OK)
            {
                FileStream fs=new FileStream(sfDlg.FileName,FileMode.Create,FileAccess.Write) ;
                // The file written holds only the encoded title text in the system default code
                // page, with no workbook structure.
                fs.Write(bt,0,bt.Length);
                fs.Close();
            }
            
        }

        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelDownload();
            }
            catch (Exception er)
            {
                // Unlike the import handler, this message includes the exception text, such as the
                // table code error.
                MessageEx.ShowWarnMsg("下载Excel模板发生错误！" + "\r\n" + er.Message);
            }
        }
        #endregion

        #region 申报提交数据和已申报数据
        /// <summary>
        /// 未保存表新增序号和表名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Fills the unbound name, required and saved columns after binding. Each bound row
            // must be a TS_SB_SBReport.
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                TS_SB_SBReport notSaveBXX = dgvBXX.Rows[i].DataBoundItem as TS_SB_SBReport;
                // The name column shows the short name and then the full name in brackets.
                dgvBXX.Rows[i].Cells[colTS_BB_BXXBSM.Name].Value = string.Format("{0}({1})", notSaveBXX.TS_BB_BXX.BJC, notSaveBXX.TS_BB_BXX.BSM);
                if (notSaveBXX.IsMust)
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                else
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                if (notSaveBXX.IsSaved)
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                else
                {
                    // Unsaved tables get a red cross, and saved ones a tick in the default colour.
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }
        #endregion
        #region 全屏
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull((Form)this, tsbFullScreen);
        }

        private void frmOD_FSSRSB_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape toggles full screen the same way as the button.
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }
        #endregion

        #region 申报完成刷新申报表的状态
        /// <summary>
        /// Runs the declare lock again after a declaration finishes. It recolours the sheet but
        /// leaves the buttons as they are.
        /// </summary>
        public void UpdateSBState()
        {
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.FSSRSBSY).ToString(), strSQ);
        }
        #endregion

        ////////////////////////////////////////////////石油特别收益金申报表////////////////////////////

        #region 手工增行
        private void tsbAddLine_Click(object sender, EventArgs e)
        {

            // The edit is committed before the insert, so the typed value stays in its row.
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
                return;

            // Adding rows applies only to the FSSRSBSY table.
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumTS_SB_SZLB.FSSRSBSY)
            {
                AddLine();
            }
        }
        private void tsbExtract_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        ///增加行
        /// </summary>
        private void AddLine()
        {
            // The sheet is found by Tag, so this works whichever sheet is active, and it stops
            // after the first match.
            for (int m = 0; m < fpSpread1.Sheets.Count; m++)
            {
                if ((int)fpSpread1.Sheets[m].Tag == (int)EnumTS_SB_SZLB.FSSRSBSY)
                {
                    FarPoint.Win.Spread.SheetView sheet = fpSpread1.Sheets[m];
                    // The layout is fixed: rows 0-4 are the header, data runs from row 5 to
                    // RowCount-3, RowCount-2 is the total row, and RowCount-1 is the signature
                    // row. The new row goes in just before the total row.
                    sheet.AddRows(sheet.RowCount - 3, 1);
                    // After the insert, the old last data row sits at RowCount-3 and the new row
                    // at RowCount-4. This copies that row's cells and formatting into the new row,
                    // and the loop below blanks the row at the bottom. The net effect is an empty
                    // row appended at the end of the data block.
                    sheet.CopyRange(sheet.RowCount - 3, 0, sheet.RowCount - 4, 0, 1, sheet.ColumnCount, false);
                    // The last column is left out of the blanking, so its text carries over from
                    // the copied row.
                    for (int j = 0; j < sheet.ColumnCount - 1; j++)
                    {
                        sheet.Cells[sheet.RowCount - 3, j].Text = "";
                    }
                    // Totals must be rebuilt, because their range ends at a row number fixed when
                    // the formula was set.
                    Cumulative();
                    return;
                }
            }
        }
        /// <summary>
        /// Sets the total formulas on each sheet tagged with the FSSRSBSY code. Columns 8, 9, 11
        /// and 12 are I, J, L and M, and column 10 holds text, so it has no total.
        /// </summary>
        private void Cumulative()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == (int)EnumTS_SB_SZLB.FSSRSBSY)
                {
                    FarPoint.Win.Spread.SheetView sv = fpSpread1.Sheets[i];

                    // The sum runs from sheet row 6, the first data row (index 5), to the row just
                    // above the total row. With RowCount 9, data rows 5..6 are Excel rows 6..7, so
                    // this gives SUM(I6:I7), and the total lands in row index 7. Rebuild it after
                    // every row insert or the new row is left out of the total.
                    sv.Cells[sv.RowCount - 2, 8].Formula = "SUM(I6:I" + (sv.RowCount - 2) + ")";
                    sv.Cells[sv.RowCount - 2, 9].Formula = "SUM(J6:J" + (sv.RowCount - 2) + ")";
                    sv.Cells[sv.RowCount - 2, 11].Formula = "SUM(L6:L" + (sv.RowCount - 2) + ")";
                    sv.Cells[sv.RowCount - 2, 12].Formula = "SUM(M6:M" + (sv.RowCount - 2) + ")";
                }
            }
        }
        #endregion

        #region 手工减行
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
                return;
            FarPoint.Win.Spread.SheetView sheet = fpSpread1.ActiveSheet;
            // RowCount above 8 means at least two data rows exist, so the last one can never be
            // removed. Only rows 5..RowCount-3 qualify, which keeps the header, total and
            // signature rows in place.
            if (sheet.RowCount > 8 && (sheet.ActiveCell.Row.Index < sheet.RowCount - 2 && sheet.ActiveCell.Row.Index > 4))
            {
                sheet.RemoveRows(sheet.ActiveCell.Row.Index, 1);
            }
            else
            {
                // Shown for header, total and signature rows, and when only one data row is left.
                MessageEx.ShowWarnMsg("本行不能被删除！");
            }
            fpSpread1.StopCellEditing();
        }
        #endregion

        #region 获取美元汇率
        //获取美元汇率
        private void Get_Myhl()
        {
            // Fetches USD exchange rates for the period through the SOAP service and replaces
            // lst_myhl with them.
            StringBuilder strSql = new StringBuilder();

            // The reply rows are read from child elements aa to ee. The loop below maps them in
            // order to uuid, date, rate, entry user and entry date.
            strSql.Append("select uuid,rq,hl_1,lrr_dm,lrrq,'','','' from HX_CS_ZDY.CS_GY_MYHLSZB@JSDS ");
            // The period bounds sq_q and sq_z are yyyyMMdd strings, reshaped to yyyy-MM-dd to
            // compare as text with to_char(rq). Both must be at least 8 characters, or Substring
            // throws.
            strSql.Append(" where to_char(rq,'yyyy-MM-dd') >= '" + sq_q.Substring(0, 4) + "-" + sq_q.Substring(4, 2) + "-" + sq_q.Substring(6, 2) + "' and to_char(rq,'yyyy-MM-dd') <= '" + sq_z.Substring(0, 4) + "-" + sq_z.Substring(4, 2) + "-" + sq_z.Substring(6, 2) + "' order by rq");

            string strQueryStr = SB_CompressStr.Compress(strSql.ToString());
            DsSoap dsSoap = new DsSoap();
            // The query text is compressed and sent through the service; the result comes back as
            // XML in drResult.Value.
            DsResult drResult = dsSoap.Submit_Request("SJJZ.TY.SDJMBACX.Commom", strQueryStr);
            // When Flag is false the call failed, and Value then holds the message shown to the
            // user.
            if (drResult.Flag)//调用成功
            {
                XmlDocument pXMLDoc_aa = new XmlDocument();
                pXMLDoc_aa.XmlResolver = null;
                pXMLDoc_aa.LoadXml(drResult.Value);

                List<TS_SB_FSSRSB_SYMYHL> ListMyhl = new List<TS_SB_FSSRSB_SYMYHL>();
                
                //写接口步骤：
                //1.创建XmlElement对象，并确保指向的是结果集的根节点-----ds节点
                XmlElement Element = pXMLDoc_aa.DocumentElement;
                //2.创建XmlNodeList对象，用来存放Element节点集合--------此集合为Element的直属子节点中标记名为输入的名称
                XmlNodeList elem_jmbaGridlb = Element.GetElementsByTagName("jmbaGridlb");

                //3.赋值
                if (elem_jmbaGridlb.Count > 0)
                {
                    string strUUId = "";
                    string strRg = "";
                    string strHL = "";
                    string strLrrm = "";
                    string strLrrQ = "";
                    // Each jmbaGridlb element becomes one rate entry. A missing child element
                    // gives an empty field.
                    foreach (XmlNode itemAA_elem_jmbaGridlb in elem_jmbaGridlb)
                    {

                        XmlNodeList XklxAA = ((XmlElement)itemAA_elem_jmbaGridlb).GetElementsByTagName("aa");
                        XmlNodeList sfzjhmAA = ((XmlElement)itemAA_elem_jmbaGridlb).GetElementsByTagName("bb");
                        XmlNodeList ywlxAA = ((XmlElement)itemAA_elem_jmbaGridlb).GetElementsByTagName("cc");
                        XmlNodeList yspAA = ((XmlElement)itemAA_elem_jmbaGridlb).GetElementsByTagName("dd");
                        XmlNodeList sfzjlxAA = ((XmlElement)itemAA_elem_jmbaGridlb).GetElementsByTagName("ee");

                        strUUId = XklxAA.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty(XklxAA[0].InnerText) : "";
                        // rq is reformatted to yyyy-MM-dd so that Substring(5, 2) below always
                        // picks up the month. Convert.ToDateTime throws if the text is empty or
                        // not a date.
                        strRg = sfzjhmAA.Count > 0 ? Convert.ToDateTime(TS_BB_TextToCode.TS_NULLToEmpty(sfzjhmAA[0].InnerText)).ToString("yyyy-MM-dd") : "";
                        strHL = ywlxAA.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty(ywlxAA[0].InnerText) : "";
                        strLrrm = yspAA.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty(yspAA[0].InnerText) : "";
                        strLrrQ = sfzjlxAA.Count > 0 ? Convert.ToDateTime(TS_BB_TextToCode.TS_NULLToEmpty(sfzjlxAA[0].InnerText)).ToString("yyyy-MM-dd") : "";
                        TS_SB_FSSRSB_SYMYHL SYMYHL = new TS_SB_FSSRSB_SYMYHL();
                        // yf is the two-digit month passed through a double, which drops a leading
                        // zero, e.g. 03 becomes "3". An empty rq makes the Substring throw.
                        SYMYHL = new TS_SB_FSSRSB_SYMYHL
                        {
                            uuid = strUUId,
                            rq = strRg,
                            hl = strHL,
                            lrrdm = strLrrm,
                            lrrq = strLrrQ,
                            yf = Convert.ToDouble(strRg.Substring(5, 2)).ToString()
                        };
                        fpSpread1.StopCellEditing();
                        ListMyhl.Add(SYMYHL);
                    }
                    // The whole list is replaced at once, so an earlier period's rates do not mix
                    // with this one.
                    lst_myhl = ListMyhl;
                }
                else
                {
                    // A successful call with no rows leaves lst_myhl with whatever it held before.
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n与金三通讯失败,没有获取到美元汇率信息！");
                }
            }
            else
            {
                MessageEx.ShowWarnMsg(drResult.Value);
            }
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: tool strip on top, and a horizontal split with the spreadsheet
        /// above and the notes, table-list and audit-result tabs below. It also wires the button,
        /// spreadsheet, grid and form events.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTS_FSSRSB_SY));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSelect = new System.Windows.Forms.ToolStripButton();
            this.tsbExcelImport = new System.Windows.Forms.ToolStripButton();
            this.tsbExcelDownload = new System.Windows.Forms.ToolStripButton();
            this.tsbExtract = new System.Windows.Forms.ToolStripButton();
            this.tsbAddLine = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteLine = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbDeclare = new System.Windows.Forms.ToolStripButton();
            this.tsbExport = new System.Windows.Forms.ToolStripButton();
            this.tsbFeedback = new System.Windows.Forms.ToolStripButton();
            this.tsbFormula = new System.Windows.Forms.ToolStripButton();
            this.tsbTBSM = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbFullScreen = new System.Windows.Forms.ToolStripButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.scTBSM = new System.Windows.Forms.SplitContainer();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.tcInfo = new System.Windows.Forms.TabControl();
            this.tpTBSM = new System.Windows.Forms.TabPage();
            this.txtTBSM = new System.Windows.Forms.TextBox();
            this.tpBXX = new System.Windows.Forms.TabPage();
            this.dgvBXX = new System.Windows.Forms.DataGridView();
            this.colOrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTS_BB_BXXBSM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsMust = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsSaved = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tpSHJG = new System.Windows.Forms.TabPage();
            this.dgvSHJG = new System.Windows.Forms.DataGridView();
            this.colResultBSM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResultLC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResultSHGX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResultGZMS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scTBSM)).BeginInit();
            this.scTBSM.Panel1.SuspendLayout();
            this.scTBSM.Panel2.SuspendLayout();
            this.scTBSM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            this.tcInfo.SuspendLayout();
            this.tpTBSM.SuspendLayout();
            this.tpBXX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).BeginInit();
            this.tpSHJG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSHJG)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSelect,
            this.tsbExcelImport,
            this.tsbExcelDownload,
            this.tsbExtract,
            this.tsbAddLine,
            this.tsbDeleteLine,
            this.tsbClear,
            this.tsbSave,
            this.tsbDeclare,
            this.tsbExport,
            this.tsbFeedback,
            this.tsbFormula,
            this.tsbTBSM,
            this.tsbPrint,
            this.tsbFullScreen});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(994, 27);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSelect
            // 
            this.tsbSelect.Image = ((System.Drawing.Image)(resources.GetObject("tsbSelect.Image")));
            this.tsbSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSelect.Name = "tsbSelect";
            this.tsbSelect.Size = new System.Drawing.Size(80, 24);
            this.tsbSelect.Text = "选择报表";
            this.tsbSelect.Click += new System.EventHandler(this.tsbSelect_Click);
            // 
            // tsbExcelImport
            // 
            this.tsbExcelImport.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources._9;
            this.tsbExcelImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExcelImport.Name = "tsbExcelImport";
            this.tsbExcelImport.Size = new System.Drawing.Size(56, 24);
            this.tsbExcelImport.Text = "导入";
            this.tsbExcelImport.Click += new System.EventHandler(this.tsbExcelImport_Click);
            // 
            // tsbExcelDownload
            // 
            this.tsbExcelDownload.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources._30;
            this.tsbExcelDownload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExcelDownload.Name = "tsbExcelDownload";
            this.tsbExcelDownload.Size = new System.Drawing.Size(80, 24);
            this.tsbExcelDownload.Text = "模板下载";
            this.tsbExcelDownload.Click += new System.EventHandler(this.tsbExcelDownload_Click);
            // 
            // tsbExtract
            // 
            this.tsbExtract.Image = ((System.Drawing.Image)(resources.GetObject("tsbExtract.Image")));
            this.tsbExtract.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExtract.Name = "tsbExtract";
            this.tsbExtract.Size = new System.Drawing.Size(56, 24);
            this.tsbExtract.Text = "提取";
            this.tsbExtract.Click += new System.EventHandler(this.tsbExtract_Click);
            // 
            // tsbAddLine
            // 
            this.tsbAddLine.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddLine.Image")));
            this.tsbAddLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddLine.Name = "tsbAddLine";
            this.tsbAddLine.Size = new System.Drawing.Size(68, 24);
            this.tsbAddLine.Text = "增加行";
            this.tsbAddLine.Click += new System.EventHandler(this.tsbAddLine_Click);
            // 
            // tsbDeleteLine
            // 
            this.tsbDeleteLine.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeleteLine.Image")));
            this.tsbDeleteLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeleteLine.Name = "tsbDeleteLine";
            this.tsbDeleteLine.Size = new System.Drawing.Size(68, 24);
            this.tsbDeleteLine.Text = "删除行";
            this.tsbDeleteLine.Click += new System.EventHandler(this.tsbDeleteLine_Click);
            // 
            // tsbClear
            // 
            this.tsbClear.Image = ((System.Drawing.Image)(resources.GetObject("tsbClear.Image")));
            this.tsbClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Size = new System.Drawing.Size(56, 24);
            this.tsbClear.Text = "重填";
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(56, 24);
            this.tsbSave.Text = "保存";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbDeclare
            // 
            this.tsbDeclare.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeclare.Image")));
            this.tsbDeclare.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeclare.Name = "tsbDeclare";
            this.tsbDeclare.Size = new System.Drawing.Size(56, 24);
            this.tsbDeclare.Text = "申报";
            this.tsbDeclare.Click += new System.EventHandler(this.tsbDeclare_Click);
            // 
            // tsbExport
            // 
            this.tsbExport.Image = ((System.Drawing.Image)(resources.GetObject("tsbExport.Image")));
            this.tsbExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExport.Name = "tsbExport";
            this.tsbExport.Size = new System.Drawing.Size(56, 24);
            this.tsbExport.Text = "导出";
            this.tsbExport.Click += new System.EventHandler(this.tsbExport_Click);
            // 
            // tsbFeedback
            // 
            this.tsbFeedback.Image = ((System.Drawing.Image)(resources.GetObject("tsbFeedback.Image")));
            this.tsbFeedback.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFeedback.Name = "tsbFeedback";
            this.tsbFeedback.Size = new System.Drawing.Size(56, 24);
            this.tsbFeedback.Text = "反馈";
            this.tsbFeedback.Click += new System.EventHandler(this.tsbFeedback_Click);
            // 
            // tsbFormula
            // 
            this.tsbFormula.Checked = true;
            this.tsbFormula.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbFormula.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources.Formula;
            this.tsbFormula.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFormula.Name = "tsbFormula";
            this.tsbFormula.Size = new System.Drawing.Size(80, 24);
            this.tsbFormula.Text = "公式校验";
            this.tsbFormula.Visible = false;
            this.tsbFormula.CheckedChanged += new System.EventHandler(this.tsbFormula_CheckedChanged);
            this.tsbFormula.Click += new System.EventHandler(this.tsbFormula_Click);
            // 
            // tsbTBSM
            // 
            this.tsbTBSM.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources._151;
            this.tsbTBSM.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTBSM.Name = "tsbTBSM";
            this.tsbTBSM.Size = new System.Drawing.Size(80, 24);
            this.tsbTBSM.Text = "填报说明";
            this.tsbTBSM.Click += new System.EventHandler(this.tsbTBSM_Click);
            // 
            // tsbPrint
            // 
            this.tsbPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrint.Image")));
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(56, 24);
            this.tsbPrint.Text = "打印";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // tsbFullScreen
            // 
            this.tsbFullScreen.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources._29;
            this.tsbFullScreen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFullScreen.Name = "tsbFullScreen";
            this.tsbFullScreen.Size = new System.Drawing.Size(56, 24);
            this.tsbFullScreen.Text = "全屏";
            this.tsbFullScreen.Click += new System.EventHandler(this.tsbFullScreen_Click);
            // 
            // scTBSM
            // 
            this.scTBSM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scTBSM.Location = new System.Drawing.Point(0, 27);
            this.scTBSM.Name = "scTBSM";
            this.scTBSM.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scTBSM.Panel1
            // 
            this.scTBSM.Panel1.Controls.Add(this.fpSpread1);
            // 
            // scTBSM.Panel2
            // 
            this.scTBSM.Panel2.Controls.Add(this.tcInfo);
            this.scTBSM.Size = new System.Drawing.Size(994, 499);
            this.scTBSM.SplitterDistance = 282;
            this.scTBSM.TabIndex = 27;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, 运输发票, Row 0, Column 0, ";
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Size = new System.Drawing.Size(994, 282);
            this.fpSpread1.TabIndex = 1;
            this.fpSpread1.TabStripRatio = 0.8D;
            this.fpSpread1.DialogKey += new FarPoint.Win.Spread.DialogKeyEventHandler(this.fpSpread1_DialogKey);
            this.fpSpread1.SheetTabClick += new FarPoint.Win.Spread.SheetTabClickEventHandler(this.fpSpread1_SheetTabClick);
            this.fpSpread1.ActiveSheetChanged += new System.EventHandler(this.fpSpread1_ActiveSheetChanged);
            this.fpSpread1.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread1_Change);
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            this.fpSpread1.EditChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread1_EditChange);
            // 
            // tcInfo
            // 
            this.tcInfo.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tcInfo.Controls.Add(this.tpTBSM);
            this.tcInfo.Controls.Add(this.tpBXX);
            this.tcInfo.Controls.Add(this.tpSHJG);
            this.tcInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcInfo.Location = new System.Drawing.Point(0, 0);
            this.tcInfo.Name = "tcInfo";
            this.tcInfo.SelectedIndex = 0;
            this.tcInfo.Size = new System.Drawing.Size(994, 213);
            this.tcInfo.TabIndex = 2;
            // 
            // tpTBSM
            // 
            this.tpTBSM.Controls.Add(this.txtTBSM);
            this.tpTBSM.Location = new System.Drawing.Point(4, 4);
            this.tpTBSM.Name = "tpTBSM";
            this.tpTBSM.Padding = new System.Windows.Forms.Padding(3);
            this.tpTBSM.Size = new System.Drawing.Size(986, 187);
            this.tpTBSM.TabIndex = 0;
            this.tpTBSM.Text = "填报说明";
            this.tpTBSM.UseVisualStyleBackColor = true;
            // 
            // txtTBSM
            // 
            this.txtTBSM.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTBSM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTBSM.Location = new System.Drawing.Point(3, 3);
            this.txtTBSM.Multiline = true;
            this.txtTBSM.Name = "txtTBSM";
            this.txtTBSM.ReadOnly = true;
            this.txtTBSM.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTBSM.Size = new System.Drawing.Size(980, 181);
            this.txtTBSM.TabIndex = 0;
            // 
            // tpBXX
            // 
            this.tpBXX.Controls.Add(this.dgvBXX);
            this.tpBXX.Location = new System.Drawing.Point(4, 4);
            this.tpBXX.Name = "tpBXX";
            this.tpBXX.Padding = new System.Windows.Forms.Padding(3);
            this.tpBXX.Size = new System.Drawing.Size(986, 187);
            this.tpBXX.TabIndex = 2;
            this.tpBXX.Text = "表信息";
            this.tpBXX.UseVisualStyleBackColor = true;
            // 
            // dgvBXX
            // 
            this.dgvBXX.AllowUserToAddRows = false;
            this.dgvBXX.AllowUserToDeleteRows = false;
            this.dgvBXX.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(203)))), ((int)(((byte)(227)))));
            this.dgvBXX.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBXX.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colOrderNo,
            this.colTS_BB_BXXBSM,
            this.colIsMust,
            this.colIsSaved});
            this.dgvBXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBXX.Location = new System.Drawing.Point(3, 3);
            this.dgvBXX.MultiSelect = false;
            this.dgvBXX.Name = "dgvBXX";
            this.dgvBXX.ReadOnly = true;
            this.dgvBXX.RowTemplate.Height = 23;
            this.dgvBXX.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBXX.Size = new System.Drawing.Size(980, 181);
            this.dgvBXX.TabIndex = 30;
            this.dgvBXX.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvBXX_DataBindingComplete);
            // 
            // colOrderNo
            // 
            this.colOrderNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colOrderNo.DataPropertyName = "OrderNo";
            this.colOrderNo.HeaderText = "序号";
            this.colOrderNo.Name = "colOrderNo";
            this.colOrderNo.ReadOnly = true;
            this.colOrderNo.Width = 54;
            // 
            // colTS_BB_BXXBSM
            // 
            this.colTS_BB_BXXBSM.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colTS_BB_BXXBSM.DataPropertyName = "TS_BB_BXX.BSM";
            this.colTS_BB_BXXBSM.HeaderText = "报表名称";
            this.colTS_BB_BXXBSM.Name = "colTS_BB_BXXBSM";
            this.colTS_BB_BXXBSM.ReadOnly = true;
            this.colTS_BB_BXXBSM.Width = 78;
            // 
            // colIsMust
            // 
            this.colIsMust.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colIsMust.HeaderText = "是否必填表";
            this.colIsMust.Name = "colIsMust";
            this.colIsMust.ReadOnly = true;
            this.colIsMust.Width = 90;
            // 
            // colIsSaved
            // 
            this.colIsSaved.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colIsSaved.HeaderText = "是否已保存";
            this.colIsSaved.Name = "colIsSaved";
            this.colIsSaved.ReadOnly = true;
            this.colIsSaved.Width = 90;
            // 
            // tpSHJG
            // 
            this.tpSHJG.Controls.Add(this.dgvSHJG);
            this.tpSHJG.Location = new System.Drawing.Point(4, 4);
            this.tpSHJG.Name = "tpSHJG";
            this.tpSHJG.Padding = new System.Windows.Forms.Padding(3);
            this.tpSHJG.Size = new System.Drawing.Size(986, 187);
            this.tpSHJG.TabIndex = 1;
            this.tpSHJG.Text = "审核结果";
            this.tpSHJG.UseVisualStyleBackColor = true;
            // 
            // dgvSHJG
            // 
            this.dgvSHJG.AllowUserToAddRows = false;
            this.dgvSHJG.AllowUserToDeleteRows = false;
            this.dgvSHJG.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dgvSHJG.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(203)))), ((int)(((byte)(227)))));
            this.dgvSHJG.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSHJG.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colResultBSM,
            this.colResultLC,
            this.colResultSHGX,
            this.colResultGZMS});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSHJG.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSHJG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSHJG.Location = new System.Drawing.Point(3, 3);
            this.dgvSHJG.MultiSelect = false;
            this.dgvSHJG.Name = "dgvSHJG";
            this.dgvSHJG.ReadOnly = true;
            this.dgvSHJG.RowTemplate.Height = 23;
            this.dgvSHJG.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSHJG.Size = new System.Drawing.Size(980, 181);
            this.dgvSHJG.TabIndex = 31;
            // 
            // colResultBSM
            // 
            this.colResultBSM.DataPropertyName = "BSM";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colResultBSM.DefaultCellStyle = dataGridViewCellStyle2;
            this.colResultBSM.HeaderText = "报表名称";
            this.colResultBSM.Name = "colResultBSM";
            this.colResultBSM.ReadOnly = true;
            this.colResultBSM.Width = 133;
            // 
            // colResultLC
            // 
            this.colResultLC.DataPropertyName = "LC";
            this.colResultLC.HeaderText = "栏次";
            this.colResultLC.Name = "colResultLC";
            this.colResultLC.ReadOnly = true;
            this.colResultLC.Width = 60;
            // 
            // colResultSHGX
            // 
            this.colResultSHGX.DataPropertyName = "SHGX";
            this.colResultSHGX.HeaderText = "审核关系";
            this.colResultSHGX.Name = "colResultSHGX";
            this.colResultSHGX.ReadOnly = true;
            this.colResultSHGX.Width = 80;
            // 
            // colResultGZMS
            // 
            this.colResultGZMS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colResultGZMS.DataPropertyName = "GZMS";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colResultGZMS.DefaultCellStyle = dataGridViewCellStyle3;
            this.colResultGZMS.HeaderText = "公式";
            this.colResultGZMS.Name = "colResultGZMS";
            this.colResultGZMS.ReadOnly = true;
            // 
            // frmTS_FSSRSB_SY
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 526);
            this.Controls.Add(this.scTBSM);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmTS_FSSRSB_SY";
            this.Text = "石油特别收益金申报";
            this.Load += new System.EventHandler(this.frmOD_FSSRSB_SmallQY_Load);
            this.Shown += new System.EventHandler(this.frmOD_FSSRSB_Shown);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.frmOD_FSSRSB_PreviewKeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.scTBSM.Panel1.ResumeLayout(false);
            this.scTBSM.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scTBSM)).EndInit();
            this.scTBSM.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            this.tcInfo.ResumeLayout(false);
            this.tpTBSM.ResumeLayout(false);
            this.tpTBSM.PerformLayout();
            this.tpBXX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).EndInit();
            this.tpSHJG.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSHJG)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbExtract;
        private System.Windows.Forms.ToolStripButton tsbAddLine;
        private System.Windows.Forms.ToolStripButton tsbDeleteLine;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbDeclare;
        private System.Windows.Forms.ToolStripButton tsbFeedback;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripButton tsbSelect;
        private System.Windows.Forms.ToolStripButton tsbExport;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        /// <summary>
        /// Panel2 holds the notes and result tabs. The notes button and the declare handler open
        /// it.
        /// </summary>
        private System.Windows.Forms.SplitContainer scTBSM;
        private System.Windows.Forms.ToolStripButton tsbTBSM;
        /// <summary>
        /// Starts checked and hidden, so formula checking is on unless a loader or handler turns it
        /// off.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsbFormula;
        private System.Windows.Forms.ToolStripButton tsbExcelImport;
        private System.Windows.Forms.ToolStripButton tsbExcelDownload;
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
        private System.Windows.Forms.ToolStripButton tsbFullScreen;
        private System.Windows.Forms.DataGridView dgvSHJG;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultLC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultSHGX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultGZMS;
        private FarPoint.Win.Spread.FpSpread fpSpread1;

        #endregion
    }
}
