/*
 * Fills and checks a registration sheet held in the fpSpread1 grid, using the shared
 * PublicInfo.Sys_Comp record and remote queries sent through SxSoapClient.Submit_Request. Each
 * query text is compressed with SB_CompressStr before it is sent, and the XML reply is searched by
 * tag name. LoadCompanyInfo writes fixed header cells from Sys_Comp and looks up existing records,
 * and Get_bsr_info fills the declarant fields from a request template. The remaining methods
 * renumber rows, map between display labels and codes, and validate number ranges that the user
 * types into the detail rows.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.TaxManagement.ClassLib;
using System;
using System.IO;
using System.Text;
using System.Web;
using System.Windows.Forms;
using System.Xml;

namespace Pelbevio.eTax.TaxManagement.Forms
{
  public partial class TaxAgencyRegistrationForm : Form
  {
    /// <summary>
    /// Every method here reads and writes cells of this grid's ActiveSheet by fixed row and column
    /// indices, so moving rows or columns in the layout means updating those indices here.
    /// </summary>
    private FpSpread fpSpread1;

    /// <summary>
    /// Returns "1" when the first query finds a matching record and shows a warning, and "0" when
    /// that query succeeds with no match. It returns "" when the query fails or when any exception
    /// is swallowed by the empty catch.
    /// </summary>
    private string LoadCompanyInfo()
    {

            string str = "";
            try
            {
                Sys_Comp sysComp = PublicInfo.Sys_Comp;
                this.fpSpread1.ActiveSheet.Cells[2, 1].Text = sysComp.NSRSBH.ToString();
                this.fpSpread1.ActiveSheet.Cells[2, 3].Text = sysComp.NSRMC.ToString();
                this.fpSpread1.ActiveSheet.Cells[3, 3].Text = sysComp.G3_fddbrxm.ToString();
                this.fpSpread1.ActiveSheet.Cells[4, 1].Text = sysComp.ZCDZ.ToString();
                // Row RowCount - 3 is counted from the bottom, so this cell keeps its place if
                // detail rows are added above it.
                this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 3, 3].Text = DateTime.Now.ToString("yyyy-MM-dd");
                // The same DateTimeCellType instance is assigned to both date cells below, so a
                // change to it affects both cells.
                DateTimeCellType dateTimeCellType = new DateTimeCellType();
                dateTimeCellType.TimeDefault = DateTime.Now;
                this.fpSpread1.ActiveSheet.Cells[7, 3].CellType = (ICellType)dateTimeCellType;
                this.fpSpread1.ActiveSheet.Cells[10, 3].CellType = (ICellType)dateTimeCellType;
                StringBuilder stringBuilder1 = new StringBuilder();
                StringBuilder stringBuilder2 = new StringBuilder();

                // Single quotes in the value are doubled so that it stays inside the quoted SQL
                // literal.
                stringBuilder1.Append("select Q.XZDJUUID,Q.XZDJXH,Q.XZDJDABH,Q.SHXYDM,'','','','' from HX_SF.Sf_swsswsxzdjb@zhpt_75 q where q.shxydm = '" + sysComp.NSRSBH.ToString().Replace("'", "''") + "'  ");
                SxResult sxResult1 = new SxSoapClient().Submit_Request("SJJZ.TY.SDJMBACX.Commom", SB_CompressStr.Compress(stringBuilder1.ToString()));
                if (sxResult1.Flag)
                {

                    XmlDocument xmlDocument1 = new XmlDocument();
                    xmlDocument1.XmlResolver = null;
                    xmlDocument1.LoadXml(sxResult1.Value);
                    XmlDocument xmlDocument2 = new XmlDocument()
                    {
                        XmlResolver = null,
                        InnerXml = xmlDocument1.InnerXml
                    };
                    XmlNode nodeByPath1 = SBBW_XmlOpr.GetNodeByPath(xmlDocument2, "tiripPackage/returnState/returnMessage");
                    XmlElement documentElement1 = xmlDocument1.DocumentElement;
                    XmlNodeList elementsByTagName1 = documentElement1.GetElementsByTagName("jmbaGridlb");
                    // Any jmbaGridlb element in the reply counts as an existing record, whatever
                    // its contents.
                    if (elementsByTagName1.Count > 0)
                    {

                        str = "1";
                        MessageEx.ShowWarnMsg("系统提示：\r\n该税务师事务所已经存在，不予受理！");

                    }
                    else
                        str = "0";
                }
                // This second lookup runs regardless of the result of the first. Its reply decides
                // the text shown in cell [3,1].
                stringBuilder2.Append("select Q.ZCXS,'','','','','','','' from HX_DJ.DJ_NSRXX_KZ Q where Q.DJXH = '" + sysComp.FxDjxh.ToString().Replace("'", "''") + "' ");

                SxResult sxResult2 = new SxSoapClient().Submit_Request("SJJZ.TY.SDJMBACX.Commom", SB_CompressStr.Compress(stringBuilder2.ToString()));
                if (sxResult2.Flag)
                {

                    XmlDocument xmlDocument1_2 = new XmlDocument();
                    xmlDocument1_2.XmlResolver = null;
                    xmlDocument1_2.LoadXml(sxResult2.Value);
                    XmlDocument xmlDocument2_2 = new XmlDocument()
                    {
                        XmlResolver = null,
                        InnerXml = xmlDocument1_2.InnerXml
                    };
                    XmlNode nodeByPath1 = SBBW_XmlOpr.GetNodeByPath(xmlDocument2_2, "tiripPackage/returnState/returnMessage");
                    XmlElement documentElement1_2 = xmlDocument1_2.DocumentElement;
                    XmlNodeList elementsByTagName1_2 = documentElement1_2.GetElementsByTagName("jmbaGridlb");
                    if (elementsByTagName1_2.Count > 0)
                    {

                        foreach (XmlNode xmlNode1_2 in elementsByTagName1_2)
                        {

                            XmlNodeList elementsByTagName2_2 = ((XmlElement)xmlNode1_2).GetElementsByTagName("aa");
                            if (elementsByTagName2_2.Count == 1)
                            {
                                // The Tag keeps the raw code returned by the query, and Text shows
                                // the matching label. Any code other than "0" or "1" blanks both.
                                // If several jmbaGridlb nodes are returned, the last one that has
                                // exactly one "aa" element wins.
                                this.fpSpread1.ActiveSheet.Cells[3, 1].Tag = elementsByTagName2_2[0].InnerText;
                                if (elementsByTagName2_2[0].InnerText == "0")
                                {
                                    this.fpSpread1.ActiveSheet.Cells[3, 1].Text = "个人经营";
                                }
                                else if (elementsByTagName2_2[0].InnerText == "1")
                                {
                                    this.fpSpread1.ActiveSheet.Cells[3, 1].Text = "家庭经营";
                                }
                                else
                                {
                                    this.fpSpread1.ActiveSheet.Cells[3, 1].Text = "";
                                    this.fpSpread1.ActiveSheet.Cells[3, 1].Tag = "";
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Only a failed request clears the cell. A successful reply with no rows
                    // leaves cell [3,1] as it was.
                    this.fpSpread1.ActiveSheet.Cells[3, 1].Text = "";
                    this.fpSpread1.ActiveSheet.Cells[3, 1].Tag = "";
                }
            }
            catch
            {
            }
            return str;
    }

    /// <summary>
    /// Sends the request template with G3_djxh inserted, then copies bsrxm, bsrsfzjhm and
    /// bsrsfzjzlDm from each bgcxDJSwdjbxxVO node into the declarant fields. A later node
    /// overwrites the values from an earlier one.
    /// </summary>
    private void Get_bsr_info()
    {
      string strRet = "";
      string msg = "";
      try
      {
                XmlDocument cls_gdzc_remto_RqXml = new XmlDocument();
                cls_gdzc_remto_RqXml.XmlResolver = null;
                // The template is read from disk relative to the startup path, so the call fails
                // into the catch below if the file is missing.
                cls_gdzc_remto_RqXml.Load(Path.Combine(Application.StartupPath, "TaxManagement\\SBMB\\SSSX_BGDJ_CSH_Request.xml"));
                XmlNode nodeByPath = SBBW_XmlOpr.GetNodeByPath(cls_gdzc_remto_RqXml, "taxML");
                // The value is written into the first child of taxML, so the template must keep
                // that element first.
                nodeByPath.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh.ToString();

        string Request = cls_gdzc_remto_RqXml.InnerXml;
                SxResult sxResult = new SxSoapClient().Submit_Request("SJJZ.DJ.BGXMMCX.Commom", SB_CompressStr.Compress(Request));
            if (sxResult.Flag)
        {
          // The same XmlDocument is reused and replaced with the reply, so the request content is
          // no longer available after this line.
          cls_gdzc_remto_RqXml.LoadXml(sxResult.Value);
          XmlElement documentElement = cls_gdzc_remto_RqXml.DocumentElement;
          XmlNodeList elementsByTagName1 = documentElement.GetElementsByTagName("bgcxDJSwdjbxxVO");
          foreach (XmlNode xmlNode in elementsByTagName1)
          {
            XmlNodeList elementsByTagName2 = ((XmlElement) xmlNode).GetElementsByTagName("bsrxm");
            XmlNodeList elementsByTagName3 = ((XmlElement) xmlNode).GetElementsByTagName("bsrsfzjzlDm");
            XmlNodeList elementsByTagName4 = ((XmlElement) xmlNode).GetElementsByTagName("bsrsfzjhm");
            if (elementsByTagName2.Count == 1)
            {
              // Each field has its own try, so a missing tag blanks only that field, because
              // indexing an empty node list throws.
              try
              {
                this.declarantName = elementsByTagName2[0].InnerText.ToString();
              }
              catch
              {
                this.declarantName = "";
              }
              try
              {
                this.declarantIdNumber = elementsByTagName4[0].InnerText;
              }
              catch
              {
                this.declarantIdNumber = "";
              }
              try
              {
                this.declarantIdType = elementsByTagName3[0].InnerText;
              }
              catch
              {
                this.declarantIdType = "";
              }
            }
            else
            {
              // Unlike the two fields cleared here, declarantName is left unchanged when the node
              // does not have exactly one bsrxm.
              this.declarantIdNumber = "";
              this.declarantIdType = "";
            }


           }
        }
        else
        {
          this.declarantIdNumber = "";
          this.declarantIdType = "";
          MessageEx.ShowWarnMsg(sxResult.Value);
          
          strRet = sxResult.Value;
        }
      }
      catch
      {
        this.declarantIdNumber = "";
        this.declarantIdType = "";
        MessageEx.ShowWarnMsg(msg);
      }
    }

    /// <summary>
    /// Writes sequence numbers 1, 2, 3 … into column 0 from row cj_count + 2 to the last row. For
    /// example, with cj_count 5 and RowCount 10, rows 7, 8 and 9 get 1, 2 and 3. It relies on
    /// location() being called first.
    /// </summary>
    private void Clear()
    {
      int serialNo = 0;
      this.location();
      for (int index = this.cj_count + 2; index <= this.fpSpread1.ActiveSheet.RowCount - 1; ++index)
      {
        ++serialNo;
        this.fpSpread1.ActiveSheet.Cells[index, 0].Text = serialNo.ToString();
      }
    }

    /// <summary>
    /// No action is taken on edit changes; range checks run from fpSpread1_Change instead.
    /// </summary>
    private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
    {
    }

        /// <summary>
        /// Maps a display label to its code. Any text not listed, including null, gives "". The
        /// first two codes are one digit long and the rest are two digits long.
        /// </summary>
        private static string TextToCodeinfo(string Text)
        {
            switch (Text)
            {
                case "空白票":
                    return "1";
                case "存根联":
                    return "2";
                case "该换版":
                    return "01";
                case "次版":
                    return "02";
                case "次票":
                    return "03";
                case "空白发票到期缴销":
                    return "06";
                case "变更、注销登记":
                    return "08";
                case "取消一般纳税人资格":
                    return "09";
                case "没收发票":
                    return "10";
                case "流失空白发票缴销":
                    return "11";
                case "关、停、并、转、吊":
                    return "15";
                case "外省、自治区、直辖市来本辖区从事临时经营活动的单位个人发票缴销":
                    return "16";
                case "其他":
                    return "99";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Maps the codes "0610" to "0614" to a unit label. Null or any other code gives "".
        /// </summary>
        private static string CodeToTextinfo(string Text)
        {
            string str = Text;
            if (str != null)
            {
                if (str == "0610")
                    return "份";
                if (str == "0611")
                    return "组";
                if (str == "0612")
                    return "本";
                if (str == "0613")
                    return "箱";
                if (str == "0614")
                    return "卷";
            }
            return "";
        }

        private void fpSpread1_Change(object sender, ChangeEventArgs e)
    {
      // Only detail rows from 4 to RowCount - 7 are checked, and only when the count (column 6) or
      // the start number (column 7) changes. The returned flag is discarded here.
      if (e.Row >= 4 && e.Row <= this.fpSpread1.ActiveSheet.RowCount - 7 && (e.Column == 6 || e.Column == 7))
        this.ValidateNumberRange(e.Row, e.Column);
    }

    /// <summary>
    /// Returns "1" after writing the end number into column 8, or "0" after showing a warning. On
    /// failure, column 8 keeps its previous text.
    /// </summary>
    public string ValidateNumberRange(int row, int column)
    {
      string failResult = "0";
      decimal copies = TS_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[row, 6].Text);
      // A count that is empty or that parses to zero or less is rejected before any range
      // arithmetic is done.
      if (copies <= new decimal(0))
      {
        MessageEx.ShowWarnMsg("份数不能为空或小于等于0，请重新填写！");
        return failResult;
      }
      string startNumber = this.fpSpread1.ActiveSheet.Cells[row, 7].Text;
      string rangeStart = this.fpSpread1.ActiveSheet.Cells[row, 9].Text;
      string rangeEnd = this.fpSpread1.ActiveSheet.Cells[row, 10].Text;
      // Column 9 holds the lowest allowed number and column 10 the highest. Both are compared as
      // decimals, not as strings.
      if (TS_DataConvert.GetDecimalFromCellText(startNumber) < TS_DataConvert.GetDecimalFromCellText(rangeStart))
      {
        MessageEx.ShowWarnMsg("起始号码填写有误，请重新填写！");
        return failResult;
      }
      int startWidth = startNumber.Length;
      // The end number is start + count - 1. For example, a start of 123 with a count of 10 gives
      // 132.
      string endNumber = (TS_DataConvert.GetDecimalFromCellText(startNumber) + copies - new decimal(1)).ToString();
      decimal endValue = TS_DataConvert.GetDecimalFromCellText(endNumber);
      if (endValue > TS_DataConvert.GetDecimalFromCellText(rangeEnd))
      {
        MessageEx.ShowWarnMsg("填写份数或者起始号有误，请重新填写！");
        return failResult;
      }
      // The end number is padded back to the width of the start text so that leading zeros are
      // kept. For example, "00123" with a count of 10 gives "132", which is 2 characters short, so
      // it becomes "00132". A gap above 10 is not padded. A negative gap, such as start "99" with
      // count 5 giving "103", is also written unpadded.
      int missingZeros = startWidth - endNumber.Length;
      string passResult = "1";
      if (missingZeros != 0)
      {
        if (missingZeros == 1)
          endNumber = "0" + endNumber;
        else if (missingZeros == 2)
          endNumber = "00" + endNumber;
        else if (missingZeros == 3)
          endNumber = "000" + endNumber;
        else if (missingZeros == 4)
          endNumber = "0000" + endNumber;
        else if (missingZeros == 5)
          endNumber = "00000" + endNumber;
        else if (missingZeros == 6)
          endNumber = "000000" + endNumber;
        else if (missingZeros == 7)
          endNumber = "0000000" + endNumber;
        else if (missingZeros == 8)
          endNumber = "00000000" + endNumber;
        else if (missingZeros == 9)
          endNumber = "000000000" + endNumber;
        else if (missingZeros == 10)
          endNumber = "0000000000" + endNumber;
        this.fpSpread1.ActiveSheet.Cells[row, 8].Text = endNumber;
      }
      else
        this.fpSpread1.ActiveSheet.Cells[row, 8].Text = endNumber;
      return passResult;
    }
  }
}
