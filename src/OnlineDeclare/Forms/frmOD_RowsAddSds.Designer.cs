namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    partial class frmOD_RowsAddSds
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.btnZhijie = new System.Windows.Forms.Button();
            this.btnJianjie = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnZhijie
            // 
            this.btnZhijie.Location = new System.Drawing.Point(24, 20);
            this.btnZhijie.Name = "btnZhijie";
            this.btnZhijie.Size = new System.Drawing.Size(120, 28);
            this.btnZhijie.TabIndex = 0;
            this.btnZhijie.Text = "增加直接部分行";
            this.btnZhijie.UseVisualStyleBackColor = true;
            this.btnZhijie.Click += new System.EventHandler(this.btnZhijie_Click);
            // 
            // btnJianjie
            // 
            this.btnJianjie.Location = new System.Drawing.Point(160, 20);
            this.btnJianjie.Name = "btnJianjie";
            this.btnJianjie.Size = new System.Drawing.Size(120, 28);
            this.btnJianjie.TabIndex = 1;
            this.btnJianjie.Text = "增加间接部分行";
            this.btnJianjie.UseVisualStyleBackColor = true;
            this.btnJianjie.Click += new System.EventHandler(this.btnJianjie_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(205, 64);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmOD_RowsAddSds
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(304, 108);
            this.Controls.Add(this.btnZhijie);
            this.Controls.Add(this.btnJianjie);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOD_RowsAddSds";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "增加行";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnZhijie;
        private System.Windows.Forms.Button btnJianjie;
        private System.Windows.Forms.Button btnCancel;
    }
}
