/*
 * Shows a cancellation-of-tax-registration application for confirmation and submits it. The caller
 * fills the three public lists before showing the form. On Shown, the spreadsheet is loaded from
 * an XML template and the company's taxpayer number and name are written in. Data_Loading then
 * copies the lists into cells, using Add_Lin to add one row per extra item in the certificate and
 * other-document sections. The submit button sends the same lists, not the cell text, in a
 * compressed packet once a first upload request succeeds, then hands them to a summary form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_ZXDJ_MX : Form
    {
        /// <summary>
        /// Certificates collected. Each item fills one row of the certificate section, with its
        /// type code turned into text; null leaves the section as loaded.
        /// </summary>
        public List<CancelRegCertificate> lst_zxdj_zjzl;
        public List<CancelRegOtherDocument> lst_zxdj_qtzj;
        /// <summary>
        /// Basic registration facts. Only item 0 is read, and Data_Loading indexes it without a
        /// check, so the list must hold at least one item.
        /// </summary>
        public List<CancelRegBasicInfo> lst_zxdj_jbxx;

        public frmSX_ZXDJ_MX()
        {
            InitializeComponent();
        }

        private void frmSX_ZXDJ_MX_Shown(object sender, EventArgs e)
        {
            // The template sits under the application folder; Path.Combine only appends the file
            // name to a folder built by plain concatenation.
            string path = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\ZXDJ", "SSSX_ZXDJ_MX.xml");
            fpSpread1.Open(path);

            Sys_Comp model = Common.Model.PublicInfo.Sys_Comp;
            // Row 1, columns 1 and 4 take the taxpayer number and name from the shared company
            // record in PublicInfo, not from the lists.
            fpSpread1.ActiveSheet.Cells[1, 1].Text = model.NSRSBH;
            fpSpread1.ActiveSheet.Cells[1, 4].Text = model.NSRMC;

            // Runs after Open, because the rows it fills and inserts belong to the loaded sheet.
            Data_Loading();
        }


        private void frmSX_ZXDJ_MX_Load(object sender, EventArgs e)
        {
        }

        private void tsbJC_Click(object sender, EventArgs e)
        {
            TaxInfoDialog frm = new TaxInfoDialog();
            frm.ShowDialog();
        }

        /// <summary>
        /// Grows one of two repeating sections by a row; any other string does nothing. Both
        /// branches insert a row above the section's last row and copy the pushed-down row into it,
        /// keeping its styles and spans. They then blank the pushed-down row's input columns so the
        /// caller can write the next item there. Positions are counted from the sheet's end, so
        /// they stay right however many rows were added before.
        /// </summary>
        private void Add_Lin(string s)
        {

            if (s == "税务证件")
            {
                FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.Sheets[0];

                //复制最后一行数据到新插入行在最后一行前一行新增行
                sheetView.AddRows(sheetView.RowCount - 5, 1);
                // With 16 rows, the new row goes in at 11 and the old row 11 moves to 12. Row 12
                // is copied back into 11, then its columns 0, 2 and 4 are cleared, so item 0 stays
                // in 11 and item 1 goes into 12.
                sheetView.CopyRange(sheetView.RowCount - 5, 0, sheetView.RowCount - 6, 0, 1, sheetView.ColumnCount, false);

                for (int i = 0; i < sheetView.ColumnCount; i++)
                {
                    if (i == 0 || i == 2 || i == 4)
                    {
                        sheetView.Cells[sheetView.RowCount - 5, i].Text = "";
                    }
                }
                // Sets every row from 10 to the end to 30, the height the designer gives all rows
                // below the title.
                for (int i = 10; i <= sheetView.RowCount - 1; i++)
                {
                    sheetView.Cells[i, 0].Row.Height = 30;
                }
            }
            else if (s == "其他税务资料")
            {
                FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;

                //复制最后一行数据到新插入行在最后一行前一行新增行
                sheetView.AddRows(sheetView.RowCount - 2, 1);
                // Same pattern two rows from the end, keeping the last row (handler and date)
                // below the section; only columns 0 and 4 hold input here.
                sheetView.CopyRange(sheetView.RowCount - 2, 0, sheetView.RowCount - 3, 0, 1, sheetView.ColumnCount, false);

                for (int i = 0; i < sheetView.ColumnCount; i++)
                {
                    if (i == 0 || i == 4 )
                    {
                        sheetView.Cells[sheetView.RowCount - 2, i].Text = "";
                    }
                }

                for (int i = 10; i <= sheetView.RowCount - 1; i++)
                {
                    sheetView.Cells[i, 0].Row.Height = 30;
                }
           }
          
        }

        private void button3_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The packet is built from the lists the caller passed in; nothing is read back from
            // the sheet.
            PackData_ZXDJ packData = new PackData_ZXDJ();
            packData.lst_zxdj_jbxx = lst_zxdj_jbxx;
            packData.lst_zxdj_qtzj = lst_zxdj_qtzj;
            packData.lst_zxdj_zjzl = lst_zxdj_zjzl;

            string p_strReturnCode = "";
            string p_strReturnMessage = "";
            string ack = "";
            // Compressed once here, but only sent in the second request.
            string strXmlPacked = SB_CompressStr.Compress(packData.GetBwData());

            // A first request with an empty body. Its reply must carry return code 00000000 before
            // the packet is sent.
            SxResult returnCode = new SxSoapClient().Submit_Request("C00.TY.ZLBS.Upload", "");
            if (returnCode.Flag)
            {
                XmlDocument xmlDocReturn = new XmlDocument();
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(returnCode.Value);
                XmlElement xmlElementReturn = xmlDocument.DocumentElement;

                XmlNodeList tiripReturnState;

                XmlNodeList returnCodeNodes;

                try
                {
                    tiripReturnState = xmlElementReturn.GetElementsByTagName("tiripPackage/returnState");
                    returnCodeNodes = xmlElementReturn.GetElementsByTagName("returnState");
                    // The last returnState holding exactly one returnCode wins. Any exception
                    // while reading is swallowed, keeping whatever was read so far.
                    foreach (XmlNode returnCodeNode in returnCodeNodes)
                    {
                        //获取应答内容
                        XmlNodeList strReturnCode = ((XmlElement)returnCodeNode).GetElementsByTagName("returnCode");
                        XmlNodeList strReturnMessage = ((XmlElement)returnCodeNode).GetElementsByTagName("returnMessage");
                        if (strReturnCode.Count == 1)
                        {
                            p_strReturnCode = strReturnCode[0].InnerText;//返回代码
                            p_strReturnMessage = strReturnMessage[0].InnerText;//返回信息
                        }
                    }
                }
                catch
                { }
                // Only the exact string 00000000 continues. An empty code, from a reply with no
                // usable returnState, shows the raw reply as a warning.
                if (p_strReturnCode == "00000000")
                {
                    try
                    {
                        SxResult zxdjSP = new SxSoapClient().Submit_Request("SJJZ.DJ.ZXDJ.SP", strXmlPacked);

                        ack = zxdjSP.Value;
                        xmlDocReturn = new XmlDocument();

                        // On success the same three lists go to the shared summary form, tagged
                        // Zxdj, and this form closes only after that dialog returns. On failure it
                        // warns with the reply text and also closes.
                        if (zxdjSP.Flag)
                        {
                            frmSX_Public_HZ frm = new frmSX_Public_HZ();
                            frm.cancelRegBasicInfos = lst_zxdj_jbxx;
                            frm.cancelRegOtherDocuments = lst_zxdj_qtzj;
                            frm.cancelRegCertificates = lst_zxdj_zjzl;
                            frm.ls_lx = "Zxdj";
                            frm.ShowDialog();
                            Close();
                        }
                        else
                        {
                            MessageEx.ShowWarnMsg(zxdjSP.Value);

                            Close();
                        }
                    }
                    catch
                    {
                        // ack is still empty if Submit_Request itself threw, so this warning can
                        // be blank.
                        MessageEx.ShowWarnMsg(ack);
                    }
                }
                else
                {
                    MessageEx.ShowWarnMsg(returnCode.Value);
                }
            }
            else
            {
                MessageEx.ShowWarnMsg(returnCode.Value);
            }

        }

        /// <summary>
        /// Fills the loaded sheet from the lists. Item 0 of each repeating list uses the template's
        /// existing input row; each further item first calls Add_Lin, so item i lands i rows below
        /// the first.
        /// </summary>
        private void Data_Loading()
        {

            FarPoint.Win.Spread.SheetView sheetView = fpSpread1.ActiveSheet;

            //插入行
            if (lst_zxdj_zjzl != null)
            {
                for (int i = 0; i <= lst_zxdj_zjzl.Count - 1; i++)
                {
                    if (i > 0)
                    {
                        Add_Lin("税务证件");
                    }
                    fpSpread1.ActiveSheet.Cells[i + 11, 0].Text = TS_SX_CodeToText.TS_DM_TYDJ_SWDJZL(lst_zxdj_zjzl[i].swzjzlDm);
                    fpSpread1.ActiveSheet.Cells[i + 11, 2].Text = lst_zxdj_zjzl[i].swzjhm;
                    // The quantity column is set to 1 for every certificate.
                    fpSpread1.ActiveSheet.Cells[i + 11, 4].Text = "1";

                }
            }

            if (lst_zxdj_qtzj != null)
            {
                int j = 0;
                // Other-document rows move down one per extra certificate, so their first row is
                // found as the row after the 税务资料种类 label. With 16 template rows and two
                // certificates, the label sits at 14, so j is 15.
                for (int i = 0; i <= sheetView.RowCount - 2; i++)
                {
                    if (sheetView.Cells[i, 0].Text == "税务资料种类")
                    {
                        j = i + 1;
                        break;
                    }
                }
                for (int i = 0; i <= lst_zxdj_qtzj.Count - 1; i++)
                {
                    if (i > 0)
                    {
                        Add_Lin("其他税务资料");
                    }
                    fpSpread1.ActiveSheet.Cells[i + j, 0].Text = lst_zxdj_qtzj[i].sjtaswzlzl;
                    fpSpread1.ActiveSheet.Cells[i + j, 4].Text = lst_zxdj_qtzj[i].sjqtswzlsl;
                }
            }

            // These rows lie above both repeating sections, so their indices never shift.
            fpSpread1.ActiveSheet.Cells[2, 1].Text = lst_zxdj_jbxx[0].zxyy;
            fpSpread1.ActiveSheet.Cells[2, 3].Text = lst_zxdj_jbxx[0].hblx;
            fpSpread1.ActiveSheet.Cells[2, 5].Text = lst_zxdj_jbxx[0].sfbdfxs;
            fpSpread1.ActiveSheet.Cells[3, 1].Text = lst_zxdj_jbxx[0].zxyysm;
            fpSpread1.ActiveSheet.Cells[4, 1].Text = lst_zxdj_jbxx[0].xzqhmc;
            fpSpread1.ActiveSheet.Cells[4, 3].Text = lst_zxdj_jbxx[0].qddzgswjgmc;
            fpSpread1.ActiveSheet.Cells[5, 1].Text = lst_zxdj_jbxx[0].bdhdz;
            fpSpread1.ActiveSheet.Cells[6, 1].Text = lst_zxdj_jbxx[0].pzjg;
            fpSpread1.ActiveSheet.Cells[6, 3].Text = lst_zxdj_jbxx[0].pzwh;
            fpSpread1.ActiveSheet.Cells[6, 5].Text = lst_zxdj_jbxx[0].pzrq;
            fpSpread1.ActiveSheet.Cells[7, 1].Text = lst_zxdj_jbxx[0].xnsrsbh;
            fpSpread1.ActiveSheet.Cells[7, 4].Text = lst_zxdj_jbxx[0].xnsrmc;
            fpSpread1.ActiveSheet.Cells[8, 1].Text = lst_zxdj_jbxx[0].xnsrzgswjg;
            // Handler and application date sit in the last row, which moves down with each
            // inserted row.
            fpSpread1.ActiveSheet.Cells[sheetView.RowCount - 1, 1].Text = lst_zxdj_jbxx[0].jbr;
            fpSpread1.ActiveSheet.Cells[sheetView.RowCount - 1, 4].Text = lst_zxdj_jbxx[0].sqrq;

        }

    }

}
