/*
 * Lists pending customs payment entries in a grid, lets the user tick some, and either uploads the
 * ticked ones in a SOAP request or rewrites their stored status. The load handler, also run when
 * checkBox1 toggles, fills dgvBXX from OD_HG_WSDKQD records whose ZT is 1, but only if a report
 * header with code 9910 exists for the current month. Upload builds an XML list from the ticked
 * rows, gzips and Base64-encodes it, fills a SOAP template and posts it; on a success flag it
 * rewrites every grid row under that header's BXH, ticked rows with ZT "0" and the rest with "1".
 * Delete performs a similar rewrite without posting, then reloads the grid. Both paths read the
 * selection straight from the Column8 cells.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using System.Xml;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;

using System.IO;
using Ionic.Zlib;
namespace Pelbevio.eTax.OnlineDeclare.Forms.Declaration
{
public partial class frmOD_HG_HGSCXZ : Form
{
    public frmOD_HG_HGSCXZ()
    {
        // InitializeComponent hooks both the form's Load event and checkBox1's CheckedChanged to
        // frmOD_JK_JKMXXX_Load, so toggling the checkbox rebuilds the grid.
        InitializeComponent();

    }
    private string _listStr;
    public string listStr
    {
        get { return _listStr; }
        set { _listStr = value; }
    }

    private string _xmlSfxyxx;
    public string XmlSfxyxx
    {
        get { return _xmlSfxyxx; }
        set { _xmlSfxyxx = value; }
    }
    private string _xmlYhmc;
    public string XmlYhmc
    {
        get { return _xmlYhmc; }
        set { _xmlYhmc = value; }
    }
    /// <summary>
    /// Clears the grid before filling it, so repeated calls from the checkbox event do not stack
    /// rows.
    /// </summary>
    private void frmOD_JK_JKMXXX_Load(object sender, EventArgs e)
    {
        string month = OD_SB_Date.MonthString;
        dgvBXX.Rows.Clear();
        // Checked: only records matching the current company's NSRSBH and DJXH; unchecked: every
        // ZT 1 record in the store.
        if (checkBox1.Checked == true)
        {
            // Nothing is shown unless a header record for report code 9910 and the current month
            // exists; its content is not otherwise used here.
            var result = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 9910, month);
            if (result != null)
            {
                string NSRSBH = PublicInfo.Sys_Comp.NSRSBH.ToString();
                string DJXH = PublicInfo.Sys_Comp.FxDjxh.ToString();
                // Single quotes in the identifiers are doubled before being placed into the filter
                // literal, so a quote inside an identifier becomes two quotes.
                var models = BLLInstance.CreateOD_HG_WSDKQD().GetModelList("ZT= 1 and NSRSBH='" + NSRSBH.Replace("'", "''") + "'" + " and DJXH='" + DJXH.Replace("'", "''") + "'");
                // i is the displayed sequence number, 1-based and counting only rows actually
                // added, so it has no gaps even if a record fails the ZT test.
                int i = 1;
                for (int r = 0; r < models.Count; r++)
                {
                    if (models[r].ZT.ToString() == "1")
                    {
                        int RowIndex = dgvBXX.Rows.Add();
                        dgvBXX.Rows[RowIndex].Cells[0].Value = i.ToString();
                        i++;
                        dgvBXX.Rows[RowIndex].Cells[1].Value = models[r].JKSHM.ToString();
                        dgvBXX.Rows[RowIndex].Cells[2].Value = models[r].KADM.ToString();
                        dgvBXX.Rows[RowIndex].Cells[3].Value = models[r].KAMC.ToString();
                        // The date cell keeps the first 10 characters of the converted DateTime's
                        // text, which is the date part when the current culture prints dates in a
                        // 10-character form; text shorter than 10 characters makes Substring
                        // throw.
                        dgvBXX.Rows[RowIndex].Cells[4].Value = OD_DataConvert.GetDatetimeFromCellText2((models[r].TFRQ).ToString()).ToString().Substring(0, 10);
                        dgvBXX.Rows[RowIndex].Cells[5].Value = models[r].SKJE.ToString();
                        dgvBXX.Rows[RowIndex].Cells[6].Value = models[r].BZ.ToString();
                    }

                }
            }
        }
        else
        {
            var result = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 9910, month);
            if (result != null)
            {
                // Same row layout as the branch above, but without the taxpayer filter.
                var models = BLLInstance.CreateOD_HG_WSDKQD().GetModelList("ZT= 1");
                int i = 1;
                for (int r = 0; r < models.Count; r++)
                {
                    if (models[r].ZT.ToString()=="1")
                    {
                        int RowIndex = dgvBXX.Rows.Add();
                        dgvBXX.Rows[RowIndex].Cells[0].Value = i.ToString();
                        i++;
                        dgvBXX.Rows[RowIndex].Cells[1].Value = models[r].JKSHM.ToString();
                        dgvBXX.Rows[RowIndex].Cells[2].Value = models[r].KADM.ToString();
                        dgvBXX.Rows[RowIndex].Cells[3].Value = models[r].KAMC.ToString();
                        dgvBXX.Rows[RowIndex].Cells[4].Value = OD_DataConvert.GetDatetimeFromCellText2((models[r].TFRQ).ToString()).ToString().Substring(0, 10);
                        dgvBXX.Rows[RowIndex].Cells[5].Value = models[r].SKJE.ToString();
                        dgvBXX.Rows[RowIndex].Cells[6].Value = models[r].BZ.ToString();
                    }

                }
            }
        }
       
    }

    /// <summary>
    /// Uploads the ticked rows and, if the service reports success, records which rows were sent.
    /// </summary>
    private void tsbSearch_Click(object sender, EventArgs e)
    {
        // An empty grid stops here, before any template or network work.
        if (dgvBXX.RowCount == 0)
        {
            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("请先保存海关完税凭证抵扣清单！");
            return;
        }
        XmlDocument doc = new XmlDocument();
        List<JDataBody> lsbData=new List<JDataBody>();
        // doc is replaced by the packed list; later the same variable is reused to parse the
        // response.
        doc = Packhgwspzqd();
        XmlDocument docTemp = new XmlDocument();
        
            // The SOAP template is loaded outside the try block, so a missing file or bad XML here
            // is not turned into the error message below.
            docTemp.Load(System.IO.Path.Combine(Application.StartupPath, "HG\\HGMB\\hgsc.xml"));
            
            // Each inN element's first child receives one argument; the paths rely on the
            // template's soap and ns1 prefixes.
            XmlNode in0 = XmlOpr.GetNodeByPath(docTemp, "soap:Envelope/soap:Body/ns1:hgService/ns1:in0");
            XmlNode in1 = XmlOpr.GetNodeByPath(docTemp, "soap:Envelope/soap:Body/ns1:hgService/ns1:in1");
            XmlNode in2 = XmlOpr.GetNodeByPath(docTemp, "soap:Envelope/soap:Body/ns1:hgService/ns1:in2");
            XmlNode in3 = XmlOpr.GetNodeByPath(docTemp, "soap:Envelope/soap:Body/ns1:hgService/ns1:in3");
            XmlNode in4 = XmlOpr.GetNodeByPath(docTemp, "soap:Envelope/soap:Body/ns1:hgService/ns1:in4");
            XmlNode in5 = XmlOpr.GetNodeByPath(docTemp, "soap:Envelope/soap:Body/ns1:hgService/ns1:in5");
            // This period comes from the system clock, whereas the packed list uses
            // OD_SB_Date.MonthDate, so the two can differ.
            string yyyyMM = System.DateTime.Now.ToString("yyyyMM").ToString();
            // Round-trips the XML through GB2312 bytes, so characters outside that code page come
            // back as replacement characters before compression and before getArrayLst sees the
            // text.
            var tempxml1 = System.Text.Encoding.GetEncoding("GB2312").GetString(System.Text.Encoding.GetEncoding("GB2312").GetBytes(doc.InnerXml.ToCharArray()));
            var tempxml = Compress(tempxml1);
            // Only items 1, 3 and 4 of the returned list are used below; the uncompressed text is
            // passed here while the compressed text goes into in3.
            lsbData = new OD_SB_Declare().getArrayLst("1", PublicInfo.Sys_Comp.NSRSBH, tempxml1, "name", "");
            // in0 is fixed to "0"; in3 carries the gzip+Base64 payload built above.
            in0.ChildNodes.Item(0).InnerText = "0";
            in1.ChildNodes.Item(0).InnerText = lsbData[1].Value;
            in2.ChildNodes.Item(0).InnerText = yyyyMM;
            in3.ChildNodes.Item(0).InnerText = tempxml;
            in4.ChildNodes.Item(0).InnerText = lsbData[3].Value;
            in5.ChildNodes.Item(0).InnerText = lsbData[4].Value;
			
        JResult response;
        try
        {
        
        // Any exception from here on, including a Base64 or XML error in the response, ends in the
        // generic error message and a return without setting DialogResult.
        response = new FxSoap().PostDataHG(docTemp.InnerXml);
        if (response.Flag == EnumJFlag.OK)
        {

            doc.LoadXml(response.Value);
            XmlNode out0 = XmlOpr.GetNodeByPath(doc, "soap:Envelope/soap:Body/ns1:hgServiceResponse/ns1:out");
            // The out element holds a gzip+Base64 payload; UnCompress reverses Compress, giving
            // the inner result XML.
            string rzs = UnCompress(out0.InnerText);
            doc.LoadXml(rzs);

            // The first child of the root's first child is read as the status flag; "0" takes the
            // success branch.
            XmlNode flag = doc.DocumentElement.FirstChild.ChildNodes.Item(0);
            if (flag.InnerText == "0")
            {
                #region 此处进行便签管理
                MessageEx.ShowOkMsg("数据传送完成。请及时查询数据是否被税局接收。未被接收的数据不能抵扣。！");
                string month = OD_SB_Date.MonthString;
                // The save needs the header's BXH; if no header exists yet one is added and then
                // read back to obtain it.
                var result = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 9910, month);
                if (result == null)
                {
                    result = new OD_BB_BSY()
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = 9910,
                        SSSQ = month,
                        LRSJ = DateTime.Now,
                        JZSJ = string.Empty,
                        QSSJ = string.Empty
                    }; BLLInstance.CreateOD_BB_BSY().Add(result);

                    result = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 9910, month);
                }
                if (result != null)
                {
                    var models = new List<OD_HG_WSDKQD>();
                    // Every row is saved, ticked or not: ticked rows get ZT "0" so the ZT 1 query
                    // in the load handler no longer lists them, unticked rows keep ZT "1". LC is
                    // the zero-based grid index, so the first row has LC 0 while its displayed
                    // number is 1.
                    for (int j = 0; j < dgvBXX.RowCount; j++)
                    {
                        // EditedFormattedValue includes an uncommitted tick in the cell being
                        // edited, so a box just clicked counts without leaving the cell.
                        if ((bool)dgvBXX.Rows[j].Cells[Column8.Name].EditedFormattedValue == true)
                        {
                            var lm = new OD_HG_WSDKQD()
                            {
                                BXH = result.BXH,
                                LC = j,
                                JKSHM = dgvBXX.Rows[j].Cells[1].Value.ToString(),
                                KADM = dgvBXX.Rows[j].Cells[2].Value.ToString(),
                                KAMC = dgvBXX.Rows[j].Cells[3].Value.ToString(),
                                TFRQ = OD_DataConvert.GetDatetimeFromCellText(OD_DataConvert.GetDatetimeFromCellText2(dgvBXX.Rows[j].Cells[4].Value.ToString()).ToString().Substring(0, 10)),
                                SKJE = OD_DataConvert.GetDecimalFromCellText(dgvBXX.Rows[j].Cells[5].Value.ToString()),
                                BZ = dgvBXX.Rows[j].Cells[6].Value.ToString(),
                                ZT = "0",
                                NSRSBH = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                                DJXH = PublicInfo.Sys_Comp.FxDjxh.ToString()
                            };
                            models.Add(lm);
                        }
                        else
                        {
                            var lm = new OD_HG_WSDKQD()
                            {
                                BXH = result.BXH,
                                LC = j,
                                JKSHM = dgvBXX.Rows[j].Cells[1].Value.ToString(),
                                KADM = dgvBXX.Rows[j].Cells[2].Value.ToString(),
                                KAMC = dgvBXX.Rows[j].Cells[3].Value.ToString(),
                                TFRQ = OD_DataConvert.GetDatetimeFromCellText(OD_DataConvert.GetDatetimeFromCellText2(dgvBXX.Rows[j].Cells[4].Value.ToString()).ToString().Substring(0, 10)),
                                SKJE = OD_DataConvert.GetDecimalFromCellText(dgvBXX.Rows[j].Cells[5].Value.ToString()),
                                BZ = dgvBXX.Rows[j].Cells[6].Value.ToString(),
                                ZT = "1",
                                NSRSBH = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                                DJXH = PublicInfo.Sys_Comp.FxDjxh.ToString()
                            };
                            models.Add(lm);
                        }
                    }
                    // Receives the full row list for this BXH in one call.
                    BLLInstance.CreateOD_HG_WSDKQD().DeleteAddTran(result.BXH, models);
                }
                #endregion
            }
            else
            {
                // A non-zero flag shows this message but does not return, so execution continues
                // to the DialogResult line below.
                MessageEx.ShowErrorMsg("上传失败！");
            }
        }
        else
        {
            // The numeric flag and response text are logged before the message; the form stays
            // open.
            Log.Error("Http4J", new Exception(((int)response.Flag).ToString() + response.Value));
            MessageEx.ShowErrorMsg("网络传输错误！");
            return;
        }
        }
        catch
        {
            MessageEx.ShowErrorMsg("上传出错！");
            return;
        }
        // Reached after an OK transport response, whichever flag the service returned; on a
        // modally shown form this closes it with OK.
        this.DialogResult = DialogResult.OK;
       



    }

    /// <summary>
    /// Fills the HGWS.xml list template with header data and one Records child per ticked row, and
    /// returns the document for upload.
    /// </summary>
    private XmlDocument Packhgwspzqd()
    {
        
            XmlDocument doc = new XmlDocument();

            doc.Load(System.IO.Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMB\\HG\\HGWS.xml"));
            // Month is left-padded, so month 3 becomes "03" and yyyyMM always has six digits.
            string yyyyMM = OD_SB_Date.MonthDate.Year.ToString() + OD_SB_Date.MonthDate.Month.ToString().PadLeft(2, '0');
            // SAVEKEY is "HGWSPZ" + yyyyMM + "_" + taxpayer number + "_CRC.XML".
            string SAVEKEY = "HGWSPZ" + yyyyMM + "_" + PublicInfo.Sys_Comp.NSRSBH.ToString() + "_CRC.XML";
            string param_NSRSBH = PublicInfo.Sys_Comp.NSRSBH.ToString();
            string param_NSRMC = PublicInfo.Sys_Comp.NSRMC.ToString();
            string strNowDate = System.DateTime.Now.ToString("yyyy-MM-dd");
            int totalqd = 0;
            // totalqd counts ticked rows; it goes into the header and sizes the record list.
            for (int i = 0; i < dgvBXX.RowCount; i++)
            {
                if ((bool)dgvBXX.Rows[i].Cells[Column8.Name].EditedFormattedValue == true)
                {
                    totalqd += 1;
                }
            }

            // Attributes are written by position, so these indexes depend on attribute order in
            // the template; on the first child, index 4 keeps the template's value.
            XmlNode root = doc.GetElementsByTagName("SCHEMA").Item(0);
            root.Attributes[2].InnerText = yyyyMM;
            root.Attributes[3].InnerText = SAVEKEY;
            root.ChildNodes[0].Attributes[0].InnerText = param_NSRSBH;
            root.ChildNodes[0].Attributes[1].InnerText = param_NSRMC;
            root.ChildNodes[0].Attributes[2].InnerText = strNowDate;
            root.ChildNodes[0].Attributes[3].InnerText = totalqd .ToString();
            root.ChildNodes[0].Attributes[5].InnerText = param_NSRSBH;
            root.ChildNodes[0].Attributes[6].InnerText = param_NSRMC;



          
            // If the template's Records element holds one child, it is cloned totalqd-1 times: 3
            // ticked rows give 2 clones and 3 children. With no ticked rows nothing is cloned or
            // filled and the template child is returned as loaded.
            for (int k = 0; k < totalqd - 1; k++)
            {
                this.CloneNode(doc.GetElementsByTagName("Records").Item(0));
            }
        

            int n = 0;
      
            // n advances only on ticked rows, so the k-th ticked row fills the k-th record child
            // regardless of unticked rows between them.
            for (int j =0 ; j <dgvBXX.RowCount ; j++)
            {
                if ((bool)dgvBXX.Rows[j].Cells[Column8.Name].EditedFormattedValue == true)
                {
                    // Attribute index mapping: 0 from Column2, 4 from Column3, 3 from Column4, 1
                    // the date from Column5, 2 from Column6, 5 from Column7.
                    doc.GetElementsByTagName("Records")[0].ChildNodes[n].Attributes[0].InnerText = dgvBXX.Rows[j].Cells[1].Value.ToString();
                    doc.GetElementsByTagName("Records")[0].ChildNodes[n].Attributes[4].InnerText = dgvBXX.Rows[j].Cells[2].Value.ToString();
                    doc.GetElementsByTagName("Records")[0].ChildNodes[n].Attributes[3].InnerText = dgvBXX.Rows[j].Cells[3].Value.ToString();
                    doc.GetElementsByTagName("Records")[0].ChildNodes[n].Attributes[1].InnerText = OD_DataConvert.GetDatetimeFromCellText2(dgvBXX.Rows[j].Cells[4].Value.ToString()).ToString().Substring(0, 10);
                    doc.GetElementsByTagName("Records")[0].ChildNodes[n].Attributes[2].InnerText = dgvBXX.Rows[j].Cells[5].Value.ToString();
                    doc.GetElementsByTagName("Records")[0].ChildNodes[n].Attributes[5].InnerText = dgvBXX.Rows[j].Cells[6].Value.ToString();
                    n++;
                }
       
            }

            return doc;
           
        
       
    }

    /// <summary>
    /// Uses the button's Checked state as a toggle: the first click ticks all rows, the next
    /// unticks them.
    /// </summary>
    private void tsbSelAll_Click(object sender, EventArgs e)
    {
        tsbSelAll.Checked = !tsbSelAll.Checked;
        // Commits any pending edit first, so a cell still in edit mode does not keep its editor
        // value over the one set below.
        dgvBXX.EndEdit();
    
        dgvBXX.Update();

        for (int i = 0; i < dgvBXX.Rows.Count; i++)
        {
            // Read-only checkbox cells keep their current value.
            if (!dgvBXX.Rows[i].Cells[Column8.Name].ReadOnly)
            {
                dgvBXX.Rows[i].Cells[Column8.Name].Value = tsbSelAll.Checked;
            }
        }

        // Reassigning DataSource and refreshing the edit control make the new values visible,
        // including in the current cell.
        dgvBXX.DataSource = dgvBXX.DataSource;

        dgvBXX.RefreshEdit();
        dgvBXX.Refresh();
    }

    private void tsbCancel_Click(object sender, EventArgs e)
    {
        // Closes the form when shown as a dialog; nothing is saved.
        this.DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// 压缩数据
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    static string Compress(string value)
    {
        //将字符转为utf-8比特数组，然后转为字符串
        byte[] b = Encoding.GetEncoding("utf-8").GetBytes(value);
        // Produces Base64 text of gzip-compressed UTF-8 bytes; UnCompress reverses it.
        byte[] compressed = null;
        using (MemoryStream ms = new MemoryStream())
        {
            using (GZipStream gzip = new GZipStream(ms, CompressionMode.Compress))
            {
                gzip.Write(b, 0, b.Length);
                gzip.Flush();
            }
            // ToArray is called only after the GZipStream is disposed, so the gzip trailer has
            // been written; ToArray still works on a MemoryStream closed with it.
            compressed = ms.ToArray();
        }
        return Convert.ToBase64String(compressed);
    }
    /// <summary>
    /// 解压数据
    /// </summary>
    /// <returns></returns>
    public static string UnCompress(string value)
    {
        // Throws FormatException on non-Base64 input; the caller's catch turns that into its error
        // message.
        byte[] b = Convert.FromBase64String(value);
        byte[] compressed = null;
        using (MemoryStream ms = new MemoryStream())
        {
            using (MemoryStream vms = new MemoryStream(b))
            {
                using (GZipStream gzip = new GZipStream(vms, CompressionMode.Decompress))
                {
                    // The whole decompressed output is buffered in memory before UTF-8 decoding.
                    gzip.CopyTo(ms);
                    compressed = ms.ToArray();
                }
            }

        }
        return Encoding.GetEncoding("utf-8").GetString(compressed);
    }

    private void CloneNode(XmlNode subxmlnode)
    {
        // Appends a deep copy of the node's first child, so the copy carries the template's
        // attributes for later overwriting; a node with no children fails here.
        subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));


    }

    //删除按钮操作
    private void tsbDeleteLine_Click(object sender, EventArgs e)
    {
        // Rewrites stored status for every grid row, then reloads the grid from the store; nothing
        // is sent over the network.
        string month = OD_SB_Date.MonthString;
        var result = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 9910, month);
        // Same create-then-reread of the 9910 header as in the upload path.
        if (result == null)
        {
            result = new OD_BB_BSY()
            {
                NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                BDH = 9910,
                SSSQ = month,
                LRSJ = DateTime.Now,
                JZSJ = string.Empty,
                QSSJ = string.Empty
            }; BLLInstance.CreateOD_BB_BSY().Add(result);

            result = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 9910, month);
        }
        if (result != null)
        {
            
                var models = new List<OD_HG_WSDKQD>();
                for (int j = 0; j < dgvBXX.RowCount; j++)
                {
                    if ((bool)dgvBXX.Rows[j].Cells[Column8.Name].EditedFormattedValue == true)
                    {
                        // Ticked rows set only row fields and ZT "0"; unticked rows also set
                        // NSRSBH and DJXH, which the filtered load query matches on.
                        var lm = new OD_HG_WSDKQD()
                        {
                            BXH = result.BXH,
                            LC = j,
                            JKSHM = dgvBXX.Rows[j].Cells[1].Value.ToString(),
                            KADM = dgvBXX.Rows[j].Cells[2].Value.ToString(),
                            KAMC = dgvBXX.Rows[j].Cells[3].Value.ToString(),
                            TFRQ = OD_DataConvert.GetDatetimeFromCellText(OD_DataConvert.GetDatetimeFromCellText2(dgvBXX.Rows[j].Cells[4].Value.ToString()).ToString().Substring(0, 10)),
                            SKJE = OD_DataConvert.GetDecimalFromCellText(dgvBXX.Rows[j].Cells[5].Value.ToString()),
                            BZ = dgvBXX.Rows[j].Cells[6].Value.ToString(),
                            ZT = "0"
                        };
                        models.Add(lm);
                    }
                    else
                    {
                        var lm = new OD_HG_WSDKQD()
                        {
                            BXH = result.BXH,
                            LC = j,
                            JKSHM = dgvBXX.Rows[j].Cells[1].Value.ToString(),
                            KADM = dgvBXX.Rows[j].Cells[2].Value.ToString(),
                            KAMC = dgvBXX.Rows[j].Cells[3].Value.ToString(),
                            TFRQ = OD_DataConvert.GetDatetimeFromCellText(OD_DataConvert.GetDatetimeFromCellText2(dgvBXX.Rows[j].Cells[4].Value.ToString()).ToString().Substring(0, 10)),
                            SKJE = OD_DataConvert.GetDecimalFromCellText(dgvBXX.Rows[j].Cells[5].Value.ToString()),
                            BZ = dgvBXX.Rows[j].Cells[6].Value.ToString(),
                            ZT = "1",
                            NSRSBH = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                            DJXH = PublicInfo.Sys_Comp.FxDjxh.ToString()
                        };
                        models.Add(lm);
                    }
                }
                // Both status groups go through DeleteAddTranzt before the rebuilt list is written
                // under BXH.
                BLLInstance.CreateOD_HG_WSDKQD().DeleteAddTranzt(1);
                BLLInstance.CreateOD_HG_WSDKQD().DeleteAddTranzt(0);
                BLLInstance.CreateOD_HG_WSDKQD().DeleteAddTran(result.BXH, models);
            
        }
        dgvBXX.Rows.Clear();
        month = OD_SB_Date.MonthString;
        // The reload uses the unfiltered ZT 1 query regardless of checkBox1, numbering rows from 1
        // as the load handler does.
        result = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 9910, month);
        if (result != null)
        {
            var models = BLLInstance.CreateOD_HG_WSDKQD().GetModelList("ZT= 1");
            int i = 1;
            for (int r = 0; r < models.Count; r++)
            {
                if (models[r].ZT.ToString() == "1")
                {
                    int RowIndex = dgvBXX.Rows.Add();
                    dgvBXX.Rows[RowIndex].Cells[0].Value = i.ToString();
                    i++;
                    dgvBXX.Rows[RowIndex].Cells[1].Value = models[r].JKSHM.ToString();
                    dgvBXX.Rows[RowIndex].Cells[2].Value = models[r].KADM.ToString();
                    dgvBXX.Rows[RowIndex].Cells[3].Value = models[r].KAMC.ToString();
                    dgvBXX.Rows[RowIndex].Cells[4].Value = OD_DataConvert.GetDatetimeFromCellText2((models[r].TFRQ).ToString()).ToString().Substring(0, 10);
                    dgvBXX.Rows[RowIndex].Cells[5].Value = models[r].SKJE.ToString();
                    dgvBXX.Rows[RowIndex].Cells[6].Value = models[r].BZ.ToString();
                }

            }
        }
    }

    /// <summary>
    /// Wired to the toolbar's ItemClicked event; each button's own Click handler carries the
    /// actions.
    /// </summary>
    private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {

    }
}
}
