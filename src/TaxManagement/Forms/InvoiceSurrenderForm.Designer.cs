namespace Pelbevio.eTax.TaxManagement.Forms
{
    
    public partial class InvoiceSurrenderForm : System.Windows.Forms.Form
    {

        private FarPoint.Win.Spread.FpSpread fpSpread2;
        private FarPoint.Win.Spread.FpSpread fpSpread1;

        #region "发票代码名称对应表"
        private static string TextToCodeinfo(string Text)
        {
            switch (Text)
            {
                case "空白票":
                    {
                        return "1";
                    };
                case "存根联":
                    {
                        return "2";
                    };
                case "该换版":
                    {
                        return "01";
                    };
                case "次版":
                    {
                        return "02";
                    };
                case "次票":
                    {
                        return "03";
                    };
                case "空白发票到期缴销":
                    {
                        return "06";
                    };
                case "变更、注销登记":
                    {
                        return "08";
                    };
                case "取消一般纳税人资格":
                    {
                        return "09";
                    };
                case "没收发票":
                    {
                        return "10";
                    };
                case "流失空白发票缴销":
                    {
                        return "11";
                    };
                case "关、停、并、转、吊":
                    {
                        return "15";
                    };
                case "外省、自治区、直辖市来本辖区从事临时经营活动的单位个人发票缴销":
                    {
                        return "16";
                    };
                case "其他":
                    {
                        return "99";
                    };
            }
            return string.Empty;
        }

        private static string CodeToTextinfo(string Text)
        {
            switch (Text)
            {
                case "0610":
                    {
                        return "份";
                    };
                case "0611":
                    {
                        return "组";
                    };
                case "0612":
                    {
                        return "本";
                    };
                case "0613":
                    {
                        return "箱";
                    };
                case "0614":
                    {
                        return "卷";
                    };
            }
            return string.Empty;
        }
        #endregion

        #region "为单元格附加类型"

        //复选框
        private FarPoint.Win.Spread.CellType.CheckBoxCellType InitCheckBoxCellType()
        {
            FarPoint.Win.Spread.CellType.CheckBoxCellType CheckType = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            CheckType.EditorValueChanged += new System.EventHandler(com_EditorValueChanged);
            return CheckType;
        }

        private void com_EditorValueChanged(object sender, System.EventArgs e)
        {

            if (this.fpSpread2.ActiveSheet.Cells[0, 2].Text == "True")
            {
                this.fpSpread2.ActiveSheet.Cells[2, 2].Locked = false;
                this.fpSpread2.ActiveSheet.Cells[3, 2].Locked = false;

                if (this.fpSpread2.ActiveSheet.Cells[3, 2].Text == "True")
                {
                    this.fpSpread2.ActiveSheet.Cells[3, 4].Locked = false;
                    this.fpSpread2.ActiveSheet.Cells[3, 6].Locked = false;
                    this.fpSpread2.ActiveSheet.Cells[3, 8].Locked = false;
                    this.fpSpread2.ActiveSheet.Cells[3, 10].Locked = false;
                }
                else
                {
                    this.fpSpread2.ActiveSheet.Cells[3, 4].Locked = true;
                    this.fpSpread2.ActiveSheet.Cells[3, 6].Locked = true;
                    this.fpSpread2.ActiveSheet.Cells[3, 8].Locked = true;
                    this.fpSpread2.ActiveSheet.Cells[3, 10].Locked = true;

                    this.fpSpread2.ActiveSheet.Cells[3, 4].Text = "";
                    this.fpSpread2.ActiveSheet.Cells[3, 6].Text = "";
                    this.fpSpread2.ActiveSheet.Cells[3, 8].Text = "";
                    this.fpSpread2.ActiveSheet.Cells[3, 10].Text = "";
                }

            }
            else
            {
                this.fpSpread2.ActiveSheet.Cells[2, 2].Text = "";
                this.fpSpread2.ActiveSheet.Cells[3, 2].Text = "";
                this.fpSpread2.ActiveSheet.Cells[3, 4].Text = "";
                this.fpSpread2.ActiveSheet.Cells[3, 6].Text = "";
                this.fpSpread2.ActiveSheet.Cells[3, 8].Text = "";
                this.fpSpread2.ActiveSheet.Cells[3, 10].Text = "";


                this.fpSpread2.ActiveSheet.Cells[2, 2].Locked = true;
                this.fpSpread2.ActiveSheet.Cells[3, 2].Locked = true;
                this.fpSpread2.ActiveSheet.Cells[3, 4].Locked = true;
                this.fpSpread2.ActiveSheet.Cells[3, 6].Locked = true;
                this.fpSpread2.ActiveSheet.Cells[3, 8].Locked = true;
                this.fpSpread2.ActiveSheet.Cells[3, 10].Locked = true;
            }


            if (this.fpSpread2.ActiveSheet.Cells[5, 2].Text == "True")
            {
                this.fpSpread2.ActiveSheet.Cells[5, 4].Locked = false;
                this.fpSpread2.ActiveSheet.Cells[5, 6].Locked = false;
            }
            else
            {
                this.fpSpread2.ActiveSheet.Cells[5, 4].Locked = true;
                this.fpSpread2.ActiveSheet.Cells[5, 6].Locked = true;

                this.fpSpread2.ActiveSheet.Cells[5, 4].Text = "";
                this.fpSpread2.ActiveSheet.Cells[5, 6].Text = "";
            }
        }

        #endregion

        private void fpSpread2_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {

        }

        #region "合计表"
        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            decimal Count = 0.00M;//小计次数
            decimal Fp_He = 0.00M;//发票份数合计

            if (e.Row >= 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 2)
            {
                for (int i = 5; i <= fpSpread1.ActiveSheet.RowCount - 2; i++)
                {
                    Count += Pelbevio.eTax.TaxManagement.ClassLib.TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 5].Text);
                    Fp_He += Pelbevio.eTax.TaxManagement.ClassLib.TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 7].Text);
                }

                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 5].Text = Count.ToString("0.00");
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 7].Text = Fp_He.ToString("0.00");
            }
        }
        #endregion
    }
}
