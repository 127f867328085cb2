/*
 * Edits one invoice row taken from the search list. InitModify must run first: it fills the boxes
 * from a TaxDataZZ, keeps the SY key, row index and HZFW type, enables Save and loads the matching
 * .tif if present. Save parses the amounts and date, writes through UpdateEight or UpdateTen
 * depending on that type, then rewrites the same row of the owning frmOV_ZZ_Search_Parent's
 * livSearch and closes. Calling only ShowQuestionPic leaves Save disabled, as InitializeComponent
 * sets it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineVerify.BLLFactory;
using Pelbevio.eTax.OnlineVerify.Model;

namespace Pelbevio.eTax.OnlineVerify.Forms
{
    /// <summary>
    /// 增值税专用发票修改：修改查询列表中选中的发票并保存，保存后刷新列表中的该行；问题票只显示图片
    /// </summary>
    public class frmOV_ZZ_Modify : Form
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
        private TextBox txtXF;
        private TextBox txtGF;
        private TextBox txtMW;
        private TextBox txtJQBH;
        public TextBox txtBuyName;
        public TextBox txtSellName;
        private TextBox txtHS;

        /// <summary>
        /// Key of the invoice being edited; it stays empty until InitModify runs, and btnSave_Click
        /// does nothing while it is empty.
        /// </summary>
        private string strSY = string.Empty;
        /// <summary>
        /// Set from strHZFWType: exactly "N" picks UpdateEight and the MW and JQBH columns; any
        /// other value, including empty, picks UpdateTen.
        /// </summary>
        private string strHZFW = string.Empty;
        /// <summary>
        /// Row of owner.livSearch to rewrite after saving; -1 means none, and any index outside the
        /// list skips the rewrite.
        /// </summary>
        private int rowIndex = -1;

        public frmOV_ZZ_Modify()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示要修改的发票：taxData 为列表行的数据，strSY 为索引号，index 为列表行号，strHZFWType 为 "N" 时按无汉字防伪发票保存
        /// </summary>
        public void InitModify(TaxDataZZ taxData, string strJG, string strSY, int index, string strHZFWType)
        {
            this.strSY = strSY;
            this.rowIndex = index;
            this.strHZFW = strHZFWType;
            this.Text = "发票修改（" + strJG + "）";
            txtDM.Text = taxData.strDM;
            txtHM.Text = taxData.strHM;
            txtKPRQ.Text = taxData.strKR;
            txtJE.Text = taxData.strJE;
            txtSE.Text = taxData.strSE;
            txtXF.Text = taxData.strXF;
            txtGF.Text = taxData.strGF;
            // Only the first part, strMW1, goes into the box, and that is what UpdateEight later
            // receives.
            txtMW.Text = taxData.strMW1;
            txtJQBH.Text = taxData.StrJQBH;
            txtBuyName.Text = taxData.strBN;
            txtSellName.Text = taxData.strSN;
            txtHS.Text = taxData.strHS;
            btnSave.Enabled = true;
            // For example strSY "A001" looks for OnlineVerify\ZZImage\A001.tif under the startup
            // folder; a missing file is skipped without a message.
            string image = Path.Combine(Application.StartupPath, @"OnlineVerify\ZZImage\" + strSY + ".tif");
            if (File.Exists(image))
            {
                ShowQuestionPic(image);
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
                    // The decoded image is copied into a new Bitmap while the stream is open, so
                    // the picture no longer needs the stream the using block closes.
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
                decimal je, se;
                DateTime kprq;
                // All three must parse before anything is written; the parsed values only format
                // the list row, while the update calls receive the trimmed text.
                if (!decimal.TryParse(txtJE.Text.Trim(), out je) || !decimal.TryParse(txtSE.Text.Trim(), out se) || !DateTime.TryParse(txtKPRQ.Text.Trim(), out kprq))
                {
                    MessageEx.ShowInfoMsg("金额、税额或开票日期格式不正确！");
                    return;
                }
                bool ok;
                // The two calls write different sets: UpdateEight takes MW and JQBH, UpdateTen
                // takes the buyer and seller names and HS instead.
                if (strHZFW == "N")
                {
                    ok = BLLInstance.CreateOV_TaxDataZZ().UpdateEight(txtDM.Text.Trim(), txtHM.Text.Trim(), txtJE.Text.Trim(), txtSE.Text.Trim(), txtKPRQ.Text.Trim(), txtMW.Text.Trim(), txtXF.Text.Trim(), txtGF.Text.Trim(), strSY, txtJQBH.Text.Trim());
                }
                else
                {
                    ok = BLLInstance.CreateOV_TaxDataZZ().UpdateTen(txtDM.Text.Trim(), txtHM.Text.Trim(), txtJE.Text.Trim(), txtSE.Text.Trim(), txtKPRQ.Text.Trim(), txtXF.Text.Trim(), txtGF.Text.Trim(), txtBuyName.Text.Trim(), txtSellName.Text.Trim(), strSY, txtHS.Text.Trim());
                }
                if (!ok)
                {
                    MessageEx.ShowErrorMsg("保存失败！");
                    return;
                }
                // The owner is null unless the caller showed this form with one; then, or with a
                // stale row index, the database is updated but the list is not.
                frmOV_ZZ_Search_Parent owner = this.Owner as frmOV_ZZ_Search_Parent;
                if (owner != null && rowIndex >= 0 && rowIndex < owner.livSearch.Items.Count)
                {
                    ListViewItem item = owner.livSearch.Items[rowIndex];
                    // Columns 3 to 8 take DM, HM, date, XF, JE and SE, column 11 takes GF; JE text
                    // "1234.5" shows as 1234.50.
                    item.SubItems[3].Text = txtDM.Text.Trim();
                    item.SubItems[4].Text = txtHM.Text.Trim();
                    item.SubItems[5].Text = kprq.ToString("yyyy-MM-dd");
                    item.SubItems[6].Text = txtXF.Text.Trim();
                    item.SubItems[7].Text = je.ToString("f2");
                    item.SubItems[8].Text = se.ToString("f2");
                    item.SubItems[11].Text = txtGF.Text.Trim();
                    // Only the columns of fields the chosen update wrote are rewritten: 14 and 21
                    // for the N type, 17, 18 and 26 otherwise.
                    if (strHZFW == "N")
                    {
                        item.SubItems[14].Text = txtMW.Text.Trim();
                        item.SubItems[21].Text = txtJQBH.Text.Trim();
                    }
                    else
                    {
                        item.SubItems[17].Text = txtBuyName.Text.Trim();
                        item.SubItems[18].Text = txtSellName.Text.Trim();
                        item.SubItems[26].Text = txtHS.Text.Trim();
                    }
                }
                MessageEx.ShowInfoMsg("保存成功！");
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
        /// Puts a caption label in column 0 and a fill-docked box in column 1 of the given row,
        /// returning the box for a field.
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
            this.tlpFields.Size = new Size(330, 370);
            this.txtDM = AddField("发票代码", 0);
            this.txtHM = AddField("发票号码", 1);
            this.txtKPRQ = AddField("开票日期", 2);
            this.txtJE = AddField("金额", 3);
            this.txtSE = AddField("税额", 4);
            this.txtXF = AddField("销方税号", 5);
            this.txtGF = AddField("购方税号", 6);
            this.txtMW = AddField("发票密文", 7);
            this.txtJQBH = AddField("机器编号", 8);
            this.txtBuyName = AddField("购方信息", 9);
            this.txtSellName = AddField("销方信息", 10);
            this.txtHS = AddField("物品行数", 11);
            this.txtBuyName.Name = "txtBuyName";
            this.txtSellName.Name = "txtSellName";
            this.picInvoice.BorderStyle = BorderStyle.FixedSingle;
            this.picInvoice.Location = new Point(350, 12);
            this.picInvoice.Name = "picInvoice";
            this.picInvoice.Size = new Size(420, 370);
            this.picInvoice.SizeMode = PictureBoxSizeMode.Zoom;
            this.btnSave.Enabled = false;
            this.btnSave.Location = new Point(614, 392);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 25);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnClose.Location = new Point(695, 392);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 25);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(784, 428);
            this.Controls.Add(this.tlpFields);
            this.Controls.Add(this.picInvoice);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Name = "frmOV_ZZ_Modify";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "发票修改";
            this.ResumeLayout(false);
        }
    }
}
