/*
 * Shows declaration detail rows from an XML string in a read-only grid. The caller sets XmlStr and
 * FormVariant before the form is shown, since the Load handler reads both. On load, a namespace
 * declaration is stripped, the XML is parsed, and the element name for a row is picked by variant.
 * One grid row is added per matching element, with its numeric fields converted by ChangeDataToD.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using System.Linq;
using System.Xml.Linq;

namespace Pelbevio.eTax.OnlineDeclare.Forms.Declaration
{
    public class frmOD_SB_FxSbfkxx : Form
    {
        private DataGridView dgvBXX;
        private DataGridViewTextBoxColumn ZSXM;
        private DataGridViewTextBoxColumn ZSPM;
        private DataGridViewTextBoxColumn SKSSQQ;
        private DataGridViewTextBoxColumn SKSSQZ;
        private DataGridViewTextBoxColumn SBJE;
        private DataGridViewTextBoxColumn SL;
        private DataGridViewTextBoxColumn YNSE;
        private DataGridViewTextBoxColumn YBTSE;
        private IContainer components = null;

        public frmOD_SB_FxSbfkxx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be set before Load runs, because Load calls Replace on it and a null value throws.
        /// </summary>
        public string XmlStr { get; set; }
        /// <summary>
        /// Only "1" selects the sbmxxxGridlb layout. Any other value, null included, selects
        /// SbqkmxGridlb.
        /// </summary>
        public string FormVariant { get; set; }

        private void frmOD_SB_FxSbfkxx_Load(object sender, EventArgs e)
        {
            XElement treeNode;
            int rowInedx;
            if (this.FormVariant == "1")
            {
                // Removing the default namespace lets the unqualified names passed to Descendants
                // and Element match. Without this, the elements sit in that namespace and nothing
                // is found.
                this.XmlStr = this.XmlStr.Replace("xmlns=\"http://www.chinatax.gov.cn/dataspec/\"", "");
                dgvBXX.Rows.Clear();
                XElement xeMain = XElement.Parse(this.XmlStr);
                // Descendants matches at any depth. Each match needs all eight children, or
                // Element returns null and .Value throws.
                var strs = xeMain.Descendants("sbmxxxGridlb");
                var q = from p in strs select p;
                foreach (XElement xe in q)
                {
                    treeNode = xe;
                    rowInedx = dgvBXX.Rows.Add();
                    // Cell indexes 0 to 7 follow the column order added in InitializeComponent.
                    // Both codes are turned into display text through OD_BB_CodeToText.
                    dgvBXX.Rows[rowInedx].Cells[0].Value = OD_BB_CodeToText.OD_SB_ZFXMDM(treeNode.Element("zsxmDm").Value);
                    dgvBXX.Rows[rowInedx].Cells[1].Value = OD_BB_CodeToText.OD_DM_ZSPM(treeNode.Element("zspmDm").Value);
                    dgvBXX.Rows[rowInedx].Cells[2].Value = treeNode.Element("skssqq").Value;
                    dgvBXX.Rows[rowInedx].Cells[3].Value = treeNode.Element("skssqz").Value;
                    dgvBXX.Rows[rowInedx].Cells[4].Value = ChangeDataToD(treeNode.Element("jsyj").Value);//申报金额
                    dgvBXX.Rows[rowInedx].Cells[5].Value = ChangeDataToD(treeNode.Element("sl1").Value); //税率
                    dgvBXX.Rows[rowInedx].Cells[6].Value = ChangeDataToD(treeNode.Element("ynse").Value);//应纳税额
                    dgvBXX.Rows[rowInedx].Cells[7].Value = ChangeDataToD(treeNode.Element("ybtse").Value);//应补退税额
                }
            }
            else
            {
                this.XmlStr = this.XmlStr.Replace("xmlns=\"http://www.chinatax.gov.cn/dataspec/\"", "");
                dgvBXX.Rows.Clear();
                XElement xeMain = XElement.Parse(this.XmlStr);
                // This layout differs from the other in two ways: the item code is shown raw, and
                // the amount comes from sbje rather than jsyj.
                var strs = xeMain.Descendants("SbqkmxGridlb");
                var q = from p in strs select p;
                foreach (XElement xe in q)
                {
                    treeNode = xe;
                    rowInedx = dgvBXX.Rows.Add();
                    dgvBXX.Rows[rowInedx].Cells[0].Value = OD_BB_CodeToText.OD_SB_ZFXMDM(treeNode.Element("zsxmDm").Value);
                    dgvBXX.Rows[rowInedx].Cells[1].Value = treeNode.Element("zspmDm").Value;
                    dgvBXX.Rows[rowInedx].Cells[2].Value = treeNode.Element("skssqq").Value;
                    dgvBXX.Rows[rowInedx].Cells[3].Value = treeNode.Element("skssqz").Value;
                    dgvBXX.Rows[rowInedx].Cells[4].Value = ChangeDataToD(treeNode.Element("sbje").Value);//申报金额
                    dgvBXX.Rows[rowInedx].Cells[5].Value = ChangeDataToD(treeNode.Element("sl1").Value); //税率
                    dgvBXX.Rows[rowInedx].Cells[6].Value = ChangeDataToD(treeNode.Element("ynse").Value);//应纳税额
                    dgvBXX.Rows[rowInedx].Cells[7].Value = ChangeDataToD(treeNode.Element("ybtse").Value);//应补退税额
                }
            }
        }

        /// <summary>
        /// Convert.ToDecimal on a string rejects exponent notation, so strings containing "E" take
        /// the Float-style parse instead. For example, "1.5E3" gives 1500, while "12.50" takes the
        /// plain path and gives 12.50. An empty string throws in either path.
        /// </summary>
        private decimal ChangeDataToD(string strData)
        {
            decimal dec = 0.0m;
            if (strData.Contains("E"))
            {
                dec = Convert.ToDecimal(decimal.Parse(strData.ToString(), System.Globalization.NumberStyles.Float));
            }
            else
            {
                dec = Convert.ToDecimal(strData);
            }
            return dec;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds eight read-only, non-resizable columns in the order that Load's cell indexes rely
        /// on. The Load handler is attached near the end of this method.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.dgvBXX = new DataGridView();
            this.ZSXM = new DataGridViewTextBoxColumn();
            this.ZSPM = new DataGridViewTextBoxColumn();
            this.SKSSQQ = new DataGridViewTextBoxColumn();
            this.SKSSQZ = new DataGridViewTextBoxColumn();
            this.SBJE = new DataGridViewTextBoxColumn();
            this.SL = new DataGridViewTextBoxColumn();
            this.YNSE = new DataGridViewTextBoxColumn();
            this.YBTSE = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dgvBXX)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvBXX
            // 
            this.dgvBXX.AllowUserToAddRows = false;
            this.dgvBXX.AllowUserToDeleteRows = false;
            this.dgvBXX.BackgroundColor = Color.FromArgb(181, 203, 227);
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvBXX.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvBXX.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBXX.Columns.AddRange(new DataGridViewColumn[] {
            this.ZSXM,
            this.ZSPM,
            this.SKSSQQ,
            this.SKSSQZ,
            this.SBJE,
            this.SL,
            this.YNSE,
            this.YBTSE});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgvBXX.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvBXX.Dock = DockStyle.Fill;
            this.dgvBXX.Location = new Point(0, 0);
            this.dgvBXX.Margin = new Padding(4, 4, 4, 4);
            this.dgvBXX.MultiSelect = false;
            this.dgvBXX.Name = "dgvBXX";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dgvBXX.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvBXX.RowTemplate.Height = 23;
            this.dgvBXX.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvBXX.Size = new Size(1192, 154);
            this.dgvBXX.TabIndex = 31;
            // 
            // ZSXM
            // 
            this.ZSXM.HeaderText = "征收项目";
            this.ZSXM.Name = "ZSXM";
            this.ZSXM.ReadOnly = true;
            this.ZSXM.Resizable = DataGridViewTriState.False;
            this.ZSXM.Width = 120;
            // 
            // ZSPM
            // 
            this.ZSPM.HeaderText = "征收品目";
            this.ZSPM.Name = "ZSPM";
            this.ZSPM.ReadOnly = true;
            this.ZSPM.Resizable = DataGridViewTriState.False;
            this.ZSPM.Width = 170;
            // 
            // SKSSQQ
            // 
            this.SKSSQQ.HeaderText = "税款所属期起";
            this.SKSSQQ.Name = "SKSSQQ";
            this.SKSSQQ.ReadOnly = true;
            this.SKSSQQ.Resizable = DataGridViewTriState.False;
            this.SKSSQQ.Width = 120;
            // 
            // SKSSQZ
            // 
            dataGridViewCellStyle4.NullValue = null;
            this.SKSSQZ.DefaultCellStyle = dataGridViewCellStyle4;
            this.SKSSQZ.HeaderText = "税款所属期止";
            this.SKSSQZ.Name = "SKSSQZ";
            this.SKSSQZ.ReadOnly = true;
            this.SKSSQZ.Resizable = DataGridViewTriState.False;
            this.SKSSQZ.Width = 120;
            // 
            // SBJE
            // 
            this.SBJE.HeaderText = "申报金额";
            this.SBJE.Name = "SBJE";
            this.SBJE.ReadOnly = true;
            this.SBJE.Resizable = DataGridViewTriState.False;
            // 
            // SL
            // 
            this.SL.HeaderText = "税率";
            this.SL.Name = "SL";
            this.SL.ReadOnly = true;
            this.SL.Resizable = DataGridViewTriState.False;
            this.SL.Width = 60;
            // 
            // YNSE
            // 
            this.YNSE.HeaderText = "应纳税额";
            this.YNSE.Name = "YNSE";
            this.YNSE.ReadOnly = true;
            this.YNSE.Resizable = DataGridViewTriState.False;
            this.YNSE.Width = 120;
            // 
            // YBTSE
            // 
            this.YBTSE.HeaderText = "应补退税额";
            this.YBTSE.Name = "YBTSE";
            this.YBTSE.ReadOnly = true;
            // 
            // frmOD_SB_FxSbfkxx
            // 
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1192, 154);
            this.Controls.Add(this.dgvBXX);
            this.Margin = new Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOD_SB_FxSbfkxx";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "申报明细信息";
            this.TopMost = true;
            this.Load += new EventHandler(this.frmOD_SB_FxSbfkxx_Load);
            ((ISupportInitialize)(this.dgvBXX)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
