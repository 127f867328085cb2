/*
 * Fills a read-only receipt view for one of seven kinds of tax-service submission. Each Fill
 * method writes a title and an acceptance message with SubmitTime into fpSpread2 and sets the
 * window caption. It then loads a form layout from an XML file under the application's
 * TaxManagement\BBBY folder into fpSpread1 and copies values from collections held on the form
 * into fixed cells. Detail collections go one entry per row, with an AddLine helper called before
 * each entry after the first. Two methods call a location helper between two detail blocks and
 * place the second block relative to cj_count.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.BLL;
using System.IO;
using Pelbevio.eTax.Common.Utility;
namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_Public_HZ : Form
    {
        #region 延期缴纳税款
        /// <summary>
        /// Fills the deferred tax payment receipt. Header and footer fields come from
        /// DeferredPaymentInfos[0], each DeferredPaymentDeclarations entry gets one row from row 14
        /// down, and a total is then recomputed from the sheet. DeferredPaymentInfos must hold at
        /// least one entry, since indexing an empty collection throws. Each field goes through
        /// ToString, so a null reference field throws NullReferenceException.
        /// </summary>
        void FillDeferredPaymentReceipt()
        { fpSpread2.ActiveSheet.Cells[0, 0].Text = "延期缴纳税款申请表";
        this.Text = "延期缴纳税款申请表-查看回执";
        // SubmitTime is concatenated as it is, so its string form decides how the acceptance time
        // reads on the receipt.
        fpSpread2.ActiveSheet.Cells[4, 0].Text = "    尊敬的纳税人，您提交的《延期缴纳税款申请表》申请，系统已受理成功，系统确认接受时间：" + SubmitTime + " 感谢您的支持"; 
          // The folder part is joined with a plain string concatenation, and only the file name
          // goes through Path.Combine. The layout file has to be present under the application's
          // startup folder.
          String sheetsPath = Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY\YQSB", "SSSX_YQJNSK_MX.xml");
          // Opening the file loads the form layout that every following fpSpread1 cell index
          // refers to, so it has to happen before any fpSpread1 cell is written.
          fpSpread1.Open(sheetsPath);

            //纳税人识别号
          fpSpread1.ActiveSheet.Cells[2, 1].Text = DeferredPaymentInfos[0].nsrsbh.ToString();
            //纳税人名称
          fpSpread1.ActiveSheet.Cells[2, 6].Text = DeferredPaymentInfos[0].nsrmc.ToString();
            //申请事项
          fpSpread1.ActiveSheet.Cells[3, 1].Text = DeferredPaymentInfos[0].sqsx.ToString();
            //申请人类型
          fpSpread1.ActiveSheet.Cells[3, 6].Text = DeferredPaymentInfos[0].sqrlx.ToString();
            //核准事项
          fpSpread1.ActiveSheet.Cells[4, 1].Text = DeferredPaymentInfos[0].hzsx.ToString();
            //申请单编号
          fpSpread1.ActiveSheet.Cells[4, 6].Text = DeferredPaymentInfos[0].sqdbh.ToString();
            //法定代表人姓名
          fpSpread1.ActiveSheet.Cells[6, 1].Text = DeferredPaymentInfos[0].fddbrxm.ToString();
            //法定代表人移动电话
          fpSpread1.ActiveSheet.Cells[6, 6].Text = DeferredPaymentInfos[0].fddbryddh.ToString();
            //邮政编码
          fpSpread1.ActiveSheet.Cells[7, 1].Text = DeferredPaymentInfos[0].yzbm.ToString();
            //生产经营地址
          fpSpread1.ActiveSheet.Cells[7, 6].Text = DeferredPaymentInfos[0].scjydz.ToString();
            //代理人姓名
          fpSpread1.ActiveSheet.Cells[9, 1].Text = DeferredPaymentInfos[0].dlrxm.ToString();
            //代理人电话
          fpSpread1.ActiveSheet.Cells[9, 6].Text = DeferredPaymentInfos[0].dlrdh.ToString();
            //代理人身份证件类型
          fpSpread1.ActiveSheet.Cells[10, 1].Text = DeferredPaymentInfos[0].dlrsfzjlx.ToString();
            //代理人身份证件号码
          fpSpread1.ActiveSheet.Cells[10, 6].Text = DeferredPaymentInfos[0].dlrsfzjhm.ToString();
            //代理人组织机构代码
          fpSpread1.ActiveSheet.Cells[11, 1].Text = DeferredPaymentInfos[0].dlrzz.ToString();

          //当期合并金额
          fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 5, 1].Text = DeferredPaymentInfos[0].dqhbje.ToString();
            //当期已分支机构汇算清缴金额
          fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 5, 6].Text = DeferredPaymentInfos[0].dqyfzggzzfys.ToString();
            //当期共同核补须分摊的所得税金额
          fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 4, 1].Text = DeferredPaymentInfos[0].dqshbxfzcys.ToString();
            //当期是否跨地区经营汇总汇算清缴企业
          fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 4, 6].Text = DeferredPaymentInfos[0].sfdc.ToString();
            //申请理由
          fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 1].Text = DeferredPaymentInfos[0].sqly.ToString();
          //申请人姓名
          fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 1].Text = DeferredPaymentInfos[0].sqr.ToString();
          // The footer cells are addressed from the bottom of the sheet, RowCount minus 1 to 5.
          // They are written before the detail loop below adds any rows, so they use the row count
          // of the layout as loaded.
          fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 6].Text = DeferredPaymentInfos[0].sqrq.ToString();

          // Entry 0 goes into row 14 of the layout, and AddLineYQJNSK is called before entries 1
          // and 2. Those entries then land in rows 15 and 16. With no declarations the loop is
          // skipped and row 14 keeps what the layout holds.
          for (int i = 0; i < DeferredPaymentDeclarations.Count; i++)
          {
              // The first entry reuses the row already in the layout; an extra row is requested
              // only from the second entry on.
              if (DeferredPaymentDeclarations.Count > 1 && i >= 1)
              {
                  // Called once per extra entry, before row i + 14 is written.
                  AddLineYQJNSK();
              }
              // Column 0 carries two values. The Tag keeps zsuuid for the row without showing it,
              // while the Text shows yjkqx.
              fpSpread1.ActiveSheet.Cells[i + 14, 0].Tag = DeferredPaymentDeclarations[i].zsuuid.ToString(); 
              fpSpread1.ActiveSheet.Cells[i + 14, 0].Text = (DeferredPaymentDeclarations[i].yjkqx ).ToString();
              fpSpread1.ActiveSheet.Cells[i + 14, 1].Text = DeferredPaymentDeclarations[i].xh.ToString();
              fpSpread1.ActiveSheet.Cells[i + 14, 2].Text = DeferredPaymentDeclarations[i].sksx_dm.ToString();
              // Columns 3 and 4 show names instead of codes, because zsxm_dm and zspm_dm are
              // translated through TS_SX_CodeToText. The other columns show the raw values.
              fpSpread1.ActiveSheet.Cells[i + 14, 3].Text = TS_SX_CodeToText.TS_DM_ZSXM(DeferredPaymentDeclarations[i].zsxm_dm.ToString());
              fpSpread1.ActiveSheet.Cells[i + 14, 4].Text = TS_SX_CodeToText.TS_DM_ZSPM(DeferredPaymentDeclarations[i].zspm_dm.ToString());
              fpSpread1.ActiveSheet.Cells[i + 14, 5].Text = DeferredPaymentDeclarations[i].skssqq.ToString();
              fpSpread1.ActiveSheet.Cells[i + 14, 6].Text = DeferredPaymentDeclarations[i].skssqz.ToString(); 
              fpSpread1.ActiveSheet.Cells[i + 14, 7].Text = DeferredPaymentDeclarations[i].jkqx.ToString();
              fpSpread1.ActiveSheet.Cells[i + 14, 8].Text = DeferredPaymentDeclarations[i].ynse.ToString();
              // Column 9 holds yqjnse, the column the total below is summed from.
              fpSpread1.ActiveSheet.Cells[i + 14, 9].Text = DeferredPaymentDeclarations[i].yqjnse.ToString();
              fpSpread1.ActiveSheet.Cells[i + 14, 10].Text = DeferredPaymentDeclarations[i].yqjnqx.ToString();
          }
          //合计：申请延期缴纳税额之和，与申请表的合计同算
          decimal je = 0.00M;
          // Runs after all detail rows are added and sums column 9 from row 14 to RowCount - 6. If
          // the sheet has 20 rows, only row 14 is summed; with 22 rows, rows 14 to 16 are summed.
          // The bound leaves out the five footer rows addressed above as RowCount - 1 to RowCount
          // - 5.
          for (int i = 14; i <= fpSpread1.ActiveSheet.RowCount - 6; i++)
          {
              // The cell text is parsed back through TS_DataConvert.GetDecimalFromCellText. The
              // total is therefore taken from what the sheet shows, not from the declaration
              // objects.
              je = je + TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 9].Text);
          }
          // The total goes into column 2 of the third row from the bottom, one of the five footer
          // rows.
          fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 2].Text = je.ToString();
        }

        #endregion
        #region 跨区域登记信息
        /// <summary>
        /// Fills the cross-region inspection registration receipt. The taxpayer number and name
        /// come from the logged-in company in PublicInfo.Sys_Comp, not from the application.
        /// Everything else comes from the first entry of CrossRegionApplications,
        /// CrossRegionTaxpayerRegistrations and CrossRegionGoods, and each of these must be
        /// non-empty. No rows are added, so every cell index is fixed.
        /// </summary>
        void FillCrossRegionRegistrationReceipt()
        {
            fpSpread2.ActiveSheet.Cells[0, 0].Text = "跨区域涉税事项报验登记";
            this.Text = "跨区域涉税事项报验登记-查看回执";
            fpSpread2.ActiveSheet.Cells[4, 0].Text = "    尊敬的纳税人，您提交的《跨区域涉税事项报验登记》申请，系统已受理成功，系统确认接受时间：" + SubmitTime + " 感谢您的支持";
            String sheetsPath = Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY\KQYBYDJ", "SSSX_KQYBYDJ_MX.xml");
            fpSpread1.Open(sheetsPath);
            SheetView sheetViewAdd = fpSpread1.Sheets[0];
            // The login company record, not the application record, supplies the identity cells in
            // rows 2 and 3.
            Sys_Comp compInfo = PublicInfo.Sys_Comp; //获得公司登录信息
            fpSpread1.ActiveSheet.Cells[2, 1].Text = compInfo.NSRSBH;       //纳税人识别号
            fpSpread1.ActiveSheet.Cells[3, 1].Text = compInfo.NSRMC;       //纳税人名称
            // Trim removes surrounding spaces from the certificate number before it is shown; the
            // other fields are shown untrimmed.
            fpSpread1.ActiveSheet.Cells[2, 4].Text = CrossRegionApplications[0].wcjyhdssglzmbh.ToString().Trim();   //外出经营活动税收管理证明编号
            // The application date is the date the receipt is opened, formatted yyyy-MM-dd, not a
            // stored submission date.
            fpSpread1.ActiveSheet.Cells[18, 4].Text = DateTime.Now.ToString("yyyy-MM-dd");                //申请日期，取的是操作日期
            fpSpread1.ActiveSheet.Cells[3, 4].Text = CrossRegionApplications[0].jbr.ToString();                     //经办人
            fpSpread1.ActiveSheet.Cells[4, 1].Text = CrossRegionApplications[0].jbrzj.ToString();                     //经办人证件
            fpSpread1.ActiveSheet.Cells[4, 4].Text = CrossRegionApplications[0].jbrsj.ToString();                     //经办人手机号码
            fpSpread1.ActiveSheet.Cells[5, 1].Text = CrossRegionApplications[0].lxr.ToString();                     //联系人
            fpSpread1.ActiveSheet.Cells[5, 4].Text = CrossRegionApplications[0].lxrsj.ToString();                     //联系人手机号码
            fpSpread1.ActiveSheet.Cells[6, 1].Text = CrossRegionApplications[0].lxdh.ToString();                     //联系电话
            fpSpread1.ActiveSheet.Cells[6, 4].Text = CrossRegionApplications[0].swdjd.ToString();                     //主管税务所
            fpSpread1.ActiveSheet.Cells[7, 1].Text = CrossRegionApplications[0].wcjyd.ToString();                     //外出经地
            fpSpread1.ActiveSheet.Cells[7, 4].Text = CrossRegionApplications[0].qysdsgljgbz_mc.ToString();         //企业所得税管理机关
            // The registration type code is read from CrossRegionTaxpayerRegistrations, unlike the
            // cells around it. TS_DM_DJZCLX turns the code into its name.
            fpSpread1.ActiveSheet.Cells[8, 1].Text = TS_SX_CodeToText.TS_DM_DJZCLX(CrossRegionTaxpayerRegistrations[0].djzclxdm.ToString());//注册类型
            fpSpread1.ActiveSheet.Cells[8, 4].Text = CrossRegionApplications[0].jyfsdmjhmc.ToString();                 //经营方式大类
            // The main industry code wcjyzhydm is looked up through TS_BB_DM_HYDMMX.GetModel, and
            // the MC name of the returned model is shown.
            fpSpread1.ActiveSheet.Cells[9, 1].Text = new BLL.TS_BB_DM_HYDMMX().GetModel(CrossRegionApplications[0].wcjyzhydm.ToString()).MC.ToString();//外出主营行业代码及名称
            fpSpread1.ActiveSheet.Cells[12, 1].Text = CrossRegionApplications[0].htdfnsrsbh.ToString();                 //合同签订方识别号
            fpSpread1.ActiveSheet.Cells[12, 4].Text = CrossRegionApplications[0].htdfnsrmc.ToString();                 //合同签订方名称
            //外出经营项目
            fpSpread1.ActiveSheet.Cells[15, 0].Text = CrossRegionGoods[0].wcjyhwmc.ToString();                   //外出经营活动涉及货物劳务项目
            // Row 15 holds only the first goods entry, however many entries CrossRegionGoods
            // contains.
            fpSpread1.ActiveSheet.Cells[15, 1].Text = CrossRegionGoods[0].htbh.ToString();                   //合同编号
            fpSpread1.ActiveSheet.Cells[15, 2].Text = CrossRegionGoods[0].wcjyhwyxqxq.ToString();                   //有效起
            fpSpread1.ActiveSheet.Cells[15, 3].Text = CrossRegionGoods[0].wcjyhwyxqxz.ToString();                   //有效止
            fpSpread1.ActiveSheet.Cells[15, 4].Text = CrossRegionGoods[0].wcjyhwzz.ToString();//总价

            //证明有效期起
            fpSpread1.ActiveSheet.Cells[17, 1].Text = CrossRegionApplications[0].zmyxqxq.ToString();
            //证明有效期止
            fpSpread1.ActiveSheet.Cells[17, 4].Text = CrossRegionApplications[0].zmyxqxz.ToString();
            //外出经营日期
            fpSpread1.ActiveSheet.Cells[18, 1].Text = CrossRegionApplications[0].wszzrq.ToString();
            //申请日期
            fpSpread1.ActiveSheet.Cells[18, 4].Text = DateTime.Now.ToString("yyyy-MM-dd");

            //相关人员信息
            fpSpread1.ActiveSheet.Cells[10, 1].Text = CrossRegionApplications[0].wcjydxzqhmc;   //行政区划
            // These fields are assigned without ToString, so they have to be strings already.
            fpSpread1.ActiveSheet.Cells[10, 4].Text = CrossRegionApplications[0].jdxzmc; //街道乡镇
            fpSpread1.ActiveSheet.Cells[19, 1].Text = CrossRegionApplications[0].bsrxm; //办税人姓名
            fpSpread1.ActiveSheet.Cells[19, 4].Text = CrossRegionApplications[0].ls_lxdh;//办税人联系电话

            // Written last although it sits above the goods row. The order of cell writes here has
            // no effect, because this method adds no rows.
            fpSpread1.ActiveSheet.Cells[9, 4].Text = CrossRegionApplications[0].lsgx;   //与法人关系
        }
        #endregion

        #region 跨区域涉税事项报告
        //跨区域涉税申请
        void FillCrossRegionReportReceipt()
        {
            // Fills the cross-region report application receipt from CrossRegionNotices[0], with
            // one row per CrossRegionContracts entry starting at row 10. The footer cells are
            // addressed from RowCount and are written before the contract loop adds any rows.
            fpSpread2.ActiveSheet.Cells[0, 0].Text = "跨区域涉税事项报告申请表";
            this.Text = "跨区域涉税事项报告申请表-查看回执";
            fpSpread2.ActiveSheet.Cells[4, 0].Text = "    尊敬的纳税人，您提交的《跨区域涉税事项报告申请表》申请，系统已受理成功，系统确认接受时间：" + SubmitTime + " 感谢您的支持";
            String sheetsPath = Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY\KQY", "SSSX_KQY_MX.xml");
            fpSpread1.Open(sheetsPath);

            //申报基本信息
            //纳税人识别号
            fpSpread1.ActiveSheet.Cells[1, 6].Text = CrossRegionNotices[0].nsrsbh.ToString();
            //纳税人名称
            fpSpread1.ActiveSheet.Cells[1, 1].Text = CrossRegionNotices[0].nsrmc.ToString();
            //跨区域涉税事项编号
            fpSpread1.ActiveSheet.Cells[2, 1].Text = CrossRegionNotices[0].kqysssxbh.ToString();
            //经办人
            fpSpread1.ActiveSheet.Cells[3, 1].Text = CrossRegionNotices[0].jbr.ToString();
            //手机号码
            fpSpread1.ActiveSheet.Cells[3, 3].Text = CrossRegionNotices[0].jbr_sj.ToString();
            //经办人身份证
            fpSpread1.ActiveSheet.Cells[3, 6].Text = CrossRegionNotices[0].jbr_zj.ToString();
            //联系人
            fpSpread1.ActiveSheet.Cells[4, 1].Text = CrossRegionNotices[0].lxr.ToString();
            //固定电话
            fpSpread1.ActiveSheet.Cells[4, 3].Text = CrossRegionNotices[0].lxdh.ToString();
            //联系人手机
            fpSpread1.ActiveSheet.Cells[4, 6].Text = CrossRegionNotices[0].lxdh_sj.ToString();
            //外出经营地
            fpSpread1.ActiveSheet.Cells[5, 1].Text = CrossRegionNotices[0].wcjydz.ToString();
            //街道乡政
            fpSpread1.ActiveSheet.Cells[5, 6].Text = (CrossRegionNotices[0].jdxz).ToString();
            //经营方式大类
            fpSpread1.ActiveSheet.Cells[7, 1].Text = (CrossRegionNotices[0].jyfs_name).ToString();
            //国地税
            if (CrossRegionNotices[0].qysds.ToString() == "1")
            {
                // qysds is compared as text: "1" shows 国税 and "2" shows 地税.
                fpSpread1.ActiveSheet.Cells[7, 6].Text = "国税";
            }
            else if (CrossRegionNotices[0].qysds.ToString() == "2")
            {
                fpSpread1.ActiveSheet.Cells[7, 6].Text = "地税";
            }
            else
            {
                // Every value of qysds other than "1" or "2" ends up here.
                fpSpread1.ActiveSheet.Cells[7, 6].Text = "无企业所得";
            } 
            //合同金额
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 2].Text = (CrossRegionNotices[0].htje).ToString();
            //合同方企业名称
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 2].Text = (CrossRegionNotices[0].htfqymc).ToString();
            //合同方纳税人识别号
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 6].Text = (CrossRegionNotices[0].htfnsrsbh).ToString();

            //申请人
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 2].Text = (CrossRegionNotices[0].sqr).ToString();
            //申请日期
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 6].Text = (CrossRegionNotices[0].sqrq).ToString();
            SheetView sheetViewAdd = fpSpread1.ActiveSheet;

            //申报外出经营信息
            for (int i = 0; i < CrossRegionContracts.Count; i++)
            {
                // Entry 0 uses row 10, and AddLinewcjy is called before each later entry, so two
                // contracts fill rows 10 and 11. Only columns 0, 2, 4, 6 and 7 are written.
                if (CrossRegionContracts.Count > 1 && i >= 1)
                {
                    AddLinewcjy();
                }
                //合同名称
                fpSpread1.ActiveSheet.Cells[i + 10, 0].Text = CrossRegionContracts[i].htmc.ToString();
                //合同编号
                fpSpread1.ActiveSheet.Cells[i + 10, 2].Text = CrossRegionContracts[i].htbh.ToString();
                //有效期起
                fpSpread1.ActiveSheet.Cells[i + 10, 4].Text = CrossRegionContracts[i].yxqq.ToString();
                //有效期止
                fpSpread1.ActiveSheet.Cells[i + 10, 6].Text = CrossRegionContracts[i].yxqz.ToString();
                //金额
                fpSpread1.ActiveSheet.Cells[i + 10, 7].Text = CrossRegionContracts[i].htje.ToString();
            }
        }

        #endregion
        #region 外出经营信息缴销
        /// <summary>
        /// Fills the cross-region cancellation receipt in two detail blocks. Goods rows start at
        /// row 4, and after location_wcjy_hx the invoice rows start one row below cj_count. Header
        /// values come from CrossRegionCancelInfos[0]. The footer is written last, after both
        /// blocks have added their rows, counting from the bottom of the sheet.
        /// </summary>
        void FillCrossRegionCancelReceipt()
        {
            fpSpread2.ActiveSheet.Cells[0, 0].Text = "跨区域涉税事项报验缴销申请";
            this.Text = "跨区域涉税事项报验缴销申请-查看回执";
            fpSpread2.ActiveSheet.Cells[4, 0].Text = "    尊敬的纳税人，您提交的《跨区域涉税事项报验缴销申请》申请，系统已受理成功，系统确认接受时间：" + SubmitTime + " 感谢您的支持";
            String sheetsPath = Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY\KQY", "SSSX_KQY_HX_MX.xml");
            // This layout file sits in the same folder as the report receipt's layout.
            fpSpread1.Open(sheetsPath);

            //纳税人识别号
            fpSpread1.ActiveSheet.Cells[1, 1].Text = CrossRegionCancelInfos[0].nsrsbh.ToString();
            //纳税人名称
            fpSpread1.ActiveSheet.Cells[2, 1].Text = CrossRegionCancelInfos[0].nsrmc.ToString();

            SheetView sheetViewAdd = fpSpread1.ActiveSheet;
           //货物劳务信息 
            for (int i = 0; i < CrossRegionCancelGoods.Count; i++)
            {
                // For three goods entries, entry 0 fills row 4, and AddLinewcjy_hx runs before
                // entries 1 and 2, which fill rows 5 and 6.
                if (CrossRegionCancelGoods.Count > 1 && i >= 1)
                {
                    AddLinewcjy_hx();
                }
                fpSpread1.ActiveSheet.Cells[i + 4, 1].Text = CrossRegionCancelGoods[i].mc.ToString();
                fpSpread1.ActiveSheet.Cells[i + 4, 2].Text = CrossRegionCancelGoods[i].zsxm.ToString();
                fpSpread1.ActiveSheet.Cells[i + 4, 3].Text = CrossRegionCancelGoods[i].sl.ToString();
                //预缴金额
                fpSpread1.ActiveSheet.Cells[i + 4, 4].Text = CrossRegionCancelGoods[i].yjje.ToString();
                fpSpread1.ActiveSheet.Cells[i + 4, 5].Text = CrossRegionCancelGoods[i].sjht.ToString();
                fpSpread1.ActiveSheet.Cells[i + 4, 6].Text = CrossRegionCancelGoods[i].zkje.ToString();
                fpSpread1.ActiveSheet.Cells[i + 4, 7].Text = CrossRegionCancelGoods[i].dkje.ToString();
                fpSpread1.ActiveSheet.Cells[i + 4, 8].Text = CrossRegionCancelGoods[i].ybtje.ToString();
              
            }
            // Runs after the last goods row is in place and before any invoice row is written. The
            // invoice loop reads cj_count, so this call's place between the two loops decides
            // where the invoice block starts.
            location_wcjy_hx();
            for (int i = 0; i < CrossRegionCancelInvoices.Count; i++)
            {
                if (CrossRegionCancelInvoices.Count > 1 && i >= 1)
                {
                    AddLinewcjy_hx1();
                }
                // Invoice rows are offset by cj_count + 1. If cj_count is 8, the first invoice
                // goes to row 9, and the second goes to row 10 after AddLinewcjy_hx1 has run.
                fpSpread1.ActiveSheet.Cells[i + cj_count + 1, 1].Text = CrossRegionCancelInvoices[i].pzzl.ToString();
                fpSpread1.ActiveSheet.Cells[i + cj_count + 1, 2].Text = CrossRegionCancelInvoices[i].pzzg.ToString();
                fpSpread1.ActiveSheet.Cells[i + cj_count + 1, 3].Text = CrossRegionCancelInvoices[i].pzhm.ToString();
                fpSpread1.ActiveSheet.Cells[i + cj_count + 1, 4].Text = CrossRegionCancelInvoices[i].sphm.ToString();
                fpSpread1.ActiveSheet.Cells[i + cj_count + 1, 5].Text = CrossRegionCancelInvoices[i].zsxm.ToString();
                fpSpread1.ActiveSheet.Cells[i + cj_count + 1, 6].Text = CrossRegionCancelInvoices[i].zspm.ToString();
                fpSpread1.ActiveSheet.Cells[i + cj_count + 1, 7].Text = CrossRegionCancelInvoices[i].se.ToString();
            }
            //税务机关
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount-3, 1].Text = CrossRegionCancelInfos[0].wcjydswjg.ToString();
            //办税人
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 4].Text = CrossRegionCancelInfos[0].wcjydbsry.ToString();
            //证明编号
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 1].Text = CrossRegionCancelInfos[0].wcjyzmbh.ToString();
            //申请事由
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 1].Text = CrossRegionCancelInfos[0].sqsy.ToString();
        }


        #endregion
        #region 实名采集
        /// <summary>
        /// Fills the real-name collection receipt from the single RealNameInfo object and the
        /// logged-in company record. No rows are added, so every cell index is fixed. The layout is
        /// opened before fpSpread2 is set here, which has no effect on the result because the two
        /// sheets are separate controls.
        /// </summary>
        void FillRealNameReceipt()
        {
            String sheetsPath = Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY\SMRZ", "SMRZ_XXCJ_MX.xml");
            fpSpread1.Open(sheetsPath);
            fpSpread2.ActiveSheet.Cells[0, 0].Text = "实名采集";
            this.Text = "实名采集-查看回执";
            fpSpread2.ActiveSheet.Cells[4, 0].Text = "    尊敬的纳税人，您提交的《实名认证采集》申请，系统已受理成功，系统确认接受时间：" + SubmitTime + " 感谢您的支持";
            Sys_Comp sys_comp = PublicInfo.Sys_Comp; //获取企业基本信息
            //采集人员基本信息开始
            fpSpread1.ActiveSheet.Cells[2, 1].Text = RealNameInfo.XM;
            fpSpread1.ActiveSheet.Cells[2, 3].Text = RealNameInfo.SFLXMC;
            // The identity type, the company status, the registration type and the industry are
            // stored as codes and translated to names. The person's name, identity type name,
            // document number and phone are shown as stored.
            fpSpread1.ActiveSheet.Cells[3, 1].Text = TS_SX_CodeToText.TS_DM_SFZJLX(RealNameInfo.ZJLX);
            fpSpread1.ActiveSheet.Cells[3, 3].Text = RealNameInfo.ZJHM;
            fpSpread1.ActiveSheet.Cells[3, 5].Text = RealNameInfo.LXDH;
            //采集人员基本信息结束
            //企业基本信息开始
            fpSpread1.ActiveSheet.Cells[5, 1].Text = sys_comp.NSRSBH;
            fpSpread1.ActiveSheet.Cells[5, 3].Text = sys_comp.NSRMC;
            fpSpread1.ActiveSheet.Cells[5, 5].Text = TS_SX_CodeToText.TS_DM_NSRZT(sys_comp.G3_nsrztDm);
            // The company's industry code HYDM is resolved through TS_BB_DM_HYDMMX.GetModel, and
            // the MC name is shown.
            fpSpread1.ActiveSheet.Cells[7, 1].Text = new BLL.TS_BB_DM_HYDMMX().GetModel(sys_comp.HYDM).MC.ToString();
            fpSpread1.ActiveSheet.Cells[7, 3].Text = TS_SX_CodeToText.TS_DM_DJZCLX(sys_comp.G3_djzclxDm);
            fpSpread1.ActiveSheet.Cells[7, 5].Text = sys_comp.G3_djrq;
            fpSpread1.ActiveSheet.Cells[8, 1].Text = sys_comp.G3_Zcdz;
            fpSpread1.ActiveSheet.Cells[9, 1].Text = sys_comp.G3_scjydz;
        }
        #endregion
        #region 跨区延期
        /// <summary>
        /// Fills the cross-region extension receipt from ExtensionBasicInfos[0] and
        /// ExtensionGoods[0], with the taxpayer number and name taken from the logged-in company.
        /// All values are assigned as strings without ToString. A single goods row at row 7 is
        /// filled, however many ExtensionGoods entries exist.
        /// </summary>
        void FillCrossRegionExtensionReceipt() 
        {
            fpSpread2.ActiveSheet.Cells[0, 0].Text = "跨区域涉税事项延期";
            this.Text = "跨区域涉税事项延期-查看回执";
            fpSpread2.ActiveSheet.Cells[4, 0].Text = "    尊敬的纳税人，您提交的《跨区域涉税事项延期》申请，系统已受理成功，系统确认接受时间：" + SubmitTime + " 感谢您的支持";
            String sheetsPath = Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY\KQYYQBG", "SSSX_KQYYQBG.xml");
            fpSpread1.Open(sheetsPath);
            SheetView sheetViewAdd = fpSpread1.Sheets[0];
            Sys_Comp sys_comp = PublicInfo.Sys_Comp; //获取企业基本信息
            fpSpread1.ActiveSheet.Cells[2, 1].Text = sys_comp.NSRSBH;
            fpSpread1.ActiveSheet.Cells[2, 4].Text = sys_comp.NSRMC;
            fpSpread1.ActiveSheet.Cells[3, 1].Text = ExtensionBasicInfos[0].wcjyzmuuid;
            fpSpread1.ActiveSheet.Cells[3, 4].Text = ExtensionBasicInfos[0].wcjydxzqhszMc;
            fpSpread1.ActiveSheet.Cells[4, 1].Text = ExtensionBasicInfos[0].jdxzMc;
            fpSpread1.ActiveSheet.Cells[4, 4].Text = ExtensionBasicInfos[0].wcjyd;
            fpSpread1.ActiveSheet.Cells[9, 1].Text = ExtensionBasicInfos[0].htdfnsrsbh;
            fpSpread1.ActiveSheet.Cells[9, 4].Text = ExtensionBasicInfos[0].htdfnsrmc;

            fpSpread1.ActiveSheet.Cells[10, 1].Text = ExtensionBasicInfos[0].zmyxqxq;
            fpSpread1.ActiveSheet.Cells[10, 4].Text = ExtensionBasicInfos[0].zmyxqxz;
            fpSpread1.ActiveSheet.Cells[7, 0].Text = ExtensionGoods[0].wcjyhwmc;
            fpSpread1.ActiveSheet.Cells[7, 1].Text = ExtensionGoods[0].htbh;
            fpSpread1.ActiveSheet.Cells[7, 2].Text = ExtensionGoods[0].wcjyhwyxqxq;
            fpSpread1.ActiveSheet.Cells[7, 3].Text = ExtensionGoods[0].wcjyhwyxqxz;
            fpSpread1.ActiveSheet.Cells[7, 4].Text = ExtensionGoods[0].wcjyhwzz;
            // Column 5 of the goods row shows zxyxqxz, which comes from the basic info, not from
            // the goods entry.
            fpSpread1.ActiveSheet.Cells[7, 5].Text = ExtensionBasicInfos[0].zxyxqxz;
        }
        #endregion
        #region 发票缴销
        /// <summary>
        /// Fills the invoice cancellation receipt. The header comes from InvoiceCancelHeaders[0],
        /// summary items fill rows from row 7, and after location_fpjx the detail rows start two
        /// rows below cj_count. No footer is written, so no cell depends on the final row count.
        /// </summary>
        void FillInvoiceCancelReceipt() {
            fpSpread2.ActiveSheet.Cells[0, 0].Text = "发票缴销申请";
            this.Text = "发票缴销申请-查看回执";
            fpSpread2.ActiveSheet.Cells[4, 0].Text = "    尊敬的纳税人，您提交的《发票缴销》申请，系统已受理成功，系统确认接受时间：" + SubmitTime + " 感谢您的支持";
            String sheetsPath = Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY\FP", "SSSX_PFJX_MX.xml");
            fpSpread1.Open(sheetsPath);

            //纳税人识别号
            fpSpread1.ActiveSheet.Cells[1, 3].Text = InvoiceCancelHeaders[0].nsrsbh.ToString();
            fpSpread1.ActiveSheet.Cells[1, 9].Text = InvoiceCancelHeaders[0].nsrmc.ToString();
            fpSpread1.ActiveSheet.Cells[2, 3].Text = InvoiceCancelHeaders[0].sqr.ToString();
            fpSpread1.ActiveSheet.Cells[2, 9].Text = InvoiceCancelHeaders[0].sqrq.ToString();
            fpSpread1.ActiveSheet.Cells[3, 3].Text = InvoiceCancelHeaders[0].zjlx.ToString();
            fpSpread1.ActiveSheet.Cells[3, 9].Text = InvoiceCancelHeaders[0].zjhm.ToString();
            fpSpread1.ActiveSheet.Cells[4, 3].Text = InvoiceCancelHeaders[0].jxyy.ToString();

            SheetView sheetViewAdd = fpSpread1.ActiveSheet;
            for (int i = 0; i < InvoiceCancelItems.Count; i++)
            {
                // With two items, item 0 fills row 7, AddLineFPJX runs once, and item 1 fills row
                // 8. With no items, row 7 keeps the layout's contents and location_fpjx still
                // runs.
                if (InvoiceCancelItems.Count > 1 && i >= 1)
                {
                    AddLineFPJX();
                }
                fpSpread1.ActiveSheet.Cells[i + 7, 0].Text = InvoiceCancelItems[i].xh.ToString();
                fpSpread1.ActiveSheet.Cells[i + 7, 1].Text = InvoiceCancelItems[i].fpzlDm.ToString();
                fpSpread1.ActiveSheet.Cells[i + 7, 3].Text = InvoiceCancelItems[i].fpzlmc.ToString();
                fpSpread1.ActiveSheet.Cells[i + 7, 4].Text = InvoiceCancelItems[i].fpDm.ToString();
                fpSpread1.ActiveSheet.Cells[i + 7, 5].Text = InvoiceCancelItems[i].fpdmmc.ToString();
                // The unit column always shows 份 next to the count fs. Columns 2 and 6 of this
                // block are never written.
                fpSpread1.ActiveSheet.Cells[i + 7, 7].Text = "份";
                fpSpread1.ActiveSheet.Cells[i + 7, 8].Text = InvoiceCancelItems[i].fs.ToString();
                fpSpread1.ActiveSheet.Cells[i + 7, 9].Text = InvoiceCancelItems[i].fpqshm.ToString();
                fpSpread1.ActiveSheet.Cells[i + 7, 10].Text = InvoiceCancelItems[i].fpzzhm.ToString();
            }
            // Placed between the two loops, so it runs only after every item row exists. The
            // detail loop then offsets its rows from cj_count, the same field the cancellation
            // receipt uses.
            location_fpjx();
            for (int i = 0; i < InvoiceCancelDetails.Count; i++) 
            {
                if (InvoiceCancelDetails.Count > 1 && i >= 1)
                {
                    AddLineFPJX1();
                }
                // Detail rows start at cj_count + 2, one row further down than the invoice block
                // of the cancellation receipt. With cj_count at 12, the details fill rows 14, 15
                // and onward, and AddLineFPJX1 runs before each detail after the first.
                fpSpread1.ActiveSheet.Cells[i + cj_count+2, 0].Text = InvoiceCancelDetails[i].xh.ToString();
                fpSpread1.ActiveSheet.Cells[i + cj_count + 2, 1].Text = InvoiceCancelDetails[i].xz.ToString();
                fpSpread1.ActiveSheet.Cells[i + cj_count + 2, 2].Text = InvoiceCancelDetails[i].jxdx_mc.ToString();
                fpSpread1.ActiveSheet.Cells[i + cj_count + 2, 3].Text = InvoiceCancelDetails[i].fpzlmc.ToString();
                fpSpread1.ActiveSheet.Cells[i + cj_count + 2, 4].Text = InvoiceCancelDetails[i].fpDm.ToString();
                fpSpread1.ActiveSheet.Cells[i + cj_count + 2, 5].Text = InvoiceCancelDetails[i].fpdmmc.ToString();
                fpSpread1.ActiveSheet.Cells[i + cj_count + 2, 6].Text = InvoiceCancelDetails[i].jxzl_mc.ToString();
                fpSpread1.ActiveSheet.Cells[i + cj_count + 2, 7].Text = "份";
                fpSpread1.ActiveSheet.Cells[i + cj_count + 2, 8].Text = InvoiceCancelDetails[i].fs.ToString();
                fpSpread1.ActiveSheet.Cells[i + cj_count + 2, 9].Text = InvoiceCancelDetails[i].fpqshm.ToString();
                fpSpread1.ActiveSheet.Cells[i + cj_count + 2, 10].Text = InvoiceCancelDetails[i].fpzzhm.ToString();
            }
        }
        #endregion

    }
}
