/*
 * Shows a list of DjxhInfo registration records in a read-only grid and lets the user pick one
 * row. The caller assigns djxhlst and then shows the form, and Load adds one grid row per record
 * in list order. Confirming stores the current row's index in NodeSel and sets DialogResult to OK.
 * The cancel handler stores "999" and also sets OK, so callers must read NodeSel to tell a choice
 * from a cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// Modal picker over the registration records in djxhlst; NodeSel carries the chosen grid row
    /// index as a string back to the caller.
    /// </summary>
    public class frmODSys_CompS_DJXH : Form
    {
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.DataGridView dgvBXX;
        private System.Windows.Forms.DataGridViewTextBoxColumn dzxh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn nsrzt;
        private System.Windows.Forms.DataGridViewTextBoxColumn swjg;
        private System.Windows.Forms.DataGridViewTextBoxColumn swjgfj;
        private System.Windows.Forms.DataGridViewTextBoxColumn djrq;
        private System.Windows.Forms.DataGridViewTextBoxColumn scjydz;
        /// <summary>
        /// Nothing in InitializeComponent assigns this container, so the null check in Dispose
        /// leaves it untouched.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmODSys_CompS_DJXH()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Backing field for NodeSel; it holds a row index as text, the cancel marker, or null.
        /// </summary>
        private string cs;
        /// <summary>
        /// Null until a choice is made; "999" marks the cancel path rather than a row.
        /// </summary>
        public string NodeSel
        {
            get { return cs; }
            set { cs = value; }
        }
        /// <summary>
        /// Backing field for djxhlst; the form reads it but never changes the list.
        /// </summary>
        private List<DjxhInfo> ct;
        /// <summary>
        /// Must be assigned before the form loads, since Load iterates it without a null check.
        /// </summary>
        public List<DjxhInfo> djxhlst
        {
            get { return ct; }
            set { ct = value; }
        }

        private void frmODFxExtractDjxh_Load(object sender, EventArgs e)
        {
            // Cleared on each load so a value left from an earlier showing is not mistaken for a
            // new choice.
            this.NodeSel = null;
            this.Text = "请选择登记序号";
            for (int i = 0; i < djxhlst .Count; i++)
            {
                string djxh = djxhlst[i].Djxh;
                string swjg = djxhlst[i].Zgswjg;
                string swjgfj = djxhlst[i].Zgswjgfj;
                string djrq = djxhlst[i].Djrq;
                string nsrzt = djxhlst[i].Nsrzt;
                string scjydz = djxhlst[i].Scjydz;
                // Trim throws when NkzztdjlxDm is null, so every record in the list must carry
                // this field.
                string nkzztdjlxDm=djxhlst[i].NkzztdjlxDm.Trim();
                // Rows.Add() returns the new row's index. With AllowUserToAddRows off there is no
                // placeholder row, so the third record gets index 2.
                int rowindex = this.dgvBXX.Rows.Add();
                // Cell positions follow the column order set in InitializeComponent; reordering
                // columns there means changing these indexes.
                this.dgvBXX.Rows[rowindex].Cells[0].Value = djxh;
                // Only the value 1 maps to the VAT and consumption tax label; every other value
                // falls to the surcharge and stamp duty label.
                if (djxhlst[i].GDSLXDM==1)
                {
                    this .dgvBXX .Rows[rowindex].Cells[1].Value = "增值税、消费税相关";
                }
                else
                {
                    this .dgvBXX .Rows[rowindex].Cells[1].Value = "附加税、印花税相关";
                }
                this.dgvBXX.Rows[rowindex].Cells[2].Value = nsrzt;
                this.dgvBXX.Rows[rowindex].Cells[3].Value = swjg;
                this.dgvBXX.Rows[rowindex].Cells[4].Value = swjgfj;
                this.dgvBXX.Rows[rowindex].Cells[5].Value = djrq;
                this.dgvBXX.Rows[rowindex].Cells[6].Value = scjydz;
            }
        }
        private void frmODFxExtractDjxh_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (string.IsNullOrEmpty(this.NodeSel))
            {
                int ridx = this.dgvBXX.CurrentRow == null ? -1 : this.dgvBXX.CurrentRow.Index;
                if (ridx == -1)
                {
                    MessageEx.ShowInfoMsg("请选择登记序号");
                }
                else
                {
                    this.NodeSel = ridx.ToString();
                    this.DialogResult = DialogResult.OK;
                }
            }
        }
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid has no rows, so -1 stands for nothing picked and
            // the dialog stays open.
            int ridx = this.dgvBXX.CurrentRow == null ? -1 : this.dgvBXX.CurrentRow.Index;
            if (ridx == -1)
            {
                MessageEx.ShowInfoMsg("请选择登记序号");
            }
            else
            {
                // The index is stored as decimal text, so picking the second row gives "1". The
                // caller converts it back to find the row.
                this.NodeSel = ridx.ToString();
                // Setting DialogResult on a modal form closes it.
                this.DialogResult = DialogResult.OK;
            }
        }
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // The marker is written only while nothing is stored, so a row index already in
            // NodeSel is kept.
            if (string.IsNullOrEmpty(this.NodeSel))
            {
                this. NodeSel = "999";
                this.DialogResult = DialogResult.OK;
            }
        }
        private void dgvBXX_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base Form release
        /// the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of the Columns.AddRange call below fixes the Cells indexes that Load writes
        /// to. MultiSelect off with FullRowSelect means CurrentRow is the single highlighted row
        /// that both handlers read.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle swjgStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle swjgfjStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle djrqStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.dgvBXX = new System.Windows.Forms.DataGridView();
            this.dzxh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nsrzt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.swjg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.swjgfj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.djrq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scjydz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(926, 25);
            this.toolStrip1.TabIndex = 39;
            // 
            // dgvBXX
            // 
            this.dgvBXX.AllowUserToAddRows = false;
            this.dgvBXX.AllowUserToDeleteRows = false;
            this.dgvBXX.BackgroundColor = System.Drawing.Color.FromArgb(181, 203, 227);
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBXX.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvBXX.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBXX.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dzxh,
            this.Column1,
            this.nsrzt,
            this.swjg,
            this.swjgfj,
            this.djrq,
            this.scjydz});
            this.dgvBXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBXX.Location = new System.Drawing.Point(0, 25);
            this.dgvBXX.MultiSelect = false;
            this.dgvBXX.Name = "dgvBXX";
            this.dgvBXX.ReadOnly = true;
            this.dgvBXX.RowTemplate.Height = 23;
            this.dgvBXX.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBXX.Size = new System.Drawing.Size(926, 348);
            this.dgvBXX.TabIndex = 40;
            // 
            // dzxh
            // 
            this.dzxh.HeaderText = "登记序号";
            this.dzxh.Name = "dzxh";
            this.dzxh.ReadOnly = true;
            this.dzxh.Width = 150;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "税种类型";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 150;
            // 
            // nsrzt
            // 
            this.nsrzt.HeaderText = "纳税人状态";
            this.nsrzt.Name = "nsrzt";
            this.nsrzt.ReadOnly = true;
            // 
            // swjg
            // 
            swjgStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.swjg.DefaultCellStyle = swjgStyle;
            this.swjg.HeaderText = "主管税务机关";
            this.swjg.Name = "swjg";
            this.swjg.ReadOnly = true;
            this.swjg.Width = 250;
            // 
            // swjgfj
            // 
            swjgfjStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.swjgfj.DefaultCellStyle = swjgfjStyle;
            this.swjgfj.HeaderText = "主管税务机关分局";
            this.swjgfj.Name = "swjgfj";
            this.swjgfj.ReadOnly = true;
            this.swjgfj.Width = 250;
            // 
            // djrq
            // 
            djrqStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.djrq.DefaultCellStyle = djrqStyle;
            this.djrq.HeaderText = "登记日期";
            this.djrq.Name = "djrq";
            this.djrq.ReadOnly = true;
            this.djrq.Width = 90;
            // 
            // scjydz
            // 
            this.scjydz.HeaderText = "生产经营地址";
            this.scjydz.Name = "scjydz";
            this.scjydz.ReadOnly = true;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = Pelbevio.eTax.OnlineDeclare.ClassLib.Properties.Resources._11;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(52, 22);
            this.toolStripButton1.Text = "确定";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = Pelbevio.eTax.OnlineDeclare.ClassLib.Properties.Resources._12;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(52, 22);
            this.toolStripButton2.Text = "取消";
            this.toolStripButton2.Visible = false;
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // frmODSys_CompS_DJXH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(926, 373);
            this.Controls.Add(this.dgvBXX);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmODSys_CompS_DJXH";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmODSys_CompS_DJXH";
            this.Load += new System.EventHandler(this.frmODFxExtractDjxh_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
