/*
 * Lets an operator key in a special VAT invoice by hand, save it through the scanner-input form's
 * SaveData, and list each saved invoice in a grid with running totals in the toolbar. Load fills
 * the buyer fields from the system company and resets the edit flag. The save handler builds a
 * TaxDataZZ from the form, saves it under a new batch number, adds a list row, clears the inputs
 * and refreshes the totals, in that order. TextChanged handlers colour the cipher and seller-ID
 * boxes red or black by length and content, and mark the form as edited for IsEditing.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineVerify.BLLFactory;
using Pelbevio.eTax.OnlineVerify.ClassLib;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineVerify.Model;

namespace Pelbevio.eTax.OnlineVerify.Forms
{
    public partial class frmOV_ZZ_ScanbyHand : Form, IFormState
    {
        /// <summary>
        /// Batch number of the last save, taken as the stored maximum plus one just before SaveData
        /// and reused as the list row's batch column.
        /// </summary>
        private int intPC = 0;
        /// <summary>
        /// Supplies the IsChar and IsAsc checks that decide the red or black colouring of the
        /// cipher and seller-ID boxes.
        /// </summary>
        public CCommon common = new CCommon();
        /// <summary>
        /// Returned by IsEditing; set by the TextChanged and mask-rejected handlers and cleared
        /// only at the end of Load and after a successful save.
        /// </summary>
        private bool flagEdit = false;

        public frmOV_ZZ_ScanbyHand()
        {
            InitializeComponent();
        }

        private void frmScanbyHand_Load(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now.ToLocalTime();
            this.dateHandKR.Value = dt;
            this.textHandVersion.Text = "01";

            // The buyer name and ID come from the system company record and are locked, so every
            // manual invoice is saved with this company as buyer.
            this.textHandGFName.Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC;//购方的信息默认为系统中企业信息
            
            this.textHandGFName.Enabled = false;

            this.textHandJE.Text = "";
            this.textHandSE.Text = "";
            this.textHandGF.Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH;
            this.textHandGF.Enabled = false;

            cmbVersion.SelectedIndex = 0;
            labMaNum.Visible = false;
            txtMaNum.Visible = false;
            // Cleared last because the Text assignments above fire TextChanged handlers that set
            // the flag; a freshly opened form would otherwise report itself as edited.
            flagEdit = false;
        }

        /// <summary>
        /// 手工录入增值税发票信息保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonHandSave_Click(object sender, EventArgs e)
        {
            string strMsg = string.Empty;
            try
            {
                TaxDataZZ taxData = new TaxDataZZ();
                // The version box is disabled and always holds "01" (set in the designer, in Load
                // and in ClearForm), so every manual record carries that value.
                taxData.strBB = this.textHandVersion.Text;
                taxData.StrCZY = Pelbevio.eTax.Common.Model.PublicInfo.Sys_User.UName;
                taxData.strDM = this.textHandCode.Text;
                taxData.strGF = this.textHandGF.Text;
                taxData.strXF = this.textXFhand.Text;
                taxData.strHM = this.textHandNumber.Text;


                double hb;
                if (this.textHandJE.Text != string.Empty)
                {
                    hb = Convert.ToDouble(this.textHandJE.Text);
                    taxData.strJE = hb.ToString("f2");
                }
                else
                {
                    taxData.strJE = "0.00";
                }

                double ha;
                if (this.textHandSE.Text != string.Empty)
                {
                    ha = Convert.ToDouble(this.textHandSE.Text);
                    taxData.strSE = ha.ToString("f2");
                }
                else
                {
                    taxData.strSE = "0.00";
                }

                taxData.StrPZH = string.Empty;
                taxData.strRQ = string.Empty;
                taxData.StrFlag = "1";
                // The four cipher rows are trimmed and joined into strMW1, leaving the other three
                // fields empty; four 21-character rows give 84 characters and four 27-character
                // rows give 108.
                taxData.strMW1 = this.textHandMW1.Text.Trim() + this.textHandMW2.Text.Trim() + this.textHandMW3.Text.Trim() + this.textHandMW4.Text.Trim();
                taxData.strMW2 = string.Empty;
                taxData.strMW3 = string.Empty;
                taxData.strMW4 = string.Empty;
                taxData.strSN = string.Empty;
                taxData.strBN = string.Empty;
                taxData.strHS = string.Empty;
                taxData.strTXWJ = " ";
                // The picker uses the custom format yyyy-MM-dd, so its Text is stored in that
                // form.
                taxData.strKR = this.dateHandKR.Text;
                taxData.strSY = BLLInstance.CreateOV_Parameter().GetIndexCode();
                taxData.StrNSR = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH;
                // Takes the four characters at positions 6 to 9 of both the index code and the
                // taxpayer ID and encodes the resulting eight characters; either value shorter
                // than ten characters throws ArgumentOutOfRangeException, which ends in the catch.
                taxData.StrJMH = OV_ZZ_Des.Encode(taxData.strSY.Trim().Substring(6, 4) + taxData.StrNSR.Trim().Substring(6, 4));
                taxData.StrHZFW = "N";
                DateTime dt = DateTime.Now.ToLocalTime();
                taxData.strLRRQ = dt.ToString("yyyy-MM-dd HH:mm:ss");
                taxData.StrLSH = "1";
                // Batch number is the stored maximum plus one, fetched on each save, so every
                // saved invoice gets its own new batch.
                intPC = BLLInstance.CreateOV_TaxDataZZ().GetTaxDatapcMax();
                intPC++;
                // The rate is computed only for a non-zero amount, avoiding a
                // DivideByZeroException; for a zero amount StrSL is not assigned here.
                if (Convert.ToDecimal(taxData.strJE) != 0)
                {
                    // Example: amount "100.00" and tax "13.00" give 13.00 / 100.00 * 100 =
                    // "13.00".
                    taxData.StrSL = (Convert.ToDecimal(taxData.strSE) / Convert.ToDecimal(taxData.strJE) * 100).ToString("f2");
                }
                // Index 0 is the first combo entry; it saves an empty machine number and "01",
                // while the other entry saves "02" and the text of the machine-number box shown by
                // cmbVersion_SelectedIndexChanged.
                if (cmbVersion.SelectedIndex == 0)
                {
                    taxData.StrJQBH = "";
                    taxData.StrMYTX = "01";
                }
                else
                {
                    taxData.StrMYTX = "02";
                    taxData.StrJQBH = txtMaNum.Text;
                }

                frmOV_ZZ_ScannerInput scanner = new frmOV_ZZ_ScannerInput();
                // On failure SaveData leaves its message in strMsg, which the else branch shows
                // and the catch prefixes to its own text.
                bool flag = scanner.SaveData(taxData, intPC, ref strMsg);

                if (flag)
                {
                    // The list row is built from the input boxes, so it must be added before
                    // ClearForm empties them; if adding fails the method returns with the form
                    // still filled and no log entry written.
                    flag = FillDataToListByHand();
                    if (!flag)
                    {
                        return;
                    }
                    this.ClearForm();
                    OV_Ivoice_Scan scan = new OV_ZZ_Invoice_Scan();
                    ToolStripTextBoxSet set = new ToolStripTextBoxSet();
                    set.TsTInvoicecount = tsTInvoiceNum;
                    set.TsTSumMoney = tsTMoneySum;
                    set.TsTTaxMoney = tsTtaxAmount;
                    // Passes the list and the three toolbar boxes (invoice count, amount total,
                    // tax total) to Sum after the new row is in place.
                    scan.Sum(livByHand, set);
                    MessageEx.ShowInfoMsg("保存成功!");
                    // Under Mono no control of the form has the focus once the message box closes, and a
                    // click on a MaskedTextBox (unlike a TextBox) does not take it, so the code and number
                    // boxes would get no keys; the next invoice starts at the code box.
                    this.textHandCode.Focus();
                }
                else
                {
                    // A failed save keeps all input so the operator can correct it and save again.
                    MessageEx.ShowErrorMsg(strMsg);
                    this.textHandCode.Focus();
                    return;
                }
                // Reset after ClearForm, whose Text assignments fire the TextChanged handlers that
                // set the flag again.
                this.flagEdit = false;
                Pelbevio.eTax.Common.Public.PublicInfo pb = new Pelbevio.eTax.Common.Public.PublicInfo();
                pb.AddOprLog("用户使用了增值税手工录入界面的保存功能");
            }
            catch (Exception ex)
            {
                // Catches parse, substring and data-layer exceptions alike; strMsg is often still
                // empty here, so the user may see only the failure text.
                Log.Error("增值税手工录入窗体中的保存事件异常!", ex);
                MessageEx.ShowErrorMsg(strMsg + "保存失败！");
            }

        }

        /// <summary>
        /// 清空手工录入窗体
        /// </summary>
        private void ClearForm()
        {
            // Buyer name and ID, the date and the invoice-type choice are left as they are, so
            // consecutive invoices keep those settings.
            this.textHandCode.Text = string.Empty;
            this.textHandNumber.Text = string.Empty;
            this.textHandMW1.Text = string.Empty;
            this.textHandMW2.Text = string.Empty;
            this.textHandMW3.Text = string.Empty;
            this.textHandMW4.Text = string.Empty;
            this.textHandVersion.Text = "01";
            this.textHandJE.Text = "";
            this.textHandSE.Text = "";
            this.textXFhand.Text = string.Empty;
            txtMaNum.Text = string.Empty;
        }

        /// <summary>
        /// 将发票信息写入listview控件中
        /// </summary>
        /// <returns></returns>
        private bool FillDataToListByHand()
        {
            try
            {
                // The serial shown in the first column is the row count plus one, e.g. a list of
                // three rows gets "4"; after clearing the list it starts again at 1.
                int intCount = this.livByHand.Items.Count;

                string strInvoice = string.Empty;

                ListViewItem livInvoice = new ListViewItem();
                strInvoice = (intCount + 1).ToString();

                livInvoice.Text = strInvoice;
                // Columns follow the designer order: serial, batch, code, number, buyer ID, seller
                // ID, amount, tax, joined cipher text, issue date.
                livInvoice.SubItems.Add(intPC.ToString());
                livInvoice.SubItems.Add(this.textHandCode.Text);
                livInvoice.SubItems.Add(this.textHandNumber.Text);
                livInvoice.SubItems.Add(this.textHandGF.Text);
                livInvoice.SubItems.Add(this.textXFhand.Text);
                // Amount and tax are listed as typed, not in the two-decimal form saved to
                // TaxDataZZ.
                livInvoice.SubItems.Add(this.textHandJE.Text);
                livInvoice.SubItems.Add(this.textHandSE.Text);
                livInvoice.SubItems.Add(this.textHandMW1.Text.Trim() + this.textHandMW2.Text.Trim() + this.textHandMW3.Text.Trim() + this.textHandMW4.Text.Trim());
                livInvoice.SubItems.Add(this.dateHandKR.Text);


                this.livByHand.Items.Add(livInvoice);
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("增值税中手工录入窗体中的将发票信息写入listview控件中异常!", ex);
                MessageEx.ShowInfoMsg("添加数据到list中失败!");
                return false;
            }
        }

        /// <summary>
        /// 判断窗体是否处于编辑状态
        /// </summary>
        /// <returns></returns>
        public bool IsEditing()
        {
            // Part of IFormState; true after any tracked input change since the form opened or
            // since the last successful save.
            return flagEdit;
        }

        private void textHandCode_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {
            flagEdit = true;
        }

        private void textHandNumber_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {
            flagEdit = true;
        }

        private void textHandGFName_TextChanged(object sender, EventArgs e)
        {
            flagEdit = true;
        }

        private void textHandMW1_TextChanged(object sender, EventArgs e)
        {
            flagEdit = true;
            // Only lengths 21, 27 and 28 can be black, and then only if IsContainLowerOrCapital
            // also passes; any other length, e.g. 20, is red.
            switch (this.textHandMW1.Text.Length)
            {
                case 21:
                    this.textHandMW1.ForeColor = System.Drawing.Color.Black;
                    IsContainLowerOrCapital(this.textHandMW1.Text, this.textHandMW1);
                    break;
                case 27:
                    this.textHandMW1.ForeColor = System.Drawing.Color.Black;
                    IsContainLowerOrCapital(this.textHandMW1.Text, this.textHandMW1);
                    break;
                case 28:
                    this.textHandMW1.ForeColor = System.Drawing.Color.Black;
                    IsContainLowerOrCapital(this.textHandMW1.Text, this.textHandMW1);
                    break;
                default:
                    this.textHandMW1.ForeColor = System.Drawing.Color.Red;
                    break;
            }
        }
        /// <summary>
        /// 是否有大小写字母
        /// </summary>
        /// <param name="strText"></param>
        /// <param name="a"></param>
        private void IsContainLowerOrCapital(string strText, TextBox a)
        {
            // When IsChar returns true for the text, the box is shown red; otherwise black.
            if (common.IsChar(strText))
            {
                a.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                a.ForeColor = System.Drawing.Color.Black;
            }
        }


        private void textHandMW2_TextChanged(object sender, EventArgs e)
        {
            flagEdit = true;
            // Same length and content rule as the first cipher row.
            switch (this.textHandMW2.Text.Length)
            {
                case 21:
                    this.textHandMW2.ForeColor = System.Drawing.Color.Black;
                    IsContainLowerOrCapital(this.textHandMW2.Text, this.textHandMW2);
                    break;
                case 27:
                    this.textHandMW2.ForeColor = System.Drawing.Color.Black;
                    IsContainLowerOrCapital(this.textHandMW2.Text, this.textHandMW2);
                    break;
                case 28:
                    this.textHandMW2.ForeColor = System.Drawing.Color.Black;
                    IsContainLowerOrCapital(this.textHandMW2.Text, this.textHandMW2);
                    break;
                default:
                    this.textHandMW2.ForeColor = System.Drawing.Color.Red;
                    break;
            }
        }

        private void textHandMW3_TextChanged(object sender, EventArgs e)
        {
            flagEdit = true;
            // Same length and content rule as the first cipher row.
            switch (this.textHandMW3.Text.Length)
            {
                case 21:
                    this.textHandMW3.ForeColor = System.Drawing.Color.Black;
                    IsContainLowerOrCapital(this.textHandMW3.Text, this.textHandMW3);
                    break;
                case 27:
                    this.textHandMW3.ForeColor = System.Drawing.Color.Black;
                    IsContainLowerOrCapital(this.textHandMW3.Text, this.textHandMW3);
                    break;
                case 28:
                    this.textHandMW3.ForeColor = System.Drawing.Color.Black;
                    IsContainLowerOrCapital(this.textHandMW3.Text, this.textHandMW3);
                    break;
                default:
                    this.textHandMW3.ForeColor = System.Drawing.Color.Red;
                    break;
            }
        }

        private void textHandMW4_TextChanged(object sender, EventArgs e)
        {
            flagEdit = true;
            // Same length and content rule as the first cipher row.
            switch (this.textHandMW4.Text.Length)
            {
                case 21:
                    this.textHandMW4.ForeColor = System.Drawing.Color.Black;
                    IsContainLowerOrCapital(this.textHandMW4.Text, this.textHandMW4);
                    break;
                case 27:
                    this.textHandMW4.ForeColor = System.Drawing.Color.Black;
                    IsContainLowerOrCapital(this.textHandMW4.Text, this.textHandMW4);
                    break;
                case 28:
                    this.textHandMW4.ForeColor = System.Drawing.Color.Black;
                    IsContainLowerOrCapital(this.textHandMW4.Text, this.textHandMW4);
                    break;
                default:
                    this.textHandMW4.ForeColor = System.Drawing.Color.Red;
                    break;
            }
        }
        private void textXFhand_TextChanged(object sender, EventArgs e)
        {
            flagEdit = true;

            // Only lengths 15, 18 and 20 reach the content check; any other length, e.g. 16, stays
            // red.
            switch (textXFhand.Text.Length)
            {
                case 15:
                    this.textXFhand.ForeColor = System.Drawing.Color.Black;
                    IsNumAndLetter(this.textXFhand.Text);
                    break;
                case 18:
                    this.textXFhand.ForeColor = System.Drawing.Color.Black;
                    IsNumAndLetter(this.textXFhand.Text);
                    break;
                case 20:
                    this.textXFhand.ForeColor = System.Drawing.Color.Black;
                    IsNumAndLetter(this.textXFhand.Text);
                    break;
                default:
                    this.textXFhand.ForeColor = System.Drawing.Color.Red;
                    break;
            }

        }
        /// <summary>
        /// 是否是数字和字母
        /// </summary>
        /// <param name="strText"></param>
        private void IsNumAndLetter(string strText)
        {
            // Checks the seller-ID box's current text with IsAsc; true keeps it black, false turns
            // it red.
            if (common.IsAsc(this.textXFhand.Text))
            {
                this.textXFhand.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                this.textXFhand.ForeColor = System.Drawing.Color.Red;
            }

        }

        private void textHandJE_TextChanged(object sender, EventArgs e)
        {
            flagEdit = true;
        }

        private void textHandSE_TextChanged(object sender, EventArgs e)
        {
            flagEdit = true;
        }

        /// <summary>
        /// 销方识别号提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textXFhand_MouseEnter(object sender, EventArgs e)
        {
            // The tooltip text is set again on every hover, with red balloon styling shared by all
            // the hint handlers.
            this.toolTip1.ForeColor = System.Drawing.Color.Red;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.SetToolTip(this.textXFhand, "销方纳税人识别号要求填入数字或大写字母，\r\n且其长度为15位，17位、18位或20位。");
        }

        /// <summary>
        /// 四栏密码提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textHandMW1_MouseEnter(object sender, EventArgs e)
        {
            this.toolTip1.ForeColor = System.Drawing.Color.Red;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.SetToolTip(this.textHandMW1, "非二维码增值税发票的密文长度为108位或84位，\r\n总共有四栏，根据情况，每一栏需要均等分配，\r\n也就是说如果是84位的话，一栏需要填入21个字符\r\n不允许填入字母。");
        }

        /// <summary>
        /// 发票代码提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textHandCode_MouseEnter(object sender, EventArgs e)
        {
            this.toolTip1.ForeColor = System.Drawing.Color.Red;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.SetToolTip(this.textHandCode, "发票代码一般为10位且为数字。");
        }

        /// <summary>
        /// 发票号码提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textHandNumber_MouseEnter(object sender, EventArgs e)
        {
            this.toolTip1.ForeColor = System.Drawing.Color.Red;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.SetToolTip(this.textHandNumber, "发票号码一般为8位且为数字。");
        }

        /// <summary>
        /// 金额提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textHandJE_MouseEnter(object sender, EventArgs e)
        {
            this.toolTip1.ForeColor = System.Drawing.Color.Red;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.SetToolTip(this.textHandJE, "金额一般为两位小数的数字，可以填入整数且税额/金额（税率）四舍五入后\r\n一般有以下几种情况17%、11%、13%、6%、3%");
        }

        /// <summary>
        /// 税额提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textHandSE_MouseEnter(object sender, EventArgs e)
        {
            this.toolTip1.ForeColor = System.Drawing.Color.Red;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.SetToolTip(this.textHandSE, "税额一般为两位小数的数字，可以填入整数且税额/金额（税率）四舍五入后\r\n一般有以下几种情况17%、11%、13%、6%、3%");
        }
        /// <summary>
        /// 清空列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Sum still runs on an empty list, so the toolbar totals are refreshed after clearing.
            if (this.livByHand.Items.Count > 0)
            {
                this.livByHand.Items.Clear();
            }

            OV_Ivoice_Scan scan = new OV_ZZ_Invoice_Scan();
            ToolStripTextBoxSet set = new ToolStripTextBoxSet();
            set.TsTInvoicecount = this.tsTInvoiceNum;
            set.TsTSumMoney = this.tsTMoneySum;
            set.TsTTaxMoney = this.tsTtaxAmount;
            scan.Sum(this.livByHand, set);

            // The clear is logged even when the list was already empty.
            Pelbevio.eTax.Common.Public.PublicInfo pb = new Pelbevio.eTax.Common.Public.PublicInfo();
            pb.AddOprLog("用户使用了增值税手工录入界面的清空列表功能");
        }

        /// <summary>
        /// 发票类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbVersion_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the entry for invoices without a machine number, so the machine-number
            // row is hidden; the save handler uses the same index to choose what it stores.
            if (cmbVersion.SelectedIndex == 0)
            {
                labMaNum.Visible = false;
                txtMaNum.Visible = false;
            }
            else
            {
                labMaNum.Visible = true;
                txtMaNum.Visible = true;
            }
        }

        private void textHandJE_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))//是控制键
            { return; }
            // Char.IsDigit also accepts non-Latin digit characters; limiting the code to 255 keeps
            // only '0' to '9'.
            if (Char.IsDigit(e.KeyChar) && e.KeyChar <= 255)//是数字键值小于等于255
            { return; }
            if (e.KeyChar == '.')
            {
                // Splitting on '.' yields fewer than two parts only when the text has no dot yet,
                // so a second dot is refused; e.g. "12.5" gives two parts and another '.' is
                // blocked.
                if (textHandJE.Text.Split('.').Length < 2)
                {
                    return;
                }
            }
            //其余都不接受输入
            e.Handled = true;
        }

        private void textHandSE_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))//是控制键
            { return; }
            if (Char.IsDigit(e.KeyChar) && e.KeyChar <= 255)//是数字键值小于等于255
            { return; }
            if (e.KeyChar == '.')
            {
                // Same rule as the amount box: a dot is accepted only while the whole text
                // contains none.
                if (textHandSE.Text.Split('.').Length < 2)
                {
                    return;
                }
            }
            //其余都不接受输入
            e.Handled = true;
        }
    }
}
