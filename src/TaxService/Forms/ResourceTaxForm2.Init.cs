/*
 * Sets up the resource tax declaration form: its period fields, its sheet numbers and its list of
 * report sheets. The constructor builds the controls and then calls init_var. That fills the
 * period fields from this month's pending declaration record, or from the previous month when
 * there is none, and joins them into strSQ. LoadTS_XMLFileInfo reads strSQ to look up the optional
 * sheets the taxpayer has selected, so init_var must run before it. The CST_BBID numbers are the
 * values compared with each sheet's Tag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_ZYS : Form, IFormState, ITS_SB_DeclareState
    {
        //--申请的属期（yyyyMMdd-yyyyMMdd）
        private string strSQ = string.Empty;
        private string periodStart = string.Empty;//税款所属期限起
        private string periodEnd = string.Empty;//税款所属期限止
        private string deadlineDate = string.Empty;//申报期限
        /// <summary>
        /// Captured once, when the form is created, so it does not change if the form stays open
        /// past midnight.
        /// </summary>
        private string currentDate = DateTime.Now.ToString("yyyyMMdd");
        private string taxpayerType = string.Empty;//纳税期限代码（06 按季）
        private string smallScaleReliefValid = string.Empty;//小规模纳税人减征是否有效（Y/N）
        private double li_cnt = 0;
        private bool bIsClickSheet = false;
        /// <summary>
        /// Holds one entry per sheet in the report scheme, in OrderNo order. LoadTS_XMLFileInfo
        /// clears and rebuilds it on each call.
        /// </summary>
        IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();

        /// <summary>
        /// 资源税各表的表单号（工作表 Tag）
        /// </summary>
        private static class CST_BBID
        {
            public const int CONST_SBQX18_ZYS1_20701001 = 20701001;
            public const int CONST_SBQX18_ZYS2_20702001 = 20702001;
            public const int CONST_SBQX18_ZYS10_20703001 = 20703001;
            public const int CONST_SBQX18_ZYS11_20703002 = 20703002;
            public const int CONST_SBQX18_ZYS12_20703003 = 20703003;
            public const int CONST_SBQX18_ZYS13_20703004 = 20703004;
        }

        /// <summary>
        /// 资源税附表的表单号（工作表 Tag）
        /// </summary>
        private enum EnumChild
        {
            zys_syhsxkfby_sbb = CST_BBID.CONST_SBQX18_ZYS1_20701001,
            zys_tdhhykcppasymxb_sb = CST_BBID.CONST_SBQX18_ZYS2_20702001,
            zys_yyyzyssyxkfby_sb = CST_BBID.CONST_SBQX18_ZYS10_20703001,
            zys_mtzyssyxkfby_sb = CST_BBID.CONST_SBQX18_ZYS11_20703002,
            zys_ymqtxxmjmgszhlyfdcddzrmzyssyxkfby_sb = CST_BBID.CONST_SBQX18_ZYS12_20703003,
            zys_yssjmssqb_sb = CST_BBID.CONST_SBQX18_ZYS13_20703004
        }

        public frmTS_ZYS()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the period fields are set before any later code
            // reads strSQ.
            init_var();
        }

        /// <summary>
        /// 属期取本月资源税（10107）应申报信息的第一条；本月没有应申报信息时取上月
        /// </summary>
        public void init_var()
        {
            // Single quotes in the registration number are doubled before it goes into the filter
            // text. The month is padded to two digits, so March gives '03'. Ordering by ZSPM_DM
            // makes lst[0] the record with the lowest item code.
            IList<TS_YSBXX> lst = BLLInstance.CreateTS_YSBXX().GetModelList("DJXH ='" + (PublicInfo.Sys_Comp.G3_djxh + "").Replace("'", "''")
                + "' and ZSXM_DM = '10107' and ND ='" + DateTime.Now.Year + "' and YF ='" + DateTime.Now.Month.ToString("00") + "' AND ZSDLFSDM = '0' order by ZSPM_DM");
            if (lst.Count > 0)
            {
                deadlineDate = lst[0].SBQX.ToString();
                periodStart = lst[0].SKSSQQ.ToString();
                periodEnd = lst[0].SKSSQZ.ToString();
                taxpayerType = lst[0].NSQXDM.ToString();
            }
            else
            {
                // In March, for example, first is the first of March. The start becomes the first
                // of February, and the end becomes the day before the first of March, which is the
                // last day of February. deadlineDate and taxpayerType stay empty in this case.
                DateTime first = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                periodStart = first.AddMonths(-1).ToString("yyyyMMdd");
                periodEnd = first.AddDays(-1).ToString("yyyyMMdd");
            }
            // Gives start-end as two yyyyMMdd values joined by a hyphen. It is the period key for
            // the sheet-selection lookup.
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
        /// 按报表报送方案（资源税）读出各表，必填表可见；再按报表选择表把已选的非必填表设为可见
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            pubXMLFileLst.Clear();
            List<TS_BB_BXX> lstBXX = BLLInstance.CreateTS_BB_BXX().GetModelList((int)EnumTS_SB_UISZDM.ZYS).OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < lstBXX.Count; i++)
            {
                pubXMLFileLst.Add(new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = lstBXX[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\TaxService\\BBBY", lstBXX[i].XmlPath),
                    IsMust = lstBXX[i].IsMust == 1,
                    IsVisible = lstBXX[i].IsMust == 1,
                    IsLoadXML = false,
                    IsLoadData = false
                });
            }
            List<TS_BB_BXXSel> lstSel = BLLInstance.CreateTS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, (int)EnumTS_SB_UISZDM.ZYS, strSQ);
            for (int i = 0; i < lstSel.Count; i++)
            {
                // Matches on BDH. A selection with no matching sheet in the scheme is ignored, and
                // a repeated selection only sets the same flag again.
                TS_XMLFileInfoEx info = pubXMLFileLst.FirstOrDefault(t => t.TS_BB_BXX.BDH == lstSel[i].BDH);
                if (info != null)
                    info.IsVisible = true;
            }
        }
    }
}
