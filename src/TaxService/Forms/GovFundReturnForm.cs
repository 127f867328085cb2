/*
 * Fills a declaration spreadsheet window when the form first appears. The caller sets the public
 * fields and record lists before showing the form. The Shown handler then uses VoucherTypeCode,
 * and TYSB_Sign for one group of codes, to pick a window title and an XML sheet layout under the
 * application's startup folder, and opens that layout into the spread control. It finishes by
 * calling Data_Loading. A code that matches no case opens no layout, so the sheet built by the
 * designer stays in place.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class GovFundReturnForm : Form
    {
        public GovFundReturnForm()
        {
            
            // This also hooks frmTS_SB_GZ_GY_Shown to Shown, so the layout is chosen only when the
            // form is displayed, after the caller has had the chance to set the public fields.
            InitializeComponent();
            
        }


        //前台确认按鈕控制标记
        public bool Choice = false;

        #region 公有属性获取
        /// <summary>
        /// Must be set before the form is shown. The empty default matches no case, so no layout
        /// file is opened.
        /// </summary>
        public string VoucherTypeCode = "";
        public string VoucherNumber = ""; //作废和更正的原始凭证号
        public string CertificateNumber = ""; //申报附表凭证序号
        public string DeclarationId = ""; //更正时原申报UUID
        public decimal PayableTax = 0.00M; //更正时原申报应补退税额
        /// <summary>
        /// Read only for the first group of voucher codes: 1 selects the 20001001_GZ.xml layout,
        /// and any other value, including the default 0, selects 20002001_GZ.xml.
        /// </summary>
        public int TYSB_Sign = 0;

        //传入界面参数 申报与申报附表分开赋值
        //土地增值税 - 土地增值税预征申报表(二)
        public List<LandTaxTaxpayer> LandTaxTaxpayerRecords = new List<LandTaxTaxpayer>();
        public List<LandTaxAttachment> AttachmentInfoList = new List<LandTaxAttachment>();
        public List<LandTaxDeclaration> LandTaxDeclarationRecords = new List<LandTaxDeclaration>();

        //非税收入非税收入通用
        public List<NonTaxBasic> IncomeBasicInfoList = new List<NonTaxBasic>();
        public List<NonTaxPayment> IncomeItemList = new List<NonTaxPayment>();
        //标准财物-残疾人就业保障金
        public List<UnifiedFundBasic> CbjBasicInfoList = new List<UnifiedFundBasic>();
        public List<UnifiedFundPayment> CbjItemList = new List<UnifiedFundPayment>();


        //标准非税非税收入-非实物
        //政府性基金-随军家属企业基金4159
        public List<UnifiedLevyBasic> JjgfBasicInfoList = new List<UnifiedLevyBasic>();
        public List<UnifiedLevyPayment> JjgfItemList = new List<UnifiedLevyPayment>();

        #endregion

        /// <summary>
        /// Runs on each Shown event. It sets this.Text and fpSpread1's content from
        /// VoucherTypeCode, then loads the data.
        /// </summary>
        private void frmTS_SB_GZ_GY_Shown(object sender, EventArgs e)
        {

            string sFilePath = "";
            switch (VoucherTypeCode)
            {
                case "BDA0610750":
                case "BDA0610133":
                case "BDA0610791":
                case "BDA0610286":
                case "BDA0610100":
                    if (TYSB_Sign == 1)
                    {
                        this.Text = "《政府基金》（残疾人就业保障金）申报表";
                        // The subfolder is joined to StartupPath by plain concatenation, then
                        // Path.Combine adds the file name. For example, C:\App gives
                        // C:\App\TaxService\BBBY\TYSB\20001001_GZ.xml.
                        sFilePath = Path.Combine(Application.StartupPath + "\\TaxService\\BBBY\\TYSB",
                                                        "20001001_GZ.xml");
                        fpSpread1.Open(sFilePath);
                    }
                    else
                    {
                        this.Text = "《政府基金》（费）申报表";
                        sFilePath = Path.Combine(Application.StartupPath + "\\TaxService\\BBBY\\TYSB",
                                                        "20002001_GZ.xml");
                        fpSpread1.Open(sFilePath);
                    }
                    break;

                case "BDA0610007":
                case "BDA0610040":
                case "BDA0610756":
                case "BDA0610764":
                case "BDA0610088":
                case "BDA0610683":
                    this.Text = "《土地增值税纳税申报表（一）》（从事房地产开发的纳税人预征适用）";


                    sFilePath = Path.Combine(Application.StartupPath + "\\TaxService\\BBBY\\TDZZS",
                                                       "21301001_GZ.xml");
                    fpSpread1.Open(sFilePath);

                    break;

                case "BDA0610099":
                case "BDA0610108":
                case "BDA0610790":
                case "BDA0610794":
                case "BDA0610136":
                case "BDA0610678":
                case "BDA0610887":
                case "BDA0610130":
                case "BDA0610980":
                case "BDA0610986":
                case "BDA0610688":
                case "BDA0610779":
                case "BDA0610922":
                    //申报类
                    this.Text = "《非税收入通用申报表》";
                    sFilePath = Path.Combine(Application.StartupPath + "\\TaxService\\BBBY\\FSSR", "FSSRTYSB.xml");
                    fpSpread1.Open(sFilePath);
                    break;

                // Has its own case but uses the same title and FSSRTYSB.xml layout as the group
                // above.
                case "BDA0611054":
                    //申报类
                    this.Text = "《非税收入通用申报表》";
                    sFilePath = Path.Combine(Application.StartupPath + "\\TaxService\\BBBY\\FSSR", "FSSRTYSB.xml");
                    fpSpread1.Open(sFilePath);

                    break;

                default:
                    break;
            }
            // Called after the switch for every code, including the default case, so it always
            // works on whichever sheet is loaded at this point.
            Data_Loading();
        }
    }
}
