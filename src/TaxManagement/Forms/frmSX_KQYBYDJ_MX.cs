/*
 * Shows a confirmation sheet for a cross-region tax registration request and submits that request
 * to a remote service. The caller assigns the public lists before the form is shown; when it is
 * shown, the sheet layout is loaded from an XML file and Data_Loading copies values from the first
 * element of several lists into fixed cells. The submit button packs every list into one message,
 * compresses it and sends it, optionally after a separate upload call that must return a success
 * code. The Receipt flag tells the caller afterwards whether the submission succeeded.
 */
using System;
using System.Collections.Generic;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Xml;
using System.Xml.Xsl;
using FarPoint.Win;
using Pelbevio.eTax.TaxManagement.ClassLib;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using System.IO;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_KQYBYDJ_MX : Form
    {

        /// <summary>
        /// These lists are filled by the caller. lst_sqbxx, lst_hwxx and lst_nsrdjxx must each hold
        /// at least one element before the form is shown, because Data_Loading reads index 0 of
        /// each without checking. Only the first element is displayed, but whole lists are sent on
        /// submit.
        /// </summary>
        public List<SW_SX_KQYBYDJ_SQBXX> lst_sqbxx = null;//申请报信息
        public List<SW_SX_KQYBYDJ_HWXX> lst_hwxx = null;//货物信息
        public List<SW_SX_KQYBYDJ_LWXX> lst_lwxx = null;//劳务信息
        public List<SW_SX_KQYBYDJ_SLJG> lst_sljg = null;//受理结果
        public List<SW_SX_KQYBYDJ_NSRDJXX> lst_nsrdjxx = null;//纳税人登记信息
        public List<SW_SX_KQYBYDJ_NSRDJXX_FYXX> lst_nsrdjxx_fyxx = null;//纳税人登记附（主）业信息

        /// <summary>
        /// Set to true only after a successful submission, and to false by the return button; every
        /// other exit from button1_Click leaves it as it was.
        /// </summary>
        public bool Receipt = false;
        /// <summary>
        /// When true, submitting first calls the upload service and continues only if that call
        /// reports success.
        /// </summary>
        public bool Receipt_Upload = false;

     

        public frmSX_KQYBYDJ_MX()
        {
            InitializeComponent();
        }

        private void frmSX_KQYBYDJ_MX_Shown(object sender, EventArgs e)
        {
            Sys_Comp sys = PublicInfo.Sys_Comp;
            // The layout file sits under the application startup folder; if it is missing, Open
            // fails before any data is loaded.
            string path = Path.Combine(System.Windows.Forms.Application.StartupPath + "\\TaxManagement\\BBBY\\KQYBYDJ", "SSSX_KQYBYDJ_MX.xml");
            fpSpread1.Open(path);
            // Runs after Open so the values are written to the sheet as loaded, at row and column
            // positions that must match that file's layout.
            Data_Loading();
        }

        private void frmSX_KQYBYDJ_MX_Load(object sender, EventArgs e)
        {

        }

        private void tsbJC_Click(object sender, EventArgs e)
        {
            frmTM_XX form = new frmTM_XX();
            form.ShowDialog();
        }

        /// <summary>
        /// Builds a query request from a template, filling the children of taxML/WjzglCxtjVO by
        /// position (0 to 7), so the template's child order must match these assignments. The
        /// validity start and end dates come from the first application item, and the taxpayer name
        /// and identifier come from the shared company info.
        /// </summary>
        public string GetBw_Datasource()
        {
            XmlDocument xmlDoc = new XmlDocument();
            Sys_Comp sys = PublicInfo.Sys_Comp;

            xmlDoc.Load(Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_KQYBYDJ_Datasource_Request.xml"));

            XmlNode wjzCxtjVOXmlNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/WjzglCxtjVO");
            wjzCxtjVOXmlNode.ChildNodes.Item(0).InnerText = "0";
            wjzCxtjVOXmlNode.ChildNodes.Item(1).InnerText = "";
            wjzCxtjVOXmlNode.ChildNodes.Item(2).InnerText = lst_sqbxx[0].zmyxqxq;
            wjzCxtjVOXmlNode.ChildNodes.Item(3).InnerText = lst_sqbxx[0].zmyxqxz;
            wjzCxtjVOXmlNode.ChildNodes.Item(4).InnerText = sys.NSRMC;
            wjzCxtjVOXmlNode.ChildNodes.Item(5).InnerText = sys.NSRSBH;
            wjzCxtjVOXmlNode.ChildNodes.Item(6).InnerText = "1";
            wjzCxtjVOXmlNode.ChildNodes.Item(7).InnerText = "1";
            return xmlDoc.InnerXml;
        }

        /// <summary>
        /// Every outcome closes the form; only a successful registration call also opens the
        /// summary dialog and sets Receipt to true.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            

            string Xml_BW = "";//报文结果
            string returnStatus_DM = "";
            string returnStatus_MM = "";
            string tranSeq = SxParm.GetTranSeq("0090");

            PackData_KQYBYDJ PackData_Ypsk = new PackData_KQYBYDJ();
            PackData_Ypsk.ApplicationItems = lst_sqbxx;     
            PackData_Ypsk.GoodsItems = lst_hwxx;
            PackData_Ypsk.ServiceItems = lst_lwxx;
            PackData_Ypsk.AcceptanceAgencies = lst_sljg;
            PackData_Ypsk.TaxpayerRegistrations = lst_nsrdjxx;
            PackData_Ypsk.TaxpayerRegistrationCosts = lst_nsrdjxx_fyxx;
            
            string BwStr_def = PackData_Ypsk.GetBwData();
            // The compressed form of the packed message is the payload that gets sent; the
            // uncompressed text is not used after this.
            string BwStr_gzip = SB_CompressStr.Compress(BwStr_def);

            if (Receipt_Upload)
            {
                // The upload call is sent with an empty payload; its Flag only says whether the
                // call itself worked, and the business result is read from the returned XML below.
                SxResult Result1 = new SxSoapClient().Submit_Request("C00.TY.ZLBS.Upload", "");
                if (Result1.Flag)
                {
                    XmlDocument doc = new XmlDocument();
                    XmlDocument XmlDoc = new XmlDocument();
                    XmlDoc.XmlResolver = null;
                    XmlDoc.LoadXml(Result1.Value);
                    XmlElement XmlRoot = XmlDoc.DocumentElement;
                    try
                    {
                        XmlNodeList nodeList_1 = XmlRoot.GetElementsByTagName("tiripPackage/returnState");
                        XmlNodeList nodeList_2 = XmlRoot.GetElementsByTagName("returnState");
                        // For each returnState element that has exactly one returnCode, the code
                        // and message are taken; with several such elements, the last one wins.
                        foreach (XmlNode xml in nodeList_2)
                        {
                            XmlElement xe = (XmlElement)xml;
                            XmlNodeList nl_1 = xe.GetElementsByTagName("returnCode");
                            XmlNodeList nl_2 = xe.GetElementsByTagName("returnMessage");
                            // If a matching returnMessage is missing, indexing nl_2 throws and the
                            // catch below swallows it, so the code captured so far is kept.
                            if (nl_1.Count == 1)
                            {
                                returnStatus_DM = nl_1[0].InnerText;
                                returnStatus_MM = nl_2[0].InnerText;
                            }
                        }

                    }
                    catch
                    {

                    }

                    // Anything other than this exact code, including an empty one left by a parse
                    // failure, goes to the warning branch, which may then show an empty message.
                    if (returnStatus_DM == "00000000")
                    {
                        SxResult Result = new SxSoapClient().Submit_Request("SJJZ.DJ.KQYSSSXBYDJ.SP", BwStr_gzip);
                        Xml_BW = Result.Value;

                        if (Result.Flag)
                        {
                            FarPoint.Win.Spread.SheetView sheet1 = fpSpread1.Sheets[0];
                            // The summary dialog receives the lists and the type tag KQYBYDJ, and
                            // it is shown modally, so Receipt is set and the form closes only
                            // after that dialog is dismissed.
                            frmSX_Public_HZ frmSX_Public_HZ = new frmSX_Public_HZ();
                            frmSX_Public_HZ.CrossRegionApplications = lst_sqbxx;
                            frmSX_Public_HZ.CrossRegionGoods = lst_hwxx;
                            frmSX_Public_HZ.lst_kqy_lwxx = lst_lwxx;
                            frmSX_Public_HZ.lst_kqy_sljg = lst_sljg;
                            frmSX_Public_HZ.CrossRegionTaxpayerRegistrations = lst_nsrdjxx;
                            frmSX_Public_HZ.ls_lx = "KQYBYDJ";
                            frmSX_Public_HZ.ShowDialog();
                            this.Receipt = true;
                            this.Close();
                        }
                        else
                        {
                            MessageEx.ShowWarnMsg(Result.Value);
                            this.Close();
                        }

                    }
                    else
                    {
                        MessageEx.ShowWarnMsg(returnStatus_MM);
                        this.Close();
                    }
                
                }
                else
                {
                    MessageEx.ShowWarnMsg(Result1.Value);
                    this.Close();
                }
            }
            else
            {
                // Without the upload step, the registration request is sent straight away, and its
                // success or failure is handled the same way as in the upload branch.
                SxResult Result = new SxSoapClient().Submit_Request("SJJZ.DJ.KQYSSSXBYDJ.SP", BwStr_gzip);
                Xml_BW = Result.Value;
                if (Result.Flag)
                {
                    FarPoint.Win.Spread.SheetView sheet1 = fpSpread1.Sheets[0];
                    frmSX_Public_HZ frmSX_Public_HZ = new frmSX_Public_HZ();
                    frmSX_Public_HZ.CrossRegionApplications = lst_sqbxx;
                    frmSX_Public_HZ.CrossRegionGoods = lst_hwxx;
                    frmSX_Public_HZ.lst_kqy_lwxx = lst_lwxx;
                    frmSX_Public_HZ.lst_kqy_sljg = lst_sljg;
                    frmSX_Public_HZ.CrossRegionTaxpayerRegistrations = lst_nsrdjxx;
                    frmSX_Public_HZ.ls_lx = "KQYBYDJ";
                    frmSX_Public_HZ.ShowDialog();
                    this.Receipt = true;
                    this.Close();
                }
                else
                {
                    MessageEx.ShowWarnMsg(Result.Value);
                    this.Close();
                }
            }

        }
   

        private void button3_Click(object sender, EventArgs e)
        {
            Receipt = false;
            Close();
        }

        /// <summary>
        /// Writes the values into the value columns 1 and 4 of the sheet. Each line that calls
        /// ToString on a field throws if that field is null, while the last five assignments accept
        /// null.
        /// </summary>
        private void Data_Loading()
        {
            FarPoint.Win.Spread.SheetView sheet1 = fpSpread1.ActiveSheet;
            Sys_Comp sys = PublicInfo.Sys_Comp;
            fpSpread1.ActiveSheet.Cells[2, 1].Text = sys.NSRSBH;
            fpSpread1.ActiveSheet.Cells[3, 1].Text = sys.NSRMC;
            // The management number from the first application item goes into the right-hand value
            // cell of the first field row.
            fpSpread1.ActiveSheet.Cells[2, 4].Text = lst_sqbxx[0].wcjyhdssglzmbh.ToString().Trim();
            fpSpread1.ActiveSheet.Cells[18, 4].Text = DateTime.Now.ToString("yyyy-MM-dd");
            fpSpread1.ActiveSheet.Cells[3, 4].Text = lst_sqbxx[0].jbr.ToString();
            fpSpread1.ActiveSheet.Cells[4, 1].Text = lst_sqbxx[0].jbrzj.ToString();
            fpSpread1.ActiveSheet.Cells[4, 4].Text = lst_sqbxx[0].jbrsj.ToString();
            fpSpread1.ActiveSheet.Cells[5, 1].Text = lst_sqbxx[0].lxr.ToString();
            fpSpread1.ActiveSheet.Cells[5, 4].Text = lst_sqbxx[0].lxrsj.ToString();
            fpSpread1.ActiveSheet.Cells[6, 1].Text = lst_sqbxx[0].lxdh.ToString();
            fpSpread1.ActiveSheet.Cells[6, 4].Text = lst_sqbxx[0].swdjd.ToString();
            fpSpread1.ActiveSheet.Cells[7, 1].Text = lst_sqbxx[0].wcjyd.ToString();
            fpSpread1.ActiveSheet.Cells[7, 4].Text = lst_sqbxx[0].qysdsgljgbz_mc.ToString();
            // The registration type is stored as a code and is converted to display text here.
            fpSpread1.ActiveSheet.Cells[8, 1].Text = TS_SX_CodeToText.TS_DM_DJZCLX(lst_nsrdjxx[0].djzclxdm.ToString());
            fpSpread1.ActiveSheet.Cells[8, 4].Text = lst_sqbxx[0].jyfsdmjhmc.ToString();
            // The industry name is looked up by code through the BLL model, and its MC value is
            // shown.
            fpSpread1.ActiveSheet.Cells[9, 1].Text = (new BLL.TS_BB_DM_HYDMMX()).GetModel(lst_nsrdjxx[0].hyDm.ToString()).MC.ToString();
            fpSpread1.ActiveSheet.Cells[12, 1].Text = lst_sqbxx[0].htdfnsrsbh.ToString();
            fpSpread1.ActiveSheet.Cells[12, 4].Text = lst_sqbxx[0].htdfnsrmc.ToString();
            // Row 15 is the single contract row, so only the first goods item is shown: name,
            // number, validity start, validity end and amount.
            fpSpread1.ActiveSheet.Cells[15, 0].Text = lst_hwxx[0].wcjyhwmc.ToString();
            fpSpread1.ActiveSheet.Cells[15, 1].Text = lst_hwxx[0].htbh.ToString();
            fpSpread1.ActiveSheet.Cells[15, 2].Text = lst_hwxx[0].wcjyhwyxqxq.ToString();
            fpSpread1.ActiveSheet.Cells[15, 3].Text = lst_hwxx[0].wcjyhwyxqxz.ToString();
            fpSpread1.ActiveSheet.Cells[15, 4].Text = lst_hwxx[0].wcjyhwzz.ToString();
            fpSpread1.ActiveSheet.Cells[17, 1].Text = lst_sqbxx[0].zmyxqxq.ToString();
            fpSpread1.ActiveSheet.Cells[17, 4].Text = lst_sqbxx[0].zmyxqxz.ToString();
            fpSpread1.ActiveSheet.Cells[18, 1].Text = lst_sqbxx[0].wszzrq.ToString();
            // The application date is always today, formatted as year-month-day, such as
            // 2024-03-05.
            fpSpread1.ActiveSheet.Cells[18, 4].Text = DateTime.Now.ToString("yyyy-MM-dd");
            fpSpread1.ActiveSheet.Cells[10, 1].Text = lst_sqbxx[0].wcjydxzqhmc;
            fpSpread1.ActiveSheet.Cells[10, 4].Text = lst_sqbxx[0].jdxzmc;
            fpSpread1.ActiveSheet.Cells[19, 1].Text = lst_sqbxx[0].bsrxm;
            fpSpread1.ActiveSheet.Cells[19, 4].Text = lst_sqbxx[0].ls_lxdh;
            fpSpread1.ActiveSheet.Cells[9, 4].Text = lst_sqbxx[0].lsgx;
        }

        private void Data_Transfer()
        {

        }

    }
}
