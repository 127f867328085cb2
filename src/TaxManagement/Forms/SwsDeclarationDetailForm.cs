/*
 * Shows a registration detail in a spreadsheet grid and submits it as XML. Callers fill
 * HeaderRecords, PartnerRecords and StaffRecords before the form is shown. The Shown handler loads
 * a grid template, writes the header fields, then grows two row sections by one row for each extra
 * record. Section positions are not fixed: location, location1 and location2 scan the grid for
 * heading text and store the row indices in the cj_count fields, which the insert and delete
 * methods refresh before use. button1_Click builds the payload from the same lists with
 * BuildXmlPayload, compresses it, sends it through SxSoapClient and, on success, opens a receipt
 * form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Xml.XPath;
using Spire.Xls;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.TaxManagement.ClassLib;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class SwsDeclarationDetailForm : Form
    {
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.ComponentModel.IContainer components = null;
        public string ls_xml = "";
        /// <summary>
        /// The caller fills these lists before showing the form. The grid, the payload and the
        /// receipt all read them, and only element 0 of HeaderRecords is used.
        /// </summary>
        public List<SW_SX_SWSWS_DJ> HeaderRecords;
        public List<SW_SX_SWSWS_DJ_MX> PartnerRecords;
        public List<SW_SX_SWSWS_DJ_MX1> StaffRecords;
        /// <summary>
        /// Row indices found by location, location1, location2 and location3, in that order. When a
        /// heading text is not found, the field keeps its last value, which is 0 at start.
        /// </summary>
        int cj_count = 0;
        int cj_count1 = 0;
        int cj_count2 = 0;
        int cj_count3 = 0;
        /// <summary>
        /// Compared exactly against "Y", so any other value, including blank or lower case, takes
        /// the one-step submit path.
        /// </summary>
        public  string UploadFlag="";
        public SwsDeclarationDetailForm()
        {
            InitializeComponent();
        }

        private void frmSX_SWSWSDJ_MX_Shown(object sender, EventArgs e)
        {
            // The grid template is a spreadsheet XML file under the startup folder. Open replaces
            // the sheet's layout and content with it.
            string ls_path = Path.Combine(System.Windows.Forms.Application.StartupPath + "\\TaxManagement\\BBBY\\SWSWS", "DRAVORIO_SWSDJB_MX.xml");
            fpSpread1.Open(@ls_path);
            fpSpread1.ActiveSheet.ColumnHeader.Visible = true;
            fpSpread1.ActiveSheet.RowHeader.Visible = true;
            // Header cells sit at fixed template positions. HeaderRecords needs at least one
            // element with non-null fields, or the indexing or ToString throws.
            fpSpread1.ActiveSheet.Cells[2, 1].Text =HeaderRecords[0].nsrsbh.ToString();
            fpSpread1.ActiveSheet.Cells[2, 3].Text = HeaderRecords[0].nsrmc.ToString();               
            fpSpread1.ActiveSheet.Cells[3, 1].Text = HeaderRecords[0].zzxs.ToString();
            fpSpread1.ActiveSheet.Cells[3, 3].Text = HeaderRecords[0].fr.ToString();
            fpSpread1.ActiveSheet.Cells[4, 1].Text = HeaderRecords[0].jydz.ToString();
            // Footer fields are placed relative to RowCount and written before any row is added.
            // Later inserts land above them (the lowest is RowCount - 6), so these values move
            // down with the footer.
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 4, 1].Text = HeaderRecords[0].gdqm.ToString();
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 4, 3].Text = HeaderRecords[0].lxr.ToString();
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 4, 5].Text = HeaderRecords[0].lxdh.ToString();
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 1].Text = HeaderRecords[0].swsqz.ToString();
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 3].Text = HeaderRecords[0].tbrq.ToString();
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 1].Text = HeaderRecords[0].qtryqz.ToString();
            var sheetView = fpSpread1.ActiveSheet;
           
                // Partner i goes to row 7 + i. The template holds one such row, so rows are added
                // only from the second record on; with three partners, two rows are inserted and
                // rows 7, 8 and 9 are filled.
                for (int i = 0; i < PartnerRecords.Count; i++)
                {
                    if (PartnerRecords.Count > 1)
                    {
                        if (i >= 1)
                        {
                            this.AddPartnerRow();
                        }
                    }
                    fpSpread1.ActiveSheet.Cells[i + 7, 0].Text = PartnerRecords[i].xm.ToString();
                    fpSpread1.ActiveSheet.Cells[i + 7, 1].Text = PartnerRecords[i].sfzhm.ToString();                                      
                    fpSpread1.ActiveSheet.Cells[i + 7, 2].Text = PartnerRecords[i].zyzgzs.ToString();
                    fpSpread1.ActiveSheet.Cells[i + 7, 3].Text = PartnerRecords[i].zyzgzssj.ToString();
                    fpSpread1.ActiveSheet.Cells[i + 7, 4].Text = PartnerRecords[i].zyzbh.ToString();
                    fpSpread1.ActiveSheet.Cells[i + 7, 5].Text =PartnerRecords[i].hybh.ToString();
                   

                }
            
               
            
            // The location1 heading is looked up only now because each partner insert lands above
            // it and pushes it down one row. An earlier lookup would write staff data over partner
            // rows.
            location1();
            for (int i = 0; i < StaffRecords.Count; i++)
            {
                if (StaffRecords.Count > 1)
                {
                    if (i >= 1)
                    {
                        AddStaffRow();
                    }
                    
                }
                // Staff i goes two rows below the location1 heading: with the heading at row 15,
                // staff 0 lands in row 17 and staff 1 in row 18.
                fpSpread1.ActiveSheet.Cells[i + cj_count1 + 2, 0].Text = StaffRecords[i].xm.ToString();
                fpSpread1.ActiveSheet.Cells[i + cj_count1 + 2, 1].Text = StaffRecords[i].sfzhm.ToString();
                fpSpread1.ActiveSheet.Cells[i + cj_count1 + 2, 2].Text =StaffRecords[i].zyzgzs.ToString();
                fpSpread1.ActiveSheet.Cells[i + cj_count1 + 2, 3].Text =StaffRecords[i].zyzgzssj.ToString();
                fpSpread1.ActiveSheet.Cells[i + cj_count1 + 2, 4].Text =StaffRecords[i].zyzbh.ToString();
                fpSpread1.ActiveSheet.Cells[i + cj_count1 + 2, 5].Text = StaffRecords[i].hybh.ToString(); 
            }



        }
        /// <summary>
        /// Inserts one row just above the row that precedes the location1 heading. It refreshes
        /// both markers first because earlier inserts have shifted them.
        /// </summary>
        private void AddPartnerRow()
        {
            int count = 0;
            var sheetView = fpSpread1.ActiveSheet;
            this.location();
            this.location1();
            // count is taken before AddRows, so RowCount - count is the insert position before the
            // insert and one row lower after it. Example: RowCount 30 and heading at 12 give count
            // 19. The row goes in at 11 and RowCount becomes 31. Row 12, the row pushed down, is
            // copied with its formatting into row 11 and then blanked.
            count = sheetView.RowCount - cj_count1 + 1;

            fpSpread1.StopCellEditing();//行列转置和删除行,先把编辑状态停了

            sheetView.AddRows(sheetView.RowCount - count, 1);
            sheetView.CopyRange(sheetView.RowCount - count, 0, sheetView.RowCount - count - 1, 0, 1, sheetView.ColumnCount, false);

            for (int i = 0; i <= sheetView.ColumnCount - 1; i++)
            {
                sheetView.Cells[sheetView.RowCount - count, i].Text = "";
            }

            // Heights are reset from row 7 down to the second-to-last row, which covers the new
            // row and every row it shifted.
            for (int j = 7; j <= fpSpread1.ActiveSheet.RowCount - 2; j++)
            {
                //固定合计单元格的行高，将合计单元格的行高强制设置为新增之前的行高
                sheetView.Cells[j, 0].Row.Height = 29;
            }
        }
        /// <summary>
        /// Inserts a row six rows above the bottom, so the footer stays below it. The shifting
        /// works as in AddPartnerRow: with RowCount 30 the row goes in at 24, row 25 is copied into
        /// it, and row 25 is then blanked.
        /// </summary>
        private void AddStaffRow()
        {
            this.location();
            this.location1();
            var sheetView = fpSpread1.ActiveSheet;

            fpSpread1.StopCellEditing();//行列转置和删除行,先把编辑状态停了

            sheetView.AddRows(sheetView.RowCount - 6, 1);
            sheetView.CopyRange(sheetView.RowCount - 6, 0, sheetView.RowCount - 7, 0, 1, sheetView.ColumnCount, false);

            for (int i = 0; i <= sheetView.ColumnCount - 1; i++)
            {
                sheetView.Cells[sheetView.RowCount - 6, i].Text = "";
            }

            // The reset starts two rows below the location heading and stops three rows above the
            // bottom.
            for (int j = cj_count+2; j <= sheetView.RowCount - 3; j++)
            {
                //固定合计单元格的行高，将合计单元格的行高强制设置为新增之前的行高
                sheetView.Cells[j, 0].Row.Height = 29;
            }
        }
        /// <summary>
        /// Adds a row just above the last row and copies the shifted last row into it. The last row
        /// is then cleared except for a fixed unit label in column 1. With RowCount 20, the row
        /// goes in at 19, row 20 is copied into 19, and row 20 is rewritten.
        /// </summary>
        private void AddShareUnitRow()
        {
            this.location1();
            var sheetView = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();//行列转置和删除行,先把编辑状态停了

            sheetView.AddRows(sheetView.RowCount - 1, 1);
            sheetView.CopyRange(sheetView.RowCount - 1, 0, sheetView.RowCount - 2, 0, 1, sheetView.ColumnCount,false);

            for (int i = 0; i <= sheetView.ColumnCount - 1; i++)
            {
                if (i == 1)
                {
                    sheetView.Cells[sheetView.RowCount - 1,i].Text = "份";
                }
                else
                {
                    sheetView.Cells[sheetView.RowCount - 1, i].Text = "";
                }
                

            }

            // Heights run from two rows below the location1 heading through the last row.
            for (int j = cj_count1+2; j <= sheetView.RowCount - 1; j++)
            {
                //固定合计单元格的行高，将合计单元格的行高强制设置为新增之前的行高
                sheetView.Cells[j, 0].Row.Height = 29;


            }
        }
        /// <summary>
        /// Deletes the active row only when it lies in a band bounded by the location2 and location
        /// markers, then renumbers column 0 of the rows above the location heading.
        /// </summary>
        private void DeleteLinePTFPJCCX()
        {

            this.location();
            this.location2();
            this.location1();

            fpSpread1.StopCellEditing();
            var sheetView = fpSpread1.ActiveSheet;
            // Example: location2 marker at 5 and location heading at 12 allow rows 6 to 10. Any
            // other row shows the message and leaves the grid unchanged.
            if (!(sheetView.ActiveCell.Row.Index >= cj_count2 + 1 && sheetView.ActiveCell.Row.Index < cj_count - 1))
            {
                Pelbevio.eTax.Common.Utility.MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
                return;
            }

            if (sheetView.RowCount > cj_count - 1)
            {
                sheetView.RemoveRows(sheetView.ActiveCell.Row.Index, 1);
            }
            else
            {
                Pelbevio.eTax.Common.Utility.MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
                return;
            }

            // cj_count still holds the heading's index from before the delete, and the heading now
            // sits one row higher, so cj_count - 2 is the last row above it. With the heading
            // moved from 12 to 11, rows 7 to 10 are numbered 1 to 4.
            for (int i = 7; i <= cj_count - 2; i++)
            {
                fpSpread1.ActiveSheet.Cells[i, 0].Text = (i - 6).ToString();
            }
        }
        /// <summary>
        /// Deletes the active row when it lies between two rows below the location heading and four
        /// rows above the bottom, then renumbers that band from 1.
        /// </summary>
        private void DeleteLinePTFPJCCX1()
        {

            this.location();
            this.location2();
            this.location1();

            fpSpread1.StopCellEditing();
            var sheetView = fpSpread1.ActiveSheet;
            // The lower bound uses the RowCount from before the delete. Example: with 40 rows and
            // cj_count 12, rows 14 to 36 are accepted.
            if (!(sheetView.ActiveCell.Row.Index >= cj_count+2 && sheetView.ActiveCell.Row.Index < sheetView.RowCount-3))
            {
                Pelbevio.eTax.Common.Utility.MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
                return;
            }

            if (sheetView.RowCount > sheetView.RowCount - 3)
            {
                sheetView.RemoveRows(sheetView.ActiveCell.Row.Index, 1);
            }
            else
            {
                Pelbevio.eTax.Common.Utility.MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
                return;
            }

            // RowCount is already one smaller here, so the renumbering covers the band as it now
            // stands. With cj_count 12, row 14 becomes 1, row 15 becomes 2, and so on.
            for (int i = cj_count+2; i <=sheetView.RowCount - 3; i++)
            {
                fpSpread1.ActiveSheet.Cells[i, 0].Text = (i - cj_count-1).ToString();
            }
        }
        /// <summary>
        /// Scans column 0 from the top and keeps the first exact match. The cell text must equal
        /// the heading exactly, spaces included.
        /// </summary>
        private void location()
        {
            var sheetView = fpSpread1.ActiveSheet;
            for (int i = 0; i <= sheetView.RowCount - 1; i++)
            {
                if (fpSpread1.ActiveSheet.Cells[i, 0].Text == "合伙人或股东人员信息")
                {
                    cj_count = i;
                    break;
                }
            }
        }
        private void location1()
        {
            var sheetView = fpSpread1.ActiveSheet;
            for (int i = 0; i <= sheetView.RowCount - 1; i++)
            {
                if (fpSpread1.ActiveSheet.Cells[i, 0].Text == "其他取得职业资格人员信息")
                {
                    cj_count1 = i;
                    break;
                }
            }
        }
        /// <summary>
        /// Same scan as location, but on column 1. The match gives the lower edge of the band that
        /// DeleteLinePTFPJCCX accepts.
        /// </summary>
        private void location2()
        {
            var sheetView = fpSpread1.ActiveSheet;
            for (int i = 0; i <= sheetView.RowCount - 1; i++)
            {
                if (fpSpread1.ActiveSheet.Cells[i, 1].Text == "应税劳务")
                {
                    cj_count2 = i;
                    break;
                }
            }
        }
        /// <summary>
        /// Same scan on column 1 for another marker, stored in cj_count3.
        /// </summary>
        private void location3()
        {
            var sheetView = fpSpread1.ActiveSheet;
            for (int i = 0; i <= sheetView.RowCount - 1; i++)
            {
                if (fpSpread1.ActiveSheet.Cells[i, 1].Text == "货物名称")
                {
                    cj_count3 = i;
                    break;
                }
            }
        }
        private void tsbJC_Click(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            string ReturnCode = "";
            string ReturnMsg = "";
            var sheetView = fpSpread1.ActiveSheet;
            // The payload is built and compressed before any request, so a template or data error
            // throws before anything is sent.
            string strParm = SB_CompressStr.Compress(BuildXmlPayload());
            string ls_bh_qm = SxParm.GetTranSeq("0178");
            // With UploadFlag "Y" there are two steps: an upload request with no payload, then,
            // only if it returns code 00000000, the declaration itself. Any other flag value sends
            // the declaration at once.
            if (UploadFlag == "Y")
            {
                SxResult sr_qmqr = new SxSoapClient().Submit_Request("C00.TY.ZLBS.Upload", "");
                if (sr_qmqr.Flag == true)
                {
                    //解析返回的XML 报文                   
                    System.Xml.XmlDocument tdoc = new System.Xml.XmlDocument();
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    doc.XmlResolver = null;
                    // LoadXml is outside the try, so a reply that is not well-formed XML throws
                    // out of the handler. Clearing XmlResolver stops external DTDs and entities
                    // from being fetched during the load.
                    doc.LoadXml(sr_qmqr.Value);
                    System.Xml.XmlElement elem = doc.DocumentElement;
                    try
                    {
                        System.Xml.XmlNodeList tiripState = elem.GetElementsByTagName("tiripPackage/returnState");//获取返回报文的报文头   
                        // Every returnState element is visited, and code and message are taken
                        // from each one that has exactly one returnCode, so the last such element
                        // wins. If a returnMessage is missing, the throw comes after ReturnCode is
                        // set and the empty catch swallows it, so the code still counts.
                        System.Xml.XmlNodeList returnState = elem.GetElementsByTagName("returnState");
                        foreach (System.Xml.XmlNode node in returnState)
                        {
                            System.Xml.XmlNodeList returnCodes = ((System.Xml.XmlElement)node).GetElementsByTagName("returnCode");//获取返回报文的报文头            
                            System.Xml.XmlNodeList returnMsgs = ((System.Xml.XmlElement)node).GetElementsByTagName("returnMessage");//获取返回报文的报文头           
                            if (returnCodes.Count == 1)
                            {
                                ReturnCode = returnCodes[0].InnerText;
                                ReturnMsg = returnMsgs[0].InnerText;
                            }
                        }


                    }
                    catch { }
                    //是否成功
                    if (ReturnCode == "00000000")
                    {
                        // The declaration is sent only after the exact success code. Its own reply
                        // is judged by Flag alone and is not parsed.
                        SxResult sr = new SxSoapClient().Submit_Request("SJJZ.DJ.SWSSWSXZDJB.Commom", strParm);
                        tdoc = new System.Xml.XmlDocument();
                        if (sr.Flag == true)
                        {
                            ShowReceipt();
                        }
                        else
                        {
                            MessageEx.ShowWarnMsg(sr.Value);
                            this.Close();
                        }

                    }
                    else
                    {
                        MessageEx.ShowWarnMsg(sr_qmqr.Value);
                        this.Close();

                    }


                }
                else
                {
                    MessageEx.ShowWarnMsg(sr_qmqr.Value);
                    this.Close();

                }
            }
            else
            {
                // Without the upload step the declaration goes out at once and is judged only by
                // Flag; on failure the reply text is shown and the form closes.
                SxResult sr = new SxSoapClient().Submit_Request("SJJZ.DJ.SWSSWSXZDJB.Commom", strParm);
                System.Xml.XmlDocument tdoc = new System.Xml.XmlDocument();
                if (sr.Flag == true)
                {
                    ShowReceipt();
                }
                else
                {
                    MessageEx.ShowWarnMsg(sr.Value);
                    this.Close();
                }
            }





        }

        /// <summary>the receipt of the registration accepted (with or without attachments)</summary>
        private void ShowReceipt()
        {
            location();
            location1();
            fpSpread1.StopCellEditing();
            // The receipt form gets the three record lists and the type key "Swswdj". This form is
            // closed before the receipt opens as a modal dialog.
            frmSX_Public_HZ fhz = new frmSX_Public_HZ();
            fhz.FirmRegistrationHeaders = this.HeaderRecords;
            fhz.FirmStaffItems = this.PartnerRecords;
            fhz.FirmStaffItemsExtra = this.StaffRecords;
            fhz.ls_lx = "Swswdj";
            this.Close();
            fhz.ShowDialog();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Fills a fixed XML template from the three lists and returns its markup. Header values go
        /// into Grid_Jgxx by child position 0 to 9, so the template's child order must match these
        /// assignments.
        /// </summary>
        public string BuildXmlPayload()
        {
            var xmlDocument = new System.Xml.XmlDocument();
            //加载指定路径的XML文件(报文文件)
            Sys_Comp sys = PublicInfo.Sys_Comp;
            xmlDocument.Load(Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\DRAVORIO_SWSWSDJ.xml"));
            //选择指定节点
            var node = SBBW_XmlOpr.GetNodeByPath(xmlDocument, "taxML/Grid_Jgxx");
          
            node.ChildNodes.Item(0).InnerText = HeaderRecords[0].nsrsbh;
            node.ChildNodes.Item(1).InnerText = HeaderRecords[0].nsrmc;
            node.ChildNodes.Item(2).InnerText = HeaderRecords[0].zzxs ;
            node.ChildNodes.Item(3).InnerText =HeaderRecords[0].fr;
            node.ChildNodes.Item(4).InnerText = HeaderRecords[0].jydz ;
            node.ChildNodes.Item(5).InnerText = HeaderRecords[0].lxr ;
            node.ChildNodes.Item(6).InnerText = HeaderRecords[0].lxdh ;
            node.ChildNodes.Item(7).InnerText = HeaderRecords[0].tbrq;
            node.ChildNodes.Item(8).InnerText = HeaderRecords[0].gdqm ;
            node.ChildNodes.Item(9).InnerText =HeaderRecords[0].qtryqz;
            // Each list section uses its first child as a row template. Record 0 fills it; each
            // later record appends a deep clone of child 0 and overwrites all six fields. With two
            // partners, child 1 holds record 0's text until its fields are set. An empty list
            // leaves the template child exactly as in the file.
            node = SBBW_XmlOpr.GetNodeByPath(xmlDocument, "taxML/Grid_Hhrhgdryxx");
            for (int i = 0; i < PartnerRecords.Count; i++)
            {
                if (i > 0)
                {
                    node.AppendChild(node.ChildNodes.Item(0).Clone());

                }
                node.ChildNodes[i].ChildNodes.Item(0).InnerText = PartnerRecords[i].xm.ToString();
                node.ChildNodes[i].ChildNodes.Item(1).InnerText = PartnerRecords[i].sfzhm.ToString();
                node.ChildNodes[i].ChildNodes.Item(2).InnerText =PartnerRecords[i].zyzgzs.ToString();
                node.ChildNodes[i].ChildNodes.Item(3).InnerText =PartnerRecords[i].zyzgzssj.ToString();
                node.ChildNodes[i].ChildNodes.Item(4).InnerText =PartnerRecords[i].zyzbh.ToString();
                node.ChildNodes[i].ChildNodes.Item(5).InnerText =PartnerRecords[i].hybh.ToString();
            }

            node = SBBW_XmlOpr.GetNodeByPath(xmlDocument, "taxML/Grid_Qtqdzyzgryxx");
            for (int i = 0; i < StaffRecords.Count; i++)
            {
                if (i > 0)
                {
                    node.AppendChild(node.ChildNodes.Item(0).Clone());

                }
                node.ChildNodes[i].ChildNodes.Item(0).InnerText = StaffRecords[i].xm.ToString();
                node.ChildNodes[i].ChildNodes.Item(1).InnerText = StaffRecords[i].sfzhm.ToString();
                node.ChildNodes[i].ChildNodes.Item(2).InnerText = StaffRecords[i].zyzgzs.ToString();
                node.ChildNodes[i].ChildNodes.Item(3).InnerText = StaffRecords[i].zyzgzssj.ToString();
                node.ChildNodes[i].ChildNodes.Item(4).InnerText = StaffRecords[i].zyzbh.ToString();
                node.ChildNodes[i].ChildNodes.Item(5).InnerText = StaffRecords[i].hybh.ToString();
            }



            // The markup is returned uncompressed; button1_Click compresses it before sending.
            return xmlDocument.InnerXml;
        }
    }
}
