/*
 * Shows a list of project change records in a spreadsheet loaded from an XML template and submits
 * them in two web requests. On Shown, the header cells come from the first record and each record
 * fills one detail row, with AddLine inserting a row for every record after the first. The submit
 * button sends an upload request, reads returnCode from its XML reply, and only when that code is
 * "00000000" sends the compressed packed records. Sgin ends true only when that second request
 * reports success.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using Pelbevio.eTax.Dalneren.Model;
using Pelbevio.eTax.Dalneren.ClassLib;
using SxSoap = Pelbevio.eTax.TaxManagement.ClassLib.SxSoap;
using SxResult = Pelbevio.eTax.TaxManagement.ClassLib.SxResult;
using SxParm = Pelbevio.eTax.TaxManagement.ClassLib.SxParm;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread;

namespace Pelbevio.eTax.Dalneren.Forms
{
    public partial class ChangeSubmitForm : System.Windows.Forms.Form
    {
       /// <summary>
       /// Must hold at least one record before the form is shown, because Shown reads element 0
       /// without a check.
       /// </summary>
       public List<SW_SX_XMBGDJ> lst_xmbgdj;
        /// <summary>
        /// Read by the caller after the form closes; it is set true only after the second request
        /// succeeds.
        /// </summary>
        public bool Sgin = false;
        public ChangeSubmitForm()
        {
            InitializeComponent();
        }
        private void ChangeSubmitForm_Shown(object sender, EventArgs e)
        {
            #region 公共区域初始化
             // The template file replaces the sheet built in InitializeComponent, so the row and
             // column indexes below depend on that file's layout.
             string sFilePath = Path.Combine(Application.StartupPath + "\\DALNEREN\\BBBY\\XMDJGL\\XMBGDJ", "DALNEREN_FDCXMGCBGDJ_MX.xml");
            this.fpSpread1.Open(sFilePath);
               SheetView sheetView = this.fpSpread1.ActiveSheet;
               this.fpSpread1.ActiveSheet.Cells[3, 2].Text = this.lst_xmbgdj[0].Nsrmc.ToString();
               this.fpSpread1.ActiveSheet.Cells[3, 4].Text= this.lst_xmbgdj[0].Nsrsbh.ToString();
               this.fpSpread1.ActiveSheet.Cells[1, 2].Text = this.lst_xmbgdj[0].Xmdm.ToString();
               this.fpSpread1.ActiveSheet.Cells[1, 4].Text = this.lst_xmbgdj[0].Xmmc.ToString();
               this.fpSpread1.ActiveSheet.Cells[2, 2].Text =this.lst_xmbgdj[0].Xmdz.ToString();
               // The date goes into the last row, so it stays correct after AddLine has pushed
               // that row down.
               this.fpSpread1.ActiveSheet.Cells[sheetView.RowCount-1, 2].Text = this.lst_xmbgdj[0].Sqrq.ToString();
            // Record i goes to row i + 5; the first record reuses the template's detail row, and
            // each later one first gets a new row from AddLine.
            for (int i = 0; i < this.lst_xmbgdj.Count; i++)
            {
                //如果变更信息大于1条，增加新行
                if (this.lst_xmbgdj.Count > 1&&i>=1)
                {
                    this.AddLine();
                }
                this.fpSpread1.ActiveSheet.Cells[i + 5, 1].Text = this.lst_xmbgdj[i].Bgxmc.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + 5, 2].Text = this.lst_xmbgdj[i].Bgqmc.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + 5, 3].Text = this.lst_xmbgdj[i].Bghmc.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + 5, 4].Text = this.lst_xmbgdj[i].Bgyy.ToString();
            }
            #endregion
        }
       
        /// <summary>
        /// 新增申报行
        /// </summary>
        public void AddLine()
        {
            // Each call inserts a detail row above the last detail row and the closing row. With 7
            // rows, AddRows(5,1) adds a row at 5 and moves the old detail row to 6 and the date
            // row to 7. CopyRange copies row 6, with its formatting and text, into row 5, and row
            // 6 is then cleared. Shown then writes the next record into row 6.
            SheetView currentSheetView = this.fpSpread1.ActiveSheet;
            //清空新增行的样式和结果值
            currentSheetView.AddRows(currentSheetView.RowCount - 2, 1);
            currentSheetView.CopyRange(currentSheetView.RowCount - 2, 0,
                          currentSheetView.RowCount - 3, 0, 1, currentSheetView.ColumnCount, false);
            for (Int32 ColIndex = 0; ColIndex < currentSheetView.ColumnCount; ColIndex++)
            {
                currentSheetView.Cells[currentSheetView.RowCount - 2, ColIndex].Text = "";
                currentSheetView.Cells[currentSheetView.RowCount - 2, ColIndex].Tag = "";
            }
            //自动补行序
            for (Int32 RowIndex = 5; RowIndex <= (currentSheetView.RowCount - 2); RowIndex++)
            {

                //新添加行固定高度
                currentSheetView.Cells[RowIndex, 0].Row.Height = 30;
                //自己添加的行序
                currentSheetView.Cells[RowIndex, 0].Text = Convert.ToString(RowIndex - 4);


            }
        }

        private void toolStrip_confirm_Click(object sender, EventArgs e)
        {
            PackData_XMBGDJ packData = new PackData_XMBGDJ();
            packData.ProjectChanges = this.lst_xmbgdj;
            string _bwdata = "";
            string _reject_code = "";
            string _reject_message = "";
            // The payload is built and compressed before any request, so an error in packing is
            // thrown before anything is sent.
            string _nwData = SB_CompressStr.Compress(packData.GetBwData());
            String Trans_ID = SxParm.GetTranSeq("0031");//注册服务代码
            // This first request carries an empty body. Its Flag and reply decide whether the data
            // request is sent at all.
            SxResult info = new SxSoap().Submit_Request("C00.TY.ZLBS.Upload", "");
            if (info.Flag)
            {
                XmlDocument xmldoc = new XmlDocument();
                XmlDocument bwdoc = new XmlDocument();
                bwdoc.XmlResolver = null;
                bwdoc.LoadXml(info.Value);
                XmlElement root = bwdoc.DocumentElement;
                //从返回报文中得到返回代码和原因

                System.Xml.XmlNodeList lists_tiri;
                System.Xml.XmlNodeList returnstate;
                System.Xml.XmlNodeList tiri_states;
                System.Xml.XmlNodeList tiri_message;
                try
                {
                    lists_tiri = root.GetElementsByTagName("tiripPackage/returnState");  //错误时
                    returnstate = root.GetElementsByTagName("returnState");
                    // If several returnState elements carry exactly one returnCode each, the last
                    // one wins. Parse errors are swallowed, which leaves the code empty and leads
                    // to the warning branch.
                    foreach (System.Xml.XmlNode returnStateNode in returnstate)
                    {
                        tiri_states = ((System.Xml.XmlElement)returnStateNode).GetElementsByTagName("returnCode");  //错误时
                        tiri_message = ((System.Xml.XmlElement)returnStateNode).GetElementsByTagName("returnMessage");

                        if (tiri_states.Count == 1)
                        {
                            _reject_code = tiri_states[0].InnerText;//返回代码
                            _reject_message = tiri_message[0].InnerText;//返回原因
                        }
                    }
                }
                catch
                { }
                if (_reject_code == "00000000")//国税前置机响应码，通常为成功   
                {
                    try
                    {
                        // If this call throws, _bwdata is still empty, so the catch below shows an
                        // empty warning and the form stays open.
                        SxResult result_JaYzxx = new SxSoap().Submit_Request("SJJZ.DALNEREN.JAXMBGDJ.SP", _nwData);

                        _bwdata = result_JaYzxx.Value;//返回的报文
                        xmldoc = new XmlDocument();

                        // Both outcomes close the form, and Sgin tells the caller which one
                        // happened.
                        if (result_JaYzxx.Flag)
                        {
                            MessageEx.ShowOkMsg("项目变更登记受理成功！");
                            this.Sgin = true;
                            this.Close();
                        }
                        else
                        {
                            MessageEx.ShowWarnMsg(result_JaYzxx.Value);
                            this.Sgin = false;
                            this.Close();
                        }
                    }
                    catch
                    {
                        MessageEx.ShowWarnMsg(_bwdata);
                        this.Sgin = false;
                    }
                }
                else
                {
                    // A non-matching code shows the raw first reply and leaves the form open so
                    // the user can retry.
                    MessageEx.ShowWarnMsg(info.Value);
                    this.Sgin = false;
                }
            }
            else
            {
                MessageEx.ShowWarnMsg(info.Value);
                this.Sgin = false;
               
            }

        }
    }
}
