/*
 * Fills a receipt window for one of several tax filings. When the window is first shown, the
 * handler stamps the acceptance time and uses the receipt type set from outside to pick one fill
 * method. The fill methods here write a title and an acceptance notice into the second grid. They
 * then either load a confirmation-form template into the first grid and copy the submitted records
 * into its cells, or, for the overdue-declaration receipt, put the caller's sheet sv in place.
 * When there are more items than a template's single sample row, rows are added with
 * InsertItemRow, which inserts a blank row formatted like the one above it. Later positions are
 * found again by counting back from the sheet's end or by searching for a label cell. The locator
 * helpers store the row they find in cj_count or cj_count1, so each add-line helper that reads
 * those fields needs a locator call first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxManagement.ClassLib;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_Public_HZ : Form
    {
        /// <summary>
        /// 回执类型：由打开回执的窗体设置，决定显示哪一张回执
        /// </summary>
        public string ls_lx = "";

        public List<SW_SX_QYSDSQSBA> LiquidationFilingRecords;
        public List<SW_SX_RKJMTDS> ReductionHeaders;
        public List<SW_SX_RKJMTDS_MX> ReductionItems;
        public List<SW_SX_KJSKDJ> WithholdingRegHeaders;
        public List<SW_SX_KJSKDJ_MX> WithholdingRegItems;
        public List<SW_SX_SWSWSBG> FirmChangeHeaders;
        public List<SW_SX_SWSWSBG_MX> FirmChangeItems;

        /// <summary>
        /// 系统确认接受时间：回执显示时取当前时间
        /// </summary>
        private string SubmitTime = "";

        //第二部分明细的定位行
        private int cj_count = 0;
        /// <summary>
        /// Set only by location_swsw1 and read by AddLineswsw, kept apart from cj_count so the two
        /// searches do not overwrite each other.
        /// </summary>
        private int cj_count1 = 0;

        public frmSX_Public_HZ()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 按回执类型填写回执
        /// </summary>
        private void frmSX_Public_HZ_Shown(object sender, EventArgs e)
        {
            // Taken once per Shown event in yyyy-MM-dd HH:mm:ss form, so every notice written
            // below carries the moment the window appeared.
            SubmitTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            switch (ls_lx)
            {
                case "Jmsbn":
                    ShowReliefFilingReceipt();
                    break;
                case "ZZSYBNSRZGDJ":
                    ShowGeneralTaxpayerReceipt();
                    break;
                case "Zxdj":
                    ShowCancelRegReceipt();
                    break;
                case "YQJNSK":
                    FillDeferredPaymentReceipt();
                    break;
                case "KQYBYDJ":
                    FillCrossRegionRegistrationReceipt();
                    break;
                case "Kqysq":
                    FillCrossRegionReportReceipt();
                    break;
                case "SMRZ":
                    FillRealNameReceipt();
                    break;
                case "Fpjx":
                    FillInvoiceCancelReceipt();
                    break;
                case "Fpgs":
                    FillLostInvoiceReceipt();
                    break;
                case "RKJMTDS":
                    FillReductionReceipt();
                    break;
                case "Kjhzfp":
                    FillRedInvoiceReceipt();
                    break;
                case "Swswdj":
                    FillFirmRegistrationReceipt();
                    break;
                case "YQSB":
                    FillOverdueDeclarationReceipt();
                    break;
                case "Ckzhb":
                    FillDepositAccountReceipt();
                    break;
                case "Fydj":
                    FillReopenReceipt();
                    break;
                case "Wbbydj":
                    FillOutboundRegistrationReceipt();
                    break;
                case "Wcjyhdsq":
                    FillOutboundApplicationReceipt();
                    break;
                case "Wcjyhdhx":
                    FillOutboundCancelReceipt();
                    break;
                // Any other value, including the empty initial value, leaves both grids as
                // designed and fills nothing.
                default:
                    break;
            }
        }

        /// <summary>
        /// 延期申报申请：回执显示提交的确认表（调用方把确认表的表页放在sv）
        /// </summary>
        private void FillOverdueDeclarationReceipt()
        {
            fpSpread2.ActiveSheet.Cells[0, 0].Text = "延期申报申请表";
            this.Text = "延期申报申请表-查看回执";
            fpSpread2.ActiveSheet.Cells[4, 0].Text = "    尊敬的纳税人，您提交的《延期申报申请表》申请，系统已受理成功，系统确认接受时间：" + SubmitTime + " 感谢您的支持";
            // Removing all sheets first leaves sv as the only sheet, so it is the one the grid
            // displays.
            fpSpread1.Sheets.Clear();
            fpSpread1.Sheets.Add(sv);
        }

        /// <summary>
        /// 存款账户账号报告：按确认表的表样逐户填写，第一户在第5行，以后每户在声明行之上增加一行
        /// </summary>
        private void FillDepositAccountReceipt()
        {
            fpSpread2.ActiveSheet.Cells[0, 0].Text = "纳税人存款账户账号报告表";
            this.Text = "纳税人存款账户账号报告表-查看回执";
            fpSpread2.ActiveSheet.Cells[4, 0].Text = "    尊敬的纳税人，您提交的《纳税人存款账户账号报告表》申请，系统已受理成功，系统确认接受时间：" + SubmitTime + " 感谢您的支持";
            // Open replaces the grid's contents with the template, which is why ActiveSheet is
            // read only afterwards; lst_ckzhb must hold at least one record for the [0] reads
            // below.
            fpSpread1.Open(System.IO.Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY\CKZHB", "SSSX_CKZHB.xml"));
            SheetView sheet = fpSpread1.ActiveSheet;
            sheet.Cells[1, 4].Text = lst_ckzhb[0].nsrmc;
            sheet.Cells[2, 4].Text = lst_ckzhb[0].nsrsbh;
            // The footer is written before the loop, but every insert goes above the last row, so
            // this row and its text move down and stay last.
            sheet.Cells[sheet.RowCount - 1, 4].Text = lst_ckzhb[0].jbr;
            sheet.Cells[sheet.RowCount - 1, 14].Text = lst_ckzhb[0].baogrq;
            for (int i = 0; i < lst_ckzhb.Count; i++)
            {
                // The first record uses the template's own row 5. Later records insert above the
                // final row, and the write goes to row i+5, so the template needs exactly one item
                // row sitting directly above its last row; for example, a 7-row template gets its
                // insert at row 6 for i=1.
                if (i > 0)
                    InsertItemRow(sheet.RowCount - 1);
                DepositAccountRecord r = lst_ckzhb[i];
                // The 19 values map in order to columns 0 through 18 of the item row.
                string[] texts = { r.czlx, r.zhxz, r.yhkhdjh, r.xzqh_s, r.xzqh_shi, r.xzqh_q, r.yhhb, r.khyh, r.zhmc, r.zh, r.biz, r.sfsxjskh, r.sfybtszh, r.sfcktszh, r.khrq, r.bgrq, r.zxrq, r.ffrq, r.bz };
                for (int j = 0; j < texts.Length; j++)
                    sheet.Cells[i + 5, j].Text = texts[j];
            }
        }

        /// <summary>
        /// 外埠纳税人经营地报验登记：按确认表的表样填写纳税人、证明和货物（第一条在第11行，以后每条在表尾5行之上增加一行）
        /// </summary>
        private void FillOutboundRegistrationReceipt()
        {
            fpSpread2.ActiveSheet.Cells[0, 0].Text = "外埠纳税人经营地报验登记";
            this.Text = "外埠纳税人经营地报验登记-查看回执";
            fpSpread2.ActiveSheet.Cells[4, 0].Text = "    尊敬的纳税人，您提交的《外埠纳税人经营地报验登记》申请，系统已受理成功，系统确认接受时间：" + SubmitTime + " 感谢您的支持";
            fpSpread1.Open(System.IO.Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY\WBBYDJ", "SSSX_WBBYDJ_MX.xml"));
            SheetView sheet = fpSpread1.ActiveSheet;
            // Both lst_sqbxx and lst_nsrdjxx must hold at least one record, since only their first
            // entries are read.
            OutboundCertificateInfo sq = lst_sqbxx[0];
            sheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH;
            sheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC;
            sheet.Cells[3, 1].Text = lst_nsrdjxx[0].fddbrxm;
            sheet.Cells[3, 3].Text = TS_SX_CodeToText.TS_DM_SFZJLX(lst_nsrdjxx[0].fddbrsfzjlxDm);
            sheet.Cells[3, 5].Text = lst_nsrdjxx[0].fddbrsfzjhm;
            sheet.Cells[4, 1].Text = TS_SX_CodeToText.TS_DM_DJZCLX(lst_nsrdjxx[0].djzclxdm);
            // The industry name is looked up by code and its MC is read directly from the returned
            // model.
            sheet.Cells[4, 3].Text = new BLL.TS_BB_DM_HYDMMX().GetModel(sq.wcjyzhydm).MC;
            sheet.Cells[4, 5].Text = sq.jyfsdmjhmc;
            sheet.Cells[5, 1].Text = sq.swdjd;
            sheet.Cells[5, 5].Text = sq.wcjyd;
            sheet.Cells[6, 1].Text = sq.htdfnsrsbh;
            sheet.Cells[6, 5].Text = sq.htdfnsrmc;
            sheet.Cells[7, 1].Text = sq.lsgx;
            sheet.Cells[7, 5].Text = sq.dszgsws;
            sheet.Cells[8, 1].Text = sq.dszgswj;
            // A null lst_hwxx is treated like an empty list, so the template's sample goods row
            // stays blank.
            for (int i = 0; lst_hwxx != null && i < lst_hwxx.Count; i++)
            {
                if (i > 0)
                    InsertItemRow(sheet.RowCount - 5);
                sheet.Cells[i + 11, 0].Text = lst_hwxx[i].wcjyhwmc;
                sheet.Cells[i + 11, 1].Text = lst_hwxx[i].wcjyhwxsdd;
                sheet.Cells[i + 11, 2].Text = lst_hwxx[i].wcjyhwyxqxq;
                sheet.Cells[i + 11, 4].Text = lst_hwxx[i].wcjyhwyxqxz;
                sheet.Cells[i + 11, 6].Text = lst_hwxx[i].wcjyhwzz;
            }
            // Footer cells are addressed from the end after the loop, so they follow however many
            // goods rows were inserted.
            sheet.Cells[sheet.RowCount - 5, 1].Text = sq.wcjyhtzje;
            sheet.Cells[sheet.RowCount - 4, 1].Text = sq.swdjdswjgyj;
            sheet.Cells[sheet.RowCount - 3, 1].Text = sq.zmyxqxq;
            sheet.Cells[sheet.RowCount - 3, 3].Text = sq.zmyxqxz;
            sheet.Cells[sheet.RowCount - 3, 5].Text = sq.wcjydswjg;
            sheet.Cells[sheet.RowCount - 2, 1].Text = sq.bsrxm;
            sheet.Cells[sheet.RowCount - 2, 3].Text = sq.ls_lxdh;
            sheet.Cells[sheet.RowCount - 2, 5].Text = sq.sqrq;
            sheet.Cells[sheet.RowCount - 1, 1].Text = sq.wcjydswjgyj;
            sheet.Cells[sheet.RowCount - 1, 5].Text = sq.wszzrq;
        }

        /// <summary>
        /// 外出经营活动税收管理证明申请：按确认表的表样填写申请（明细第一条在第9行，以后每条在表尾4行之上增加一行）
        /// </summary>
        private void FillOutboundApplicationReceipt()
        {
            fpSpread2.ActiveSheet.Cells[0, 0].Text = "外出经营活动税收管理证明申请";
            this.Text = "外出经营活动税收管理证明申请-查看回执";
            fpSpread2.ActiveSheet.Cells[4, 0].Text = "    尊敬的纳税人，您提交的《外出经营活动税收管理证明申请》申请，系统已受理成功，系统确认接受时间：" + SubmitTime + " 感谢您的支持";
            fpSpread1.Open(System.IO.Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY\WCJY", "SSSX_WCJYSQ_MX.xml"));
            SheetView sheet = fpSpread1.ActiveSheet;
            TS_WCJYSQ sq = lst_sq[0];
            sheet.Cells[1, 1].Text = sq.nsrmc;
            sheet.Cells[1, 5].Text = sq.nsrsbh;
            sheet.Cells[2, 1].Text = sq.fr;
            sheet.Cells[2, 3].Text = sq.zjlx;
            sheet.Cells[2, 5].Text = sq.zjhm;
            sheet.Cells[3, 1].Text = sq.lxr;
            sheet.Cells[3, 3].Text = sq.lxdh;
            sheet.Cells[3, 5].Text = sq.djzclx;
            sheet.Cells[4, 1].Text = sq.wcjydz;
            sheet.Cells[4, 5].Text = sq.jdxz;
            sheet.Cells[6, 1].Text = sq.jyfs_name;
            sheet.Cells[6, 5].Text = sq.hy;
            // Unlike lst_hwxx above, lst_lw is not checked for null before Count is read.
            for (int i = 0; i < lst_lw.Count; i++)
            {
                if (i > 0)
                    InsertItemRow(sheet.RowCount - 3);
                sheet.Cells[i + 9, 0].Text = lst_lw[i].yslw;
                sheet.Cells[i + 9, 2].Text = lst_lw[i].lwdd;
                // The validity period is shown in one cell as start + "至" + end.
                sheet.Cells[i + 9, 4].Text = lst_lw[i].yxqq + "至" + lst_lw[i].yxqz;
                sheet.Cells[i + 9, 6].Text = lst_lw[i].htje;
            }
            sheet.Cells[sheet.RowCount - 3, 2].Text = sq.htje;
            sheet.Cells[sheet.RowCount - 2, 2].Text = sq.htfqymc;
            sheet.Cells[sheet.RowCount - 2, 5].Text = sq.htfnsrsbh;
            sheet.Cells[sheet.RowCount - 1, 2].Text = sq.sqr;
            sheet.Cells[sheet.RowCount - 1, 5].Text = sq.sqrq;
        }

        /// <summary>
        /// 外出经营活动税收管理证明缴销：按确认表的表样填写货物（第4行起，以后每条在下一行增加）、完税凭证（完税证种类行之下）和表尾3行
        /// </summary>
        private void FillOutboundCancelReceipt()
        {
            fpSpread2.ActiveSheet.Cells[0, 0].Text = "外出经营活动税收管理证明缴销";
            this.Text = "外出经营活动税收管理证明缴销-查看回执";
            fpSpread2.ActiveSheet.Cells[4, 0].Text = "    尊敬的纳税人，您提交的《外出经营活动税收管理证明缴销》申请，系统已受理成功，系统确认接受时间：" + SubmitTime + " 感谢您的支持";
            fpSpread1.Open(System.IO.Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY\WCJY", "SSSX_WCJYHX_MX.xml"));
            SheetView sheet = fpSpread1.ActiveSheet;
            sheet.Cells[1, 1].Text = lst_hx[0].nsrsbh;
            sheet.Cells[2, 1].Text = lst_hx[0].nsrmc;
            for (int i = 0; i < lst_hx_hf.Count; i++)
            {
                // Goods rows start at row 4. For i=1 the insert is at row 5, which takes row 4's
                // format, and the write goes to that same row.
                if (i > 0)
                    InsertItemRow(i + 4);
                TS_WCJYHX_HF hf = lst_hx_hf[i];
                string[] values = { hf.mc, hf.sl, hf.yjje, hf.sjht, hf.zkje, hf.dkje, hf.ybtje };
                for (int c = 0; c < values.Length; c++)
                    sheet.Cells[i + 4, c + 1].Text = values[c];
            }
            // The label is searched only after the goods loop, because each goods insert pushes it
            // down one row; an earlier search would point at a row that has since moved.
            location_wcjy_hx();
            for (int i = 0; i < lst_hx_fp.Count; i++)
            {
                if (i > 0)
                    InsertItemRow(cj_count + i);
                TS_WCJYHX_FP fp = lst_hx_fp[i];
                string[] values = { fp.pzzl, fp.pzzg, fp.pzhm, fp.sphm, fp.zsxm, fp.zspm, fp.se };
                for (int c = 0; c < values.Length; c++)
                    sheet.Cells[cj_count + 1 + i, c + 1].Text = values[c];
            }
            // Lst_hx must hold at least one record; the three footer rows are addressed from the
            // end so they follow the inserts above.
            sheet.Cells[sheet.RowCount - 3, 1].Text = lst_hx[0].wcjydswjg;
            sheet.Cells[sheet.RowCount - 3, 4].Text = lst_hx[0].wcjydbsry;
            sheet.Cells[sheet.RowCount - 2, 1].Text = lst_hx[0].wcjyzmbh;
            sheet.Cells[sheet.RowCount - 1, 1].Text = lst_hx[0].sqsy;
        }

        /// <summary>
        /// 复业登记：按复业确认表的表样填写税务证件、其他税务资料、领回发票三块（各块按标题行定位，第一条填表样行，以后每条在块末增加一行）和申请人
        /// </summary>
        private void FillReopenReceipt()
        {
            fpSpread2.ActiveSheet.Cells[0, 0].Text = "复业登记申请表";
            this.Text = "复业登记申请表-查看回执";
            fpSpread2.ActiveSheet.Cells[4, 0].Text = "    尊敬的纳税人，您提交的《复业登记申请表》申请，系统已受理成功，系统确认接受时间：" + SubmitTime + " 感谢您的支持";
            fpSpread1.Open(System.IO.Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY\FYDJ", "SSSX_FYDJ_MX.xml"));
            SheetView sheet = fpSpread1.ActiveSheet;
            for (int i = 0; lst_fydj_swzj != null && i < lst_fydj_swzj.Count; i++)
            {
                // RowBelow is searched again for each item. Within a block the label stays put
                // because inserts go below it, but earlier blocks' inserts have pushed later
                // labels down, and a fresh search finds their current rows.
                int row = RowBelow("税务登记种类") + i;
                if (i > 0)
                    InsertItemRow(row);
                sheet.Cells[row, 0].Text = TS_SX_CodeToText.TS_DM_TYDJ_SWDJZL(lst_fydj_swzj[i].swzjzlDm);
                sheet.Cells[row, 3].Text = lst_fydj_swzj[i].swzjhm;
            }
            for (int i = 0; lst_fydj_qtzl != null && i < lst_fydj_qtzl.Count; i++)
            {
                int row = RowBelow("其他税务资料名称") + i;
                if (i > 0)
                    InsertItemRow(row);
                sheet.Cells[row, 0].Text = lst_fydj_qtzl[i].jcqtswzlmc;
                sheet.Cells[row, 3].Text = lst_fydj_qtzl[i].jcqtswzlsl;
            }
            for (int i = 0; lst_fydj_fpxx != null && i < lst_fydj_fpxx.Count; i++)
            {
                int row = RowBelow("发票种类") + i;
                if (i > 0)
                    InsertItemRow(row);
                sheet.Cells[row, 0].Text = TS_SX_CodeToText.TS_DM_TYDJ_FPZLDM(lst_fydj_fpxx[i].jhfpzlDm);
                // The unit column always gets the fixed text "份"; the remaining columns come from
                // the record.
                sheet.Cells[row, 1].Text = "份";
                sheet.Cells[row, 2].Text = lst_fydj_fpxx[i].fpDm;
                sheet.Cells[row, 3].Text = lst_fydj_fpxx[i].fpqshm;
                sheet.Cells[row, 4].Text = lst_fydj_fpxx[i].fpzzhm;
                sheet.Cells[row, 5].Text = lst_fydj_fpxx[i].fpsl;
            }
            // Header rows 1 to 3 sit above every item block, so the inserts earlier do not move
            // them; without a basic-info record they stay as in the template.
            if (lst_fydj_jbxx != null && lst_fydj_jbxx.Count > 0)
            {
                sheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH;
                sheet.Cells[1, 4].Text = PublicInfo.Sys_Comp.NSRMC;
                sheet.Cells[2, 1].Text = lst_fydj_jbxx[0].bgrq;
                sheet.Cells[2, 4].Text = lst_fydj_jbxx[0].fyrq;
                sheet.Cells[3, 1].Text = lst_fydj_jbxx[0].hztyqxq;
                sheet.Cells[3, 4].Text = lst_fydj_jbxx[0].hztyqxz;
            }
        }

        /// <summary>
        /// 第一列为label的行的下一行（找不到时为0）
        /// </summary>
        private int RowBelow(string label)
        {
            SheetView sheet = fpSpread1.ActiveSheet;
            // Searches from the top and compares column 0 for exact text, so the first matching
            // row wins.
            for (int i = 0; i < sheet.RowCount; i++)
                if (sheet.Cells[i, 0].Text == label)
                    return i + 1;
            // With no match the result is 0, so a caller's row becomes simply its loop index.
            return 0;
        }

        /// <summary>
        /// 在row处插入一行明细，格式取自上一行，文字清空
        /// </summary>
        private void InsertItemRow(int row)
        {
            SheetView objSheet = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();
            objSheet.AddRows(row, 1);
            // Copies the row above into the new row and then clears every cell's text, so the new
            // row keeps only that row's formatting.
            objSheet.CopyRange(row - 1, 0, row, 0, 1, objSheet.ColumnCount, false);
            for (int i = 0; i <= objSheet.ColumnCount - 1; i++)
            {
                objSheet.Cells[row, i].Text = "";
            }
        }

        //减免税备案明细：表尾3行之上
        private void AddLine_Jmsbn()
        {
            // Inserts above the last three rows, with formatting taken from the row just above.
            InsertItemRow(fpSpread1.ActiveSheet.RowCount - 3);
        }

        //注销登记：税务证件在表尾4行之上，其他税务资料在表尾1行之上（与注销登记确认表同一表样）
        private void Add_Lin_ZXDJ(string s)
        {
            SheetView cur_sheet = fpSpread1.ActiveSheet;
            // Only these two exact strings do anything; any other value leaves the sheet
            // unchanged.
            if (s == "税务证件")
            {
                InsertItemRow(cur_sheet.RowCount - 4);
                return;
            }
            if (s == "其他税务资料")
            {
                InsertItemRow(cur_sheet.RowCount - 1);
            }
        }

        //合并分立：在倒数第li_rows行（该部分最后一行）处增加一行，该行内容下移后清空
        private void AddLine_Nsrbhfl(int li_rows)
        {
            // Li_rows counts from the end. For example, li_rows=3 on a 20-row sheet inserts at row
            // 17.
            InsertRowAt(fpSpread1.ActiveSheet.RowCount - li_rows);
        }

        //财务会计制度备案：在li_row行（该部分最后一行）处增加一行，该行内容下移后清空
        private void Add_Cwkjzdba_Lin(int li_row)
        {
            InsertRowAt(li_row);
        }

        /// <summary>
        /// 在row处插入一行，原row行（已填写的最后一行）的内容复制到新行，下移的原行文字清空
        /// </summary>
        private void InsertRowAt(int row)
        {
            SheetView objSheet = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();
            objSheet.AddRows(row, 1);
            // Trace with row=7: AddRows puts a blank at 7 and moves the old row to 8, the copy
            // brings 8 back into 7, and clearing 8 leaves the content at 7 with a blank line after
            // it.
            objSheet.CopyRange(row + 1, 0, row, 0, 1, objSheet.ColumnCount, false);
            for (int i = 0; i <= objSheet.ColumnCount - 1; i++)
            {
                objSheet.Cells[row + 1, i].Text = "";
            }
        }

        //延期缴纳税款明细：表尾5行之上
        private void AddLineYQJNSK()
        {
            InsertItemRow(fpSpread1.ActiveSheet.RowCount - 5);
        }

        //跨区域涉税事项报告合同明细：表尾3行之上
        private void AddLinewcjy()
        {
            InsertItemRow(fpSpread1.ActiveSheet.RowCount - 3);
        }

        //跨区域涉税事项报验注销：完税证种类所在行
        private void location_wcjy_hx()
        {
            SheetView objSheet = fpSpread1.ActiveSheet;
            for (int i = 0; i <= objSheet.RowCount - 1; i++)
            {
                // Searches column 1 rather than column 0 as the other locators do; if nothing
                // matches, cj_count keeps whatever value it already had.
                if (objSheet.Cells[i, 1].Text == "完税证种类")
                {
                    cj_count = i;
                    return;
                }
            }
        }

        //报验注销货物明细：完税证种类行之上
        private void AddLinewcjy_hx()
        {
            // Searching again on each call keeps cj_count current after earlier inserts have
            // pushed the label down; the new row goes directly above the label.
            location_wcjy_hx();
            InsertItemRow(cj_count);
        }

        //报验注销完税证明细：表尾3行之上
        private void AddLinewcjy_hx1()
        {
            InsertItemRow(fpSpread1.ActiveSheet.RowCount - 3);
        }

        //发票缴销：发票缴销申请明细所在行
        private void location_fpjx()
        {
            SheetView objSheet = fpSpread1.ActiveSheet;
            for (int i = 0; i <= objSheet.RowCount - 1; i++)
            {
                if (objSheet.Cells[i, 0].Text == "发票缴销申请明细")
                {
                    cj_count = i;
                    return;
                }
            }
        }

        //发票缴销信息：发票缴销申请明细行之上
        private void AddLineFPJX()
        {
            // Finds the label row afresh before each insert, so the new row always lands directly
            // above the current label row.
            location_fpjx();
            InsertItemRow(cj_count);
        }

        //发票缴销申请明细：表末增加一行
        private void AddLineFPJX1()
        {
            // Using RowCount as the index adds a row after the current last row, formatted like
            // that last row.
            InsertItemRow(fpSpread1.ActiveSheet.RowCount);
        }

        //发票挂失明细：表尾6行之上（与发票挂失确认表同一表样）
        private void AddLineFPGSCCX()
        {
            InsertItemRow(fpSpread1.ActiveSheet.RowCount - 6);
        }

        //入库减免退抵税明细：表尾4行之上（与入库减免退抵税确认表同一表样）
        private void AddLine_rkjmtds()
        {
            InsertItemRow(fpSpread1.ActiveSheet.RowCount - 4);
        }

        //扣缴税款登记明细：表末增加一行
        private void AddLine_kjskdj()
        {
            InsertItemRow(fpSpread1.ActiveSheet.RowCount);
        }

        //注销扣缴税款登记：税务资料种类所在行
        private void location_kjsk()
        {
            SheetView objSheet = fpSpread1.ActiveSheet;
            for (int i = 0; i <= objSheet.RowCount - 1; i++)
            {
                if (objSheet.Cells[i, 0].Text == "税务资料种类")
                {
                    cj_count = i;
                    return;
                }
            }
        }

        //注销扣缴税款登记证件明细：税务资料种类行之上
        private void AddLine_kjsk()
        {
            // The new row goes directly above the label row, which the locator has just found
            // again.
            location_kjsk();
            InsertItemRow(cj_count);
        }

        //注销扣缴税款登记资料明细：上一条资料之下
        private void AddLine_kjsk1()
        {
            // Depends on cj_count from an earlier location_kjsk call; inserts do not update
            // cj_count, so it still holds the row found at that call.
            InsertItemRow(cj_count + 1);
        }

        //红字发票明细：合计行之上（与红字发票开具申请确认表同一表样）
        private void AddLineKjhzfp()
        {
            InsertItemRow(fpSpread1.ActiveSheet.RowCount - 1);
        }

        //税务师事务所：其他取得职业资格人员信息所在行
        private void location_swsw1()
        {
            SheetView objSheet = fpSpread1.ActiveSheet;
            for (int i = 0; i <= objSheet.RowCount - 1; i++)
            {
                if (objSheet.Cells[i, 0].Text == "其他取得职业资格人员信息")
                {
                    cj_count1 = i;
                    return;
                }
            }
        }

        //合伙人或股东人员：其他取得职业资格人员信息行之上
        private void AddLineswsw()
        {
            // Uses cj_count1, so this add does not disturb any cj_count value that other helpers
            // depend on.
            location_swsw1();
            InsertItemRow(cj_count1);
        }

        //其他取得职业资格人员：表尾5行之上（与税务师事务所登记确认表同一表样）
        private void AddLineswsw1()
        {
            // Inserts above the last five rows, taking its formatting from the row just above.
            InsertItemRow(fpSpread1.ActiveSheet.RowCount - 5);
        }

        //税务师事务所变更明细：表尾6行之上
        private void AddLine_swswsbg()
        {
            InsertItemRow(fpSpread1.ActiveSheet.RowCount - 6);
        }
    }
}
