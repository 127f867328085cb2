/*
 * Reads one spreadsheet row into a withholding import record and fills in the agent-side details
 * of that row's taxpayer through remote queries. It also locks the declaration sheet once the
 * month is declared, reports unsaved edits, and loads the form's code lists. ReadExcelRow first
 * checks the row's item code, then copies the fixed columns. It then queries the service with a
 * company template; if that query fails, it falls back to a personal registration template.
 * GetGlobal parses a second query result into the form's own lists, skipping duplicates.
 * ReadExcelRow instead appends every grid entry to lists on the import record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using NPOI.HSSF.UserModel;

using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.UndoRedo;
using FarPoint.Win.Spread;

using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using WTDZSK_Import = Pelbevio.eTax.OnlineDeclare.Model.WTDZSK_Import;
using TS_BLLFactory = Pelbevio.eTax.TaxService.BLLFactory;

using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Model;
namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_WTDZSK : Form
    {
        /// <summary>
        /// Returns true only when the row passed the item-code check and its remote lookup
        /// succeeded; every other outcome, including any exception, returns false, so callers
        /// cannot tell the causes apart. The record is filled in place, so on a false return it may
        /// already hold some of the row's columns and list entries. The parameter i is not read.
        /// </summary>
        private bool ReadExcelRow(int i, HSSFRow row, ref WTDZSK_Import objWTDZSK_Import)
        {
            try
            {
                // The inner try makes a bad item cell reject the row before any other work.
                // Calling Split on a null cell string throws, and a cell list too short to index
                // also throws; both are caught here.
                try
                {
                    string nh = HSSFOp.GetCellString(row.Cells[2]);
                    // Only the first space-separated token of column 2 is compared against the
                    // five accepted codes. For example, "10109 xyz" splits to "10109" and passes,
                    // while an empty cell yields "" and fails. A value with no space, such as
                    // "10109-x", is compared whole and fails.
                    if (nh.Split(' ')[0] != "10109" && nh.Split(' ')[0] != "30203" && nh.Split(' ')[0] != "30216" && nh.Split(' ')[0] != "10106" && nh.Split(' ')[0] != "10111")
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    return false;
                }
                // m is 0, so the taxpayer identifier below is taken from the first column.
                int m = 0;
                //主体信息
                objWTDZSK_Import.bdznsrmc = HSSFOp.GetCellString(row.Cells[1]);
                // Columns 1 to 7 are copied as cell strings with no conversion, so amounts and
                // dates stay text on the record.
                objWTDZSK_Import.zsxm = HSSFOp.GetCellString(row.Cells[2]);
                objWTDZSK_Import.zspm = HSSFOp.GetCellString(row.Cells[3]);
                objWTDZSK_Import.KPTime = HSSFOp.GetCellString(row.Cells[4]);
                objWTDZSK_Import.JSYJ = HSSFOp.GetCellString(row.Cells[5]);
                objWTDZSK_Import.SL = HSSFOp.GetCellString(row.Cells[6]);
                objWTDZSK_Import.YNSE = HSSFOp.GetCellString(row.Cells[7]);

                // nsrsbh is reused below as the placeholder value in both lookup templates: as the
                // taxpayer id in the company template and as the ID number in the personal
                // template.
                string nsrsbh = objWTDZSK_Import.bdznsrsbh = HSSFOp.GetCellString(row.Cells[m]);

                //2.1获取被代理企业编号
                Sys_Comp userSys_Comp = PublicInfo.Sys_Comp;
                // The query is keyed by the logged-in company's identifier, not the row's. It is
                // therefore repeated with the same key for every row read.
                string strDsResult = QueryWtdzDeclareResult(userSys_Comp.NSRSBH);
                DsResult dsRes = new DsResult();
                dsRes.Flag = true;
                dsRes.Value = strDsResult;

                XmlDocument xmlQueryLogin = new XmlDocument();
                // Assigning InnerXml parses the string; text that is not well-formed XML throws,
                // and the outer catch turns that into a false return.
                xmlQueryLogin.InnerXml = dsRes.Value;

                byte[] bytQueryLogin = System.Text.UTF8Encoding.UTF8.GetBytes(xmlQueryLogin.InnerXml);    //xml字符串转换成字节数组

                //获取被代理企业附表列表元素
                XmlNode zsxmList = XmlOpr.GetNodeByPath(xmlQueryLogin, "taxML/zsxmGrid");
                // GetNodeByPath locates each grid under the taxML root; these nodes feed the loops
                // below.
                XmlNode zspmList = XmlOpr.GetNodeByPath(xmlQueryLogin, "taxML/zspmGrid");
                XmlNode zszmList = XmlOpr.GetNodeByPath(xmlQueryLogin, "taxML/zszmGrid");
                XmlNode hyList = XmlOpr.GetNodeByPath(xmlQueryLogin, "taxML/hyGrid");

                #region 行业
                int count3;
                if (hyList.InnerXml != "" || hyList != null)
                    count3 = hyList.ChildNodes.Count;
                // Each child of the grid contributes its first two children joined by a space; for
                // example, children "A" and "B" give "A B". There is no duplicate check, so
                // entries are appended to whatever the record's lists already hold.
                for (int zs = 0; zs < hyList.ChildNodes.Count; zs++)
                {
                    objWTDZSK_Import.listNeedhydm.Add(hyList.ChildNodes.Item(zs).ChildNodes.Item(0).InnerText + " " + hyList.ChildNodes.Item(zs).ChildNodes.Item(1).InnerText);
                }
                #endregion
                #region 征收项目

                int count;
                if (zsxmList.InnerXml != "" || zsxmList != null)
                    count = zsxmList.ChildNodes.Count;
                // Same pattern as the industry loop, filling the record's item list from the first
                // two children of each grid row.
                for (int zs = 0; zs < zsxmList.ChildNodes.Count; zs++)
                {
                    objWTDZSK_Import.listNeedzsxm.Add(zsxmList.ChildNodes.Item(zs).ChildNodes.Item(0).InnerText + " " + zsxmList.ChildNodes.Item(zs).ChildNodes.Item(1).InnerText);
                }
                #endregion

                #region 征收品目
                int count2;
                if (zspmList.InnerXml != "" || zspmList != null)
                    count2 = zspmList.ChildNodes.Count;
                for (int zs = 0; zs < zspmList.ChildNodes.Count; zs++)
                {
                    // Item entries use the second and fourth children of each grid row rather than
                    // the first two. A row with children a, b, c, d therefore gives "b d".
                    objWTDZSK_Import.listNeedzspm.Add(zspmList.ChildNodes.Item(zs).ChildNodes.Item(1).InnerText + " " + zspmList.ChildNodes.Item(zs).ChildNodes.Item(3).InnerText);
                }
                #endregion

                XmlDocument xmlDocTest = new XmlDocument();
                string strXMLTest = "";

                // These three fields are cleared before the lookup. A response that lacks a tag,
                // or a code the switch does not know, leaves an empty string instead of a value
                // from an earlier row.
                objWTDZSK_Import.bdzgjdqmc = "";
                objWTDZSK_Import.bdzfddbrsfzjlxdm = "";
                objWTDZSK_Import.bdzfddbrsfzjhm = "";
                //获取
                xmlDocTest.Load(System.IO.Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\bdzdjxh.xml"));
                strXMLTest = xmlDocTest.InnerXml.ToString();

                // The template's placeholders are replaced by plain text substitution: the row's
                // taxpayer id and the current month's start and end strings. Values are inserted
                // as-is, without XML escaping.
                strXMLTest = strXMLTest.Replace("---nsrsbh---", nsrsbh);
                string sDate = TS_SB_Date.MonthStartString;
                string eDate = TS_SB_Date.MonthEndString;
                strXMLTest = strXMLTest.Replace("---sssqq---", sDate);
                strXMLTest = strXMLTest.Replace("---sssqz---", eDate);

                // The filled template is compressed before submission, and the request is made for
                // the current month period.
                DsResult dsResTest = new DsSoap().Submit_Request(DsServiceID.SB_WTDZSBH, SB_CompressStr.Compress(strXMLTest), EnumMonthSeasonYear.CurrentMonth);
                // A true Flag means the company lookup succeeded and its response is parsed.
                // Otherwise the code falls back to the personal registration lookup in the else
                // branch.
                if (dsResTest.Flag)
                {
                    XmlDocument xmlTest = new XmlDocument();
                    xmlTest.InnerXml = dsResTest.Value;
                    XmlNodeList listdjxhtest = xmlTest.GetElementsByTagName("djxh");
                    // XmlNodeList's indexer returns null for an absent tag, so each of these
                    // checks guards against a missing element rather than an empty one.
                    if (listdjxhtest[0] != null)
                    {
                        string strdjxh = listdjxhtest[0].InnerText;
                    }
                    XmlNodeList listgjdqmc = xmlTest.GetElementsByTagName("gjdqmc");
                    if (listgjdqmc[0] != null)
                    {
                        string gjdqmc = listgjdqmc[0].InnerText;
                        // The full country table is loaded on each call. The name is kept only if
                        // it matches a row by either gjmc or gjjc; otherwise bdzgjdqmc stays
                        // empty.
                        List<TS_BB_DM_Country> clist = TS_BLLFactory.BLLInstance.CreateTS_BB_DM_Country().GetModelListAll();

                        if (clist.FindIndex(o => o.gjmc == gjdqmc) != -1 || clist.FindIndex(o => o.gjjc == gjdqmc) != -1)
                        {
                            objWTDZSK_Import.bdzgjdqmc = gjdqmc;
                        }

                    }
                    XmlNodeList fddbrsfzjlxdmList = xmlTest.GetElementsByTagName("fddbrsfzjlxdm");
                    XmlNodeList fddbrsfzjhmList = xmlTest.GetElementsByTagName("fddbrsfzjhm");

                    // The ID number is copied verbatim when the tag is present.
                    if (fddbrsfzjhmList[0] != null)
                    {
                        objWTDZSK_Import.bdzfddbrsfzjhm = fddbrsfzjhmList[0].InnerText;
                    }
                    if (fddbrsfzjlxdmList[0] != null)
                    {
                        // The ID type code is stored as the code plus a space plus its Chinese
                        // label; for example, "201" becomes "201 居民身份证". Codes not listed fall to
                        // the default case and leave the field empty.
                        switch (fddbrsfzjlxdmList[0].InnerText)
                        {
                            case "100": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "单位"; break;
                            case "101": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "组织机构代码证"; break;
                            case "102": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "营业执照"; break;
                            case "103": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "税务登记证"; break;
                            case "199": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "其他单位证件"; break;
                            case "200": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "个人"; break;
                            case "201": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "居民身份证"; break;
                            case "202": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "军官证"; break;
                            case "203": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "武警警官证"; break;
                            case "204": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "士兵证"; break;
                            case "205": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "军队离退休干部证"; break;
                            case "206": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "残疾人证"; break;
                            case "207": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "残疾军人证（1-8级）"; break;
                            case "208": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "外国护照"; break;
                            case "209": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "港澳同胞回乡证"; break;
                            case "210": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "港澳居民来往内地通行证"; break;
                            case "211": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "台胞证"; break;
                            case "212": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "中华人民共和国往来港澳通行证"; break;
                            case "213": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "台湾居民来往大陆通行证"; break;
                            case "214": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "大陆居民往来台湾通行证"; break;
                            case "215": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "外国人居留证"; break;
                            case "216": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "外交官证"; break;
                            case "217": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "使（领事）馆证"; break;
                            case "218": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "海员证"; break;
                            case "219": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "香港永久性居民身份证"; break;
                            case "220": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "台湾身份证"; break;
                            case "221": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "澳门特别行政区永久性居民身份证"; break;
                            case "222": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "外国人身份证件"; break;
                            case "223": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "高校毕业生自主创业证"; break;
                            case "224": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "就业失业登记证"; break;
                            case "225": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "退休证"; break;
                            case "226": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "离休证"; break;
                            case "227": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "中国护照"; break;
                            case "228": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "城镇退役士兵自谋职业证"; break;
                            case "229": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "随军家属身份证明"; break;
                            case "230": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "中国人民解放军军官转业证书"; break;
                            case "231": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "中国人民解放军义务兵退出现役证"; break;
                            case "232": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "中国人民解放军士官退出现役证"; break;
                            case "233": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "外国人永久居留身份证（外国人永久居留证）"; break;
                            case "234": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "就业创业证"; break;
                            case "235": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "香港特别行政区护照"; break;
                            case "236": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "澳门特别行政区护照"; break;
                            case "291": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "医学出生证明"; break;
                            case "299": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "其他个人证件"; break;
                            default: break;
                        }
                    }

                }
                else
                {
                    //没数据，则查个人档案
                    XmlDocument zrrdjxml = new XmlDocument();
                    // The personal registration template lives in a different folder from the
                    // company template, under TaxService\SBMB\WTDZSK.
                    zrrdjxml.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxService\SBMB\WTDZSK\zrrdj.xml"));
                    string strZRRXML = zrrdjxml.InnerXml.ToString();
                    // In this template the first-column value fills the ID-number placeholder
                    // rather than a taxpayer-id placeholder.
                    strZRRXML = strZRRXML.Replace("---sfzjhm---", nsrsbh);
                    // The name in column 1 is required for the personal lookup. An empty or null
                    // name rejects the row before any request is sent.
                    if (HSSFOp.GetCellString(row.Cells[1]) == null || HSSFOp.GetCellString(row.Cells[1]) == string.Empty)
                    {
                        //被代征扣缴义务人有误
                        return false;
                    }

                    // The name is substituted the same way as the other placeholders, by plain
                    // text replacement.
                    strZRRXML = strZRRXML.Replace("---xm---", HSSFOp.GetCellString(row.Cells[1]));
                    string sDateZRR = TS_SB_Date.MonthStartString;
                    string eDateZRR = TS_SB_Date.MonthEndString;
                    strZRRXML = strZRRXML.Replace("---sssqq---", sDateZRR);
                    strZRRXML = strZRRXML.Replace("---sssqz---", eDateZRR);

                    // The personal lookup uses a service ID given as a literal string, not a
                    // DsServiceID constant, with the same compression and period as the company
                    // lookup.
                    DsResult dsResTestZRR = new DsSoap().Submit_Request("SJJZ.DJ.BCZRRGJXXJJDJFW.Commom", SB_CompressStr.Compress(strZRRXML), EnumMonthSeasonYear.CurrentMonth);
                    if (dsResTestZRR.Flag)
                    {
                        XmlDocument xmlTestZRR = new XmlDocument();
                        xmlTestZRR.InnerXml = dsResTestZRR.Value;
                        XmlNodeList listdjxhtest = xmlTestZRR.GetElementsByTagName("djxh");
                        XmlNode itemdjxhtest = listdjxhtest.Item(0);
                        // Unlike the company branch, there is no null check here. A response
                        // without a djxh element, or one whose djxh has no child, throws, and the
                        // row is rejected by the outer catch.
                        string strdjxhtest = itemdjxhtest.ChildNodes.Item(0).InnerText;

                        List<TS_BB_DM_Country> clist = TS_BLLFactory.BLLInstance.CreateTS_BB_DM_Country().GetModelListAll();
                        // Individuals are given a fixed country name. As in the company branch, it
                        // is stored only if the country table contains it by name or short name.
                        string gjdqmc = "中华人民共和国";
                        if (clist.FindIndex(o => o.gjmc == gjdqmc) != -1 || clist.FindIndex(o => o.gjjc == gjdqmc) != -1)
                        {
                            objWTDZSK_Import.bdzgjdqmc = gjdqmc;
                        }
                        // The personal response uses the tag names sfzjlx_dm and sfzjhm, but they
                        // fill the same two record fields as the company branch.
                        XmlNodeList fddbrsfzjlxdmList = xmlTestZRR.GetElementsByTagName("sfzjlx_dm");
                        XmlNodeList fddbrsfzjhmList = xmlTestZRR.GetElementsByTagName("sfzjhm");

                        if (fddbrsfzjhmList[0] != null)
                        {
                            objWTDZSK_Import.bdzfddbrsfzjhm = fddbrsfzjhmList[0].InnerText;
                        }
                        if (fddbrsfzjlxdmList[0] != null)
                        {
                            // The code-to-label mapping matches the company branch; for example,
                            // "208" becomes "208 外国护照". Unknown codes leave the field empty.
                            switch (fddbrsfzjlxdmList[0].InnerText)
                            {
                                case "100": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "单位"; break;
                                case "101": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "组织机构代码证"; break;
                                case "102": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "营业执照"; break;
                                case "103": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "税务登记证"; break;
                                case "199": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "其他单位证件"; break;
                                case "200": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "个人"; break;
                                case "201": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "居民身份证"; break;
                                case "202": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "军官证"; break;
                                case "203": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "武警警官证"; break;
                                case "204": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "士兵证"; break;
                                case "205": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "军队离退休干部证"; break;
                                case "206": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "残疾人证"; break;
                                case "207": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "残疾军人证（1-8级）"; break;
                                case "208": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "外国护照"; break;
                                case "209": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "港澳同胞回乡证"; break;
                                case "210": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "港澳居民来往内地通行证"; break;
                                case "211": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "台胞证"; break;
                                case "212": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "中华人民共和国往来港澳通行证"; break;
                                case "213": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "台湾居民来往大陆通行证"; break;
                                case "214": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "大陆居民往来台湾通行证"; break;
                                case "215": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "外国人居留证"; break;
                                case "216": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "外交官证"; break;
                                case "217": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "使（领事）馆证"; break;
                                case "218": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "海员证"; break;
                                case "219": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "香港永久性居民身份证"; break;
                                case "220": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "台湾身份证"; break;
                                case "221": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "澳门特别行政区永久性居民身份证"; break;
                                case "222": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "外国人身份证件"; break;
                                case "223": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "高校毕业生自主创业证"; break;
                                case "224": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "就业失业登记证"; break;
                                case "225": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "退休证"; break;
                                case "226": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "离休证"; break;
                                case "227": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "中国护照"; break;
                                case "228": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "城镇退役士兵自谋职业证"; break;
                                case "229": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "随军家属身份证明"; break;
                                case "230": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "中国人民解放军军官转业证书"; break;
                                case "231": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "中国人民解放军义务兵退出现役证"; break;
                                case "232": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "中国人民解放军士官退出现役证"; break;
                                case "233": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "外国人永久居留身份证（外国人永久居留证）"; break;
                                case "234": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "就业创业证"; break;
                                case "235": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "香港特别行政区护照"; break;
                                case "236": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "澳门特别行政区护照"; break;
                                case "291": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "医学出生证明"; break;
                                case "299": objWTDZSK_Import.bdzfddbrsfzjlxdm = fddbrsfzjlxdmList[0].InnerText + " " + "其他个人证件"; break;
                                default: break;
                            }
                        }
                    }
                    else
                    {
                        // Both lookups failed, so the row is rejected; any columns already copied
                        // stay on the record.
                        return false;
                    }
                }
                // Reaching this point means either the company lookup returned a successful
                // response or the personal lookup did. Fields whose tags were absent remain empty
                // strings.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Locks the sheet in front when the 委托代征 month is declared (SZLB 150), and then
        /// disables 申报 and 保存.
        /// </summary>
        public void UpdateSBState()
        {
            // 150 is passed as the SZLB string together with the form's declaration month.
            FpSOperater.DeclareLocked(fpSpread1, 150.ToString(), TS_SB_Date.TS_SB_WTDZSKMonth());
            // Only the top-left cell is inspected. A red foreground there is treated as the locked
            // state, and both buttons are disabled. Otherwise they are left as they are; this
            // method does not re-enable them.
            if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == System.Drawing.Color.Red)
            {
                tsbDeclare.Enabled = false;
                tsbSave.Enabled = false;
            }
        }

        /// <summary>
        /// 检查申报数据是否保存
        /// </summary>
        /// <returns></returns>
         public bool IsEditing()
        {
            // The check is delegated entirely to FpSOperater, using the form's XML file list and
            // the spread control.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        /// <summary>
        /// 获取被代理企业信息
        /// </summary>
         public void GetGlobal()
        {
            //2.1获取被代理企业编号
            string strDsResult = QueryWtdzBgbResult(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH);
            // The query result is wrapped in a DsResult with Flag forced to true, so the text is
            // parsed regardless of how the query went. Malformed XML throws out of this method,
            // because nothing here catches it.
            DsResult dsRes = new DsResult();
            dsRes.Flag = true;
            dsRes.Value = strDsResult;

            XmlDocument xmlQueryLogin = new XmlDocument();
            xmlQueryLogin.InnerXml = dsRes.Value;

            byte[] bytQueryLogin = System.Text.UTF8Encoding.UTF8.GetBytes(xmlQueryLogin.InnerXml);    //xml字符串转换成字节数组

            //获取被代理企业附表列表元素
            XmlNode zsxmList = XmlOpr.GetNodeByPath(xmlQueryLogin, "taxML/zsxmGrid");
            XmlNode zspmList = XmlOpr.GetNodeByPath(xmlQueryLogin, "taxML/zspmGrid");
            XmlNode zszmList = XmlOpr.GetNodeByPath(xmlQueryLogin, "taxML/zszmGrid");
            // Each grid node may be null. The loops below test for that in their conditions, so a
            // missing grid simply adds nothing.
            XmlNode hyList = XmlOpr.GetNodeByPath(xmlQueryLogin, "taxML/hyGrid");

            #region 行业
            // This local list exists only to skip duplicates within one call. Entries already in
            // listNeedhydm from earlier calls are not checked, so calling GetGlobal twice adds
            // each entry twice.
            List<string> hylist = new List<string>();

            int count3;
            if (hyList != null && hyList.InnerXml != "")
                count3 = hyList.ChildNodes.Count;
            for (int zs = 0; hyList != null && zs < hyList.ChildNodes.Count; zs++)
            {
                // For example, two hyGrid rows that both give "01 X" produce a single entry; the
                // second row is skipped by this continue.
                if (hylist.Contains(hyList.ChildNodes.Item(zs).ChildNodes.Item(0).InnerText + " " + hyList.ChildNodes.Item(zs).ChildNodes.Item(1).InnerText))
                {
                    continue;
                }
                hylist.Add(hyList.ChildNodes.Item(zs).ChildNodes.Item(0).InnerText + " " + hyList.ChildNodes.Item(zs).ChildNodes.Item(1).InnerText);
                listNeedhydm.Add(hyList.ChildNodes.Item(zs).ChildNodes.Item(0).InnerText + " " + hyList.ChildNodes.Item(zs).ChildNodes.Item(1).InnerText);
            }
            #endregion
            #region 征收项目

            // Deduplicates item entries within this call before they are appended to levyItemList.
            List<string> zsxmlist = new List<string>();

            int count;
            if (zsxmList != null && zsxmList.InnerXml != "")
                count = zsxmList.ChildNodes.Count;
            for (int zs = 0; zsxmList != null && zs < zsxmList.ChildNodes.Count; zs++)
            {
                if (zsxmlist.Contains(zsxmList.ChildNodes.Item(zs).ChildNodes.Item(0).InnerText + " " + zsxmList.ChildNodes.Item(zs).ChildNodes.Item(1).InnerText))
                {
                    continue;
                }
                zsxmlist.Add(zsxmList.ChildNodes.Item(zs).ChildNodes.Item(0).InnerText + " " + zsxmList.ChildNodes.Item(zs).ChildNodes.Item(1).InnerText);
                // Item entries go to levyItemList here, whereas ReadExcelRow writes them to the
                // record's listNeedzspm-style lists instead.
                levyItemList.Add(zsxmList.ChildNodes.Item(zs).ChildNodes.Item(0).InnerText + " " + zsxmList.ChildNodes.Item(zs).ChildNodes.Item(1).InnerText);
            }
            #endregion

            #region 征收品目
            // Deduplicates item entries, which, as in ReadExcelRow, use the second and fourth
            // children of each grid row.
            List<string> zsmxlist = new List<string>();
            int count2;
            if (zspmList != null && zspmList.InnerXml != "")
                count2 = zspmList.ChildNodes.Count;
            for (int zs = 0; zspmList != null && zs < zspmList.ChildNodes.Count; zs++)
            {
                if (zsmxlist.Contains(zspmList.ChildNodes.Item(zs).ChildNodes.Item(1).InnerText + " " + zspmList.ChildNodes.Item(zs).ChildNodes.Item(3).InnerText))
                {
                    continue;
                }
                zsmxlist.Add(zspmList.ChildNodes.Item(zs).ChildNodes.Item(1).InnerText + " " + zspmList.ChildNodes.Item(zs).ChildNodes.Item(3).InnerText);
                // Only the first occurrence of each "b d" pair reaches listNeedzspm; for example,
                // rows a,b,c,d and x,b,y,d both yield "b d", and only the first is kept.
                listNeedzspm.Add(zspmList.ChildNodes.Item(zs).ChildNodes.Item(1).InnerText + " " + zspmList.ChildNodes.Item(zs).ChildNodes.Item(3).InnerText);
            }
            #endregion

        }

    }
}
