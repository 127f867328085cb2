namespace Pelbevio.eTax.Infrastructure.Shell
{
    partial class frmShell
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShell));
            this._layoutWorkspace = new Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sdfgToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sfgToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sdfgsdfgsdfgToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timWD = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _layoutWorkspace
            // 
            this._layoutWorkspace.BackColor = System.Drawing.Color.FromArgb(0, 109, 204);
            this._layoutWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutWorkspace.ForeColor = System.Drawing.SystemColors.ControlText;
            this._layoutWorkspace.Location = new System.Drawing.Point(3, 26);
            this._layoutWorkspace.Name = "_layoutWorkspace";
            this._layoutWorkspace.Size = new System.Drawing.Size(994, 571);
            this._layoutWorkspace.TabIndex = 0;
            this._layoutWorkspace.Text = "_layoutWorkspace";
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "";
            this.fpSpread1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.fpSpread1.Location = new System.Drawing.Point(392, 219);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.Size = new System.Drawing.Size(200, 100);
            this.fpSpread1.TabIndex = 0;
            this.fpSpread1.Visible = false;
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sdfgToolStripMenuItem,
            this.sfgToolStripMenuItem,
            this.sdfgsdfgsdfgToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(143, 70);
            // 
            // sdfgToolStripMenuItem
            // 
            this.sdfgToolStripMenuItem.Name = "sdfgToolStripMenuItem";
            this.sdfgToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.sdfgToolStripMenuItem.Text = "sdfg";
            // 
            // sfgToolStripMenuItem
            // 
            this.sfgToolStripMenuItem.Name = "sfgToolStripMenuItem";
            this.sfgToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.sfgToolStripMenuItem.Text = "sfg";
            // 
            // sdfgsdfgsdfgToolStripMenuItem
            // 
            this.sdfgsdfgsdfgToolStripMenuItem.Name = "sdfgsdfgsdfgToolStripMenuItem";
            this.sdfgsdfgsdfgToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.sdfgsdfgsdfgToolStripMenuItem.Text = "sdfgsdfgsdfg";
            // 
            // timWD
            // 
            this.timWD.Enabled = true;
            this.timWD.Interval = 1000;
            this.timWD.Tick += new System.EventHandler(this.timWD_Tick);
            // 
            // frmShell
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(0, 109, 204);
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this._layoutWorkspace);
            this.Controls.Add(this.fpSpread1);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.White;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(1000, 600);
            this.Name = "frmShell";
            this.Padding = new System.Windows.Forms.Padding(3, 26, 3, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmShell";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmShell_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmShell_FormClosed);
            this.Load += new System.EventHandler(this.frmShell_Load);
            this.Shown += new System.EventHandler(this.frmShell_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace _layoutWorkspace;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem sdfgToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sfgToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sdfgsdfgsdfgToolStripMenuItem;
        private System.Windows.Forms.Timer timWD;
    }
}
