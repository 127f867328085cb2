/*
 * Fills a printable three-party agreement sheet with the account and tax-office details that the
 * caller puts in the public fields, then prints it on request. The Shown handler writes the values
 * into fixed cells once, so the fields must be set before the form is shown; later changes don't
 * reach the sheet. When image_info holds Base64 image data, the decoded image is placed as a fixed
 * shape over the tax-office seal area. InitializeComponentPart3 lays out locked clause text in
 * rows 15 to 21.
 */
#region

using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Application = System.Windows.Forms.Application;
using Font = System.Drawing.Font;

#endregion

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// frmSX_WQSFXY_Print 的摘要说明。
    /// </summary>
    public partial class frmSX_WQSFXY_Print : Form
    {
        private ToolStrip toolStrip1;
        private ToolStripButton Ts_Find;
        private ToolStripButton Ts_Close;
        private Panel panel1;
        private Panel panel2;

        //协议书编号、纳税人识别号、缴税账户名称和账号、开户银行行号、清算银行行号、税款所属税务机关（名称、代码），
        //税务机关电子签章（base64 图片）：由三方协议登记维护的打印按钮给出
        public string ls_sfxyh = "";
        public string ls_nsrsbh = "";
        public string ls_zhmc = "";
        public string ls_zhzz = "";
        public string ls_khyhhh = "";
        public string ls_qsyhhh = "";
        public string ls_zgswjg = "";
        public string ls_zgswjgDm = "";
        public string image_info = "";

        public frmSX_WQSFXY_Print()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 把协议各方的信息填入协议书（标签单元格在前，值接在其后），丙方公章处放税务机关的电子签章
        /// </summary>
        private void frmSX_WQSFXY_Print_Shown(object sender, System.EventArgs e)
        {
            SheetView sheet = fpSpread1.ActiveSheet;
            sheet.Cells[1, 8].Text = ls_sfxyh;
            sheet.Cells[2, 1].Text = ls_zhmc;
            sheet.Cells[3, 1].Text = "纳税人识别号:" + ls_nsrsbh;
            sheet.Cells[4, 1].Text = "缴税（费）账户名称:" + ls_zhmc;
            sheet.Cells[5, 1].Text = "缴税（费）账号:" + ls_zhzz;
            sheet.Cells[6, 1].Text = "开户银行行号:" + ls_khyhhh;
            sheet.Cells[7, 1].Text = "清算银行行号:" + ls_qsyhhh;
            sheet.Cells[8, 1].Text = ls_zgswjg;
            // Only an empty string skips the seal; text that is not valid Base64 makes
            // FromBase64String throw.
            if (image_info != "")
            {
                FarPoint.Win.Picture seal = new FarPoint.Win.Picture();
                seal.Image = System.Drawing.Image.FromStream(new System.IO.MemoryStream(System.Convert.FromBase64String(image_info)));
                FarPoint.Win.Spread.DrawingSpace.RectangleShape shape = new FarPoint.Win.Spread.DrawingSpace.RectangleShape();
                shape.BackgroundImage = seal;
                shape.Width = 120;
                shape.Height = 120;
                // 丙方（税务机关公章）在第 9 列起的第 31、32 行
                shape.Left = (int)(sheet.Columns[0].Width * 9);
                // Likewise, this is row 0's height plus 29 times row 1's height: a 40-pixel first
                // row and 20-pixel rows give Top = 40 + 580 = 620.
                shape.Top = (int)(sheet.Rows[0].Height + sheet.Rows[1].Height * 29);
                // White pixels become transparent, so the printed text under the seal still shows.
                shape.PictureTransparencyColor = System.Drawing.Color.White;
                shape.CanMove = FarPoint.Win.Spread.DrawingSpace.Moving.None;
                shape.CanSize = FarPoint.Win.Spread.DrawingSpace.Sizing.None;
                sheet.DrawingContainer.ContainedObjects.Add(shape);
            }
        }

        private void Ts_Find_Click(object sender, System.EventArgs e)
        {
            fpSpread1.PrintSheet(fpSpread1.ActiveSheet);
        }

        private void Ts_Close_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Fills sheet rows 15 to 21 with locked clause lines; in spanned rows only the first
        /// cell's text shows.
        /// </summary>
        private void InitializeComponentPart3()
        {
            TextCellType textCellType13 = new TextCellType();
            TextCellType textCellType14 = new TextCellType();
            TextCellType textCellType15 = new TextCellType();
            TextCellType textCellType16 = new TextCellType();
            TextCellType textCellType17 = new TextCellType();
            TextCellType textCellType18 = new TextCellType();
            TextCellType textCellType19 = new TextCellType();
            TextCellType textCellType20 = new TextCellType();
            TextCellType textCellType21 = new TextCellType();
            TextCellType textCellType22 = new TextCellType();
            TextCellType textCellType23 = new TextCellType();
            TextCellType textCellType24 = new TextCellType();
            TextCellType textCellType25 = new TextCellType();
            TextCellType textCellType26 = new TextCellType();
            TextCellType textCellType27 = new TextCellType();
            TextCellType textCellType28 = new TextCellType();
            TextCellType textCellType29 = new TextCellType();
            TextCellType textCellType30 = new TextCellType();
            TextCellType textCellType31 = new TextCellType();
            TextCellType textCellType32 = new TextCellType();
            TextCellType textCellType33 = new TextCellType();
            TextCellType textCellType34 = new TextCellType();
            TextCellType textCellType35 = new TextCellType();
            TextCellType textCellType36 = new TextCellType();
            TextCellType textCellType37 = new TextCellType();
            TextCellType textCellType38 = new TextCellType();
            TextCellType textCellType39 = new TextCellType();
            TextCellType textCellType40 = new TextCellType();
            TextCellType textCellType41 = new TextCellType();
            TextCellType textCellType42 = new TextCellType();
            TextCellType textCellType43 = new TextCellType();
            TextCellType textCellType44 = new TextCellType();
            TextCellType textCellType45 = new TextCellType();
            TextCellType textCellType46 = new TextCellType();
            TextCellType textCellType47 = new TextCellType();
            TextCellType textCellType48 = new TextCellType();
            TextCellType textCellType49 = new TextCellType();
            TextCellType textCellType50 = new TextCellType();
            TextCellType textCellType51 = new TextCellType();
            TextCellType textCellType52 = new TextCellType();
            TextCellType textCellType53 = new TextCellType();
            TextCellType textCellType54 = new TextCellType();
            TextCellType textCellType55 = new TextCellType();
            TextCellType textCellType56 = new TextCellType();
            TextCellType textCellType57 = new TextCellType();
            TextCellType textCellType58 = new TextCellType();
            TextCellType textCellType59 = new TextCellType();
            TextCellType textCellType60 = new TextCellType();
            TextCellType textCellType61 = new TextCellType();
            TextCellType textCellType62 = new TextCellType();
            TextCellType textCellType63 = new TextCellType();
            TextCellType textCellType64 = new TextCellType();
            TextCellType textCellType65 = new TextCellType();
            TextCellType textCellType66 = new TextCellType();
            TextCellType textCellType67 = new TextCellType();
            TextCellType textCellType68 = new TextCellType();
            TextCellType textCellType69 = new TextCellType();
            TextCellType textCellType70 = new TextCellType();
            TextCellType textCellType71 = new TextCellType();
            TextCellType textCellType72 = new TextCellType();
            TextCellType textCellType73 = new TextCellType();
            TextCellType textCellType74 = new TextCellType();
            TextCellType textCellType75 = new TextCellType();
            TextCellType textCellType76 = new TextCellType();
            TextCellType textCellType77 = new TextCellType();
            TextCellType textCellType78 = new TextCellType();
            TextCellType textCellType79 = new TextCellType();
            TextCellType textCellType80 = new TextCellType();
            TextCellType textCellType81 = new TextCellType();
            TextCellType textCellType82 = new TextCellType();
            TextCellType textCellType83 = new TextCellType();
            TextCellType textCellType84 = new TextCellType();
            TextCellType textCellType85 = new TextCellType();
            TextCellType textCellType86 = new TextCellType();
            TextCellType textCellType87 = new TextCellType();
            TextCellType textCellType88 = new TextCellType();
            TextCellType textCellType89 = new TextCellType();
            TextCellType textCellType90 = new TextCellType();
            TextCellType textCellType91 = new TextCellType();
            TextCellType textCellType92 = new TextCellType();
            TextCellType textCellType93 = new TextCellType();
            TextCellType textCellType94 = new TextCellType();
            TextCellType textCellType95 = new TextCellType();
            TextCellType textCellType96 = new TextCellType();
            TextCellType textCellType97 = new TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(15, 3).CellType = textCellType13;
            this.fpSpread1_Sheet1.Cells.Get(15, 3).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(15, 3).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(15, 3).Value =
                "二、缴税（费）账户一经确定，原则上不得变更。甲方变更名称、账号、法定代表人姓名或变更经营地址、改变主管税务机";
            this.fpSpread1_Sheet1.Cells.Get(15, 3).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 4).CellType = textCellType14;
            this.fpSpread1_Sheet1.Cells.Get(15, 4).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(15, 4).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(15, 4).Value =
                "二、缴税（费）账户一经确定，原则上不得变更。甲方变更名称、账号、法定代表人姓名或变更经营地址、改变主管税务机";
            this.fpSpread1_Sheet1.Cells.Get(15, 4).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 5).CellType = textCellType15;
            this.fpSpread1_Sheet1.Cells.Get(15, 5).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(15, 5).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(15, 5).Value =
                "二、缴税（费）账户一经确定，原则上不得变更。甲方变更名称、账号、法定代表人姓名或变更经营地址、改变主管税务机";
            this.fpSpread1_Sheet1.Cells.Get(15, 5).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 6).CellType = textCellType16;
            this.fpSpread1_Sheet1.Cells.Get(15, 6).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(15, 6).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(15, 6).Value =
                "二、缴税（费）账户一经确定，原则上不得变更。甲方变更名称、账号、法定代表人姓名或变更经营地址、改变主管税务机";
            this.fpSpread1_Sheet1.Cells.Get(15, 6).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 7).CellType = textCellType17;
            this.fpSpread1_Sheet1.Cells.Get(15, 7).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(15, 7).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(15, 7).Value =
                "二、缴税（费）账户一经确定，原则上不得变更。甲方变更名称、账号、法定代表人姓名或变更经营地址、改变主管税务机";
            this.fpSpread1_Sheet1.Cells.Get(15, 7).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 8).CellType = textCellType18;
            this.fpSpread1_Sheet1.Cells.Get(15, 8).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(15, 8).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(15, 8).Value =
                "二、缴税（费）账户一经确定，原则上不得变更。甲方变更名称、账号、法定代表人姓名或变更经营地址、改变主管税务机";
            this.fpSpread1_Sheet1.Cells.Get(15, 8).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 9).CellType = textCellType19;
            this.fpSpread1_Sheet1.Cells.Get(15, 9).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(15, 9).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(15, 9).Value =
                "二、缴税（费）账户一经确定，原则上不得变更。甲方变更名称、账号、法定代表人姓名或变更经营地址、改变主管税务机";
            this.fpSpread1_Sheet1.Cells.Get(15, 9).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 10).CellType = textCellType20;
            this.fpSpread1_Sheet1.Cells.Get(15, 10).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(15, 10).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(15, 10).Value =
                "二、缴税（费）账户一经确定，原则上不得变更。甲方变更名称、账号、法定代表人姓名或变更经营地址、改变主管税务机";
            this.fpSpread1_Sheet1.Cells.Get(15, 10).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 11).CellType = textCellType21;
            this.fpSpread1_Sheet1.Cells.Get(15, 11).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(15, 11).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(15, 11).Value =
                "二、缴税（费）账户一经确定，原则上不得变更。甲方变更名称、账号、法定代表人姓名或变更经营地址、改变主管税务机";
            this.fpSpread1_Sheet1.Cells.Get(15, 11).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 12).CellType = textCellType22;
            this.fpSpread1_Sheet1.Cells.Get(15, 12).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(15, 12).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(15, 12).Value =
                "二、缴税（费）账户一经确定，原则上不得变更。甲方变更名称、账号、法定代表人姓名或变更经营地址、改变主管税务机";
            this.fpSpread1_Sheet1.Cells.Get(15, 12).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 0).CellType = textCellType23;
            this.fpSpread1_Sheet1.Cells.Get(16, 0).ColumnSpan = 13;
            this.fpSpread1_Sheet1.Cells.Get(16, 0).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(16, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(16, 0).Value =
                "关时，应在办理有关涉税事项的5个工作日前，向乙方、丙方同时提出变更申请，并重新签订《协议书》。甲方必须注意保管缴税（费）";
            this.fpSpread1_Sheet1.Cells.Get(16, 0).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 1).CellType = textCellType24;
            this.fpSpread1_Sheet1.Cells.Get(16, 1).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(16, 1).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(16, 1).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 2).CellType = textCellType25;
            this.fpSpread1_Sheet1.Cells.Get(16, 2).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(16, 2).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(16, 2).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 3).CellType = textCellType26;
            this.fpSpread1_Sheet1.Cells.Get(16, 3).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(16, 3).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(16, 3).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 4).CellType = textCellType27;
            this.fpSpread1_Sheet1.Cells.Get(16, 4).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(16, 4).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(16, 4).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 5).CellType = textCellType28;
            this.fpSpread1_Sheet1.Cells.Get(16, 5).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(16, 5).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(16, 5).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 6).CellType = textCellType29;
            this.fpSpread1_Sheet1.Cells.Get(16, 6).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(16, 6).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(16, 6).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 7).CellType = textCellType30;
            this.fpSpread1_Sheet1.Cells.Get(16, 7).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(16, 7).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(16, 7).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 8).CellType = textCellType31;
            this.fpSpread1_Sheet1.Cells.Get(16, 8).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(16, 8).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(16, 8).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 9).CellType = textCellType32;
            this.fpSpread1_Sheet1.Cells.Get(16, 9).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(16, 9).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(16, 9).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 10).CellType = textCellType33;
            this.fpSpread1_Sheet1.Cells.Get(16, 10).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(16, 10).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(16, 10).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 11).CellType = textCellType34;
            this.fpSpread1_Sheet1.Cells.Get(16, 11).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(16, 11).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(16, 11).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 12).CellType = textCellType35;
            this.fpSpread1_Sheet1.Cells.Get(16, 12).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(16, 12).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(16, 12).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(17, 0).CellType = textCellType36;
            this.fpSpread1_Sheet1.Cells.Get(17, 0).ColumnSpan = 13;
            this.fpSpread1_Sheet1.Cells.Get(17, 0).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(17, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(17, 0).Value = "账户的密码以及网上申报登录密码，因密码泄露造成的损失由甲方承担。";
            this.fpSpread1_Sheet1.Cells.Get(17, 0).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(17, 1).CellType = textCellType37;
            this.fpSpread1_Sheet1.Cells.Get(17, 1).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(17, 1).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(17, 1).Value = "账户的密码以及网上申报登录密码，因密码泄露造成的损失由甲方承担。";
            this.fpSpread1_Sheet1.Cells.Get(17, 1).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(17, 2).CellType = textCellType38;
            this.fpSpread1_Sheet1.Cells.Get(17, 2).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(17, 2).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(17, 2).Value = "账户的密码以及网上申报登录密码，因密码泄露造成的损失由甲方承担。";
            this.fpSpread1_Sheet1.Cells.Get(17, 2).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(17, 3).CellType = textCellType39;
            this.fpSpread1_Sheet1.Cells.Get(17, 3).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(17, 3).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(17, 3).Value = "账户的密码以及网上申报登录密码，因密码泄露造成的损失由甲方承担。";
            this.fpSpread1_Sheet1.Cells.Get(17, 3).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(17, 4).CellType = textCellType40;
            this.fpSpread1_Sheet1.Cells.Get(17, 4).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(17, 4).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(17, 4).Value = "账户的密码以及网上申报登录密码，因密码泄露造成的损失由甲方承担。";
            this.fpSpread1_Sheet1.Cells.Get(17, 4).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(17, 5).CellType = textCellType41;
            this.fpSpread1_Sheet1.Cells.Get(17, 5).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(17, 5).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(17, 5).Value = "账户的密码以及网上申报登录密码，因密码泄露造成的损失由甲方承担。";
            this.fpSpread1_Sheet1.Cells.Get(17, 5).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(17, 6).CellType = textCellType42;
            this.fpSpread1_Sheet1.Cells.Get(17, 6).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(17, 6).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(17, 6).Value = "账户的密码以及网上申报登录密码，因密码泄露造成的损失由甲方承担。";
            this.fpSpread1_Sheet1.Cells.Get(17, 6).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(17, 7).CellType = textCellType43;
            this.fpSpread1_Sheet1.Cells.Get(17, 7).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(17, 7).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(17, 7).Value = "账户的密码以及网上申报登录密码，因密码泄露造成的损失由甲方承担。";
            this.fpSpread1_Sheet1.Cells.Get(17, 7).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(17, 8).CellType = textCellType44;
            this.fpSpread1_Sheet1.Cells.Get(17, 8).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(17, 8).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(17, 8).Value = "账户的密码以及网上申报登录密码，因密码泄露造成的损失由甲方承担。";
            this.fpSpread1_Sheet1.Cells.Get(17, 8).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(17, 9).CellType = textCellType45;
            this.fpSpread1_Sheet1.Cells.Get(17, 9).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(17, 9).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(17, 9).Value = "账户的密码以及网上申报登录密码，因密码泄露造成的损失由甲方承担。";
            this.fpSpread1_Sheet1.Cells.Get(17, 9).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(17, 10).CellType = textCellType46;
            this.fpSpread1_Sheet1.Cells.Get(17, 10).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(17, 10).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(17, 10).Value = "账户的密码以及网上申报登录密码，因密码泄露造成的损失由甲方承担。";
            this.fpSpread1_Sheet1.Cells.Get(17, 10).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(17, 11).CellType = textCellType47;
            this.fpSpread1_Sheet1.Cells.Get(17, 11).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(17, 11).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(17, 11).Value = "账户的密码以及网上申报登录密码，因密码泄露造成的损失由甲方承担。";
            this.fpSpread1_Sheet1.Cells.Get(17, 11).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(17, 12).CellType = textCellType48;
            this.fpSpread1_Sheet1.Cells.Get(17, 12).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(17, 12).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(17, 12).Value = "账户的密码以及网上申报登录密码，因密码泄露造成的损失由甲方承担。";
            this.fpSpread1_Sheet1.Cells.Get(17, 12).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(18, 0).CellType = textCellType49;
            this.fpSpread1_Sheet1.Cells.Get(18, 0).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(18, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(18, 0).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(18, 1).CellType = textCellType50;
            this.fpSpread1_Sheet1.Cells.Get(18, 1).ColumnSpan = 12;
            this.fpSpread1_Sheet1.Cells.Get(18, 1).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(18, 1).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(18, 1).Value =
                "三、甲方应保证在办理每一项缴款的涉税事项时，缴税（费）账户内有足够存款余额。因甲方缴税（费）账户资余额不足或";
            this.fpSpread1_Sheet1.Cells.Get(18, 1).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(18, 2).CellType = textCellType51;
            this.fpSpread1_Sheet1.Cells.Get(18, 2).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(18, 2).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(18, 2).Value = "三、甲方应保证在办理";
            this.fpSpread1_Sheet1.Cells.Get(18, 2).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(18, 3).CellType = textCellType52;
            this.fpSpread1_Sheet1.Cells.Get(18, 3).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(18, 3).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(18, 3).Value = "三、甲方应保证在办理";
            this.fpSpread1_Sheet1.Cells.Get(18, 3).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(18, 4).CellType = textCellType53;
            this.fpSpread1_Sheet1.Cells.Get(18, 4).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(18, 4).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(18, 4).Value = "三、甲方应保证在办理";
            this.fpSpread1_Sheet1.Cells.Get(18, 4).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(18, 5).CellType = textCellType54;
            this.fpSpread1_Sheet1.Cells.Get(18, 5).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(18, 5).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(18, 5).Value = "三、甲方应保证在办理";
            this.fpSpread1_Sheet1.Cells.Get(18, 5).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(18, 6).CellType = textCellType55;
            this.fpSpread1_Sheet1.Cells.Get(18, 6).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(18, 6).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(18, 6).Value = "三、甲方应保证在办理";
            this.fpSpread1_Sheet1.Cells.Get(18, 6).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(18, 7).CellType = textCellType56;
            this.fpSpread1_Sheet1.Cells.Get(18, 7).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(18, 7).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(18, 7).Value = "三、甲方应保证在办理";
            this.fpSpread1_Sheet1.Cells.Get(18, 7).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(18, 8).CellType = textCellType57;
            this.fpSpread1_Sheet1.Cells.Get(18, 8).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(18, 8).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(18, 8).Value = "三、甲方应保证在办理";
            this.fpSpread1_Sheet1.Cells.Get(18, 8).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(18, 9).CellType = textCellType58;
            this.fpSpread1_Sheet1.Cells.Get(18, 9).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(18, 9).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(18, 9).Value = "三、甲方应保证在办理";
            this.fpSpread1_Sheet1.Cells.Get(18, 9).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(18, 10).CellType = textCellType59;
            this.fpSpread1_Sheet1.Cells.Get(18, 10).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(18, 10).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(18, 10).Value = "三、甲方应保证在办理";
            this.fpSpread1_Sheet1.Cells.Get(18, 10).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(18, 11).CellType = textCellType60;
            this.fpSpread1_Sheet1.Cells.Get(18, 11).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(18, 11).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(18, 11).Value = "三、甲方应保证在办理";
            this.fpSpread1_Sheet1.Cells.Get(18, 11).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(18, 12).CellType = textCellType61;
            this.fpSpread1_Sheet1.Cells.Get(18, 12).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(18, 12).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(18, 12).Value = "三、甲方应保证在办理";
            this.fpSpread1_Sheet1.Cells.Get(18, 12).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(19, 0).CellType = textCellType62;
            this.fpSpread1_Sheet1.Cells.Get(19, 0).ColumnSpan = 13;
            this.fpSpread1_Sheet1.Cells.Get(19, 0).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(19, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(19, 0).Value =
                "未按法定期限申报造成乙方无法及时划缴税（费）款而导致应征的税款不能依期足额入库的，一切责任由甲方承担，丙方将按《中华人";
            this.fpSpread1_Sheet1.Cells.Get(19, 0).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(19, 1).CellType = textCellType63;
            this.fpSpread1_Sheet1.Cells.Get(19, 1).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(19, 1).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(19, 1).Value =
                "未按法定期限申报造成乙方无法及时划缴税（费）款而导致应征的税款不能依期足额入库的，一切责任由甲方承担，丙方将按《中华人";
            this.fpSpread1_Sheet1.Cells.Get(19, 1).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(19, 2).CellType = textCellType64;
            this.fpSpread1_Sheet1.Cells.Get(19, 2).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(19, 2).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(19, 2).Value =
                "未按法定期限申报造成乙方无法及时划缴税（费）款而导致应征的税款不能依期足额入库的，一切责任由甲方承担，丙方将按《中华人";
            this.fpSpread1_Sheet1.Cells.Get(19, 2).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(19, 3).CellType = textCellType65;
            this.fpSpread1_Sheet1.Cells.Get(19, 3).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(19, 3).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(19, 3).Value =
                "未按法定期限申报造成乙方无法及时划缴税（费）款而导致应征的税款不能依期足额入库的，一切责任由甲方承担，丙方将按《中华人";
            this.fpSpread1_Sheet1.Cells.Get(19, 3).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(19, 4).CellType = textCellType66;
            this.fpSpread1_Sheet1.Cells.Get(19, 4).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(19, 4).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(19, 4).Value =
                "未按法定期限申报造成乙方无法及时划缴税（费）款而导致应征的税款不能依期足额入库的，一切责任由甲方承担，丙方将按《中华人";
            this.fpSpread1_Sheet1.Cells.Get(19, 4).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(19, 5).CellType = textCellType67;
            this.fpSpread1_Sheet1.Cells.Get(19, 5).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(19, 5).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(19, 5).Value =
                "未按法定期限申报造成乙方无法及时划缴税（费）款而导致应征的税款不能依期足额入库的，一切责任由甲方承担，丙方将按《中华人";
            this.fpSpread1_Sheet1.Cells.Get(19, 5).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(19, 6).CellType = textCellType68;
            this.fpSpread1_Sheet1.Cells.Get(19, 6).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(19, 6).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(19, 6).Value =
                "未按法定期限申报造成乙方无法及时划缴税（费）款而导致应征的税款不能依期足额入库的，一切责任由甲方承担，丙方将按《中华人";
            this.fpSpread1_Sheet1.Cells.Get(19, 6).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(19, 7).CellType = textCellType69;
            this.fpSpread1_Sheet1.Cells.Get(19, 7).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(19, 7).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(19, 7).Value =
                "未按法定期限申报造成乙方无法及时划缴税（费）款而导致应征的税款不能依期足额入库的，一切责任由甲方承担，丙方将按《中华人";
            this.fpSpread1_Sheet1.Cells.Get(19, 7).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(19, 8).CellType = textCellType70;
            this.fpSpread1_Sheet1.Cells.Get(19, 8).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(19, 8).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(19, 8).Value =
                "未按法定期限申报造成乙方无法及时划缴税（费）款而导致应征的税款不能依期足额入库的，一切责任由甲方承担，丙方将按《中华人";
            this.fpSpread1_Sheet1.Cells.Get(19, 8).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(19, 9).CellType = textCellType71;
            this.fpSpread1_Sheet1.Cells.Get(19, 9).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(19, 9).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(19, 9).Value =
                "未按法定期限申报造成乙方无法及时划缴税（费）款而导致应征的税款不能依期足额入库的，一切责任由甲方承担，丙方将按《中华人";
            this.fpSpread1_Sheet1.Cells.Get(19, 9).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(19, 10).CellType = textCellType72;
            this.fpSpread1_Sheet1.Cells.Get(19, 10).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(19, 10).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(19, 10).Value =
                "未按法定期限申报造成乙方无法及时划缴税（费）款而导致应征的税款不能依期足额入库的，一切责任由甲方承担，丙方将按《中华人";
            this.fpSpread1_Sheet1.Cells.Get(19, 10).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(19, 11).CellType = textCellType73;
            this.fpSpread1_Sheet1.Cells.Get(19, 11).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(19, 11).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(19, 11).Value =
                "未按法定期限申报造成乙方无法及时划缴税（费）款而导致应征的税款不能依期足额入库的，一切责任由甲方承担，丙方将按《中华人";
            this.fpSpread1_Sheet1.Cells.Get(19, 11).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(19, 12).CellType = textCellType74;
            this.fpSpread1_Sheet1.Cells.Get(19, 12).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(19, 12).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(19, 12).Value =
                "未按法定期限申报造成乙方无法及时划缴税（费）款而导致应征的税款不能依期足额入库的，一切责任由甲方承担，丙方将按《中华人";
            this.fpSpread1_Sheet1.Cells.Get(19, 12).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(20, 0).CellType = textCellType75;
            this.fpSpread1_Sheet1.Cells.Get(20, 0).ColumnSpan = 13;
            this.fpSpread1_Sheet1.Cells.Get(20, 0).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(20, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(20, 0).Value =
                "民共和国税收征收管理法》和其他法律法规的有关规定处理。如甲方为实行定期定额征收方式的纳税人，丙方在纳税例征期内自动向乙";
            this.fpSpread1_Sheet1.Cells.Get(20, 0).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(20, 1).CellType = textCellType76;
            this.fpSpread1_Sheet1.Cells.Get(20, 1).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(20, 1).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(20, 1).Value = "民共和国税收征收管理法》和其他法律法规的有关规定处理。如";
            this.fpSpread1_Sheet1.Cells.Get(20, 1).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(20, 2).CellType = textCellType77;
            this.fpSpread1_Sheet1.Cells.Get(20, 2).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(20, 2).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(20, 2).Value = "民共和国税收征收管理法》和其他法律法规的有关规定处理。如";
            this.fpSpread1_Sheet1.Cells.Get(20, 2).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(20, 3).CellType = textCellType78;
            this.fpSpread1_Sheet1.Cells.Get(20, 3).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(20, 3).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(20, 3).Value = "民共和国税收征收管理法》和其他法律法规的有关规定处理。如";
            this.fpSpread1_Sheet1.Cells.Get(20, 3).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(20, 4).CellType = textCellType79;
            this.fpSpread1_Sheet1.Cells.Get(20, 4).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(20, 4).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(20, 4).Value = "民共和国税收征收管理法》和其他法律法规的有关规定处理。如";
            this.fpSpread1_Sheet1.Cells.Get(20, 4).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(20, 5).CellType = textCellType80;
            this.fpSpread1_Sheet1.Cells.Get(20, 5).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(20, 5).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(20, 5).Value = "民共和国税收征收管理法》和其他法律法规的有关规定处理。如";
            this.fpSpread1_Sheet1.Cells.Get(20, 5).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(20, 6).CellType = textCellType81;
            this.fpSpread1_Sheet1.Cells.Get(20, 6).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(20, 6).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(20, 6).Value = "民共和国税收征收管理法》和其他法律法规的有关规定处理。如";
            this.fpSpread1_Sheet1.Cells.Get(20, 6).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(20, 7).CellType = textCellType82;
            this.fpSpread1_Sheet1.Cells.Get(20, 7).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(20, 7).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(20, 7).Value = "民共和国税收征收管理法》和其他法律法规的有关规定处理。如";
            this.fpSpread1_Sheet1.Cells.Get(20, 7).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(20, 8).CellType = textCellType83;
            this.fpSpread1_Sheet1.Cells.Get(20, 8).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(20, 8).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(20, 8).Value = "民共和国税收征收管理法》和其他法律法规的有关规定处理。如";
            this.fpSpread1_Sheet1.Cells.Get(20, 8).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(20, 9).CellType = textCellType84;
            this.fpSpread1_Sheet1.Cells.Get(20, 9).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(20, 9).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(20, 9).Value = "民共和国税收征收管理法》和其他法律法规的有关规定处理。如";
            this.fpSpread1_Sheet1.Cells.Get(20, 9).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(20, 10).CellType = textCellType85;
            this.fpSpread1_Sheet1.Cells.Get(20, 10).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(20, 10).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(20, 10).Value = "民共和国税收征收管理法》和其他法律法规的有关规定处理。如";
            this.fpSpread1_Sheet1.Cells.Get(20, 10).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(20, 11).CellType = textCellType86;
            this.fpSpread1_Sheet1.Cells.Get(20, 11).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(20, 11).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(20, 11).Value = "民共和国税收征收管理法》和其他法律法规的有关规定处理。如";
            this.fpSpread1_Sheet1.Cells.Get(20, 11).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(20, 12).CellType = textCellType87;
            this.fpSpread1_Sheet1.Cells.Get(20, 12).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(20, 12).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(20, 12).Value = "民共和国税收征收管理法》和其他法律法规的有关规定处理。如";
            this.fpSpread1_Sheet1.Cells.Get(20, 12).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(21, 0).CellType = textCellType88;
            this.fpSpread1_Sheet1.Cells.Get(21, 0).ColumnSpan = 13;
            this.fpSpread1_Sheet1.Cells.Get(21, 0).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(21, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(21, 0).Value = "方发起扣款请求。划缴税款成功后视同甲方当期纳税申报。";
            this.fpSpread1_Sheet1.Cells.Get(21, 0).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(21, 1).CellType = textCellType89;
            this.fpSpread1_Sheet1.Cells.Get(21, 1).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(21, 1).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(21, 1).Value = "方发起扣款请求。划缴税款成功后视同甲方";
            this.fpSpread1_Sheet1.Cells.Get(21, 1).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(21, 2).CellType = textCellType90;
            this.fpSpread1_Sheet1.Cells.Get(21, 2).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(21, 2).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(21, 2).Value = "方发起扣款请求。划缴税款成功后视同甲方";
            this.fpSpread1_Sheet1.Cells.Get(21, 2).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(21, 3).CellType = textCellType91;
            this.fpSpread1_Sheet1.Cells.Get(21, 3).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(21, 3).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(21, 3).Value = "方发起扣款请求。划缴税款成功后视同甲方";
            this.fpSpread1_Sheet1.Cells.Get(21, 3).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(21, 4).CellType = textCellType92;
            this.fpSpread1_Sheet1.Cells.Get(21, 4).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(21, 4).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(21, 4).Value = "方发起扣款请求。划缴税款成功后视同甲方";
            this.fpSpread1_Sheet1.Cells.Get(21, 4).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(21, 5).CellType = textCellType93;
            this.fpSpread1_Sheet1.Cells.Get(21, 5).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(21, 5).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(21, 5).Value = "方发起扣款请求。划缴税款成功后视同甲方";
            this.fpSpread1_Sheet1.Cells.Get(21, 5).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(21, 6).CellType = textCellType94;
            this.fpSpread1_Sheet1.Cells.Get(21, 6).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(21, 6).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(21, 6).Value = "方发起扣款请求。划缴税款成功后视同甲方";
            this.fpSpread1_Sheet1.Cells.Get(21, 6).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(21, 7).CellType = textCellType95;
            this.fpSpread1_Sheet1.Cells.Get(21, 7).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(21, 7).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(21, 7).Value = "方发起扣款请求。划缴税款成功后视同甲方";
            this.fpSpread1_Sheet1.Cells.Get(21, 7).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(21, 8).CellType = textCellType96;
            this.fpSpread1_Sheet1.Cells.Get(21, 8).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(21, 8).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(21, 8).Value = "方发起扣款请求。划缴税款成功后视同甲方";
            this.fpSpread1_Sheet1.Cells.Get(21, 8).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(21, 9).CellType = textCellType97;
            this.fpSpread1_Sheet1.Cells.Get(21, 9).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(21, 9).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(21, 9).Value = "方发起扣款请求。划缴税款成功后视同甲方";
            this.fpSpread1_Sheet1.Cells.Get(21, 9).VerticalAlignment = CellVerticalAlignment.Center;
        }
    }
}
