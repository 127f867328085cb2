/*
 * The form for filling in a VAT invoice issuing application: buyer fields at the top and a
 * nine-column goods grid below. On load it copies fpzm's buyer fields and its stored goods lines
 * into the form. Save checks the required fields, rebuilds the goods lines from the grid in row
 * order, sums the totals and passes the main record with the old and new goods lists to
 * MainAndDetailSaveTrans as an unsubmitted application. A record is updated in place only in EDIT
 * mode. Any other mode with fpzm set treats it as a template and saves a new record.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Fpyy.Model;

namespace Pelbevio.eTax.Fpyy.Forms
{
    /// <summary>
    /// 代开增值税发票申请的填写：购货方信息和货物明细，保存为本地未提交的申请(frmFP_MakeOutInvoice 列出、提交)。
    /// fpzm 为要修改的申请，或新增时作模板的申请；_pubEdit 为 ReadOnly 时只能查看。
    /// </summary>
    public class frmFP_MakeOutInvoiceEdit : Form
    {
        public EnumEditState _pubEdit;
        public EnumFpKind Fpkind = EnumFpKind.ZZSZYFP;
        public FP_ZZSDK_FPMainInfo fpzm;
        public EnumDkModel _dkModel;

        private TextBox txtGhfmc, txtGhfsbh, txtGhfdz, txtGhfdh, txtGhfyh, txtGhfzh, txtJbr, txtBz;
        private ComboBox cmbLqfs;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbAddLine, tsbDeleteLine, tsbSave, tsbClose;
        private FpSpread fpSpread1;
        private SheetView fpSpread1_Sheet1;
        /// <summary>
        /// Holds the goods lines read at load in EDIT mode, so save can pass the old lines next to
        /// the new ones. In other modes it stays empty.
        /// </summary>
        private List<FP_ZZSDK_GoodsDetail> lstOldGoods = new List<FP_ZZSDK_GoodsDetail>();

        public frmFP_MakeOutInvoiceEdit()
        {
            InitializeComponent();
        }

        private void frmFP_MakeOutInvoiceEdit_Load(object sender, EventArgs e)
        {
            // The first pickup method is the default. A stored DrawWay replaces it only when it is
            // one of the listed items.
            cmbLqfs.SelectedIndex = 0;
            if (fpzm == null)
            {
                return;
            }
            txtGhfmc.Text = fpzm.PurchaseNSRName;
            txtGhfsbh.Text = fpzm.PurchaseNSRSBH;
            txtGhfdz.Text = fpzm.PurchaserAddress;
            txtGhfdh.Text = fpzm.PurchasePhone;
            txtGhfyh.Text = fpzm.PurchaseBank;
            txtGhfzh.Text = fpzm.PurchaseBankNumber;
            txtJbr.Text = fpzm.Operator;
            txtBz.Text = fpzm.Remark;
            if (fpzm.DrawWay != null && cmbLqfs.Items.Contains(fpzm.DrawWay))
            {
                cmbLqfs.SelectedItem = fpzm.DrawWay;
            }
            // The ID is embedded in the filter text with single quotes doubled. A record without
            // an ID loads no lines.
            List<FP_ZZSDK_GoodsDetail> goods = fpzm.ID == null ? new List<FP_ZZSDK_GoodsDetail>()
                : new BLL.FP_ZZSDK_GoodsDetail().GetModelList(string.Format("ID = '{0}'", fpzm.ID.Replace("'", "''")));
            if (_pubEdit == EnumEditState.EDIT)
            {
                lstOldGoods = goods;
            }
            if (goods.Count > 0)
            {
                // The default blank row is cleared only when stored lines exist, so a record
                // without lines still opens with one empty row.
                fpSpread1_Sheet1.RowCount = 0;
            }
            foreach (FP_ZZSDK_GoodsDetail item in goods.OrderBy(o => o.SequenceNumber))
            {
                int row = fpSpread1_Sheet1.RowCount;
                fpSpread1_Sheet1.RowCount = row + 1;
                // The order here fixes the grid's column positions, 0 through 8. Save reads the
                // same positions back.
                object[] values = { item.Name, item.GGXH, item.Unit, item.Quantity, item.UnitPrice, item.Amount, item.Percentage, item.TaxAmount, item.SaleAmount };
                for (int c = 0; c < values.Length; c++)
                {
                    fpSpread1_Sheet1.Cells[row, c].Value = values[c];
                }
            }
            if (_pubEdit == EnumEditState.ReadOnly)
            {
                // Only adding, deleting and saving are disabled, so the form can still be closed.
                tsbAddLine.Enabled = false;
                tsbDeleteLine.Enabled = false;
                tsbSave.Enabled = false;
            }
        }

        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            fpSpread1_Sheet1.RowCount++;
        }

        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            // Only the active row is removed. The grid may end up empty, which save then rejects.
            if (fpSpread1_Sheet1.RowCount > 0 && fpSpread1_Sheet1.ActiveRowIndex >= 0)
            {
                fpSpread1_Sheet1.RemoveRows(fpSpread1_Sheet1.ActiveRowIndex, 1);
            }
        }

        private void tsbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private static decimal? Number(SheetView sheet, int row, int column)
        {
            decimal d;
            // Thousands separators are removed before parsing. For example, "1,234.50" gives
            // 1234.50, while empty or non-numeric text gives null.
            return decimal.TryParse(sheet.Cells[row, column].Text.Replace(",", ""), out d) ? d : (decimal?)null;
        }

        /// <summary>
        /// 保存：购货方名称、识别号和每行货物名称、金额、税额必填；合计为明细之和，价税合计为金额加税额
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Any cell still being edited is committed first, so the loop below reads the text
            // just typed.
            fpSpread1.StopCellEditing();
            if (txtGhfmc.Text.Trim() == string.Empty)
            {
                MessageEx.ShowWarnMsg("电子税务局提示:购货方名称不能为空!");
                return;
            }
            if (txtGhfsbh.Text.Trim() == string.Empty)
            {
                MessageEx.ShowWarnMsg("电子税务局提示:购货方纳税人识别号不能为空!");
                return;
            }
            if (fpSpread1_Sheet1.RowCount == 0)
            {
                MessageEx.ShowWarnMsg("电子税务局提示:请填写货物明细!");
                return;
            }
            // A new ID and ApplyID are made whenever this is not an edit of an existing record.
            // ApplyID is the current time to the millisecond.
            bool isNew = _pubEdit != EnumEditState.EDIT || fpzm == null;
            FP_ZZSDK_FPMainInfo main = isNew ? new FP_ZZSDK_FPMainInfo() : fpzm;
            if (isNew)
            {
                main.ID = Guid.NewGuid().ToString("N");
                main.ApplyID = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            }
            List<FP_ZZSDK_GoodsDetail> goods = new List<FP_ZZSDK_GoodsDetail>();
            for (int i = 0; i < fpSpread1_Sheet1.RowCount; i++)
            {
                SheetView s = fpSpread1_Sheet1;
                decimal? amount = Number(s, i, 5), tax = Number(s, i, 7);
                // Validation stops at the first bad row. Rows before it have already had their
                // column 8 overwritten.
                if (s.Cells[i, 0].Text.Trim() == string.Empty || amount == null || tax == null)
                {
                    MessageEx.ShowWarnMsg("电子税务局提示:第" + (i + 1) + "行货物名称、金额、税额不能为空!");
                    return;
                }
                // The tax-inclusive total is amount plus tax. For example, 100 and 13 give 113,
                // which is written back to the locked column and stored as SaleAmount.
                s.Cells[i, 8].Value = amount + tax;
                goods.Add(new FP_ZZSDK_GoodsDetail
                {
                    ID = main.ID, SequenceNumber = i + 1, Name = s.Cells[i, 0].Text, GGXH = s.Cells[i, 1].Text, Unit = s.Cells[i, 2].Text,
                    Quantity = Number(s, i, 3), UnitPrice = Number(s, i, 4), Amount = amount, Percentage = s.Cells[i, 6].Text, TaxAmount = tax, SaleAmount = amount + tax
                });
            }
            Sys_Comp comp = PublicInfo.Sys_Comp;
            main.ApplyDate = DateTime.Now.ToString("yyyy-MM-dd");
            main.FpState = ((int)EnumPzState.未提交).ToString();
            main.Caption = EnumPzState.未提交.ToString();
            main.PurchaseNSRName = txtGhfmc.Text.Trim();
            main.PurchaseNSRSBH = txtGhfsbh.Text.Trim();
            main.PurchaserAddress = txtGhfdz.Text.Trim();
            main.PurchasePhone = txtGhfdh.Text.Trim();
            main.PurchaseBank = txtGhfyh.Text.Trim();
            main.PurchaseBankNumber = txtGhfzh.Text.Trim();
            main.DrawWay = cmbLqfs.Text;
            main.Operator = txtJbr.Text.Trim();
            main.Remark = txtBz.Text.Trim();
            main.SaleNSRSBH = comp.NSRSBH;
            main.SaleNSRName = comp.NSRMC;
            main.SaleAddress = comp.YYDZ;
            main.Xhfdjxh = comp.FxDjxh;
            main.MakeOutWay = "正常代开";
            main.IsRed = 0;
            main.IsFreight = 0;
            // The header totals are the sums of the lines just built, so they always agree with
            // the saved detail.
            main.TotalAmount = goods.Sum(o => o.Amount);
            main.TotalTax = goods.Sum(o => o.TaxAmount);
            main.TaxAndAmount = goods.Sum(o => o.SaleAmount);
            // If this call throws, the success message and the closing of the form are skipped.
            new BLL.FP_ZZSDK_FPMainInfo().MainAndDetailSaveTrans(main, (int)Fpkind, lstOldGoods, goods);
            MessageEx.ShowOkMsg("电子税务局提示:保存成功");
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Places a caption label with a text box 110 pixels to its right. The label sits 4 pixels
        /// lower so the two line up.
        /// </summary>
        private TextBox AddField(string caption, int x, int y, int width)
        {
            Label label = new Label { AutoSize = true, Location = new Point(x, y + 4), Text = caption };
            TextBox box = new TextBox { Location = new Point(x + 110, y), Size = new Size(width, 21) };
            this.Controls.Add(label);
            this.Controls.Add(box);
            return box;
        }

        /// <summary>
        /// The grid starts with one blank row and nine columns. The last column is locked because
        /// save computes its value.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.tsbAddLine = new ToolStripButton { Name = "tsbAddLine", Text = "增行" };
            this.tsbDeleteLine = new ToolStripButton { Name = "tsbDeleteLine", Text = "删行" };
            this.tsbSave = new ToolStripButton { Name = "tsbSave", Text = "保存" };
            this.tsbClose = new ToolStripButton { Name = "tsbClose", Text = "关闭" };
            this.fpSpread1 = new FpSpread();
            this.fpSpread1_Sheet1 = new SheetView();
            this.cmbLqfs = new ComboBox();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tsbAddLine, this.tsbDeleteLine, this.tsbSave, this.tsbClose });
            this.toolStrip1.Name = "toolStrip1";
            this.tsbAddLine.Click += new EventHandler(this.tsbAddLine_Click);
            this.tsbDeleteLine.Click += new EventHandler(this.tsbDeleteLine_Click);
            this.tsbSave.Click += new EventHandler(this.tsbSave_Click);
            this.tsbClose.Click += new EventHandler(this.tsbClose_Click);
            this.txtGhfmc = AddField("*购货方名称：", 10, 36, 300);
            this.txtGhfsbh = AddField("*购货方识别号：", 440, 36, 200);
            this.txtGhfdz = AddField("购货方地址：", 10, 64, 300);
            this.txtGhfdh = AddField("购货方电话：", 440, 64, 200);
            this.txtGhfyh = AddField("购货方开户银行：", 10, 92, 300);
            this.txtGhfzh = AddField("购货方银行账号：", 440, 92, 200);
            this.txtJbr = AddField("经办人：", 10, 120, 120);
            this.txtBz = AddField("备注：", 440, 120, 200);
            this.Controls.Add(new Label { AutoSize = true, Location = new Point(250, 124), Text = "领取方式：" });
            this.cmbLqfs.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLqfs.Items.AddRange(new object[] { "上门领取", "邮寄" });
            this.cmbLqfs.Location = new Point(320, 120);
            this.cmbLqfs.Name = "cmbLqfs";
            this.cmbLqfs.Size = new Size(100, 20);
            this.fpSpread1.Location = new Point(10, 150);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Size = new Size(860, 260);
            this.fpSpread1.Sheets.AddRange(new SheetView[] { this.fpSpread1_Sheet1 });
            this.fpSpread1_Sheet1.SheetName = "货物明细";
            this.fpSpread1_Sheet1.ColumnCount = 9;
            this.fpSpread1_Sheet1.RowCount = 1;
            string[] headers = { "货物或应税劳务名称", "规格型号", "单位", "数量", "单价", "金额", "税率", "税额", "价税合计" };
            for (int c = 0; c < headers.Length; c++)
            {
                this.fpSpread1_Sheet1.ColumnHeader.Cells[0, c].Text = headers[c];
                this.fpSpread1_Sheet1.Columns[c].Width = c == 0 ? 180F : 80F;
            }
            this.fpSpread1_Sheet1.Columns[8].Locked = true;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(880, 420);
            this.Controls.Add(this.cmbLqfs);
            this.Controls.Add(this.fpSpread1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmFP_MakeOutInvoiceEdit";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "代开增值税发票申请";
            this.Load += new EventHandler(this.frmFP_MakeOutInvoiceEdit_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
