/*
 * Sends an online tax declaration for the tax type named by SZ and reports success as a bool. A
 * chain of exact string tests on SZ, with a Contains test for the 消费税 family, picks a service ID
 * and a package builder, and hands both to a three-argument RunSbDzNew overload. Two branches do
 * more work first. The annual 所得税 path for companies with QYSDSNLB "A" can run an optional
 * risk-assessment scan, then calls the 10067 and 10069 requests before the final submission. The
 * 消费税成品油 path gets a gluuid from the 10059 request and writes it into the package it sends. Most
 * failures show a message, close the form and return false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;

using System.Xml;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SB_Declare : Form
    {

        /// <summary>
        /// SZ is matched exactly and case-sensitively against literal tax-type names. Each matched
        /// branch returns whatever the three-argument overload returns. An unmatched SZ gets a
        /// warning and false. Period-dependent packages are built with GetYJN(), which is called
        /// again for every use.
        /// </summary>
        bool RunSbDzNew(string SZ)
        {
            Sys_Comp Sys_Comp = PublicInfo.Sys_Comp;
            String StartDate = OD_SB_Date.MonthStartString;
            String EndDate = OD_SB_Date.MonthEndString;
            String StartDate1 = OD_SB_Date.MonthStartString;
            String EndDate1 = OD_SB_Date.MonthEndString;
            OD_SB_Config oneConfig = new OD_SB_Config();
            // This runs before any branching, so SZ is stored under 报送Flag on the new config
            // object for every input, including names that are rejected further down.
            oneConfig.SetValue(EnumOD_SB_Config.报送Flag, SZ);
            // For 增值税 the choice depends only on NSRLB. A value of 1 selects SB_ZZ_YB and every
            // other value selects SB_ZZ_XGM. Both use the same SB_PackData_ZZNew package.
            if (SZ == "增值税")
            {
                if (PublicInfo.Sys_Comp.NSRLB == 1)
                {
                    // This calls the overload that takes a service ID, a package string and a
                    // period enum, not this method again. The argument types differ, so there is
                    // no recursion.
                    return RunSbDzNew(FxServiceID.SB_ZZ_YB,
                       new SB_PackData_ZZNew().GetBwData(GetYJN()), GetYJN());
                }
                else
                {
                    return RunSbDzNew(FxServiceID.SB_ZZ_XGM,
                   new SB_PackData_ZZNew().GetBwData(GetYJN()), GetYJN());
                }
            }
            else if (SZ == "所得税")
            {
                // Any 所得税 period other than 年度 is a prepayment. QYSDSYJLB "A" chooses SB_SD_A_YJ,
                // and every other value chooses SB_SD_B_YJ.
                if (GetYJN() != EnumMonthSeasonYear.年度)
                {
                    if (PublicInfo.Sys_Comp.QYSDSYJLB == "A")
                    {
                        return RunSbDzNew(FxServiceID.SB_SD_A_YJ,
                            new SB_PackData_SDNew().GetBwData(GetYJN()), GetYJN());
                    }
                    else
                    {
                        return RunSbDzNew(FxServiceID.SB_SD_B_YJ,
                            new SB_PackData_SDNew().GetBwData(GetYJN()), GetYJN());
                    }
                }
                else if (PublicInfo.Sys_Comp.QYSDSNLB == "A")
                {
                    // Exceptions anywhere in this block, including the string slicing and template
                    // loads below, are logged and shown, the form is closed, and false is
                    // returned. The final submission after the block is outside this try.
                    try
                    {
                        string yearStart = OD_SB_Date.YearString + "-01-01";
                        string yearEnd = OD_SB_Date.YearString + "-12-31";
                        string year = OD_SB_Date.YearString;
                        // Rows are fetched by the company's NSRSBH, the code 1440 and the
                        // declaration year. Each row's BDH is then mapped below to one table code
                        // in a comma-separated list.
                        List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXXSel> selList =
                            Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 1440, year);
                        StringBuilder tables = new StringBuilder();
                        // The list always starts with A100000 and A106000, whatever the query
                        // returns. An empty selList therefore yields exactly "A100000,A106000".
                        tables.Append("A100000,A106000");
                        for (int i = 0; i < selList.Count; i++)
                        {
                            // A BDH that matches no case adds nothing. A BDH that appears in more
                            // than one row is appended once per row, because only the shared case
                            // at the bottom checks for an existing entry.
                            switch (selList[i].BDH.ToString())
                            {
                                case "40101010": tables.Append(",A101010"); break;
                                case "40102010": tables.Append(",A102010"); break;
                                case "40101020": tables.Append(",A101020"); break;
                                case "40102020": tables.Append(",A102020"); break;
                                case "40103000": tables.Append(",A103000"); break;
                                case "40104000": tables.Append(",A104000"); break;
                                case "40105000": tables.Append(",A105000"); break;
                                case "40105010": tables.Append(",A105010"); break;
                                case "40105020": tables.Append(",A105020"); break;
                                case "40105030": tables.Append(",A105030"); break;
                                case "40105040": tables.Append(",A105040"); break;
                                case "40000004": tables.Append(",A105050"); break;
                                case "40105060": tables.Append(",A105060"); break;
                                case "40000005": tables.Append(",A105070"); break;
                                case "40000006": tables.Append(",A105080"); break;
                                case "40000007": tables.Append(",A105090"); break;
                                case "40105100": tables.Append(",A105100"); break;
                                case "40105110": tables.Append(",A105110"); break;
                                case "40000008": tables.Append(",A105120"); break;
                                case "40000009": tables.Append(",A107010"); break;
                                case "40000010": tables.Append(",A107011"); break;
                                case "40000011": tables.Append(",A107012"); break;
                                case "40000012": tables.Append(",A107020"); break;
                                case "40000013": tables.Append(",A107030"); break;
                                case "40000014": tables.Append(",A107040"); break;
                                case "40000015": tables.Append(",A107041"); break;
                                case "40000016": tables.Append(",A107042"); break;
                                case "40107050": tables.Append(",A107050"); break;
                                case "40108000": tables.Append(",A108000"); break;
                                case "40108010": tables.Append(",A108010"); break;
                                case "40108020": tables.Append(",A108020"); break;
                                case "40108030": tables.Append(",A108030"); break;
                                case "40109000": tables.Append(",A109000"); break;
                                case "40109010": tables.Append(",A109010"); break;
                                case "40000001": tables.Append(",skwgqyskbgb"); break;
                                case "40000002": tables.Append(",yfxmkjjkcyjkffyqkgjb"); break;
                                case "40000024": tables.Append(",jmqyzcgqhztsxswclsbb"); break;
                                case "40000025": tables.Append(",fhbxzctzdynstzmxb"); break;
                                case "40000026": tables.Append(",hznsqyfzjgybayhsxqd"); break;
                                // These six codes all map to the same table, and the Contains
                                // check adds it only once. For example, rows with BDH 40101010,
                                // 40000018 and 40000020 give
                                // "A100000,A106000,A101010,qyczsdstsxswclbgb".
                                case "40000017":
                                case "40000018":
                                case "40000019":
                                case "40000020":
                                case "40000021":
                                case "40000022":
                                    if (!tables.ToString().Contains("qyczsdstsxswclbgb"))
                                    {
                                        tables.Append(",qyczsdstsxswclbgb");
                                    }
                                    break;
                            }
                        }

                        XmlDocument xmlDoc = new XmlDocument();
                        Sys_Comp comp = PublicInfo.Sys_Comp;
                        string yearString = OD_SB_Date.YearString;
                        // This uses the same 1440 code and year as the selList query, and it runs
                        // before the user is asked about the risk scan.
                        IFCZ_LoadOD_XMLFileInfo(1440, yearString);
                        // Any answer other than Cancel turns the scan on. If the prompt throws,
                        // the empty catch leaves runFxpg at 0, so the scan is skipped and the
                        // declaration goes on.
                        int runFxpg = 0;
                        try
                        {
                            if (MessageEx.ShowAskMsg("是否调用风险评估服务对您的年报数据进行风险分析扫描？") == DialogResult.Cancel)
                            {
                                runFxpg = 0;
                            }
                            else
                            {
                                runFxpg = 1;
                            }
                        }
                        catch (Exception)
                        {
                        }

                        if (runFxpg == 1)
                        {
                            // The template is loaded from under the application's startup folder.
                            // It must contain the yxtbbdstr, qtbcxx, djxh, skssqq and skssqz nodes
                            // under taxML. It must also contain the literal empty elements that
                            // are replaced further down.
                            xmlDoc.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBDz\SD\fxpg.xml"));
                            XmlNodeList yxtbbdList = xmlDoc.GetElementsByTagName("yxtbbdstr");
                            XmlNode yxtbbdNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/yxtbbdstr");
                            yxtbbdNode.InnerText = tables.ToString();
                            XmlNode qtbcxxNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qtbcxx");
                            string skssqq = OD_SB_Date.YearString + "-01-01";
                            string skssqz = OD_SB_Date.YearString + "-12-31";
                            // The qtbcxx children are filled by position, so the template needs at
                            // least six children in this order: registration number, period start,
                            // period end, table list, an emptied slot, and the fixed value 11.
                            qtbcxxNode.ChildNodes.Item(0).InnerText = comp.FxDjxh;
                            qtbcxxNode.ChildNodes.Item(1).InnerText = skssqq;
                            qtbcxxNode.ChildNodes.Item(2).InnerText = skssqz;
                            qtbcxxNode.ChildNodes.Item(3).InnerText = tables.ToString();
                            qtbcxxNode.ChildNodes.Item(4).InnerText = "";
                            qtbcxxNode.ChildNodes.Item(5).InnerText = "11";
                            XmlNode djxhNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/djxh");
                            djxhNode.InnerText = comp.FxDjxh;
                            XmlNode skssqqNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/skssqq");
                            skssqqNode.InnerText = skssqq;
                            XmlNode skssqzNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/skssqz");
                            skssqzNode.InnerText = skssqz;
                            string fxpgXml = xmlDoc.InnerXml.ToString();

                            string packA = new SB_PackData_SD().GetBwData(GetYJN(), "A000000", tables.ToString());
                            // Searching for "<A000000" without the closing bracket also matches an
                            // opening tag that has attributes. If either tag is missing, IndexOf
                            // gives -1, Substring throws, and the outer catch ends the
                            // declaration.
                            int aStart = packA.IndexOf("<A000000");
                            int aEnd = packA.IndexOf("</A000000>");
                            // Adding 10, the length of "</A000000>", makes the slice end after the
                            // closing tag. For example, with aStart 40 and aEnd 500 the slice is
                            // 470 characters and runs from index 40 to 509 inclusive.
                            string aNode = packA.ToString().Substring(aStart, aEnd - aStart + 10);
                            // Replace only has an effect if the template holds exactly
                            // "<A000000></A000000>". Otherwise fxpgXml is sent without the table
                            // data.
                            fxpgXml = fxpgXml.Replace("<A000000></A000000>", aNode);

                            string packAll = new SB_PackData_SD().GetBwData(GetYJN());
                            int ywbwStart = packAll.IndexOf("<ywbw");
                            int ywbwEnd = packAll.IndexOf("</ywbw>");
                            // Adding 7, the length of "</ywbw>", keeps the closing tag in the
                            // copied ywbw element. That element comes from the full annual
                            // package, not from the A000000-filtered one.
                            string ywbwNode = packAll.ToString().Substring(ywbwStart, ywbwEnd - ywbwStart + 7);
                            fxpgXml = fxpgXml.Replace("<ywbw></ywbw>", ywbwNode);

                            try
                            {
                                // The scan result is shown in a top-most modal dialog. After the
                                // dialog closes, a zzl of "0" stops the declaration and returns
                                // false without closing this form. Any other zzl value lets the
                                // flow continue.
                                FxResult fxpgResult = new FxSoap().RunSbNew(FxServiceID.SB_SD_A_N_QyFxpg, fxpgXml, GetYJN());
                                Pelbevio.eTax.OnlineDeclare.Forms.SB.frmOD_SB_SmMx smMx =
                                    new Pelbevio.eTax.OnlineDeclare.Forms.SB.frmOD_SB_SmMx(this) { XmlStr = fxpgResult.Value };
                                smMx.TopMost = true;
                                smMx.ShowDialog();
                                if (smMx.zzl.ToString() == "0")
                                {
                                    return false;
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageEx.ShowErrorMsg(ex.Message);
                                Close();
                                return false;
                            }
                        }

                        // This rebuilds the same A000000 package with the same table list as the
                        // scan step. It is built again here because the scan step is optional.
                        string packSd = new SB_PackData_SD().GetBwData(GetYJN(), "A000000", tables.ToString());
                        FxResult result10067 = new FxSoap().RunSbNew(FxServiceID.SB_Sb_HXZGSB10067Request, packSd, GetYJN());
                        // The 10069 request and the final submission only happen if Flag is true.
                        // On failure the returned Value is shown as the error text.
                        if (!result10067.Flag)
                        {
                            MessageEx.ShowErrorMsg(result10067.Value);
                            Close();
                            return false;
                        }

                        // Load replaces the content of the same XmlDocument used for the scan
                        // template. The 10069 template is filled by plain text replacement of
                        // ---name--- placeholders, so a placeholder missing from the file is
                        // silently left out.
                        xmlDoc.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\HXZGSB10069Request.xml"));
                        string request10069 = xmlDoc.InnerXml.ToString();
                        request10069 = request10069.Replace("---djxh---", comp.FxDjxh);
                        // The period covers the whole declaration year, from YearString-01-01 to
                        // YearString-12-31.
                        request10069 = request10069.Replace("---skssqq---", yearStart);
                        request10069 = request10069.Replace("---skssqz---", yearEnd);
                        request10069 = request10069.Replace("---yzpzzlDm---", "BDA0610994");
                        // The same table list built from selList is sent again, so the 10069
                        // request and the scan step cover the same set of tables.
                        request10069 = request10069.Replace("---yxtbbdstr---", tables.ToString());
                        FxResult result10069 = new FxSoap().RunSbNew(FxServiceID.SB_Sb_HXZGSB10069Request, request10069, GetYJN());
                        if (!result10069.Flag)
                        {
                            MessageEx.ShowErrorMsg(result10069.Value);
                            Close();
                            return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        Pelbevio.eTax.Common.Utility.Log.Error(ex);
                        MessageEx.ShowErrorMsg(ex.Message);
                        Close();
                        return false;
                    }
                    // This is reached only if 10067 and 10069 both succeeded and the scan, when it
                    // ran, did not return zzl "0". The full annual SB_PackData_SD package is sent
                    // under SB_SD_A_N.
                    return RunSbDzNew(FxServiceID.SB_SD_A_N,
                        new SB_PackData_SD().GetBwData(GetYJN()), GetYJN());
                }
                else
                {
                    // For an annual 所得税 declaration where QYSDSNLB is not "A", this sends the
                    // SB_PackData_SDNew package under SB_SD_B_YJ.
                    return RunSbDzNew(FxServiceID.SB_SD_B_YJ,
                        new SB_PackData_SDNew().GetBwData(GetYJN()), GetYJN());
                }
            }
            else if (SZ.Contains("消费税"))
            {
                switch (SZ)
                {
                    case "消费税成品油":
                        {
                            // XuliehaoR starts empty and only gets a value when 10059 answers fhbz
                            // "Y". If the request throws, or fhbz has some other value, the final
                            // package is sent with an empty gluuid.
                            string XuliehaoR = "";
                            try
                            {
                                XmlDocument xmlDocFxT = new XmlDocument();
                                Sys_Comp bbsys_Comp = PublicInfo.Sys_Comp;
                                string StartDate2 = "";
                                string EndDate2 = "";
                                string bbdm = OD_SB_Date.MonthString;
                                // The period comes from whichever of the month and season radio
                                // buttons is checked. If neither is checked, both dates stay
                                // empty.
                                if (rbMonth.Checked)
                                {
                                    StartDate2 = OD_SB_Date.MonthStartString;
                                    EndDate2 = OD_SB_Date.MonthEndString;
                                }
                                else if (rbSeason.Checked)
                                {
                                    StartDate2 = OD_SB_Date.SeasonStartString;
                                    EndDate2 = OD_SB_Date.SeasonEndString;
                                }

                                #region 同步加载表格处理

                                String packStr = new SB_PackData_XFNew().GetBwData(GetYJN());
                                int myint1 = packStr.IndexOf("<xfsCpylsb>");
                                int myint2 = packStr.IndexOf("</xfsCpylsb>");
                                // The offset 11 is the length of "<xfsCpylsb>", so this slice
                                // takes only the inner content. For example, with the opening tag
                                // at 100 and the closing tag at 300, it starts at 111 and takes
                                // 189 characters, ending just before "</xfsCpylsb>".
                                String childPacket = packStr.ToString().Substring(myint1 + 11, myint2 - myint1 - 11);
                                xmlDocFxT.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\HXZGSB10059Request.xml"));
                                String needxml = xmlDocFxT.InnerXml.ToString();
                                needxml = needxml.Replace("---nsrsbh---", bbsys_Comp.NSRSBH);
                                needxml = needxml.Replace("---djxh---", bbsys_Comp.FxDjxh);
                                needxml = needxml.Replace("---skssqq---", StartDate2);
                                needxml = needxml.Replace("---skssqz---", EndDate2);
                                // The inner content is pasted in place of the ---cpy---
                                // placeholder as raw text. Nothing in it is escaped or parsed
                                // before the request is sent.
                                needxml = needxml.Replace("---cpy---", childPacket);

                                FxResult xiafaResult = new FxSoap().RunSbNew(FxServiceID.SB_Sb_HXZGSB10059Request, needxml, GetYJN());
                                XmlDocument childDocument = new XmlDocument();
                                // Value is parsed as XML here. A response that is not valid XML
                                // throws, the catch below only logs it, and the flow moves on to
                                // the final submission.
                                childDocument.InnerXml = xiafaResult.Value;
                                XmlNode fhbznode = XmlOpr.GetNodeByPath(childDocument, "taxML/fhbz");
                                XmlNode childNode = XmlOpr.GetNodeByPath(childDocument, "taxML/bdbxfList");

                                // An "N" stops this declaration. Messages are collected only from
                                // list entries whose fifth child reads N, each made of the third
                                // and fourth children's text. They are shown in the result dialog,
                                // then the form is closed and false is returned.
                                if (fhbznode.InnerText == "N")
                                {
                                    string returnMessage = "";
                                    int myint = childNode.ChildNodes.Count;
                                    // An entry with fewer than five children is passed over.
                                    for (int i = 0; i < myint; i++)
                                    {
                                        if (childNode.ChildNodes.Item(i).ChildNodes.Count < 5) continue;
                                        if (childNode.ChildNodes.Item(i).ChildNodes.Item(4).InnerXml == "N")
                                        {
                                            returnMessage += childNode.ChildNodes.Item(i).ChildNodes.Item(2).InnerXml + "\r\n" + childNode.ChildNodes.Item(i).ChildNodes.Item(3).InnerXml + "\r\r\n\n";
                                        }
                                    }

                                    frmOD_SB_DeclareRst rstF = new frmOD_SB_DeclareRst() { FxResult = new FxResult() { Flag = false, Value = returnMessage } };
                                    rstF.ShowDialog();
                                    Close();
                                    return false;
                                }

                                XmlNode dyshzt = XmlOpr.GetNodeByPath(childDocument, "taxML/fhbz");
                                // Only a "Y" answer supplies the gluuid that is inserted into the
                                // final package.
                                if (dyshzt.InnerText == "Y")
                                {
                                    XmlNode gluuidXML = XmlOpr.GetNodeByPath(childDocument, "taxML/gluuid");
                                    XuliehaoR = gluuidXML.InnerText;
                                }
                                #endregion
                            }
                            catch (Exception ex)
                            {
                                // The error is only logged. Execution then continues to build and
                                // send the package, with XuliehaoR holding whatever value it had
                                // reached.
                                Pelbevio.eTax.Common.Utility.Log.Error(ex);
                            }

                            // This builds a fresh package with a second GetBwData call. The gluuid
                            // is written into it by text replacement, covering both the empty pair
                            // form and the self-closing form of the element.
                            string packStr1 = new SB_PackData_XFNew().GetBwData(GetYJN());
                            packStr1 = packStr1.Replace("<gluuid></gluuid>", "<gluuid>" + XuliehaoR + "</gluuid>");
                            packStr1 = packStr1.Replace("<gluuid/>", "<gluuid>" + XuliehaoR + "</gluuid>");

                            return RunSbDzNew(FxServiceID.SB_XF_CPY,
                                packStr1, GetYJN());
                        }
                    case "消费税小汽车":
                        {
                            return RunSbDzNew(FxServiceID.SB_XF_XQC,
                                new SB_PackData_XFNew().GetBwData(GetYJN()), GetYJN());
                        }
                    case "消费税酒及酒精":
                        {
                            return RunSbDzNew(FxServiceID.SB_XF_JJJJ,
                                new SB_PackData_XFNew().GetBwData(GetYJN()), GetYJN());
                        }
                    case "消费税烟类":
                        {
                            return RunSbDzNew(FxServiceID.SB_XF_JY,
                                new SB_PackData_XFNew().GetBwData(GetYJN()), GetYJN());
                        }
                    case "消费税其他":
                        {
                            return RunSbDzNew(FxServiceID.SB_XF_QT,
                                new SB_PackData_XFNew().GetBwData(GetYJN()), GetYJN());
                        }
                    case "消费税卷烟批发":
                        {
                            return RunSbDzNew(FxServiceID.SB_XF_YLPF,
                                new SB_PackData_XFNew().GetBwData(GetYJN()), GetYJN());
                        }
                    case "消费税电池":
                        {
                            return RunSbDzNew(FxServiceID.SB_XF_DC,
                                new SB_PackData_XFNew().GetBwData(GetYJN()), GetYJN());
                        }
                    case "消费税涂料":
                        {
                            return RunSbDzNew(FxServiceID.SB_XF_TL,
                                new SB_PackData_XFNew().GetBwData(GetYJN()), GetYJN());
                        }
                    default:
                        {
                            // The warning shows the company's XF_LB value, and no declaration is
                            // sent.
                            String messageStr = "消费税类别代码错误：" + PublicInfo.Sys_Comp.XF_LB;
                            MessageEx.ShowWarnMsg(messageStr);
                            return false;
                        }
                }
            }
            else if (SZ == "财务报表")
            {
                // The switch is on the company's CW_LB code, not on SZ. Codes 0 and 99 both send
                // the general-enterprise service SB_CW_YBQY. Codes not listed, such as 2 or 7,
                // reach the default.
                switch (PublicInfo.Sys_Comp.CW_LB)
                {
                    case 0:
                        {
                            return RunSbDzNew(FxServiceID.SB_CW_YBQY,
                                new SB_PackData_CWNew().GetBwData(GetYJN()), GetYJN());
                        }
                    case 1:
                        {
                            return RunSbDzNew(FxServiceID.SB_CW_XQY,
                                new SB_PackData_CWNew().GetBwData(GetYJN()), GetYJN());
                        }
                    case 3:
                        {
                            return RunSbDzNew(FxServiceID.SB_CW_YHL,
                                new SB_PackData_CWNew().GetBwData(GetYJN()), GetYJN());
                        }
                    case 4:
                        {
                            return RunSbDzNew(FxServiceID.SB_CW_BXL,
                                new SB_PackData_CWNew().GetBwData(GetYJN()), GetYJN());
                        }
                    case 5:
                        {
                            return RunSbDzNew(FxServiceID.SB_CW_ZQL,
                                new SB_PackData_CWNew().GetBwData(GetYJN()), GetYJN());
                        }
                    case 6:
                        {
                            return RunSbDzNew(FxServiceID.SB_CW_DBL,
                                new SB_PackData_CWNew().GetBwData(GetYJN()), GetYJN());
                        }
                    case 8:
                        {
                            return RunSbDzNew(FxServiceID.SB_CW_SY,
                                new SB_PackData_CWNew().GetBwData(GetYJN()), GetYJN());
                        }
                    case 99:
                        {
                            return RunSbDzNew(FxServiceID.SB_CW_YBQY,
                                new SB_PackData_CWNew().GetBwData(GetYJN()), GetYJN());
                        }
                    default:
                        {
                            String messageStr = "财务报表类别代码错误：" + PublicInfo.Sys_Comp.CW_LB;
                            MessageEx.ShowWarnMsg(messageStr);
                            return false;
                        }

                }
            }
            else if (SZ == "废弃电子")
            {
                // The package is always built for 季度, while the overload still receives GetYJN().
                // The same split between a fixed packing period and the form's period appears in
                // the fixed-period branches that follow.
                return RunSbDzNew(FxServiceID.SB_FQ, new SB_PackData_FQ().GetBwData(EnumMonthSeasonYear.季度), GetYJN());
            }
            else if (SZ == "文化事业")
            {
                return RunSbDzNew(FxServiceID.SB_WH, new SB_PackData_WHNew().GetBwData(GetYJN()), GetYJN());
            }
            else if (SZ == "文化扣缴")
            {
                // This tax type is refused outright with a warning, and nothing is sent.
                MessageEx.ShowWarnMsg(string.Format("没有文化扣缴税种！"));
                return false;
            }
            else if (SZ == "分支机构年报")
            {
                return RunSbDzNew(FxServiceID.Fzjgndsb, new SB_PackData_FZJG().GetBwData(EnumMonthSeasonYear.年度), GetYJN());
            }
            else if (SZ == "关联业务往来报告表")
            {
                return RunSbDzNew(FxServiceID.SB_GL_N, new SB_PackData_GL().GetBwData(EnumMonthSeasonYear.年度), GetYJN());
            }
            else if (SZ == "重点税源")
            {
                return RunSbDzNew(FxServiceID.SB_ZdsyBdtj, new SB_PackData_ZDSY().GetBwData(EnumMonthSeasonYear.月), GetYJN());
            }
            else if (SZ == "委托代征")
            {
                return RunSbDzNew(FxServiceID.SB_WTDZ, new SB_PackData_WTDZ().GetBwData(EnumMonthSeasonYear.月), GetYJN());
            }
            else if (SZ == "扣缴企业所得税报告表")
            {
                return RunSbDzNew(FxServiceID.HXZGSB01670Request, new SB_PackData_KJ().GetBwData(EnumMonthSeasonYear.其他), GetYJN());
            }
            else if (SZ == "非居民企业（据实申报）季度申报")
            {
                // The non-resident and liquidation branches pass the same fixed period both to the
                // package builder and to the overload, so the form's period selection is ignored.
                return RunSbDzNew(FxServiceID.Init_FJM_JS_JDSB, new SB_PackData_FJM_JS_JDSB().GetBwData(EnumMonthSeasonYear.季度), EnumMonthSeasonYear.季度);
            }
            else if (SZ == "非居民企业（据实申报）年度申报")
            {
                return RunSbDzNew(FxServiceID.Init_FJM_JS_NDSB, new SB_PackData_FJM_JS_NDSB().GetBwData(EnumMonthSeasonYear.年度), EnumMonthSeasonYear.年度);
            }
            else if (SZ == "非居民企业（核定征收）季度申报")
            {
                return RunSbDzNew(FxServiceID.Init_FJM_HD_JDSB, new SB_PackData_FJM_HD_JDSB().GetBwData(EnumMonthSeasonYear.季度), EnumMonthSeasonYear.季度);
            }
            else if (SZ == "非居民企业（核定征收）年度申报")
            {
                return RunSbDzNew(FxServiceID.Init_FJM_HD_JDSB, new SB_PackData_FJM_HD_NDSB().GetBwData(EnumMonthSeasonYear.年度), EnumMonthSeasonYear.年度);
            }
            else if (SZ == "中华人民共和国企业清算所得税")
            {
                return RunSbDzNew(FxServiceID.Init_QSSQSB, new SB_PackData_QYQSSDS().GetBwData(EnumMonthSeasonYear.月), EnumMonthSeasonYear.月);
            }
            else if (SZ == "增值税预缴税款")
            {
                return RunSbDzNew(FxServiceID.SB_ZZ_YJ, new SB_PackData_ZZYJ().GetBwData(GetYJN()), GetYJN());
            }
            else if (SZ == "扣缴储蓄存款利息所得个人所得税")
            {
                return RunSbDzNew(FxServiceID.SB_HXZGSB00473Request, new SB_PackData_KJCXCKLX().GetBwData(GetYJN()), GetYJN());
            }
            else
            {
                // The warning names the SZ that was not recognised, and false is returned.
                MessageEx.ShowWarnMsg(string.Format("没有{0}税种！", SZ));
                return false;
            }
        }

    }

}
