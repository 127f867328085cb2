using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxManagement.Model;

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
                default:
                    break;
            }
        }

        /// <summary>
        /// 在row处插入一行明细，格式取自上一行，文字清空
        /// </summary>
        private void InsertItemRow(int row)
        {
            SheetView objSheet = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();
            objSheet.AddRows(row, 1);
            objSheet.CopyRange(row - 1, 0, row, 0, 1, objSheet.ColumnCount, false);
            for (int i = 0; i <= objSheet.ColumnCount - 1; i++)
            {
                objSheet.Cells[row, i].Text = "";
            }
        }

        //减免税备案明细：表尾3行之上
        private void AddLine_Jmsbn()
        {
            InsertItemRow(fpSpread1.ActiveSheet.RowCount - 3);
        }

        //注销登记：税务证件在表尾4行之上，其他税务资料在表尾1行之上（与注销登记确认表同一表样）
        private void Add_Lin_ZXDJ(string s)
        {
            SheetView cur_sheet = fpSpread1.ActiveSheet;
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
            location_fpjx();
            InsertItemRow(cj_count);
        }

        //发票缴销申请明细：表末增加一行
        private void AddLineFPJX1()
        {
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
            location_kjsk();
            InsertItemRow(cj_count);
        }

        //注销扣缴税款登记资料明细：上一条资料之下
        private void AddLine_kjsk1()
        {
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
            location_swsw1();
            InsertItemRow(cj_count1);
        }

        //其他取得职业资格人员：表尾5行之上（与税务师事务所登记确认表同一表样）
        private void AddLineswsw1()
        {
            InsertItemRow(fpSpread1.ActiveSheet.RowCount - 5);
        }

        //税务师事务所变更明细：表尾6行之上
        private void AddLine_swswsbg()
        {
            InsertItemRow(fpSpread1.ActiveSheet.RowCount - 6);
        }
    }
}
