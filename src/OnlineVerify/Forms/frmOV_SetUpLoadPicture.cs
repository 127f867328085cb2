/*
 * A dialog for choosing the picture upload folder. It starts with the path stored in the dclj node
 * of OnlineVerify\wlpz.xml, which is empty if the file or node is missing or unreadable. The user
 * can edit the path or browse for it. OK stores the trimmed text in StrPath. The dialog never
 * writes the file; the caller reads StrPath after an OK result.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Pelbevio.eTax.OnlineVerify.Forms
{
    /// <summary>
    /// 设置图片上传（导出）路径：打开时显示 wlpz.xml 中已保存的路径（dclj），取消时保持不变
    /// </summary>
    public class frmOV_SetUpLoadPicture : Form
    {
        private Label lblPath;
        private TextBox txtPath;
        private Button btnBrowse;
        private Button btnOk;
        private Button btnCancel;
        /// <summary>
        /// Holds the loaded path until OK replaces it, so after Cancel StrPath still returns the
        /// saved value.
        /// </summary>
        private string strPath = string.Empty;

        /// <summary>
        /// 选定的路径
        /// </summary>
        public string StrPath
        {
            get { return strPath; }
        }

        public frmOV_SetUpLoadPicture()
        {
            InitializeComponent();
            strPath = ReadSavedPath();
            txtPath.Text = strPath;
        }

        private static string ReadSavedPath()
        {
            try
            {
                string file = Application.StartupPath + "\\OnlineVerify\\wlpz.xml";
                if (!File.Exists(file)) return string.Empty;
                XmlDocument doc = new XmlDocument();
                // With no resolver, loading does not fetch external DTDs or entities referenced by
                // the file.
                doc.XmlResolver = null;
                doc.Load(file);
                XmlNode node = doc.SelectSingleNode("SB_wlpzxx/dclj");
                // A missing file, a missing node, or any load or parse error all produce an empty
                // path.
                return node == null ? string.Empty : node.InnerText;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = "选择图片上传路径";
            // The dialog is preselected only with a folder that exists; otherwise it opens at its
            // default location.
            if (txtPath.Text.Trim() != string.Empty && Directory.Exists(txtPath.Text.Trim()))
            {
                dlg.SelectedPath = txtPath.Text.Trim();
            }
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtPath.Text = dlg.SelectedPath;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            strPath = txtPath.Text.Trim();
            // Setting DialogResult on a modal form closes it, so no explicit Close is needed.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.lblPath = new Label();
            this.txtPath = new TextBox();
            this.btnBrowse = new Button();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new System.Drawing.Point(12, 19);
            this.lblPath.Name = "lblPath";
            this.lblPath.Text = "上传路径：";
            this.txtPath.Location = new System.Drawing.Point(80, 15);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(270, 21);
            this.btnBrowse.Location = new System.Drawing.Point(356, 13);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(60, 25);
            this.btnBrowse.Text = "浏览...";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.btnOk.Location = new System.Drawing.Point(260, 52);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new System.Drawing.Point(341, 52);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(430, 90);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOV_SetUpLoadPicture";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "设置图片上传路径";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
