namespace Pelbevio.eTax.TaxService.Forms
{
    partial class FormTS_TDSY_JBXX
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.button_save = new System.Windows.Forms.Button();
            this.button_close = new System.Windows.Forms.Button();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid1.Name = "propertyGrid1";
            this.panelButtons.Controls.Add(this.button_save);
            this.panelButtons.Controls.Add(this.button_close);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Height = 40;
            this.panelButtons.Name = "panelButtons";
            this.button_save.Location = new System.Drawing.Point(340, 8);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(75, 25);
            this.button_save.Text = "保存";
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            this.button_close.Location = new System.Drawing.Point(425, 8);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(75, 25);
            this.button_close.Text = "关闭";
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            this.ClientSize = new System.Drawing.Size(520, 560);
            this.Controls.Add(this.propertyGrid1);
            this.Controls.Add(this.panelButtons);
            this.Name = "FormTS_TDSY_JBXX";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "土地基本信息";
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button button_save;
        private System.Windows.Forms.Button button_close;
    }
}
