namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    partial class frmQT_Unfinished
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
            this.lvUnfinished = new System.Windows.Forms.ListView();
            this.colYzpzzlMc = new System.Windows.Forms.ColumnHeader();
            this.colSkssqq = new System.Windows.Forms.ColumnHeader();
            this.colSkssqz = new System.Windows.Forms.ColumnHeader();
            this.colSbResult = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lvUnfinished
            // 
            this.lvUnfinished.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colYzpzzlMc,
            this.colSkssqq,
            this.colSkssqz,
            this.colSbResult});
            this.lvUnfinished.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvUnfinished.FullRowSelect = true;
            this.lvUnfinished.Location = new System.Drawing.Point(0, 0);
            this.lvUnfinished.Name = "lvUnfinished";
            this.lvUnfinished.Size = new System.Drawing.Size(800, 500);
            this.lvUnfinished.TabIndex = 0;
            this.lvUnfinished.View = System.Windows.Forms.View.Details;
            this.colYzpzzlMc.Text = "申报表名称";
            this.colYzpzzlMc.Width = 360;
            this.colSkssqq.Text = "所属期起";
            this.colSkssqq.Width = 120;
            this.colSkssqz.Text = "所属期止";
            this.colSkssqz.Width = 120;
            this.colSbResult.Text = "申报状态";
            this.colSbResult.Width = 120;
            // 
            // frmQT_Unfinished
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.lvUnfinished);
            this.Name = "frmQT_Unfinished";
            this.Text = "未完成申报";
            this.Load += new System.EventHandler(this.frmQT_Unfinished_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView lvUnfinished;
        private System.Windows.Forms.ColumnHeader colYzpzzlMc;
        private System.Windows.Forms.ColumnHeader colSkssqq;
        private System.Windows.Forms.ColumnHeader colSkssqz;
        private System.Windows.Forms.ColumnHeader colSbResult;
    }
}
