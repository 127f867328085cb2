/*
 * Fills the sheets of a FarPoint spreadsheet with report data for one taxpayer and one period.
 * LoadOD_XMLFileInfo rebuilds pubXMLFileLst from the report records for group 110 and marks which
 * reports are visible. Load_SB_Data takes a sheet whose Tag equals a report number (BDH), applies
 * formulas to it, and on the first call only hands it to a per-report loader. Each loader writes
 * header text and looks up a saved record for the period. If one exists, its rows are copied into
 * cells; if not, formulas are switched on. The GetSq helpers choose season or month period
 * strings, and the loaders share pubXMLFileLst flags and the tsbFormula checked state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread;
using Utility = Pelbevio.eTax.Common.Utility;
using System.IO;
using Pelbevio.eTax.Common.Model;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 增在税小规模纳税人申报界面
    /// </summary>
    public partial class frmOD_ZZS_XGMLSB : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region  字段和属性
        /// <summary>
        /// 该类中所有的XML对象信息，XML是格式信息、数据信息和公式信息组成的
        /// </summary>
        IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();
        public bool bIsClickSheet = false;
        private IContainer components = null;
        #endregion
         #region 表格公式计算

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmOD_ZZS_XGMLSB()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 加载上报报表需要的XML信息，报表信息是存储在XML里面的
        /// 首先会加载出所有的报表信息，然后是根据在报表选择界面来设置相关的报表是否可见的
        /// 如果是必须填报和强制填写的，就不让去更改。
        /// 
        /// 这个XML信息是固定的报表信息
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // Clearing first makes repeated calls rebuild the list instead of appending
            // duplicates, and resets every IsLoadXML and IsLoadData flag to false.
            pubXMLFileLst.Clear();
            // Report records are sorted by OrderNo, so list order follows OrderNo rather than the
            // order in which GetModelList returns them.
            IList<OD_BB_BXX> lstBXX = BLLInstance.CreateOD_BB_BXX().GetModelList(110);
            lstBXX = lstBXX.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < lstBXX.Count; i++)
            {
                // A mandatory record (IsMust == 1) starts both required and visible; any other
                // value starts hidden. The XML path is XmlPath placed under the OnlineDeclare\BBBY
                // folder of the startup directory, and Path.Combine returns XmlPath unchanged if
                // it is already rooted.
                OD_XMLFileInfoEx r = new OD_XMLFileInfoEx
                {
                    OD_BB_BXX = lstBXX[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\OnlineDeclare\\BBBY", lstBXX[i].XmlPath),
                    IsMust = lstBXX[i].IsMust == 1 ? true : false,
                    IsVisible = lstBXX[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false,
                    IsEditing = false
                };
                pubXMLFileLst.Add(r);
            }
            string strNSRLX = new OD_SB_Config().GetValue(EnumOD_SB_Config.NSRLX); //纳税人类型 01小微/02一般
            // Selections are read for the current company and the period string from GetSq, so
            // visibility depends on the period type chosen by ZZ_XGMLX.
            IList<OD_BB_BXXSel> lstSel = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 110, GetSq());
            for (int i = 0; i < lstSel.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    // Only the first entry with a matching BDH is made visible. Selections with no
                    // matching entry change nothing, and a selection never hides a mandatory
                    // entry.
                    if (lstSel[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Returns the season string when ZZ_XGMLX is 30 and the month string for any other value,
        /// 20 included; the four helpers below follow the same rule.
        /// </summary>
        String GetSq()
        {
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                return OD_SB_Date.SeasonString;
            }
            return OD_SB_Date.MonthString;
        }
        String GetSqL()
        {
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                return OD_SB_Date.SeasonStringL;
            }
            return OD_SB_Date.MonthStringL;
        }
        String GetSqP()
        {
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                return OD_SB_Date.SeasonStringP;
            }
            return OD_SB_Date.MonthStringP;
        }
        String GetSqLast()
        {
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                return OD_SB_Date.SeasonStringLast;
            }
            return OD_SB_Date.MonthStringLast;
        }
        String GetSpanString()
        {
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                return OD_SB_Date.SeasonSpanString;
            }
            return OD_SB_Date.MonthSpanString;
        }
        /// <summary>
        /// Needs LoadOD_XMLFileInfo to have filled pubXMLFileLst, and needs the matching entry's
        /// IsLoadXML to be true, or it throws. If several sheets share the Tag, the last one wins.
        /// </summary>
        private void Load_SB_Data(Int32 inBDH)
        {
            FarPoint.Win.Spread.SheetView sv = new FarPoint.Win.Spread.SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((Int32)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }
            // This check runs before any formula or data work, so a sheet whose XML is not loaded
            // is never half-filled.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    //没有加载过该XML表，则xml表没有加载
                    if (pubXMLFileLst[i].IsLoadXML == false)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    // Formulas are reapplied on every call, even when the data was already loaded
                    // and the method returns right after.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    //如果是已经加载过数据的，才会执行下面的代码
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return ;
                    }

                    //如果数据没有加载，将表的该变量设置成加载
                    //当有数据加载时才会执行到下面的语句
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }
            // Report numbers are dispatched to their loaders here; any number not listed gets
            // formulas only and no data.
            if (inBDH == 110120)
            {
                Load_ZZ_ZB(sv);
                return;
            }
            if (inBDH == 110121)
            {
                Load_ZZ_FB01(sv);
                return;
            }
            if (inBDH == 122)
            {
                Load_ZZ_FB02(sv);
                return;
            }
            if (inBDH == 124)
            {
                Load_SB_FLZL6(sv);
                return;
            }
            if (inBDH == 110123)
            {
                Load_SB_Jmxmb(sv);
                return;
            }
        }
        /// <summary>
        /// 加载赠在税小规模纳税人的主表信息
        /// </summary>
        private void Load_ZZ_ZB(SheetView sv)
        {
            // The sheet's Tag is unboxed as the report number used to look up the saved record.
            Int32 inBDH=(Int32)sv.Tag;
            //得到是否已经申报过
            OD_BB_BSY BSYmodel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, inBDH, this.GetSqP());
            // The header cells are written on every load, whether a saved record exists or not.
            sv.Cells[3, 0].Text = GetSpanString();
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[1, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            //判断是否已经申报过
            if (BSYmodel != null)
                sv.Cells[3, 5].Text = string.Format("填表日期：{0}", Convert.ToDateTime(BSYmodel.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 5].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            // A saved record sets the formula toggle from SFGSJY: 1 turns formulas on, any other
            // value turns them off. The handler is then called directly, so its effect is applied
            // even when Checked did not change.
            if (BSYmodel!=null )
            {
                if (BSYmodel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                //加载主表
                IList<OD_ZZ_XGM_ZB> zlist = BLLInstance.CreateOD_ZZ_XGM_ZB().GetModelList("BXH=" + BSYmodel.BXH);
                foreach (OD_ZZ_XGM_ZB model in zlist)
                {
                    // Each stored row maps to sheet row LC + 5, with values in columns 4 to 7; for
                    // example, LC = 1 fills row 6. Cells whose current text contains "-" are left
                    // as they are.
                    if (!sv.Cells[model.LC+5,4].Text.Contains("-"))
                    sv.Cells[model.LC + 5, 4].Text = model.BQYSHW.ToString();
                    if (!sv.Cells[model.LC + 5, 5].Text.Contains("-"))
                        sv.Cells[model.LC + 5, 5].Text = model.BQYSFW.ToString();
                    if (!sv.Cells[model.LC + 5, 6].Text.Contains("-"))
                        sv.Cells[model.LC + 5, 6].Text = model.LJYSHW.ToString();
                    if (!sv.Cells[model.LC + 5, 7].Text.Contains("-"))
                        sv.Cells[model.LC + 5, 7].Text = model.LJYSFW.ToString();
                }
            }
            else
            {
                // With no saved record, formulas are forced on before LoadSQSJ runs.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
            //如果是小微企业则没有防伪税控开票，则数量以及销售额无法获取
            string strNSRLX = new OD_SB_Config().GetValue(EnumOD_SB_Config.NSRLX); //纳税人类型 01小微/02一般
            // Type "01" locks column 5 and type "02" locks column 4, in both cases for rows 6 to
            // 27, and the locked cells get a grey background. Any other value, or a missing one,
            // leaves both columns editable.
            if (strNSRLX == "01")
            {
                for (int i = 6; i <= 27; i++)
                {
                    sv.Cells[i, 5].Locked = true;
                    sv.Cells[i, 5].BackColor = Color.FromArgb(238, 238, 238);
                }
            }
            else if (strNSRLX == "02")
            {
                for (int i = 6; i <= 27; i++)
                {
                    sv.Cells[i, 4].Locked = true;
                    sv.Cells[i, 4].BackColor = Color.FromArgb(238, 238, 238);
                }
            }
        }
        /// <summary>
        /// 加载增值税小规模纳税人的发票信息表（非增值税发票）
        /// </summary>
        private void Load_ZZ_FB01(SheetView sv)
        {
            // Follows the same load pattern as Load_ZZ_ZB but has no taxpayer-type locking. The
            // period text is written only when ZZ_XGMLX is 20 or 30; for other values cell [1,0]
            // keeps its template text.
            Int32 inBDH = (Int32)sv.Tag;
            //得到是否已经申报过
            OD_BB_BSY BSYmodel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, inBDH, this.GetSqP());
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
            {
                sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;
            }
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            if (BSYmodel != null)
                sv.Cells[1, 2].Text = string.Format("填表日期：{0}", Convert.ToDateTime(BSYmodel.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 2].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (BSYmodel != null)
            {
                if (BSYmodel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                //加载主表
                IList<OD_ZZ_XGM_FB01> zlist = BLLInstance.CreateOD_ZZ_XGM_FB01().GetModelList("BXH=" + BSYmodel.BXH);
                // Each stored row fills four row bands at offsets 5, 9, 13 and 17, using columns 0
                // to 3 in each. For example, LC = 2 writes rows 7, 11, 15 and 19, and cells
                // containing "-" are skipped.
                foreach (OD_ZZ_XGM_FB01 model in zlist)
                {
                    if (!sv.Cells[model.LC + 5, 0].Text.Contains("-"))               
                        sv.Cells[model.LC + 5, 0].Text = model.QCYE.ToString();
                    if (!sv.Cells[model.LC + 5, 1].Text.Contains("-"))      
                        sv.Cells[model.LC + 5, 1].Text = model.BQFSE.ToString();
                    if (!sv.Cells[model.LC + 5, 2].Text.Contains("-"))
                        sv.Cells[model.LC + 5, 2].Text = model.BQKCE1.ToString();
                    if (!sv.Cells[model.LC + 5, 3].Text.Contains("-"))
                        sv.Cells[model.LC + 5, 3].Text = model.QMYE.ToString();
                    if (!sv.Cells[model.LC + 9, 0].Text.Contains("-"))
                        sv.Cells[model.LC + 9, 0].Text = model.QBSR.ToString();
                    if (!sv.Cells[model.LC + 9, 1].Text.Contains("-"))
                        sv.Cells[model.LC + 9, 1].Text = model.BQKCE2.ToString();
                    if (!sv.Cells[model.LC + 9, 2].Text.Contains("-"))
                        sv.Cells[model.LC + 9, 2].Text = model.HSXSE.ToString();
                    if (!sv.Cells[model.LC + 9, 3].Text.Contains("-"))
                        sv.Cells[model.LC + 9, 3].Text = model.BHSXSE.ToString();
                    if (!sv.Cells[model.LC + 13, 0].Text.Contains("-"))
                        sv.Cells[model.LC + 13, 0].Text = model.L9Qcye.ToString();
                    if (!sv.Cells[model.LC + 13, 1].Text.Contains("-"))
                        sv.Cells[model.LC + 13, 1].Text = model.L10Bqfse.ToString();
                    if (!sv.Cells[model.LC + 13, 2].Text.Contains("-"))
                        sv.Cells[model.LC + 13, 2].Text = model.L11Bqkce.ToString();
                    if (!sv.Cells[model.LC + 13, 3].Text.Contains("-"))
                        sv.Cells[model.LC + 13, 3].Text = model.L12Qmye.ToString();
                    if (!sv.Cells[model.LC + 17, 0].Text.Contains("-"))
                        sv.Cells[model.LC + 17, 0].Text = model.L13Qbhssr.ToString();
                    if (!sv.Cells[model.LC + 17, 1].Text.Contains("-"))
                        sv.Cells[model.LC + 17, 1].Text = model.L14Bqkce.ToString();
                    if (!sv.Cells[model.LC + 17, 2].Text.Contains("-"))
                        sv.Cells[model.LC + 17, 2].Text = model.L15Hsxse.ToString();
                    if (!sv.Cells[model.LC + 17, 3].Text.Contains("-"))
                        sv.Cells[model.LC + 17, 3].Text = model.L16Bhsxse.ToString();
                }
            }
            else
            { 
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
        }
        /// <summary>
        /// 加载增值税小规模纳税人的发票信息表（修订版）
        /// </summary>
        private void Load_ZZ_FB02(SheetView sv)
        {
            // Unlike the other two loaders, the saved record is looked up with the period from
            // GetSq, computed inline, rather than GetSqP, and no fill-date cell is written.
            Int32 inBDH = (Int32)sv.Tag;
            //得到是否已经申报过
            String sqs = OD_SB_Date.MonthString;
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
            { 
                sqs=OD_SB_Date.MonthString;
            }
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                sqs = OD_SB_Date.SeasonString;
            }
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
            {
                sv.Cells[2, 0].Text = OD_SB_Date.MonthSpanString;
            }
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                sv.Cells[2, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            sv.Cells[3, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
 
            OD_BB_BSY BSYmodel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, inBDH, sqs);
            if (BSYmodel != null)
            {
                if (BSYmodel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null); 
                }
                //加载主表
                IList<OD_ZZ_XGM_FB02> zlist = BLLInstance.CreateOD_ZZ_XGM_FB02().GetModelList("BXH=" + BSYmodel.BXH);
                // Each stored row fills row LC + 5 in columns 2 to 6, skipping cells that contain
                // "-".
                for (int i = 0; i < zlist.Count; i++)
                {
                    if (!sv.Cells[zlist[i].LC + 5, 2].Text.Contains("-"))
                        sv.Cells[zlist[i].LC + 5, 2].Text = zlist[i].QCYE.ToString();
                    if (!sv.Cells[zlist[i].LC + 5, 3].Text.Contains("-"))
                        sv.Cells[zlist[i].LC + 5, 3].Text = zlist[i].BQFSE.ToString();
                    if (!sv.Cells[zlist[i].LC + 5, 4].Text.Contains("-"))
                        sv.Cells[zlist[i].LC + 5, 4].Text = zlist[i].YDJSE.ToString();
                    if (!sv.Cells[zlist[i].LC + 5, 5].Text.Contains("-"))
                        sv.Cells[zlist[i].LC + 5, 5].Text = zlist[i].SJDJSE.ToString();
                    if (!sv.Cells[zlist[i].LC + 5, 6].Text.Contains("-"))
                        sv.Cells[zlist[i].LC + 5, 6].Text = zlist[i].QMYE.ToString();
                }
                // Ends any cell edit still open on the spreadsheet after the cells have been
                // written.
                this.fpSpread1.StopCellEditing();
            }
            else
            {
                    // With no saved record, formulas are switched on; unlike the other loaders,
                    // LoadSQSJ is not called here.
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion
         
    }
}
