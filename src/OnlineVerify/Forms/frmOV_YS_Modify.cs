/*
 * Edits one transport invoice taken from the search list. InitShowData must be called first: it
 * fills the text boxes, stores the record's index number and list row, enables Save, and shows the
 * image when its file exists. Save parses the amounts, writes every field through the business
 * layer keyed by the index number, and then copies the new values back into the owner's ListView
 * row. Save is the only step that reaches the database.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineVerify.BLLFactory;
using Pelbevio.eTax.OnlineVerify.ClassLib;

namespace Pelbevio.eTax.OnlineVerify.Forms
{
    /// <summary>
    /// 货物运输发票修改：修改查询列表中选中的发票并保存，保存后刷新列表中的该行；问题票只显示图片
    /// </summary>
    public class frmOV_YS_Modify : Form
    {
        private TableLayoutPanel tlpFields;
        private PictureBox picInvoice;
        private Button btnSave;
        private Button btnClose;
        private TextBox txtDM;
        private TextBox txtHM;
        private TextBox txtKPRQ;
        private TextBox txtJE;
        private TextBox txtSE;
        private TextBox txtSL;
        private TextBox txtGF;
        private TextBox txtXF;
        private TextBox txtCarrier;
        private TextBox txtTaxDep;
        private TextBox txtMachine;
        private TextBox txtCollector;
        private TextBox txtAgent;
        private TextBox txtMW;

        /// <summary>
        /// Index number of the record being edited. It stays empty until InitShowData runs, and
        /// Save returns at once while it is empty.
        /// </summary>
        private string strSY = string.Empty;
        /// <summary>
        /// Row of the owner's list to refresh after saving; -1 means no row is touched.
        /// </summary>
        private int rowIndex = -1;

        public frmOV_YS_Modify()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示要修改的发票：currData 为列表行的数据，strSY 为索引号，cursel 为列表行号
        /// </summary>
        public void InitShowData(TransInvoiceData currData, string strSY, string strJG, int cursel)
        {
            this.strSY = strSY;
            this.rowIndex = cursel;
            this.Text = "发票修改（" + strJG + "）";
            txtDM.Text = currData.strDM;
            txtHM.Text = currData.strHM;
            txtKPRQ.Text = currData.strKR;
            txtJE.Text = currData.strJE;
            txtSE.Text = currData.strSE;
            txtSL.Text = currData.StrSL;
            txtGF.Text = currData.strGF;
            txtXF.Text = currData.strXF;
            txtCarrier.Text = currData.strCarrierID;
            txtTaxDep.Text = currData.strTaxDepCode;
            txtMachine.Text = currData.strMachineNo;
            txtCollector.Text = currData.strTicketCollectorNo;
            txtAgent.Text = currData.strAgentCode;
            txtMW.Text = currData.strMW;
            // Save is enabled only here, so a form shown without InitShowData cannot save.
            btnSave.Enabled = true;
            // The picture is loaded only when a path is set and the file exists; otherwise the
            // picture box keeps its current content.
            if (!string.IsNullOrEmpty(currData.strTXWJ) && File.Exists(currData.strTXWJ))
            {
                ShowQuestionPic(currData.strTXWJ);
            }
        }

        /// <summary>
        /// 显示发票图片（问题票只查看图片，不可保存）
        /// </summary>
        public void ShowQuestionPic(string strPath)
        {
            if (!File.Exists(strPath))
            {
                MessageEx.ShowInfoMsg("图片不存在：" + strPath);
                return;
            }
            try
            {
                using (FileStream fs = new FileStream(strPath, FileMode.Open, FileAccess.Read))
                {
                    // Image.FromStream needs its stream for the image's whole life, so the image
                    // is copied into a new Bitmap before the using block closes the file.
                    picInvoice.Image = new Bitmap(Image.FromStream(fs));
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowInfoMsg("无法显示图片：" + strPath);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (strSY == string.Empty) return;
            try
            {
                decimal je, se, sl;
                // Amount and tax must both parse, or nothing is saved. A rate that is blank or
                // unparsable falls back to 0, so "abc" is saved as "0".
                if (!decimal.TryParse(txtJE.Text.Trim(), out je) || !decimal.TryParse(txtSE.Text.Trim(), out se))
                {
                    MessageEx.ShowInfoMsg("金额或税额格式不正确！");
                    return;
                }
                if (!decimal.TryParse(txtSL.Text.Trim(), out sl)) sl = 0;
                bool ok = BLLInstance.CreateOV_TaxDataYS().UpdateThirteenModifyData(je.ToString(), se.ToString(), txtDM.Text.Trim(), txtHM.Text.Trim(), txtXF.Text.Trim(), txtGF.Text.Trim(), txtKPRQ.Text.Trim(), txtMW.Text.Trim(), txtCarrier.Text.Trim(), txtTaxDep.Text.Trim(), txtMachine.Text.Trim(), txtAgent.Text.Trim(), txtCollector.Text.Trim(), sl.ToString(), strSY);
                if (!ok)
                {
                    MessageEx.ShowErrorMsg("保存失败！");
                    return;
                }
                // The list is refreshed only when the owner is the search parent form and rowIndex
                // lies inside its items. Otherwise the record is still saved, but no row changes.
                frmOV_YS_Search_Parent owner = this.Owner as frmOV_YS_Search_Parent;
                if (owner != null && rowIndex >= 0 && rowIndex < owner.livSearch.Items.Count)
                {
                    ListViewItem item = owner.livSearch.Items[rowIndex];
                    // These sub-item indexes must match the column order of the search list: 4 is
                    // the code, 5 the number, 10 and 11 the amount and tax, 12 the date, and so on
                    // up to 21.
                    item.SubItems[4].Text = txtDM.Text.Trim();
                    item.SubItems[5].Text = txtHM.Text.Trim();
                    // "f2" always shows two decimals, so 12.5 becomes "12.50".
                    item.SubItems[10].Text = je.ToString("f2");
                    item.SubItems[11].Text = se.ToString("f2");
                    item.SubItems[12].Text = txtKPRQ.Text.Trim();
                    item.SubItems[14].Text = txtMW.Text.Trim();
                    item.SubItems[15].Text = txtGF.Text.Trim();
                    item.SubItems[16].Text = txtXF.Text.Trim();
                    item.SubItems[17].Text = txtCarrier.Text.Trim();
                    item.SubItems[18].Text = txtTaxDep.Text.Trim();
                    item.SubItems[19].Text = txtMachine.Text.Trim();
                    item.SubItems[20].Text = txtCollector.Text.Trim();
                    item.SubItems[21].Text = txtAgent.Text.Trim();
                    // The rate column is written only when the row has at least 24 sub-items. "f0"
                    // shows no decimals, so 11 becomes "11".
                    if (item.SubItems.Count > 23) item.SubItems[23].Text = sl.ToString("f0");
                }
                MessageEx.ShowInfoMsg("保存成功！");
                // The form closes only after a successful save; on failure it stays open with the
                // entered values.
                Close();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存失败！", ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Puts a caption label in column 0 and a filling text box in column 1 of the given row,
        /// then returns the box so InitializeComponent can keep it in a field.
        /// </summary>
        private TextBox AddField(string caption, int row)
        {
            Label label = new Label();
            label.Text = caption;
            label.AutoSize = true;
            label.Anchor = AnchorStyles.Left;
            TextBox box = new TextBox();
            box.Dock = DockStyle.Fill;
            tlpFields.Controls.Add(label, 0, row);
            tlpFields.Controls.Add(box, 1, row);
            return box;
        }

        private void InitializeComponent()
        {
            this.tlpFields = new TableLayoutPanel();
            this.picInvoice = new PictureBox();
            this.btnSave = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.tlpFields.ColumnCount = 2;
            this.tlpFields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tlpFields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpFields.Location = new Point(12, 12);
            this.tlpFields.Name = "tlpFields";
            this.tlpFields.Size = new Size(330, 430);
            this.txtDM = AddField("发票代码", 0);
            this.txtHM = AddField("发票号码", 1);
            this.txtKPRQ = AddField("开票日期", 2);
            this.txtJE = AddField("运费小计/金额", 3);
            this.txtSE = AddField("扣缴税额/税额", 4);
            this.txtSL = AddField("税率", 5);
            this.txtGF = AddField("收货纳识", 6);
            this.txtXF = AddField("发货纳识", 7);
            this.txtCarrier = AddField("承运纳识", 8);
            this.txtTaxDep = AddField("税务机关代码", 9);
            this.txtMachine = AddField("机器编号", 10);
            this.txtCollector = AddField("实受票方纳识", 11);
            this.txtAgent = AddField("代开单位代码", 12);
            this.txtMW = AddField("税控码", 13);
            this.picInvoice.BorderStyle = BorderStyle.FixedSingle;
            this.picInvoice.Location = new Point(350, 12);
            this.picInvoice.Name = "picInvoice";
            this.picInvoice.Size = new Size(420, 430);
            this.picInvoice.SizeMode = PictureBoxSizeMode.Zoom;
            this.btnSave.Enabled = false;
            this.btnSave.Location = new Point(614, 452);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 25);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnClose.Location = new Point(695, 452);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 25);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(784, 488);
            this.Controls.Add(this.tlpFields);
            this.Controls.Add(this.picInvoice);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Name = "frmOV_YS_Modify";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "发票修改";
            this.ResumeLayout(false);
        }
    }
}
