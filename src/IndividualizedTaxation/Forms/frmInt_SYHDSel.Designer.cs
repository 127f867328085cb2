using Pelbevio.eTax.IndividualizedTaxation.CtrlLib;
using System.Windows.Forms;

namespace Pelbevio.eTax.IndividualizedTaxation.Forms
{
    partial class frmInt_SYHDSel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel panel2;
        private ButtonEx buttonEx1;
        private ButtonEx buttonEx2;
        private ButtonEx buttonEx3;
        private ButtonEx buttonEx7;
        private Panel panel3;
        private ButtonEx buttonEx11;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInt_SYHDSel));
            this.panel3 = new System.Windows.Forms.Panel();
            this.buttonEx11 = new ButtonEx();
            this.panel2 = new System.Windows.Forms.Panel();
            this.buttonEx7 = new ButtonEx();
            this.buttonEx1 = new ButtonEx();
            this.buttonEx2 = new ButtonEx();
            this.buttonEx3 = new ButtonEx();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = global::Pelbevio.eTax.IndividualizedTaxation.Forms.Properties.Resources.boc_yw;
            this.panel3.Controls.Add(this.buttonEx11);
            this.panel3.Location = new System.Drawing.Point(16, 80);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(922, 60);
            this.panel3.TabIndex = 2;
            // 
            // buttonEx11
            // 
            this.buttonEx11.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonEx11.BackgroundImage")));
            this.buttonEx11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonEx11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonEx11.EnterImage = ((System.Drawing.Image)(resources.GetObject("buttonEx11.EnterImage")));
            this.buttonEx11.FlatAppearance.BorderSize = 0;
            this.buttonEx11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEx11.LeaveImage = ((System.Drawing.Image)(resources.GetObject("buttonEx11.LeaveImage")));
            this.buttonEx11.Location = new System.Drawing.Point(350, 14);
            this.buttonEx11.Name = "buttonEx11";
            this.buttonEx11.Size = new System.Drawing.Size(62, 30);
            this.buttonEx11.TabIndex = 0;
            this.buttonEx11.UseVisualStyleBackColor = true;
            this.buttonEx11.Click += new System.EventHandler(this.buttonEx11_Click);
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::Pelbevio.eTax.IndividualizedTaxation.Forms.Properties.Resources.cbb_yw;
            this.panel2.Controls.Add(this.buttonEx7);
            this.panel2.Controls.Add(this.buttonEx1);
            this.panel2.Controls.Add(this.buttonEx2);
            this.panel2.Controls.Add(this.buttonEx3);
            this.panel2.Location = new System.Drawing.Point(16, 12);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(922, 60);
            this.panel2.TabIndex = 1;
            // 
            // buttonEx7
            // 
            this.buttonEx7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonEx7.BackgroundImage")));
            this.buttonEx7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonEx7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonEx7.EnterImage = ((System.Drawing.Image)(resources.GetObject("buttonEx7.EnterImage")));
            this.buttonEx7.FlatAppearance.BorderSize = 0;
            this.buttonEx7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEx7.LeaveImage = ((System.Drawing.Image)(resources.GetObject("buttonEx7.LeaveImage")));
            this.buttonEx7.Location = new System.Drawing.Point(847, 15);
            this.buttonEx7.Name = "buttonEx7";
            this.buttonEx7.Size = new System.Drawing.Size(62, 30);
            this.buttonEx7.TabIndex = 1;
            this.buttonEx7.UseVisualStyleBackColor = true;
            this.buttonEx7.Click += new System.EventHandler(this.buttonEx7_Click);
            // 
            // buttonEx1
            // 
            this.buttonEx1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonEx1.BackgroundImage")));
            this.buttonEx1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonEx1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonEx1.EnterImage = ((System.Drawing.Image)(resources.GetObject("buttonEx1.EnterImage")));
            this.buttonEx1.FlatAppearance.BorderSize = 0;
            this.buttonEx1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEx1.LeaveImage = ((System.Drawing.Image)(resources.GetObject("buttonEx1.LeaveImage")));
            this.buttonEx1.Location = new System.Drawing.Point(682, 15);
            this.buttonEx1.Name = "buttonEx1";
            this.buttonEx1.Size = new System.Drawing.Size(62, 30);
            this.buttonEx1.TabIndex = 0;
            this.buttonEx1.UseVisualStyleBackColor = true;
            this.buttonEx1.Click += new System.EventHandler(this.buttonEx1_Click);
            // 
            // buttonEx2
            // 
            this.buttonEx2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonEx2.BackgroundImage")));
            this.buttonEx2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonEx2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonEx2.EnterImage = ((System.Drawing.Image)(resources.GetObject("buttonEx2.EnterImage")));
            this.buttonEx2.FlatAppearance.BorderSize = 0;
            this.buttonEx2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEx2.LeaveImage = ((System.Drawing.Image)(resources.GetObject("buttonEx2.LeaveImage")));
            this.buttonEx2.Location = new System.Drawing.Point(515, 15);
            this.buttonEx2.Name = "buttonEx2";
            this.buttonEx2.Size = new System.Drawing.Size(62, 30);
            this.buttonEx2.TabIndex = 0;
            this.buttonEx2.UseVisualStyleBackColor = true;
            this.buttonEx2.Click += new System.EventHandler(this.buttonEx2_Click_1);
            // 
            // buttonEx3
            // 
            this.buttonEx3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonEx3.BackgroundImage")));
            this.buttonEx3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonEx3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonEx3.EnterImage = ((System.Drawing.Image)(resources.GetObject("buttonEx3.EnterImage")));
            this.buttonEx3.FlatAppearance.BorderSize = 0;
            this.buttonEx3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEx3.LeaveImage = ((System.Drawing.Image)(resources.GetObject("buttonEx3.LeaveImage")));
            this.buttonEx3.Location = new System.Drawing.Point(350, 15);
            this.buttonEx3.Name = "buttonEx3";
            this.buttonEx3.Size = new System.Drawing.Size(62, 30);
            this.buttonEx3.TabIndex = 0;
            this.buttonEx3.UseVisualStyleBackColor = true;
            this.buttonEx3.Click += new System.EventHandler(this.buttonEx3_Click_1);
            // 
            // frmInt_SYHDSel
            // 
            this.ClientSize = new System.Drawing.Size(955, 154);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Name = "frmInt_SYHDSel";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "税银互动选择";
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
