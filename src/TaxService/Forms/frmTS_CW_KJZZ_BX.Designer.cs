using System;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using System.Windows.Forms;
using System.Linq;
using System.Data;
using System.Text;
using System.IO;
using FarPoint.Excel;
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Forms.Properties;
using System.Drawing;
using Pelbevio.eTax.TaxService.BLLFactory;
using System.Xml.Serialization;
using Pelbevio.eTax.TaxService.Model;
using FarPoint.Win.Spread;
using NPOI.HSSF.UserModel;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    public class frmTS_CW_KJZZ_BX : Form, IFormState, ITS_SB_DeclareState
    {
        #region 对象属性

        private EnumModuleType pubModuleType = 0;
        public EnumModuleType ModuleType
        {
            get { return pubModuleType; }
            set { pubModuleType = value; }
        }

        #endregion

        #region 全局变量

        string sq_start = "";
        string sq_stop = "";
        decimal[] srzc;
        string[] zcfzb;
        private IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();
        bool bIsClickSheet = false;

        public frmTS_CW_KJZZ_BX()
        {
            InitializeComponent();
            srzc = new decimal[100];
            init_var();
        }

        public void init_var()
        {
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    this.sq_start = TS_SB_Date.MonthStartString;
                    this.sq_stop = TS_SB_Date.MonthEndString;
                    break;
                case 2:
                    this.sq_start = TS_SB_Date.SeasonStartString;
                    this.sq_stop = TS_SB_Date.SeasonEndString;
                    break;
                case 3:
                    this.sq_start = TS_SB_Date.YearStartString;
                    this.sq_stop = TS_SB_Date.YearEndString;
                    break;
                default:
                    this.sq_start = TS_SB_Date.MonthStartString;
                    this.sq_stop = TS_SB_Date.MonthEndString;
                    break;
            }
            zcfzb = new string[150];
        }

        #endregion

        #region 界面事件

        private void LoadTS_XMLFileInfo()
        {
            pubXMLFileLst.Clear();
            List<TS_BB_BXX> lbb = BLLInstance.CreateTS_BB_BXX().GetModelList(914);
            lbb = lbb.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < lbb.Count; i++)
            {
                TS_XMLFileInfoEx xmlfileInfo = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = lbb[i],
                    PathAbsolute = System.IO.Path.Combine(Application.StartupPath + "\\TaxService\\BBBY", lbb[i].XmlPath),
                    IsMust = (lbb[i].IsMust == 1) ? true : false,
                    IsVisible = (lbb[i].IsMust == 1) ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false,
                };
                pubXMLFileLst.Add(xmlfileInfo);
            }

            string sSSSQ = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    sSSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sSSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sSSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    sSSSQ = TS_SB_Date.MonthString;
                    break;
            }
            List<TS_BB_BXXSel> lSel = BLLInstance.CreateTS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 914, sSSSQ);
            for (int i = 0; i < lSel.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (lSel[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }

        private void frmTS_CW_KJZZ_BX_Load(object sender, EventArgs e)
        {
            switch (ModuleType)
            {
                case EnumModuleType.Client:
                    break;
                case EnumModuleType.Web:
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;
                    break;
                default:
                    break;
            }

            Application.DoEvents();
            scTBSM.Panel2Collapsed = true;
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            //申报反馈始终隐藏
            tsbFeedback.Visible = false;
        }

        private void frmTS_CW_KJZZ_BX_Shown(object sender, EventArgs e)
        {
            LoadTS_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
            if (PublicInfo.Sys_Comp.QYDM == (int)QYSW.保险公司)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }

        private void Load_SB_Data(int inBDH)
        {
            FarPoint.Win.Spread.SheetView sv = new FarPoint.Win.Spread.SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }
            if (inBDH == 9941)
            {
                LoadCW_KJZZ_BX_ZCFZ(sv);
            }
            if (inBDH == 9942)
            {
                LoadCW_KJZZ_BX_Lrb(sv);
            }
            if (inBDH == 9943)
            {
                LoadCW_KJZZ_BX_Xjllb(sv);
            }
            if (inBDH == 9944)
            {
                LoadCW_KJZZ_BX_Syzqy(sv);
            }
        }

        private void LoadCW_KJZZ_BX_ZCFZ(SheetView sv)
        {
            int i_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sSSSQ = null;
            string sSKSSQ = string.Empty;
            switch (i_YJNBZ)
            {
                case 1:
                    sSSSQ = TS_SB_Date.MonthString;
                    sSKSSQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    sSSSQ = TS_SB_Date.SeasonString;
                    sSKSSQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    sSSSQ = TS_SB_Date.YearString;
                    sSKSSQ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    sSSSQ = TS_SB_Date.MonthString;
                    sSKSSQ = TS_SB_Date.MonthSpanString;
                    break;
            }
            fpSpread1.ActiveSheet.Cells[1, 6].Text = DateTime.Now.ToString("yyyy年MM月dd日");
            fpSpread1.ActiveSheet.Cells[2, 6].Text = sSKSSQ.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString(); //纳税人识别号sNSRSBH
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();  //纳税人名称sNSRMC
            TS_BB_BSY model_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9941, sSSSQ);
            if (model_BSY != null)
            {
                if (model_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_KJZZ_BX_Zcfzb> lmodel = BLLInstance.CreateTS_CW_KJZZ_BX_Zcfzb().GetModelList("BXH=" + model_BSY.BXH);
                for (int r = 5; r <= 46; r++)
                {
                    int LC2 = TS_DataConvert.GetInt32FromCellText(sv.Cells[r, 1].Text);
                    int LC6 = TS_DataConvert.GetInt32FromCellText(sv.Cells[r, 5].Text);
                    for (int l = 0; l < lmodel.Count; l++)
                    {
                        if (lmodel[l].LC == LC2)
                        {
                            sv.Cells[r, 2].Text = lmodel[l].QMYE.ToString();
                            sv.Cells[r, 3].Text = lmodel[l].NCYE.ToString();
                        }
                        if (lmodel[l].LC == LC6)
                        {
                            sv.Cells[r, 6].Text = lmodel[l].QMYE.ToString();
                            sv.Cells[r, 7].Text = lmodel[l].NCYE.ToString();
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);
            FpSOperater.DisplayBBZT(fpSpread1, sSSSQ);
        }

        private void LoadCW_KJZZ_BX_Lrb(SheetView sv)
        {
            int i_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sSSSQ = null;
            string sSKSSQ = string.Empty;
            switch (i_YJNBZ)
            {
                case 1:
                    sSSSQ = TS_SB_Date.MonthString;
                    sSKSSQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    sSSSQ = TS_SB_Date.SeasonString;
                    sSKSSQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    sSSSQ = TS_SB_Date.YearString;
                    sSKSSQ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    sSSSQ = TS_SB_Date.MonthString;
                    sSKSSQ = TS_SB_Date.MonthSpanString;
                    break;
            }
            fpSpread1.ActiveSheet.Cells[3, 2].Text = sSKSSQ.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString(); //纳税人识别号sNSRSBH
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString(); //纳税人名称sNSRMC
            TS_BB_BSY model_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9942, sSSSQ);
            if (model_BSY != null)
            {
                if (model_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_KJZZ_BX_Lrb> lmodel = BLLInstance.CreateTS_CW_KJZZ_BX_Lrb().GetModelList("BXH=" + model_BSY.BXH);
                if (lmodel.Count > 0)
                {
                    for (int r = 5; r <= 45; r++)
                    {
                        int LC2 = TS_DataConvert.GetInt32FromCellText(sv.Cells[r, 1].Text);
                        for (int l = 0; l < lmodel.Count; l++)
                        {
                            if (lmodel[l].LC == LC2)
                            {
                                sv.Cells[r, 2].Text = lmodel[l].BQJE.ToString();
                                sv.Cells[r, 3].Text = lmodel[l].SQJE.ToString();
                            }
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, sSSSQ);
        }

        private void LoadCW_KJZZ_BX_Xjllb(SheetView sv)
        {
            int i_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sSSSQ = null;
            string sSKSSQ = string.Empty;
            switch (i_YJNBZ)
            {
                case 1:
                    sSSSQ = TS_SB_Date.MonthString;
                    sSKSSQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    sSSSQ = TS_SB_Date.SeasonString;
                    sSKSSQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    sSSSQ = TS_SB_Date.YearString;
                    sSKSSQ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    sSSSQ = TS_SB_Date.MonthString;
                    sSKSSQ = TS_SB_Date.MonthSpanString;
                    break;
            }
            fpSpread1.ActiveSheet.Cells[3, 2].Text = sSKSSQ.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString(); //纳税人识别号sNSRSBH
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();  //纳税人名称sNSRMC
            TS_BB_BSY model_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9943, sSSSQ);
            if (model_BSY != null)
            {
                if (model_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_KJZZ_BX_Xjllb> lmodel = BLLInstance.CreateTS_CW_KJZZ_BX_Xjllb().GetModelList("BXH=" + model_BSY.BXH);
                if (lmodel.Count > 0)
                {
                    for (int r = 6; r <= 45; r++)
                    {
                        int LC2 = TS_DataConvert.GetInt32FromCellText(sv.Cells[r, 1].Text);
                        for (int l = 0; l < lmodel.Count; l++)
                        {
                            if (lmodel[l].LC == LC2)
                            {
                                sv.Cells[r, 2].Text = lmodel[l].BQJE.ToString();
                                sv.Cells[r, 3].Text = lmodel[l].SQJE.ToString();
                            }
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, sSSSQ);
        }

        private void LoadCW_KJZZ_BX_Syzqy(SheetView sv)
        {
            int i_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sSSSQ = null;
            string sSKSSQ = string.Empty;
            switch (i_YJNBZ)
            {
                case 1:
                    sSSSQ = TS_SB_Date.MonthString;
                    sSKSSQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    sSSSQ = TS_SB_Date.SeasonString;
                    sSKSSQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    sSSSQ = TS_SB_Date.YearString;
                    sSKSSQ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    sSSSQ = TS_SB_Date.MonthString;
                    sSKSSQ = TS_SB_Date.MonthSpanString;
                    break;
            }
            fpSpread1.ActiveSheet.Cells[2, 7].Text = sSKSSQ.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString(); //纳税人识别号sNSRSBH
            fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();  //纳税人名称sNSRMC
            TS_BB_BSY model_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9944, sSSSQ);
            if (model_BSY != null)
            {
                if (model_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_KJZZ_BX_Syzqy> lmodel = BLLInstance.CreateTS_CW_KJZZ_BX_Syzqy().GetModelList("BXH=" + model_BSY.BXH);
                for (int r = 0; r < lmodel.Count; r++)
                {
                    if (!sv.Cells[r + 5, 1].Text.Contains("--"))
                    {
                        sv.Cells[r + 5, 1].Text = lmodel[r].BN1.ToString();
                    }
                    if (!sv.Cells[r + 5, 2].Text.Contains("--"))
                    {
                        sv.Cells[r + 5, 2].Text = lmodel[r].BN2.ToString();
                    }
                    if (!sv.Cells[r + 5, 3].Text.Contains("--"))
                    {
                        sv.Cells[r + 5, 3].Text = lmodel[r].BN3.ToString();
                    }
                    if (!sv.Cells[r + 5, 4].Text.Contains("--"))
                    {
                        sv.Cells[r + 5, 4].Text = lmodel[r].BN4.ToString();
                    }
                    if (!sv.Cells[r + 5, 5].Text.Contains("--"))
                    {
                        sv.Cells[r + 5, 5].Text = lmodel[r].BN5.ToString();
                    }
                    if (!sv.Cells[r + 5, 6].Text.Contains("--"))
                    {
                        sv.Cells[r + 5, 6].Text = lmodel[r].BN6.ToString();
                    }
                    if (!sv.Cells[r + 5, 7].Text.Contains("--"))
                    {
                        sv.Cells[r + 5, 7].Text = lmodel[r].BN7.ToString();
                    }
                    if (!sv.Cells[r + 5, 8].Text.Contains("--"))
                    {
                        sv.Cells[r + 5, 8].Text = lmodel[r].SN1.ToString();
                    }
                    if (!sv.Cells[r + 5, 9].Text.Contains("--"))
                    {
                        sv.Cells[r + 5, 9].Text = lmodel[r].SN2.ToString();
                    }
                    if (!sv.Cells[r + 5, 10].Text.Contains("--"))
                    {
                        sv.Cells[r + 5, 10].Text = lmodel[r].SN3.ToString();
                    }
                    if (!sv.Cells[r + 5, 11].Text.Contains("--"))
                    {
                        sv.Cells[r + 5, 11].Text = lmodel[r].SN4.ToString();
                    }
                    if (!sv.Cells[r + 5, 12].Text.Contains("--"))
                    {
                        sv.Cells[r + 5, 12].Text = lmodel[r].SN5.ToString();
                    }
                    if (!sv.Cells[r + 5, 13].Text.Contains("--"))
                    {
                        sv.Cells[r + 5, 13].Text = lmodel[r].SN6.ToString();
                    }
                    if (!sv.Cells[r + 5, 14].Text.Contains("--"))
                    {
                        sv.Cells[r + 5, 14].Text = lmodel[r].SN7.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, sSSSQ);
        }

        #endregion

        #region 报表校验
        private bool Check_Data(SheetView sv)
        {
            if (tsbFormula.Checked)
            {
                if ((int)sv.Tag == 9941)
                {
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[46, 2].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[46, 6].Text) ||
                        TS_DataConvert.GetDecimalFromCellText(sv.Cells[46, 3].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[46, 7].Text))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n34行数据不等于75行数据");
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion


        #region 保存数据

        private void tsbSave_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            try
            {
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 9941)
                {
                    SaveSheet1(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 9942)
                {
                    SaveSheet2(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 9943)
                {
                    SaveSheet3(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 9944)
                {
                    SaveSheet4(fpSpread1.ActiveSheet);
                }
                MessageEx.ShowOkMsg("保存成功！");
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度准则-保险公司-保存数据");
        }
        
        private void SaveSheet1(SheetView sheet)
        {
            int sTag = (int)sheet.Tag;
            int i_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sSSSQ = null;
            switch (i_YJNBZ)
            {
                case 1:
                    sSSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sSSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sSSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    sSSSQ = TS_SB_Date.MonthString;
                    break;
            }

            TS_BB_BSY model_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9941, sSSSQ);
            if (model_BSY == null)
            {
                TS_BB_BSY model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,  //税局税务登记号,
                    BDH = 9941,                     //报表代号,
                    SSSQ = sSSSQ, //税款税期,
                    LRSJ = DateTime.Now,            //最后保存录入时间,
                    QSSJ = string.Empty,                    //纳税申报表审核不通过后申报表文件清空时间,
                    JZSJ = string.Empty,                    //纳税申报表文客户端文件读取时间,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sTag),                  //是否校验公式
                    DJXH = PublicInfo.Sys_Comp.G3_djxh                     //电脑登记序号
                };

                BLLInstance.CreateTS_BB_BSY().Add(model);
                model_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9941, sSSSQ);

            }
            if (model_BSY != null)
            {
                model_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sTag);
                BLLInstance.CreateTS_BB_BSY().Update(model_BSY);
                List<TS_CW_KJZZ_BX_Zcfzb> lmodel = new List<TS_CW_KJZZ_BX_Zcfzb>();
                for (int r = 5; r <= 46; r++)
                {
                    TS_CW_KJZZ_BX_Zcfzb model = new TS_CW_KJZZ_BX_Zcfzb();
                    model = new TS_CW_KJZZ_BX_Zcfzb()
                    {
                        BXH = model_BSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[r, 1].Text),
                        QMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 2].Text),
                        NCYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 3].Text),
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    lmodel.Add(model);
                }
                for (int r = 5; r <= 46; r++)
                {
                    TS_CW_KJZZ_BX_Zcfzb model = new TS_CW_KJZZ_BX_Zcfzb();
                    model = new TS_CW_KJZZ_BX_Zcfzb()
                    {
                        BXH = model_BSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[r, 5].Text),
                        QMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 6].Text),
                        NCYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 7].Text),
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    lmodel.Add(model);
                }
                BLLInstance.CreateTS_CW_KJZZ_BX_Zcfzb().DeleteAddTran(model_BSY.BXH, lmodel);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度准则-保险公司-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, sSSSQ);
        }

        private void SaveSheet2(SheetView sheet)
        {
            int sTag = (int)sheet.Tag;
            int i_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sSSSQ = null;
            switch (i_YJNBZ)
            {
                case 1:
                    sSSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sSSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sSSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    sSSSQ = TS_SB_Date.MonthString;
                    break;
            }

            TS_BB_BSY model_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9942, sSSSQ);
            if (model_BSY == null)
            {
                TS_BB_BSY model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,  //税局税务登记号
                    BDH = 9942,                     //报表代号
                    SSSQ = sSSSQ, //税款税期
                    LRSJ = DateTime.Now,            //最后保存录入时间
                    QSSJ = string.Empty,                    //纳税申报表审核不通过后申报表文件清空时间
                    JZSJ = string.Empty,                    //纳税申报表文客户端文件读取时间
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sTag),                  //是否校验公式
                    DJXH = PublicInfo.Sys_Comp.G3_djxh                     //电脑登记序号
                };

                BLLInstance.CreateTS_BB_BSY().Add(model);
                model_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9942, sSSSQ);

            }
            if (model_BSY != null)
            {
                model_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sTag);
                BLLInstance.CreateTS_BB_BSY().Update(model_BSY);
                List<TS_CW_KJZZ_BX_Lrb> lmodel = new List<TS_CW_KJZZ_BX_Lrb>();
                for (int r = 5; r <= 45; r++)
                {
                    TS_CW_KJZZ_BX_Lrb model = new TS_CW_KJZZ_BX_Lrb();
                    model = new TS_CW_KJZZ_BX_Lrb()
                    {
                        BXH = model_BSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[r, 1].Text),
                        BQJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 2].Text),
                        SQJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 3].Text),
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    lmodel.Add(model);
                }
                BLLInstance.CreateTS_CW_KJZZ_BX_Lrb().DeleteAddTran(model_BSY.BXH, lmodel);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度准则-利润表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, sSSSQ);
        }

        private void SaveSheet3(SheetView sheet)
        {
            int sTag = (int)sheet.Tag;
            int i_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sSSSQ = null;
            switch (i_YJNBZ)
            {
                case 1:
                    sSSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sSSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sSSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    sSSSQ = TS_SB_Date.MonthString;
                    break;
            }

            TS_BB_BSY model_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9943, sSSSQ);
            if (model_BSY == null)
            {
                TS_BB_BSY model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,  //税局税务登记号
                    BDH = 9943,                     //报表代号
                    SSSQ = sSSSQ, //税款税期
                    LRSJ = DateTime.Now,            //最后保存录入时间
                    QSSJ = string.Empty,                    //纳税申报表审核不通过后申报表文件清空时间
                    JZSJ = string.Empty,                    //纳税申报表文客户端文件读取时间
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sTag),                  //是否校验公式
                    DJXH = PublicInfo.Sys_Comp.G3_djxh                     //电脑登记序号
                };

                BLLInstance.CreateTS_BB_BSY().Add(model);
                model_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9943, sSSSQ);

            }
            if (model_BSY != null)
            {
                model_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sTag);
                BLLInstance.CreateTS_BB_BSY().Update(model_BSY);
                List<TS_CW_KJZZ_BX_Xjllb> lmodel = new List<TS_CW_KJZZ_BX_Xjllb>();
                for (int r = 6; r <= 45; r++)
                {
                    TS_CW_KJZZ_BX_Xjllb model = new TS_CW_KJZZ_BX_Xjllb();
                    model = new TS_CW_KJZZ_BX_Xjllb()
                    {
                        BXH = model_BSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[r, 1].Text),
                        BQJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 2].Text),
                        SQJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 3].Text),
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    lmodel.Add(model);
                }
                BLLInstance.CreateTS_CW_KJZZ_BX_Xjllb().DeleteAddTran(model_BSY.BXH, lmodel);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度准则-现金流量表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, sSSSQ);
        }

        private void SaveSheet4(SheetView sheet)
        {
            int sTag = (int)sheet.Tag;
            int i_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sSSSQ = null;
            switch (i_YJNBZ)
            {
                case 1:
                    sSSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sSSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sSSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    sSSSQ = TS_SB_Date.MonthString;
                    break;
            }

            TS_BB_BSY model_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9944, sSSSQ);
            if (model_BSY == null)
            {
                TS_BB_BSY model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,  //税局税务登记号
                    BDH = 9944,                     //报表代号
                    SSSQ = sSSSQ, //税款税期
                    LRSJ = DateTime.Now,            //最后保存录入时间
                    QSSJ = string.Empty,                    //纳税申报表审核不通过后申报表文件清空时间
                    JZSJ = string.Empty,                    //纳税申报表文客户端文件读取时间
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sTag),                  //是否校验公式
                    DJXH = PublicInfo.Sys_Comp.G3_djxh                     //电脑登记序号
                };

                BLLInstance.CreateTS_BB_BSY().Add(model);
                model_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9944, sSSSQ);

            }
            if (model_BSY != null)
            {
                model_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sTag);
                BLLInstance.CreateTS_BB_BSY().Update(model_BSY);
                List<TS_CW_KJZZ_BX_Syzqy> lmodel = new List<TS_CW_KJZZ_BX_Syzqy>();
                for (int r = 5; r <= 38; r++)
                {
                    TS_CW_KJZZ_BX_Syzqy model = new TS_CW_KJZZ_BX_Syzqy();
                    model = new TS_CW_KJZZ_BX_Syzqy()
                    {
                        BXH = model_BSY.BXH,
                        LC = r + 1,
                        BN1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 1].Text),
                        BN2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 2].Text),
                        BN3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 3].Text),
                        BN4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 4].Text),
                        BN5 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 5].Text),
                        BN6 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 6].Text),
                        BN7 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 7].Text),
                        SN1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 8].Text),
                        SN2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 9].Text),
                        SN3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 10].Text),
                        SN4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 11].Text),
                        SN5 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 12].Text),
                        SN6 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 13].Text),
                        SN7 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 14].Text),
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    lmodel.Add(model);
                }
                BLLInstance.CreateTS_CW_KJZZ_BX_Syzqy().DeleteAddTran(model_BSY.BXH, lmodel);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度准则-所有者权益表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, sSSSQ);
        }





        #endregion

        #region 界面事件




        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                System.Windows.Forms.SendKeys.SendWait("{Tab}");
            }
        }

        private void LoadSQSJDB()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            foreach (var item in pubXMLFileLst)
            {
                if ((int)sv.Tag == 9901)
                {
                }
            }
        }

        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            if (!bIsClickSheet)
            {
                return;
            }
            bIsClickSheet = false;
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);
            int i_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sSSSQ = string.Empty;
            switch (i_YJNBZ)
            {
                case 1:
                    sSSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sSSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sSSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    sSSSQ = TS_SB_Date.MonthString;
                    break;
            }
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumReportType.财务报表明细表).ToString(), sSSSQ);
        }

        private void fpSpread1_SheetTabClick(object sender, FarPoint.Win.Spread.SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }


        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            if (tsbFormula.Checked)//公式
            {

            }
            SheetView sv = fpSpread1.ActiveSheet;
        }



        //清空数据
        private void tsbClear_Click(object sender, EventArgs e)
        {
            string sSSSQ = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    sSSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sSSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sSSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    sSSSQ = TS_SB_Date.MonthString;
                    break;
            }
            if (TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, sSSSQ) == false)
            {
                return;
            }
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
        }

        //申报重置
        private void tsbResetDeclare_Click(object sender, EventArgs e)
        {
            int i_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sSSSQ = null;
            switch (i_YJNBZ)
            {
                case 1:
                    sSSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sSSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sSSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    sSSSQ = TS_SB_Date.MonthString;
                    break;
            }
            var model = BLLInstance.CreateTS_SB_SBXX().GetModel(PublicInfo.Sys_Comp.G3_djxh, ((int)EnumReportType.财务报表明细表).ToString(), sSSSQ);
            if (model != null)
            {
                if (MessageEx.ShowAskMsg("确定要重置申报吗？") == DialogResult.OK)
                {
                    new BLL.TS_SB_SBXX().Delete(model.BXH);
                    FpSOperater.DisplayBBZT(fpSpread1, sSSSQ);
                    for (int r = 0; r < fpSpread1.ActiveSheet.RowCount; r++)
                    {
                        for (int c = 0; c < fpSpread1.ActiveSheet.ColumnCount; c++)
                        {
                            fpSpread1.StopCellEditing();
                            fpSpread1.ActiveSheet.Cells[r, c].CanFocus = true;
                            fpSpread1.ActiveSheet.Cells[r, c].ForeColor = Color.Black;
                        }
                    }
                    MessageEx.ShowOkMsg("申报重置成功！");
                }
            }
            else
            {
                MessageEx.ShowWarnMsg("无申报记录，请核实！");
            }
        }

        //全部保存
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        private void Save_SB_All()
        {
            var progress = new frmProgress();
            try
            {
                progress = new frmProgress();
                progress.ProValue = 0;
                progress.Text = "正在保存报表...";
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    progress.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    progress.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        throw;
                    }
                }
                progress.Close();

                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    TS_XMLFileInfoEx temp = pubXMLFileLst.FirstOrDefault(r => r.TS_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    if (!temp.IsLoadData)
                    {
                        continue;
                    }
                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }
                progress = new frmProgress();
                progress.ProValue = 0;
                progress.Text = "正在保存报表...";
                progress.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    progress.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    progress.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);
                    if ((int)(fpSpread1.Sheets[i].Tag) == 9941)
                    {
                        SaveSheet1(fpSpread1.Sheets[i]);
                    }
                    if ((int)(fpSpread1.Sheets[i].Tag) == 9942)
                    {
                        SaveSheet2(fpSpread1.Sheets[i]);
                    }
                    if ((int)(fpSpread1.Sheets[i].Tag) == 9943)
                    {
                        SaveSheet3(fpSpread1.Sheets[i]);
                    }
                    if ((int)(fpSpread1.Sheets[i].Tag) == 9944)
                    {
                        SaveSheet4(fpSpread1.Sheets[i]);
                    }

                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                progress.Close();
                Activate();
                MessageEx.ShowOkMsg("保存成功！");
            }
            catch (Exception ex)
            {
                progress.Close();
                Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计准则-保险公司-全部保存数据");
        }

        //申报
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            var wnd = new frmTS_SB_Declare();
            wnd.EnumTS_SB_SZ = EnumTS_SB_SZLB.财务报表明细表;
            wnd.ShowDialog();

            var tips = wnd.LstReport.Where(t => !t.IsSaved && t.IsMust).ToList();
            if (tips.Count > 0)
            {
                dgvBXX.DataSource = tips;
                tcInfo.SelectedTab = tpBXX;
            }
            if (wnd.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = wnd.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            if (tips.Count > 0 || wnd.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumReportType.财务报表明细表).ToString(), TS_SB_Date.MonthString);
                    break;
                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumReportType.财务报表明细表).ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumReportType.财务报表明细表).ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumReportType.财务报表明细表).ToString(), TS_SB_Date.MonthString);
                    break;
            }
        }

        //打印
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        //选择报表
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<TS_XMLFileInfoEx> xmlfilelist = new List<TS_XMLFileInfoEx>();

            string sSSSQ = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    sSSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sSSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sSSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    sSSSQ = TS_SB_Date.MonthString;
                    break;
            }
            frmTS_BB_SelEx selFrm = new frmTS_BB_SelEx(sSSSQ);
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            selFrm.pubXMLFileInfoLst = pubXMLFileLst;
            selFrm.pubTS_SB_UISZDM = (EnumTS_SB_UISZDM)914;
            if (selFrm.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> xmlfileSellist = selFrm.pubXMLFileInfoLst;
                for (int i = 0; i < xmlfileSellist.Count; i++)
                {
                    if (!xmlfileSellist[i].IsVisible)
                    {
                        continue;
                    }
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == xmlfileSellist[i].TS_BB_BXX.BJC)
                        {
                            if (!pubXMLFileLst[i].IsVisible)
                            {
                                xmlfilelist.Add(xmlfileSellist[i]);
                                break;
                            }
                        }
                    }

                }
                pubXMLFileLst = xmlfileSellist;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }

        }

        //公式校验
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1,
                (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }

        //填报说明
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        //导出
        private void tsbExport_Click(object sender, EventArgs e)
        {
            var progress = new frmProgress();
            try
            {
                progress.Show();
                progress.ProValue = 0;
                progress.Text = "正在保存报表...";
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    progress.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    progress.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                progress.Close();
            }
            catch (Exception ex)
            {
                progress.Close();
                Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
                return;
            }
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        //全屏
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        /// <summary>
        /// 模板下载
        /// </summary>
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelDownload();
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }
        private void ExcelDownload()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel 文件(*.xls)|*.xls";

            byte[] bResult = Encoding.Default.GetBytes("财务报表-事业类-下载模板");
            FileStream fs;
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case 9901:
                    sfd.Title = sfd.FileName = "财务报表-农民专业合作社-资产负债表";
                    break;
                case 9902:
                    sfd.Title = sfd.FileName = "财务报表-农民专业合作社-成员权益变动表";
                    break;
                case 9903:
                    sfd.Title = sfd.FileName = "财务报表-农民专业合作社-盈余与盈余分配表";
                    bResult = Pelbevio.eTax.TaxService.Forms.Properties.Resources.Cwbb2013BxlXjllb;
                    break;
                default:
                    throw new Exception("表代号错误");
            }

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                fs = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write);
                fs.Write(bResult, 0, bResult.Length);
                fs.Close();
            }
        }

        /// <summary>
        /// 导入
        /// </summary>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelImport();
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg("导入Excel发生错误！\r\n" + ex.Message);
            }
        }

        private void ExcelImport()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Excel 文件(*.xls)|*.xls";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = new FileStream(ofd.FileName, FileMode.Open, FileAccess.Read);
                HSSFWorkbook wb = new HSSFWorkbook(fs);
                HSSFSheet sheet = (HSSFSheet)wb.GetSheetAt(0);
            }
        }

        //申报反馈
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            var wnd = new frmTS_SB_Result();
            wnd.ShowDialog();
        }

        #endregion
        public void UpdateSBState()
        {
            int i_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            switch (i_YJNBZ)
            {
                case 1:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumReportType.财务报表明细表).ToString(), TS_SB_Date.MonthString);
                    break;
                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumReportType.财务报表明细表).ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumReportType.财务报表明细表).ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumReportType.财务报表明细表).ToString(), TS_SB_Date.MonthString);
                    break;
            }
        }

        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTS_CW_KJZZ_BX));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSelect = new System.Windows.Forms.ToolStripButton();
            this.tsbExcelDownload = new System.Windows.Forms.ToolStripButton();
            this.tsbExcelImport = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbDeclare = new System.Windows.Forms.ToolStripButton();
            this.tsbResetDeclare = new System.Windows.Forms.ToolStripButton();
            this.tsbFeedback = new System.Windows.Forms.ToolStripButton();
            this.tsbFormula = new System.Windows.Forms.ToolStripButton();
            this.tsbTBSM = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbExport = new System.Windows.Forms.ToolStripButton();
            this.tsbFullScreen = new System.Windows.Forms.ToolStripButton();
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
            this.tsbExcelDownload,
            this.tsbExcelImport,
            this.tsbClear,
            this.tsbSave,
            this.tsbDeclare,
            this.tsbResetDeclare,
            this.tsbFeedback,
            this.tsbFormula,
            this.tsbTBSM,
            this.tsbPrint,
            this.tsbExport,
            this.tsbFullScreen});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1022, 27);
            this.toolStrip1.TabIndex = 0;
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
            // tsbExcelDownload
            // 
            this.tsbExcelDownload.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources.Excel;
            this.tsbExcelDownload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExcelDownload.Name = "tsbExcelDownload";
            this.tsbExcelDownload.Size = new System.Drawing.Size(80, 24);
            this.tsbExcelDownload.Text = "模板下载";
            this.tsbExcelDownload.Visible = false;
            this.tsbExcelDownload.Click += new System.EventHandler(this.tsbExcelDownload_Click);
            // 
            // tsbExcelImport
            // 
            this.tsbExcelImport.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources.Excel;
            this.tsbExcelImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExcelImport.Name = "tsbExcelImport";
            this.tsbExcelImport.Size = new System.Drawing.Size(56, 24);
            this.tsbExcelImport.Text = "导入";
            this.tsbExcelImport.Click += new System.EventHandler(this.tsbExcelImport_Click);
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
            // tsbResetDeclare
            // 
            this.tsbResetDeclare.Image = ((System.Drawing.Image)(resources.GetObject("tsbResetDeclare.Image")));
            this.tsbResetDeclare.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbResetDeclare.Name = "tsbResetDeclare";
            this.tsbResetDeclare.Size = new System.Drawing.Size(80, 24);
            this.tsbResetDeclare.Text = "申报重置";
            this.tsbResetDeclare.Click += new System.EventHandler(this.tsbResetDeclare_Click);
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
            this.tsbTBSM.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources._15;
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
            // tsbExport
            // 
            this.tsbExport.Image = ((System.Drawing.Image)(resources.GetObject("tsbExport.Image")));
            this.tsbExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExport.Name = "tsbExport";
            this.tsbExport.Size = new System.Drawing.Size(56, 24);
            this.tsbExport.Text = "导出";
            this.tsbExport.Click += new System.EventHandler(this.tsbExport_Click);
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
            this.scTBSM.Size = new System.Drawing.Size(1022, 509);
            this.scTBSM.SplitterDistance = 288;
            this.scTBSM.TabIndex = 27;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, 运输发票, Row 0, Column 0, ";
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Size = new System.Drawing.Size(1022, 288);
            this.fpSpread1.TabIndex = 0;
            this.fpSpread1.TabStripRatio = 0.8D;
            this.fpSpread1.DialogKey += new FarPoint.Win.Spread.DialogKeyEventHandler(this.fpSpread1_DialogKey);
            this.fpSpread1.SheetTabClick += new FarPoint.Win.Spread.SheetTabClickEventHandler(this.fpSpread1_SheetTabClick);
            this.fpSpread1.ActiveSheetChanged += new System.EventHandler(this.fpSpread1_ActiveSheetChanged);
            this.fpSpread1.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread1_Change);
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
            this.tcInfo.Size = new System.Drawing.Size(1022, 217);
            this.tcInfo.TabIndex = 2;
            // 
            // tpTBSM
            // 
            this.tpTBSM.Controls.Add(this.txtTBSM);
            this.tpTBSM.Location = new System.Drawing.Point(4, 4);
            this.tpTBSM.Name = "tpTBSM";
            this.tpTBSM.Padding = new System.Windows.Forms.Padding(3);
            this.tpTBSM.Size = new System.Drawing.Size(1014, 191);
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
            this.txtTBSM.Size = new System.Drawing.Size(1008, 185);
            this.txtTBSM.TabIndex = 0;
            // 
            // tpBXX
            // 
            this.tpBXX.Controls.Add(this.dgvBXX);
            this.tpBXX.Location = new System.Drawing.Point(4, 4);
            this.tpBXX.Name = "tpBXX";
            this.tpBXX.Padding = new System.Windows.Forms.Padding(3);
            this.tpBXX.Size = new System.Drawing.Size(1014, 191);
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
            this.dgvBXX.Size = new System.Drawing.Size(1008, 185);
            this.dgvBXX.TabIndex = 30;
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
            this.tpSHJG.Size = new System.Drawing.Size(1014, 191);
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
            this.dgvSHJG.Size = new System.Drawing.Size(1008, 185);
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
            // frmTS_CW_KJZZ_BX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1022, 536);
            this.Controls.Add(this.scTBSM);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmTS_CW_KJZZ_BX";
            this.Text = "企业会计准则-保险公司";
            this.Load += new System.EventHandler(this.frmTS_CW_KJZZ_BX_Load);
            this.Shown += new System.EventHandler(this.frmTS_CW_KJZZ_BX_Shown);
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
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbDeclare;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripButton tsbSelect;
        private System.Windows.Forms.ToolStripButton tsbFormula;
        private System.Windows.Forms.ToolStripButton tsbTBSM;
        private System.Windows.Forms.ToolStripButton tsbExport;
        private System.Windows.Forms.ToolStripButton tsbFullScreen;
        private System.Windows.Forms.SplitContainer scTBSM;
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
        private System.Windows.Forms.ToolStripButton tsbFeedback;
        private System.Windows.Forms.ToolStripButton tsbResetDeclare;
        private System.Windows.Forms.ToolStripButton tsbClear;

        #endregion
    }
}
