/*
 * Fills the invoice-cancellation form from a remote tax service: company details, the tax
 * handler's details and the list of invoices still held. InitializeForm first calls Get_bsr_info,
 * which sets the handlerName, handlerIdNumber and handlerIdType fields that the header cells are
 * then filled from. It then loads an XML request template, puts a registration number into it,
 * compresses and submits it, and writes each invoice entry of the response into the sheet from row
 * 7 down, adding rows with AddDetailLine. If loading fails, a warning is shown and the add-line,
 * delete-line and save buttons are disabled. The two static switch helpers map between display
 * texts and codes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.TaxManagement.BLL;
namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 发票缴销
    /// </summary>
    public partial class TaxInvoiceCancelForm : Form
    {
        /// <summary>
        /// Disabled together with tsbAddLine and tsbDeleteLine whenever loading the form data
        /// fails.
        /// </summary>
        private ToolStripButton tsbSave;
        private ToolStripButton tsbAddLine;
        private ToolStripButton tsbDeleteLine;
        /// <summary>
        /// Header cells sit in rows 1 to 3 at columns 3 and 9; invoice detail rows start at row 7.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread1;

        #region 初始化
        /// <summary>
        /// Get_bsr_info must run before the header cells are written, because the handler name and
        /// id cells are filled from the fields it sets.
        /// </summary>
        private void InitializeForm() //初始化
        {
            // Any exception in this method shows a warning and disables editing and saving,
            // leaving whatever cells were already written.
            try
            {
                Get_bsr_info();   //获取办税人信息
                Sys_Comp sys_comp = PublicInfo.Sys_Comp;
                // The id-type dropdown list is set on cell (3,3) before the handler's id-type code
                // is assigned to that cell's Value further down.
                FpSOperater.SetComLstCodeNameTSDATA(this.fpSpread1.ActiveSheet, 3, 3, "sfzjlx");   //证件类型下拉列表
                this.fpSpread1.ActiveSheet.Cells[1, 3].Text = sys_comp.NSRSBH.ToString();  //纳税人识别号
                this.fpSpread1.ActiveSheet.Cells[1, 9].Text = sys_comp.NSRMC.ToString();   //纳税人名称
                this.fpSpread1.ActiveSheet.Cells[2, 3].Text = handlerName;   //办税人姓名
                this.fpSpread1.ActiveSheet.Cells[2, 9].Text = DateTime.Now.ToString("yyyy-MM-dd");   //填表日期
                this.fpSpread1.ActiveSheet.Cells[3, 3].Value = handlerIdType;   //证件类型
                this.fpSpread1.ActiveSheet.Cells[3, 9].Text = handlerIdNumber;  //证件号码
                string result = "";
                int i = 0;
                //获取请求XML
                XmlDocument xdoc = new XmlDocument();
                List<string> msgList = new List<string>();
                // The template is read from a path under the application's start folder; a missing
                // or malformed file throws and ends in the catch below.
                xdoc.Load(Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_FPJC_CSH.xml"));
                XmlNode node = SBBW_XmlOpr.GetNodeByPath(xdoc, "taxML");
                // The company's FxDjxh goes into the first child of the taxML node, so the
                // template must keep that element first.
                node.ChildNodes.Item(0).InnerText = sys_comp.FxDjxh;
                result = xdoc.InnerXml;
                //提交
                SxResult sxResult = new SxSoapClient().Submit_Request("SJJZ.FP.CXNSRFPJC.Commom", SB_CompressStr.Compress(result));
                XmlDocument doc = new XmlDocument();
                if (sxResult.Flag)//省局提交成功
                {
                    // The same XmlDocument is reused, so the request content is replaced by the
                    // response.
                    xdoc.LoadXml(sxResult.Value);
                    #region 操作ML获取返回值
                    XmlElement p = xdoc.DocumentElement;
                    List<SW_SX_FP_JC> fp_jcList = new List<SW_SX_FP_JC>();
                    // The concatenated name is "fpNsrfpjcVOListlb"; GetElementsByTagName finds
                    // matches at any depth, and each one becomes one detail row.
                    XmlNodeList xml = p.GetElementsByTagName("fpNsrfpjcVOList" + "lb"); //发票信息列表
                    foreach (XmlNode item in xml)
                    {
                        // i starts at 0 and is raised before use, so the sequence numbers run 1,
                        // 2, 3 and so on.
                        i = i + 1;
                        XmlNodeList fpzlDm = ((XmlElement)item).GetElementsByTagName("fpzlDm");   //发票种类代码
                        XmlNodeList fpzlmc = ((XmlElement)item).GetElementsByTagName("fpzlmc");   //发票种类名称
                        XmlNodeList fpDm = ((XmlElement)item).GetElementsByTagName("fpDm");   //发票代码
                        XmlNodeList fpdmmc = ((XmlElement)item).GetElementsByTagName("fpdmmc");   //发票名称
                        XmlNodeList jldwDm = ((XmlElement)item).GetElementsByTagName("jldwDm");   //计量单位代码
                        XmlNodeList fs = ((XmlElement)item).GetElementsByTagName("fs");   //份数
                        XmlNodeList fpqshm = ((XmlElement)item).GetElementsByTagName("fpqshm");   //发票起始号码
                        XmlNodeList fpzzhm = ((XmlElement)item).GetElementsByTagName("fpzzhm");  //发票终止号码
                        SW_SX_FP_JC fp_jc = new SW_SX_FP_JC();
                        fp_jc = new SW_SX_FP_JC();
                        {
                            fp_jc.xh = i.ToString();
                            // Each tag must exist in every list entry. For a missing tag the [0]
                            // indexer returns null, and reading InnerText then throws. The outer
                            // catch shows a warning, so no more rows are filled and saving is
                            // disabled.
                            fp_jc.fpzlDm = fpzlDm[0].InnerText;
                            fp_jc.fpzlmc = fpzlmc[0].InnerText;
                            fp_jc.fpDm = fpDm[0].InnerText;
                            fp_jc.fpdmmc = fpdmmc[0].InnerText;
                            fp_jc.jldwDm = jldwDm[0].InnerText;
                            fp_jc.fs = fs[0].InnerText;
                            fp_jc.fpqshm = fpqshm[0].InnerText;
                            fp_jc.fpzzhm = fpzzhm[0].InnerText;
                            fp_jc.kczt = "";
                        };
                        fp_jcList.Add(fp_jc);
                    }
                    // The first record is written to row 7 with no row added; each later record
                    // calls AddDetailLine first, so three records fill rows 7, 8 and 9 after two
                    // calls.
                    for (int j = 0; j < fp_jcList.Count; j++)
                    {
                        if (fp_jcList.Count > 1 && j >= 1)
                        {
                            AddDetailLine();
                        }
                        fpSpread1.ActiveSheet.Cells[j + 7, 0].Text = fp_jcList[j].xh.ToString();
                        fpSpread1.ActiveSheet.Cells[j + 7, 1].Text = fp_jcList[j].fpzlDm.ToString();
                        fpSpread1.ActiveSheet.Cells[j + 7, 3].Text = fp_jcList[j].fpzlmc.ToString();
                        fpSpread1.ActiveSheet.Cells[j + 7, 4].Text = fp_jcList[j].fpDm.ToString();
                        fpSpread1.ActiveSheet.Cells[j + 7, 5].Text = fp_jcList[j].fpdmmc.ToString();
                        // The unit code is shown as its name; a code outside 0610 to 0614 leaves
                        // the cell empty.
                        fpSpread1.ActiveSheet.Cells[j + 7, 7].Text = CodeToTextinfo(fp_jcList[j].jldwDm.ToString());
                        fpSpread1.ActiveSheet.Cells[j + 7, 8].Text = fp_jcList[j].fs.ToString();
                        fpSpread1.ActiveSheet.Cells[j + 7, 9].Text = fp_jcList[j].fpqshm.ToString();
                        fpSpread1.ActiveSheet.Cells[j + 7, 10].Text = fp_jcList[j].fpzzhm.ToString();
                    }
                    #endregion
                }
                else
                {
                    // The service's own message is shown, and the buttons are disabled as in the
                    // exception path.
                    MessageEx.ShowWarnMsg("系统提示：" + "\r\n" + sxResult.Value);
                    tsbAddLine.Enabled = false;
                    tsbDeleteLine.Enabled = false;
                    tsbSave.Enabled = false;
                    return;
                }

            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg("系统提示：" + "\r\n" + ex.Message);
                tsbAddLine.Enabled = false;
                tsbDeleteLine.Enabled = false;
                tsbSave.Enabled = false;
            }
        }
        //获取办税人信息
        private void Get_bsr_info()
        {
            string errmsg = "";
            string ret = "";
            try
            {
                #region 组装请求省局XML
                //省局接口获取办税人信息
                XmlDocument xdoc = new XmlDocument();
                // Uses a different template from the invoice request, filled with G3_djxh rather
                // than FxDjxh.
                xdoc.Load(Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_BGDJ_CSH_Request.xml"));
                XmlNode node = SBBW_XmlOpr.GetNodeByPath(xdoc, "taxML");
                node.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh.ToString();
                string result = xdoc.InnerXml;
                #endregion
                //提交省局信息
                XmlDocument doc = new XmlDocument();
                // Same submit pattern as the invoice query: compressed XML in, Flag and Value out.
                SxResult sxResult = new SxSoapClient().Submit_Request("SJJZ.DJ.BGXMMCX.Commom", SB_CompressStr.Compress(result));
                if (sxResult.Flag)//成功
                {
                    xdoc.LoadXml(sxResult.Value);
                    #region 操作ML获取返回值
                    //变更-名称、法人等基本信息
                    XmlElement p = xdoc.DocumentElement;
                    // The tag searched is "bgcxDJSwdjbxxVO"; if several entries match, the values
                    // from the last one processed remain in the fields.
                    XmlNodeList xml = p.GetElementsByTagName("bgcx" + "DJSwdjbxxVO"); //纳税人信息
                    foreach (XmlNode item in xml)
                    {
                        XmlNodeList bsrxm = ((XmlElement)item).GetElementsByTagName("bsrxm");   //办税人姓名
                        XmlNodeList bsrsfzjzlDm = ((XmlElement)item).GetElementsByTagName("bsrsfzjzlDm");  //办税人证件类型
                        XmlNodeList bsrsfzjhm = ((XmlElement)item).GetElementsByTagName("bsrsfzjhm");  //办税人证件号码
                        // The three values are read only when the entry has exactly one bsrxm
                        // element. Each read has its own try, so a missing id tag (the indexer
                        // gives null and InnerText throws) empties only that field.
                        if (bsrxm.Count == 1)
                        {
                            //获取办税人姓名
                            try
                            {
                                handlerName = bsrxm[0].InnerText.ToString();
                            }
                            catch
                            {
                                handlerName = "";
                            }
                            //办税人证件号码
                            try
                            {
                                handlerIdNumber = bsrsfzjhm[0].InnerText;
                            }
                            catch
                            {
                                handlerIdNumber = "";
                            }
                            //办税人证件类型
                            try
                            {
                                handlerIdType = bsrsfzjzlDm[0].InnerText;
                            }
                            catch
                            {
                                handlerIdType = "";
                            }
                        }
                        else
                        {
                            // Only the id fields are cleared here; handlerName keeps whatever
                            // value it had.
                            handlerIdNumber = "";
                            handlerIdType = "";
                        }
                    }
                    #endregion
                }
                else
                {
                    // handlerName is likewise left unchanged on a failed call; the warning shows
                    // the service's text.
                    handlerIdNumber = "";
                    handlerIdType = "";
                    MessageEx.ShowWarnMsg(sxResult.Value);
                    errmsg = sxResult.Value;
                    return;
                }
            }
            catch
            {
                handlerIdNumber = "";
                handlerIdType = "";
                MessageEx.ShowWarnMsg(errmsg);
            }
        }
        #endregion
        /// <summary>
        /// Renumbers the sequence column from 1 for every row from cj_count + 2 to the last row.
        /// location() is called first, before cj_count is read; with cj_count at 5, rows 7 onward
        /// get 1, 2, 3.
        /// </summary>
        private void Clear()
        {
            int xh = 0;
            location();
            for (int i = cj_count + 2; i <= this.fpSpread1.ActiveSheet.RowCount - 1; i++)
            {
                xh++;
                this.fpSpread1.ActiveSheet.Cells[i, 0].Text = xh.ToString();
            }
        }
        #region 内嵌控件修改事件
        private void fpSpread1_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
        }


        #endregion
        #region 数据状态转换
        //状态转换名称-代码
        private static string TextToCodeinfo(string Text)//转换为代码
        {
            // Maps a display text to its code, with mixed widths: the first two texts give
            // one-digit codes and the rest two-digit codes. Any text not listed, including null,
            // gives an empty string.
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
                    return string.Empty;
            }
        }
        /// <summary>
        /// Maps a unit-of-measure code to its unit name for the detail rows; any other code gives
        /// an empty string.
        /// </summary>
        private static string CodeToTextinfo(string Text)//转换为名称
        {
            switch (Text)
            {
                case "0610":
                    return "份";
                case "0611":
                    return "组";
                case "0612":
                    return "本";
                case "0613":
                    return "箱";
                case "0614":
                    return "卷";
                default:
                    return string.Empty;
            }
        }
        #endregion
    }
}
