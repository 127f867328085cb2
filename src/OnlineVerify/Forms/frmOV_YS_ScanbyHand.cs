/*
 * Lets a clerk key in invoices one at a time, as freight, customs, vehicle and similar tax
 * documents of seven kinds. Choosing a kind sets which boxes are enabled and which captions show,
 * and clears the inputs. The save handler maps the boxes into a TransInvoiceData through a
 * kind-to-code switch and a per-kind field switch, and takes a new batch number into the shared
 * intPC field. It then stores the record, builds a list row from the same boxes and recomputes the
 * toolbar totals from the list. The list row must be built before ClearForm empties the boxes, and
 * flagEdit must be reset after ClearForm, because clearing raises the TextChanged handlers that
 * set it. IsEditing reports that flag, KeyPress handlers limit the characters each box accepts,
 * and mouse handlers attach hint tooltips.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using Pelbevio.eTax.OnlineVerify.ClassLib;
using Pelbevio.eTax.OnlineVerify.Model;
using Pelbevio.eTax.OnlineVerify.BLLFactory;
using Pelbevio.eTax.OnlineVerify.IBLL;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Security;
#pragma warning disable 618
namespace Pelbevio.eTax.OnlineVerify.Forms
{
    /// <summary>
    /// 运输发票手工录入窗口类
    /// </summary>
    public class frmOV_YS_ScanbyHand : System.Windows.Forms.Form, Pelbevio.eTax.Common.Interface.IFormState
    {
        #region 变量定义

        /// <summary>
        /// Batch number of the most recent save. It is set by GetTransInvoiceDataFromTextBox and
        /// written into the batch column of the list.
        /// </summary>
        private int intPC = 0;
        /// <summary>
        /// Reported by IsEditing. Any text change in a tracked box sets it, and a completed save
        /// clears it.
        /// </summary>
        private bool flagEdit = false;
        #endregion

        #region 默认
        /// <summary>
        /// The designer builds every control and wires all handlers, so the form depends on
        /// InitializeComponent running first.
        /// </summary>
        public frmOV_YS_ScanbyHand()
        {
            //
            // Windows Form 设计器支持所必需的
            //
            InitializeComponent();
        }
        #endregion

        #region Dispose
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on an explicit Dispose, not during
            // finalization.
            if( disposing )
            {
                // components is created in InitializeComponent and owns toolTip1, which was built
                // with it as its container. This one call therefore also disposes the tooltip.
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            // The base call has to run on both the explicit path and the finalizer path, so it
            // sits outside the disposing check.
            base.Dispose( disposing );
        }
        #endregion

        #region 手工录入（单张录入）

        #region 初始化控件
        /// <summary>
        /// 初始化界面上的控件
        /// </summary>
        private void frmOV_YS_InputbyHand_Load(object sender, System.EventArgs e)
        {
            // This date only seeds the picker. Saving reads m_dateCtrl.Text, so the clerk can
            // still change it.
            System.DateTime datetime = System.DateTime.Now.ToLocalTime();
            this.m_dateCtrl.Value = datetime;//发票开票日期默认为当前系统日期
            // Setting the index raises SelectedIndexChanged, which applies the layout for kind 0
            // and clears the inputs.
            this.comFpKind.SelectedIndex = 0;       //发票种类默认为"公路、内河代开"
            this.txtJE.Text = "";
            this.txtSE.Text = "";
            // Applies the layout once more explicitly. After this point every input is empty, so
            // the amount boxes reset above end up blank.
            SetTextBoxDisableByFpKind();    //屏蔽不需要输入的项
            // This is set after the layout call because the layout call runs ClearForm. Setting it
            // earlier would have it wiped straight away.
            this.txtCollectorNSR.Text = PublicInfo.Sys_Comp.NSRSBH;      //实际受票方纳税识别号默认为登陆企业纳税人识别号
        }

        /// <summary>
        /// 根据不同的开票种类设置控件的可编辑性
        /// </summary>
        private void SetTextBoxDisableByFpKind()
        {
            // The cases follow the order of the items in comFpKind. Reordering or inserting items
            // in the combo box means renumbering this switch, the kind-code switch and the vehicle
            // check in FillDataToListByHand.
            if (this.comFpKind.SelectedIndex != 6)
                txtCollectorNSR.Text = PublicInfo.Sys_Comp.NSRSBH;
            // The check above runs first, so kind 6 keeps whatever receiver number is in the box.
            // An index of -1, as when nothing is selected, matches no case: the receiver number is
            // reset, but the enabled states, captions and inputs stay as they were.
            switch (this.comFpKind.SelectedIndex)
            {
                // labCollectorNSR and labSFZHM sit at nearly the same spot in panel3, and
                // labCYRSBR and labNSR share one spot in panel4. Each pair of Visible settings in
                // these cases therefore swaps which caption appears over the same box.
                case 0:      //"公路、内河代开";
                    txtCollectorNSR.Enabled = false;
                    // Among kinds 0 to 4, the agent code box is open only for kinds 0 and 3, the
                    // two whose save mapping stores txtAgentCode.
                    txtAgentCode.Enabled = true;
                    txtTaxRate.Enabled = false;
                    txtSE.Enabled = true;
                    txtCarNSR.Enabled = false;
                    txtSHRNSR.Enabled = true;
                    txtFHRNSR.Enabled = true;
                    labCollectorNSR.Visible = true;
                    labSFZHM.Visible = false;
                    labCYRSBR.Visible = true;
                    labNSR.Visible = false;
                    txtMW5.Visible = false;
                    // label12 is the caption beside txtJE, so its text tells the clerk what the
                    // amount box means for the chosen kind.
                    label12.Text = "运费小计";
                    label8.Text = "发货人识别号";
                    label5.Text = "收货人识别号";
                    label14.Text = "代开单位代码";
                    // Every change of kind wipes all the inputs, so anything typed under the
                    // previous kind is lost.
                    ClearForm();
                    break;
                // Kind 1 closes both the agent code and tax boxes. Its save mapping stores an
                // empty agent code and always leaves the rate blank.
                case 1:      //"公路、内河自开"
                    txtCollectorNSR.Enabled = false;
                    txtAgentCode.Enabled = false;
                    txtTaxRate.Enabled = false;
                    txtSE.Enabled = false;
                    txtCarNSR.Enabled = false;
                    txtSHRNSR.Enabled = true;
                    txtFHRNSR.Enabled = true;
                    labCollectorNSR.Visible = true;
                    labSFZHM.Visible = false;
                    labCYRSBR.Visible = true;
                    labNSR.Visible = false;
                    txtMW5.Visible = false;
                    label12.Text = "运费小计";
                    label8.Text = "发货人识别号";
                    label5.Text = "收货人识别号";
                    label14.Text = "代开单位代码";
                    ClearForm();
                    break;
                // Kind 2 has the same enabled set as kind 1 and differs only in the amount
                // caption. Its save mapping drops tax and rate whatever the boxes hold.
                case 2:       //"海关代征增值税专用缴款书"
                    txtCollectorNSR.Enabled = false;
                    txtAgentCode.Enabled = false;
                    txtTaxRate.Enabled = false;
                    txtSE.Enabled = false;
                    txtCarNSR.Enabled = false;
                    txtSHRNSR.Enabled = true;
                    txtFHRNSR.Enabled = true;
                    labCollectorNSR.Visible = true;
                    labSFZHM.Visible = false;
                    labCYRSBR.Visible = true;
                    labNSR.Visible = false;
                    txtMW5.Visible = false;
                    label12.Text = "金额";
                    label8.Text = "发货人识别号";
                    label5.Text = "收货人识别号";
                    label14.Text = "代开单位代码";
                    ClearForm();
                    break;
                // Kinds 3 and 4 differ here only in whether txtAgentCode is enabled. This matches
                // the save mapping, which stores the agent code for kind 3 and an empty string for
                // kind 4.
                case 3:      //"货车增值税专用发票(委托代开)";
                    txtCollectorNSR.Enabled = false;
                    txtAgentCode.Enabled = true;
                    txtTaxRate.Enabled = false;
                    txtCarNSR.Enabled = false;
                    txtSHRNSR.Enabled = true;
                    txtFHRNSR.Enabled = true;
                    txtSE.Enabled = true;
                    labCollectorNSR.Visible = true;
                    labSFZHM.Visible = false;
                    labCYRSBR.Visible = true;
                    labNSR.Visible = false;
                    txtMW5.Visible = false;
                    // For these kinds the labels are renamed after ClearForm. Clearing only
                    // touches text boxes, so this order makes no difference to the labels.
                    ClearForm();
                    label8.Text = "发货人识别号";
                    label5.Text = "收货人识别号";
                    label14.Text = "代开单位代码";
                    label12.Text = "金额";
                    break;
                case 4:       //"货车增值税专用发票(自开)";
                    txtCollectorNSR.Enabled = false;
                    txtAgentCode.Enabled = false;
                    txtTaxRate.Enabled = false;
                    txtCarNSR.Enabled = false;
                    txtSHRNSR.Enabled = true;
                    txtFHRNSR.Enabled = true;
                    txtSE.Enabled = true;
                    labCollectorNSR.Visible = true;
                    labSFZHM.Visible = false;
                    labCYRSBR.Visible = true;
                    labNSR.Visible = false;
                    txtMW5.Visible = false;
                    label5.Text = "收货人识别号";
                    label8.Text = "发货人识别号";
                    label14.Text = "代开单位代码";
                    label12.Text = "金额";
                    ClearForm();
                    break;
                // For the vehicle kind, three boxes take new meanings and the captions set below
                // announce them. The agent code box is captioned as the vehicle identification
                // code, and its text still goes to strAgentCode on save.
                case 5:     //"机动车销售统一发票";
                    txtCollectorNSR.Enabled = false;
                    txtSHRNSR.Enabled = true;
                    txtFHRNSR.Enabled = true;
                    // Only the vehicle kind shows the fifth cipher box, and only it reuses the
                    // consignor and consignee boxes for tax rate and organisation code.
                    txtCarNSR.Enabled = true;
                    txtSE.Enabled = true;
                    txtAgentCode.Enabled = true;
                    txtTaxRate.Enabled = true;
                    // labSFZHM and labNSR replace the receiver and carrier captions at the same
                    // positions. The boxes beneath keep their data but are read under different
                    // titles.
                    labCollectorNSR.Visible = false;
                    labCYRSBR.Visible = false;
                    labSFZHM.Visible = true;
                    labNSR.Visible = true;
                    txtMW5.Visible = true;
                    label5.Text = "组织机构代码";
                    label8.Text = "税率或征收率";
                    label14.Text = "车辆识别代号";
                    label12.Text = "价税合计";
                    ClearForm();
                    break;
                // Kind 6 closes the consignor and consignee boxes, and its save mapping blanks
                // those fields along with carrier and agent. For this kind txtCarNSR and
                // txtTaxRate supply CarCode and the rate.
                case 6:     //"联运普通发票"
                    // Only the combined-transport kind lets the actual receiver number be edited.
                    // Every other kind keeps the logged-in company's number that Load put there.
                    txtCollectorNSR.Enabled = true;
                    txtSHRNSR.Enabled = false;
                    txtFHRNSR.Enabled = false;
                    txtCarNSR.Enabled = true;
                    txtSE.Enabled = true;
                    txtAgentCode.Enabled = false;
                    txtTaxRate.Enabled = true;
                    labCollectorNSR.Visible = false;
                    labCYRSBR.Visible = false;
                    labSFZHM.Visible = true;
                    labNSR.Visible = true;
                    // The fifth cipher box is hidden again for this kind, and the ClearForm call
                    // below empties it as well.
                    txtMW5.Visible = false;
                    label12.Text = "金额";
                    label8.Text = "发货人识别号";
                    label5.Text = "收货人识别号";
                    label14.Text = "代开单位代码";
                    ClearForm();
                    break;

            }
        }
        #endregion

        #region 保存数据
        /// <summary>
        /// 把手工输入的这些数据保存到数据库中。还有一些虚拟字段如发票来源，手工录入，鉴定时间
        /// ，鉴定人等信息保存到数据库中。
        /// </summary>
        private void TSBtnSave_Click(object sender, System.EventArgs e)
        {
            // Parse and substring failures in GetTransInvoiceDataFromTextBox are not checked one
            // by one. They land in the catch below as a general save failure.
            try
            {
                //从文本框中抓取待录入的数据
                TransInvoiceData data = new TransInvoiceData();
                // This flag is reused for three results in turn: gathering the data, saving it,
                // and adding the row to the list.
                bool flag = false; //控制界面清空，准备录入新的发票

                // This also takes the next batch number into intPC before the save, so the saved
                // row and the listed row share one batch number.
                flag = GetTransInvoiceDataFromTextBox(data,out this.intPC);
                //准备保存数据
                if (flag)
                { 
                    
                    //保存信息
                    string strError = string.Empty ;
                    // The record is stored first. The list row and the totals are updated only
                    // after the store succeeds, so the list never shows a row that was not saved.
                    flag = ClassLib.OV_YS_Tax.SaveData(data, intPC,ref strError);
                    // strError starts empty and is passed by reference, so SaveData can hand back
                    // the text that is shown to the clerk when this result is false.
                    if (flag)
                    {
                        //把保存的数据写入列表中
                        flag = FillDataToListByHand();
                        // If the row cannot be added, the record is already stored. Returning here
                        // leaves the inputs filled and flagEdit unchanged.
                        if(!flag)   //将发票信息写入listview中失败
                        {
                            // Returning here also skips the totals refresh and the success
                            // message. FillDataToListByHand has already shown its own error text
                            // by this point.
                            return ;
                        }
                        // This must come after FillDataToListByHand, because that method reads the
                        // text boxes directly rather than the saved data object.
                        ClearForm();
                        // A fresh helper and a fresh box set are made for each save as locals, so
                        // Sum receives the three toolbar boxes anew on every call.
                        ClassLib.OV_YS_Invoice_Scan f = new OV_YS_Invoice_Scan();
                       
                        // The set bundles the invoice count box, the amount total box and the tax
                        // total box, so Sum can write into all three through one argument.
                        ClassLib.ToolStripTextBoxSet set = new ToolStripTextBoxSet();
                        set.TsTInvoicecount = tsTInvoiceNum;
                        set.TsTSumMoney = tsTMoneySum;
                        set.TsTTaxMoney = tsTtaxAmount;
                        // Totals are recomputed from the list contents, so they follow whatever
                        // rows are in livByHand at this moment.
                        f.Sum(this.livByHand, set);
                       // The success message comes last, after the list row and the totals are in
                       // place, so the clerk sees it only when every step has succeeded.
                       MessageEx.ShowInfoMsg("保存成功");
                    }
                    else
                    {
                        //保存失败的话，显示错误信息以便于纠错
                        MessageEx.ShowInfoMsg(strError);
                        // The entries are kept on failure so the clerk can correct them and press
                        // save again.
                        return;
                    }
                    // This is reset after ClearForm on purpose. Clearing fires the TextChanged
                    // handlers, and those set flagEdit back to true.
                    flagEdit = false;       //录入完成，界面控件值已经保存。其isDirty属性置为false
                }
            }
            catch (Exception ex)
            {
                // A failure anywhere above lands here, even one after the record was stored. In
                // that case intPC keeps the last batch number written to it and flagEdit is not
                // cleared.
                Log.Error("运输发票手工录入窗体中的保存事件异常!", ex);
                MessageEx.ShowErrorMsg("保存失败！");
            }
        }

        #endregion

        #region 公共方法
        /// <summary>
        /// 从手工录入发票的界面中获取界面上的数据，以准备把数据保存到数据库中。
        /// </summary>
        /// <param name="data">保存从界面上取得的发票数据。不包括虚拟字段</param>
        /// <param name="intPC">一次鉴定的批次</param>
        private bool GetTransInvoiceDataFromTextBox(TransInvoiceData data ,out  int intPC)
        {
            // The kind index is read once here and drives both the kind-code switch and the
            // field-mapping switch below.
            int j = this.comFpKind.SelectedIndex;
            // An index outside 0 to 6 leaves strgd empty. strGD then differs from "04", so the
            // four-segment cipher join below is used.
            string strgd = string.Empty;
            // Each index maps to a two-character kind code, and the codes do not follow index
            // order (for example, index 0 maps to "02" and index 1 to "01"). This code decides the
            // cipher layout just below.
            switch (j)
            {
                case 0:     //公路、内河代开
                    strgd = "02";
                    break;
                case 1:     //公路、内河自开
                    strgd = "01";
                    break;
                case 2:     //海关
                    strgd = "05";
                    break;
                case 3:     //货物增值税代开
                    strgd = "09";
                    break;
                case 4:     //货物增值税自开
                    strgd = "08";
                    break;
                case 5:     //机动车
                    strgd = "04";
                    break;
                case 6:     //联运
                    strgd = "03";
                    break;
            };
            // datetime is overwritten with the current time before anything reads it.
            DateTime datetime;
            datetime = new DateTime();
            bool flag = false;

            //需要的数据
            data.strSY = BLLFactory.BLLInstance.CreateOV_Parameter().GetIndexCode();
            // The operator stored is the logged-in user's name, not anything typed on the form.
            data.StrCZY = PublicInfo.Sys_User.UName;
            data.strDM = maskTxtBoxFpCode.Text;
            data.strHM = maskTxtBoxFpNo.Text;
            // The issue date is taken as the picker's displayed text, in the yyyy-MM-dd custom
            // format set in InitializeComponent, not from its Value.
            data.strKR = m_dateCtrl.Text;
            // strCJ is the constant "1" for every save made from this form.
            data.strCJ = "1";
            datetime=System.DateTime.Now.ToLocalTime();
            // Entry time is stored in a fixed 24-hour format, for example 2014-04-03 15:07:42,
            // whatever the machine's regional date format is.
            data.strLRRQ = System.Convert.ToString(datetime.ToString("yyyy-MM-dd HH:mm:ss"));
            // strTXWJ is set to a single space, not to an empty string.
            data.strTXWJ = " ";
            data.strGD = strgd;
            // For kinds 0 to 5 this box is disabled and holds the logged-in company's number put
            // there by Load and the layout method. Only kind 6 stores a number the clerk typed.
            data.strTicketCollectorNo = this.txtCollectorNSR.Text;
            //税控码或密文
            if (data.strGD != "04")  //不为机动车发票
            {
                // The four segments are joined exactly as typed, without trimming.
                data.strMW = string.Format("{0}{1}{2}{3}", txtMW1.Text, txtMW2.Text, txtMW3.Text, txtMW4.Text);
            }
            else
            {
                // Vehicle invoices use five segments, and each one is trimmed before joining. This
                // branch must stay tied to the code "04" set for index 5.
                data.strMW = string.Format("{0}{1}{2}{3}{4}", txtMW1.Text.Trim(), txtMW2.Text.Trim(), txtMW3.Text.Trim(), txtMW4.Text.Trim(), txtMW5.Text.Trim());
            }
            // The batch number is one more than the stored maximum, so it is taken afresh on every
            // save, including saves that later fail.
            intPC = BLLFactory.BLLInstance.CreateOV_TaxDataYS().GetTaxDatapcMax() + 1;
            data.StrLSH = "1";   //普通查询参数
            data.strBB = string.Empty ;
            // strJG is the constant "13" for every save made from this form, while strBB, strRQ
            // and StrPZH start empty.
            data.strJG = "13" ;
            data.strRQ = string.Empty ;
            data.StrPZH = string.Empty;
            // The authentication count starts at "0" for a new entry.
            data.strRZCS = "0";        //默认为零
            // The taxpayer number must also be at least 10 characters long, or the Substring below
            // throws.
            data.StrNSR = PublicInfo.Sys_Comp.NSRSBH;

            // Takes four characters from position 6 of each of the two strings and joins them into
            // 8 characters before encoding. A shorter string makes the save fail through the outer
            // catch.
            data.JMH = OV_ZZ_Des.Encode(data.strSY.Substring(6, 4) + data.StrNSR.Substring(6, 4));

            //其他字段
            CCommon cc = new CCommon() ;
            // dmoney and dsemoney only carry parsed values into the "f2" formatting. Cases 2, 5
            // and 6 never touch them.
            double dmoney=0;
            double dsemoney=0;
            // This second switch must use the same index-to-kind mapping as the switch above. Each
            // case sets strGD again to the same code.
            switch (j)
            {
                // Case 0 normalises both amounts to two decimals and derives the rate as tax
                // divided by amount times 100. For example, tax 3.00 on amount 100.00 yields a
                // rate of 3, a percentage number rather than 0.03.
                case 0:    //"公路、内河运输发票(代开)";
                    data.strMachineNo = txtMCode.Text ;
                    data.strGF = txtSHRNSR.Text ;
                    data.strXF = txtFHRNSR.Text ;
                    data.strCarrierID  = txtCYRNSR.Text ;
                    data.strTaxDepCode = txtTaxDepCode.Text;
                    if (txtJE.Text != "")
                    {
                        dmoney = Convert.ToDouble(txtJE.Text);
                        // Normalises to two decimals, for example "12.5" becomes "12.50" and "7"
                        // becomes "7.00".
                        data.strJE = dmoney.ToString("f2");
                    }
                    else
                    {
                        data.strJE = "0.00";
                    }
                    
                    // When the tax box is empty, strSE is not assigned here, and the check below
                    // looks at whatever strSE already holds.
                    if (txtSE.Text != "")
                    {
                        // The tax box gets the same parse and two-decimal format as the amount,
                        // for example "3" becomes "3.00".
                        dsemoney = Convert.ToDouble(txtSE.Text);
                        data.strSE = dsemoney.ToString("f2");
                    }
                    //计算发票税率
                    if (data.strSE == "")//否
                    {
                        data.StrSL = string.Empty;
                        data.strSE = "0.00";
                    }
                    else
                    {
                        // A value produced by the "f2" format always has one separator. This
                        // branch is reached only if strSE arrived by another route.
                        if (!(cc.CountDot(data.strSE) == 1))  //不是一个小数点
                        {
                            data.StrSL = string.Empty;
                        }
                        else
                        {
                            //是
                            if (cc.IsNum(data.strSE))
                            {
                                //是
                                //判断金额是否一个小数点而且大于零
                                if (data.strJE != "" && cc.CountDot(data.strJE) == 1 && cc.IsNum(data.strJE) && Convert.ToDecimal(data.strJE) != 0)
                                    data.StrSL = (Convert.ToDecimal(data.strSE) / Convert.ToDecimal(data.strJE) * 100).ToString();
                                else
                                {
                                    // A zero or invalid amount leaves the rate blank, and the
                                    // amount is stored as "0.00".
                                    data.StrSL = string.Empty;
                                    data.strJE = "0.00";
                                }
                            }
                            else
                            {
                                //否
                                data.strSE = "0.00";
                            }
                        }
                    }
                    

                    // Kind 0 keeps the agent code as typed. Kinds 1, 2, 4 and 6 store it empty,
                    // and kind 5 stores the box's vehicle identification code.
                    data.strAgentCode = txtAgentCode.Text;
                    // Sets the same code as the first switch, so the two switches agree for this
                    // kind.
                    data.strGD = "02"; 
                    // CarCode is empty for every kind except 6, which fills it from txtCarNSR.
                    data.CarCode = string.Empty;
                    flag = true;
                    break;
                // Case 1 normalises the amount like case 0 but never computes a rate. It sets tax
                // only when the tax box is empty; that box is disabled for this kind and is
                // emptied on every kind change.
                case 1:   //"公路、内河运输发票(自开)";
                    data.strMachineNo = txtMCode.Text;
                    data.strGF = txtSHRNSR.Text;
                    data.strXF = txtFHRNSR.Text;
                    data.strCarrierID = txtCYRNSR.Text;
                    data.strTaxDepCode = txtTaxDepCode.Text;
                    if (txtJE.Text != "")
                    {
                        dmoney = Convert.ToDouble(txtJE.Text);
                        data.strJE = dmoney.ToString("f2");
                    }
                    else
                    {
                        data.strJE = "0.00";
                    }
                    data.strGD = "01";
                    data.StrSL = string.Empty;
                    //计算发票税率
                    if (txtSE.Text == "")  //等于零
                    {
                        // Only an empty tax box is handled here. For this kind the rate is always
                        // left blank.
                        data.strSE = "";
                    }
                   
                    data.strAgentCode = string.Empty;
                    data.CarCode = string.Empty;
                    flag = true;
                    break;
                // Case 2 passes the amount through as typed and blanks tax, rate, agent code and
                // vehicle code.
                case 2:   //"增值税专用缴款书(海关代征)";
                    data.strMachineNo = txtMCode.Text;
                    data.strCarrierID = txtCYRNSR.Text;
                    data.strGF = txtSHRNSR.Text;
                    data.strXF = txtFHRNSR.Text;
                    data.strTaxDepCode = txtTaxDepCode.Text;
                    // For this kind the amount is stored exactly as typed, without "f2"
                    // normalisation.
                    data.strJE = txtJE.Text;
                    data.strGD = "05";
                    data.StrSL = string.Empty;
                    // This kind stores no tax and no rate, whatever was typed.
                    data.strSE = string.Empty ;
                    data.strAgentCode = string.Empty; 
                    data.CarCode = string.Empty;
                    flag = true;
                    break;
                // Case 3 first writes the raw box texts, then applies the same two-decimal
                // normalisation and rate rule as case 0.
                case 3:  //"增值税专用发票(货车代开)";
                    data.strMachineNo = txtMCode.Text;
                    data.strCarrierID = txtCYRNSR.Text;
                    data.strGF = txtSHRNSR.Text;
                    data.strXF = txtFHRNSR.Text;
                    data.strTaxDepCode = txtTaxDepCode.Text;
                    // These raw values are overwritten by the normalised ones below whenever the
                    // boxes are not empty.
                    data.strJE = txtJE.Text;
                    data.strSE = txtSE.Text;
                    if (txtJE.Text != "")
                    {
                        dmoney = Convert.ToDouble(txtJE.Text);
                        data.strJE = dmoney.ToString("f2");
                    }
                    else
                    {
                        data.strJE = "0.00";
                    }
                    
                    if (txtSE.Text != "")
                    {
                        dsemoney = Convert.ToDouble(txtSE.Text);
                        data.strSE = dsemoney.ToString("f2");
                    }
                    //计算发票税率
                    if (data.strSE == "")
                    {
                        data.StrSL = string.Empty;
                        data.strSE = "0.00";
                    }
                    else
                    {
                        if (!(cc.CountDot(data.strSE) == 1))
                        {
                            data.StrSL = string.Empty;
                        }
                        else
                        {
                            if (cc.IsNum(data.strSE))
                            {
                                // The rate is not rounded. An inexact ratio such as tax 1.00 on
                                // amount 3.00 gives a string carrying every digit the decimal
                                // division produces.
                                if (data.strJE != "" && cc.CountDot(data.strJE) == 1 && cc.IsNum(data.strJE) && Convert.ToDecimal(data.strJE) != 0)
                                    data.StrSL = (Convert.ToDecimal(data.strSE) / Convert.ToDecimal(data.strJE) * 100).ToString();
                                else
                                {
                                    data.StrSL = string.Empty;
                                    data.strJE = "0.00";
                                }
                            }
                            else
                            {
                                data.strSE = "0.00";
                            }
                        }
                    }
                    
                    // Sets the same code as the first switch for this kind, "09", so both switches
                    // agree.
                    data.strGD = "09";
                    data.strAgentCode = txtAgentCode.Text ;
                    data.CarCode = string.Empty;
                    flag = true;
                    break;
                // Case 4 follows case 3 step for step, except that the agent code is stored empty,
                // matching the disabled agent box.
                case 4:  //"增值税专用发票(货车自开)";
                    data.strMachineNo = txtMCode.Text ;
                    data.strCarrierID = txtCYRNSR.Text ;
                    data.strGF = txtSHRNSR.Text ;
                    data.strXF = txtFHRNSR.Text ;
                    data.strTaxDepCode = txtTaxDepCode.Text ;
                    if (txtJE.Text != "")
                    {
                        dmoney = Convert.ToDouble(txtJE.Text);
                        data.strJE = dmoney.ToString("f2");
                    }
                    else
                    {
                        data.strJE = "0.00";
                    }
                    if (txtSE.Text != "")
                    {
                        dsemoney = Convert.ToDouble(txtSE.Text);
                        data.strSE = dsemoney.ToString("f2");
                    }
                    //计算发票税率
                    if (data.strSE == "")
                    {
                        data.StrSL = string.Empty;
                        data.strSE = "0.00";
                    }
                    else
                    {
                        if (!(cc.CountDot(data.strSE) == 1))
                        {
                            data.StrSL = string.Empty;
                        }
                        else
                        {
                            if (cc.IsNum(data.strSE))
                            {
                                if (data.strJE != "" && cc.CountDot(data.strJE) == 1 && cc.IsNum(data.strJE) && Convert.ToDecimal(data.strJE) != 0)
                                    data.StrSL = (Convert.ToDecimal(data.strSE) / Convert.ToDecimal(data.strJE) * 100).ToString();
                                else
                                {
                                    data.StrSL = string.Empty;
                                    data.strJE = "0.00";
                                }
                            }
                            else
                            {
                                data.strSE = "0.00";
                            }
                        }
                    }
                    // Same rate rule as the kind 0 case, for example tax 9.00 on amount 100.00
                    // gives 9.
                    data.strGD = "08";
                    data.strAgentCode = string.Empty ;
                    data.CarCode = string.Empty;
                    flag = true;
                    break;
                // Case 5 stores amount, tax and rate exactly as typed, with no parsing, so nothing
                // in this case can throw on odd numeric text.
                case 5:   //"机动车统一销售发票";
                    data.strMachineNo = txtMCode.Text ;
                    data.strCarrierID = txtCYRNSR.Text ;
                    data.strTaxDepCode = txtTaxDepCode.Text ;
                    // For vehicle invoices the amount box holds the total including tax, stored as
                    // typed.
                    data.strJE = txtJE.Text ;
                    // For this kind the consignor box is relabelled as tax rate or levy rate, so
                    // its text becomes the stored rate.
                    data.StrSL = txtFHRNSR.Text ;
                    data.CarCode =string.Empty;
                    data.strSE = txtSE.Text ;
                    data.strGD = "04";
                    // The consignor box carries the rate for this kind, so the consignor field is
                    // blanked rather than filled from it.
                    data.strXF = string.Empty;
                    // For this kind the consignee box holds the organisation code.
                    data.strGF = txtSHRNSR.Text ;
                    // For this kind the agent code box is captioned as the vehicle identification
                    // code, and its text is stored in strAgentCode.
                    data.strAgentCode = txtAgentCode.Text;
                    flag = true;
                    break;
                // Case 6 stores amount and tax as typed. It is the only kind that fills CarCode
                // from txtCarNSR.
                case 6:   //"联运普通发票";
                    data.strMachineNo = txtMCode.Text;
                    data.strTaxDepCode = txtTaxDepCode.Text;
                    data.strJE = txtJE.Text;
                    // Only this kind takes the rate from txtTaxRate.
                    data.StrSL = txtTaxRate.Text ;
                    data.CarCode = txtCarNSR.Text;
                    data.strSE = txtSE.Text;
                    flag = true;
                    data.strGD = "03";
                    // These four fields are blanked whatever the boxes hold, so text left in the
                    // carrier box is not saved for this kind.
                    data.strXF = string.Empty;
                    data.strGF = string.Empty;
                    data.strCarrierID = string.Empty;
                    data.strAgentCode = string.Empty;
                    break;
            }
            // Stays false only if the kind index is outside 0 to 6, for example when nothing is
            // selected. In that case the caller skips saving.
            return flag;
        }

        #region 将发票信息写入listview控件中
        /// <summary>
        /// 将发票信息写入listview控件中
        /// </summary>
        /// <returns></returns>
        private bool FillDataToListByHand()
        {
            // Every value comes from the controls, so the row shows what the clerk typed rather
            // than the normalised values saved. For example, an amount typed as "7" appears as "7"
            // in the list although "7.00" was stored.
            try
            {
                // The display sequence number is the current row count plus one, so rows are
                // numbered from 1. It restarts after the list is cleared.
                int intNO = this.livByHand.Items.Count;
                string strNO;
                ListViewItem l = new ListViewItem(); //由于添加到listview中

                // With three rows already listed, the count is 3 and the new row gets "4".
                strNO = (intNO + 1).ToString();
                l.Text = strNO;
                // Sub-items must follow the column order given in Columns.AddRange. Moving a
                // column means moving the matching Add call here.
                l.SubItems.Add(intPC.ToString());//批次
                // comFpKind.Text is the caption of the chosen item, so the kind column shows the
                // name the clerk picked, not its index or code.
                l.SubItems.Add(comFpKind.Text);//选择框
                l.SubItems.Add(maskTxtBoxFpCode.Text);//代码
                l.SubItems.Add(maskTxtBoxFpNo.Text);//号码
                // For the vehicle kind this cell holds the tax rate, as the column title says.
                l.SubItems.Add(txtFHRNSR.Text); //发货人纳税号，机动车税率
                // For the vehicle kind this cell holds the total including tax, which the column
                // title also covers.
                l.SubItems.Add(txtJE.Text);   //数据：金额
                l.SubItems.Add(txtSE.Text );//数据：税额
                l.SubItems.Add(txtSHRNSR.Text);        //收货人纳税号      组织机构代码
                int intType = this.comFpKind.SelectedIndex;
                // Index 5 is the vehicle kind, which has the fifth cipher segment. Unlike the
                // stored value, the segments here are joined without trimming.
                if (intType != 5)
                {
                    l.SubItems.Add(txtMW1.Text + txtMW2.Text + txtMW3.Text + txtMW4.Text);      //数控密文
                }
                else
                {
                    l.SubItems.Add(txtMW1.Text + txtMW2.Text + txtMW3.Text + txtMW4.Text + txtMW5.Text);      //数控密文
                }
                // Values are read from the controls, so this must run before ClearForm.
                l.SubItems.Add(m_dateCtrl.Text);// 开票日期
                // For kinds 5 and 6 the carrier box is captioned as the taxpayer number, which the
                // second half of this column's title covers.
                l.SubItems.Add(txtCYRNSR.Text);         //承运人纳税号
                // For the vehicle kind this cell holds the vehicle identification code, as the
                // second half of the column title says.
                l.SubItems.Add(txtAgentCode.Text);      //代开单位代码
                l.SubItems.Add(txtCollectorNSR.Text);       //实际受票方纳税号
                l.SubItems.Add(txtMCode.Text);          //机器编号
                l.SubItems.Add(txtTaxDepCode.Text);     //税务机关代码
                // The row is added only after all sub-items are built, so an exception midway
                // leaves the list unchanged.
                this.livByHand.Items.Add(l);
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("运输发票手工录入窗体中的将发票信息写入listview控件中异常!", ex);
                MessageEx.ShowInfoMsg("添加数据到list中失败!");
                // A false result stops the save handler before it clears the form or updates the
                // totals.
                return false;
            }
        }
        #endregion

        /// <summary>
        /// 清空界面中的输入框
        /// </summary>
        private void ClearForm()
        {
            // Only text boxes are cleared. The kind, the date and the actual receiver number keep
            // their values.
            this.maskTxtBoxFpCode.Text = string.Empty;
            this.maskTxtBoxFpNo.Text = string.Empty;
            this.txtCarNSR.Text = string.Empty;
            this.txtCYRNSR.Text = string.Empty;
            this.txtFHRNSR.Text = string.Empty;
            this.txtJE.Text = "";
            this.txtMCode.Text = string.Empty;
            this.txtMW1.Text = string.Empty;
            this.txtMW2.Text = string.Empty;
            this.txtMW3.Text = string.Empty;
            this.txtMW4.Text = string.Empty;
            // txtMW5 is emptied even while hidden, so a vehicle entry leaves no fifth segment
            // behind when the kind changes.
            this.txtMW5.Text = string.Empty;
            this.txtSE.Text = "";
            this.txtSHRNSR.Text = string.Empty;
            this.txtTaxDepCode.Text = string.Empty;
            // txtTaxRate has a TextChanged handler, so clearing it can also set flagEdit when it
            // held text.
            this.txtTaxRate.Text = string.Empty;
            this.txtAgentCode.Text = string.Empty;

        }

        /// <summary>
        /// 发票种类改变的消息响应函数。主要是改变界面上各个输入控件是否可用。
        /// </summary>
        private void comFpKind_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The kind change also clears every input, through the ClearForm call inside the
            // layout method.
            SetTextBoxDisableByFpKind();
        }

        #endregion

        #endregion
        #region IFormState Members

        /// <summary>
        /// 判断单张发票录入控件是否处于录入状态
        /// </summary>
        /// <returns></returns>
        public bool IsEditing()
        {
            // True after any text change in a tracked box until the next successful save. txtMW5
            // has no TextChanged handler, so it does not affect this flag.
            return flagEdit;
        }

        #endregion
        #region 鉴别结果不为正确的，修改界面控件状态
        /// <summary>
        /// A rejected keystroke in the masked box still counts as the clerk being in the middle of
        /// an entry.
        /// </summary>
        private void maskTxtBoxFpCode_MaskInputRejected(object sender, System.Windows.Forms.MaskInputRejectedEventArgs e)
        {
            flagEdit = true;
        }

        /// <summary>
        /// Accepted keystrokes in the masked boxes raise no handler here. Typing only a valid code
        /// and number therefore does not by itself make IsEditing return true.
        /// </summary>
        private void maskTxtBoxFpNo_MaskInputRejected(object sender, System.Windows.Forms.MaskInputRejectedEventArgs e)
        {
            flagEdit = true;
        }

        /// <summary>
        /// Each of these TextChanged handlers only ever sets the flag. The save handler is the one
        /// place that resets it.
        /// </summary>
        private void txtMCode_TextChanged(object sender, System.EventArgs e)
        {
            flagEdit = true;
        }

        private void txtMW1_TextChanged(object sender, System.EventArgs e)
        {
            flagEdit = true;
        }

        private void txtMW2_TextChanged(object sender, System.EventArgs e)
        {
            flagEdit = true;
        }

        private void txtMW3_TextChanged(object sender, System.EventArgs e)
        {
            flagEdit = true;
        }

        private void txtMW4_TextChanged(object sender, System.EventArgs e)
        {
            flagEdit = true;
        }

        /// <summary>
        /// Assignments from Load and from the layout method also raise this event whenever the text
        /// actually changes, so the flag can be true before the clerk types anything.
        /// </summary>
        private void txtCollectorNSR_TextChanged(object sender, System.EventArgs e)
        {
            flagEdit = true;
        }

        private void txtTaxDepCode_TextChanged(object sender, System.EventArgs e)
        {
            flagEdit = true;
        }

        private void txtAgentCode_TextChanged(object sender, System.EventArgs e)
        {
            flagEdit = true;
        }

        /// <summary>
        /// This box has no KeyPress filter, so any typed character reaches it and still counts as
        /// an edit.
        /// </summary>
        private void txtTaxRate_TextChanged(object sender, System.EventArgs e)
        {
            flagEdit = true;
        }

        private void txtFHRNSR_TextChanged(object sender, System.EventArgs e)
        {
            flagEdit = true;
        }

        private void txtJE_TextChanged(object sender, System.EventArgs e)
        {
            flagEdit = true;
        }

        private void txtCYRNSR_TextChanged(object sender, System.EventArgs e)
        {
            flagEdit = true;
        }

        private void txtSE_TextChanged(object sender, System.EventArgs e)
        {
            flagEdit = true;
        }

        private void txtSHRNSR_TextChanged(object sender, System.EventArgs e)
        {
            flagEdit = true;
        }

        private void txtCarNSR_TextChanged(object sender, System.EventArgs e)
        {
            flagEdit = true;
        }

        #region 添加输入格式控制事件

        /// <summary>
        /// Digits, upper-case ASCII letters, '+' and backspace are allowed. Lower-case letters are
        /// rejected rather than converted.
        /// </summary>
        private void txtFHRNSR_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // These filters only set Handled. False lets the character into the box and true drops
            // it, and pasted text never passes through them.
            try
            {
                // Backspace ('\x0008') must be let through, or the clerk could not delete
                // characters in this box.
                if (e.KeyChar == '+' || e.KeyChar == '\x0008' || char.IsDigit(e.KeyChar)
                 || (e.KeyChar >= 'A' && e.KeyChar <= 'Z'))
                    e.Handled = false;
                else
                    e.Handled = true;
            }
            catch(Exception ex)
            {
                MessageEx.ShowErrorMsg("发货人识别号内容格式不符要求!");
                Log.Error(ex.Message);
            }
        }

        /// <summary>
        /// The carrier box is also limited to 20 characters by MaxLength in InitializeComponent,
        /// one less than the consignor and consignee boxes.
        /// </summary>
        private void txtCYRNSR_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                // Only upper-case A to Z count as letters. Full-width and lower-case characters
                // are blocked.
                if (char.IsDigit(e.KeyChar) || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || e.KeyChar == '\x0008')
                    e.Handled = false;
                else
                    e.Handled = true;
            }
            catch(Exception ex)
            {
                MessageEx.ShowErrorMsg("承运人识别号输入内容格式不符要求!");
                Log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Unlike the consignor filter, this one does not accept '+'.
        /// </summary>
        private void txtSHRNSR_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\x0008' || char.IsDigit(e.KeyChar) || (e.KeyChar >= 'A' && e.KeyChar <= 'Z'))
                    e.Handled = false;
                else
                    e.Handled = true;
            }
            catch(Exception ex)
            {
                MessageEx.ShowErrorMsg("收货人识别号的内容要求是数字和大写字母！");
                Log.Error(ex.Message);
            }
        }

        /// <summary>
        /// This filter uses the same character rule as the carrier box. No MaxLength is set on this
        /// box, so the length in its tooltip hint is not enforced by the control.
        /// </summary>
        private void txtTaxDepCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (char.IsDigit(e.KeyChar) || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || e.KeyChar == '\x0008')
                    e.Handled = false;
                else
                    e.Handled = true;
            }
            catch(Exception ex)
            {
                MessageEx.ShowErrorMsg("税务机关代码的格式不符合要求!");
                Log.Error(ex.Message);
            }
        }

        /// <summary>
        /// txtMW5 has no KeyPress handler, so the fifth segment is not filtered. The other four
        /// segments share this same character set.
        /// </summary>
        private void txtMW1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                // Cipher text may contain only digits, the operators * + - / and the signs < >.
                // Backspace is also allowed for editing.
                switch (e.KeyChar)
                {
                    case '\x0008':
                    case '*':
                    case '+':
                    case '-':
                    case '/':
                    case '0':
                    case '1':
                    case '2':
                    case '3':
                    case '4':
                    case '5':
                    case '6':
                    case '7':
                    case '8':
                    case '9':
                    case '<':
                    case '>':
                        e.Handled = false;
                        break;
                    default:
                        e.Handled = true;
                        break;
                }
            }
            catch(Exception ex)
            {
                MessageEx.ShowErrorMsg("税控码第一栏输入了非法字符！");
                Log.Error(ex.Message);
            }
        }

        /// <summary>
        /// This filter uses the same character set as the first segment; only the error text
        /// differs.
        /// </summary>
        private void txtMW2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                switch (e.KeyChar)
                {
                    case '\x0008':
                    case '*':
                    case '+':
                    case '-':
                    case '/':
                    case '0':
                    case '1':
                    case '2':
                    case '3':
                    case '4':
                    case '5':
                    case '6':
                    case '7':
                    case '8':
                    case '9':
                    case '<':
                    case '>':
                        e.Handled = false;
                        break;
                    default:
                        e.Handled = true;
                        break;
                }
            }
            catch(Exception ex)
            {
                MessageEx.ShowErrorMsg("税控码第二栏输入了非法字符！");
                Log.Error(ex.Message);
            }
        }

        /// <summary>
        /// This filter uses the same character set as the first segment; only the error text
        /// differs.
        /// </summary>
        private void txtMW3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                switch (e.KeyChar)
                {
                    case '\x0008':
                    case '*':
                    case '+':
                    case '-':
                    case '/':
                    case '0':
                    case '1':
                    case '2':
                    case '3':
                    case '4':
                    case '5':
                    case '6':
                    case '7':
                    case '8':
                    case '9':
                    case '<':
                    case '>':
                        e.Handled = false;
                        break;
                    default:
                        e.Handled = true;
                        break;
                }
            }
            catch(Exception ex)
            {
                MessageEx.ShowErrorMsg("数控码第三栏输入了非法字符!");
                Log.Error(ex.Message);
            }
        }

        /// <summary>
        /// This filter uses the same character set as the first segment; only the error text
        /// differs.
        /// </summary>
        private void txtMW4_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                switch (e.KeyChar)
                {
                    case '\x0008':
                    case '*':
                    case '+':
                    case '-':
                    case '/':
                    case '0':
                    case '1':
                    case '2':
                    case '3':
                    case '4':
                    case '5':
                    case '6':
                    case '7':
                    case '8':
                    case '9':
                    case '<':
                    case '>':
                        e.Handled = false;
                        break;
                    default:
                        e.Handled = true;
                        break;
                }
            }
            catch(Exception ex)
            {
                MessageEx.ShowErrorMsg("税控码第四栏输入了非法字符!");
                Log.Error(ex.Message);
            }

        }

        /// <summary>
        /// Uses the same character rule as the carrier box, and shows the carrier box's error text.
        /// </summary>
        private void txtAgentCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (char.IsDigit(e.KeyChar) || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || e.KeyChar == '\x0008')
                    e.Handled = false;
                else
                    e.Handled = true;
            }
            catch(Exception ex)
            {
                MessageEx.ShowErrorMsg("承运人识别号输入内容格式不符要求!");
                Log.Error(ex.Message);
            }
        }

        /// <summary>
        /// In practice this filter matters only for kind 6, since the layout method disables the
        /// box for every other kind.
        /// </summary>
        private void txtCollectorNSR_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (char.IsDigit(e.KeyChar) || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || e.KeyChar == '\x0008')
                    e.Handled = false;
                else
                    e.Handled = true;
            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg("实际受票方输入的内容格式不符要求!");
                Log.Error(ex.Message);
            }
        }

        /// <summary>
        /// This filter uses the same character rule as the carrier box. The machine number box has
        /// no MaxLength, so its length is left to the clerk.
        /// </summary>
        private void txtMCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (char.IsDigit(e.KeyChar) || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || e.KeyChar == '\x0008')
                    e.Handled = false;
                else
                    e.Handled = true;
            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg("机器编号输入的内容格式不符要求!");
                Log.Error(ex.Message);
            }
        }

        #endregion

        #region 设置鼠标移动到文本框中的显示事件

        /// <summary>
        /// toolTip1 is shared by every box, so the red balloon style applies to all hints. Each
        /// mouse handler sets the style again before attaching its own text.
        /// </summary>
        private void maskTxtBoxFpCode_MouseEnter(object sender, System.EventArgs e)
        {
            toolTip1.ForeColor = Color.Red;
            toolTip1.IsBalloon = true ;
            // The mask allows up to 12 digits, so a 10-digit code fits with the last two positions
            // left empty.
            toolTip1.SetToolTip(this.maskTxtBoxFpCode, "发票代码为10位或12位！");
        }

        /// <summary>
        /// The mask "00000000" takes digits in eight positions, the length this hint names.
        /// </summary>
        private void maskTxtBoxFpNo_MouseEnter(object sender, System.EventArgs e)
        {
            toolTip1.ForeColor = Color.Red;
            toolTip1.IsBalloon = true;
            toolTip1.SetToolTip(this.maskTxtBoxFpNo, "发票号码为8位数字！");
        }

        /// <summary>
        /// Calling SetToolTip again on a box that already has a hint replaces the text, so repeated
        /// mouse entries do not stack hints.
        /// </summary>
        private void txtMCode_MouseEnter(object sender, System.EventArgs e)
        {
            toolTip1.ForeColor = Color.Red;
            toolTip1.IsBalloon = true;
            toolTip1.SetToolTip(this.txtMCode, "机器编号一般为12位数字！");
        }

        private void txtMW1_MouseEnter(object sender, System.EventArgs e)
        {
            toolTip1.ForeColor = Color.Red;
            toolTip1.IsBalloon = true;
            // Each of the four segment boxes is limited to 45 characters, which allows up to 180
            // characters in total.
            toolTip1.SetToolTip(this.txtMW1, "密码一般为144位或180位，密码区分为四栏，\r\n如果为144位，则每一栏输入的字符个数为36个，\r\n如果为180位则每一栏输入的字符个数为45个");
        }

        private void txtTaxDepCode_MouseEnter(object sender, System.EventArgs e)
        {
            toolTip1.ForeColor = Color.Red;
            toolTip1.IsBalloon = true;
            toolTip1.SetToolTip(this.txtTaxDepCode, "主管税务机关代码一般为9位或11位!");
        }

        private void txtFHRNSR_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            toolTip1.ForeColor = Color.Red;
            toolTip1.IsBalloon = true;
            // This tooltip is attached on mouse down rather than on mouse enter, so it first
            // appears after a click.
            toolTip1.SetToolTip(this.txtFHRNSR, "一般为15位、18位或20位，格式为数字或大写字母!");
        }

        /// <summary>
        /// This shows the same hint text as the consignor box, and this box's MaxLength of 20
        /// equals the longest length the hint names.
        /// </summary>
        private void txtCYRNSR_MouseEnter(object sender, System.EventArgs e)
        {
            toolTip1.ForeColor = Color.Red;
            toolTip1.IsBalloon = true;
            toolTip1.SetToolTip(this.txtCYRNSR, "一般为15位、18位或20位，格式为数字或大写字母!");
        }

        /// <summary>
        /// This shows the same hint text as the consignor and carrier boxes. The consignee box's
        /// MaxLength is 21.
        /// </summary>
        private void txtSHRNSR_MouseEnter(object sender, System.EventArgs e)
        {
            toolTip1.ForeColor = Color.Red;
            toolTip1.IsBalloon = true;
            toolTip1.SetToolTip(this.txtSHRNSR, "一般为15位、18位或20位，格式为数字或大写字母!");
        }
        #endregion

        #endregion


        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// toolStrip1 holds the save and clear-list buttons plus the three totals boxes with their
        /// captions.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton TSBtnSave;

        #region 鉴别结果得到的信息
        private System.Windows.Forms.ListView livByHand;     //显示一次鉴定的结果
        private System.Windows.Forms.ColumnHeader xuhaoByhand;      //序号
        private System.Windows.Forms.ColumnHeader pcByhand;         //批次
        private System.Windows.Forms.ColumnHeader codeByhand;       //代码
        private System.Windows.Forms.ColumnHeader NumberByhand;     //号码
        private System.Windows.Forms.ColumnHeader fhrnsrByhand;     //发货人纳税号
        private System.Windows.Forms.ColumnHeader shrnsrByhand;     //收货人纳税号，组织机构代码
        private System.Windows.Forms.ColumnHeader mwByhand;         //税控码|密文
        private System.Windows.Forms.ColumnHeader krByhand;         //开票日期
        private System.Windows.Forms.ColumnHeader jeByhand;         //运费小计，税价合计
        private System.Windows.Forms.ColumnHeader seByhand;         //税额，扣缴金额
        private System.Windows.Forms.ColumnHeader cyrnsrbyHand;     //承运人纳税号
        private System.Windows.Forms.ColumnHeader dkdwdmbyHand;     //代开单位代码
        private System.Windows.Forms.ColumnHeader sjspfnsrbyHand;   //实际受票方纳税号
        private System.Windows.Forms.ColumnHeader mcodebyHand;      //机器编号
        private System.Windows.Forms.ColumnHeader zgswjgdmbyHand;    //主管税务机关代码
        #endregion

        #region 单张录入窗体（原创）

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtCarNSR;
        private System.Windows.Forms.TextBox txtSHRNSR;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtSE;
        private System.Windows.Forms.TextBox txtCYRNSR;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label labCYRSBR;
        private System.Windows.Forms.TextBox txtFHRNSR;
        private System.Windows.Forms.TextBox txtJE;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// txtTaxRate sits in the lower panel next to the list and starts hidden. Its text is the
        /// rate source only for kind 6.
        /// </summary>
        private System.Windows.Forms.TextBox txtTaxRate;
        private System.Windows.Forms.TextBox txtAgentCode;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtTaxDepCode;
        private System.Windows.Forms.TextBox txtCollectorNSR;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label labCollectorNSR;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtMW4;
        private System.Windows.Forms.TextBox txtMW3;
        private System.Windows.Forms.TextBox txtMW2;
        private System.Windows.Forms.TextBox txtMW1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtMCode;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.MaskedTextBox maskTxtBoxFpNo;
        private System.Windows.Forms.MaskedTextBox maskTxtBoxFpCode;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.DateTimePicker m_dateCtrl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comFpKind;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labNSR;
        private System.Windows.Forms.Label labSFZHM;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Label label7;  //标签
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        /// <summary>
        /// fplx is the third column and receives comFpKind.Text in FillDataToListByHand.
        /// </summary>
        private System.Windows.Forms.ColumnHeader fplx;
        /// <summary>
        /// This is the fifth cipher segment, shown only for the vehicle kind. It has no TextChanged
        /// or KeyPress handler.
        /// </summary>
        private System.Windows.Forms.TextBox txtMW5;
        /// <summary>
        /// The totals boxes are right-aligned, and right-aligned tool strip items are laid out from
        /// the right edge in the order added. Each caption therefore appears just to the left of
        /// its box.
        /// </summary>
        private System.Windows.Forms.ToolStripTextBox tsTtaxAmount;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox tsTMoneySum;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripTextBox tsTInvoiceNum;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        #endregion

        /// <summary>
        /// This container owns toolTip1 and is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Creates every control, fills the kind list whose item order defines the indexes used by
        /// the layout and save switches, and wires each handler. Load runs after this, so its kind
        /// index assignment raises SelectedIndexChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pelbevio.eTax.OnlineVerify.Forms.frmOV_YS_ScanbyHand));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TSBtnSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.tsTtaxAmount = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsTMoneySum = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tsTInvoiceNum = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.livByHand = new System.Windows.Forms.ListView();
            this.xuhaoByhand = new System.Windows.Forms.ColumnHeader();
            this.pcByhand = new System.Windows.Forms.ColumnHeader();
            this.fplx = new System.Windows.Forms.ColumnHeader();
            this.codeByhand = new System.Windows.Forms.ColumnHeader();
            this.NumberByhand = new System.Windows.Forms.ColumnHeader();
            this.fhrnsrByhand = new System.Windows.Forms.ColumnHeader();
            this.jeByhand = new System.Windows.Forms.ColumnHeader();
            this.seByhand = new System.Windows.Forms.ColumnHeader();
            this.shrnsrByhand = new System.Windows.Forms.ColumnHeader();
            this.mwByhand = new System.Windows.Forms.ColumnHeader();
            this.krByhand = new System.Windows.Forms.ColumnHeader();
            this.cyrnsrbyHand = new System.Windows.Forms.ColumnHeader();
            this.dkdwdmbyHand = new System.Windows.Forms.ColumnHeader();
            this.sjspfnsrbyHand = new System.Windows.Forms.ColumnHeader();
            this.mcodebyHand = new System.Windows.Forms.ColumnHeader();
            this.zgswjgdmbyHand = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.labNSR = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtCarNSR = new System.Windows.Forms.TextBox();
            this.txtSHRNSR = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSE = new System.Windows.Forms.TextBox();
            this.txtCYRNSR = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.labCYRSBR = new System.Windows.Forms.Label();
            this.txtFHRNSR = new System.Windows.Forms.TextBox();
            this.txtJE = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labSFZHM = new System.Windows.Forms.Label();
            this.txtAgentCode = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtTaxDepCode = new System.Windows.Forms.TextBox();
            this.txtCollectorNSR = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.labCollectorNSR = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtMW5 = new System.Windows.Forms.TextBox();
            this.txtMW4 = new System.Windows.Forms.TextBox();
            this.txtMW3 = new System.Windows.Forms.TextBox();
            this.txtMW2 = new System.Windows.Forms.TextBox();
            this.txtMW1 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtMCode = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.maskTxtBoxFpNo = new System.Windows.Forms.MaskedTextBox();
            this.maskTxtBoxFpCode = new System.Windows.Forms.MaskedTextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.m_dateCtrl = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.comFpKind = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTaxRate = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.label7 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSBtnSave,
            this.toolStripButton1,
            this.tsTtaxAmount,
            this.toolStripLabel1,
            this.tsTMoneySum,
            this.toolStripLabel2,
            this.tsTInvoiceNum,
            this.toolStripLabel3});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(832, 27);
            this.toolStrip1.TabIndex = 6;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // TSBtnSave
            // 
            this.TSBtnSave.Image = ((System.Drawing.Image) (resources.GetObject("TSBtnSave.Image")));
            this.TSBtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBtnSave.Name = "TSBtnSave";
            this.TSBtnSave.Size = new System.Drawing.Size(65, 24);
            this.TSBtnSave.Text = "保存  ";
            this.TSBtnSave.Click += new System.EventHandler(this.TSBtnSave_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image) (resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(89, 24);
            this.toolStripButton1.Text = "清空列表  ";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // tsTtaxAmount
            // 
            this.tsTtaxAmount.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsTtaxAmount.Name = "tsTtaxAmount";
            this.tsTtaxAmount.Size = new System.Drawing.Size(80, 27);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(65, 24);
            this.toolStripLabel1.Text = "税额合计：";
            // 
            // tsTMoneySum
            // 
            this.tsTMoneySum.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsTMoneySum.Name = "tsTMoneySum";
            this.tsTMoneySum.Size = new System.Drawing.Size(80, 27);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(65, 24);
            this.toolStripLabel2.Text = "金额合计：";
            // 
            // tsTInvoiceNum
            // 
            this.tsTInvoiceNum.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsTInvoiceNum.Name = "tsTInvoiceNum";
            this.tsTInvoiceNum.Size = new System.Drawing.Size(80, 27);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(53, 24);
            this.toolStripLabel3.Text = "发票数：";
            // 
            // livByHand
            // 
            this.livByHand.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.xuhaoByhand,
            this.pcByhand,
            this.fplx,
            this.codeByhand,
            this.NumberByhand,
            this.fhrnsrByhand,
            this.jeByhand,
            this.seByhand,
            this.shrnsrByhand,
            this.mwByhand,
            this.krByhand,
            this.cyrnsrbyHand,
            this.dkdwdmbyHand,
            this.sjspfnsrbyHand,
            this.mcodebyHand,
            this.zgswjgdmbyHand});
            this.livByHand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.livByHand.FullRowSelect = true;
            this.livByHand.GridLines = true;
            this.livByHand.Location = new System.Drawing.Point(0, 20);
            this.livByHand.Name = "livByHand";
            this.livByHand.Size = new System.Drawing.Size(832, 202);
            this.livByHand.TabIndex = 206;
            this.livByHand.UseCompatibleStateImageBehavior = false;
            this.livByHand.View = System.Windows.Forms.View.Details;
            // 
            // xuhaoByhand
            // 
            this.xuhaoByhand.Text = "序号";
            // 
            // pcByhand
            // 
            this.pcByhand.Text = "批次";
            this.pcByhand.Width = 73;
            // 
            // fplx
            // 
            this.fplx.Text = "发票类型";
            this.fplx.Width = 50;
            // 
            // codeByhand
            // 
            this.codeByhand.Text = "发票代码";
            this.codeByhand.Width = 100;
            // 
            // NumberByhand
            // 
            this.NumberByhand.Text = "发票号码";
            this.NumberByhand.Width = 100;
            // 
            // fhrnsrByhand
            // 
            this.fhrnsrByhand.Text = "发货人纳税号，机动车税率";
            this.fhrnsrByhand.Width = 150;
            // 
            // jeByhand
            // 
            this.jeByhand.Text = "运费小计，价税合计";
            this.jeByhand.Width = 100;
            // 
            // seByhand
            // 
            this.seByhand.Text = "扣缴税额";
            this.seByhand.Width = 100;
            // 
            // shrnsrByhand
            // 
            this.shrnsrByhand.Text = "收货人纳税号，组织机构代码";
            this.shrnsrByhand.Width = 150;
            // 
            // mwByhand
            // 
            this.mwByhand.Text = "税控码/密文";
            this.mwByhand.Width = 200;
            // 
            // krByhand
            // 
            this.krByhand.Text = "开票日期";
            this.krByhand.Width = 100;
            // 
            // cyrnsrbyHand
            // 
            this.cyrnsrbyHand.Text = "承运人纳税号，纳税人识别号";
            this.cyrnsrbyHand.Width = 160;
            // 
            // dkdwdmbyHand
            // 
            this.dkdwdmbyHand.Text = "代开单位代码，车辆识别代号";
            this.dkdwdmbyHand.Width = 160;
            // 
            // sjspfnsrbyHand
            // 
            this.sjspfnsrbyHand.Text = "实际受票方纳税号";
            this.sjspfnsrbyHand.Width = 160;
            // 
            // mcodebyHand
            // 
            this.mcodebyHand.Text = "机器编号";
            this.mcodebyHand.Width = 160;
            // 
            // zgswjgdmbyHand
            // 
            this.zgswjgdmbyHand.Text = "主管税务机关代码";
            this.zgswjgdmbyHand.Width = 160;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.panel4);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(826, 347);
            this.groupBox1.TabIndex = 206;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "货物运输业发票";
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.labNSR);
            this.panel4.Controls.Add(this.label16);
            this.panel4.Controls.Add(this.txtCarNSR);
            this.panel4.Controls.Add(this.txtSHRNSR);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.txtSE);
            this.panel4.Controls.Add(this.txtCYRNSR);
            this.panel4.Controls.Add(this.label10);
            this.panel4.Controls.Add(this.labCYRSBR);
            this.panel4.Controls.Add(this.txtFHRNSR);
            this.panel4.Controls.Add(this.txtJE);
            this.panel4.Controls.Add(this.label12);
            this.panel4.Controls.Add(this.label8);
            this.panel4.Location = new System.Drawing.Point(6, 241);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(812, 100);
            this.panel4.TabIndex = 204;
            // 
            // labNSR
            // 
            this.labNSR.AutoSize = true;
            this.labNSR.Location = new System.Drawing.Point(8, 48);
            this.labNSR.Name = "labNSR";
            this.labNSR.Size = new System.Drawing.Size(77, 12);
            this.labNSR.TabIndex = 16;
            this.labNSR.Text = "纳税人识别号";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(397, 77);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(89, 12);
            this.label16.TabIndex = 13;
            this.label16.Text = "车辆识别代号：";
            this.label16.Visible = false;
            // 
            // txtCarNSR
            // 
            this.txtCarNSR.Location = new System.Drawing.Point(516, 68);
            this.txtCarNSR.Name = "txtCarNSR";
            this.txtCarNSR.Size = new System.Drawing.Size(283, 21);
            this.txtCarNSR.TabIndex = 14;
            this.txtCarNSR.Text = "";
            this.txtCarNSR.Visible = false;
            this.txtCarNSR.TextChanged += new System.EventHandler(this.txtCarNSR_TextChanged);
            // 
            // txtSHRNSR
            // 
            this.txtSHRNSR.Location = new System.Drawing.Point(120, 68);
            this.txtSHRNSR.MaxLength = 21;
            this.txtSHRNSR.Name = "txtSHRNSR";
            this.txtSHRNSR.Size = new System.Drawing.Size(257, 21);
            this.txtSHRNSR.TabIndex = 15;
            this.txtSHRNSR.Text = "";
            this.txtSHRNSR.TextChanged += new System.EventHandler(this.txtSHRNSR_TextChanged);
            this.txtSHRNSR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSHRNSR_KeyPress);
            this.txtSHRNSR.MouseEnter += new System.EventHandler(this.txtSHRNSR_MouseEnter);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 77);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 12);
            this.label5.TabIndex = 12;
            this.label5.Text = "收货人纳税号：";
            // 
            // txtSE
            // 
            this.txtSE.Location = new System.Drawing.Point(516, 39);
            this.txtSE.Name = "txtSE";
            this.txtSE.Size = new System.Drawing.Size(283, 21);
            this.txtSE.TabIndex = 10;
            this.txtSE.Text = "";
            this.txtSE.TextChanged += new System.EventHandler(this.txtSE_TextChanged);
            this.txtSE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSE_KeyPress);
            // 
            // txtCYRNSR
            // 
            this.txtCYRNSR.Location = new System.Drawing.Point(120, 39);
            this.txtCYRNSR.MaxLength = 20;
            this.txtCYRNSR.Name = "txtCYRNSR";
            this.txtCYRNSR.Size = new System.Drawing.Size(257, 21);
            this.txtCYRNSR.TabIndex = 11;
            this.txtCYRNSR.Text = "";
            this.txtCYRNSR.TextChanged += new System.EventHandler(this.txtCYRNSR_TextChanged);
            this.txtCYRNSR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCYRNSR_KeyPress);
            this.txtCYRNSR.MouseEnter += new System.EventHandler(this.txtCYRNSR_MouseEnter);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(397, 48);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(95, 12);
            this.label10.TabIndex = 8;
            this.label10.Text = "税额/扣缴税额：";
            // 
            // labCYRSBR
            // 
            this.labCYRSBR.AutoSize = true;
            this.labCYRSBR.Location = new System.Drawing.Point(8, 48);
            this.labCYRSBR.Name = "labCYRSBR";
            this.labCYRSBR.Size = new System.Drawing.Size(89, 12);
            this.labCYRSBR.TabIndex = 9;
            this.labCYRSBR.Text = "承运人纳税号：";
            // 
            // txtFHRNSR
            // 
            this.txtFHRNSR.Location = new System.Drawing.Point(120, 9);
            this.txtFHRNSR.MaxLength = 21;
            this.txtFHRNSR.Name = "txtFHRNSR";
            this.txtFHRNSR.Size = new System.Drawing.Size(257, 21);
            this.txtFHRNSR.TabIndex = 6;
            this.txtFHRNSR.Text = "";
            this.txtFHRNSR.TextChanged += new System.EventHandler(this.txtFHRNSR_TextChanged);
            this.txtFHRNSR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFHRNSR_KeyPress);
            this.txtFHRNSR.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtFHRNSR_MouseDown);
            // 
            // txtJE
            // 
            this.txtJE.Location = new System.Drawing.Point(516, 9);
            this.txtJE.Name = "txtJE";
            this.txtJE.Size = new System.Drawing.Size(283, 21);
            this.txtJE.TabIndex = 7;
            this.txtJE.Text = "";
            this.txtJE.TextChanged += new System.EventHandler(this.txtJE_TextChanged);
            this.txtJE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtJE_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(397, 18);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(95, 12);
            this.label12.TabIndex = 4;
            this.label12.Text = "运费小计/金额：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 18);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(89, 12);
            this.label8.TabIndex = 5;
            this.label8.Text = "发货人纳税号：";
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.labSFZHM);
            this.panel3.Controls.Add(this.txtAgentCode);
            this.panel3.Controls.Add(this.label14);
            this.panel3.Controls.Add(this.txtTaxDepCode);
            this.panel3.Controls.Add(this.txtCollectorNSR);
            this.panel3.Controls.Add(this.label11);
            this.panel3.Controls.Add(this.labCollectorNSR);
            this.panel3.Location = new System.Drawing.Point(6, 181);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(812, 63);
            this.panel3.TabIndex = 203;
            // 
            // labSFZHM
            // 
            this.labSFZHM.AutoSize = true;
            this.labSFZHM.Location = new System.Drawing.Point(3, 13);
            this.labSFZHM.Name = "labSFZHM";
            this.labSFZHM.Size = new System.Drawing.Size(101, 12);
            this.labSFZHM.TabIndex = 12;
            this.labSFZHM.Text = "实际受票人识别号";
            // 
            // txtAgentCode
            // 
            this.txtAgentCode.Location = new System.Drawing.Point(120, 37);
            this.txtAgentCode.Name = "txtAgentCode";
            this.txtAgentCode.Size = new System.Drawing.Size(257, 21);
            this.txtAgentCode.TabIndex = 11;
            this.txtAgentCode.Text = "";
            this.txtAgentCode.TextChanged += new System.EventHandler(this.txtAgentCode_TextChanged);
            this.txtAgentCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAgentCode_KeyPress);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 39);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(89, 12);
            this.label14.TabIndex = 8;
            this.label14.Text = "代开单位代码：";
            // 
            // txtTaxDepCode
            // 
            this.txtTaxDepCode.Location = new System.Drawing.Point(516, 10);
            this.txtTaxDepCode.Name = "txtTaxDepCode";
            this.txtTaxDepCode.Size = new System.Drawing.Size(283, 21);
            this.txtTaxDepCode.TabIndex = 6;
            this.txtTaxDepCode.Text = "";
            this.txtTaxDepCode.TextChanged += new System.EventHandler(this.txtTaxDepCode_TextChanged);
            this.txtTaxDepCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTaxDepCode_KeyPress);
            this.txtTaxDepCode.MouseEnter += new System.EventHandler(this.txtTaxDepCode_MouseEnter);
            // 
            // txtCollectorNSR
            // 
            this.txtCollectorNSR.Location = new System.Drawing.Point(120, 6);
            this.txtCollectorNSR.Name = "txtCollectorNSR";
            this.txtCollectorNSR.Size = new System.Drawing.Size(257, 21);
            this.txtCollectorNSR.TabIndex = 7;
            this.txtCollectorNSR.Text = "";
            this.txtCollectorNSR.TextChanged += new System.EventHandler(this.txtCollectorNSR_TextChanged);
            this.txtCollectorNSR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCollectorNSR_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(397, 13);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(113, 12);
            this.label11.TabIndex = 4;
            this.label11.Text = "主管税务机关代码：";
            // 
            // labCollectorNSR
            // 
            this.labCollectorNSR.AutoSize = true;
            this.labCollectorNSR.Location = new System.Drawing.Point(8, 13);
            this.labCollectorNSR.Name = "labCollectorNSR";
            this.labCollectorNSR.Size = new System.Drawing.Size(113, 12);
            this.labCollectorNSR.TabIndex = 5;
            this.labCollectorNSR.Text = "实际受票方纳税号：";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.txtMW5);
            this.panel2.Controls.Add(this.txtMW4);
            this.panel2.Controls.Add(this.txtMW3);
            this.panel2.Controls.Add(this.txtMW2);
            this.panel2.Controls.Add(this.txtMW1);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.txtMCode);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Location = new System.Drawing.Point(6, 80);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(812, 102);
            this.panel2.TabIndex = 202;
            // 
            // txtMW5
            // 
            this.txtMW5.Location = new System.Drawing.Point(516, 80);
            this.txtMW5.MaxLength = 45;
            this.txtMW5.Name = "txtMW5";
            this.txtMW5.Size = new System.Drawing.Size(283, 21);
            this.txtMW5.TabIndex = 11;
            this.txtMW5.Text = "";
            // 
            // txtMW4
            // 
            this.txtMW4.Location = new System.Drawing.Point(516, 59);
            this.txtMW4.MaxLength = 45;
            this.txtMW4.Name = "txtMW4";
            this.txtMW4.Size = new System.Drawing.Size(283, 21);
            this.txtMW4.TabIndex = 8;
            this.txtMW4.Text = "";
            this.txtMW4.TextChanged += new System.EventHandler(this.txtMW4_TextChanged);
            this.txtMW4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMW4_KeyPress);
            // 
            // txtMW3
            // 
            this.txtMW3.Location = new System.Drawing.Point(516, 39);
            this.txtMW3.MaxLength = 45;
            this.txtMW3.Name = "txtMW3";
            this.txtMW3.Size = new System.Drawing.Size(283, 21);
            this.txtMW3.TabIndex = 9;
            this.txtMW3.Text = "";
            this.txtMW3.TextChanged += new System.EventHandler(this.txtMW3_TextChanged);
            this.txtMW3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMW3_KeyPress);
            // 
            // txtMW2
            // 
            this.txtMW2.Location = new System.Drawing.Point(516, 19);
            this.txtMW2.MaxLength = 45;
            this.txtMW2.Name = "txtMW2";
            this.txtMW2.Size = new System.Drawing.Size(283, 21);
            this.txtMW2.TabIndex = 10;
            this.txtMW2.Text = "";
            this.txtMW2.TextChanged += new System.EventHandler(this.txtMW2_TextChanged);
            this.txtMW2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMW2_KeyPress);
            // 
            // txtMW1
            // 
            this.txtMW1.Location = new System.Drawing.Point(516, -1);
            this.txtMW1.MaxLength = 45;
            this.txtMW1.Name = "txtMW1";
            this.txtMW1.Size = new System.Drawing.Size(283, 21);
            this.txtMW1.TabIndex = 7;
            this.txtMW1.Text = "";
            this.txtMW1.TextChanged += new System.EventHandler(this.txtMW1_TextChanged);
            this.txtMW1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMW1_KeyPress);
            this.txtMW1.MouseEnter += new System.EventHandler(this.txtMW1_MouseEnter);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(458, 8);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(28, 87);
            this.label15.TabIndex = 6;
            this.label15.Text = "税控码或密文";
            // 
            // txtMCode
            // 
            this.txtMCode.Location = new System.Drawing.Point(120, 35);
            this.txtMCode.Name = "txtMCode";
            this.txtMCode.Size = new System.Drawing.Size(257, 21);
            this.txtMCode.TabIndex = 5;
            this.txtMCode.Text = "";
            this.txtMCode.TextChanged += new System.EventHandler(this.txtMCode_TextChanged);
            this.txtMCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMCode_KeyPress);
            this.txtMCode.MouseEnter += new System.EventHandler(this.txtMCode_MouseEnter);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 35);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(83, 12);
            this.label6.TabIndex = 4;
            this.label6.Text = "机 器 编 号：";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.maskTxtBoxFpNo);
            this.panel1.Controls.Add(this.maskTxtBoxFpCode);
            this.panel1.Controls.Add(this.label21);
            this.panel1.Controls.Add(this.label22);
            this.panel1.Controls.Add(this.m_dateCtrl);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.comFpKind);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(6, 15);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(812, 66);
            this.panel1.TabIndex = 201;
            // 
            // maskTxtBoxFpNo
            // 
            this.maskTxtBoxFpNo.Location = new System.Drawing.Point(516, 38);
            this.maskTxtBoxFpNo.Mask = "00000000";
            this.maskTxtBoxFpNo.Name = "maskTxtBoxFpNo";
            this.maskTxtBoxFpNo.Size = new System.Drawing.Size(283, 21);
            this.maskTxtBoxFpNo.TabIndex = 201;
            this.maskTxtBoxFpNo.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.maskTxtBoxFpNo_MaskInputRejected);
            this.maskTxtBoxFpNo.MouseEnter += new System.EventHandler(this.maskTxtBoxFpNo_MouseEnter);
            // 
            // maskTxtBoxFpCode
            // 
            this.maskTxtBoxFpCode.Location = new System.Drawing.Point(120, 38);
            this.maskTxtBoxFpCode.Mask = "000000000000";
            this.maskTxtBoxFpCode.Name = "maskTxtBoxFpCode";
            this.maskTxtBoxFpCode.Size = new System.Drawing.Size(257, 21);
            this.maskTxtBoxFpCode.TabIndex = 200;
            this.maskTxtBoxFpCode.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.maskTxtBoxFpCode_MaskInputRejected);
            this.maskTxtBoxFpCode.MouseEnter += new System.EventHandler(this.maskTxtBoxFpCode_MouseEnter);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(8, 41);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(83, 12);
            this.label21.TabIndex = 198;
            this.label21.Text = "发 票 代 码：";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(397, 41);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(83, 12);
            this.label22.TabIndex = 199;
            this.label22.Text = "发 票 号 码：";
            // 
            // m_dateCtrl
            // 
            this.m_dateCtrl.CustomFormat = "yyyy-MM-dd";
            this.m_dateCtrl.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dateCtrl.Location = new System.Drawing.Point(516, 9);
            this.m_dateCtrl.Name = "m_dateCtrl";
            this.m_dateCtrl.Size = new System.Drawing.Size(283, 21);
            this.m_dateCtrl.TabIndex = 197;
            this.m_dateCtrl.Value = new System.DateTime(2014, 4, 3, 0, 0, 0, 0);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(397, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 12);
            this.label2.TabIndex = 196;
            this.label2.Text = "开 票 日 期：";
            // 
            // comFpKind
            // 
            this.comFpKind.FormattingEnabled = true;
            this.comFpKind.Items.AddRange(new object[] {
            "公路、内河代开",
            "公路、内河自开",
            "海关",
            "货物增值税代开",
            "货物增值税自开",
            "机动车",
            "联运"});
            this.comFpKind.Location = new System.Drawing.Point(120, 9);
            this.comFpKind.Name = "comFpKind";
            this.comFpKind.Size = new System.Drawing.Size(257, 20);
            this.comFpKind.TabIndex = 195;
            this.comFpKind.SelectedIndexChanged += new System.EventHandler(this.comFpKind_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 12);
            this.label1.TabIndex = 194;
            this.label1.Text = "开 票 种 类：";
            // 
            // txtTaxRate
            // 
            this.txtTaxRate.Location = new System.Drawing.Point(526, 69);
            this.txtTaxRate.Name = "txtTaxRate";
            this.txtTaxRate.Size = new System.Drawing.Size(283, 21);
            this.txtTaxRate.TabIndex = 10;
            this.txtTaxRate.Text = "";
            this.txtTaxRate.Visible = false;
            this.txtTaxRate.TextChanged += new System.EventHandler(this.txtTaxRate_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(407, 72);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(125, 12);
            this.label13.TabIndex = 9;
            this.label13.Text = "增值税税率或征收率：";
            this.label13.Visible = false;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Location = new System.Drawing.Point(0, 27);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.livByHand);
            this.splitContainer2.Panel2.Controls.Add(this.txtTaxRate);
            this.splitContainer2.Panel2.Controls.Add(this.label7);
            this.splitContainer2.Panel2.Controls.Add(this.label13);
            this.splitContainer2.Size = new System.Drawing.Size(832, 579);
            this.splitContainer2.SplitterDistance = 353;
            this.splitContainer2.TabIndex = 206;
            // 
            // label7
            // 
            this.label7.Dock = System.Windows.Forms.DockStyle.Top;
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(832, 20);
            this.label7.TabIndex = 207;
            this.label7.Text = "已录入的发票如下表：";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmOV_YS_ScanbyHand
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(832, 606);
            this.Controls.Add(this.splitContainer2);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmOV_YS_ScanbyHand";
            this.Text = "手工录入";
            this.Load += new System.EventHandler(this.frmOV_YS_InputbyHand_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// This handler belongs to the clear-list button on the tool strip.
        /// </summary>
        private void toolStripButton1_Click(object sender, System.EventArgs e)
        {
            // Clearing only affects the on-screen list. Saved records are not touched.
            if (this.livByHand.Items.Count > 0)
            {
                // Clearing also resets the row numbering, since the next row takes its number from
                // the row count.
                this.livByHand.Items.Clear();
            }
            // The totals are refreshed through the same helper and box set used after a save.
            ClassLib.OV_YS_Invoice_Scan f = new OV_YS_Invoice_Scan();
            
            ClassLib.ToolStripTextBoxSet set =new ToolStripTextBoxSet();
            set.TsTInvoicecount = tsTInvoiceNum;
            set.TsTSumMoney = tsTMoneySum;
            set.TsTTaxMoney = tsTtaxAmount;
            // Recomputed from the now-empty list, so the count, amount and tax totals go back to
            // their empty state.
            f.Sum(this.livByHand,set);
        }

        private void txtJE_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as backspace and clipboard shortcuts pass through
            // unfiltered.
            if (char.IsControl(e.KeyChar))
                return;
            // Only ASCII digits pass. char.IsDigit also accepts full-width and other Unicode
            // digits, but casting those to byte changes their value, so they fail the comparison.
            if (char.IsDigit(e.KeyChar))
                if ((int)e.KeyChar == (int)((byte)e.KeyChar))
                    return;
            // A dot is accepted only if the text has none yet. Splitting "12" gives 1 part, while
            // "12.5" gives 2 parts and blocks a second dot.
            if ((int)e.KeyChar == (int)'.')
                if (this.txtJE.Text.Split(new char[1]
        {
          '.'
        }).Length < 2)
                    return;
            // Any other key is swallowed, so letters and signs never reach the amount box by
            // typing. Pasted text is not filtered here.
            e.Handled = true;
        }

        /// <summary>
        /// Same rule as the amount box: ASCII digits, one dot and control keys only.
        /// </summary>
        private void txtSE_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control keys such as backspace pass unchanged.
            if (char.IsControl(e.KeyChar))
                return;
            if (char.IsDigit(e.KeyChar))
                if ((int)e.KeyChar == (int)((byte)e.KeyChar))
                    return;
            // With "7.5" in the box, Split yields two parts, so a second dot is swallowed. The
            // test counts dots in the whole text, so typing a dot over a selected "7.5" is also
            // blocked.
            if ((int)e.KeyChar == (int)'.')
                if (this.txtSE.Text.Split(new char[1]
        {
          '.'
        }).Length < 2)
                    return;
            // Every other key, including '-', is dropped, so a negative tax cannot be typed.
            e.Handled = true;
        }
    }
}
