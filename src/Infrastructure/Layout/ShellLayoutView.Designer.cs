namespace Pelbevio.eTax.Infrastructure.Layout
{
    partial class ShellLayoutView
    {
        private System.ComponentModel.IContainer components = null;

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
            this.MainToolbar = new System.Windows.Forms.ToolStrip();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.LeftWorkspace = new Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace();
            this.RightWorkspace = new Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainToolbar
            // 
            this.MainToolbar.BackColor = System.Drawing.Color.FromArgb(0, 109, 204);
            this.MainToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.MainToolbar.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.MainToolbar.Location = new System.Drawing.Point(0, 0);
            this.MainToolbar.Name = "MainToolbar";
            this.MainToolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.MainToolbar.Size = new System.Drawing.Size(994, 57);
            this.MainToolbar.TabIndex = 0;
            this.MainToolbar.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.MainToolbar_ItemClicked);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 57);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.LeftWorkspace);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.RightWorkspace);
            this.splitContainer1.Size = new System.Drawing.Size(994, 514);
            this.splitContainer1.SplitterDistance = 220;
            this.splitContainer1.TabIndex = 1;
            // 
            // LeftWorkspace
            // 
            this.LeftWorkspace.BackColor = System.Drawing.Color.White;
            this.LeftWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LeftWorkspace.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LeftWorkspace.Location = new System.Drawing.Point(0, 0);
            this.LeftWorkspace.Name = "LeftWorkspace";
            this.LeftWorkspace.Size = new System.Drawing.Size(220, 514);
            this.LeftWorkspace.TabIndex = 0;
            // 
            // RightWorkspace
            // 
            this.RightWorkspace.BackColor = System.Drawing.Color.White;
            this.RightWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RightWorkspace.ForeColor = System.Drawing.SystemColors.ControlText;
            this.RightWorkspace.Location = new System.Drawing.Point(0, 0);
            this.RightWorkspace.Name = "RightWorkspace";
            this.RightWorkspace.ShowsClose = true;
            this.RightWorkspace.Size = new System.Drawing.Size(770, 514);
            this.RightWorkspace.TabIndex = 0;
            // 
            // ShellLayoutView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.MainToolbar);
            this.Name = "ShellLayoutView";
            this.Size = new System.Drawing.Size(994, 571);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.ToolStrip MainToolbar;
        private System.Windows.Forms.SplitContainer splitContainer1;
        internal Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace LeftWorkspace;
        internal Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace RightWorkspace;
    }
}
