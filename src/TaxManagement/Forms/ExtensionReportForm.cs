/*
 * Fills a cross-region extension report sheet for one chosen certificate and hands it on for
 * upload. When the form is shown it loads a sheet template, asks the user to pick a certificate in
 * a dialog, and stores that certificate's uuid. It then queries a SOAP service for the
 * certificate's basic and goods records and writes the first of each into fixed cells. Attachment
 * rows in the second grid are uploaded one by one through their button column, which marks each
 * row and tags it with a generated file name. Save gathers the uploaded rows into an XML list held
 * in SxParm and passes both record lists to DetailUploadForm.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.TaxManagement.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class ExtensionReportForm : Form
    {
        /// <summary>
        /// Certificate records parsed by Initialization_Message; Data_Loading and Data_Transfer
        /// read and update only index 0, so the list must hold at least one record before either
        /// runs.
        /// </summary>
        public List<ChangeBasicInfoRecord> BasicInfoList;
        /// <summary>
        /// Goods records parsed by Initialization_Message; only index 0 is shown on the sheet, but
        /// the whole list is passed to DetailUploadForm.
        /// </summary>
        public List<ChangeGoodsRecord> GoodsInfoList;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbSave;
        private Panel panel1;
        private FpSpread fpSpread2;
        private SheetView sheetView2;
        private FpSpread fpSpread1;
        private SheetView fpSpread1_Sheet1;
        private SheetView sheetView1;
        private Panel panel3;
        private Panel panel2;
        /// <summary>
        /// Uuid of the certificate picked in the dialog; GetBw_UUID writes it into the request, so
        /// it must be set before Initialization_Message runs, and Daiban_Check filters on it.
        /// </summary>
        private string ls_uuid = "";
        /// <summary>
        /// Certificate number picked in the dialog, used only to name the certificate in
        /// Daiban_Check's warning.
        /// </summary>
        private string ls_wcjyhdssglzmbh = "";
        /// <summary>
        /// Set to true by tsbSave_Click when at least one attachment row is uploaded; nothing here
        /// sets it back to false, so it stays true for later saves and reaches DetailUploadForm as
        /// Receipt_Upload.
        /// </summary>
        public bool Receipt = false;
        private IContainer components = null;
        public ExtensionReportForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The template is opened before the dialog, so the sheet shows even when the user cancels;
        /// cancelling only disables save and skips the service call.
        /// </summary>
        private void frmSX_KQYYQBG_Shown(object sender, EventArgs e)
        {
            // StartupPath and the folder are joined by plain concatenation and then combined with
            // the file name, giving StartupPath\TaxManagement\BBBY\KQYYQBG\SSSX_KQYYQBG.xml.
            string ExcelPath = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\KQYYQBG", "SSSX_KQYYQBG.xml");
            fpSpread1.Open(ExcelPath);
            CrossRegionDelayInitForm frm = new CrossRegionDelayInitForm();
            frm.ShowDialog();
            if (!frm.Receipt)
            {
                tsbSave.Enabled = false;
                return;
            }
            WaitFormService.CreateWaitForm();
            SheetView sheet1 = fpSpread1.ActiveSheet;
            Sys_Comp sysComp = PublicInfo.Sys_Comp;
            // Row 2 takes the company's taxpayer id and name, and row 3 column 1 takes the trimmed
            // certificate number.
            fpSpread1.ActiveSheet.Cells[2, 1].Text = sysComp.NSRSBH;
            fpSpread1.ActiveSheet.Cells[2, 4].Text = sysComp.NSRMC;
            fpSpread1.ActiveSheet.Cells[3, 1].Text = frm.selectedCertificateNo.ToString().Trim();
            ls_wcjyhdssglzmbh = frm.selectedCertificateNo;
            // The uuid is stored before Initialization_Message is called, because GetBw_UUID reads
            // this field to build the request.
            this.ls_uuid = frm.selectedCertificateUuid.ToString();
            Initialization_Message();
        }
        private void frmSX_KQYYQBG_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Needs a value in cell [7,5], the new expiry end date, because Data_Transfer copies it
        /// into the first record; an empty cell stops the save with a warning.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            SheetView sheet1 = fpSpread1.ActiveSheet;
            if (fpSpread1.ActiveSheet.Cells[7, 5].Text == String.Empty || fpSpread1.ActiveSheet.Cells[7, 5].Text == null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n最新有效期限止不能为空！");
                return;
            }
            string wjbh = "";
            XmlDocument xmldoc3 = new XmlDocument();
            // FLZL.xml is reloaded on every save, so its wjmxxxGrid node starts with a single
            // entry that serves as the pattern for every row.
            xmldoc3.Load(Path.Combine(Application.StartupPath, "TaxManagement\\SBMB\\FLZL.xml"));
            XmlNode deleteNode3 = SBBW_XmlOpr.GetNodeByPath(xmldoc3, "taxML/wjmxxxGrid");
            // Adds one deep clone of the first entry for each grid row after row 2, giving one
            // entry per data row starting at row 2; for example, RowCount 5 means data rows 2 to
            // 4, so i takes the values 3 and 4 and two clones are added, for three entries.
            for (int i = 3; i <= fpSpread2.ActiveSheet.RowCount - 1; i++)
            {
                deleteNode3.AppendChild(deleteNode3.ChildNodes.Item(0).Clone());
            }
            for (int i = 2; i <= fpSpread2.ActiveSheet.RowCount - 1; i++)
            {
                // Only rows whose status column reads "已上传" are filled, and row i maps to entry
                // i-2; entries for rows that were not uploaded keep the pattern's text.
                if (fpSpread2.ActiveSheet.Cells[i, 7].Text == "已上传")
                {
                    Receipt = true;
                    // The column 7 Tag holds the generated file name set by
                    // fpSpread2_ButtonClicked after a successful upload.
                    string FlzlFilePath = fpSpread2.ActiveSheet.Cells[i, 7].Tag.ToString();
                    deleteNode3.ChildNodes[i - 2].ChildNodes.Item(0).InnerText = fpSpread2.ActiveSheet.Cells[i, 1].Tag.ToString();
                    deleteNode3.ChildNodes[i - 2].ChildNodes.Item(1).InnerText = "1";
                    deleteNode3.ChildNodes[i - 2].ChildNodes.Item(2).InnerText = FlzlFilePath;
                    // Builds a comma-joined list of file names; the next step removes the trailing
                    // comma, so "a.jpg,b.zip," becomes "a.jpg,b.zip", and with no uploads the
                    // result stays empty.
                    wjbh += FlzlFilePath + ",";
                }
            }
            // The filled entry list and the joined names go into SxParm before Data_Transfer opens
            // the upload form.
            SxParm.wjmx = deleteNode3.InnerXml;
            SxParm.wjbh = wjbh.EndsWith(",") ? wjbh.Substring(0, wjbh.Length -1) : wjbh;
            Data_Transfer();
        }
        /// <summary>
        /// Sends the compressed request from GetBw_UUID and turns the reply into the two record
        /// lists. Every failure path warns the user, disables save, closes the wait form opened in
        /// the Shown handler and returns before Data_Loading. The success path closes the wait form
        /// after the sheet is filled.
        /// </summary>
        private void Initialization_Message()
        {
            string mydzsw = SB_CompressStr.Compress(GetBw_UUID());
            SxSoapClient mySoap = new SxSoapClient();
            SxResult result = mySoap.Submit_Request("SJJZ.DJ.CXWCJYHWXX.Commom", mydzsw);
            if (result.Flag)
            {
                XmlDocument mDocument = new XmlDocument();
                mDocument.LoadXml(result.Value);
                XmlDocument xmldoc = new XmlDocument() { InnerXml = mDocument.InnerXml };
                XmlNode returnmessageNode = SBBW_XmlOpr.GetNodeByPath(xmldoc, "tiripPackage/returnState/returnMessage");
                List<ChangeBasicInfoRecord> lst_jbxx_data = new List<ChangeBasicInfoRecord>();
                List<ChangeGoodsRecord> lst_hwxx_data = new List<ChangeGoodsRecord>();
                XmlElement rootElement = mDocument.DocumentElement;
                // GetElementsByTagName searches all descendants, so each matching element anywhere
                // in the reply becomes one record.
                XmlNodeList tipip_entry_Node_zmsg = rootElement.GetElementsByTagName("ZMWcjyhdssglzmxxVO");
                XmlNodeList tipip_entry_Node_hwsg = rootElement.GetElementsByTagName("WcjyhdssglzmHwxxGridlb");
                // This stops when either the certificate or the goods nodes are missing; parsing
                // continues only when both are present.
                if (tipip_entry_Node_zmsg.Count <= 0 || tipip_entry_Node_hwsg.Count <= 0)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n获取跨区域涉税事项延期信息子节点失败！");
                    tsbSave.Enabled = false;
                    WaitFormService.CloseWaitForm();
                    return;
                }
                else
                {
                    //基本信息
                    string wcjyzmuuid = "";           //跨区域涉税事项延期证明UUID
                    string wcjyhdssglzmbh = "";       //跨区域涉税事项延期证明编号
                    string lcslid = "";               //流程实例ID
                    string sjgsdq = "";               //数据归属地区
                    string wcjydxzqhszDm = "";        //外出经营地行政区划代码
                    string jdxzDm = "";
                    string wcjyd = "";                //外出经营地
                    string wcjyhwyxqxq = "";         //外出经营活动有效期限起
                    string wcjyhwyxqxz = "";          //外出经营活动有效期限至
                    string htdfnsrsbh = "";           //合同对方纳税人识别号
                    string htdfnsrmc = "";            //合同对方纳税人名称
                    string zmyxqxq = "";              //证明有效期限起
                    string zmyxqxz = "";              //证明有效期限至
                    // Each certificate node yields one record. A missing element gives "", while
                    // the two certificate dates are parsed with Convert.ToDateTime and rewritten
                    // as yyyy-MM-dd; these two parses have no try around them, unlike the goods
                    // loop.
                    foreach (XmlNode node in tipip_entry_Node_zmsg)
                    {
                        XmlNodeList aXmlNodeList0 = ((XmlElement)node).GetElementsByTagName("wcjyzmuuid");     //跨区域涉税事项延期证明UUID
                        XmlNodeList aXmlNodeList1 = ((XmlElement)node).GetElementsByTagName("wcjyhdssglzmbh"); //跨区域涉税事项延期证明编号
                        XmlNodeList aXmlNodeList2 = ((XmlElement)node).GetElementsByTagName("lcslid");         //流程实例ID
                        XmlNodeList aXmlNodeList3 = ((XmlElement)node).GetElementsByTagName("sjgsdq");         //数据归属地区
                        XmlNodeList aXmlNodeList4 = ((XmlElement)node).GetElementsByTagName("wcjydxzqhszDm");  //外出经营地行政区划代码
                        XmlNodeList aXmlNodeList5 = ((XmlElement)node).GetElementsByTagName("jdxzDm");
                        XmlNodeList aXmlNodeList6 = ((XmlElement)node).GetElementsByTagName("wcjyd");          //外出经营地
                        XmlNodeList aXmlNodeList7 = ((XmlElement)node).GetElementsByTagName("cjyhwyxqxq");     //外出经营活动有效期限起
                        XmlNodeList aXmlNodeList8 = ((XmlElement)node).GetElementsByTagName("wcjyhwyxqxz");    //外出经营活动有效期限至
                        XmlNodeList aXmlNodeList9 = ((XmlElement)node).GetElementsByTagName("htdfnsrsbh");     //合同对方纳税人识别号
                        XmlNodeList aXmlNodeList10 = ((XmlElement)node).GetElementsByTagName("htdfnsrmc");     //合同对方纳税人名称
                        XmlNodeList aXmlNodeList11 = ((XmlElement)node).GetElementsByTagName("zmyxqxq");      //证明有效期限起
                        XmlNodeList aXmlNodeList12 = ((XmlElement)node).GetElementsByTagName("zmyxqxz");       //证明有效期限至
                        wcjyzmuuid = aXmlNodeList0.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(aXmlNodeList0[0].InnerText) : "";
                        wcjyhdssglzmbh = aXmlNodeList1.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(aXmlNodeList1[0].InnerText) : "";
                        lcslid = aXmlNodeList2.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(aXmlNodeList2[0].InnerText) : "";
                        sjgsdq = aXmlNodeList3.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(aXmlNodeList3[0].InnerText) : "";
                        wcjydxzqhszDm = aXmlNodeList4.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(aXmlNodeList4[0].InnerText) : "";
                        jdxzDm = aXmlNodeList5.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(aXmlNodeList5[0].InnerText) : "";
                        wcjyd = aXmlNodeList6.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(aXmlNodeList6[0].InnerText) : "";
                        wcjyhwyxqxq = aXmlNodeList7.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(aXmlNodeList7[0].InnerText) : "";
                        wcjyhwyxqxz = aXmlNodeList8.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(aXmlNodeList8[0].InnerText) : "";
                        htdfnsrsbh = aXmlNodeList9.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(aXmlNodeList9[0].InnerText) : "";
                        htdfnsrmc = aXmlNodeList10.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(aXmlNodeList10[0].InnerText) : "";
                        // Convert.ToDateTime uses the current culture to parse the text, and the
                        // output is a four-digit year, two-digit month and two-digit day joined by
                        // hyphens.
                        zmyxqxq = aXmlNodeList11.Count > 0 ? Convert.ToDateTime(TS_SX_TextToCode.TS_NULLToEmpty(aXmlNodeList11[0].InnerText)).ToString("yyyy-MM-dd") : "";
                        zmyxqxz = aXmlNodeList12.Count > 0 ? Convert.ToDateTime(TS_SX_TextToCode.TS_NULLToEmpty(aXmlNodeList12[0].InnerText)).ToString("yyyy-MM-dd") : "";
                        ChangeBasicInfoRecord mSW_SX_KQYYQBG_JBXX = new ChangeBasicInfoRecord();
                        mSW_SX_KQYYQBG_JBXX = new ChangeBasicInfoRecord()
                        {
                            wcjyzmuuid = wcjyzmuuid,                                                                    // 跨区域涉税事项延期证明UUID
                            wcjyhdssglzmbh = wcjyhdssglzmbh,                                                            // 跨区域涉税事项延期证明编号
                            lcslid = lcslid,                                                                            // 流程实例ID
                            sjgsdq = sjgsdq,                                                                            // 数据归属地区
                            wcjydxzqhszDm = wcjydxzqhszDm,                                                              // 外出经营地行政区划代码
                            jdxzDm = jdxzDm,
                            wcjyd = wcjyd,                                                                              // 外出经营地
                            wcjyhwyxqxq = wcjyhwyxqxq,                                                                  // 外出经营活动有效期限起
                            wcjyhwyxqxz = wcjyhwyxqxz,                                                                  // 外出经营活动有效期限至
                            htdfnsrsbh = htdfnsrsbh,                                                                    // 合同对方纳税人识别号
                            htdfnsrmc = htdfnsrmc,                                                                      // 合同对方纳税人名称
                            zmyxqxq = zmyxqxq,                                                                          // 证明有效期限起
                            zmyxqxz = zmyxqxz,                                                                          // 证明有效期限至
                        };
                        fpSpread1.StopCellEditing();
                        lst_jbxx_data.Add(mSW_SX_KQYYQBG_JBXX);
                    }
                    //货物信息
                    string hwuuid = "";
                    string hzcjyhdssglzmuuid = "";
                    string hwdjxh = "";
                    string hzlcslid = "";
                    string wcjyhwmc = "";
                    string wcjyhwsl = "";
                    string wcjyhwxsdd = "";
                    string wcjyhwddrq = "";
                    string hzwcjyhwyxqxz = "";
                    string wcjyhwzz = "";
                    string yxbz = "";
                    string lrrDm = "";
                    string lrrq = "";
                    string xgrDm = "";
                    string xgrq = "";
                    string hzsjgsdq = "";
                    string htbh = "";
                    // Each goods node yields one record. On a missing element the XmlNodeList
                    // indexer returns null, so reading InnerText throws and the catch sets "". A
                    // date that won't parse is also caught and becomes "".
                    foreach (XmlNode node in tipip_entry_Node_hwsg)
                    {
                        XmlNodeList aXmlNodeList0 = ((XmlElement)node).GetElementsByTagName("hwuuid");            
                        // The goods locals that share a tag name with the certificate locals carry
                        // an hz prefix, because both sets are declared in the same method scope.
                        XmlNodeList aXmlNodeList1 = ((XmlElement)node).GetElementsByTagName("wcjyzmuuid");          
                        XmlNodeList aXmlNodeList2 = ((XmlElement)node).GetElementsByTagName("djxh");                
                        XmlNodeList aXmlNodeList3 = ((XmlElement)node).GetElementsByTagName("lcslid");              
                        XmlNodeList aXmlNodeList4 = ((XmlElement)node).GetElementsByTagName("wcjyhwmc");            
                        XmlNodeList aXmlNodeList5 = ((XmlElement)node).GetElementsByTagName("wcjyhwsl");            
                        XmlNodeList aXmlNodeList6 = ((XmlElement)node).GetElementsByTagName("wcjyhwxsdd");          
                        // The start date read here is kept in wcjyhwddrq and is assigned back to
                        // wcjyhwyxqxq when the record is built.
                        XmlNodeList aXmlNodeList7 = ((XmlElement)node).GetElementsByTagName("wcjyhwyxqxq");         
                        XmlNodeList aXmlNodeList8 = ((XmlElement)node).GetElementsByTagName("wcjyhwyxqxz");         
                        XmlNodeList aXmlNodeList9 = ((XmlElement)node).GetElementsByTagName("wcjyhwzz");            
                        XmlNodeList aXmlNodeList10 = ((XmlElement)node).GetElementsByTagName("yxbz");           
                        XmlNodeList aXmlNodeList11 = ((XmlElement)node).GetElementsByTagName("lrrDm");          
                        XmlNodeList aXmlNodeList12 = ((XmlElement)node).GetElementsByTagName("lrrq");           
                        XmlNodeList aXmlNodeList13 = ((XmlElement)node).GetElementsByTagName("xgrDm");          
                        XmlNodeList aXmlNodeList14 = ((XmlElement)node).GetElementsByTagName("xgrq");           
                        XmlNodeList aXmlNodeList15 = ((XmlElement)node).GetElementsByTagName("sjgsdq");         
                        XmlNodeList aXmlNodeList16 = ((XmlElement)node).GetElementsByTagName("htbh");           
                        try
                        {
                            hwuuid = aXmlNodeList0[0].InnerText;
                        }
                        catch
                        {
                            hwuuid = "";
                        }
                        try
                        {
                            hzcjyhdssglzmuuid = aXmlNodeList1[0].InnerText;
                        }
                        catch
                        {
                            hzcjyhdssglzmuuid = "";
                        }
                        try
                        {
                            hwdjxh = aXmlNodeList2[0].InnerText;
                        }
                        catch
                        {
                            hwdjxh = "";
                        }
                        try
                        {
                            hzlcslid = aXmlNodeList3[0].InnerText;
                        }
                        catch
                        {
                            hzlcslid = "";
                        }
                        try
                        {
                            wcjyhwmc = aXmlNodeList4[0].InnerText;
                        }
                        catch
                        {
                            wcjyhwmc = "";
                        }
                        try
                        {
                            wcjyhwsl = aXmlNodeList5[0].InnerText;
                        }
                        catch
                        {
                            wcjyhwsl = "";
                        }
                        try
                        {
                            wcjyhwxsdd = aXmlNodeList6[0].InnerText;
                        }
                        catch
                        {
                            wcjyhwxsdd = "";
                        }
                        try
                        {
                            wcjyhwddrq = Convert.ToDateTime(aXmlNodeList7[0].InnerText).ToString("yyyy-MM-dd");
                        }
                        catch
                        {
                            wcjyhwddrq = "";
                        }
                        try
                        {
                            hzwcjyhwyxqxz = Convert.ToDateTime(aXmlNodeList8[0].InnerText).ToString("yyyy-MM-dd");
                        }
                        catch
                        {
                            hzwcjyhwyxqxz = "";
                        }
                        try
                        {
                            wcjyhwzz = aXmlNodeList9[0].InnerText;
                        }
                        catch
                        {
                            wcjyhwzz = "";
                        }
                        try
                        {
                            yxbz = aXmlNodeList10[0].InnerText;
                        }
                        catch
                        {
                            yxbz = "";
                        }
                        try
                        {
                            lrrDm = aXmlNodeList11[0].InnerText;
                        }
                        catch
                        {
                            lrrDm = "";
                        }
                        try
                        {
                            lrrq = Convert.ToDateTime(aXmlNodeList12[0].InnerText).ToString("yyyy-MM-dd");
                        }
                        catch
                        {
                            lrrq = "";
                        }
                        try
                        {
                            xgrDm = aXmlNodeList13[0].InnerText;
                        }
                        catch
                        {
                            xgrDm = "";
                        }
                        try
                        {
                            xgrq = Convert.ToDateTime(aXmlNodeList14[0].InnerText).ToString("yyyy-MM-dd");
                        }
                        catch
                        {
                            xgrq = "";
                        }
                        try
                        {
                            hzsjgsdq = aXmlNodeList15[0].InnerText;
                        }
                        catch
                        {
                            hzsjgsdq = "";
                        }
                        try
                        {
                            htbh = aXmlNodeList16[0].InnerText;
                        }
                        catch
                        {
                            htbh = "";
                        }
                        ChangeGoodsRecord mSW_SX_KQYYQBG_HWXX = new ChangeGoodsRecord();
                        mSW_SX_KQYYQBG_HWXX = new ChangeGoodsRecord()
                        {
                            hwuuid = hwuuid,                    
                            wcjyzmuuid = hzcjyhdssglzmuuid,     
                            djxh = hwdjxh,                      
                            lcslid = hzlcslid,                  
                            wcjyhwmc = wcjyhwmc,                
                            wcjyhwsl = wcjyhwsl,                
                            wcjyhwxsdd = wcjyhwxsdd,            
                            wcjyhwyxqxq = wcjyhwddrq,          
                            wcjyhwyxqxz = hzwcjyhwyxqxz,         
                            wcjyhwzz = wcjyhwzz,                
                            yxbz = yxbz,                        
                            lrrdm = lrrDm,                      
                            lrrq = lrrq,                        
                            xgrdm = xgrDm,                      
                            xgrq = xgrq,                        
                            sjgsdq = hzsjgsdq,                  
                            htbh = htbh,                       
                        };
                        fpSpread1.StopCellEditing();
                        lst_hwxx_data.Add(mSW_SX_KQYYQBG_HWXX);
                    }
                    // Both fields are replaced in one step, only after both loops finish, so a
                    // failure partway through leaves the earlier lists in place.
                    BasicInfoList = lst_jbxx_data;
                    GoodsInfoList = lst_hwxx_data;
                }
            }
            else
            {
                MessageEx.ShowWarnMsg(result.Value);
                tsbSave.Enabled = false;
                WaitFormService.CloseWaitForm();
                return;
            }
            // Reached only on the success path, which ensures both lists have at least one record
            // before Data_Loading indexes them.
            Data_Loading();
            WaitFormService.CloseWaitForm();
        }
        /// <summary>
        /// Writes the first certificate record and the first goods record into fixed cells. It then
        /// scans the code list under the document's second child node for region and street names.
        /// Each match is written to the sheet and also back into BasicInfoList[0], so the names
        /// travel on to DetailUploadForm. If several nodes match, the last one wins.
        /// </summary>
        private void Data_Loading()
        {
            SheetView sheet1 = fpSpread1.ActiveSheet;
            Sys_Comp sysComp = PublicInfo.Sys_Comp;
            string filePath = Path.Combine(Application.StartupPath, "TaxManagement\\XMLDB\\XML_TS_SX_ComLst.xml");
            XmlDocument mydoc = new XmlDocument();
            mydoc.Load(filePath);
            fpSpread1.ActiveSheet.Cells[4, 4].Text = BasicInfoList[0].wcjyd;
            fpSpread1.ActiveSheet.Cells[9, 1].Text = BasicInfoList[0].htdfnsrsbh;
            fpSpread1.ActiveSheet.Cells[9, 4].Text = BasicInfoList[0].htdfnsrmc;
            fpSpread1.ActiveSheet.Cells[10, 1].Text = BasicInfoList[0].zmyxqxq;
            fpSpread1.ActiveSheet.Cells[10, 4].Text = BasicInfoList[0].zmyxqxz;
            // Row 7 holds the goods line: name, contract number, start, end and the value in
            // column 4; column 5 of the same row is left for the user to enter the new expiry
            // date.
            fpSpread1.ActiveSheet.Cells[7, 0].Text = GoodsInfoList[0].wcjyhwmc;
            fpSpread1.ActiveSheet.Cells[7, 1].Text = GoodsInfoList[0].htbh;
            fpSpread1.ActiveSheet.Cells[7, 2].Text = GoodsInfoList[0].wcjyhwyxqxq;
            fpSpread1.ActiveSheet.Cells[7, 3].Text = GoodsInfoList[0].wcjyhwyxqxz;
            fpSpread1.ActiveSheet.Cells[7, 4].Text = GoodsInfoList[0].wcjyhwzz;
            foreach (XmlNode node in mydoc.ChildNodes[1].ChildNodes)
            {
                // A region node matches when Code equals the first four characters of
                // wcjydxzqhszDm and Code1 equals characters 4 and 5; for example "123456" matches
                // Code "1234" and Code1 "56". A code shorter than six characters makes Substring
                // throw, and each node needs Type, Code and Code1 attributes.
                if (node.Attributes["Type"].Value.Trim() == "DM_WCJY_XZQH_QU" && node.Attributes["Code"].Value.Trim() == BasicInfoList[0].wcjydxzqhszDm.ToString().Substring(0, 4) && node.Attributes["Code1"].Value.Trim() == BasicInfoList[0].wcjydxzqhszDm.ToString().Substring(4, 2))
                {
                    fpSpread1.ActiveSheet.Cells[3, 4].Text = node.Attributes["Name"].Value.Trim();
                    BasicInfoList[0].wcjydxzqhszMc = node.Attributes["Name"].Value.Trim();
                }
                // A street node is matched on Code1 against the whole jdxzDm, not on a split code.
                if (node.Attributes["Type"].Value.Trim() == "DM_WCJY_XZQH_JD" && node.Attributes["Code1"].Value.Trim() == BasicInfoList[0].jdxzDm.ToString())
                {
                    fpSpread1.ActiveSheet.Cells[4, 1].Text = node.Attributes["Name"].Value.Trim();
                    BasicInfoList[0].jdxzMc = node.Attributes["Name"].Value.Trim();
                }
            }
            return;
        }
        /// <summary>
        /// Copies the user's new expiry date into the first record, then passes the same list
        /// objects, not copies, to DetailUploadForm, so any changes that form makes are seen here
        /// too. Save is disabled once the form reports Receipt.
        /// </summary>
        private void Data_Transfer()
        {
            BasicInfoList[0].zxyxqxz = fpSpread1.ActiveSheet.Cells[7, 5].Text;
            DetailUploadForm frm = new DetailUploadForm();
            frm.lst_jbxx = BasicInfoList;
            frm.lst_hwxx = GoodsInfoList;
            frm.Receipt_Upload = this.Receipt;
            frm.ShowDialog();
            if (frm.Receipt)
            {
                tsbSave.Enabled = false;
            }
        }
        /// <summary>
        /// Asks the service whether this company already has pending item 0090 for the chosen
        /// certificate, leaving out states 08 to 11. If any row comes back it warns, closes the
        /// wait form, disables save and returns false. It returns true when no rows come back or
        /// when the service call fails.
        /// </summary>
        public bool Daiban_Check()
        {
            Sys_Comp sysComp = PublicInfo.Sys_Comp;
            StringBuilder sql = new StringBuilder();
            sql.Append("select t.tjsj,a.swsxmc,b.ztmc from sw_sx_bsy t,dm_dzswj_swsx a ,dm_dzswj_zt b,sw_sx_wbnsrjydbydj v ");
            sql.Append("where t.swsxdm = a.swsxdm and t.clzt = b.ztdm and t.bxh = v.bxh ");
            // Single quotes in the two values are doubled so each stays inside its SQL string
            // literal, and null is treated as "".
            sql.Append("and t.djxh=' " + (sysComp.FxDjxh ?? "").Replace("'", "''") + "' and v.wcjyzmuuid = '" + (ls_uuid ?? "").Replace("'", "''") + "' and t.clzt not in('08','09','10','11') and t.swsxdm = '0090' order by tjsj desc ");
            SxResult result = new SxSoapClient().Submit_Request("SJJZ.TY.SDSXWCQKCX.Commom", SB_CompressStr.Compress(sql.ToString()));
            if (result.Flag)
            {
                XmlDocument mDocument = new XmlDocument();
                mDocument.LoadXml(result.Value);
                XmlDocument xmldoc = new XmlDocument() { InnerXml = mDocument.InnerXml };
                XmlNode returnmessageNode = SBBW_XmlOpr.GetNodeByPath(xmldoc, "tiripPackage/returnState/returnMessage");
                XmlElement rootElement = mDocument.DocumentElement;
                XmlNodeList tipip_entry_Node_zmsg = rootElement.GetElementsByTagName("sxwcqkGridlb");
                if (tipip_entry_Node_zmsg.Count > 0)
                {
                    string tjsj = "";
                    string swsxmc = "";
                    string ztmc = "";
                    // Each pass overwrites the three values, so the warning shows the last row
                    // returned; with newest-first ordering that is the oldest pending entry.
                    foreach (XmlNode node in tipip_entry_Node_zmsg)
                    {
                        XmlNodeList aXmlNodeList0 = ((XmlElement)node).GetElementsByTagName("tjsj");
                        XmlNodeList aXmlNodeList1 = ((XmlElement)node).GetElementsByTagName("swsxmc");
                        XmlNodeList aXmlNodeList2 = ((XmlElement)node).GetElementsByTagName("ztmc");
                        try
                        {
                            tjsj = aXmlNodeList0[0].InnerText;
                        }
                        catch
                        {
                            tjsj = "";
                        }
                        try
                        {
                            swsxmc = aXmlNodeList1[0].InnerText;
                        }
                        catch
                        {
                            swsxmc = "";
                        }
                        try
                        {
                            ztmc = aXmlNodeList2[0].InnerText;
                        }
                        catch
                        {
                            ztmc = "";
                        }
                    }
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n您所选择的【" + ls_wcjyhdssglzmbh + "】在" + tjsj + "已存在【" + swsxmc + "】待办信息,当前状态【" + ztmc + "】");
                    WaitFormService.CloseWaitForm();
                    tsbSave.Enabled = false;
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Loads the request template fresh on each call, so no earlier uuid is left in it. It puts
        /// ls_uuid into the second child of taxML and returns the whole document as a string, which
        /// Initialization_Message compresses and sends.
        /// </summary>
        public string GetBw_UUID()
        {
            XmlDocument mydoc = new XmlDocument();
            mydoc.Load(Path.Combine(Application.StartupPath, "TaxManagement\\SBMB\\SSSX_KQYYQBG_CSHUUID_Request.xml"));
            XmlNode deleteNode = SBBW_XmlOpr.GetNodeByPath(mydoc, "taxML");
            Sys_Comp sysComp = PublicInfo.Sys_Comp;
            deleteNode.ChildNodes.Item(1).InnerText = ls_uuid;
            return mydoc.InnerXml;
        }
        /// <summary>
        /// Only the button in column 8 responds. Column 7 holds the status text, column 7's Tag
        /// holds the uploaded name, and column 9 holds the local path. Cancelling the file dialog
        /// resets the status to "未上传" in black and clears the path.
        /// </summary>
        private void fpSpread2_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            if (e.Column == 8)
            {
                // The "N" format gives 32 hex digits with no hyphens; the original extension is
                // appended, so "scan.jpg" is uploaded under that GUID followed by ".jpg".
                string fileNewName0 = System.Guid.NewGuid().ToString("N");       //重新命名文件名称
                OpenFileDialog openFileDialog = new OpenFileDialog();
                string path = "";
                //过滤文件
                openFileDialog.Filter = "文件类型（*.jpg;*.jpeg;*.rar;*.zip）|*.jpg;*.jpeg;*.rar;*.zip";
                int filesize = 0;
                string fileOldName = string.Empty;
                string fileExtName = string.Empty;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    path = openFileDialog.FileName;
                }
                else
                {
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(0, 0, 0);
                    fpSpread2.ActiveSheet.Cells[e.Row, 9].Text = "";
                    return;
                }
                //获取文件扩展名.../fileNewName + fileExtName
                filesize = openFileDialog.FileName.LastIndexOf('.');
                fileExtName = openFileDialog.FileName.Substring(filesize);
                string fileNewName = fileNewName0 + fileExtName;
                FileInfo info = new FileInfo(path);
                // On success the row is marked "已上传" in red and tagged with the new name that
                // tsbSave_Click reads, and a local copy is written under flzl_temp with that name,
                // overwriting any file of the same name.
                bool up = FtpUpload.UploadFileByBW(openFileDialog.FileName, fileNewName);
                if (up == true)
                {
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "已上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(255, 0, 0);
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Tag = fileNewName;
                    fpSpread2.ActiveSheet.Cells[e.Row, 9].Text = path;
                    if (!Directory.Exists(Application.StartupPath + "\\\\flzl_temp"))
                    {
                        Directory.CreateDirectory(Application.StartupPath + "\\\\flzl_temp");
                    }
                    string sourceFile = openFileDialog.FileName;
                    string destinationFile = Application.StartupPath + "\\\\flzl_temp\\\\" + fileNewName;
                    bool isrewrite = true; // true=覆盖已存在的同名文件,false则反之
                    File.Copy(sourceFile, destinationFile, isrewrite);
                    MessageEx.ShowOkMsg("系统提示：\r\n\r\n上传成功");
                }
                else
                {
                    // A failed upload resets the status but not the Tag; tsbSave_Click reads the
                    // Tag only on rows marked as uploaded, so an old Tag here is ignored.
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n上传失败");
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(0, 0, 0);
                }
            }
        }
        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
