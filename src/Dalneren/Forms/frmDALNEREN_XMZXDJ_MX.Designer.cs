using Pelbevio.eTax.Dalneren.Model;
using Pelbevio.eTax.Dalneren.ClassLib;
using SxSoap = Pelbevio.eTax.TaxManagement.ClassLib.SxSoap;
using SxResult = Pelbevio.eTax.TaxManagement.ClassLib.SxResult;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Pelbevio.eTax.Dalneren.Forms
{
    public class frmDALNEREN_XMZXDJ_MX : Form
    {
        public string zxsmyy;
        public string xmlx;
        public List<PaymentProjectRecord> lst_fdcxmdj;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStrip_confirm;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.ComponentModel.IContainer components = null;
        public frmDALNEREN_XMZXDJ_MX()
        {
            this.InitializeComponent();
        }

        //模板文件加载处理代码
        private void frmDALNEREN_XMZXDJ_MX_Shown(object sender, EventArgs e)
        {
            string path1 = System.Windows.Forms.Application.StartupPath + @"\DALNEREN\BBBY\XMDJGL\XMZXDJ";
            string pathString1 = System.IO.Path.Combine(path1, "DALNEREN_XMZXDJ_MX.xml");
            fpSpread1.Open(pathString1);
            Data_Loading();
        }
        private void Data_Loading()
        {
            fpSpread1.ActiveSheet.Cells[2, 1].Text = lst_fdcxmdj[0].xmdm.ToString();
            fpSpread1.ActiveSheet.Cells[2, 3].Text = lst_fdcxmdj[0].xmmc.ToString();
            fpSpread1.ActiveSheet.Cells[3, 1].Text = lst_fdcxmdj[0].nsrsbh.ToString();
            fpSpread1.ActiveSheet.Cells[3, 3].Text = lst_fdcxmdj[0].nsrmc.ToString();
            fpSpread1.ActiveSheet.Cells[4, 1].Text = lst_fdcxmdj[0].xmdz.ToString();
            fpSpread1.ActiveSheet.Cells[4, 3].Text = lst_fdcxmdj[0].xmztze.ToString();
            fpSpread1.ActiveSheet.Cells[13, 1].Text = this.zxsmyy;
        }

        //提交按钮处理代码
        private void toolStrip_confirm_Click(object sender, EventArgs e)
        {
            List<SW_SX_XMZXDJ> lst_xmzxdj = new List<SW_SX_XMZXDJ>();
            Sys_Comp sys_Comp = PublicInfo.Sys_Comp;
            FarPoint.Win.Spread.SheetView sheetView = fpSpread1.ActiveSheet;
            SW_SX_XMZXDJ sw_SX_XMZXDJ = new SW_SX_XMZXDJ();
            sw_SX_XMZXDJ = new SW_SX_XMZXDJ()
            {
                Nsrmc = sheetView.Cells[3, 3].Text.ToString(),
                Nsrsbh = sheetView.Cells[3, 1].Text.ToString(),
                Xmdm = sheetView.Cells[2, 1].Text.ToString(),
                Xmmc = sheetView.Cells[2, 3].Text.ToString(),
                Zxyysm = sheetView.Cells[13, 1].Text.ToString(),
                Xmlx = this.xmlx
            };
            this.fpSpread1.StopCellEditing();
            lst_xmzxdj.Add(sw_SX_XMZXDJ);
            PackData_XMZXDJ PackData = new PackData_XMZXDJ();
            PackData.ProjectRecords = lst_xmzxdj;
            string bwData = SB_CompressStr.Compress(PackData.GetBwData());
            SxResult sxResult = new SxSoap().Submit_Request("SJJZ.DALNEREN.FKXMZXDJ.SP", bwData);
            if (sxResult.Flag)
            {
                MessageEx.ShowOkMsg("项目注销登记受理成功！");
                base.Close();
            }
            else
            {
                MessageEx.ShowWarnMsg(sxResult.Value);
                base.Close();
            }
        }

        //窗体设计代码
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.toolStrip_confirm = new ToolStripButton();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.panel3 = new Panel();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            base.SuspendLayout();
            this.toolStrip1.Items.AddRange(new ToolStripItem[]
            {
                this.toolStrip_confirm
            });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(1092, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip_confirm.Image = global::Pelbevio.eTax.Dalneren.Forms.Properties.Resources.Image11;
            this.toolStrip_confirm.ImageTransparentColor = Color.Magenta;
            this.toolStrip_confirm.Name = "toolStrip_confirm";
            this.toolStrip_confirm.Size = new Size(52, 22);
            this.toolStrip_confirm.Text = "提交";
            this.toolStrip_confirm.Click += new EventHandler(this.toolStrip_confirm_Click);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1092, 29);
            this.panel1.TabIndex = 2;
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1092, 728);
            this.panel2.TabIndex = 4;
            this.panel3.Controls.Add(this.fpSpread1);
            this.panel3.Dock = DockStyle.Bottom;
            this.panel3.Location = new Point(0, 28);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(1092, 700);
            this.panel3.TabIndex = 1;
            this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, 项目注销信息表";
            this.fpSpread1.Dock = DockStyle.Fill;
            this.fpSpread1.Location = new Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[]
            {
                this.fpSpread1_Sheet1
            });
            this.fpSpread1.Size = new Size(1092, 700);
            this.fpSpread1.TabIndex = 0;
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnCount = 4;
            this.fpSpread1_Sheet1.RowCount = 14;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(0, 0).ColumnSpan = 4;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Font = new Font("宋体", 24f, FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Value = "项目注销信息表";
            this.fpSpread1_Sheet1.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 1).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(0, 1).Value = "企业付款明细表";
            this.fpSpread1_Sheet1.Cells.Get(0, 2).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(0, 2).Value = "企业付款明细表";
            this.fpSpread1_Sheet1.Cells.Get(0, 3).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(0, 3).Value = "企业付款明细表";
            this.fpSpread1_Sheet1.Cells.Get(1, 0).BackColor = Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(1, 0).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(1, 0).ColumnSpan = 4;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).Font = new Font("宋体", 14f, FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(1, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).Value = "项目基本信息";
            this.fpSpread1_Sheet1.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide[]
            {
                new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0),
                new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6),
                new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6),
                new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6)
            });
            this.fpSpread1_Sheet1.Cells.Get(1, 1).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide[]
            {
                new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0),
                new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6),
                new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6),
                new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6)
            });
            this.fpSpread1_Sheet1.Cells.Get(1, 2).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 3).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide[]
            {
                new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0),
                new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6),
                new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6),
                new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6)
            });
            this.fpSpread1_Sheet1.Cells.Get(1, 3).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).BackColor = Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(2, 0).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(2, 0).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(2, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).Value = "项目代码";
            this.fpSpread1_Sheet1.Cells.Get(2, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 1).BackColor = Color.FromArgb(238, 238, 238);
            this.fpSpread1_Sheet1.Cells.Get(2, 1).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(2, 1).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(2, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 1).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(2, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 2).BackColor = Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(2, 2).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(2, 2).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(2, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 2).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(2, 2).Value = "项目名称";
            this.fpSpread1_Sheet1.Cells.Get(2, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 3).BackColor = Color.FromArgb(238, 238, 238);
            this.fpSpread1_Sheet1.Cells.Get(2, 3).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(2, 3).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(2, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 3).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(2, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 0).BackColor = Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(3, 0).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(3, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(3, 0).Value = "纳税人识别号";
            this.fpSpread1_Sheet1.Cells.Get(3, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 1).BackColor = Color.FromArgb(238, 238, 238);
            this.fpSpread1_Sheet1.Cells.Get(3, 1).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(3, 1).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(3, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 1).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(3, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 2).BackColor = Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(3, 2).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(3, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 2).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(3, 2).Value = "纳税人名称";
            this.fpSpread1_Sheet1.Cells.Get(3, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 3).BackColor = Color.FromArgb(238, 238, 238);
            this.fpSpread1_Sheet1.Cells.Get(3, 3).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(3, 3).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(3, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 3).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(3, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 0).BackColor = Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(4, 0).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(4, 0).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(4, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(4, 0).Value = "项目地址";
            this.fpSpread1_Sheet1.Cells.Get(4, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 1).BackColor = Color.FromArgb(238, 238, 238);
            this.fpSpread1_Sheet1.Cells.Get(4, 1).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(4, 1).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(4, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 1).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(4, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 2).BackColor = Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(4, 2).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(4, 2).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(4, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 2).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(4, 2).Value = "项目总金额";
            this.fpSpread1_Sheet1.Cells.Get(4, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 3).BackColor = Color.FromArgb(238, 238, 238);
            this.fpSpread1_Sheet1.Cells.Get(4, 3).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(4, 3).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(4, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 3).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(4, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 0).BackColor = Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(5, 0).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(5, 0).ColumnSpan = 4;
            this.fpSpread1_Sheet1.Cells.Get(5, 0).Font = new Font("宋体", 14f, FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(5, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(5, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(5, 0).Value = "下列内容由项目地税务机关填写";
            this.fpSpread1_Sheet1.Cells.Get(5, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 1).BackColor = Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(5, 1).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(5, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 1).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(5, 1).Value = "变更前信息";
            this.fpSpread1_Sheet1.Cells.Get(5, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 2).BackColor = Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(5, 2).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(5, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 2).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(5, 2).Value = "变更后信息";
            this.fpSpread1_Sheet1.Cells.Get(5, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 3).BackColor = Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(5, 3).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(5, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 3).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(5, 3).Value = "变更原因";
            this.fpSpread1_Sheet1.Cells.Get(5, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(6, 0).BackColor = Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(6, 0).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(6, 0).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(6, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(6, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(6, 0).Value = "税种";
            this.fpSpread1_Sheet1.Cells.Get(6, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(6, 1).BackColor = Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(6, 1).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(6, 1).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(6, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(6, 1).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(6, 1).Value = "申报应纳税额";
            this.fpSpread1_Sheet1.Cells.Get(6, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(6, 2).BackColor = Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(6, 2).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(6, 2).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(6, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(6, 2).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(6, 2).Value = "已缴税额";
            this.fpSpread1_Sheet1.Cells.Get(6, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(6, 3).BackColor = Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(6, 3).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(6, 3).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(6, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(6, 3).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(6, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(7, 0).BackColor = Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(7, 0).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(7, 0).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(7, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(7, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(7, 0).Value = "增值税";
            this.fpSpread1_Sheet1.Cells.Get(7, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(7, 1).BackColor = Color.FromArgb(238, 238, 238);
            this.fpSpread1_Sheet1.Cells.Get(7, 1).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(7, 1).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(7, 2).BackColor = Color.FromArgb(238, 238, 238);
            this.fpSpread1_Sheet1.Cells.Get(7, 2).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(7, 2).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(7, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(7, 2).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(7, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(7, 3).BackColor = Color.FromArgb(238, 238, 238);
            this.fpSpread1_Sheet1.Cells.Get(7, 3).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(7, 3).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(7, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(7, 3).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(7, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(8, 0).BackColor = Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(8, 0).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(8, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(8, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(8, 0).Value = "所得税";
            this.fpSpread1_Sheet1.Cells.Get(8, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(8, 1).BackColor = Color.FromArgb(238, 238, 238);
            this.fpSpread1_Sheet1.Cells.Get(8, 1).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(8, 1).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(8, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(8, 1).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(8, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(8, 2).BackColor = Color.FromArgb(238, 238, 238);
            this.fpSpread1_Sheet1.Cells.Get(8, 2).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(8, 2).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(8, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(8, 2).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(8, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(8, 3).BackColor = Color.FromArgb(238, 238, 238);
            this.fpSpread1_Sheet1.Cells.Get(8, 3).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(8, 3).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(8, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(8, 3).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(8, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(9, 0).BackColor = Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(9, 0).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(9, 0).ColumnSpan = 4;
            this.fpSpread1_Sheet1.Cells.Get(9, 0).Font = new Font("宋体", 14f, FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(9, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(9, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(9, 0).Value = "项目所在地税务机关意见";
            this.fpSpread1_Sheet1.Cells.Get(9, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(9, 1).BackColor = Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(9, 1).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(9, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(9, 1).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(9, 1).Value = "变更前信息";
            this.fpSpread1_Sheet1.Cells.Get(9, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(9, 2).BackColor = Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(9, 2).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(9, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(9, 2).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(9, 2).Value = "变更后信息";
            this.fpSpread1_Sheet1.Cells.Get(9, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(9, 3).BackColor = Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(9, 3).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(9, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(9, 3).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(9, 3).Value = "变更原因";
            this.fpSpread1_Sheet1.Cells.Get(9, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(10, 0).BackColor = Color.FromArgb(238, 238, 238);
            this.fpSpread1_Sheet1.Cells.Get(10, 0).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(10, 0).CellType = new FarPoint.Win.Spread.CellType.RichTextCellType();
            this.fpSpread1_Sheet1.Cells.Get(10, 0).ColumnSpan = 4;
            this.fpSpread1_Sheet1.Cells.Get(10, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(10, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(10, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(10, 1).BackColor = Color.FromArgb(238, 238, 238);
            this.fpSpread1_Sheet1.Cells.Get(10, 1).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(10, 1).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(10, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(10, 1).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(10, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(10, 2).BackColor = Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(10, 2).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(10, 2).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(10, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(10, 2).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(10, 2).Value = "项目名称";
            this.fpSpread1_Sheet1.Cells.Get(10, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(10, 3).BackColor = Color.FromArgb(238, 238, 238);
            this.fpSpread1_Sheet1.Cells.Get(10, 3).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(10, 3).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(10, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(10, 3).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(10, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(11, 0).BackColor = Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(11, 0).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(11, 0).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(11, 0).ColumnSpan = 4;
            this.fpSpread1_Sheet1.Cells.Get(11, 0).Font = new Font("宋体", 14f, FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(11, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(11, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(11, 0).Value = "机构所在地税务机关意见";
            this.fpSpread1_Sheet1.Cells.Get(11, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(11, 1).BackColor = Color.FromArgb(238, 238, 238);
            this.fpSpread1_Sheet1.Cells.Get(11, 1).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(11, 1).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(11, 2).BackColor = Color.FromArgb(238, 238, 238);
            this.fpSpread1_Sheet1.Cells.Get(11, 2).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(11, 2).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(11, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(11, 2).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(11, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(11, 3).BackColor = Color.FromArgb(238, 238, 238);
            this.fpSpread1_Sheet1.Cells.Get(11, 3).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(11, 3).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(11, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(11, 3).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(11, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(12, 0).BackColor = Color.FromArgb(238, 238, 238);
            this.fpSpread1_Sheet1.Cells.Get(12, 0).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(12, 0).CellType = new FarPoint.Win.Spread.CellType.RichTextCellType();
            this.fpSpread1_Sheet1.Cells.Get(12, 0).ColumnSpan = 4;
            this.fpSpread1_Sheet1.Cells.Get(12, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(12, 1).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(12, 1).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(12, 2).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(12, 2).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(12, 3).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(12, 3).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(13, 0).BackColor = Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(13, 0).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(13, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(13, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(13, 0).Value = "注销原因说明";
            this.fpSpread1_Sheet1.Cells.Get(13, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(13, 1).BackColor = Color.FromArgb(238, 238, 238);
            this.fpSpread1_Sheet1.Cells.Get(13, 1).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(13, 1).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(13, 1).ColumnSpan = 3;
            this.fpSpread1_Sheet1.Cells.Get(13, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(13, 1).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(13, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(13, 2).BackColor = Color.FromArgb(220, 236, 253);
            this.fpSpread1_Sheet1.Cells.Get(13, 2).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(13, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(13, 2).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(13, 2).Value = "纳税人识别号";
            this.fpSpread1_Sheet1.Cells.Get(13, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(13, 3).BackColor = Color.FromArgb(238, 238, 238);
            this.fpSpread1_Sheet1.Cells.Get(13, 3).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)0), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6));
            this.fpSpread1_Sheet1.Cells.Get(13, 3).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(13, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(13, 3).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(13, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Columns.Get(0).Width = 203f;
            this.fpSpread1_Sheet1.Columns.Get(1).Width = 215f;
            this.fpSpread1_Sheet1.Columns.Get(2).Width = 202f;
            this.fpSpread1_Sheet1.Columns.Get(3).Width = 225f;
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.RowHeader.Rows.Default.MergePolicy = FarPoint.Win.Spread.Model.MergePolicy.None;
            this.fpSpread1_Sheet1.RowHeader.Rows.Default.Resizable = true;
            this.fpSpread1_Sheet1.RowHeader.Rows.Default.Visible = true;
            this.fpSpread1_Sheet1.Rows.Default.Height = 30f;
            this.fpSpread1_Sheet1.Rows.Default.MergePolicy = FarPoint.Win.Spread.Model.MergePolicy.None;
            this.fpSpread1_Sheet1.Rows.Default.Resizable = true;
            this.fpSpread1_Sheet1.Rows.Default.Visible = true;
            this.fpSpread1_Sheet1.Rows.Get(0).Height = 72f;
            this.fpSpread1_Sheet1.Rows.Get(5).Locked = true;
            this.fpSpread1_Sheet1.Rows.Get(10).Height = 62f;
            this.fpSpread1_Sheet1.Rows.Get(12).Height = 62f;
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(1092, 728);
            base.Controls.Add(this.panel2);
            base.Name = "frmDALNEREN_XMZXDJ_MX";
            base.SizeGripStyle = SizeGripStyle.Show;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "项目注销登记_确认界面";
            base.Shown += new EventHandler(this.frmDALNEREN_XMZXDJ_MX_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            base.ResumeLayout(false);
        }
    }
}
