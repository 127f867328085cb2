/*
 * Works out the land appreciation tax period for the current company when the form is built, and
 * saves every sheet of the return in one pass. The constructor creates the controls first, then
 * init_var fills the period fields from this month's due-filing records, or from the previous
 * month when there are none. Save_SB_All walks the sheets three times: it opens each one, checks
 * each loaded one, then saves them by form number. pubXMLFileLst ties each sheet's Tag to that
 * sheet's load and editing flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_TDZZS : Form, IFormState, ITS_SB_DeclareState
    {
        //--申请的属期（yyyyMMdd-yyyyMMdd）
        private string strSQ = string.Empty;
        /// <summary>
        /// Both period bounds are yyyyMMdd strings that init_var overwrites; strSQ joins them with
        /// a hyphen.
        /// </summary>
        private string periodStart = string.Empty;//税款所属期限起
        private string periodEnd = string.Empty;//税款所属期限止
        /// <summary>
        /// The filing deadline stays empty when no due-filing record exists for this month.
        /// </summary>
        private string xqrq = string.Empty;//申报期限
        /// <summary>
        /// This is fixed when the form is constructed, so a form left open past midnight keeps the
        /// earlier day.
        /// </summary>
        private string dqrq = DateTime.Now.ToString("yyyyMMdd");
        private bool bIsClickSheet = false;
        /// <summary>
        /// Each entry is matched to a sheet by TS_BB_BXX.BDH against the sheet's Tag. Save_SB_All
        /// reads IsLoadData from it and clears its editing flag after saving.
        /// </summary>
        IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();

        public frmTS_TDZZS()
        {
            InitializeComponent();
            init_var();
        }

        /// <summary>
        /// 属期取本月土地增值税（10113）应申报信息的第一条；本月没有应申报信息时取上月
        /// </summary>
        public void init_var()
        {
            // Single quotes in the registration number are doubled before it goes into the filter.
            // ND is the four-digit year and YF the zero-padded month, so March gives YF = '03'.
            // The ZSPM_DM order decides which record is first.
            IList<TS_YSBXX> lst = BLLInstance.CreateTS_YSBXX().GetModelList("DJXH ='" + (PublicInfo.Sys_Comp.G3_djxh + "").Replace("'", "''")
                + "' and ZSXM_DM = '10113' and ND ='" + DateTime.Now.Year + "' and YF ='" + DateTime.Now.Month.ToString("00") + "' AND ZSDLFSDM = '0' order by ZSPM_DM");
            if (lst.Count > 0)
            {
                xqrq = lst[0].SBQX.ToString();
                periodStart = lst[0].SKSSQQ.ToString();
                periodEnd = lst[0].SKSSQZ.ToString();
            }
            else
            {
                // If today falls in month M, first is day 1 of M. One month back gives day 1 of
                // M-1, and one day back gives the last day of M-1. The period is therefore the
                // whole previous month, and January rolls back into December of the prior year.
                DateTime first = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                periodStart = first.AddMonths(-1).ToString("yyyyMMdd");
                periodEnd = first.AddDays(-1).ToString("yyyyMMdd");
            }
            strSQ = periodStart + "-" + periodEnd;
        }

        #region 属性

        /// <summary>
        /// 获取或设置模块类型
        /// </summary>
        EnumModuleType pubModuleType;
        public EnumModuleType ModuleType
        {
            get { return this.pubModuleType; }
            set { this.pubModuleType = value; }
        }

        #endregion

        /// <summary>
        /// 保存全部：先逐页打开（载入各表数据），再校验已载入的各表，一表不通过即停在该表；都通过后逐表保存
        /// </summary>
        private void Save_SB_All()
        {
            try
            {
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Both handlers are called directly with null sender and args, so neither may
                    // read them. The tab-click handler runs before each sheet switch.
                    fpSpread1_SheetTabClick(null, null);
                    fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                    fpSpread1_ActiveSheetChanged(null, null);
                }
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // A sheet whose Tag has no entry, or whose data was never loaded, is skipped
                    // here and again in the save pass.
                    TS_XMLFileInfoEx info = pubXMLFileLst.FirstOrDefault(t => t.TS_BB_BXX.BDH == Convert.ToInt32(fpSpread1.Sheets[i].Tag));
                    if (info == null || !info.IsLoadData)
                        continue;
                    // The first failing sheet is made active and the method returns before any
                    // sheet is saved. The operation log at the end is then not written.
                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    SheetView sheet = fpSpread1.Sheets[i];
                    TS_XMLFileInfoEx info = pubXMLFileLst.FirstOrDefault(t => t.TS_BB_BXX.BDH == Convert.ToInt32(sheet.Tag));
                    if (info == null || !info.IsLoadData)
                        continue;
                    // A form number not listed here is not saved, but its editing flag is still
                    // cleared below.
                    switch (Convert.ToInt32(sheet.Tag))
                    {
                        case 21301001: SaveTDZZS21301001(sheet); break;
                        case 21302001: SaveTDZZS21302001(sheet); break;
                        case 21303001: SaveTDZZS21303001(sheet); break;
                        case 21304001: SaveTDZZS21304001(sheet); break;
                        case 21304002: SaveTDZZS21304002(sheet); break;
                        case 21305001: SaveTDZZS21305001(sheet); break;
                        case 21306001: SaveTDZZS21306001(sheet); break;
                        case 21307001: SaveTDZZS21307001(sheet); break;
                    }
                    FpSOperater.Write_IsEditing(pubXMLFileLst, Convert.ToInt32(sheet.Tag), false);
                }
                MessageEx.ShowOkMsg("保存成功！");
            }
            catch (Exception ex)
            {
                // An exception in the save pass leaves earlier sheets already saved. The success
                // message is skipped, but the operation log below is still written.
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("土地增值税-保存全部数据");
        }
    }
}
