/*
 * Drives a Windows Forms screen for registering for the cultural-undertaking construction fee. The
 * spreadsheet layout is loaded from an XML template. On Load it reads the affiliation code list
 * and blocks the form if a matching request is still unfinished. On Shown it runs eligibility
 * checks against remote SOAP services, then fills the sheet from the taxpayer registration query.
 * The unit affiliation code is mapped to a fee-payer affiliation code through a local table. The
 * Sure button validates the handler and affiliation cells, copies them into the shared WHSYJSF
 * model and passes the sheet and model to the detail form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using System.IO;
using System.Xml;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_WHSYJSF : Form
    {
        /// <summary>
        /// Shared model for the whole form: Shown replaces it with the first registration record,
        /// and tsbSure_Click adds the handler, ratio and affiliation fields before handing it to
        /// the detail form.
        /// </summary>
        WHSYJSF objWHSYJSF = new WHSYJSF();

        public frmSX_WHSYJSF()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load fires before Shown, so lstNvp is already filled when InitFP looks up the
        /// affiliation name.
        /// </summary>
        private void frmSX_WHSYJSF_Load(object sender, EventArgs e)
        {
            // The sheet template opened here defines the cells that every row/column index in this
            // form refers to.
            string pathFile = Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY" + @"\WHSYJSF", "SSSX_WHSYJSF" + ".xml");
            this.fpSpread1.Open(pathFile);
            // Loads the same list type that the affiliation picker dialog is opened with.
            LoadInfo("DM_LSGX1");

            //判断是否提交
            if (IsExistXCBJ("0009"))
            {
                // Disabling both the toolbar and the sheet leaves the form read-only, though Shown
                // still runs its own checks and may still fill the cells.
                this.toolStrip1.Enabled = false;
                this.fpSpread1.Enabled = false;
            }
        }

        /// <summary>
        /// 拼装查询报驳语句
        /// </summary>
        /// <returns></returns>
        public string PutTogetherCXBJ(string djxh, string sssx)
        {
            // The inner query sorts by submit time descending and the outer rownum = 1 then keeps
            // only the newest matching row; filtering rownum on the sorted subquery is what makes
            // it the latest one.
            string strMessage = "select tjsj,swsxmc,ztmc from ( ";
            strMessage += " select t.tjsj,a.swsxmc,b.ztmc from sw_sx_bsy t,dm_dzswj_swsx a,dm_dzswj_zt b where t.swsxdm = a.swsxdm and t.clzt = b.ztdm ";
            strMessage += " and t.djxh='{0}' and t.swsxdm = '{1}' and t.clzt not in('08','09','10','11') order by tjsj desc ) x where rownum = 1 ";

            // Null arguments become empty strings, and each single quote is doubled so the value
            // stays inside its quoted SQL literal; for example O'Brien becomes O''Brien.
            return string.Format(strMessage, (djxh ?? "").Replace("'", "''"), (sssx ?? "").Replace("'", "''"));
        }

        /// <summary>
        /// 检查是否有申报界面
        /// </summary>
        /// <returns></returns>
        public bool IsExistXCBJ(string sssx)
        {
            // Every Submit_Request in this form is preceded by a GetTranSeq call with its own
            // label.
            SxParm.GetTranSeq("DBCX");
            SxSoapClient sxClient = new SxSoapClient();
            // The generated SQL is compressed before it is sent; FxDjxh is the registration number
            // used for the lookup.
            string strPar = SB_CompressStr.Compress(PutTogetherCXBJ(PublicInfo.Sys_Comp.FxDjxh, sssx));
            SxResult retValue = sxClient.Submit_Request("SJJZ.TY.SDSXWCQKCX.Commom", strPar);
            // A true return means "block the form". A failed call whose text reports no result
            // counts as nothing pending; any other failure is shown and also blocks.
            if (retValue.Flag == false)
            {
                if (retValue.Value.ToString().Contains("没有查询到相应结果"))
                {
                    return false;
                }
                else
                {
                    MessageEx.ShowInfoMsg(retValue.Value.ToString());
                    return true;
                }
            }
            else
            {
                
                System.Xml.XmlDocument xmldoc = new XmlDocument();
                xmldoc.LoadXml(retValue.Value.ToString());
                // On success the newest row is read from sxwcqkGrid/sxwcqkGridlb; only when all
                // three fields are empty or the literal text "null" is there no pending request.
                if (IsNullorEmpty(XmlOpr.GetNodeByPath(xmldoc, ("sxwcqkGrid/sxwcqkGridlb/tjsj")).InnerText) 
                    && IsNullorEmpty(XmlOpr.GetNodeByPath(xmldoc, ("sxwcqkGrid/sxwcqkGridlb/swsxmc")).InnerText)
                    && IsNullorEmpty(XmlOpr.GetNodeByPath(xmldoc, ("sxwcqkGrid/sxwcqkGridlb/ztmc")).InnerText))
                {
                    return false;
                }
                else
                {
                    MessageEx.ShowInfoMsg("纳税人存在未办结的该申请,暂时不能办理该项业务！");
                    return true;
                }
            }
        }

        /// <summary>
        /// Treats both an empty string and the literal text "null", which the service returns for
        /// missing values, as empty.
        /// </summary>
        private bool IsNullorEmpty(string node)
        {
            if (node.Length == 0)
                return true;
            else if (node == "null")
                return true;
            else
                return false;
        }

        //装载加载
        private void LoadInfo(string inType)
        {
            // Scans the common list file and keeps only the entries whose Type attribute equals
            // inType after trimming both sides; matches are appended to lstNvp in file order.
            string path = Path.Combine(Application.StartupPath, @"TaxManagement\XMLDB\XML_TS_SX_ComLst.xml");
            System.Xml.XmlDocument docXml = new System.Xml.XmlDocument();
            docXml.Load(path);
            // Walks the children of the document's second top-level node (index 1), not the whole
            // tree, so deeper or differently placed items are ignored.
            foreach (System.Xml.XmlNode node in docXml.ChildNodes[1].ChildNodes)
            {
                if (node.Attributes["Type"].Value.Trim() == inType.Trim())
                {
                    lstNvp.Add(new TS_SX_ComLstItem
                    {
                        Name = node.Attributes["Name"].Value.Trim(),
                        Code = node.Attributes["Code"].Value.Trim()
                    });
                }
            }
        }

        /// <summary>
        /// Field initializers run before the constructor body, so the mapping table is read from
        /// disk when the form is created, before InitializeComponent.
        /// </summary>
        List<DwLsgx_JfrLsgx> lstDwLsgx_JfrLsgx = GetEntity();
        /// <summary>
        /// Filled by LoadInfo during Load and read by InitFP to turn an affiliation code into its
        /// display name.
        /// </summary>
        List<TS_SX_ComLstItem> lstNvp = new List<TS_SX_ComLstItem>();
        /// <summary>
        /// Builds the unit-affiliation to fee-payer-affiliation table from every LSGXDZBItem
        /// element in file order; duplicates are kept, and Find in Shown returns the first match.
        /// </summary>
        private static List<DwLsgx_JfrLsgx> GetEntity()
        {
            List<DwLsgx_JfrLsgx> listDwLsgx_JfrLsgxGroup = new List<DwLsgx_JfrLsgx>();
            string configPath = Path.Combine(Application.StartupPath, @"TaxManagement\XMLDB\XML_CS_DJ_LSGXDZB.xml");
            XmlDocument doc = new XmlDocument();
            doc.Load(configPath);
            // The file is loaded through XmlDocument and then reparsed as an XElement so that LINQ
            // to XML can query it.
            XElement xgc = XElement.Parse(doc.OuterXml);
            var group1 = from p in xgc.Descendants("LSGXDZBItem")
                         select new NameValuePair<string, string>(p.Attribute("DWLSGX_DM").Value, p.Attribute("JFYWRLSGXLX_DM").Value);

            foreach (var v in group1)
            {
                DwLsgx_JfrLsgx d = new DwLsgx_JfrLsgx();
                d.DwLsgs = v.key;
                d.JfrLsgx = v.value;
                listDwLsgx_JfrLsgxGroup.Add(d);
            }
            return listDwLsgx_JfrLsgxGroup;
        }

        //获取单元格保存的信息
        private void fpSpread1_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            //隶属关系：5，1
            if (e.Row == 5 && e.Column == 1)
            {
                // Opens the affiliation picker; after OK the chosen name goes to Text and its code
                // to Tag, and CheckInfo and tsbSure_Click later read that Tag.
                frmTS_SX_ComLst frmTSCom = new frmTS_SX_ComLst("DM_LSGX1");
                if (frmTSCom.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = frmTSCom.CodeName.Name.ToString();
                    this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = frmTSCom.CodeName.Code.ToString();

                    // Rows 6 to 8 hold the investment ratio for affiliation codes 01 to 03; all
                    // three are cleared so exactly one can show 100%.
                    this.fpSpread1.ActiveSheet.Cells[6, 1].Text = "";
                    this.fpSpread1.ActiveSheet.Cells[7, 1].Text = "";
                    this.fpSpread1.ActiveSheet.Cells[8, 1].Text = "";
                    // The row is derived from the code: "02" converts to 2, so row 5 + 2 = 7
                    // receives "100%".
                    this.fpSpread1.ActiveSheet.Cells[5 + Convert.ToInt32(frmTSCom.CodeName.Code.ToString()), 1].Text = "100%";
                }
            }
        }

        /// <summary>
        /// Same logic as the double-click handler, so a single click on cell (5,1) already opens
        /// the picker.
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            //隶属关系：5，1
            if (e.Row == 5 && e.Column == 1)
            {
                frmTS_SX_ComLst frmTSCom = new frmTS_SX_ComLst("DM_LSGX1");
                if (frmTSCom.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = frmTSCom.CodeName.Name.ToString();
                    this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = frmTSCom.CodeName.Code.ToString();

                    this.fpSpread1.ActiveSheet.Cells[6, 1].Text = "";
                    this.fpSpread1.ActiveSheet.Cells[7, 1].Text = "";
                    this.fpSpread1.ActiveSheet.Cells[8, 1].Text = "";
                    this.fpSpread1.ActiveSheet.Cells[5 + Convert.ToInt32(frmTSCom.CodeName.Code.ToString()), 1].Text = "100%";
                }
            }
        }

        /// <summary>
        /// 获取纳税人登记信息
        /// </summary>
        public string GetBw_NSRDJXX()
        {
            System.Xml.XmlDocument docGet_NSRDJXX = new System.Xml.XmlDocument();
            // Fills a request template positionally: the first child of taxML gets FxDjxh and the
            // second gets NSRSBH, so the child order in the template matters.
            docGet_NSRDJXX.Load(Path.Combine(Application.StartupPath, @"TaxManagement\SBMB") + @"\SSSX_WBBYDJ_NSRDJXX_Request.xml");
            XmlNode nodeGet_NSRDJXX = SBBW_XmlOpr.GetNodeByPath(docGet_NSRDJXX, "taxML");
            Sys_Comp sys_comp = PublicInfo.Sys_Comp;
            nodeGet_NSRDJXX.ChildNodes.Item(0).InnerText = sys_comp.FxDjxh;
            nodeGet_NSRDJXX.ChildNodes.Item(1).InnerText = sys_comp.NSRSBH;
            return docGet_NSRDJXX.InnerXml;
        }

        /// <summary>
        /// 判断纳税人是否为提供广告服务的广告媒介单位和户外广告经营单位以及提供娱乐服务的单位和个人
        /// </summary>
        /// <returns></returns>
        public List<string> Extract_Sfzrd()
        {
            List<string> lstRet = new List<string>();
            System.Xml.XmlDocument doc = new XmlDocument();
            // Positional fill of another template: the taxpayer identifier goes into the first
            // child of taxML and G3_djxh into the second.
            doc.Load(Path.Combine(Application.StartupPath, @"TaxService\SBMB\TaxMLBw_ZDY_SFZRDXX.xml"));
            System.Xml.XmlNode node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML");
            node.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH;
            node.ChildNodes.Item(1).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh;
            string strCreate = doc.InnerXml;

            SxParm.GetTranSeq("RDXX");
            SxSoapClient sxClient1 = new SxSoapClient();
            string strPar = SB_CompressStr.Compress(strCreate);
            SxResult retValue = sxClient1.Submit_Request("C00.SB.YBSB.sfzrdxxcx", strPar);
            // Any failure yields an empty list, which Shown then treats as "not eligible".
            if (retValue.Flag == true)
            {
                try
                {
                    doc.LoadXml(retValue.Value);
                }
                catch (Exception)
                {
                    // A response that is not valid XML is treated the same as a failed call.
                    return lstRet;
                }
                System.Xml.XmlNode nodezz = (System.Xml.XmlNode)doc.GetElementsByTagName("sfzrdCxxx").Item(0);
                for (int i = 0; i < nodezz.ChildNodes.Count; i++)
                {
                    // Today at midnight is the comparison point, so an entry counts only if its
                    // rdyxqz is strictly later; an rdyxqz equal to today gives Compare 0 and is
                    // left out.
                    DateTime now = Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
                    string rdyxqz = ((XmlElement)nodezz.ChildNodes[i]).GetElementsByTagName("rdyxqz").Item(0).InnerText;
                    // An rdyxqz that cannot be converted to a date throws here; the empty catch
                    // skips that entry and keeps checking the rest.
                    try
                    {
                        if (DateTime.Compare(now, Convert.ToDateTime(rdyxqz)) < 0)
                        {
                            lstRet.Add(((XmlElement)nodezz.ChildNodes[i]).GetElementsByTagName("zspmDm").Item(0).InnerText.ToString());
                        }
                    }
                    catch (Exception)
                    {

                    }
                 
                }
                return lstRet;
            }
            else
            {
                return lstRet;
            }
        }

        /// <summary>
        /// Runs the gate checks in order: taxpayer status, the cross-region flag, the identified
        /// items, then the registration query. Each rejection closes the waiting box, disables the
        /// toolbar and sheet, and stops.
        /// </summary>
        private void frmSX_WHSYJSF_Shown(object sender, EventArgs e)
        {
            try{
                frmWaitingBox.CreateWaitForm();
                var sys_Comp = PublicInfo.Sys_Comp;
                // Only the status code "03" lets the form continue.
                if (sys_Comp.FxNsrztDm != "03")
                {
                    MessageEx.ShowInfoMsg("系统提示：\r\n纳税人状态异常不允许操作！");
                    frmWaitingBox.CloseWaitForm();
                    this.toolStrip1.Enabled = false;
                    this.fpSpread1.Enabled = false;
                    return;
                }

                // Continues only when kqccsztdjbz is exactly "N"; any other value, including
                // empty, is rejected.
                if (sys_Comp.kqccsztdjbz != "N")
                {
                    MessageEx.ShowInfoMsg("系统提示：\r\n纳税人是跨区财产税登记纳税人！");
                    frmWaitingBox.CloseWaitForm();
                    this.toolStrip1.Enabled = false;
                    this.fpSpread1.Enabled = false;
                    return;
                }

                List<string> getList = Extract_Sfzrd();
                // At least one of these two item codes must be among the currently valid
                // identified items returned by Extract_Sfzrd.
                if (!getList.Contains("101016404") && !getList.Contains("101017560"))
                {
                    MessageEx.ShowInfoMsg("系统提示:该纳税人不是提供广告服务的广告媒介单位和户外广告经营单位以及提供娱乐服务的单位和个人！");
                    frmWaitingBox.CloseWaitForm(); 
                    this.toolStrip1.Enabled = false;
                    this.fpSpread1.Enabled = false;
                    return;
                }

                SxParm.GetTranSeq("NSRX");
                string requestContent = SB_CompressStr.Compress(GetBw_NSRDJXX());
                SxResult result = new SxSoapClient().Submit_Request("SJJZ.DJ.DJXXCX.Submit", requestContent);
                var lstRet = new List<WHSYJSF>();
                if (result.Flag)
                {
                    XDocument rq = XDocument.Parse(result.Value);
                    // Grid rows are matched by local name so their namespace does not matter, but
                    // the child fields are read in the dataspec namespace; a missing child or the
                    // text "null" becomes "".
                    var xnsrxxGridlb = rq.Descendants().Where(element => element.Name.LocalName == "nsrxxGridlb");
                    var ns = (XNamespace)"http://www.chinatax.gov.cn/dataspec/";
                    foreach (var c in xnsrxxGridlb)
                    {
                        lstRet.Add(new WHSYJSF
                        {
                            NsrMC = (c.Element(ns + "nsrmc") != null ? (c.Element(ns + "nsrmc").Value == "null" ? "" : c.Element(ns + "nsrmc").Value) : ""),
                            NsrSBH = (c.Element(ns + "nsrsbh") != null ? (c.Element(ns + "nsrsbh").Value == "null" ? "" : c.Element(ns + "nsrsbh").Value) : ""),
                            FddbrXM = (c.Element(ns + "fddbrxm") != null ? (c.Element(ns + "fddbrxm").Value == "null" ? "" : c.Element(ns + "fddbrxm").Value) : ""),
                            FddbrsfzjDm = (c.Element(ns + "fddbrsfzjlxDm") != null ? (c.Element(ns + "fddbrsfzjlxDm").Value == "null" ? "" : c.Element(ns + "fddbrsfzjlxDm").Value) : ""),
                            FddbrsfzjMC = TS_SX_CodeToText.TS_DM_SFZJLX((c.Element(ns + "fddbrsfzjlxDm") != null ? (c.Element(ns + "fddbrsfzjlxDm").Value == "null" ? "" : c.Element(ns + "fddbrsfzjlxDm").Value) : "")),
                            FddbrsfzjHm = (c.Element(ns + "fddbrsfzjhm") != null ? (c.Element(ns + "fddbrsfzjhm").Value == "null" ? "" : c.Element(ns + "fddbrsfzjhm").Value) : ""),
                            Cwfzr = (c.Element(ns + "cwfzrxm") != null ? (c.Element(ns + "cwfzrxm").Value == "null" ? "" : c.Element(ns + "cwfzrxm").Value) : ""),
                            CwfzrGddh = (c.Element(ns + "cwfzrgddh") != null ? (c.Element(ns + "cwfzrgddh").Value == "null" ? "" : c.Element(ns + "cwfzrgddh").Value) : ""),
                            CwfzrYddh = (c.Element(ns + "cwfzryddh") != null ? (c.Element(ns + "cwfzryddh").Value == "null" ? "" : c.Element(ns + "cwfzryddh").Value) : ""),
                            DjlxCode = (c.Element(ns + "djzclxDm") != null ? (c.Element(ns + "djzclxDm").Value == "null" ? "" : c.Element(ns + "djzclxDm").Value) : ""),
                            Zcdz = (c.Element(ns + "zcdz") != null ? (c.Element(ns + "zcdz").Value == "null" ? "" : c.Element(ns + "zcdz").Value) : ""),
                            Sqrq = System.DateTime.Now.ToString("yyyy-MM-dd"),
                            LrrDm = (c.Element(ns + "lrrDm") != null ? (c.Element(ns + "lrrDm").Value == "null" ? "" : c.Element(ns + "lrrDm").Value) : ""),
                            DwlsgxDm = (c.Element(ns + "dwlsgxDm") != null ? (c.Element(ns + "dwlsgxDm").Value == "null" ? "" : c.Element(ns + "dwlsgxDm").Value) : ""),
                        });
                    }
                    // With no rows, the waiting box is closed but the form stays enabled, and the
                    // sheet keeps only the template contents.
                    if (lstRet.Count == 0)
                    {
                        frmWaitingBox.CloseWaitForm();
                        return;
                    }
                    // Only the first registration row is used; any later rows are ignored.
                    objWHSYJSF = lstRet[0];
                    // Maps the registered unit affiliation code to the fee-payer affiliation code
                    // through the XML_CS_DJ_LSGXDZB table. If no table entry matches, Find returns
                    // null and the property access throws; the outer catch in Shown then closes
                    // the waiting box, shows the error and disables the toolbar and sheet.
                    objWHSYJSF.LsgxCode = lstDwLsgx_JfrLsgx.Find(o => o.DwLsgs == lstRet[0].DwlsgxDm).JfrLsgx;
                    // InitFP runs inside the try, so a failed lookup there is handled by the catch
                    // below.
                    InitFP(lstRet[0]);
                    frmWaitingBox.CloseWaitForm();
                }
                else
                {
                    // A failed query is only reported; unlike the gate checks, the toolbar and
                    // sheet stay enabled.
                    MessageEx.ShowWarnMsg(result.Value);
                    frmWaitingBox.CloseWaitForm();
                    return;
                }

            }
            catch (Exception ex)
            {
                frmWaitingBox.CloseWaitForm();
                MessageEx.ShowWarnMsg(ex.Message);
                this.toolStrip1.Enabled = false;
                this.fpSpread1.Enabled = false;
            }

        }

        /// <summary>
        /// Writes the registration data into fixed cells of the template: row 1 holds name and ID
        /// number, row 2 the legal representative, row 3 the finance officer, row 5 the type,
        /// affiliation and address, and row 9 the application date. For coded fields the code goes
        /// to Tag and the display text to Text.
        /// </summary>
        private void InitFP(Pelbevio.eTax.TaxManagement.Model.WHSYJSF model)
        {
            FarPoint.Win.Spread.SheetView sheet;
            sheet = this.fpSpread1.ActiveSheet;
            sheet.Cells[1, 1].Text = model.NsrMC;
            sheet.Cells[1, 5].Text = model.NsrSBH;
            sheet.Cells[9, 1].Text = model.Sqrq;

            sheet.Cells[2, 1].Text = model.FddbrXM;
            sheet.Cells[2, 3].Tag = model.FddbrsfzjDm;
            sheet.Cells[2, 3].Text = model.FddbrsfzjMC;
            sheet.Cells[2, 5].Text = model.FddbrsfzjHm;

            sheet.Cells[3, 1].Text = model.Cwfzr;
            sheet.Cells[3, 3].Text = model.CwfzrGddh;
            sheet.Cells[3, 5].Text = model.CwfzrYddh;

            sheet.Cells[5, 3].Tag = model.DjlxCode;
            sheet.Cells[5, 3].Text = TS_SX_CodeToText.TS_DM_DJZCLX(model.DjlxCode);
            sheet.Cells[5, 5].Text = model.Zcdz;

            // Looks up the display name in lstNvp; a LsgxCode that is not in the list makes Find
            // return null, and the access throws.
            this.fpSpread1.ActiveSheet.Cells[5, 1].Text = lstNvp.Find(o => o.Code == model.LsgxCode).Name;
            this.fpSpread1.ActiveSheet.Cells[5, 1].Tag = model.LsgxCode;

            this.fpSpread1.ActiveSheet.Cells[6, 1].Text = "";
            this.fpSpread1.ActiveSheet.Cells[7, 1].Text = "";
            this.fpSpread1.ActiveSheet.Cells[8, 1].Text = "";
            // Same derived-row rule as the click handlers: for example a LsgxCode of "01" marks
            // row 6 with "100%".
            this.fpSpread1.ActiveSheet.Cells[5 + Convert.ToInt32(model.LsgxCode.ToString()), 1].Text = "100%";
        }

        private void tsbSure_Click(object sender, EventArgs e)
        {
            // Commits any cell still being edited, so CheckInfo and the copies below see the typed
            // text.
            this.fpSpread1.StopCellEditing();
            if (!CheckInfo())
            {
                return;
            }
            this.objWHSYJSF.Jbr = this.fpSpread1.ActiveSheet.Cells[4, 1].Text.Trim();
            this.objWHSYJSF.JbrGddh = this.fpSpread1.ActiveSheet.Cells[4, 3].Text.Trim();
            this.objWHSYJSF.JbrYddh = this.fpSpread1.ActiveSheet.Cells[4, 5].Text.Trim();
            // A ratio row becomes "1.00" when it holds any text and "0.00" when empty; CheckInfo
            // has already ensured that exactly one of the three holds "100%".
            this.objWHSYJSF.Zytzbl = this.fpSpread1.ActiveSheet.Cells[6, 1].Text.Trim().Length == 0 ? "0.00" : "1.00";
            this.objWHSYJSF.Dftzbl = this.fpSpread1.ActiveSheet.Cells[7, 1].Text.Trim().Length == 0 ? "0.00" : "1.00";
            this.objWHSYJSF.Wlsgxtzbl = this.fpSpread1.ActiveSheet.Cells[8, 1].Text.Trim().Length == 0 ? "0.00" : "1.00";
            // CheckInfo has already rejected a null Tag, so ToString here is only reached with a
            // selected affiliation.
            this.objWHSYJSF.LsgxCode = this.fpSpread1.ActiveSheet.Cells[5, 1].Tag.ToString();
            // The detail form receives this same sheet object and the shared model, not copies
            // made here.
            frmSX_WHSYJSF_MX frmWHSYJSF_MX = new frmSX_WHSYJSF_MX(this.fpSpread1.ActiveSheet, this.objWHSYJSF);

            // Cell back colours are captured row by row before the detail dialog opens. The flat
            // index is i * ColumnCount + j, so with 8 columns cell [2,3] is stored at 19.
            List<System.Drawing.Color> colors = new List<System.Drawing.Color>();
            for (int i = 0; i < this.fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < this.fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    colors.Add(this.fpSpread1.ActiveSheet.Cells[i, j].BackColor);
                }
            }

            frmWHSYJSF_MX.ShowDialog();
            // After a submit only the Sure button is disabled; the sheet itself is left as the
            // detail form leaves it.
            if (frmWHSYJSF_MX.IsSubmit)
            {
                this.tsbSure.Enabled = false;
            }
            else
            {
                // Without a submit, the colours captured earlier are written back, and the three
                // handler cells in row 4 are reopened for editing.
                for (int i = 0; i < this.fpSpread1.ActiveSheet.RowCount; i++)
                {
                    for (int j = 0; j < this.fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        this.fpSpread1.ActiveSheet.Cells[i, j].BackColor = colors[i * (this.fpSpread1.ActiveSheet.ColumnCount) + j];
                    }
                }

                this.fpSpread1.ActiveSheet.Cells[4, 1].Locked = false;
                this.fpSpread1.ActiveSheet.Cells[4, 3].Locked = false;
                this.fpSpread1.ActiveSheet.Cells[4, 5].Locked = false;
            }
        }

        /// <summary>
        /// Checks run in this order and stop at the first failure, each with a warning message. The
        /// handler name must be present, at least one phone must be present, and any phone given
        /// must be well formed. An affiliation must be chosen, and its code must match the single
        /// ratio row that holds "100%".
        /// </summary>
        private bool CheckInfo()
        {
            if (this.fpSpread1.ActiveSheet.Cells[4, 1].Text.Trim().Length == 0)
            {
                MessageEx.ShowWarnMsg("经办人不能为空！");
                return false;
            }
            else if (this.fpSpread1.ActiveSheet.Cells[4, 3].Text.Trim().Length == 0 && this.fpSpread1.ActiveSheet.Cells[4, 5].Text.Trim().Length == 0)
            {
                MessageEx.ShowWarnMsg("经办人固定电话或移动电话不能全部为空，请填写其中给一个或者两个！");
                return false;
            }
            // The fixed-line phone pattern allows an optional area code of 3 to 4 digits, written
            // either in brackets or followed by a hyphen, then 7 to 8 digits; "010-12345678" and
            // "(0755)1234567" both pass.
            Regex regex = new Regex("^(\\(\\d{3,4}\\)|\\d{3,4}-)?\\d{7,8}$");//固定电话
            if (this.fpSpread1.ActiveSheet.Cells[4, 3].Text.Trim().Length != 0)
            {
                if (!regex.IsMatch(this.fpSpread1.ActiveSheet.Cells[4, 3].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("经办人固定电话格式不对！");
                    return false;
                }
            }
            // The pattern is not anchored at the end, so the separate length check of 11 is what
            // limits the number. Together they require a leading 1 followed by 10 digits, as in
            // "13812345678".
            Regex regex2 = new Regex(@"^[1]+\d{10}");
            if (this.fpSpread1.ActiveSheet.Cells[4, 5].Text.Trim().Length != 0)
            {
                if (this.fpSpread1.ActiveSheet.Cells[4, 5].Text.Trim().Length != 11 || !regex2.IsMatch(this.fpSpread1.ActiveSheet.Cells[4, 5].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("经办人移动电话格式不对！");
                    return false;
                }
            }
            if (this.fpSpread1.ActiveSheet.Cells[5, 1].Tag == null)
            {
                MessageEx.ShowWarnMsg("隶属关系不能为空！");
                return false;
            }
            else
            {
                // The only accepted combinations are code 01 with row 6 at "100%", code 02 with
                // row 7, and code 03 with row 8, and the other two rows must be empty; anything
                // else falls through to the mismatch warning.
                if (this.fpSpread1.ActiveSheet.Cells[5, 1].Tag.ToString() == "01" && this.fpSpread1.ActiveSheet.Cells[6, 1].Text.ToString() == "100%" && this.fpSpread1.ActiveSheet.Cells[7, 1].Text.ToString() == "" && this.fpSpread1.ActiveSheet.Cells[8, 1].Text.ToString() == "")
                {
                }
                else if (this.fpSpread1.ActiveSheet.Cells[5, 1].Tag.ToString() == "02" && this.fpSpread1.ActiveSheet.Cells[6, 1].Text.ToString() == "" && this.fpSpread1.ActiveSheet.Cells[7, 1].Text.ToString() == "100%" && this.fpSpread1.ActiveSheet.Cells[8, 1].Text.ToString() == "")
                {
                }
                else if (this.fpSpread1.ActiveSheet.Cells[5, 1].Tag.ToString() == "03" && this.fpSpread1.ActiveSheet.Cells[6, 1].Text.ToString() == "" && this.fpSpread1.ActiveSheet.Cells[7, 1].Text.ToString() == "" && this.fpSpread1.ActiveSheet.Cells[8, 1].Text.ToString() == "100%")
                {
                }
                else
                {
                    MessageEx.ShowWarnMsg("隶属关系与投资比例不符！");
                    return false;
                }

                return true;
            }
        }
    }

    /// <summary>
    /// One row of the affiliation mapping table built by GetEntity: DwLsgs holds the unit
    /// affiliation code that Shown searches on, and JfrLsgx holds the fee-payer affiliation code it
    /// yields.
    /// </summary>
    internal class DwLsgx_JfrLsgx
    {
        /// <summary>
        /// Both fields start as empty strings, so an item that is created but never filled reads as
        /// "" rather than null.
        /// </summary>
        private string _dwLsgs = string.Empty;
        private string _jfrLsgx = string.Empty;

        public string DwLsgs
        {
            get { return _dwLsgs; }
            set { _dwLsgs = value; }
        }

        public string JfrLsgx
        {
            get { return _jfrLsgx; }
            set { _jfrLsgx = value; }
        }
    }
}
