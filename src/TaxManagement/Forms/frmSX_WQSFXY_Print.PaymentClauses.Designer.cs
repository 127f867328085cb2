namespace Pelbevio.eTax.TaxManagement.Forms
{
    using FarPoint.Win;
    using FarPoint.Win.Spread.CellType;
    using Pelbevio.eTax.TaxManagement.Model;
    using System.Windows.Forms;

    public partial class frmSX_WQSFXY_Print : Form
    {
        private void InitializeComponentPart4()
        {
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType4 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType5 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType6 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType7 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType8 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType9 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType10 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType11 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType12 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType13 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType14 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType15 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType16 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType17 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType18 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType19 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType20 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType21 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType22 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType23 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType24 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType25 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType26 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType27 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType28 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType29 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType30 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType31 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType32 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType33 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType34 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType35 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType36 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType37 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType38 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType39 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType40 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType41 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType42 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType43 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType44 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType45 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType46 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType47 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType48 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType49 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType50 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType51 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType52 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType53 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType54 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType55 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType56 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType57 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType58 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType59 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType60 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType61 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType62 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType63 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType64 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType65 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType66 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType67 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType68 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType69 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType70 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType71 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType72 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType73 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType74 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType75 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType76 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType77 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType78 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType79 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType80 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType81 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType82 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType83 = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSpread1_Sheet1.Cells.Get(21, 10).CellType = textCellType1;
            this.fpSpread1_Sheet1.Cells.Get(21, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(21, 10).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(21, 10).Value =
                "方发起扣款请求。划缴税款成功后视同甲方";
            this.fpSpread1_Sheet1.Cells.Get(21, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(21, 11).CellType = textCellType2;
            this.fpSpread1_Sheet1.Cells.Get(21, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(21, 11).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(21, 11).Value =
                "方发起扣款请求。划缴税款成功后视同甲方";
            this.fpSpread1_Sheet1.Cells.Get(21, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(21, 12).CellType = textCellType3;
            this.fpSpread1_Sheet1.Cells.Get(21, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(21, 12).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(21, 12).Value =
                "方发起扣款请求。划缴税款成功后视同甲方";
            this.fpSpread1_Sheet1.Cells.Get(21, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(22, 0).CellType = textCellType4;
            this.fpSpread1_Sheet1.Cells.Get(22, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(22, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(22, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(22, 1).CellType = textCellType5;
            this.fpSpread1_Sheet1.Cells.Get(22, 1).ColumnSpan = 12;
            this.fpSpread1_Sheet1.Cells.Get(22, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(22, 1).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(22, 1).Value =
                "四、各项税款划缴成功后，乙方根据接收的甲方电子缴款书信息打印《电子缴税付款凭证》。《电子缴税付款凭证》一式两";
            this.fpSpread1_Sheet1.Cells.Get(22, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(22, 2).CellType = textCellType6;
            this.fpSpread1_Sheet1.Cells.Get(22, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(22, 2).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(22, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(22, 3).CellType = textCellType7;
            this.fpSpread1_Sheet1.Cells.Get(22, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(22, 3).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(22, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(22, 4).CellType = textCellType8;
            this.fpSpread1_Sheet1.Cells.Get(22, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(22, 4).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(22, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(22, 5).CellType = textCellType9;
            this.fpSpread1_Sheet1.Cells.Get(22, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(22, 5).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(22, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(22, 6).CellType = textCellType10;
            this.fpSpread1_Sheet1.Cells.Get(22, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(22, 6).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(22, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(22, 7).CellType = textCellType11;
            this.fpSpread1_Sheet1.Cells.Get(22, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(22, 7).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(22, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(22, 8).CellType = textCellType12;
            this.fpSpread1_Sheet1.Cells.Get(22, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(22, 8).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(22, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(22, 9).CellType = textCellType13;
            this.fpSpread1_Sheet1.Cells.Get(22, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(22, 9).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(22, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(22, 10).CellType = textCellType14;
            this.fpSpread1_Sheet1.Cells.Get(22, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(22, 10).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(22, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(22, 11).CellType = textCellType15;
            this.fpSpread1_Sheet1.Cells.Get(22, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(22, 11).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(22, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(22, 12).CellType = textCellType16;
            this.fpSpread1_Sheet1.Cells.Get(22, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(22, 12).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(22, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(23, 0).CellType = textCellType17;
            this.fpSpread1_Sheet1.Cells.Get(23, 0).ColumnSpan = 13;
            this.fpSpread1_Sheet1.Cells.Get(23, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(23, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(23, 0).Value =
                "联，第一联做乙方记账凭证，第二联加盖银行收讫章交甲方作付款回单，《电子缴税付款凭证》作为甲方缴纳税款的会计核算凭证。";
            this.fpSpread1_Sheet1.Cells.Get(23, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(23, 1).CellType = textCellType18;
            this.fpSpread1_Sheet1.Cells.Get(23, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(23, 1).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(23, 1).Value =
                "联，第一联做乙方记账凭证，第二联加盖银行收讫章交甲方作付款回单，《电子缴税付款凭证》作为甲方缴纳税款的会计核算凭证。";
            this.fpSpread1_Sheet1.Cells.Get(23, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(23, 2).CellType = textCellType19;
            this.fpSpread1_Sheet1.Cells.Get(23, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(23, 2).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(23, 2).Value =
                "联，第一联做乙方记账凭证，第二联加盖银行收讫章交甲方作付款回单，《电子缴税付款凭证》作为甲方缴纳税款的会计核算凭证。";
            this.fpSpread1_Sheet1.Cells.Get(23, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(23, 3).CellType = textCellType20;
            this.fpSpread1_Sheet1.Cells.Get(23, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(23, 3).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(23, 3).Value =
                "联，第一联做乙方记账凭证，第二联加盖银行收讫章交甲方作付款回单，《电子缴税付款凭证》作为甲方缴纳税款的会计核算凭证。";
            this.fpSpread1_Sheet1.Cells.Get(23, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(23, 4).CellType = textCellType21;
            this.fpSpread1_Sheet1.Cells.Get(23, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(23, 4).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(23, 4).Value =
                "联，第一联做乙方记账凭证，第二联加盖银行收讫章交甲方作付款回单，《电子缴税付款凭证》作为甲方缴纳税款的会计核算凭证。";
            this.fpSpread1_Sheet1.Cells.Get(23, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(23, 5).CellType = textCellType22;
            this.fpSpread1_Sheet1.Cells.Get(23, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(23, 5).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(23, 5).Value =
                "联，第一联做乙方记账凭证，第二联加盖银行收讫章交甲方作付款回单，《电子缴税付款凭证》作为甲方缴纳税款的会计核算凭证。";
            this.fpSpread1_Sheet1.Cells.Get(23, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(23, 6).CellType = textCellType23;
            this.fpSpread1_Sheet1.Cells.Get(23, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(23, 6).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(23, 6).Value =
                "联，第一联做乙方记账凭证，第二联加盖银行收讫章交甲方作付款回单，《电子缴税付款凭证》作为甲方缴纳税款的会计核算凭证。";
            this.fpSpread1_Sheet1.Cells.Get(23, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(23, 7).CellType = textCellType24;
            this.fpSpread1_Sheet1.Cells.Get(23, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(23, 7).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(23, 7).Value =
                "联，第一联做乙方记账凭证，第二联加盖银行收讫章交甲方作付款回单，《电子缴税付款凭证》作为甲方缴纳税款的会计核算凭证。";
            this.fpSpread1_Sheet1.Cells.Get(23, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(23, 8).CellType = textCellType25;
            this.fpSpread1_Sheet1.Cells.Get(23, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(23, 8).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(23, 8).Value =
                "联，第一联做乙方记账凭证，第二联加盖银行收讫章交甲方作付款回单，《电子缴税付款凭证》作为甲方缴纳税款的会计核算凭证。";
            this.fpSpread1_Sheet1.Cells.Get(23, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(23, 9).CellType = textCellType26;
            this.fpSpread1_Sheet1.Cells.Get(23, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(23, 9).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(23, 9).Value =
                "联，第一联做乙方记账凭证，第二联加盖银行收讫章交甲方作付款回单，《电子缴税付款凭证》作为甲方缴纳税款的会计核算凭证。";
            this.fpSpread1_Sheet1.Cells.Get(23, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(23, 10).CellType = textCellType27;
            this.fpSpread1_Sheet1.Cells.Get(23, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(23, 10).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(23, 10).Value =
                "联，第一联做乙方记账凭证，第二联加盖银行收讫章交甲方作付款回单，《电子缴税付款凭证》作为甲方缴纳税款的会计核算凭证。";
            this.fpSpread1_Sheet1.Cells.Get(23, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(23, 11).CellType = textCellType28;
            this.fpSpread1_Sheet1.Cells.Get(23, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(23, 11).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(23, 11).Value =
                "联，第一联做乙方记账凭证，第二联加盖银行收讫章交甲方作付款回单，《电子缴税付款凭证》作为甲方缴纳税款的会计核算凭证。";
            this.fpSpread1_Sheet1.Cells.Get(23, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(23, 12).CellType = textCellType29;
            this.fpSpread1_Sheet1.Cells.Get(23, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(23, 12).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(23, 12).Value =
                "联，第一联做乙方记账凭证，第二联加盖银行收讫章交甲方作付款回单，《电子缴税付款凭证》作为甲方缴纳税款的会计核算凭证。";
            this.fpSpread1_Sheet1.Cells.Get(23, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(24, 0).CellType = textCellType30;
            this.fpSpread1_Sheet1.Cells.Get(24, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(24, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(24, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(24, 1).CellType = textCellType31;
            this.fpSpread1_Sheet1.Cells.Get(24, 1).ColumnSpan = 12;
            this.fpSpread1_Sheet1.Cells.Get(24, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(24, 1).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(24, 1).Value =
                "五、乙方未按规定开具《电子缴税付款凭证》，其法律责任由乙方承担。因电脑故障、自然灾害、电力中断、通讯故障或其";
            this.fpSpread1_Sheet1.Cells.Get(24, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(24, 2).CellType = textCellType32;
            this.fpSpread1_Sheet1.Cells.Get(24, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(24, 2).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(24, 2).Value =
                "五、乙方未按规定开具《电子缴税付款凭证》，其法律责任由乙方承担。因电脑故障、自然灾害、电力中断、通讯故障或其他不可抗力造成乙方不能及时打印凭证的，乙方应予免责，但乙方应及时采取补救措施。";
            this.fpSpread1_Sheet1.Cells.Get(24, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(24, 3).CellType = textCellType33;
            this.fpSpread1_Sheet1.Cells.Get(24, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(24, 3).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(24, 3).Value =
                "五、乙方未按规定开具《电子缴税付款凭证》，其法律责任由乙方承担。因电脑故障、自然灾害、电力中断、通讯故障或其他不可抗力造成乙方不能及时打印凭证的，乙方应予免责，但乙方应及时采取补救措施。";
            this.fpSpread1_Sheet1.Cells.Get(24, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(24, 4).CellType = textCellType34;
            this.fpSpread1_Sheet1.Cells.Get(24, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(24, 4).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(24, 4).Value =
                "五、乙方未按规定开具《电子缴税付款凭证》，其法律责任由乙方承担。因电脑故障、自然灾害、电力中断、通讯故障或其他不可抗力造成乙方不能及时打印凭证的，乙方应予免责，但乙方应及时采取补救措施。";
            this.fpSpread1_Sheet1.Cells.Get(24, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(24, 5).CellType = textCellType35;
            this.fpSpread1_Sheet1.Cells.Get(24, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(24, 5).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(24, 5).Value =
                "五、乙方未按规定开具《电子缴税付款凭证》，其法律责任由乙方承担。因电脑故障、自然灾害、电力中断、通讯故障或其他不可抗力造成乙方不能及时打印凭证的，乙方应予免责，但乙方应及时采取补救措施。";
            this.fpSpread1_Sheet1.Cells.Get(24, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(24, 6).CellType = textCellType36;
            this.fpSpread1_Sheet1.Cells.Get(24, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(24, 6).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(24, 6).Value =
                "五、乙方未按规定开具《电子缴税付款凭证》，其法律责任由乙方承担。因电脑故障、自然灾害、电力中断、通讯故障或其他不可抗力造成乙方不能及时打印凭证的，乙方应予免责，但乙方应及时采取补救措施。";
            this.fpSpread1_Sheet1.Cells.Get(24, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(24, 7).CellType = textCellType37;
            this.fpSpread1_Sheet1.Cells.Get(24, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(24, 7).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(24, 7).Value =
                "五、乙方未按规定开具《电子缴税付款凭证》，其法律责任由乙方承担。因电脑故障、自然灾害、电力中断、通讯故障或其他不可抗力造成乙方不能及时打印凭证的，乙方应予免责，但乙方应及时采取补救措施。";
            this.fpSpread1_Sheet1.Cells.Get(24, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(24, 8).CellType = textCellType38;
            this.fpSpread1_Sheet1.Cells.Get(24, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(24, 8).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(24, 8).Value =
                "五、乙方未按规定开具《电子缴税付款凭证》，其法律责任由乙方承担。因电脑故障、自然灾害、电力中断、通讯故障或其他不可抗力造成乙方不能及时打印凭证的，乙方应予免责，但乙方应及时采取补救措施。";
            this.fpSpread1_Sheet1.Cells.Get(24, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(24, 9).CellType = textCellType39;
            this.fpSpread1_Sheet1.Cells.Get(24, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(24, 9).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(24, 9).Value =
                "五、乙方未按规定开具《电子缴税付款凭证》，其法律责任由乙方承担。因电脑故障、自然灾害、电力中断、通讯故障或其他不可抗力造成乙方不能及时打印凭证的，乙方应予免责，但乙方应及时采取补救措施。";
            this.fpSpread1_Sheet1.Cells.Get(24, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(24, 10).CellType = textCellType40;
            this.fpSpread1_Sheet1.Cells.Get(24, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(24, 10).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(24, 10).Value =
                "五、乙方未按规定开具《电子缴税付款凭证》，其法律责任由乙方承担。因电脑故障、自然灾害、电力中断、通讯故障或其他不可抗力造成乙方不能及时打印凭证的，乙方应予免责，但乙方应及时采取补救措施。";
            this.fpSpread1_Sheet1.Cells.Get(24, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(24, 11).CellType = textCellType41;
            this.fpSpread1_Sheet1.Cells.Get(24, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(24, 11).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(24, 11).Value =
                "五、乙方未按规定开具《电子缴税付款凭证》，其法律责任由乙方承担。因电脑故障、自然灾害、电力中断、通讯故障或其他不可抗力造成乙方不能及时打印凭证的，乙方应予免责，但乙方应及时采取补救措施。";
            this.fpSpread1_Sheet1.Cells.Get(24, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(24, 12).CellType = textCellType42;
            this.fpSpread1_Sheet1.Cells.Get(24, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(24, 12).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(24, 12).Value =
                "五、乙方未按规定开具《电子缴税付款凭证》，其法律责任由乙方承担。因电脑故障、自然灾害、电力中断、通讯故障或其他不可抗力造成乙方不能及时打印凭证的，乙方应予免责，但乙方应及时采取补救措施。";
            this.fpSpread1_Sheet1.Cells.Get(24, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(25, 0).CellType = textCellType43;
            this.fpSpread1_Sheet1.Cells.Get(25, 0).ColumnSpan = 13;
            this.fpSpread1_Sheet1.Cells.Get(25, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(25, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(25, 0).Value =
                "他不可抗力造成乙方不能及时打印凭证的，乙方应予免责，但乙方应及时采取补救措施。";
            this.fpSpread1_Sheet1.Cells.Get(25, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(25, 1).CellType = textCellType44;
            this.fpSpread1_Sheet1.Cells.Get(25, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(25, 1).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(25, 1).Value =
                "他不可抗力造成乙方不能及时打印凭证的，乙方应予免责，但乙方应及时采取补救措施。";
            this.fpSpread1_Sheet1.Cells.Get(25, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(25, 2).CellType = textCellType45;
            this.fpSpread1_Sheet1.Cells.Get(25, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(25, 2).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(25, 2).Value =
                "他不可抗力造成乙方不能及时打印凭证的，乙方应予免责，但乙方应及时采取补救措施。";
            this.fpSpread1_Sheet1.Cells.Get(25, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(25, 3).CellType = textCellType46;
            this.fpSpread1_Sheet1.Cells.Get(25, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(25, 3).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(25, 3).Value =
                "他不可抗力造成乙方不能及时打印凭证的，乙方应予免责，但乙方应及时采取补救措施。";
            this.fpSpread1_Sheet1.Cells.Get(25, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(25, 4).CellType = textCellType47;
            this.fpSpread1_Sheet1.Cells.Get(25, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(25, 4).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(25, 4).Value =
                "他不可抗力造成乙方不能及时打印凭证的，乙方应予免责，但乙方应及时采取补救措施。";
            this.fpSpread1_Sheet1.Cells.Get(25, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(25, 5).CellType = textCellType48;
            this.fpSpread1_Sheet1.Cells.Get(25, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(25, 5).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(25, 5).Value =
                "他不可抗力造成乙方不能及时打印凭证的，乙方应予免责，但乙方应及时采取补救措施。";
            this.fpSpread1_Sheet1.Cells.Get(25, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(25, 6).CellType = textCellType49;
            this.fpSpread1_Sheet1.Cells.Get(25, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(25, 6).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(25, 6).Value =
                "他不可抗力造成乙方不能及时打印凭证的，乙方应予免责，但乙方应及时采取补救措施。";
            this.fpSpread1_Sheet1.Cells.Get(25, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(25, 7).CellType = textCellType50;
            this.fpSpread1_Sheet1.Cells.Get(25, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(25, 7).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(25, 7).Value =
                "他不可抗力造成乙方不能及时打印凭证的，乙方应予免责，但乙方应及时采取补救措施。";
            this.fpSpread1_Sheet1.Cells.Get(25, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(25, 8).CellType = textCellType51;
            this.fpSpread1_Sheet1.Cells.Get(25, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(25, 8).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(25, 8).Value =
                "他不可抗力造成乙方不能及时打印凭证的，乙方应予免责，但乙方应及时采取补救措施。";
            this.fpSpread1_Sheet1.Cells.Get(25, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(25, 9).CellType = textCellType52;
            this.fpSpread1_Sheet1.Cells.Get(25, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(25, 9).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(25, 9).Value =
                "他不可抗力造成乙方不能及时打印凭证的，乙方应予免责，但乙方应及时采取补救措施。";
            this.fpSpread1_Sheet1.Cells.Get(25, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(25, 10).CellType = textCellType53;
            this.fpSpread1_Sheet1.Cells.Get(25, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(25, 10).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(25, 10).Value =
                "他不可抗力造成乙方不能及时打印凭证的，乙方应予免责，但乙方应及时采取补救措施。";
            this.fpSpread1_Sheet1.Cells.Get(25, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(25, 11).CellType = textCellType54;
            this.fpSpread1_Sheet1.Cells.Get(25, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(25, 11).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(25, 11).Value =
                "他不可抗力造成乙方不能及时打印凭证的，乙方应予免责，但乙方应及时采取补救措施。";
            this.fpSpread1_Sheet1.Cells.Get(25, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(25, 12).CellType = textCellType55;
            this.fpSpread1_Sheet1.Cells.Get(25, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(25, 12).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(25, 12).Value =
                "他不可抗力造成乙方不能及时打印凭证的，乙方应予免责，但乙方应及时采取补救措施。";
            this.fpSpread1_Sheet1.Cells.Get(25, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(26, 0).CellType = textCellType56;
            this.fpSpread1_Sheet1.Cells.Get(26, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(26, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(26, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(26, 1).CellType = textCellType57;
            this.fpSpread1_Sheet1.Cells.Get(26, 1).ColumnSpan = 12;
            this.fpSpread1_Sheet1.Cells.Get(26, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(26, 1).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(26, 1).Value =
                "六、除国家法律规定另有规定外，本协议将长期有效。甲方如注销税务登记，本协议及自行终止。甲方有正当理由需解除协";
            this.fpSpread1_Sheet1.Cells.Get(26, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(26, 2).CellType = textCellType58;
            this.fpSpread1_Sheet1.Cells.Get(26, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(26, 2).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(26, 2).Value =
                "六、除国家法律规定另有规定外，本协议将长期有效。甲方如注销税务登记，本协议及自行终止。甲方有正当理由需解除协议时，应提前通知乙方、丙方，并向丙方申报新的纳税方式。";
            this.fpSpread1_Sheet1.Cells.Get(26, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(26, 3).CellType = textCellType59;
            this.fpSpread1_Sheet1.Cells.Get(26, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(26, 3).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(26, 3).Value =
                "六、除国家法律规定另有规定外，本协议将长期有效。甲方如注销税务登记，本协议及自行终止。甲方有正当理由需解除协议时，应提前通知乙方、丙方，并向丙方申报新的纳税方式。";
            this.fpSpread1_Sheet1.Cells.Get(26, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(26, 4).CellType = textCellType60;
            this.fpSpread1_Sheet1.Cells.Get(26, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(26, 4).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(26, 4).Value =
                "六、除国家法律规定另有规定外，本协议将长期有效。甲方如注销税务登记，本协议及自行终止。甲方有正当理由需解除协议时，应提前通知乙方、丙方，并向丙方申报新的纳税方式。";
            this.fpSpread1_Sheet1.Cells.Get(26, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(26, 5).CellType = textCellType61;
            this.fpSpread1_Sheet1.Cells.Get(26, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(26, 5).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(26, 5).Value =
                "六、除国家法律规定另有规定外，本协议将长期有效。甲方如注销税务登记，本协议及自行终止。甲方有正当理由需解除协议时，应提前通知乙方、丙方，并向丙方申报新的纳税方式。";
            this.fpSpread1_Sheet1.Cells.Get(26, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(26, 6).CellType = textCellType62;
            this.fpSpread1_Sheet1.Cells.Get(26, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(26, 6).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(26, 6).Value =
                "六、除国家法律规定另有规定外，本协议将长期有效。甲方如注销税务登记，本协议及自行终止。甲方有正当理由需解除协议时，应提前通知乙方、丙方，并向丙方申报新的纳税方式。";
            this.fpSpread1_Sheet1.Cells.Get(26, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(26, 7).CellType = textCellType63;
            this.fpSpread1_Sheet1.Cells.Get(26, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(26, 7).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(26, 7).Value =
                "六、除国家法律规定另有规定外，本协议将长期有效。甲方如注销税务登记，本协议及自行终止。甲方有正当理由需解除协议时，应提前通知乙方、丙方，并向丙方申报新的纳税方式。";
            this.fpSpread1_Sheet1.Cells.Get(26, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(26, 8).CellType = textCellType64;
            this.fpSpread1_Sheet1.Cells.Get(26, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(26, 8).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(26, 8).Value =
                "六、除国家法律规定另有规定外，本协议将长期有效。甲方如注销税务登记，本协议及自行终止。甲方有正当理由需解除协议时，应提前通知乙方、丙方，并向丙方申报新的纳税方式。";
            this.fpSpread1_Sheet1.Cells.Get(26, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(26, 9).CellType = textCellType65;
            this.fpSpread1_Sheet1.Cells.Get(26, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(26, 9).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(26, 9).Value =
                "六、除国家法律规定另有规定外，本协议将长期有效。甲方如注销税务登记，本协议及自行终止。甲方有正当理由需解除协议时，应提前通知乙方、丙方，并向丙方申报新的纳税方式。";
            this.fpSpread1_Sheet1.Cells.Get(26, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(26, 10).CellType = textCellType66;
            this.fpSpread1_Sheet1.Cells.Get(26, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(26, 10).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(26, 10).Value =
                "六、除国家法律规定另有规定外，本协议将长期有效。甲方如注销税务登记，本协议及自行终止。甲方有正当理由需解除协议时，应提前通知乙方、丙方，并向丙方申报新的纳税方式。";
            this.fpSpread1_Sheet1.Cells.Get(26, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(26, 11).CellType = textCellType67;
            this.fpSpread1_Sheet1.Cells.Get(26, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(26, 11).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(26, 11).Value =
                "六、除国家法律规定另有规定外，本协议将长期有效。甲方如注销税务登记，本协议及自行终止。甲方有正当理由需解除协议时，应提前通知乙方、丙方，并向丙方申报新的纳税方式。";
            this.fpSpread1_Sheet1.Cells.Get(26, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(26, 12).CellType = textCellType68;
            this.fpSpread1_Sheet1.Cells.Get(26, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(26, 12).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(26, 12).Value =
                "六、除国家法律规定另有规定外，本协议将长期有效。甲方如注销税务登记，本协议及自行终止。甲方有正当理由需解除协议时，应提前通知乙方、丙方，并向丙方申报新的纳税方式。";
            this.fpSpread1_Sheet1.Cells.Get(26, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(27, 0).CellType = textCellType69;
            this.fpSpread1_Sheet1.Cells.Get(27, 0).ColumnSpan = 13;
            this.fpSpread1_Sheet1.Cells.Get(27, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(27, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(27, 0).Value =
                "议时，应提前通知乙方、丙方，并向丙方申报新的纳税方式。";
            this.fpSpread1_Sheet1.Cells.Get(27, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(27, 1).CellType = textCellType70;
            this.fpSpread1_Sheet1.Cells.Get(27, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(27, 1).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(27, 1).Value =
                "议时，应提前通知乙方、丙方，并向丙方申报新的纳税方式。";
            this.fpSpread1_Sheet1.Cells.Get(27, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(27, 2).CellType = textCellType71;
            this.fpSpread1_Sheet1.Cells.Get(27, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(27, 2).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(27, 2).Value =
                "议时，应提前通知乙方、丙方，并向丙方申报新的纳税方式。";
            this.fpSpread1_Sheet1.Cells.Get(27, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(27, 3).CellType = textCellType72;
            this.fpSpread1_Sheet1.Cells.Get(27, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(27, 3).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(27, 3).Value =
                "议时，应提前通知乙方、丙方，并向丙方申报新的纳税方式。";
            this.fpSpread1_Sheet1.Cells.Get(27, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(27, 4).CellType = textCellType73;
            this.fpSpread1_Sheet1.Cells.Get(27, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(27, 4).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(27, 4).Value =
                "议时，应提前通知乙方、丙方，并向丙方申报新的纳税方式。";
            this.fpSpread1_Sheet1.Cells.Get(27, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(27, 5).CellType = textCellType74;
            this.fpSpread1_Sheet1.Cells.Get(27, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(27, 5).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(27, 5).Value =
                "议时，应提前通知乙方、丙方，并向丙方申报新的纳税方式。";
            this.fpSpread1_Sheet1.Cells.Get(27, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(27, 6).CellType = textCellType75;
            this.fpSpread1_Sheet1.Cells.Get(27, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(27, 6).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(27, 6).Value =
                "议时，应提前通知乙方、丙方，并向丙方申报新的纳税方式。";
            this.fpSpread1_Sheet1.Cells.Get(27, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(27, 7).CellType = textCellType76;
            this.fpSpread1_Sheet1.Cells.Get(27, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(27, 7).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(27, 7).Value =
                "议时，应提前通知乙方、丙方，并向丙方申报新的纳税方式。";
            this.fpSpread1_Sheet1.Cells.Get(27, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(27, 8).CellType = textCellType77;
            this.fpSpread1_Sheet1.Cells.Get(27, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(27, 8).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(27, 8).Value =
                "议时，应提前通知乙方、丙方，并向丙方申报新的纳税方式。";
            this.fpSpread1_Sheet1.Cells.Get(27, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(27, 9).CellType = textCellType78;
            this.fpSpread1_Sheet1.Cells.Get(27, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(27, 9).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(27, 9).Value =
                "议时，应提前通知乙方、丙方，并向丙方申报新的纳税方式。";
            this.fpSpread1_Sheet1.Cells.Get(27, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(27, 10).CellType = textCellType79;
            this.fpSpread1_Sheet1.Cells.Get(27, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(27, 10).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(27, 10).Value =
                "议时，应提前通知乙方、丙方，并向丙方申报新的纳税方式。";
            this.fpSpread1_Sheet1.Cells.Get(27, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(27, 11).CellType = textCellType80;
            this.fpSpread1_Sheet1.Cells.Get(27, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(27, 11).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(27, 11).Value =
                "议时，应提前通知乙方、丙方，并向丙方申报新的纳税方式。";
            this.fpSpread1_Sheet1.Cells.Get(27, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(27, 12).CellType = textCellType81;
            this.fpSpread1_Sheet1.Cells.Get(27, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(27, 12).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(27, 12).Value =
                "议时，应提前通知乙方、丙方，并向丙方申报新的纳税方式。";
            this.fpSpread1_Sheet1.Cells.Get(27, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(28, 0).CellType = textCellType82;
            this.fpSpread1_Sheet1.Cells.Get(28, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(28, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(28, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(28, 1).CellType = textCellType83;
            this.fpSpread1_Sheet1.Cells.Get(28, 1).ColumnSpan = 12;
            this.fpSpread1_Sheet1.Cells.Get(28, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(28, 1).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(28, 1).Value =
                "七、在协议有效期内发生纠纷，甲、乙、丙三方应协商解决。经协商后仍不能解决的，相关当事人可根据有关法律、法规申";
            this.fpSpread1_Sheet1.Cells.Get(28, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        }
    }
}
