/*
 * Shows Wkwsz.pdf from the startup folder in a window, with toolbar buttons to print it, save a
 * copy and close. The PDF viewer control is created only when the form is first shown. If creating
 * it throws, the user is offered an installer and the form closes. Before showing the form, the
 * caller sets sign to choose whether printing and saving are offered.
 */
using Pelbevio.eTax.Common.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public class frmCX_WKWSZ_Check : Form
    {
        /// <summary>
        /// A value of 1 hides the print and save buttons; any other value shows them.
        /// </summary>
        public int sign = 0;
        AxAcroPDFLib.AxAcroPDF axAcroPDF1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton Ts_Find;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripButton Ts_Close;
        private System.Windows.Forms.ToolStripButton tsb_save;
        private System.ComponentModel.IContainer components = null;

        public frmCX_WKWSZ_Check()
        {
            InitializeComponent();

        }

        private void frmCX_WKWSZ_Check_Shown(object sender, EventArgs e)
       {
           

            // A throw here means the viewer control could not be created. The catch then offers
            // the installer and closes the form, so nothing below runs and axAcroPDF1 is never
            // loaded.
            try
            {
                this.axAcroPDF1 = new AxAcroPDFLib.AxAcroPDF();
                ((System.ComponentModel.ISupportInitialize)(this.axAcroPDF1)).BeginInit();
                this.axAcroPDF1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.Controls.Add(this.axAcroPDF1);
                ((System.ComponentModel.ISupportInitialize)(this.axAcroPDF1)).EndInit();
            }
            catch
            {
                if (MessageEx.ShowAskMsg(" 未检测到PDF相关组件,是否现在进行安装？") == DialogResult.OK)
                {
                    string ls_pdf_path = Path.Combine(System.Windows.Forms.Application.StartupPath,
                        @"Adobe_Reader.exe");
                    Process.Start(ls_pdf_path);
                }
                Close();
                return;

            }
            

            if (sign==1)
            {
                Ts_Find.Visible = false;
                tsb_save.Visible = false;
            }
            else
            {
                Ts_Find.Visible = true;
                tsb_save.Visible = true;
            }
            axAcroPDF1.LoadFile(Application.StartupPath +"\\Wkwsz.pdf");
           
            
        }

        private void Ts_Find_Click(object sender, EventArgs e)
        {
            axAcroPDF1.printWithDialog();
        }

        private void Ts_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tsb_save_Click(object sender, EventArgs e)
        {

            SaveFileDialog dlg = new SaveFileDialog();

            // The default name is a timestamp followed by fixed text. Saving only copies Wkwsz.pdf
            // from the startup folder to the chosen path and overwrites any existing file there.
            dlg.FileName = System.DateTime.Now.ToString("yyyyMMddhhmmss") + "完税凭证信息";
            dlg.Filter= "PDF文件|*.pdf";
            if (System.Windows.Forms.DialogResult.OK == dlg.ShowDialog())
            {
                // Any failure of the copy, such as a missing source file, shows a warning instead
                // of throwing.
                try
                {
                    System.IO.File.Copy(Application.StartupPath + "\\Wkwsz.pdf", dlg.FileName, true);
                   
                    MessageEx.ShowOkMsg("系统提示：\r\n\r\n下载成功！");
                }
                catch
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n下载PDF失败,请关闭重试！");
                }
            }
        }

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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.Ts_Find = new System.Windows.Forms.ToolStripButton();
            this.tsb_save = new System.Windows.Forms.ToolStripButton();
            this.Ts_Close = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Ts_Find,
            this.tsb_save,
            this.Ts_Close});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(860, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // Ts_Find
            // 
            this.Ts_Find.Image = Pelbevio.eTax.TaxManagement.Forms.Properties.Resources.Picture39;
            this.Ts_Find.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Ts_Find.Name = "Ts_Find";
            this.Ts_Find.Size = new System.Drawing.Size(56, 22);
            this.Ts_Find.Text = "打印 ";
            this.Ts_Find.Click += new System.EventHandler(this.Ts_Find_Click);
            // 
            // tsb_save
            // 
            this.tsb_save.Image = Pelbevio.eTax.TaxManagement.Forms.Properties.Resources.Picture9;
            this.tsb_save.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_save.Name = "tsb_save";
            this.tsb_save.Size = new System.Drawing.Size(78, 22);
            this.tsb_save.Text = "下载PDF ";
            this.tsb_save.Click += new System.EventHandler(this.tsb_save_Click);
            // 
            // Ts_Close
            // 
            this.Ts_Close.Image = Pelbevio.eTax.TaxManagement.Forms.Properties.Resources.Picture21;
            this.Ts_Close.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Ts_Close.Name = "Ts_Close";
            this.Ts_Close.Size = new System.Drawing.Size(52, 22);
            this.Ts_Close.Text = "关闭";
            this.Ts_Close.Click += new System.EventHandler(this.Ts_Close_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(860, 29);
            this.panel1.TabIndex = 4;
            // 
            // frmCX_WKWSZ_Check
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 759);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCX_WKWSZ_Check";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "完税证明信息";
            this.Shown += new System.EventHandler(this.frmCX_WKWSZ_Check_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
