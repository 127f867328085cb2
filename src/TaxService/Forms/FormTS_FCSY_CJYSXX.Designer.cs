namespace Pelbevio.eTax.TaxService.Forms
{
    partial class FormTS_FCSY_CJYSXX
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
            this.panelTop = new System.Windows.Forms.Panel();
            this.labelAddress = new System.Windows.Forms.Label();
            this.textBoxAddress = new System.Windows.Forms.TextBox();
            this.labelRegAddress = new System.Windows.Forms.Label();
            this.textBoxRegAddress = new System.Windows.Forms.TextBox();
            this.labelOwner = new System.Windows.Forms.Label();
            this.textBoxOwner = new System.Windows.Forms.TextBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.button_new = new System.Windows.Forms.Button();
            this.button_del = new System.Windows.Forms.Button();
            this.button_save = new System.Windows.Forms.Button();
            this.button_close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panelTop.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            this.panelTop.Controls.Add(this.labelAddress);
            this.panelTop.Controls.Add(this.textBoxAddress);
            this.panelTop.Controls.Add(this.labelRegAddress);
            this.panelTop.Controls.Add(this.textBoxRegAddress);
            this.panelTop.Controls.Add(this.labelOwner);
            this.panelTop.Controls.Add(this.textBoxOwner);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Height = 90;
            this.panelTop.Name = "panelTop";
            this.labelAddress.Location = new System.Drawing.Point(12, 12);
            this.labelAddress.Size = new System.Drawing.Size(90, 20);
            this.labelAddress.Text = "房产坐落地址";
            this.textBoxAddress.Location = new System.Drawing.Point(105, 10);
            this.textBoxAddress.Name = "textBoxAddress";
            this.textBoxAddress.ReadOnly = true;
            this.textBoxAddress.Size = new System.Drawing.Size(560, 21);
            this.labelRegAddress.Location = new System.Drawing.Point(12, 38);
            this.labelRegAddress.Size = new System.Drawing.Size(90, 20);
            this.labelRegAddress.Text = "产权取得时间";
            this.textBoxRegAddress.Location = new System.Drawing.Point(105, 36);
            this.textBoxRegAddress.Name = "textBoxRegAddress";
            this.textBoxRegAddress.ReadOnly = true;
            this.textBoxRegAddress.Size = new System.Drawing.Size(560, 21);
            this.labelOwner.Location = new System.Drawing.Point(12, 64);
            this.labelOwner.Size = new System.Drawing.Size(90, 20);
            this.labelOwner.Text = "建筑面积";
            this.textBoxOwner.Location = new System.Drawing.Point(105, 62);
            this.textBoxOwner.Name = "textBoxOwner";
            this.textBoxOwner.ReadOnly = true;
            this.textBoxOwner.Size = new System.Drawing.Size(560, 21);
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Name = "dataGridView1";
            this.panelButtons.Controls.Add(this.button_new);
            this.panelButtons.Controls.Add(this.button_del);
            this.panelButtons.Controls.Add(this.button_save);
            this.panelButtons.Controls.Add(this.button_close);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Height = 40;
            this.panelButtons.Name = "panelButtons";
            this.button_new.Location = new System.Drawing.Point(345, 8);
            this.button_new.Name = "button_new";
            this.button_new.Size = new System.Drawing.Size(75, 25);
            this.button_new.Text = "新增";
            this.button_new.Click += new System.EventHandler(this.button_new_Click);
            this.button_del.Location = new System.Drawing.Point(425, 8);
            this.button_del.Name = "button_del";
            this.button_del.Size = new System.Drawing.Size(75, 25);
            this.button_del.Text = "删除";
            this.button_del.Click += new System.EventHandler(this.button_del_Click);
            this.button_save.Location = new System.Drawing.Point(505, 8);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(75, 25);
            this.button_save.Text = "保存";
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            this.button_close.Location = new System.Drawing.Point(585, 8);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(75, 25);
            this.button_close.Text = "关闭";
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            this.ClientSize = new System.Drawing.Size(680, 420);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelButtons);
            this.Name = "FormTS_FCSY_CJYSXX";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "从价应税信息";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label labelAddress;
        private System.Windows.Forms.TextBox textBoxAddress;
        private System.Windows.Forms.Label labelRegAddress;
        private System.Windows.Forms.TextBox textBoxRegAddress;
        private System.Windows.Forms.Label labelOwner;
        private System.Windows.Forms.TextBox textBoxOwner;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button button_new;
        private System.Windows.Forms.Button button_del;
        private System.Windows.Forms.Button button_save;
        private System.Windows.Forms.Button button_close;
    }
}
