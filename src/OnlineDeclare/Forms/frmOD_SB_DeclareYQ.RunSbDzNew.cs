/*
 * Sends a prepared declaration to the tax service and picks one of three flows from the tax name
 * shown in cmbShuizhong: VAT (增值税), consumption tax (消费税), or any other tax. For VAT and
 * consumption tax it first asks the service whether the period's surcharges are already declared.
 * It then either runs the main submission and follows it with a surcharge or self-declaration
 * filing built from stored table rows, or asks the user whether to file the main tax alone. XML
 * templates under OnlineDeclare\SBMBG3 are filled by child position and sent through
 * FxSoap.RunSbNew. Accepted filings are recorded with WriteSBGL, and the welcome list and the
 * Qingce form are refreshed.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using System.Xml;
using FarPoint;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.OnlineDeclare.Forms.SB;
using System.IO;
using Pelbevio.eTax.TaxService.BLLFactory;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;



namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SB_DeclareYQ : Form
    {
        /// <summary>
        /// Returns true only from branches that end in an explicit return true: filing the main tax
        /// alone after the user confirms, filing with the surcharge switch set to "N" or empty, and
        /// filing any other tax. Several flows that file successfully end at the closing return
        /// false instead. inSvrID picks the comparison service, the node paths and the stored table
        /// number. inBw is the declaration XML, which the VAT flow parses again before each send.
        /// inYJN chooses month or season dates and is passed to each main submission.
        /// </summary>
        private bool RunSbDzNew(string inSvrID, string inBw,
            EnumMonthSeasonYear inYJN)
        {
            // The outer handler catches exceptions that escape the inner handlers, chiefly from
            // reading the combo box and from the other-tax branch outside its own empty catch.
            // These end with an error box and false. Exceptions inside the VAT and consumption-tax
            // blocks are logged by their own catches instead, so the user sees no error box for
            // those.
            try
            {
                // The trimmed combo text is compared exactly with the two tax names below. Any
                // other text, including an empty selection, goes to the plain submission branch at
                // the end. The same string is later passed to WriteSBGL and GetSQ, so the recorded
                // entry uses the displayed name.
                string shuizhong = this.cmbShuizhong.Text.Trim();
                if (shuizhong == "增值税")
                {
                    // Service id for the VAT comparison step. The general-taxpayer id maps to the
                    // BdZzsybnsr service and the small-scale id to BdZzsxgmnsr. For any other
                    // inSvrID it keeps its initial value, and RunSbNew is still called with it in
                    // the comparison step.
                    string bw_fjsf = "";
                    if (inSvrID == "SJJZ.SB.sbSubmit.Zzsybnsr")
                    {
                        bw_fjsf = "SJJZ.SB.sbSubmit.BdZzsybnsr";
                    }
                    else if (inSvrID == "SJJZ.SB.sbSubmit.Zzsxgmnsr")
                    {
                        bw_fjsf = "SJJZ.SB.sbSubmit.BdZzsxgmnsr";
                    }
                    // The whole VAT flow sits inside this try. An exception is passed to
                    // Log.Error, and control then reaches the method's closing return false
                    // without any message to the user. Return statements inside the block leave
                    // the method directly and are not affected by the catch.
                    try
                    {
                        // Two documents are created, but once the first reply is parsed, xmlDocBw
                        // is given the xmlDocResult reference, so both names then point to one
                        // object. Setting InnerXml or calling Load through either name replaces
                        // the content seen through both. For that reason each resubmission below
                        // parses inBw again before editing it.
                        XmlDocument xmlDocBw = new XmlDocument();
                        XmlDocument xmlDocResult = new XmlDocument();

                        // Refers to the submission-info node of whatever the shared document
                        // currently holds. It is looked up again after each reparse, because
                        // setting InnerXml removes the old children and a node found earlier would
                        // no longer be part of the document being sent.
                        XmlNode xOpNode = null;

                        // Period key passed with the company id to OD_BB_BSY GetModel and to
                        // IfExistsBxxSel. When inYJN is neither Month nor Season, this key and
                        // both dates stay empty.
                        string yj = string.Empty;
                        Sys_Comp sysComp = PublicInfo.Sys_Comp;
                        string svrPath = Application.StartupPath + "\\Temp_OD_SB";

                        #region 设置所属月度、税款所属期起、税款所属期止

                        string ssqq = "";
                        string ssqz = "";

                        // Month and Season each take their three strings from OD_SB_Date. ssqq and
                        // ssqz are later written as period start and end into the surcharge
                        // taxpayer forms and into the self-declaration grid rows.
                        if (inYJN == EnumMonthSeasonYear.Month)
                        {
                            yj = OD_SB_Date.MonthString;
                            ssqq = OD_SB_Date.MonthStartString;
                            ssqz = OD_SB_Date.MonthEndString;
                        }
                        else if (inYJN == EnumMonthSeasonYear.Season)
                        {
                            yj = OD_SB_Date.SeasonString;
                            ssqq = OD_SB_Date.SeasonStartString;
                            ssqz = OD_SB_Date.SeasonEndString;
                        }

                        #endregion

                        #region 检查附加税费是否开关是否打开

                        // Surcharge switch from OD_SB_Config. "Y" starts with a service query. "N"
                        // or an empty value goes to the else branch, which files VAT alone. Any
                        // other value passes neither test, so nothing is sent and the method ends
                        // at its closing return false.
                        if (new OD_SB_Config().GetValue(EnumOD_SB_Config.附加税费是否启用) == "Y")
                        {
                            // The query request is built from the fjsf.xml template in the startup
                            // folder. At this point xmlDocBw is still the fresh document created
                            // above, and Load replaces its content.
                            xmlDocBw.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\fjsf.xml"));
                            string StrBw = xmlDocBw.InnerXml.ToString();
                            // Only the string copy gets the placeholder replaced; xmlDocBw itself
                            // keeps the raw template text. The VAT branch fills in 10101 and the
                            // consumption-tax branch 10102, so one template serves both queries.
                            StrBw = StrBw.Replace("---zzxm---", "10101");
                            // The query's period comes from GetYJN() rather than from inYJN. The
                            // comparison call and the main submissions below use inYJN.
                            FxResult result = new FxSoap().RunSbNew("C00.TY.SFYZ.fjsfsbxxcx", StrBw, GetYJN());
                            XmlDocument xmlDoc = new XmlDocument();
                            // result.Flag is not checked before parsing. A reply whose Value is
                            // not well-formed XML therefore throws XmlException here, and the VAT
                            // catch logs it; the method then returns false at its end.
                            xmlDoc.InnerXml = result.Value;
                            XmlDocument xmlDocRet = xmlDoc;
                            XmlNodeList nodeRet = xmlDocRet.GetElementsByTagName("sbbz");
                            // Takes the first sbbz element found anywhere in the reply. If the
                            // reply has none, XmlNodeList.Item(0) returns null and reading
                            // InnerXml throws NullReferenceException, which the VAT catch logs.
                            string sbbz = nodeRet.Item(0).InnerXml;
                            // "Y" runs the full flow: comparison, main submission, and then either
                            // the self-declaration or the surcharge filing. Any other value, "N"
                            // for example, goes to the else branch, which asks whether to file VAT
                            // alone.
                            if (sbbz == "Y")
                            {
                                #region 调用比对赋值接口
                                // Comparison step. The unmodified inBw is sent to the Bd service
                                // chosen at the top, with inYJN. Its reply carries sfcbs, which
                                // decides whether the main submission may go ahead. If this call
                                // is rejected, the method returns false without showing a message.
                                FxResult hLamDzSBResult = new FxSoap().RunSbNew(bw_fjsf, inBw, inYJN);
                                if (hLamDzSBResult.Flag)
                                {

                                    // Covers the comparison reply and the main submission. A
                                    // return inside still leaves the method. An exception is
                                    // caught by the empty catch below, and control continues to
                                    // the self-declaration switch that follows, so the later
                                    // filing steps still run.
                                    try
                                    {

                                        xmlDocResult.InnerXml = hLamDzSBResult.Value;

                                        xmlDocBw = xmlDocResult;

                                        // sfcbs is read from SBZzsSaveReturnVO/sBSbbdBdjgVO in the
                                        // comparison reply. Only the exact text "Y" lets the main
                                        // submission go ahead. "N", an empty node or any other
                                        // text shows the warning further down and returns false.
                                        XmlNode node = XmlOpr.GetNodeByPath(xmlDocBw, "taxML/SBZzsSaveReturnVO/sBSbbdBdjgVO/sfcbs");


                                        if (node.InnerText == "Y")
                                        {
                                            // Starts as a failed result, so an inSvrID matching
                                            // neither branch below leaves Flag false. The check
                                            // after the branches then returns false without
                                            // anything having been sent.
                                            FxResult hLamDzCSResult = new FxResult();
                                            hLamDzCSResult.Flag = false;
                                            hLamDzCSResult.Value = string.Empty;
                                            if (inSvrID == "SJJZ.SB.sbSubmit.Zzsybnsr")
                                            {
                                                // xmlDocResult still holds the comparison reply at
                                                // this point. Parsing inBw again gives a clean copy
                                                // of the declaration, which is then changed and
                                                // sent.
                                                xmlDocResult.InnerXml = inBw;
                                                xmlDocBw = xmlDocResult;
                                                // General-taxpayer declarations keep their
                                                // submission info under SBSBbcTjqtxxVO, while the
                                                // small-scale branch uses sbbcTjqtxxVO. XML names
                                                // are case-sensitive, so each path has to match its
                                                // template exactly.
                                                xOpNode = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/SBSBbcTjqtxxVO");
                                                // Child 8 of the submission info is found by
                                                // position, not by name; if the template's children
                                                // were reordered, this would write into a different
                                                // field. It is cleared for the first submission.
                                                // Resubmissions set it to the dialog's BDBJ value,
                                                // or to "S" in the VAT-only flow.
                                                xOpNode.ChildNodes[8].InnerText = "";
                                                // First submission of the main declaration to the
                                                // service named by inSvrID. Its reply replaces the
                                                // shared document just below.
                                                hLamDzCSResult = new FxSoap().RunSbNew(inSvrID, xmlDocBw.InnerXml, inYJN);

                                            }
                                            else if (inSvrID == "SJJZ.SB.sbSubmit.Zzsxgmnsr")
                                            {
                                                xmlDocResult.InnerXml = inBw;
                                                xmlDocBw = xmlDocResult;
                                                // Small-scale counterpart: parse inBw again, clear
                                                // child 8 of the lower-case sbbcTjqtxxVO node, and
                                                // submit to the same inSvrID.
                                                xOpNode = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/sbbcTjqtxxVO");
                                                xOpNode.ChildNodes[8].InnerText = "";
                                                hLamDzCSResult = new FxSoap().RunSbNew(inSvrID, xmlDocBw.InnerXml, inYJN);

                                            }
                                            // A rejected main submission returns false at the
                                            // matching else, before any surcharge or
                                            // self-declaration work starts.
                                            if (hLamDzCSResult.Flag)
                                            {

                                                // The submission reply now replaces the shared
                                                // document. Any later resubmission therefore has to
                                                // parse inBw again.
                                                xmlDocResult.InnerXml = hLamDzCSResult.Value;

                                                xmlDocBw = xmlDocResult;

                                                // returnBz is read from SBSaveReturnVO, a different
                                                // parent from the SBZzsSaveReturnVO that held sfcbs.
                                                // Both paths are taken from the same submission
                                                // reply.
                                                XmlNode returnBz = XmlOpr.GetNodeByPath(xmlDocBw, "taxML/SBSaveReturnVO/returnBz");

                                                XmlNode list = XmlOpr.GetNodeByPath(xmlDocBw, "taxML/SBZzsSaveReturnVO/sBSbbdBdjgVO/bdjgmxGrid");

                                                StringBuilder bdmsg1 = new StringBuilder();
                                                // "N" hands the reply to frmOD_SB_BdMx for the user
                                                // to decide. Any other returnBz value treats the
                                                // first submission as final and moves on to the
                                                // follow-on step.
                                                if (returnBz.InnerText == "N")
                                                {
                                                    // The dialog receives the whole reply XML through
                                                    // XmlStr and is shown modally and on top. The method
                                                    // waits until the user closes it, then reads its zzl
                                                    // and BDBJ values.
                                                    frmOD_SB_BdMx frmBd = new frmOD_SB_BdMx();
                                                    frmBd.XmlStr = xmlDocBw.InnerXml;
                                                    frmBd.TopMost = true;
                                                    frmBd.ShowDialog();
                                                    // zzl is compared as text. "100" triggers a
                                                    // resubmission that carries BDBJ; "0" stops the flow
                                                    // with false. Any other value continues without
                                                    // resubmitting.
                                                    if (frmBd.zzl.ToString() == "100")
                                                    {
                                                        // New result that starts as failed. For an inSvrID
                                                        // outside the two known ids it stays failed, and the
                                                        // check below returns false.
                                                        FxResult hLamDzCSResult1 = new FxResult();
                                                        hLamDzCSResult1.Flag = false;
                                                        hLamDzCSResult1.Value = string.Empty;
                                                        if (inSvrID == "SJJZ.SB.sbSubmit.Zzsybnsr")
                                                        {
                                                            // inBw is parsed again because xmlDocResult holds
                                                            // the submission reply, not the declaration.
                                                            xmlDocResult.InnerXml = inBw;
                                                            xmlDocBw = xmlDocResult;
                                                            xOpNode = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/SBSBbcTjqtxxVO");
                                                            // The dialog's BDBJ value goes into child 8, so the
                                                            // second submission carries the user's choice.
                                                            xOpNode.ChildNodes[8].InnerText = frmBd.BDBJ.ToString();
                                                            hLamDzCSResult1 = new FxSoap().RunSbNew(inSvrID, xmlDocBw.InnerXml, inYJN);

                                                        }
                                                        else if (inSvrID == "SJJZ.SB.sbSubmit.Zzsxgmnsr")
                                                        {
                                                            xmlDocResult.InnerXml = inBw;
                                                            xmlDocBw = xmlDocResult;
                                                            xOpNode = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/sbbcTjqtxxVO");
                                                            xOpNode.ChildNodes[8].InnerText = frmBd.BDBJ.ToString();

                                                            hLamDzCSResult1 = new FxSoap().RunSbNew(inSvrID, xmlDocBw.InnerXml, inYJN);

                                                        }
                                                        // Only a failed resubmission stops here. A
                                                        // successful one falls through to the
                                                        // self-declaration or surcharge step.
                                                        if (!hLamDzCSResult1.Flag)
                                                        {
                                                            return false;
                                                        }
                                                    }
                                                    else if (frmBd.zzl.ToString() == "0")
                                                    {
                                                        // zzl "0" ends the flow with false, and nothing
                                                        // further is filed.
                                                        return false;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            //未获取比对数据
                                            MessageEx.ShowWarnMsg("一窗式比对失败，未获取抄报税数据，请您先进行抄报税，再进行申报操作。");
                                            // Reached when sfcbs is not "Y": the warning is shown,
                                            // nothing is submitted, and false is returned.
                                            return false;
                                        }
                                    }
                                    catch (Exception ex)
                                    {

                                    }
                                    #endregion

                                    // Self-declaration switch. With "Y", the self-declaration
                                    // table is filed after VAT; with any other value, the
                                    // surcharge form is filed instead.
                                    string stkg = new OD_SB_Config().GetValue(EnumOD_SB_Config.双定户自行申报);
                                    //如果双定户自行申报开关打开
                                    if (stkg == "Y")
                                    {
                                        #region 执行双定户自行申报操作
                                        // Registration number for the self-declaration. It keeps
                                        // its empty value when the lookup below is rejected, and
                                        // that value is then written into child 0 of the request.
                                        string djxh_sd = "";
                                        //双定户认定查询
                                        xmlDocBw.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\fjsf.xml"));
                                        string StrBw_sd = xmlDocBw.InnerXml.ToString();
                                        StrBw_sd = StrBw_sd.Replace("---zzxm---", "10101");
                                        // The registration lookup takes its period from
                                        // GetYJNzzs(), unlike the GetYJN() used by the other
                                        // queries.
                                        FxResult result_sd = new FxSoap().RunSbNew("C00.TY.SFYZ.djxhythdjxxcx", StrBw_sd, GetYJNzzs());
                                        if (result_sd.Flag)
                                        {
                                            XmlDocument xmlDoc_sd = new XmlDocument();
                                            // The reply is parsed only when the lookup succeeded.
                                            // The first djxh element is taken; if the reply has
                                            // none, Item(0) returns null and the next read throws,
                                            // which the VAT catch logs.
                                            xmlDoc_sd.InnerXml = result_sd.Value;
                                            XmlDocument xmlDocRet_sd = xmlDoc_sd;
                                            XmlNodeList nodeRet_sd = xmlDocRet_sd.GetElementsByTagName("djxh");
                                            djxh_sd = nodeRet_sd.Item(0).InnerXml;
                                        }

                                        // Second switch. Only "Y" builds and submits the
                                        // self-declaration. Otherwise the else branch below
                                        // records the VAT filing and warns that the
                                        // self-declaration base data could not be obtained.
                                        string djzclxs = new OD_SB_Config().GetValue(EnumOD_SB_Config.双定户自行申报登记注册类型);
                                        if (djzclxs == "Y")
                                        {
                                            // Request template for the self-declaration. It is
                                            // loaded into the shared document, so the edits and
                                            // the submission below work on it.
                                            xmlDocBw.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\HXZGSB00201Request.xml"));
                                            //给准登记信息赋值
                                            XmlNode sbztkx = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/sbSBbcTjqtxxVO");
                                            sbztkx.ChildNodes[0].InnerText = djxh_sd;//登记序号
                                            // These values come from PublicInfo.Sys_Comp with
                                            // ToString() applied directly, so a null reference
                                            // field throws NullReferenceException here, and the
                                            // VAT catch logs it.
                                            sbztkx.ChildNodes[4].InnerText = PublicInfo.Sys_Comp.HYDMMX.ToString();//国民经济行业代码
                                            sbztkx.ChildNodes[5].InnerText = PublicInfo.Sys_Comp.FxZcdzxzqhszDm.ToString();//法定注册地行政区且市镇代码
                                            sbztkx.ChildNodes[6].InnerText = PublicInfo.Sys_Comp.FxJdxzDm.ToString();//街道乡镇代码
                                            sbztkx.ChildNodes[7].InnerText = PublicInfo.Sys_Comp.FxZgswskfjDm.ToString();//委托代征方代码


                                            //给纳税人信息赋值
                                            XmlNode nsrxx = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/dqdezxSbbdxxVO/dqdezxsb/sbbhead");
                                            nsrxx.ChildNodes[0].InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();//纳税人识别码
                                            nsrxx.ChildNodes[1].InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();//纳税人名称
                                            string ssqq_sd = "";
                                            string ssqz_sd = "";
                                            // ZZ_XGMLX sets the header period independently of
                                            // inYJN. 30 takes the season strings and 20 the month
                                            // strings. Any other value leaves both header dates
                                            // empty, and they are written as empty text.
                                            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                                            {
                                                ssqq_sd = OD_SB_Date.SeasonStartString;
                                                ssqz_sd = OD_SB_Date.SeasonEndString;
                                            }
                                            else if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                                            {
                                                ssqq_sd = OD_SB_Date.MonthStartString;
                                                ssqz_sd = OD_SB_Date.MonthEndString;
                                            }
                                            nsrxx.ChildNodes[2].InnerText = ssqq_sd;//所属期起
                                            nsrxx.ChildNodes[3].InnerText = ssqz_sd;//所属期止
                                            nsrxx.ChildNodes[4].InnerText = "11";//险种类型
                                            nsrxx.ChildNodes[5].InnerText = DateTime.Now.ToString("yyyy-MM-dd");//填开日期


                                            // Stored header for the self-declaration table, looked
                                            // up by company id, the number 132 and the period key.
                                            // When it is null, no grid row is filled and the
                                            // request is still submitted with the template's grid.
                                            OD_BB_BSY xiaoshui = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 132, yj);
                                            if (xiaoshui != null)
                                            {
                                                IOD_ZZ_XGM_DQDEZXSBB eat_Add_Dqdezxsbb = BLLInstance.CreateOD_ZZ_XGM_DQDEZXSBB();
                                                string stwhere1 = "BXH=";
                                                // Detail rows are selected with a where string made
                                                // of "BXH=" followed by the header's BXH value, for
                                                // example BXH=57. The result is a List, so Count
                                                // below is its exact size.
                                                List<OD_ZZ_XGM_DQDEZXSBB> dqdezxsb = eat_Add_Dqdezxsbb.GetModelList(stwhere1 + xiaoshui.BXH.ToString());//查出双定户xh=132的附属表数据


                                                int count = dqdezxsb.Count;
                                                // Appends count-2 copies of the grid's first row.
                                                // With one row in the template, count 4 gives 2
                                                // copies and 3 rows in total; a count of 0, 1 or 2
                                                // adds none.
                                                for (int i = 0; i < count - 2; i++)
                                                {

                                                    // The same grid node is looked up again on each pass
                                                    // of the loop.
                                                    XmlNode sbbxx = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/dqdezxSbbdxxVO/dqdezxsb/dqdezxsbGrid");

                                                    // CloneNode(true) copies the row with all its
                                                    // children, and AppendChild places the copy after
                                                    // the existing rows. Each copy keeps the text of row
                                                    // 0 until the loop below overwrites it.
                                                    sbbxx.AppendChild(sbbxx.ChildNodes[0].CloneNode(true));
                                                }
                                                XmlNode sbbxx1 = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/dqdezxSbbdxxVO/dqdezxsb/dqdezxsbGrid");
                                                // Fills rows 0 to count-2, matching the rows created
                                                // above. With count 4, the records at index 0, 1 and
                                                // 2 are written and the record at index 3 is not
                                                // read. For count 0 or 1, no row is written and the
                                                // template row is sent as loaded.
                                                for (int i = 0; i < count - 1; i++)
                                                {
                                                    string zimu = "";
                                                    // Keeps the text before the first space, so a value
                                                    // "A B" gives "A"; a value without a space is kept
                                                    // whole. An empty value leaves the code empty.
                                                    if (dqdezxsb[i].ZSXM.ToString() != "" && dqdezxsb[i].ZSXM.ToString() != null)
                                                    {
                                                        string[] zimu1 = dqdezxsb[i].ZSXM.ToString().Split(' ');
                                                        zimu = zimu1[0].ToString();
                                                    }
                                                    sbbxx1.ChildNodes[i].ChildNodes[0].InnerText = zimu;//征收项目代码

                                                    string pinmu = "";
                                                    // The product code follows the same rule: only the
                                                    // text before the first space is sent.
                                                    if (dqdezxsb[i].ZSPM.ToString() != "" && dqdezxsb[i].ZSPM.ToString() != null)
                                                    {
                                                        string[] pinmu1 = dqdezxsb[i].ZSPM.ToString().Split(' ');
                                                        pinmu = pinmu1[0].ToString();
                                                    }
                                                    sbbxx1.ChildNodes[i].ChildNodes[1].InnerText = pinmu; //征收品目代码
                                                    // Amounts are written with plain ToString(), without
                                                    // the "0.00" format that the surcharge grid uses, so
                                                    // their text follows the stored values as they are.
                                                    sbbxx1.ChildNodes[i].ChildNodes[2].InnerText = dqdezxsb[i].JSYJ.ToString();//计税依据  
                                                    sbbxx1.ChildNodes[i].ChildNodes[3].InnerText = dqdezxsb[i].HDJSYJ.ToString();//核定计税依据
                                                    sbbxx1.ChildNodes[i].ChildNodes[4].InnerText = dqdezxsb[i].SLZSL.ToString();//税率征收率
                                                    sbbxx1.ChildNodes[i].ChildNodes[5].InnerText = dqdezxsb[i].BQYNSE.ToString();//本期应纳税额
                                                    sbbxx1.ChildNodes[i].ChildNodes[6].InnerText = dqdezxsb[i].HDYNSE.ToString();//核定应纳税额
                                                    sbbxx1.ChildNodes[i].ChildNodes[7].InnerText = dqdezxsb[i].JMSE.ToString();//减免税额
                                                    sbbxx1.ChildNodes[i].ChildNodes[8].InnerText = dqdezxsb[i].BQYJSE.ToString();//本期已缴税额
                                                    sbbxx1.ChildNodes[i].ChildNodes[9].InnerText = dqdezxsb[i].BQYBTSE.ToString();//本期应补(退)税额
                                                    // Grid rows take ssqq and ssqz, which depend on
                                                    // inYJN, while the header above used dates chosen by
                                                    // ZZ_XGMLX. The two periods can therefore differ
                                                    // within one request.
                                                    sbbxx1.ChildNodes[i].ChildNodes[10].InnerText = ssqq;
                                                    sbbxx1.ChildNodes[i].ChildNodes[11].InnerText = ssqz;
                                                    // Children 12 to 16 and 20 to 22 are blanked,
                                                    // overwriting whatever the template row or its copy
                                                    // held.
                                                    sbbxx1.ChildNodes[i].ChildNodes[12].InnerText = "";
                                                    sbbxx1.ChildNodes[i].ChildNodes[13].InnerText = "";
                                                    sbbxx1.ChildNodes[i].ChildNodes[14].InnerText = "";
                                                    sbbxx1.ChildNodes[i].ChildNodes[15].InnerText = "";
                                                    sbbxx1.ChildNodes[i].ChildNodes[16].InnerText = "";
                                                    sbbxx1.ChildNodes[i].ChildNodes[17].InnerText = "0.00";//无须传
                                                    sbbxx1.ChildNodes[i].ChildNodes[18].InnerText = "0.00";//无须传
                                                    sbbxx1.ChildNodes[i].ChildNodes[19].InnerText = dqdezxsb[i].BY1.ToString(); //备用字段1
                                                    sbbxx1.ChildNodes[i].ChildNodes[20].InnerText = "";//备用字段3
                                                    sbbxx1.ChildNodes[i].ChildNodes[21].InnerText = "";//备用字段4
                                                    sbbxx1.ChildNodes[i].ChildNodes[22].InnerText = "";//备用字段5
                                                    // The relief code uses the same first-token rule, so
                                                    // only the text before the first space is written to
                                                    // child 23.
                                                    string jmxz = "";
                                                    if (dqdezxsb[i].JMXZ.ToString() != "" && dqdezxsb[i].JMXZ.ToString() != null)
                                                    {
                                                        string[] jmxz1 = dqdezxsb[i].JMXZ.ToString().Split(' ');
                                                        jmxz = jmxz1[0].ToString();
                                                    }
                                                    sbbxx1.ChildNodes[i].ChildNodes[23].InnerText = jmxz;//减免性质代码
                                                    sbbxx1.ChildNodes[i].ChildNodes[24].InnerText = dqdezxsb[i].YSX.ToString();//延缓缴税标志   
                                                    sbbxx1.ChildNodes[i].ChildNodes[25].InnerText = "";//纳税申报比对结果
                                                    sbbxx1.ChildNodes[i].ChildNodes[26].InnerText = "";//申报状态提示信息
                                                }
                                            }
                                            //提交申报接口
                                            FxResult result_zzs = new FxSoap().RunSbNew("SJJZ.SB.sbSubmit.Dqdezxsbbc", xmlDocBw.InnerXml, GetYJN());
                                            // Both outcomes record the VAT filing, refresh the
                                            // views and show a message. Neither returns, so after
                                            // this step control falls to the method's closing
                                            // return false.
                                            if (!result_zzs.Flag)
                                            {
                                                // WriteSBGL is given the tax name, "1", and GetSQ's
                                                // value for that tax name. It runs here even though
                                                // the self-declaration was rejected, because the VAT
                                                // submission itself was accepted earlier.
                                                WriteSBGL(shuizhong, "1", GetSQ(shuizhong));
                                                // A new frmODWelcome instance is created only to
                                                // call ConstructFxQingce; it is not shown here.
                                                frmODWelcome welcomeCs = new frmODWelcome();
                                                welcomeCs.ConstructFxQingce(); //添加首页显示刷新功能
                                                // The Qingce form is refreshed only if the shared
                                                // FxObjTemp.FrmQingce object implements
                                                // IFxRfsQingce. The as cast yields null otherwise,
                                                // and a null result is skipped.
                                                IFxRfsQingce irf = FxObjTemp.FrmQingce as IFxRfsQingce;
                                                if (irf != null) irf.RefreshQc();
                                                // The service's Value text is appended to the
                                                // failure message, so the user sees the reason the
                                                // service returned.
                                                MessageEx.ShowWarnMsg("增值税申报成功！\r\n双定户自行申报表申报失败!" + result_zzs.Value.ToString());
                                            }
                                            else
                                            {
                                                WriteSBGL(shuizhong, "1", GetSQ(shuizhong));
                                                frmODWelcome welcomeCs = new frmODWelcome();
                                                welcomeCs.ConstructFxQingce(); //添加首页显示刷新功能
                                                IFxRfsQingce irf = FxObjTemp.FrmQingce as IFxRfsQingce;
                                                if (irf != null) irf.RefreshQc();
                                                MessageEx.ShowOkMsg("增值税申报成功！双定户自行申报表申报成功！(请进入申报管理--税费缴纳模块进行扣款)");
                                            }
                                        }
                                        else
                                        {
                                            // Reached when the registration-type switch is not
                                            // "Y". Nothing more is sent, but the VAT filing is
                                            // still recorded and the views are refreshed before
                                            // the warning.
                                            WriteSBGL(shuizhong, "1", GetSQ(shuizhong));
                                            frmODWelcome welcomeCs = new frmODWelcome();
                                            welcomeCs.ConstructFxQingce(); //添加首页显示刷新功能
                                            IFxRfsQingce irf = FxObjTemp.FrmQingce as IFxRfsQingce;
                                            if (irf != null) irf.RefreshQc();
                                            MessageEx.ShowWarnMsg("增值税申报成功！\r\n双定户自行申报表申报失败，未获取到双定户自行申报表基础数据，请进行双定户自行申报开户和认定！");
                                        }
                                        #endregion
                                    }
                                    else
                                    {
                                        #region 执行附加税费操作
                                        // Surcharge request template, loaded into the shared
                                        // document. The two branches below fill it for the two VAT
                                        // service ids, and the result is then submitted.
                                        xmlDocBw.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\TaxMLBw_HXZG_SB_CJS_Request_V1.0.xml"));

                                        // inSvrID picks the stored table: 119 for the
                                        // general-taxpayer id and 130 for the small-scale id. For
                                        // any other id neither branch runs, and the template is
                                        // submitted as loaded.
                                        if (inSvrID == "SJJZ.SB.sbSubmit.Zzsybnsr")
                                        {
                                            // Two data accessors. The first list supplies the
                                            // single header record fjsf[0]; the second supplies
                                            // one grid row per record.
                                            IOD_ZZ_Com_Fjsfb_1 fjscom_1 = BLLInstance.CreateOD_ZZ_Com_Fjsfb_1();
                                            IOD_ZZ_Com_Fjsfb_2 fjscom_2 = BLLInstance.CreateOD_ZZ_Com_Fjsfb_2();
                                            // Header lookup by company id, the number 119 and the
                                            // period key. A null result throws when BXH is read
                                            // just below; the VAT catch logs it, and no surcharge
                                            // is sent.
                                            OD_BB_BSY eat_Add_Hxmc = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 119, yj);
                                            string stwhere1 = "BXH=";
                                            // Records are selected with a where string of "BXH="
                                            // plus the header's BXH. Only fjsf[0] is used, and an
                                            // empty list throws ArgumentOutOfRangeException at
                                            // that first index.
                                            IList<OD_ZZ_Com_Fjsfb_1> fjsf = fjscom_1.GetModelList(stwhere1 + eat_Add_Hxmc.BXH.ToString());
                                            string stwhere2 = "BXH=";
                                            IList<OD_ZZ_Com_Fjsfb_2> fjsf2 = fjscom_2.GetModelList(stwhere2 + eat_Add_Hxmc.BXH.ToString());
                                            // Taxpayer form of the surcharge request. Children 0
                                            // to 11 are set by position in the order the template
                                            // defines.
                                            XmlNode xx = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/fjsSbbdxxVO/fjssbb/fjsnsrxxForm");
                                            xx.ChildNodes[0].InnerText = "11";//险种类型
                                            xx.ChildNodes[1].InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();//纳税人识别号
                                            xx.ChildNodes[2].InnerText = DateTime.Now.ToString("yyyy-MM-dd");//填开日期
                                            xx.ChildNodes[3].InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();//纳税人名称
                                            xx.ChildNodes[4].InnerText = ssqq; //所属期起
                                            xx.ChildNodes[5].InnerText = ssqz; //所属期止
                                            // DJLB text "0" becomes registration category "2". Any
                                            // other text, including an empty one, becomes "1".
                                            if (fjsf[0].DJLB.ToString() == "0")
                                            {
                                                xx.ChildNodes[6].InnerText = "2";//登记类别
                                            }
                                            else
                                            {
                                                xx.ChildNodes[6].InnerText = "1";//登记类别
                                            }
                                            // The registration-type code is the text after the
                                            // first space, so "A B" gives "B". A value without a
                                            // space has no second token and throws
                                            // IndexOutOfRangeException. An empty value leaves
                                            // child 7 as it is in the template.
                                            if (fjsf[0].DJZCLXDM.ToString() != "" && fjsf[0].DJZCLXDM.ToString() != null)
                                            {
                                                string[] zimu1 = fjsf[0].DJZCLXDM.ToString().Split(' ');
                                                xx.ChildNodes[7].InnerText = zimu1[1].ToString();
                                            }


                                            // Maps the ID-type name stored in SFZJLXDM to a code.
                                            // The tests are independent ifs, but the names are all
                                            // distinct, so at most one matches. A name not in the
                                            // list leaves zjlx empty. For example, "营业执照" gives
                                            // "102", and both "居民身份证" and "身份证" give "201".
                                            string zjlx = "";
                                            if (fjsf[0].SFZJLXDM.ToString().Equals(""))
                                            {
                                                zjlx = "";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("单位"))
                                            {
                                                zjlx = "100";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("组织机构代码证"))
                                            {
                                                zjlx = "101";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("营业执照"))
                                            {
                                                zjlx = "102";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("税务登记证"))
                                            {
                                                zjlx = "103";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("其他单位证件"))
                                            {
                                                zjlx = "199";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("个人"))
                                            {
                                                zjlx = "200";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("居民身份证") || fjsf[0].SFZJLXDM.ToString().Equals("身份证"))
                                            {
                                                zjlx = "201";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("军官证"))
                                            {
                                                zjlx = "202";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("武警警官证"))
                                            {
                                                zjlx = "203";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("士兵证"))
                                            {
                                                zjlx = "204";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("军队离退休干部证"))
                                            {
                                                zjlx = "205";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("残疾人证"))
                                            {
                                                zjlx = "206";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("残疾军人证（1-8级）"))
                                            {
                                                zjlx = "207";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国护照"))
                                            {
                                                zjlx = "208";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("港澳居民来往内地通行证"))
                                            {
                                                zjlx = "210";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中华人民共和国往来港澳通行证"))
                                            {
                                                zjlx = "212";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("台湾居民来往大陆通行证"))
                                            {
                                                zjlx = "213";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("大陆居民往来台湾通行证"))
                                            {
                                                zjlx = "214";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国人居留证"))
                                            {
                                                zjlx = "215";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外交官证"))
                                            {
                                                zjlx = "216";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("使（领事）馆证"))
                                            {
                                                zjlx = "217";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("海员证"))
                                            {
                                                zjlx = "218";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("香港永久性居民身份证"))
                                            {
                                                zjlx = "219";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("台湾身份证"))
                                            {
                                                zjlx = "220";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("澳门特别行政区永久性居民身份证"))
                                            {
                                                zjlx = "221";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国人身份证件"))
                                            {
                                                zjlx = "222";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("就业失业登记证"))
                                            {
                                                zjlx = "224";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("退休证"))
                                            {
                                                zjlx = "225";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("离休证"))
                                            {
                                                zjlx = "226";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国护照"))
                                            {
                                                zjlx = "227";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("城镇退役士兵自谋职业证"))
                                            {
                                                zjlx = "228";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("随军家属身份证明"))
                                            {
                                                zjlx = "229";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国人民解放军军官转业证书"))
                                            {
                                                zjlx = "230";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国人民解放军义务兵退出现役证"))
                                            {
                                                zjlx = "231";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国人民解放军士官退出现役证"))
                                            {
                                                zjlx = "232";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国人永久居留证"))
                                            {
                                                zjlx = "233";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("就业创业证"))
                                            {
                                                zjlx = "234";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("香港特别行政区护照"))
                                            {
                                                zjlx = "235";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("澳门特别行政区护照"))
                                            {
                                                zjlx = "236";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("医学出生证明"))
                                            {
                                                zjlx = "291";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("其他个人证件"))
                                            {
                                                zjlx = "299";
                                            }
                                            // Child 8 receives zjlx unconditionally, so an
                                            // unmatched name sends an empty ID type.
                                            xx.ChildNodes[8].InnerText = zjlx;//证件类型
                                            xx.ChildNodes[9].InnerText = fjsf[0].SFZJHM.ToString();//身份证件号码


                                            // SSHYDM uses the same second-token rule as DJZCLXDM.
                                            // An empty value leaves child 10 as it is in the
                                            // template.
                                            if (fjsf[0].SSHYDM.ToString() != "" && fjsf[0].SSHYDM.ToString() != null)
                                            {
                                                string[] zimu1 = fjsf[0].SSHYDM.ToString().Split(' ');
                                                xx.ChildNodes[10].InnerText = zimu1[1].ToString();//税收行业代码
                                            }
                                            xx.ChildNodes[11].InnerText = fjsf[0].LXFS.ToString();//地区行业


                                            // Grid of surcharge lines. The template's first row is
                                            // cloned to give one row per fjsf2 record. When fjsf2
                                            // is empty, the template row is sent unchanged.
                                            XmlNode aa = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/fjsSbbdxxVO/fjssbb/sbxxGrid");
                                            if (fjsf2.Count > 0)
                                            {
                                                // The loop starts at 1, so with one row in the
                                                // template, a fjsf2.Count of 3 adds 2 clones and
                                                // gives 3 rows.
                                                for (int i = 1; i < fjsf2.Count; i++)
                                                {

                                                    // Clone makes a deep copy, so each appended row has
                                                    // the same child layout as row 0 for the positional
                                                    // writes below.
                                                    aa.AppendChild(aa.ChildNodes[0].Clone());
                                                }
                                                for (int j = 0; j < fjsf2.Count; j++)
                                                {
                                                    // Sequence numbers start at 1: record j is written
                                                    // as j+1, so the third record is numbered "3".
                                                    aa.ChildNodes[j].ChildNodes[0].InnerText = Convert.ToString(j + 1);//序号
                                                    // Child 1 takes the first five characters of SFZLX,
                                                    // and child 2 the full text. A value shorter than
                                                    // five characters makes Substring throw
                                                    // ArgumentOutOfRangeException, which the VAT catch
                                                    // logs.
                                                    aa.ChildNodes[j].ChildNodes[1].InnerText = fjsf2[j].SFZLX.ToString().Substring(0, 5);//品目名称
                                                    aa.ChildNodes[j].ChildNodes[2].InnerText = fjsf2[j].SFZLX.ToString();//品目名称
                                                    // Amounts read .Value from nullable fields, which
                                                    // throws InvalidOperationException when an amount is
                                                    // null. They are formatted with "0.00", so 12.5 is
                                                    // sent as "12.50" and 3 as "3.00".
                                                    aa.ChildNodes[j].ChildNodes[3].InnerText = fjsf2[j].YBZZS.Value.ToString("0.00");//一般增值税
                                                    aa.ChildNodes[j].ChildNodes[4].InnerText = fjsf2[j].MDSE.Value.ToString("0.00");//免抵税额
                                                    aa.ChildNodes[j].ChildNodes[5].InnerText = fjsf2[j].XFSE.Value.ToString("0.00");//消费税额
                                                    aa.ChildNodes[j].ChildNodes[6].InnerText = fjsf2[j].YYSE.Value.ToString("0.00");//营业税额
                                                    aa.ChildNodes[j].ChildNodes[7].InnerText = fjsf2[j].HJ.Value.ToString("0.00");//合计
                                                    // The stored rate is multiplied by 100 after a round
                                                    // trip through text, so 0.5 becomes "50" and 0.25
                                                    // becomes "25". Unlike the amounts, the result is
                                                    // not formatted with "0.00".
                                                    aa.ChildNodes[j].ChildNodes[8].InnerText = Convert.ToString(Double.Parse(fjsf2[j].SLHZSL.Value.ToString()) * 100);//税率合征税率
                                                    aa.ChildNodes[j].ChildNodes[9].InnerText = fjsf2[j].BQYNSE.Value.ToString("0.00");//本期应纳税额
                                                    aa.ChildNodes[j].ChildNodes[10].InnerText = fjsf2[j].JMXZDM.ToString();//减免性质代码
                                                    aa.ChildNodes[j].ChildNodes[11].InnerText = fjsf2[j].JME.Value.ToString("0.00");//减免.免税额
                                                    aa.ChildNodes[j].ChildNodes[12].InnerText = fjsf2[j].BQYJSE.Value.ToString("0.00");//本期已缴税额
                                                    aa.ChildNodes[j].ChildNodes[13].InnerText = fjsf2[j].BQYBTSE.Value.ToString("0.00");//本期应缴或补(退)税额
                                                }
                                            }
                                            // Acceptance part of the form: the signature and agent
                                            // ID come from the header record, then fixed literal
                                            // codes and today's date follow.
                                            XmlNode qk = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/fjsSbbdxxVO/fjssbb/fjsslxxForm");
                                            qk.ChildNodes[0].InnerText = fjsf[0].NSRQZ.ToString();//纳税人签章
                                            qk.ChildNodes[1].InnerText = fjsf[0].DLRSFZH.ToString();//代理人身份证
                                            qk.ChildNodes[2].InnerText = "22300gdfwt0";//委托代征方代码
                                            // DateTime.Now with "yyyy-MM-dd" writes the local date
                                            // as a four-digit year, month and day joined by
                                            // hyphens.
                                            qk.ChildNodes[3].InnerText = DateTime.Now.ToString("yyyy-MM-dd");//主管国税机关受理日期
                                            qk.ChildNodes[4].InnerText = "22300000000";//主管国税机关受理序号


                                            XmlNode inf = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/sbSBbcTjqtxxVO");
                                            // Child 0 of the submission info receives the
                                            // registration number held in
                                            // PublicInfo.Sys_Comp.FxDjxh.
                                            inf.ChildNodes[0].InnerText = PublicInfo.Sys_Comp.FxDjxh;
                                        }
                                        else if (inSvrID == "SJJZ.SB.sbSubmit.Zzsxgmnsr")
                                        {
                                            // Small-scale branch. The form is filled exactly as in
                                            // the general-taxpayer branch, but from the table
                                            // registered under 130 instead of 119.
                                            IOD_ZZ_Com_Fjsfb_1 fjscom_1 = BLLInstance.CreateOD_ZZ_Com_Fjsfb_1();
                                            IOD_ZZ_Com_Fjsfb_2 fjscom_2 = BLLInstance.CreateOD_ZZ_Com_Fjsfb_2();
                                            // Header lookup for the small-scale table. A null
                                            // result throws when BXH is read, which the VAT catch
                                            // logs, and no surcharge is submitted.
                                            OD_BB_BSY eat_Add_Hxmc = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 130, yj);
                                            string stwhere1 = "BXH=";
                                            IList<OD_ZZ_Com_Fjsfb_1> fjsf = fjscom_1.GetModelList(stwhere1 + eat_Add_Hxmc.BXH.ToString());
                                            string stwhere2 = "BXH=";
                                            IList<OD_ZZ_Com_Fjsfb_2> fjsf2 = fjscom_2.GetModelList(stwhere2 + eat_Add_Hxmc.BXH.ToString());
                                            XmlNode xx = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/fjsSbbdxxVO/fjssbb/fjsnsrxxForm");
                                            xx.ChildNodes[0].InnerText = "11";//险种类型
                                            xx.ChildNodes[1].InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();//纳税人识别号
                                            xx.ChildNodes[2].InnerText = DateTime.Now.ToString("yyyy-MM-dd");//填开日期
                                            xx.ChildNodes[3].InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();//纳税人名称
                                            xx.ChildNodes[4].InnerText = ssqq; //所属期起
                                            xx.ChildNodes[5].InnerText = ssqz; //所属期止
                                            // DJLB follows the same rule here: "0" sends category
                                            // "2", and "1" or empty text sends "1".
                                            if (fjsf[0].DJLB.ToString() == "0")
                                            {
                                                xx.ChildNodes[6].InnerText = "2";//登记类别
                                            }
                                            else
                                            {
                                                xx.ChildNodes[6].InnerText = "1";//登记类别
                                            }
                                            // Second-token rule again: with DJZCLXDM "A B", child
                                            // 7 gets "B".
                                            if (fjsf[0].DJZCLXDM.ToString() != "" && fjsf[0].DJZCLXDM.ToString() != null)
                                            {
                                                string[] zimu1 = fjsf[0].DJZCLXDM.ToString().Split(' ');
                                                xx.ChildNodes[7].InnerText = zimu1[1].ToString();
                                            }


                                            // Same name-to-code table as the general-taxpayer
                                            // branch. Each of the ten branches that fill a
                                            // surcharge form holds its own copy of this chain, so
                                            // a change to the codes has to be repeated in every
                                            // copy.
                                            string zjlx = "";
                                            if (fjsf[0].SFZJLXDM.ToString().Equals(""))
                                            {
                                                zjlx = "";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("单位"))
                                            {
                                                zjlx = "100";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("组织机构代码证"))
                                            {
                                                zjlx = "101";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("营业执照"))
                                            {
                                                zjlx = "102";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("税务登记证"))
                                            {
                                                zjlx = "103";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("其他单位证件"))
                                            {
                                                zjlx = "199";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("个人"))
                                            {
                                                zjlx = "200";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("居民身份证") || fjsf[0].SFZJLXDM.ToString().Equals("身份证"))
                                            {
                                                zjlx = "201";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("军官证"))
                                            {
                                                zjlx = "202";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("武警警官证"))
                                            {
                                                zjlx = "203";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("士兵证"))
                                            {
                                                zjlx = "204";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("军队离退休干部证"))
                                            {
                                                zjlx = "205";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("残疾人证"))
                                            {
                                                zjlx = "206";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("残疾军人证（1-8级）"))
                                            {
                                                zjlx = "207";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国护照"))
                                            {
                                                zjlx = "208";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("港澳居民来往内地通行证"))
                                            {
                                                zjlx = "210";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中华人民共和国往来港澳通行证"))
                                            {
                                                zjlx = "212";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("台湾居民来往大陆通行证"))
                                            {
                                                zjlx = "213";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("大陆居民往来台湾通行证"))
                                            {
                                                zjlx = "214";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国人居留证"))
                                            {
                                                zjlx = "215";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外交官证"))
                                            {
                                                zjlx = "216";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("使（领事）馆证"))
                                            {
                                                zjlx = "217";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("海员证"))
                                            {
                                                zjlx = "218";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("香港永久性居民身份证"))
                                            {
                                                zjlx = "219";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("台湾身份证"))
                                            {
                                                zjlx = "220";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("澳门特别行政区永久性居民身份证"))
                                            {
                                                zjlx = "221";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国人身份证件"))
                                            {
                                                zjlx = "222";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("就业失业登记证"))
                                            {
                                                zjlx = "224";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("退休证"))
                                            {
                                                zjlx = "225";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("离休证"))
                                            {
                                                zjlx = "226";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国护照"))
                                            {
                                                zjlx = "227";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("城镇退役士兵自谋职业证"))
                                            {
                                                zjlx = "228";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("随军家属身份证明"))
                                            {
                                                zjlx = "229";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国人民解放军军官转业证书"))
                                            {
                                                zjlx = "230";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国人民解放军义务兵退出现役证"))
                                            {
                                                zjlx = "231";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国人民解放军士官退出现役证"))
                                            {
                                                zjlx = "232";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国人永久居留证"))
                                            {
                                                zjlx = "233";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("就业创业证"))
                                            {
                                                zjlx = "234";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("香港特别行政区护照"))
                                            {
                                                zjlx = "235";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("澳门特别行政区护照"))
                                            {
                                                zjlx = "236";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("医学出生证明"))
                                            {
                                                zjlx = "291";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("其他个人证件"))
                                            {
                                                zjlx = "299";
                                            }
                                            // An empty zjlx is written as well, so a name absent
                                            // from the table sends no ID type.
                                            xx.ChildNodes[8].InnerText = zjlx;//证件类型
                                            xx.ChildNodes[9].InnerText = fjsf[0].SFZJHM.ToString();//身份证件号码


                                            if (fjsf[0].SSHYDM.ToString() != "" && fjsf[0].SSHYDM.ToString() != null)
                                            {
                                                string[] zimu1 = fjsf[0].SSHYDM.ToString().Split(' ');
                                                xx.ChildNodes[10].InnerText = zimu1[1].ToString();//税收行业代码
                                            }
                                            // LXFS is written unchanged into child 11.
                                            xx.ChildNodes[11].InnerText = fjsf[0].LXFS.ToString();//地区行业


                                            XmlNode aa = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/fjsSbbdxxVO/fjssbb/sbxxGrid");
                                            // With fjsf2.Count 1, the clone loop does not run and
                                            // the template row holds the single record.
                                            if (fjsf2.Count > 0)
                                            {
                                                for (int i = 1; i < fjsf2.Count; i++)
                                                {

                                                    aa.AppendChild(aa.ChildNodes[0].Clone());
                                                }
                                                for (int j = 0; j < fjsf2.Count; j++)
                                                {
                                                    aa.ChildNodes[j].ChildNodes[0].InnerText = Convert.ToString(j + 1);//序号
                                                    // A value such as "ABCDEFG" sends "ABCDE" in child 1
                                                    // and the full text in child 2.
                                                    aa.ChildNodes[j].ChildNodes[1].InnerText = fjsf2[j].SFZLX.ToString().Substring(0, 5);//品目名称
                                                    aa.ChildNodes[j].ChildNodes[2].InnerText = fjsf2[j].SFZLX.ToString();//品目名称
                                                    aa.ChildNodes[j].ChildNodes[3].InnerText = fjsf2[j].YBZZS.Value.ToString("0.00");//一般增值税
                                                    aa.ChildNodes[j].ChildNodes[4].InnerText = fjsf2[j].MDSE.Value.ToString("0.00");//免抵税额
                                                    aa.ChildNodes[j].ChildNodes[5].InnerText = fjsf2[j].XFSE.Value.ToString("0.00");//消费税额
                                                    aa.ChildNodes[j].ChildNodes[6].InnerText = fjsf2[j].YYSE.Value.ToString("0.00");//营业税额
                                                    aa.ChildNodes[j].ChildNodes[7].InnerText = fjsf2[j].HJ.Value.ToString("0.00");//合计
                                                    // The rate leaves the record as a fraction and
                                                    // enters the request as a percentage number.
                                                    aa.ChildNodes[j].ChildNodes[8].InnerText = Convert.ToString(Double.Parse(fjsf2[j].SLHZSL.Value.ToString()) * 100);//税率合征税率
                                                    aa.ChildNodes[j].ChildNodes[9].InnerText = fjsf2[j].BQYNSE.Value.ToString("0.00");//本期应纳税额
                                                    aa.ChildNodes[j].ChildNodes[10].InnerText = fjsf2[j].JMXZDM.ToString();//减免性质代码
                                                    aa.ChildNodes[j].ChildNodes[11].InnerText = fjsf2[j].JME.Value.ToString("0.00");//减免.免税额
                                                    aa.ChildNodes[j].ChildNodes[12].InnerText = fjsf2[j].BQYJSE.Value.ToString("0.00");//本期已缴税额
                                                    aa.ChildNodes[j].ChildNodes[13].InnerText = fjsf2[j].BQYBTSE.Value.ToString("0.00");//本期应缴或补(退)税额
                                                }
                                            }
                                            XmlNode qk = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/fjsSbbdxxVO/fjssbb/fjsslxxForm");
                                            qk.ChildNodes[0].InnerText = fjsf[0].NSRQZ.ToString();//纳税人签章
                                            qk.ChildNodes[1].InnerText = fjsf[0].DLRSFZH.ToString();//代理人身份证
                                            // Fixed literal codes are written into children 2 and
                                            // 4; they do not depend on the taxpayer.
                                            qk.ChildNodes[2].InnerText = "22300gdfwt0";//委托代征方代码
                                            qk.ChildNodes[3].InnerText = DateTime.Now.ToString("yyyy-MM-dd");//主管国税机关受理日期
                                            qk.ChildNodes[4].InnerText = "22300000000";//主管国税机关受理序号


                                            XmlNode inf = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/sbSBbcTjqtxxVO");
                                            inf.ChildNodes[0].InnerText = PublicInfo.Sys_Comp.FxDjxh;
                                        }
                                        //提交申报接口
                                        FxResult result_fjsf = new FxSoap().RunSbNew("SJJZ.SB.sbSubmit.FjsfYth", xmlDocBw.InnerXml, GetYJN());
                                        // Both outcomes record the VAT filing and refresh the
                                        // views; only the message differs. No return follows, so
                                        // the method goes on to its closing return false.
                                        if (!result_fjsf.Flag)
                                        {
                                            WriteSBGL(shuizhong, "1", GetSQ(shuizhong));
                                            frmODWelcome welcomeCs = new frmODWelcome();
                                            welcomeCs.ConstructFxQingce(); //添加首页显示刷新功能
                                            IFxRfsQingce irf = FxObjTemp.FrmQingce as IFxRfsQingce;
                                            if (irf != null) irf.RefreshQc();
                                            MessageEx.ShowWarnMsg("增值税申报成功！\r\n附加税费申报失败!" + result_fjsf.Value.ToString());
                                        }
                                        else
                                        {
                                            WriteSBGL(shuizhong, "1", GetSQ(shuizhong));
                                            frmODWelcome welcomeCs = new frmODWelcome();
                                            welcomeCs.ConstructFxQingce(); //添加首页显示刷新功能
                                            IFxRfsQingce irf = FxObjTemp.FrmQingce as IFxRfsQingce;
                                            if (irf != null) irf.RefreshQc();
                                            MessageEx.ShowOkMsg("增值税申报成功！附加税费申报成功！(请进入申报管理--税费缴纳模块进行扣款)");
                                        }
                                        #endregion
                                    }
                                }
                                else
                                {
                                    // The comparison call was rejected: nothing is submitted, and
                                    // false is returned without a message.
                                    return false;
                                }
                            }
                            //提示是否只申报增值税
                            else
                            {
                                // Reached when sbbz is not "Y". Any answer other than Cancel goes
                                // on to file VAT alone, and Cancel returns false. No surcharge or
                                // self-declaration is built in this branch.
                                if (MessageEx.ShowAskMsg("您的附加税费已经申报成功，是否只进行增值税的申报？") !=
                                  DialogResult.Cancel)
                                {
                                    // The same comparison call as in the full flow, but only the
                                    // main submission follows it.
                                    FxResult hLamDzSBResult = new FxSoap().RunSbNew(bw_fjsf, inBw, inYJN);
                                    if (hLamDzSBResult.Flag)
                                    {

                                        // As in the full flow, returns inside leave the method. An
                                        // exception is caught by the empty catch below, after
                                        // which the success message and return true still run.
                                        try
                                        {

                                            xmlDocResult.InnerXml = hLamDzSBResult.Value;

                                            xmlDocBw = xmlDocResult;

                                            // sfcbs gates the main submission: only "Y" goes
                                            // ahead, and any other text gives the warning and
                                            // false.
                                            XmlNode node = XmlOpr.GetNodeByPath(xmlDocBw, "taxML/SBZzsSaveReturnVO/sBSbbdBdjgVO/sfcbs");

                                            // On "Y", the declaration is reparsed, child 8 is
                                            // cleared and the main submission is sent, exactly as
                                            // in the full flow.
                                            if (node.InnerText == "Y")
                                            {
                                                FxResult hLamDzCSResult = new FxResult();
                                                hLamDzCSResult.Flag = false;
                                                hLamDzCSResult.Value = string.Empty;
                                                if (inSvrID == "SJJZ.SB.sbSubmit.Zzsybnsr")
                                                {
                                                    xmlDocResult.InnerXml = inBw;
                                                    xmlDocBw = xmlDocResult;
                                                    xOpNode = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/SBSBbcTjqtxxVO");
                                                    xOpNode.ChildNodes[8].InnerText = "";
                                                    hLamDzCSResult = new FxSoap().RunSbNew(inSvrID, xmlDocBw.InnerXml, inYJN);

                                                }
                                                else if (inSvrID == "SJJZ.SB.sbSubmit.Zzsxgmnsr")
                                                {
                                                    xmlDocResult.InnerXml = inBw;
                                                    xmlDocBw = xmlDocResult;
                                                    xOpNode = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/sbbcTjqtxxVO");
                                                    xOpNode.ChildNodes[8].InnerText = "";
                                                    hLamDzCSResult = new FxSoap().RunSbNew(inSvrID, xmlDocBw.InnerXml, inYJN);

                                                }
                                                if (hLamDzCSResult.Flag)
                                                {

                                                    xmlDocResult.InnerXml = hLamDzCSResult.Value;

                                                    xmlDocBw = xmlDocResult;

                                                    // returnBz comes from the submission reply, as
                                                    // before.
                                                    XmlNode returnBz = XmlOpr.GetNodeByPath(xmlDocBw, "taxML/SBSaveReturnVO/returnBz");

                                                    XmlNode list = XmlOpr.GetNodeByPath(xmlDocBw, "taxML/SBZzsSaveReturnVO/sBSbbdBdjgVO/bdjgmxGrid");

                                                    StringBuilder bdmsg1 = new StringBuilder();
                                                    // "N" opens the comparison dialog. Unlike the full
                                                    // flow, any other value leads to the second
                                                    // submission in the else below.
                                                    if (returnBz.InnerText == "N")
                                                    {
                                                        frmOD_SB_BdMx frmBd = new frmOD_SB_BdMx();
                                                        frmBd.XmlStr = xmlDocBw.InnerXml;
                                                        frmBd.TopMost = true;
                                                        frmBd.ShowDialog();
                                                        // "100" resubmits with BDBJ, "0" returns false, and
                                                        // any other zzl continues to the success message.
                                                        if (frmBd.zzl.ToString() == "100")
                                                        {
                                                            FxResult hLamDzCSResult1 = new FxResult();
                                                            hLamDzCSResult1.Flag = false;
                                                            hLamDzCSResult1.Value = string.Empty;
                                                            if (inSvrID == "SJJZ.SB.sbSubmit.Zzsybnsr")
                                                            {
                                                                xmlDocResult.InnerXml = inBw;
                                                                xmlDocBw = xmlDocResult;
                                                                xOpNode = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/SBSBbcTjqtxxVO");
                                                                xOpNode.ChildNodes[8].InnerText = frmBd.BDBJ.ToString();
                                                                hLamDzCSResult1 = new FxSoap().RunSbNew(inSvrID, xmlDocBw.InnerXml, inYJN);

                                                            }
                                                            else if (inSvrID == "SJJZ.SB.sbSubmit.Zzsxgmnsr")
                                                            {
                                                                xmlDocResult.InnerXml = inBw;
                                                                xmlDocBw = xmlDocResult;
                                                                xOpNode = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/sbbcTjqtxxVO");
                                                                xOpNode.ChildNodes[8].InnerText = frmBd.BDBJ.ToString();

                                                                hLamDzCSResult1 = new FxSoap().RunSbNew(inSvrID, xmlDocBw.InnerXml, inYJN);

                                                            }
                                                            if (!hLamDzCSResult1.Flag)
                                                            {
                                                                return false;
                                                            }
                                                        }
                                                        else if (frmBd.zzl.ToString() == "0")
                                                        {
                                                            return false;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // When returnBz is not "N", a second submission is
                                                        // sent with child 8 set to "S"; the full flow does
                                                        // not do this. A rejected second submission returns
                                                        // false.
                                                        hLamDzCSResult = new FxResult();
                                                        hLamDzCSResult.Flag = false;
                                                        hLamDzCSResult.Value = string.Empty;
                                                        if (inSvrID == "SJJZ.SB.sbSubmit.Zzsybnsr")
                                                        {
                                                            xmlDocResult.InnerXml = inBw;
                                                            xmlDocBw = xmlDocResult;
                                                            xOpNode = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/SBSBbcTjqtxxVO");
                                                            // "S" is written into child 8 of the
                                                            // general-taxpayer submission info before the second
                                                            // send.
                                                            xOpNode.ChildNodes[8].InnerText = "S";
                                                            hLamDzCSResult = new FxSoap().RunSbNew(inSvrID, xmlDocBw.InnerXml, inYJN);

                                                        }
                                                        else if (inSvrID == "SJJZ.SB.sbSubmit.Zzsxgmnsr")
                                                        {

                                                            xmlDocResult.InnerXml = inBw;
                                                            xmlDocBw = xmlDocResult;
                                                            xOpNode = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/sbbcTjqtxxVO");
                                                            // The small-scale node gets the same "S" value
                                                            // before its second send.
                                                            xOpNode.ChildNodes[8].InnerText = "S";
                                                            hLamDzCSResult = new FxSoap().RunSbNew(inSvrID, xmlDocBw.InnerXml, inYJN);

                                                        }

                                                        if (!hLamDzCSResult.Flag)
                                                        {
                                                            return false;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    return false;
                                                }
                                            }
                                            else
                                            {
                                                //未获取比对数据
                                                MessageEx.ShowWarnMsg("一窗式比对失败，未获取抄报税数据，请您先进行抄报税，再进行申报操作。");
                                                // No comparison data: the warning is shown and false
                                                // is returned.
                                                return false;
                                            }
                                        }
                                        catch (Exception ex)
                                        {

                                        }
                                        // Success path for filing VAT alone: message, record,
                                        // refresh, and then true.
                                        MessageEx.ShowOkMsg("申报成功！(请进入申报管理--税费缴纳模块进行扣款)");
                                        WriteSBGL(shuizhong, "1", GetSQ(shuizhong));
                                        frmODWelcome welcomeCs = new frmODWelcome();
                                        welcomeCs.ConstructFxQingce(); //添加首页显示刷新功能
                                        IFxRfsQingce irf = FxObjTemp.FrmQingce as IFxRfsQingce;
                                        if (irf != null) irf.RefreshQc();
                                        return true;
                                    }
                                    else
                                    {
                                        // The comparison call for VAT alone was rejected.
                                        return false;
                                    }

                                }
                                else
                                {
                                    // The user chose Cancel, so nothing is sent.
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            // The switch is read separately for each test; "N" and an empty value
                            // both mean surcharges are off. Any other value passes neither test
                            // and falls to the closing return false.
                            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.附加税费是否启用) == "N"
                            || new OD_SB_Config().GetValue(EnumOD_SB_Config.附加税费是否启用) == "")
                            {
                                // Comparison call for VAT with surcharges off. The steps that
                                // follow match the full flow up to the main submission, without
                                // the "S" resubmission.
                                FxResult hLamDzSBResult1 = new FxSoap().RunSbNew(bw_fjsf, inBw, inYJN);
                                if (hLamDzSBResult1.Flag)
                                {

                                    // Returns inside leave the method. An exception is caught by
                                    // the empty catch below, and the success message with return
                                    // true still follows.
                                    try
                                    {

                                        xmlDocResult.InnerXml = hLamDzSBResult1.Value;

                                        xmlDocBw = xmlDocResult;

                                        // sfcbs from the comparison reply decides whether the main
                                        // submission is sent.
                                        XmlNode node = XmlOpr.GetNodeByPath(xmlDocBw, "taxML/SBZzsSaveReturnVO/sBSbbdBdjgVO/sfcbs");


                                        // Only "Y" lets the main submission go ahead; otherwise
                                        // the warning is shown and false is returned.
                                        if (node.InnerText == "Y")
                                        {
                                            FxResult hLamDzCSResult = new FxResult();
                                            hLamDzCSResult.Flag = false;
                                            hLamDzCSResult.Value = string.Empty;
                                            if (inSvrID == "SJJZ.SB.sbSubmit.Zzsybnsr")
                                            {
                                                xmlDocResult.InnerXml = inBw;
                                                xmlDocBw = xmlDocResult;
                                                xOpNode = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/SBSBbcTjqtxxVO");
                                                xOpNode.ChildNodes[8].InnerText = "";
                                                hLamDzCSResult = new FxSoap().RunSbNew(inSvrID, xmlDocBw.InnerXml, inYJN);

                                            }
                                            else if (inSvrID == "SJJZ.SB.sbSubmit.Zzsxgmnsr")
                                            {
                                                xmlDocResult.InnerXml = inBw;
                                                xmlDocBw = xmlDocResult;
                                                xOpNode = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/sbbcTjqtxxVO");
                                                xOpNode.ChildNodes[8].InnerText = "";
                                                hLamDzCSResult = new FxSoap().RunSbNew(inSvrID, xmlDocBw.InnerXml, inYJN);

                                            }
                                            if (hLamDzCSResult.Flag)
                                            {

                                                xmlDocResult.InnerXml = hLamDzCSResult.Value;

                                                xmlDocBw = xmlDocResult;

                                                XmlNode returnBz = XmlOpr.GetNodeByPath(xmlDocBw, "taxML/SBSaveReturnVO/returnBz");

                                                XmlNode list = XmlOpr.GetNodeByPath(xmlDocBw, "taxML/SBZzsSaveReturnVO/sBSbbdBdjgVO/bdjgmxGrid");

                                                StringBuilder bdmsg1 = new StringBuilder();
                                                // "N" in returnBz opens the dialog; any other value
                                                // accepts the first submission as it is.
                                                if (returnBz.InnerText == "N")
                                                {
                                                    frmOD_SB_BdMx frmBd = new frmOD_SB_BdMx();
                                                    frmBd.XmlStr = xmlDocBw.InnerXml;
                                                    frmBd.TopMost = true;
                                                    frmBd.ShowDialog();
                                                    // zzl "100" resubmits with BDBJ in child 8, and "0"
                                                    // stops with false.
                                                    if (frmBd.zzl.ToString() == "100")
                                                    {
                                                        FxResult hLamDzCSResult1 = new FxResult();
                                                        hLamDzCSResult1.Flag = false;
                                                        hLamDzCSResult1.Value = string.Empty;
                                                        if (inSvrID == "SJJZ.SB.sbSubmit.Zzsybnsr")
                                                        {
                                                            xmlDocResult.InnerXml = inBw;
                                                            xmlDocBw = xmlDocResult;
                                                            xOpNode = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/SBSBbcTjqtxxVO");
                                                            xOpNode.ChildNodes[8].InnerText = frmBd.BDBJ.ToString();
                                                            hLamDzCSResult1 = new FxSoap().RunSbNew(inSvrID, xmlDocBw.InnerXml, inYJN);

                                                        }
                                                        else if (inSvrID == "SJJZ.SB.sbSubmit.Zzsxgmnsr")
                                                        {
                                                            xmlDocResult.InnerXml = inBw;
                                                            xmlDocBw = xmlDocResult;
                                                            xOpNode = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/sbbcTjqtxxVO");
                                                            xOpNode.ChildNodes[8].InnerText = frmBd.BDBJ.ToString();

                                                            hLamDzCSResult1 = new FxSoap().RunSbNew(inSvrID, xmlDocBw.InnerXml, inYJN);

                                                        }
                                                        if (!hLamDzCSResult1.Flag)
                                                        {
                                                            return false;
                                                        }
                                                    }
                                                    else if (frmBd.zzl.ToString() == "0")
                                                    {
                                                        return false;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // The main submission was rejected while surcharges
                                                // are off.
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            //未获取比对数据
                                            MessageEx.ShowWarnMsg("一窗式比对失败，未获取抄报税数据，请您先进行抄报税，再进行申报操作。");
                                            return false;
                                        }
                                    }
                                    catch (Exception ex)
                                    {

                                    }

                                    // Surcharges are off, so the message says they were not
                                    // declared. The filing is recorded, the views are refreshed,
                                    // and true is returned.
                                    MessageEx.ShowOkMsg("增值税申报成功！附加税费未申报！(请进入申报管理--税费缴纳模块进行扣款)");
                                    WriteSBGL(shuizhong, "1", GetSQ(shuizhong));
                                    frmODWelcome welcomeCs = new frmODWelcome();
                                    welcomeCs.ConstructFxQingce(); //添加首页显示刷新功能
                                    IFxRfsQingce irf = FxObjTemp.FrmQingce as IFxRfsQingce;
                                    if (irf != null) irf.RefreshQc();
                                    return true;
                                }
                                else
                                {
                                    // The comparison call was rejected while surcharges are off.
                                    return false;
                                }
                            }
                        }

                        #endregion
                    }
                    catch (Exception ex)
                    {
                        // Logs any exception from the VAT flow. Control then continues to the
                        // method's closing return false.
                        Log.Error(ex);
                    }
                }
                else if (shuizhong == "消费税")
                {
                    // Consumption-tax flow. It has the same shape as the VAT flow, but there is no
                    // separate comparison service: the main submission's reply carries the
                    // comparison result in bdjg. Exceptions outside the small inner try blocks are
                    // logged by the catch at the end of this block.
                    try
                    {
                        XmlDocument xmlDocBw = new XmlDocument();
                        XmlNode xOpNode = null;
                        string yj = string.Empty;
                        Sys_Comp sysComp = PublicInfo.Sys_Comp;
                        string svrPath = Application.StartupPath + "\\Temp_OD_SB";
                        string ssqq = "";
                        string ssqz = "";

                        // The period key and the start and end dates are chosen from inYJN in the
                        // same way as for VAT.
                        if (inYJN == EnumMonthSeasonYear.Month)
                        {
                            yj = OD_SB_Date.MonthString;
                            ssqq = OD_SB_Date.MonthStartString;
                            ssqz = OD_SB_Date.MonthEndString;
                        }
                        else if (inYJN == EnumMonthSeasonYear.Season)
                        {
                            yj = OD_SB_Date.SeasonString;
                            ssqq = OD_SB_Date.SeasonStartString;
                            ssqz = OD_SB_Date.SeasonEndString;
                        }

                        // Surcharge switch, read the same way as in the VAT flow.
                        if (new OD_SB_Config().GetValue(EnumOD_SB_Config.附加税费是否启用) == "Y")
                        {
                            xmlDocBw.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\fjsf.xml"));
                            string StrBw = xmlDocBw.InnerXml.ToString();
                            // The consumption-tax query fills the placeholder with 10102.
                            StrBw = StrBw.Replace("---zzxm---", "10102");
                            // As for VAT, the query's period comes from GetYJN().
                            FxResult result = new FxSoap().RunSbNew("C00.TY.SFYZ.fjsfsbxxcx", StrBw, GetYJN());
                            XmlDocument xmlDoc = new XmlDocument();
                            // The query reply is parsed without checking Flag; a non-XML Value
                            // throws, and the consumption-tax catch logs it.
                            xmlDoc.InnerXml = result.Value;
                            XmlDocument xmlDocRet = xmlDoc;
                            XmlNodeList nodeRet = xmlDocRet.GetElementsByTagName("sbbz");
                            // The first sbbz element decides the path. If the reply has none,
                            // Item(0) returns null and the read throws.
                            string sbbz = nodeRet.Item(0).InnerXml;
                            if (sbbz == "Y")
                            {
                                // Main submission with the unmodified inBw and inYJN. There is no
                                // child-8 edit and no dialog in this flow.
                                FxResult hLamDzSBResult = new FxSoap().RunSbNew(inSvrID, inBw, inYJN);
                                if (hLamDzSBResult.Flag)
                                {
                                    try
                                    {
                                        // The reply is parsed into a new document; the earlier
                                        // query template is no longer referenced.
                                        xmlDocBw = new XmlDocument();
                                        xmlDocBw.InnerXml = hLamDzSBResult.Value;
                                        // bdjg and the result grid are read from SBWbcsHqbdxxJgVO
                                        // in the submission reply.
                                        XmlNode bdjg = XmlOpr.GetNodeByPath(xmlDocBw, "taxML/SBWbcsHqbdxxJgVO/bdjg");
                                        XmlNode bdjgGrid = XmlOpr.GetNodeByPath(xmlDocBw, "taxML/SBWbcsHqbdxxJgVO/SBWbcsHqbdxxJgNrGrid");
                                        StringBuilder bdmsg = new StringBuilder();
                                        // "N" means the comparison did not pass: the grid rows are
                                        // gathered into bdmsg and the method returns false. Any
                                        // other value continues.
                                        if (bdjg.InnerText == "N")
                                        {
                                            // Each grid row adds a blank line, then children 0 and
                                            // 1 on one line and children 2 and 3 on the next.
                                            for (int i = 0; i < bdjgGrid.ChildNodes.Count; i++)
                                            {
                                                XmlNode row = bdjgGrid.ChildNodes[i];
                                                bdmsg.AppendLine();
                                                bdmsg.Append(row.ChildNodes[0].InnerText);
                                                bdmsg.AppendLine(row.ChildNodes[1].InnerText);
                                                bdmsg.Append(row.ChildNodes[2].InnerText);
                                                bdmsg.AppendLine(row.ChildNodes[3].InnerText);
                                            }
                                            // Returns false without a message box.
                                            return false;
                                        }
                                    }
                                    catch (Exception ex)
                                    {

                                    }

                                    // Self-declaration switch. When "Y", no separate surcharge is
                                    // filed for consumption tax; the filing is recorded with a
                                    // notice, and control falls to the closing return false.
                                    string stkg = new OD_SB_Config().GetValue(EnumOD_SB_Config.双定户自行申报);
                                    if (stkg == "Y")
                                    {
                                        WriteSBGL(shuizhong, "1", GetSQ(shuizhong));
                                        frmODWelcome welcomeCs = new frmODWelcome();
                                        welcomeCs.ConstructFxQingce(); //添加首页显示刷新功能
                                        IFxRfsQingce irf = FxObjTemp.FrmQingce as IFxRfsQingce;
                                        if (irf != null) irf.RefreshQc();
                                        MessageEx.ShowOkMsg("消费税申报成功！您是双定户企业，您的消费税附征在增值税中一起申报，请注意！！！！");
                                    }
                                    else
                                    {
                                        #region 执行附加税费操作
                                        // Set by IfExistsBxxSel in each branch below from the
                                        // table number and period key; the filling steps do not
                                        // read it.
                                        bool ifExists = false;
                                        // Surcharge template shared by the eight consumption-tax
                                        // branches, loaded into xmlDocBw.
                                        xmlDocBw.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\TaxMLBw_HXZG_SB_CJS_Request_V1.0.xml"));
                                        // Each of eight service ids reads its own stored table:
                                        // XfsCpy 219, XfsJjjj 257, XfsXqc 224, XfsYl 236, XfsYlpf
                                        // 242, XfsQt 286, XfsDc 264 and XfsTl 274. The filling
                                        // steps are the same in all of them. An id outside this
                                        // list submits the template unfilled.
                                        if (inSvrID == "SJJZ.SB.sbSubmit.XfsCpy")
                                        {
                                            // Passes the same table number as the header lookup
                                            // two statements below.
                                            ifExists = new OD_SB_Declare().IfExistsBxxSel(219, yj);
                                            IOD_XF_Com_Fjsfb_1 fjscom_1 = BLLInstance.CreateOD_XF_Com_Fjsfb_1();
                                            IOD_XF_Com_Fjsfb_2 fjscom_2 = BLLInstance.CreateOD_XF_Com_Fjsfb_2();
                                            // Header lookup by company id, 219 and the period key.
                                            // A null result throws when BXH is read, which the
                                            // consumption-tax catch logs, and no surcharge is
                                            // submitted.
                                            OD_BB_BSY eat_Add_Hxmc = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 219, yj);
                                            string stwhere1 = "BXH=";
                                            // The consumption-tax accessors expose the same field
                                            // names as the VAT tables, so the filling code is
                                            // identical to the VAT branches.
                                            IList<OD_XF_Com_Fjsfb_1> fjsf = fjscom_1.GetModelList(stwhere1 + eat_Add_Hxmc.BXH.ToString());
                                            string stwhere2 = "BXH=";
                                            IList<OD_XF_Com_Fjsfb_2> fjsf2 = fjscom_2.GetModelList(stwhere2 + eat_Add_Hxmc.BXH.ToString());
                                            XmlNode xx = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/fjsSbbdxxVO/fjssbb/fjsnsrxxForm");
                                            xx.ChildNodes[0].InnerText = "11";//险种类型
                                            xx.ChildNodes[1].InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();//纳税人识别号
                                            xx.ChildNodes[2].InnerText = DateTime.Now.ToString("yyyy-MM-dd");//填开日期
                                            xx.ChildNodes[3].InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();//纳税人名称
                                            xx.ChildNodes[4].InnerText = ssqq; //所属期起
                                            xx.ChildNodes[5].InnerText = ssqz; //所属期止
                                            // DJLB "0" sends category "2"; anything else sends
                                            // "1".
                                            if (fjsf[0].DJLB.ToString() == "0")
                                            {
                                                xx.ChildNodes[6].InnerText = "2";//登记类别
                                            }
                                            else
                                            {
                                                xx.ChildNodes[6].InnerText = "1";//登记类别
                                            }
                                            // Second token after a space, as in the VAT branches;
                                            // a value without a space throws
                                            // IndexOutOfRangeException.
                                            if (fjsf[0].DJZCLXDM.ToString() != "" && fjsf[0].DJZCLXDM.ToString() != null)
                                            {
                                                string[] zimu1 = fjsf[0].DJZCLXDM.ToString().Split(' ');
                                                xx.ChildNodes[7].InnerText = zimu1[1].ToString();
                                            }


                                            // ID-type mapping: for example, "海员证" gives "218", and
                                            // an unlisted name leaves zjlx empty.
                                            string zjlx = "";
                                            if (fjsf[0].SFZJLXDM.ToString().Equals(""))
                                            {
                                                zjlx = "";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("单位"))
                                            {
                                                zjlx = "100";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("组织机构代码证"))
                                            {
                                                zjlx = "101";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("营业执照"))
                                            {
                                                zjlx = "102";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("税务登记证"))
                                            {
                                                zjlx = "103";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("其他单位证件"))
                                            {
                                                zjlx = "199";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("个人"))
                                            {
                                                zjlx = "200";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("居民身份证") || fjsf[0].SFZJLXDM.ToString().Equals("身份证"))
                                            {
                                                zjlx = "201";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("军官证"))
                                            {
                                                zjlx = "202";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("武警警官证"))
                                            {
                                                zjlx = "203";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("士兵证"))
                                            {
                                                zjlx = "204";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("军队离退休干部证"))
                                            {
                                                zjlx = "205";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("残疾人证"))
                                            {
                                                zjlx = "206";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("残疾军人证（1-8级）"))
                                            {
                                                zjlx = "207";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国护照"))
                                            {
                                                zjlx = "208";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("港澳居民来往内地通行证"))
                                            {
                                                zjlx = "210";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中华人民共和国往来港澳通行证"))
                                            {
                                                zjlx = "212";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("台湾居民来往大陆通行证"))
                                            {
                                                zjlx = "213";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("大陆居民往来台湾通行证"))
                                            {
                                                zjlx = "214";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国人居留证"))
                                            {
                                                zjlx = "215";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外交官证"))
                                            {
                                                zjlx = "216";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("使（领事）馆证"))
                                            {
                                                zjlx = "217";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("海员证"))
                                            {
                                                zjlx = "218";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("香港永久性居民身份证"))
                                            {
                                                zjlx = "219";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("台湾身份证"))
                                            {
                                                zjlx = "220";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("澳门特别行政区永久性居民身份证"))
                                            {
                                                zjlx = "221";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国人身份证件"))
                                            {
                                                zjlx = "222";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("就业失业登记证"))
                                            {
                                                zjlx = "224";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("退休证"))
                                            {
                                                zjlx = "225";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("离休证"))
                                            {
                                                zjlx = "226";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国护照"))
                                            {
                                                zjlx = "227";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("城镇退役士兵自谋职业证"))
                                            {
                                                zjlx = "228";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("随军家属身份证明"))
                                            {
                                                zjlx = "229";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国人民解放军军官转业证书"))
                                            {
                                                zjlx = "230";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国人民解放军义务兵退出现役证"))
                                            {
                                                zjlx = "231";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国人民解放军士官退出现役证"))
                                            {
                                                zjlx = "232";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国人永久居留证"))
                                            {
                                                zjlx = "233";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("就业创业证"))
                                            {
                                                zjlx = "234";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("香港特别行政区护照"))
                                            {
                                                zjlx = "235";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("澳门特别行政区护照"))
                                            {
                                                zjlx = "236";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("医学出生证明"))
                                            {
                                                zjlx = "291";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("其他个人证件"))
                                            {
                                                zjlx = "299";
                                            }
                                            xx.ChildNodes[8].InnerText = zjlx;//证件类型
                                            xx.ChildNodes[9].InnerText = fjsf[0].SFZJHM.ToString();//身份证件号码


                                            // SSHYDM "A B" writes "B" into child 10; an empty
                                            // value keeps the template text.
                                            if (fjsf[0].SSHYDM.ToString() != "" && fjsf[0].SSHYDM.ToString() != null)
                                            {
                                                string[] zimu1 = fjsf[0].SSHYDM.ToString().Split(' ');
                                                xx.ChildNodes[10].InnerText = zimu1[1].ToString();//税收行业代码
                                            }
                                            xx.ChildNodes[11].InnerText = fjsf[0].LXFS.ToString();//地区行业


                                            // One row per fjsf2 record, made by deep-copying row
                                            // 0; with no records, the template row is sent as
                                            // loaded.
                                            XmlNode aa = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/fjsSbbdxxVO/fjssbb/sbxxGrid");
                                            if (fjsf2.Count > 0)
                                            {
                                                for (int i = 1; i < fjsf2.Count; i++)
                                                {

                                                    aa.AppendChild(aa.ChildNodes[0].Clone());
                                                }
                                                for (int j = 0; j < fjsf2.Count; j++)
                                                {
                                                    aa.ChildNodes[j].ChildNodes[0].InnerText = Convert.ToString(j + 1);//序号
                                                    // First five characters of SFZLX; shorter text makes
                                                    // Substring throw ArgumentOutOfRangeException.
                                                    aa.ChildNodes[j].ChildNodes[1].InnerText = fjsf2[j].SFZLX.ToString().Substring(0, 5);//品目名称
                                                    aa.ChildNodes[j].ChildNodes[2].InnerText = fjsf2[j].SFZLX.ToString();//品目名称
                                                    aa.ChildNodes[j].ChildNodes[3].InnerText = fjsf2[j].YBZZS.Value.ToString("0.00");//一般增值税
                                                    aa.ChildNodes[j].ChildNodes[4].InnerText = fjsf2[j].MDSE.Value.ToString("0.00");//免抵税额
                                                    aa.ChildNodes[j].ChildNodes[5].InnerText = fjsf2[j].XFSE.Value.ToString("0.00");//消费税额
                                                    aa.ChildNodes[j].ChildNodes[6].InnerText = fjsf2[j].YYSE.Value.ToString("0.00");//营业税额
                                                    aa.ChildNodes[j].ChildNodes[7].InnerText = fjsf2[j].HJ.Value.ToString("0.00");//合计
                                                    // A fraction such as 0.25 is sent as "25".
                                                    aa.ChildNodes[j].ChildNodes[8].InnerText = Convert.ToString(Double.Parse(fjsf2[j].SLHZSL.Value.ToString()) * 100);//税率合征税率
                                                    aa.ChildNodes[j].ChildNodes[9].InnerText = fjsf2[j].BQYNSE.Value.ToString("0.00");//本期应纳税额
                                                    aa.ChildNodes[j].ChildNodes[10].InnerText = fjsf2[j].JMXZDM.ToString();//减免性质代码
                                                    aa.ChildNodes[j].ChildNodes[11].InnerText = fjsf2[j].JME.Value.ToString("0.00");//减免.免税额
                                                    aa.ChildNodes[j].ChildNodes[12].InnerText = fjsf2[j].BQYJSE.Value.ToString("0.00");//本期已缴税额
                                                    aa.ChildNodes[j].ChildNodes[13].InnerText = fjsf2[j].BQYBTSE.Value.ToString("0.00");//本期应缴或补(退)税额
                                                }
                                            }
                                            // Acceptance form: the signature and agent ID come
                                            // from fjsf[0], and the fixed codes and today's date
                                            // are added.
                                            XmlNode qk = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/fjsSbbdxxVO/fjssbb/fjsslxxForm");
                                            qk.ChildNodes[0].InnerText = fjsf[0].NSRQZ.ToString();//纳税人签章
                                            qk.ChildNodes[1].InnerText = fjsf[0].DLRSFZH.ToString();//代理人身份证
                                            qk.ChildNodes[2].InnerText = "22300gdfwt0";//委托代征方代码
                                            qk.ChildNodes[3].InnerText = DateTime.Now.ToString("yyyy-MM-dd");//主管国税机关受理日期
                                            qk.ChildNodes[4].InnerText = "22300000000";//主管国税机关受理序号


                                            // Child 0 of the submission info is set to
                                            // PublicInfo.Sys_Comp.FxDjxh.
                                            XmlNode inf = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/sbSBbcTjqtxxVO");
                                            inf.ChildNodes[0].InnerText = PublicInfo.Sys_Comp.FxDjxh;
                                        }
                                        else if (inSvrID == "SJJZ.SB.sbSubmit.XfsJjjj")
                                        {
                                            // Table 257 belongs to this service id; the remaining
                                            // steps mirror the XfsCpy branch.
                                            ifExists = new OD_SB_Declare().IfExistsBxxSel(257, yj);
                                            IOD_XF_Com_Fjsfb_1 fjscom_1 = BLLInstance.CreateOD_XF_Com_Fjsfb_1();
                                            IOD_XF_Com_Fjsfb_2 fjscom_2 = BLLInstance.CreateOD_XF_Com_Fjsfb_2();
                                            // Header lookup with 257. The header's BXH selects
                                            // both record lists, so a null header stops the branch
                                            // before any node is written.
                                            OD_BB_BSY eat_Add_Hxmc = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 257, yj);
                                            string stwhere1 = "BXH=";
                                            IList<OD_XF_Com_Fjsfb_1> fjsf = fjscom_1.GetModelList(stwhere1 + eat_Add_Hxmc.BXH.ToString());
                                            string stwhere2 = "BXH=";
                                            IList<OD_XF_Com_Fjsfb_2> fjsf2 = fjscom_2.GetModelList(stwhere2 + eat_Add_Hxmc.BXH.ToString());
                                            XmlNode xx = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/fjsSbbdxxVO/fjssbb/fjsnsrxxForm");
                                            xx.ChildNodes[0].InnerText = "11";//险种类型
                                            xx.ChildNodes[1].InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();//纳税人识别号
                                            xx.ChildNodes[2].InnerText = DateTime.Now.ToString("yyyy-MM-dd");//填开日期
                                            xx.ChildNodes[3].InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();//纳税人名称
                                            xx.ChildNodes[4].InnerText = ssqq; //所属期起
                                            xx.ChildNodes[5].InnerText = ssqz; //所属期止
                                            // Category rule: "0" becomes "2", and other text
                                            // becomes "1".
                                            if (fjsf[0].DJLB.ToString() == "0")
                                            {
                                                xx.ChildNodes[6].InnerText = "2";//登记类别
                                            }
                                            else
                                            {
                                                xx.ChildNodes[6].InnerText = "1";//登记类别
                                            }
                                            // With DJZCLXDM "A B", child 7 receives "B"; empty
                                            // text leaves the template value.
                                            if (fjsf[0].DJZCLXDM.ToString() != "" && fjsf[0].DJZCLXDM.ToString() != null)
                                            {
                                                string[] zimu1 = fjsf[0].DJZCLXDM.ToString().Split(' ');
                                                xx.ChildNodes[7].InnerText = zimu1[1].ToString();
                                            }


                                            // Same ID-type table as in the other branches; the
                                            // codes run from "100" for "单位" up to "299" for
                                            // "其他个人证件".
                                            string zjlx = "";
                                            if (fjsf[0].SFZJLXDM.ToString().Equals(""))
                                            {
                                                zjlx = "";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("单位"))
                                            {
                                                zjlx = "100";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("组织机构代码证"))
                                            {
                                                zjlx = "101";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("营业执照"))
                                            {
                                                zjlx = "102";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("税务登记证"))
                                            {
                                                zjlx = "103";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("其他单位证件"))
                                            {
                                                zjlx = "199";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("个人"))
                                            {
                                                zjlx = "200";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("居民身份证") || fjsf[0].SFZJLXDM.ToString().Equals("身份证"))
                                            {
                                                zjlx = "201";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("军官证"))
                                            {
                                                zjlx = "202";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("武警警官证"))
                                            {
                                                zjlx = "203";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("士兵证"))
                                            {
                                                zjlx = "204";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("军队离退休干部证"))
                                            {
                                                zjlx = "205";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("残疾人证"))
                                            {
                                                zjlx = "206";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("残疾军人证（1-8级）"))
                                            {
                                                zjlx = "207";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国护照"))
                                            {
                                                zjlx = "208";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("港澳居民来往内地通行证"))
                                            {
                                                zjlx = "210";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中华人民共和国往来港澳通行证"))
                                            {
                                                zjlx = "212";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("台湾居民来往大陆通行证"))
                                            {
                                                zjlx = "213";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("大陆居民往来台湾通行证"))
                                            {
                                                zjlx = "214";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国人居留证"))
                                            {
                                                zjlx = "215";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外交官证"))
                                            {
                                                zjlx = "216";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("使（领事）馆证"))
                                            {
                                                zjlx = "217";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("海员证"))
                                            {
                                                zjlx = "218";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("香港永久性居民身份证"))
                                            {
                                                zjlx = "219";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("台湾身份证"))
                                            {
                                                zjlx = "220";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("澳门特别行政区永久性居民身份证"))
                                            {
                                                zjlx = "221";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国人身份证件"))
                                            {
                                                zjlx = "222";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("就业失业登记证"))
                                            {
                                                zjlx = "224";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("退休证"))
                                            {
                                                zjlx = "225";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("离休证"))
                                            {
                                                zjlx = "226";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国护照"))
                                            {
                                                zjlx = "227";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("城镇退役士兵自谋职业证"))
                                            {
                                                zjlx = "228";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("随军家属身份证明"))
                                            {
                                                zjlx = "229";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国人民解放军军官转业证书"))
                                            {
                                                zjlx = "230";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国人民解放军义务兵退出现役证"))
                                            {
                                                zjlx = "231";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国人民解放军士官退出现役证"))
                                            {
                                                zjlx = "232";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国人永久居留证"))
                                            {
                                                zjlx = "233";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("就业创业证"))
                                            {
                                                zjlx = "234";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("香港特别行政区护照"))
                                            {
                                                zjlx = "235";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("澳门特别行政区护照"))
                                            {
                                                zjlx = "236";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("医学出生证明"))
                                            {
                                                zjlx = "291";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("其他个人证件"))
                                            {
                                                zjlx = "299";
                                            }
                                            xx.ChildNodes[8].InnerText = zjlx;//证件类型
                                            xx.ChildNodes[9].InnerText = fjsf[0].SFZJHM.ToString();//身份证件号码


                                            if (fjsf[0].SSHYDM.ToString() != "" && fjsf[0].SSHYDM.ToString() != null)
                                            {
                                                string[] zimu1 = fjsf[0].SSHYDM.ToString().Split(' ');
                                                xx.ChildNodes[10].InnerText = zimu1[1].ToString();//税收行业代码
                                            }
                                            xx.ChildNodes[11].InnerText = fjsf[0].LXFS.ToString();//地区行业


                                            XmlNode aa = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/fjsSbbdxxVO/fjssbb/sbxxGrid");
                                            // With three records, two clones are appended and
                                            // three rows are filled.
                                            if (fjsf2.Count > 0)
                                            {
                                                for (int i = 1; i < fjsf2.Count; i++)
                                                {

                                                    aa.AppendChild(aa.ChildNodes[0].Clone());
                                                }
                                                for (int j = 0; j < fjsf2.Count; j++)
                                                {
                                                    // Row numbering starts at "1" for the first record.
                                                    aa.ChildNodes[j].ChildNodes[0].InnerText = Convert.ToString(j + 1);//序号
                                                    aa.ChildNodes[j].ChildNodes[1].InnerText = fjsf2[j].SFZLX.ToString().Substring(0, 5);//品目名称
                                                    aa.ChildNodes[j].ChildNodes[2].InnerText = fjsf2[j].SFZLX.ToString();//品目名称
                                                    aa.ChildNodes[j].ChildNodes[3].InnerText = fjsf2[j].YBZZS.Value.ToString("0.00");//一般增值税
                                                    aa.ChildNodes[j].ChildNodes[4].InnerText = fjsf2[j].MDSE.Value.ToString("0.00");//免抵税额
                                                    aa.ChildNodes[j].ChildNodes[5].InnerText = fjsf2[j].XFSE.Value.ToString("0.00");//消费税额
                                                    aa.ChildNodes[j].ChildNodes[6].InnerText = fjsf2[j].YYSE.Value.ToString("0.00");//营业税额
                                                    aa.ChildNodes[j].ChildNodes[7].InnerText = fjsf2[j].HJ.Value.ToString("0.00");//合计
                                                    // The rate, for example 0.5, is sent as "50".
                                                    aa.ChildNodes[j].ChildNodes[8].InnerText = Convert.ToString(Double.Parse(fjsf2[j].SLHZSL.Value.ToString()) * 100);//税率合征税率
                                                    aa.ChildNodes[j].ChildNodes[9].InnerText = fjsf2[j].BQYNSE.Value.ToString("0.00");//本期应纳税额
                                                    aa.ChildNodes[j].ChildNodes[10].InnerText = fjsf2[j].JMXZDM.ToString();//减免性质代码
                                                    aa.ChildNodes[j].ChildNodes[11].InnerText = fjsf2[j].JME.Value.ToString("0.00");//减免.免税额
                                                    aa.ChildNodes[j].ChildNodes[12].InnerText = fjsf2[j].BQYJSE.Value.ToString("0.00");//本期已缴税额
                                                    aa.ChildNodes[j].ChildNodes[13].InnerText = fjsf2[j].BQYBTSE.Value.ToString("0.00");//本期应缴或补(退)税额
                                                }
                                            }
                                            // The acceptance part is filled the same way as in the
                                            // other branches.
                                            XmlNode qk = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/fjsSbbdxxVO/fjssbb/fjsslxxForm");
                                            qk.ChildNodes[0].InnerText = fjsf[0].NSRQZ.ToString();//纳税人签章
                                            qk.ChildNodes[1].InnerText = fjsf[0].DLRSFZH.ToString();//代理人身份证
                                            qk.ChildNodes[2].InnerText = "22300gdfwt0";//委托代征方代码
                                            qk.ChildNodes[3].InnerText = DateTime.Now.ToString("yyyy-MM-dd");//主管国税机关受理日期
                                            qk.ChildNodes[4].InnerText = "22300000000";//主管国税机关受理序号


                                            XmlNode inf = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/sbSBbcTjqtxxVO");
                                            inf.ChildNodes[0].InnerText = PublicInfo.Sys_Comp.FxDjxh;
                                        }
                                        else if (inSvrID == "SJJZ.SB.sbSubmit.XfsXqc")
                                        {
                                            // Table 224 belongs to this service id; the steps
                                            // mirror the XfsCpy branch.
                                            ifExists = new OD_SB_Declare().IfExistsBxxSel(224, yj);
                                            IOD_XF_Com_Fjsfb_1 fjscom_1 = BLLInstance.CreateOD_XF_Com_Fjsfb_1();
                                            IOD_XF_Com_Fjsfb_2 fjscom_2 = BLLInstance.CreateOD_XF_Com_Fjsfb_2();
                                            // Header lookup with 224; its BXH selects the header
                                            // and line records below.
                                            OD_BB_BSY eat_Add_Hxmc = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 224, yj);
                                            string stwhere1 = "BXH=";
                                            IList<OD_XF_Com_Fjsfb_1> fjsf = fjscom_1.GetModelList(stwhere1 + eat_Add_Hxmc.BXH.ToString());
                                            string stwhere2 = "BXH=";
                                            IList<OD_XF_Com_Fjsfb_2> fjsf2 = fjscom_2.GetModelList(stwhere2 + eat_Add_Hxmc.BXH.ToString());
                                            XmlNode xx = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/fjsSbbdxxVO/fjssbb/fjsnsrxxForm");
                                            xx.ChildNodes[0].InnerText = "11";//险种类型
                                            xx.ChildNodes[1].InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();//纳税人识别号
                                            xx.ChildNodes[2].InnerText = DateTime.Now.ToString("yyyy-MM-dd");//填开日期
                                            xx.ChildNodes[3].InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();//纳税人名称
                                            xx.ChildNodes[4].InnerText = ssqq; //所属期起
                                            xx.ChildNodes[5].InnerText = ssqz; //所属期止
                                            // DJLB "0" gives "2"; other text gives "1".
                                            if (fjsf[0].DJLB.ToString() == "0")
                                            {
                                                xx.ChildNodes[6].InnerText = "2";//登记类别
                                            }
                                            else
                                            {
                                                xx.ChildNodes[6].InnerText = "1";//登记类别
                                            }
                                            if (fjsf[0].DJZCLXDM.ToString() != "" && fjsf[0].DJZCLXDM.ToString() != null)
                                            {
                                                string[] zimu1 = fjsf[0].DJZCLXDM.ToString().Split(' ');
                                                xx.ChildNodes[7].InnerText = zimu1[1].ToString();
                                            }


                                            // ID-type mapping for this branch; a name such as
                                            // "外国护照" gives "208".
                                            string zjlx = "";
                                            if (fjsf[0].SFZJLXDM.ToString().Equals(""))
                                            {
                                                zjlx = "";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("单位"))
                                            {
                                                zjlx = "100";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("组织机构代码证"))
                                            {
                                                zjlx = "101";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("营业执照"))
                                            {
                                                zjlx = "102";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("税务登记证"))
                                            {
                                                zjlx = "103";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("其他单位证件"))
                                            {
                                                zjlx = "199";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("个人"))
                                            {
                                                zjlx = "200";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("居民身份证") || fjsf[0].SFZJLXDM.ToString().Equals("身份证"))
                                            {
                                                zjlx = "201";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("军官证"))
                                            {
                                                zjlx = "202";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("武警警官证"))
                                            {
                                                zjlx = "203";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("士兵证"))
                                            {
                                                zjlx = "204";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("军队离退休干部证"))
                                            {
                                                zjlx = "205";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("残疾人证"))
                                            {
                                                zjlx = "206";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("残疾军人证（1-8级）"))
                                            {
                                                zjlx = "207";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国护照"))
                                            {
                                                zjlx = "208";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("港澳居民来往内地通行证"))
                                            {
                                                zjlx = "210";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中华人民共和国往来港澳通行证"))
                                            {
                                                zjlx = "212";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("台湾居民来往大陆通行证"))
                                            {
                                                zjlx = "213";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("大陆居民往来台湾通行证"))
                                            {
                                                zjlx = "214";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国人居留证"))
                                            {
                                                zjlx = "215";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外交官证"))
                                            {
                                                zjlx = "216";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("使（领事）馆证"))
                                            {
                                                zjlx = "217";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("海员证"))
                                            {
                                                zjlx = "218";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("香港永久性居民身份证"))
                                            {
                                                zjlx = "219";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("台湾身份证"))
                                            {
                                                zjlx = "220";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("澳门特别行政区永久性居民身份证"))
                                            {
                                                zjlx = "221";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国人身份证件"))
                                            {
                                                zjlx = "222";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("就业失业登记证"))
                                            {
                                                zjlx = "224";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("退休证"))
                                            {
                                                zjlx = "225";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("离休证"))
                                            {
                                                zjlx = "226";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国护照"))
                                            {
                                                zjlx = "227";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("城镇退役士兵自谋职业证"))
                                            {
                                                zjlx = "228";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("随军家属身份证明"))
                                            {
                                                zjlx = "229";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国人民解放军军官转业证书"))
                                            {
                                                zjlx = "230";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国人民解放军义务兵退出现役证"))
                                            {
                                                zjlx = "231";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国人民解放军士官退出现役证"))
                                            {
                                                zjlx = "232";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国人永久居留证"))
                                            {
                                                zjlx = "233";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("就业创业证"))
                                            {
                                                zjlx = "234";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("香港特别行政区护照"))
                                            {
                                                zjlx = "235";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("澳门特别行政区护照"))
                                            {
                                                zjlx = "236";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("医学出生证明"))
                                            {
                                                zjlx = "291";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("其他个人证件"))
                                            {
                                                zjlx = "299";
                                            }
                                            xx.ChildNodes[8].InnerText = zjlx;//证件类型
                                            xx.ChildNodes[9].InnerText = fjsf[0].SFZJHM.ToString();//身份证件号码


                                            if (fjsf[0].SSHYDM.ToString() != "" && fjsf[0].SSHYDM.ToString() != null)
                                            {
                                                string[] zimu1 = fjsf[0].SSHYDM.ToString().Split(' ');
                                                xx.ChildNodes[10].InnerText = zimu1[1].ToString();//税收行业代码
                                            }
                                            xx.ChildNodes[11].InnerText = fjsf[0].LXFS.ToString();//地区行业


                                            XmlNode aa = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/fjsSbbdxxVO/fjssbb/sbxxGrid");
                                            // Rows are cloned only when fjsf2 holds at least one
                                            // record; an empty list leaves the template row
                                            // untouched.
                                            if (fjsf2.Count > 0)
                                            {
                                                for (int i = 1; i < fjsf2.Count; i++)
                                                {

                                                    aa.AppendChild(aa.ChildNodes[0].Clone());
                                                }
                                                for (int j = 0; j < fjsf2.Count; j++)
                                                {
                                                    aa.ChildNodes[j].ChildNodes[0].InnerText = Convert.ToString(j + 1);//序号
                                                    aa.ChildNodes[j].ChildNodes[1].InnerText = fjsf2[j].SFZLX.ToString().Substring(0, 5);//品目名称
                                                    aa.ChildNodes[j].ChildNodes[2].InnerText = fjsf2[j].SFZLX.ToString();//品目名称
                                                    // Amounts are written with "0.00", and a null amount
                                                    // throws InvalidOperationException through .Value.
                                                    aa.ChildNodes[j].ChildNodes[3].InnerText = fjsf2[j].YBZZS.Value.ToString("0.00");//一般增值税
                                                    aa.ChildNodes[j].ChildNodes[4].InnerText = fjsf2[j].MDSE.Value.ToString("0.00");//免抵税额
                                                    aa.ChildNodes[j].ChildNodes[5].InnerText = fjsf2[j].XFSE.Value.ToString("0.00");//消费税额
                                                    aa.ChildNodes[j].ChildNodes[6].InnerText = fjsf2[j].YYSE.Value.ToString("0.00");//营业税额
                                                    aa.ChildNodes[j].ChildNodes[7].InnerText = fjsf2[j].HJ.Value.ToString("0.00");//合计
                                                    // The rate is parsed from text and multiplied by 100
                                                    // before being written.
                                                    aa.ChildNodes[j].ChildNodes[8].InnerText = Convert.ToString(Double.Parse(fjsf2[j].SLHZSL.Value.ToString()) * 100);//税率合征税率
                                                    aa.ChildNodes[j].ChildNodes[9].InnerText = fjsf2[j].BQYNSE.Value.ToString("0.00");//本期应纳税额
                                                    aa.ChildNodes[j].ChildNodes[10].InnerText = fjsf2[j].JMXZDM.ToString();//减免性质代码
                                                    aa.ChildNodes[j].ChildNodes[11].InnerText = fjsf2[j].JME.Value.ToString("0.00");//减免.免税额
                                                    aa.ChildNodes[j].ChildNodes[12].InnerText = fjsf2[j].BQYJSE.Value.ToString("0.00");//本期已缴税额
                                                    aa.ChildNodes[j].ChildNodes[13].InnerText = fjsf2[j].BQYBTSE.Value.ToString("0.00");//本期应缴或补(退)税额
                                                }
                                            }
                                            XmlNode qk = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/fjsSbbdxxVO/fjssbb/fjsslxxForm");
                                            qk.ChildNodes[0].InnerText = fjsf[0].NSRQZ.ToString();//纳税人签章
                                            qk.ChildNodes[1].InnerText = fjsf[0].DLRSFZH.ToString();//代理人身份证
                                            qk.ChildNodes[2].InnerText = "22300gdfwt0";//委托代征方代码
                                            qk.ChildNodes[3].InnerText = DateTime.Now.ToString("yyyy-MM-dd");//主管国税机关受理日期
                                            qk.ChildNodes[4].InnerText = "22300000000";//主管国税机关受理序号


                                            XmlNode inf = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/sbSBbcTjqtxxVO");
                                            inf.ChildNodes[0].InnerText = PublicInfo.Sys_Comp.FxDjxh;
                                        }
                                        else if (inSvrID == "SJJZ.SB.sbSubmit.XfsYl")
                                        {
                                            // Table 236 belongs to this service id.
                                            ifExists = new OD_SB_Declare().IfExistsBxxSel(236, yj);
                                            IOD_XF_Com_Fjsfb_1 fjscom_1 = BLLInstance.CreateOD_XF_Com_Fjsfb_1();
                                            IOD_XF_Com_Fjsfb_2 fjscom_2 = BLLInstance.CreateOD_XF_Com_Fjsfb_2();
                                            // Header lookup with 236. An empty line list still
                                            // gives one template row in the request.
                                            OD_BB_BSY eat_Add_Hxmc = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 236, yj);
                                            string stwhere1 = "BXH=";
                                            IList<OD_XF_Com_Fjsfb_1> fjsf = fjscom_1.GetModelList(stwhere1 + eat_Add_Hxmc.BXH.ToString());
                                            string stwhere2 = "BXH=";
                                            IList<OD_XF_Com_Fjsfb_2> fjsf2 = fjscom_2.GetModelList(stwhere2 + eat_Add_Hxmc.BXH.ToString());
                                            XmlNode xx = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/fjsSbbdxxVO/fjssbb/fjsnsrxxForm");
                                            xx.ChildNodes[0].InnerText = "11";//险种类型
                                            xx.ChildNodes[1].InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();//纳税人识别号
                                            xx.ChildNodes[2].InnerText = DateTime.Now.ToString("yyyy-MM-dd");//填开日期
                                            xx.ChildNodes[3].InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();//纳税人名称
                                            xx.ChildNodes[4].InnerText = ssqq; //所属期起
                                            xx.ChildNodes[5].InnerText = ssqz; //所属期止
                                            if (fjsf[0].DJLB.ToString() == "0")
                                            {
                                                xx.ChildNodes[6].InnerText = "2";//登记类别
                                            }
                                            else
                                            {
                                                xx.ChildNodes[6].InnerText = "1";//登记类别
                                            }
                                            // The registration-type code is taken after the first
                                            // space.
                                            if (fjsf[0].DJZCLXDM.ToString() != "" && fjsf[0].DJZCLXDM.ToString() != null)
                                            {
                                                string[] zimu1 = fjsf[0].DJZCLXDM.ToString().Split(' ');
                                                xx.ChildNodes[7].InnerText = zimu1[1].ToString();
                                            }


                                            // ID-type mapping again; "军官证" gives "202", and an
                                            // empty SFZJLXDM leaves zjlx empty.
                                            string zjlx = "";
                                            if (fjsf[0].SFZJLXDM.ToString().Equals(""))
                                            {
                                                zjlx = "";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("单位"))
                                            {
                                                zjlx = "100";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("组织机构代码证"))
                                            {
                                                zjlx = "101";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("营业执照"))
                                            {
                                                zjlx = "102";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("税务登记证"))
                                            {
                                                zjlx = "103";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("其他单位证件"))
                                            {
                                                zjlx = "199";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("个人"))
                                            {
                                                zjlx = "200";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("居民身份证") || fjsf[0].SFZJLXDM.ToString().Equals("身份证"))
                                            {
                                                zjlx = "201";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("军官证"))
                                            {
                                                zjlx = "202";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("武警警官证"))
                                            {
                                                zjlx = "203";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("士兵证"))
                                            {
                                                zjlx = "204";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("军队离退休干部证"))
                                            {
                                                zjlx = "205";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("残疾人证"))
                                            {
                                                zjlx = "206";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("残疾军人证（1-8级）"))
                                            {
                                                zjlx = "207";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国护照"))
                                            {
                                                zjlx = "208";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("港澳居民来往内地通行证"))
                                            {
                                                zjlx = "210";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中华人民共和国往来港澳通行证"))
                                            {
                                                zjlx = "212";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("台湾居民来往大陆通行证"))
                                            {
                                                zjlx = "213";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("大陆居民往来台湾通行证"))
                                            {
                                                zjlx = "214";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国人居留证"))
                                            {
                                                zjlx = "215";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外交官证"))
                                            {
                                                zjlx = "216";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("使（领事）馆证"))
                                            {
                                                zjlx = "217";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("海员证"))
                                            {
                                                zjlx = "218";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("香港永久性居民身份证"))
                                            {
                                                zjlx = "219";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("台湾身份证"))
                                            {
                                                zjlx = "220";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("澳门特别行政区永久性居民身份证"))
                                            {
                                                zjlx = "221";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国人身份证件"))
                                            {
                                                zjlx = "222";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("就业失业登记证"))
                                            {
                                                zjlx = "224";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("退休证"))
                                            {
                                                zjlx = "225";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("离休证"))
                                            {
                                                zjlx = "226";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国护照"))
                                            {
                                                zjlx = "227";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("城镇退役士兵自谋职业证"))
                                            {
                                                zjlx = "228";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("随军家属身份证明"))
                                            {
                                                zjlx = "229";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国人民解放军军官转业证书"))
                                            {
                                                zjlx = "230";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国人民解放军义务兵退出现役证"))
                                            {
                                                zjlx = "231";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国人民解放军士官退出现役证"))
                                            {
                                                zjlx = "232";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国人永久居留证"))
                                            {
                                                zjlx = "233";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("就业创业证"))
                                            {
                                                zjlx = "234";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("香港特别行政区护照"))
                                            {
                                                zjlx = "235";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("澳门特别行政区护照"))
                                            {
                                                zjlx = "236";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("医学出生证明"))
                                            {
                                                zjlx = "291";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("其他个人证件"))
                                            {
                                                zjlx = "299";
                                            }
                                            xx.ChildNodes[8].InnerText = zjlx;//证件类型
                                            xx.ChildNodes[9].InnerText = fjsf[0].SFZJHM.ToString();//身份证件号码


                                            if (fjsf[0].SSHYDM.ToString() != "" && fjsf[0].SSHYDM.ToString() != null)
                                            {
                                                string[] zimu1 = fjsf[0].SSHYDM.ToString().Split(' ');
                                                xx.ChildNodes[10].InnerText = zimu1[1].ToString();//税收行业代码
                                            }
                                            xx.ChildNodes[11].InnerText = fjsf[0].LXFS.ToString();//地区行业


                                            XmlNode aa = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/fjsSbbdxxVO/fjssbb/sbxxGrid");
                                            // With one record, the clone loop is skipped and row 0
                                            // receives it.
                                            if (fjsf2.Count > 0)
                                            {
                                                for (int i = 1; i < fjsf2.Count; i++)
                                                {

                                                    aa.AppendChild(aa.ChildNodes[0].Clone());
                                                }
                                                for (int j = 0; j < fjsf2.Count; j++)
                                                {
                                                    aa.ChildNodes[j].ChildNodes[0].InnerText = Convert.ToString(j + 1);//序号
                                                    // Five-character prefix of SFZLX; a value of four
                                                    // characters throws ArgumentOutOfRangeException.
                                                    aa.ChildNodes[j].ChildNodes[1].InnerText = fjsf2[j].SFZLX.ToString().Substring(0, 5);//品目名称
                                                    aa.ChildNodes[j].ChildNodes[2].InnerText = fjsf2[j].SFZLX.ToString();//品目名称
                                                    aa.ChildNodes[j].ChildNodes[3].InnerText = fjsf2[j].YBZZS.Value.ToString("0.00");//一般增值税
                                                    aa.ChildNodes[j].ChildNodes[4].InnerText = fjsf2[j].MDSE.Value.ToString("0.00");//免抵税额
                                                    aa.ChildNodes[j].ChildNodes[5].InnerText = fjsf2[j].XFSE.Value.ToString("0.00");//消费税额
                                                    aa.ChildNodes[j].ChildNodes[6].InnerText = fjsf2[j].YYSE.Value.ToString("0.00");//营业税额
                                                    aa.ChildNodes[j].ChildNodes[7].InnerText = fjsf2[j].HJ.Value.ToString("0.00");//合计
                                                    aa.ChildNodes[j].ChildNodes[8].InnerText = Convert.ToString(Double.Parse(fjsf2[j].SLHZSL.Value.ToString()) * 100);//税率合征税率
                                                    aa.ChildNodes[j].ChildNodes[9].InnerText = fjsf2[j].BQYNSE.Value.ToString("0.00");//本期应纳税额
                                                    aa.ChildNodes[j].ChildNodes[10].InnerText = fjsf2[j].JMXZDM.ToString();//减免性质代码
                                                    aa.ChildNodes[j].ChildNodes[11].InnerText = fjsf2[j].JME.Value.ToString("0.00");//减免.免税额
                                                    aa.ChildNodes[j].ChildNodes[12].InnerText = fjsf2[j].BQYJSE.Value.ToString("0.00");//本期已缴税额
                                                    aa.ChildNodes[j].ChildNodes[13].InnerText = fjsf2[j].BQYBTSE.Value.ToString("0.00");//本期应缴或补(退)税额
                                                }
                                            }
                                            XmlNode qk = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/fjsSbbdxxVO/fjssbb/fjsslxxForm");
                                            qk.ChildNodes[0].InnerText = fjsf[0].NSRQZ.ToString();//纳税人签章
                                            qk.ChildNodes[1].InnerText = fjsf[0].DLRSFZH.ToString();//代理人身份证
                                            qk.ChildNodes[2].InnerText = "22300gdfwt0";//委托代征方代码
                                            qk.ChildNodes[3].InnerText = DateTime.Now.ToString("yyyy-MM-dd");//主管国税机关受理日期
                                            qk.ChildNodes[4].InnerText = "22300000000";//主管国税机关受理序号


                                            XmlNode inf = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/sbSBbcTjqtxxVO");
                                            inf.ChildNodes[0].InnerText = PublicInfo.Sys_Comp.FxDjxh;
                                        }
                                        else if (inSvrID == "SJJZ.SB.sbSubmit.XfsYlpf")
                                        {
                                            // Table 242 belongs to this service id.
                                            ifExists = new OD_SB_Declare().IfExistsBxxSel(242, yj);
                                            IOD_XF_Com_Fjsfb_1 fjscom_1 = BLLInstance.CreateOD_XF_Com_Fjsfb_1();
                                            IOD_XF_Com_Fjsfb_2 fjscom_2 = BLLInstance.CreateOD_XF_Com_Fjsfb_2();
                                            // Header lookup with 242, using the same period key as
                                            // the rest of the flow.
                                            OD_BB_BSY eat_Add_Hxmc = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 242, yj);
                                            string stwhere1 = "BXH=";
                                            IList<OD_XF_Com_Fjsfb_1> fjsf = fjscom_1.GetModelList(stwhere1 + eat_Add_Hxmc.BXH.ToString());
                                            string stwhere2 = "BXH=";
                                            IList<OD_XF_Com_Fjsfb_2> fjsf2 = fjscom_2.GetModelList(stwhere2 + eat_Add_Hxmc.BXH.ToString());
                                            XmlNode xx = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/fjsSbbdxxVO/fjssbb/fjsnsrxxForm");
                                            xx.ChildNodes[0].InnerText = "11";//险种类型
                                            xx.ChildNodes[1].InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();//纳税人识别号
                                            xx.ChildNodes[2].InnerText = DateTime.Now.ToString("yyyy-MM-dd");//填开日期
                                            xx.ChildNodes[3].InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();//纳税人名称
                                            xx.ChildNodes[4].InnerText = ssqq; //所属期起
                                            xx.ChildNodes[5].InnerText = ssqz; //所属期止
                                            if (fjsf[0].DJLB.ToString() == "0")
                                            {
                                                xx.ChildNodes[6].InnerText = "2";//登记类别
                                            }
                                            else
                                            {
                                                xx.ChildNodes[6].InnerText = "1";//登记类别
                                            }
                                            if (fjsf[0].DJZCLXDM.ToString() != "" && fjsf[0].DJZCLXDM.ToString() != null)
                                            {
                                                string[] zimu1 = fjsf[0].DJZCLXDM.ToString().Split(' ');
                                                xx.ChildNodes[7].InnerText = zimu1[1].ToString();
                                            }


                                            // ID-type mapping; "台湾身份证" gives "220".
                                            string zjlx = "";
                                            if (fjsf[0].SFZJLXDM.ToString().Equals(""))
                                            {
                                                zjlx = "";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("单位"))
                                            {
                                                zjlx = "100";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("组织机构代码证"))
                                            {
                                                zjlx = "101";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("营业执照"))
                                            {
                                                zjlx = "102";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("税务登记证"))
                                            {
                                                zjlx = "103";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("其他单位证件"))
                                            {
                                                zjlx = "199";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("个人"))
                                            {
                                                zjlx = "200";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("居民身份证") || fjsf[0].SFZJLXDM.ToString().Equals("身份证"))
                                            {
                                                zjlx = "201";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("军官证"))
                                            {
                                                zjlx = "202";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("武警警官证"))
                                            {
                                                zjlx = "203";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("士兵证"))
                                            {
                                                zjlx = "204";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("军队离退休干部证"))
                                            {
                                                zjlx = "205";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("残疾人证"))
                                            {
                                                zjlx = "206";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("残疾军人证（1-8级）"))
                                            {
                                                zjlx = "207";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国护照"))
                                            {
                                                zjlx = "208";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("港澳居民来往内地通行证"))
                                            {
                                                zjlx = "210";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中华人民共和国往来港澳通行证"))
                                            {
                                                zjlx = "212";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("台湾居民来往大陆通行证"))
                                            {
                                                zjlx = "213";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("大陆居民往来台湾通行证"))
                                            {
                                                zjlx = "214";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国人居留证"))
                                            {
                                                zjlx = "215";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外交官证"))
                                            {
                                                zjlx = "216";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("使（领事）馆证"))
                                            {
                                                zjlx = "217";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("海员证"))
                                            {
                                                zjlx = "218";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("香港永久性居民身份证"))
                                            {
                                                zjlx = "219";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("台湾身份证"))
                                            {
                                                zjlx = "220";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("澳门特别行政区永久性居民身份证"))
                                            {
                                                zjlx = "221";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国人身份证件"))
                                            {
                                                zjlx = "222";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("就业失业登记证"))
                                            {
                                                zjlx = "224";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("退休证"))
                                            {
                                                zjlx = "225";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("离休证"))
                                            {
                                                zjlx = "226";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国护照"))
                                            {
                                                zjlx = "227";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("城镇退役士兵自谋职业证"))
                                            {
                                                zjlx = "228";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("随军家属身份证明"))
                                            {
                                                zjlx = "229";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国人民解放军军官转业证书"))
                                            {
                                                zjlx = "230";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国人民解放军义务兵退出现役证"))
                                            {
                                                zjlx = "231";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国人民解放军士官退出现役证"))
                                            {
                                                zjlx = "232";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国人永久居留证"))
                                            {
                                                zjlx = "233";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("就业创业证"))
                                            {
                                                zjlx = "234";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("香港特别行政区护照"))
                                            {
                                                zjlx = "235";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("澳门特别行政区护照"))
                                            {
                                                zjlx = "236";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("医学出生证明"))
                                            {
                                                zjlx = "291";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("其他个人证件"))
                                            {
                                                zjlx = "299";
                                            }
                                            xx.ChildNodes[8].InnerText = zjlx;//证件类型
                                            xx.ChildNodes[9].InnerText = fjsf[0].SFZJHM.ToString();//身份证件号码


                                            if (fjsf[0].SSHYDM.ToString() != "" && fjsf[0].SSHYDM.ToString() != null)
                                            {
                                                string[] zimu1 = fjsf[0].SSHYDM.ToString().Split(' ');
                                                xx.ChildNodes[10].InnerText = zimu1[1].ToString();//税收行业代码
                                            }
                                            xx.ChildNodes[11].InnerText = fjsf[0].LXFS.ToString();//地区行业


                                            XmlNode aa = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/fjsSbbdxxVO/fjssbb/sbxxGrid");
                                            // Template row 0 is the model for the appended rows.
                                            if (fjsf2.Count > 0)
                                            {
                                                for (int i = 1; i < fjsf2.Count; i++)
                                                {

                                                    aa.AppendChild(aa.ChildNodes[0].Clone());
                                                }
                                                for (int j = 0; j < fjsf2.Count; j++)
                                                {
                                                    aa.ChildNodes[j].ChildNodes[0].InnerText = Convert.ToString(j + 1);//序号
                                                    aa.ChildNodes[j].ChildNodes[1].InnerText = fjsf2[j].SFZLX.ToString().Substring(0, 5);//品目名称
                                                    aa.ChildNodes[j].ChildNodes[2].InnerText = fjsf2[j].SFZLX.ToString();//品目名称
                                                    aa.ChildNodes[j].ChildNodes[3].InnerText = fjsf2[j].YBZZS.Value.ToString("0.00");//一般增值税
                                                    aa.ChildNodes[j].ChildNodes[4].InnerText = fjsf2[j].MDSE.Value.ToString("0.00");//免抵税额
                                                    aa.ChildNodes[j].ChildNodes[5].InnerText = fjsf2[j].XFSE.Value.ToString("0.00");//消费税额
                                                    aa.ChildNodes[j].ChildNodes[6].InnerText = fjsf2[j].YYSE.Value.ToString("0.00");//营业税额
                                                    aa.ChildNodes[j].ChildNodes[7].InnerText = fjsf2[j].HJ.Value.ToString("0.00");//合计
                                                    // A rate of 0.25 is written as "25".
                                                    aa.ChildNodes[j].ChildNodes[8].InnerText = Convert.ToString(Double.Parse(fjsf2[j].SLHZSL.Value.ToString()) * 100);//税率合征税率
                                                    aa.ChildNodes[j].ChildNodes[9].InnerText = fjsf2[j].BQYNSE.Value.ToString("0.00");//本期应纳税额
                                                    aa.ChildNodes[j].ChildNodes[10].InnerText = fjsf2[j].JMXZDM.ToString();//减免性质代码
                                                    aa.ChildNodes[j].ChildNodes[11].InnerText = fjsf2[j].JME.Value.ToString("0.00");//减免.免税额
                                                    aa.ChildNodes[j].ChildNodes[12].InnerText = fjsf2[j].BQYJSE.Value.ToString("0.00");//本期已缴税额
                                                    aa.ChildNodes[j].ChildNodes[13].InnerText = fjsf2[j].BQYBTSE.Value.ToString("0.00");//本期应缴或补(退)税额
                                                }
                                            }
                                            XmlNode qk = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/fjsSbbdxxVO/fjssbb/fjsslxxForm");
                                            qk.ChildNodes[0].InnerText = fjsf[0].NSRQZ.ToString();//纳税人签章
                                            qk.ChildNodes[1].InnerText = fjsf[0].DLRSFZH.ToString();//代理人身份证
                                            qk.ChildNodes[2].InnerText = "22300gdfwt0";//委托代征方代码
                                            qk.ChildNodes[3].InnerText = DateTime.Now.ToString("yyyy-MM-dd");//主管国税机关受理日期
                                            qk.ChildNodes[4].InnerText = "22300000000";//主管国税机关受理序号


                                            XmlNode inf = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/sbSBbcTjqtxxVO");
                                            inf.ChildNodes[0].InnerText = PublicInfo.Sys_Comp.FxDjxh;
                                        }
                                        else if (inSvrID == "SJJZ.SB.sbSubmit.XfsQt")
                                        {
                                            // Table 286 belongs to this service id.
                                            ifExists = new OD_SB_Declare().IfExistsBxxSel(286, yj);
                                            IOD_XF_Com_Fjsfb_1 fjscom_1 = BLLInstance.CreateOD_XF_Com_Fjsfb_1();
                                            IOD_XF_Com_Fjsfb_2 fjscom_2 = BLLInstance.CreateOD_XF_Com_Fjsfb_2();
                                            // Header lookup with 286; a null result throws when
                                            // BXH is read.
                                            OD_BB_BSY eat_Add_Hxmc = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 286, yj);
                                            string stwhere1 = "BXH=";
                                            IList<OD_XF_Com_Fjsfb_1> fjsf = fjscom_1.GetModelList(stwhere1 + eat_Add_Hxmc.BXH.ToString());
                                            string stwhere2 = "BXH=";
                                            IList<OD_XF_Com_Fjsfb_2> fjsf2 = fjscom_2.GetModelList(stwhere2 + eat_Add_Hxmc.BXH.ToString());
                                            XmlNode xx = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/fjsSbbdxxVO/fjssbb/fjsnsrxxForm");
                                            xx.ChildNodes[0].InnerText = "11";//险种类型
                                            xx.ChildNodes[1].InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();//纳税人识别号
                                            xx.ChildNodes[2].InnerText = DateTime.Now.ToString("yyyy-MM-dd");//填开日期
                                            xx.ChildNodes[3].InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();//纳税人名称
                                            xx.ChildNodes[4].InnerText = ssqq; //所属期起
                                            xx.ChildNodes[5].InnerText = ssqz; //所属期止
                                            if (fjsf[0].DJLB.ToString() == "0")
                                            {
                                                xx.ChildNodes[6].InnerText = "2";//登记类别
                                            }
                                            else
                                            {
                                                xx.ChildNodes[6].InnerText = "1";//登记类别
                                            }
                                            if (fjsf[0].DJZCLXDM.ToString() != "" && fjsf[0].DJZCLXDM.ToString() != null)
                                            {
                                                string[] zimu1 = fjsf[0].DJZCLXDM.ToString().Split(' ');
                                                xx.ChildNodes[7].InnerText = zimu1[1].ToString();
                                            }


                                            // ID-type mapping; "退休证" gives "225".
                                            string zjlx = "";
                                            if (fjsf[0].SFZJLXDM.ToString().Equals(""))
                                            {
                                                zjlx = "";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("单位"))
                                            {
                                                zjlx = "100";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("组织机构代码证"))
                                            {
                                                zjlx = "101";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("营业执照"))
                                            {
                                                zjlx = "102";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("税务登记证"))
                                            {
                                                zjlx = "103";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("其他单位证件"))
                                            {
                                                zjlx = "199";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("个人"))
                                            {
                                                zjlx = "200";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("居民身份证") || fjsf[0].SFZJLXDM.ToString().Equals("身份证"))
                                            {
                                                zjlx = "201";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("军官证"))
                                            {
                                                zjlx = "202";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("武警警官证"))
                                            {
                                                zjlx = "203";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("士兵证"))
                                            {
                                                zjlx = "204";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("军队离退休干部证"))
                                            {
                                                zjlx = "205";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("残疾人证"))
                                            {
                                                zjlx = "206";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("残疾军人证（1-8级）"))
                                            {
                                                zjlx = "207";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国护照"))
                                            {
                                                zjlx = "208";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("港澳居民来往内地通行证"))
                                            {
                                                zjlx = "210";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中华人民共和国往来港澳通行证"))
                                            {
                                                zjlx = "212";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("台湾居民来往大陆通行证"))
                                            {
                                                zjlx = "213";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("大陆居民往来台湾通行证"))
                                            {
                                                zjlx = "214";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国人居留证"))
                                            {
                                                zjlx = "215";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外交官证"))
                                            {
                                                zjlx = "216";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("使（领事）馆证"))
                                            {
                                                zjlx = "217";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("海员证"))
                                            {
                                                zjlx = "218";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("香港永久性居民身份证"))
                                            {
                                                zjlx = "219";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("台湾身份证"))
                                            {
                                                zjlx = "220";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("澳门特别行政区永久性居民身份证"))
                                            {
                                                zjlx = "221";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国人身份证件"))
                                            {
                                                zjlx = "222";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("就业失业登记证"))
                                            {
                                                zjlx = "224";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("退休证"))
                                            {
                                                zjlx = "225";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("离休证"))
                                            {
                                                zjlx = "226";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国护照"))
                                            {
                                                zjlx = "227";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("城镇退役士兵自谋职业证"))
                                            {
                                                zjlx = "228";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("随军家属身份证明"))
                                            {
                                                zjlx = "229";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国人民解放军军官转业证书"))
                                            {
                                                zjlx = "230";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国人民解放军义务兵退出现役证"))
                                            {
                                                zjlx = "231";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国人民解放军士官退出现役证"))
                                            {
                                                zjlx = "232";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国人永久居留证"))
                                            {
                                                zjlx = "233";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("就业创业证"))
                                            {
                                                zjlx = "234";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("香港特别行政区护照"))
                                            {
                                                zjlx = "235";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("澳门特别行政区护照"))
                                            {
                                                zjlx = "236";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("医学出生证明"))
                                            {
                                                zjlx = "291";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("其他个人证件"))
                                            {
                                                zjlx = "299";
                                            }
                                            xx.ChildNodes[8].InnerText = zjlx;//证件类型
                                            xx.ChildNodes[9].InnerText = fjsf[0].SFZJHM.ToString();//身份证件号码


                                            if (fjsf[0].SSHYDM.ToString() != "" && fjsf[0].SSHYDM.ToString() != null)
                                            {
                                                string[] zimu1 = fjsf[0].SSHYDM.ToString().Split(' ');
                                                xx.ChildNodes[10].InnerText = zimu1[1].ToString();//税收行业代码
                                            }
                                            xx.ChildNodes[11].InnerText = fjsf[0].LXFS.ToString();//地区行业


                                            XmlNode aa = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/fjsSbbdxxVO/fjssbb/sbxxGrid");
                                            // Clone count is fjsf2.Count minus one.
                                            if (fjsf2.Count > 0)
                                            {
                                                for (int i = 1; i < fjsf2.Count; i++)
                                                {

                                                    aa.AppendChild(aa.ChildNodes[0].Clone());
                                                }
                                                for (int j = 0; j < fjsf2.Count; j++)
                                                {
                                                    aa.ChildNodes[j].ChildNodes[0].InnerText = Convert.ToString(j + 1);//序号
                                                    aa.ChildNodes[j].ChildNodes[1].InnerText = fjsf2[j].SFZLX.ToString().Substring(0, 5);//品目名称
                                                    aa.ChildNodes[j].ChildNodes[2].InnerText = fjsf2[j].SFZLX.ToString();//品目名称
                                                    aa.ChildNodes[j].ChildNodes[3].InnerText = fjsf2[j].YBZZS.Value.ToString("0.00");//一般增值税
                                                    aa.ChildNodes[j].ChildNodes[4].InnerText = fjsf2[j].MDSE.Value.ToString("0.00");//免抵税额
                                                    aa.ChildNodes[j].ChildNodes[5].InnerText = fjsf2[j].XFSE.Value.ToString("0.00");//消费税额
                                                    aa.ChildNodes[j].ChildNodes[6].InnerText = fjsf2[j].YYSE.Value.ToString("0.00");//营业税额
                                                    aa.ChildNodes[j].ChildNodes[7].InnerText = fjsf2[j].HJ.Value.ToString("0.00");//合计
                                                    // Rate as a percentage: 0.5 becomes "50".
                                                    aa.ChildNodes[j].ChildNodes[8].InnerText = Convert.ToString(Double.Parse(fjsf2[j].SLHZSL.Value.ToString()) * 100);//税率合征税率
                                                    aa.ChildNodes[j].ChildNodes[9].InnerText = fjsf2[j].BQYNSE.Value.ToString("0.00");//本期应纳税额
                                                    aa.ChildNodes[j].ChildNodes[10].InnerText = fjsf2[j].JMXZDM.ToString();//减免性质代码
                                                    aa.ChildNodes[j].ChildNodes[11].InnerText = fjsf2[j].JME.Value.ToString("0.00");//减免.免税额
                                                    aa.ChildNodes[j].ChildNodes[12].InnerText = fjsf2[j].BQYJSE.Value.ToString("0.00");//本期已缴税额
                                                    aa.ChildNodes[j].ChildNodes[13].InnerText = fjsf2[j].BQYBTSE.Value.ToString("0.00");//本期应缴或补(退)税额
                                                }
                                            }
                                            XmlNode qk = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/fjsSbbdxxVO/fjssbb/fjsslxxForm");
                                            qk.ChildNodes[0].InnerText = fjsf[0].NSRQZ.ToString();//纳税人签章
                                            qk.ChildNodes[1].InnerText = fjsf[0].DLRSFZH.ToString();//代理人身份证
                                            qk.ChildNodes[2].InnerText = "22300gdfwt0";//委托代征方代码
                                            qk.ChildNodes[3].InnerText = DateTime.Now.ToString("yyyy-MM-dd");//主管国税机关受理日期
                                            qk.ChildNodes[4].InnerText = "22300000000";//主管国税机关受理序号


                                            XmlNode inf = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/sbSBbcTjqtxxVO");
                                            inf.ChildNodes[0].InnerText = PublicInfo.Sys_Comp.FxDjxh;
                                        }
                                        else if (inSvrID == "SJJZ.SB.sbSubmit.XfsDc")
                                        {
                                            // Table 264 belongs to this service id.
                                            ifExists = new OD_SB_Declare().IfExistsBxxSel(264, yj);
                                            IOD_XF_Com_Fjsfb_1 fjscom_1 = BLLInstance.CreateOD_XF_Com_Fjsfb_1();
                                            IOD_XF_Com_Fjsfb_2 fjscom_2 = BLLInstance.CreateOD_XF_Com_Fjsfb_2();
                                            // Header lookup with 264.
                                            OD_BB_BSY eat_Add_Hxmc = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 264, yj);
                                            string stwhere1 = "BXH=";
                                            IList<OD_XF_Com_Fjsfb_1> fjsf = fjscom_1.GetModelList(stwhere1 + eat_Add_Hxmc.BXH.ToString());
                                            string stwhere2 = "BXH=";
                                            IList<OD_XF_Com_Fjsfb_2> fjsf2 = fjscom_2.GetModelList(stwhere2 + eat_Add_Hxmc.BXH.ToString());
                                            XmlNode xx = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/fjsSbbdxxVO/fjssbb/fjsnsrxxForm");
                                            xx.ChildNodes[0].InnerText = "11";//险种类型
                                            xx.ChildNodes[1].InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();//纳税人识别号
                                            xx.ChildNodes[2].InnerText = DateTime.Now.ToString("yyyy-MM-dd");//填开日期
                                            xx.ChildNodes[3].InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();//纳税人名称
                                            xx.ChildNodes[4].InnerText = ssqq; //所属期起
                                            xx.ChildNodes[5].InnerText = ssqz; //所属期止
                                            if (fjsf[0].DJLB.ToString() == "0")
                                            {
                                                xx.ChildNodes[6].InnerText = "2";//登记类别
                                            }
                                            else
                                            {
                                                xx.ChildNodes[6].InnerText = "1";//登记类别
                                            }
                                            if (fjsf[0].DJZCLXDM.ToString() != "" && fjsf[0].DJZCLXDM.ToString() != null)
                                            {
                                                string[] zimu1 = fjsf[0].DJZCLXDM.ToString().Split(' ');
                                                xx.ChildNodes[7].InnerText = zimu1[1].ToString();
                                            }


                                            // ID-type mapping; "就业创业证" gives "234".
                                            string zjlx = "";
                                            if (fjsf[0].SFZJLXDM.ToString().Equals(""))
                                            {
                                                zjlx = "";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("单位"))
                                            {
                                                zjlx = "100";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("组织机构代码证"))
                                            {
                                                zjlx = "101";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("营业执照"))
                                            {
                                                zjlx = "102";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("税务登记证"))
                                            {
                                                zjlx = "103";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("其他单位证件"))
                                            {
                                                zjlx = "199";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("个人"))
                                            {
                                                zjlx = "200";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("居民身份证") || fjsf[0].SFZJLXDM.ToString().Equals("身份证"))
                                            {
                                                zjlx = "201";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("军官证"))
                                            {
                                                zjlx = "202";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("武警警官证"))
                                            {
                                                zjlx = "203";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("士兵证"))
                                            {
                                                zjlx = "204";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("军队离退休干部证"))
                                            {
                                                zjlx = "205";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("残疾人证"))
                                            {
                                                zjlx = "206";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("残疾军人证（1-8级）"))
                                            {
                                                zjlx = "207";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国护照"))
                                            {
                                                zjlx = "208";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("港澳居民来往内地通行证"))
                                            {
                                                zjlx = "210";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中华人民共和国往来港澳通行证"))
                                            {
                                                zjlx = "212";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("台湾居民来往大陆通行证"))
                                            {
                                                zjlx = "213";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("大陆居民往来台湾通行证"))
                                            {
                                                zjlx = "214";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国人居留证"))
                                            {
                                                zjlx = "215";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外交官证"))
                                            {
                                                zjlx = "216";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("使（领事）馆证"))
                                            {
                                                zjlx = "217";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("海员证"))
                                            {
                                                zjlx = "218";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("香港永久性居民身份证"))
                                            {
                                                zjlx = "219";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("台湾身份证"))
                                            {
                                                zjlx = "220";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("澳门特别行政区永久性居民身份证"))
                                            {
                                                zjlx = "221";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国人身份证件"))
                                            {
                                                zjlx = "222";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("就业失业登记证"))
                                            {
                                                zjlx = "224";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("退休证"))
                                            {
                                                zjlx = "225";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("离休证"))
                                            {
                                                zjlx = "226";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国护照"))
                                            {
                                                zjlx = "227";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("城镇退役士兵自谋职业证"))
                                            {
                                                zjlx = "228";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("随军家属身份证明"))
                                            {
                                                zjlx = "229";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国人民解放军军官转业证书"))
                                            {
                                                zjlx = "230";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国人民解放军义务兵退出现役证"))
                                            {
                                                zjlx = "231";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国人民解放军士官退出现役证"))
                                            {
                                                zjlx = "232";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国人永久居留证"))
                                            {
                                                zjlx = "233";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("就业创业证"))
                                            {
                                                zjlx = "234";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("香港特别行政区护照"))
                                            {
                                                zjlx = "235";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("澳门特别行政区护照"))
                                            {
                                                zjlx = "236";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("医学出生证明"))
                                            {
                                                zjlx = "291";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("其他个人证件"))
                                            {
                                                zjlx = "299";
                                            }
                                            xx.ChildNodes[8].InnerText = zjlx;//证件类型
                                            xx.ChildNodes[9].InnerText = fjsf[0].SFZJHM.ToString();//身份证件号码


                                            if (fjsf[0].SSHYDM.ToString() != "" && fjsf[0].SSHYDM.ToString() != null)
                                            {
                                                string[] zimu1 = fjsf[0].SSHYDM.ToString().Split(' ');
                                                xx.ChildNodes[10].InnerText = zimu1[1].ToString();//税收行业代码
                                            }
                                            xx.ChildNodes[11].InnerText = fjsf[0].LXFS.ToString();//地区行业


                                            XmlNode aa = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/fjsSbbdxxVO/fjssbb/sbxxGrid");
                                            // With no records, no clones are made and the template
                                            // row is submitted unchanged.
                                            if (fjsf2.Count > 0)
                                            {
                                                for (int i = 1; i < fjsf2.Count; i++)
                                                {

                                                    aa.AppendChild(aa.ChildNodes[0].Clone());
                                                }
                                                for (int j = 0; j < fjsf2.Count; j++)
                                                {
                                                    aa.ChildNodes[j].ChildNodes[0].InnerText = Convert.ToString(j + 1);//序号
                                                    aa.ChildNodes[j].ChildNodes[1].InnerText = fjsf2[j].SFZLX.ToString().Substring(0, 5);//品目名称
                                                    aa.ChildNodes[j].ChildNodes[2].InnerText = fjsf2[j].SFZLX.ToString();//品目名称
                                                    aa.ChildNodes[j].ChildNodes[3].InnerText = fjsf2[j].YBZZS.Value.ToString("0.00");//一般增值税
                                                    aa.ChildNodes[j].ChildNodes[4].InnerText = fjsf2[j].MDSE.Value.ToString("0.00");//免抵税额
                                                    aa.ChildNodes[j].ChildNodes[5].InnerText = fjsf2[j].XFSE.Value.ToString("0.00");//消费税额
                                                    aa.ChildNodes[j].ChildNodes[6].InnerText = fjsf2[j].YYSE.Value.ToString("0.00");//营业税额
                                                    aa.ChildNodes[j].ChildNodes[7].InnerText = fjsf2[j].HJ.Value.ToString("0.00");//合计
                                                    // The rate is multiplied by 100 and written without
                                                    // a fixed format.
                                                    aa.ChildNodes[j].ChildNodes[8].InnerText = Convert.ToString(Double.Parse(fjsf2[j].SLHZSL.Value.ToString()) * 100);//税率合征税率
                                                    aa.ChildNodes[j].ChildNodes[9].InnerText = fjsf2[j].BQYNSE.Value.ToString("0.00");//本期应纳税额
                                                    aa.ChildNodes[j].ChildNodes[10].InnerText = fjsf2[j].JMXZDM.ToString();//减免性质代码
                                                    aa.ChildNodes[j].ChildNodes[11].InnerText = fjsf2[j].JME.Value.ToString("0.00");//减免.免税额
                                                    aa.ChildNodes[j].ChildNodes[12].InnerText = fjsf2[j].BQYJSE.Value.ToString("0.00");//本期已缴税额
                                                    aa.ChildNodes[j].ChildNodes[13].InnerText = fjsf2[j].BQYBTSE.Value.ToString("0.00");//本期应缴或补(退)税额
                                                }
                                            }
                                            XmlNode qk = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/fjsSbbdxxVO/fjssbb/fjsslxxForm");
                                            qk.ChildNodes[0].InnerText = fjsf[0].NSRQZ.ToString();//纳税人签章
                                            qk.ChildNodes[1].InnerText = fjsf[0].DLRSFZH.ToString();//代理人身份证
                                            qk.ChildNodes[2].InnerText = "22300gdfwt0";//委托代征方代码
                                            qk.ChildNodes[3].InnerText = DateTime.Now.ToString("yyyy-MM-dd");//主管国税机关受理日期
                                            qk.ChildNodes[4].InnerText = "22300000000";//主管国税机关受理序号


                                            XmlNode inf = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/sbSBbcTjqtxxVO");
                                            inf.ChildNodes[0].InnerText = PublicInfo.Sys_Comp.FxDjxh;
                                        }
                                        else if (inSvrID == "SJJZ.SB.sbSubmit.XfsTl")
                                        {
                                            // Table 274 belongs to this service id, the last of
                                            // the eight.
                                            ifExists = new OD_SB_Declare().IfExistsBxxSel(274, yj);
                                            IOD_XF_Com_Fjsfb_1 fjscom_1 = BLLInstance.CreateOD_XF_Com_Fjsfb_1();
                                            IOD_XF_Com_Fjsfb_2 fjscom_2 = BLLInstance.CreateOD_XF_Com_Fjsfb_2();
                                            // Header lookup with 274; its records fill the same
                                            // form as the other branches.
                                            OD_BB_BSY eat_Add_Hxmc = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 274, yj);
                                            string stwhere1 = "BXH=";
                                            IList<OD_XF_Com_Fjsfb_1> fjsf = fjscom_1.GetModelList(stwhere1 + eat_Add_Hxmc.BXH.ToString());
                                            string stwhere2 = "BXH=";
                                            IList<OD_XF_Com_Fjsfb_2> fjsf2 = fjscom_2.GetModelList(stwhere2 + eat_Add_Hxmc.BXH.ToString());
                                            XmlNode xx = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/fjsSbbdxxVO/fjssbb/fjsnsrxxForm");
                                            xx.ChildNodes[0].InnerText = "11";//险种类型
                                            xx.ChildNodes[1].InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();//纳税人识别号
                                            xx.ChildNodes[2].InnerText = DateTime.Now.ToString("yyyy-MM-dd");//填开日期
                                            xx.ChildNodes[3].InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();//纳税人名称
                                            xx.ChildNodes[4].InnerText = ssqq; //所属期起
                                            xx.ChildNodes[5].InnerText = ssqz; //所属期止
                                            if (fjsf[0].DJLB.ToString() == "0")
                                            {
                                                xx.ChildNodes[6].InnerText = "2";//登记类别
                                            }
                                            else
                                            {
                                                xx.ChildNodes[6].InnerText = "1";//登记类别
                                            }
                                            if (fjsf[0].DJZCLXDM.ToString() != "" && fjsf[0].DJZCLXDM.ToString() != null)
                                            {
                                                string[] zimu1 = fjsf[0].DJZCLXDM.ToString().Split(' ');
                                                xx.ChildNodes[7].InnerText = zimu1[1].ToString();
                                            }


                                            // ID-type mapping; "医学出生证明" gives "291".
                                            string zjlx = "";
                                            if (fjsf[0].SFZJLXDM.ToString().Equals(""))
                                            {
                                                zjlx = "";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("单位"))
                                            {
                                                zjlx = "100";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("组织机构代码证"))
                                            {
                                                zjlx = "101";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("营业执照"))
                                            {
                                                zjlx = "102";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("税务登记证"))
                                            {
                                                zjlx = "103";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("其他单位证件"))
                                            {
                                                zjlx = "199";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("个人"))
                                            {
                                                zjlx = "200";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("居民身份证") || fjsf[0].SFZJLXDM.ToString().Equals("身份证"))
                                            {
                                                zjlx = "201";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("军官证"))
                                            {
                                                zjlx = "202";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("武警警官证"))
                                            {
                                                zjlx = "203";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("士兵证"))
                                            {
                                                zjlx = "204";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("军队离退休干部证"))
                                            {
                                                zjlx = "205";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("残疾人证"))
                                            {
                                                zjlx = "206";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("残疾军人证（1-8级）"))
                                            {
                                                zjlx = "207";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国护照"))
                                            {
                                                zjlx = "208";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("港澳居民来往内地通行证"))
                                            {
                                                zjlx = "210";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中华人民共和国往来港澳通行证"))
                                            {
                                                zjlx = "212";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("台湾居民来往大陆通行证"))
                                            {
                                                zjlx = "213";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("大陆居民往来台湾通行证"))
                                            {
                                                zjlx = "214";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国人居留证"))
                                            {
                                                zjlx = "215";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外交官证"))
                                            {
                                                zjlx = "216";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("使（领事）馆证"))
                                            {
                                                zjlx = "217";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("海员证"))
                                            {
                                                zjlx = "218";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("香港永久性居民身份证"))
                                            {
                                                zjlx = "219";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("台湾身份证"))
                                            {
                                                zjlx = "220";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("澳门特别行政区永久性居民身份证"))
                                            {
                                                zjlx = "221";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国人身份证件"))
                                            {
                                                zjlx = "222";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("就业失业登记证"))
                                            {
                                                zjlx = "224";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("退休证"))
                                            {
                                                zjlx = "225";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("离休证"))
                                            {
                                                zjlx = "226";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国护照"))
                                            {
                                                zjlx = "227";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("城镇退役士兵自谋职业证"))
                                            {
                                                zjlx = "228";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("随军家属身份证明"))
                                            {
                                                zjlx = "229";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国人民解放军军官转业证书"))
                                            {
                                                zjlx = "230";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国人民解放军义务兵退出现役证"))
                                            {
                                                zjlx = "231";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("中国人民解放军士官退出现役证"))
                                            {
                                                zjlx = "232";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("外国人永久居留证"))
                                            {
                                                zjlx = "233";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("就业创业证"))
                                            {
                                                zjlx = "234";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("香港特别行政区护照"))
                                            {
                                                zjlx = "235";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("澳门特别行政区护照"))
                                            {
                                                zjlx = "236";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("医学出生证明"))
                                            {
                                                zjlx = "291";
                                            }
                                            if (fjsf[0].SFZJLXDM.ToString().Equals("其他个人证件"))
                                            {
                                                zjlx = "299";
                                            }
                                            xx.ChildNodes[8].InnerText = zjlx;//证件类型
                                            xx.ChildNodes[9].InnerText = fjsf[0].SFZJHM.ToString();//身份证件号码


                                            if (fjsf[0].SSHYDM.ToString() != "" && fjsf[0].SSHYDM.ToString() != null)
                                            {
                                                string[] zimu1 = fjsf[0].SSHYDM.ToString().Split(' ');
                                                xx.ChildNodes[10].InnerText = zimu1[1].ToString();//税收行业代码
                                            }
                                            xx.ChildNodes[11].InnerText = fjsf[0].LXFS.ToString();//地区行业


                                            XmlNode aa = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/fjsSbbdxxVO/fjssbb/sbxxGrid");
                                            // One row per record, as in the other branches.
                                            if (fjsf2.Count > 0)
                                            {
                                                for (int i = 1; i < fjsf2.Count; i++)
                                                {

                                                    aa.AppendChild(aa.ChildNodes[0].Clone());
                                                }
                                                for (int j = 0; j < fjsf2.Count; j++)
                                                {
                                                    aa.ChildNodes[j].ChildNodes[0].InnerText = Convert.ToString(j + 1);//序号
                                                    aa.ChildNodes[j].ChildNodes[1].InnerText = fjsf2[j].SFZLX.ToString().Substring(0, 5);//品目名称
                                                    aa.ChildNodes[j].ChildNodes[2].InnerText = fjsf2[j].SFZLX.ToString();//品目名称
                                                    aa.ChildNodes[j].ChildNodes[3].InnerText = fjsf2[j].YBZZS.Value.ToString("0.00");//一般增值税
                                                    aa.ChildNodes[j].ChildNodes[4].InnerText = fjsf2[j].MDSE.Value.ToString("0.00");//免抵税额
                                                    aa.ChildNodes[j].ChildNodes[5].InnerText = fjsf2[j].XFSE.Value.ToString("0.00");//消费税额
                                                    aa.ChildNodes[j].ChildNodes[6].InnerText = fjsf2[j].YYSE.Value.ToString("0.00");//营业税额
                                                    aa.ChildNodes[j].ChildNodes[7].InnerText = fjsf2[j].HJ.Value.ToString("0.00");//合计
                                                    // A fraction such as 0.25 becomes "25".
                                                    aa.ChildNodes[j].ChildNodes[8].InnerText = Convert.ToString(Double.Parse(fjsf2[j].SLHZSL.Value.ToString()) * 100);//税率合征税率
                                                    aa.ChildNodes[j].ChildNodes[9].InnerText = fjsf2[j].BQYNSE.Value.ToString("0.00");//本期应纳税额
                                                    aa.ChildNodes[j].ChildNodes[10].InnerText = fjsf2[j].JMXZDM.ToString();//减免性质代码
                                                    aa.ChildNodes[j].ChildNodes[11].InnerText = fjsf2[j].JME.Value.ToString("0.00");//减免.免税额
                                                    aa.ChildNodes[j].ChildNodes[12].InnerText = fjsf2[j].BQYJSE.Value.ToString("0.00");//本期已缴税额
                                                    aa.ChildNodes[j].ChildNodes[13].InnerText = fjsf2[j].BQYBTSE.Value.ToString("0.00");//本期应缴或补(退)税额
                                                }
                                            }
                                            XmlNode qk = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/fjsSbbdxxVO/fjssbb/fjsslxxForm");
                                            qk.ChildNodes[0].InnerText = fjsf[0].NSRQZ.ToString();//纳税人签章
                                            qk.ChildNodes[1].InnerText = fjsf[0].DLRSFZH.ToString();//代理人身份证
                                            qk.ChildNodes[2].InnerText = "22300gdfwt0";//委托代征方代码
                                            qk.ChildNodes[3].InnerText = DateTime.Now.ToString("yyyy-MM-dd");//主管国税机关受理日期
                                            qk.ChildNodes[4].InnerText = "22300000000";//主管国税机关受理序号


                                            XmlNode inf = SBBW_XmlOpr.GetNodeByPath(xmlDocBw, "taxML/sbSBbcTjqtxxVO");
                                            inf.ChildNodes[0].InnerText = PublicInfo.Sys_Comp.FxDjxh;
                                        }
                                        //提交申报接口
                                        FxResult result_fjsf = new FxSoap().RunSbNew("SJJZ.SB.sbSubmit.FjsfYth", xmlDocBw.InnerXml, GetYJN());
                                        // Both outcomes record the consumption-tax filing and
                                        // refresh the views, and neither returns, so the method
                                        // reaches its closing return false.
                                        if (!result_fjsf.Flag)
                                        {
                                            WriteSBGL(shuizhong, "1", GetSQ(shuizhong));
                                            frmODWelcome welcomeCs = new frmODWelcome();
                                            welcomeCs.ConstructFxQingce(); //添加首页显示刷新功能
                                            IFxRfsQingce irf = FxObjTemp.FrmQingce as IFxRfsQingce;
                                            if (irf != null) irf.RefreshQc();
                                            MessageEx.ShowWarnMsg("消费税申报成功！\r\n附加税费申报失败!" + result_fjsf.Value.ToString());
                                        }
                                        else
                                        {
                                            WriteSBGL(shuizhong, "1", GetSQ(shuizhong));
                                            frmODWelcome welcomeCs = new frmODWelcome();
                                            welcomeCs.ConstructFxQingce(); //添加首页显示刷新功能
                                            IFxRfsQingce irf = FxObjTemp.FrmQingce as IFxRfsQingce;
                                            if (irf != null) irf.RefreshQc();
                                            MessageEx.ShowOkMsg("消费税申报成功！附加税费申报成功！(请进入申报管理--税费缴纳模块进行扣款)");
                                        }
                                        #endregion
                                    }
                                }
                                else
                                {
                                    // The main consumption-tax submission was rejected.
                                    return false;
                                }
                            }
                            //提示是否只申报消费税
                            else
                            {
                                // Reached when sbbz is not "Y". Any answer other than Cancel files
                                // consumption tax alone; Cancel returns false.
                                if (MessageEx.ShowAskMsg("您的附加税费已经申报成功，是否只进行消费税的申报？") !=
                                  DialogResult.Cancel)
                                {
                                    // Main submission for consumption tax alone, with inBw and
                                    // inYJN unchanged.
                                    FxResult hLamDzSBResult = new FxSoap().RunSbNew(inSvrID, inBw, inYJN);
                                    if (hLamDzSBResult.Flag)
                                    {
                                        // An exception here is caught by the empty catch, and the
                                        // success message and return true still follow.
                                        try
                                        {
                                            xmlDocBw = new XmlDocument();
                                            xmlDocBw.InnerXml = hLamDzSBResult.Value;
                                            XmlNode bdjg = XmlOpr.GetNodeByPath(xmlDocBw, "taxML/SBWbcsHqbdxxJgVO/bdjg");
                                            XmlNode bdjgGrid = XmlOpr.GetNodeByPath(xmlDocBw, "taxML/SBWbcsHqbdxxJgVO/SBWbcsHqbdxxJgNrGrid");
                                            StringBuilder bdmsg = new StringBuilder();
                                            // bdjg "N" collects the grid rows and returns false;
                                            // any other value continues to the success path.
                                            if (bdjg.InnerText == "N")
                                            {
                                                for (int i = 0; i < bdjgGrid.ChildNodes.Count; i++)
                                                {
                                                    XmlNode row = bdjgGrid.ChildNodes[i];
                                                    bdmsg.AppendLine();
                                                    bdmsg.Append(row.ChildNodes[0].InnerText);
                                                    bdmsg.AppendLine(row.ChildNodes[1].InnerText);
                                                    bdmsg.Append(row.ChildNodes[2].InnerText);
                                                    bdmsg.AppendLine(row.ChildNodes[3].InnerText);
                                                }
                                                // Comparison did not pass; false is returned without
                                                // a message.
                                                return false;
                                            }
                                        }
                                        catch (Exception ex)
                                        {

                                        }
                                        // Success for consumption tax alone: message, record,
                                        // refresh, then true.
                                        MessageEx.ShowOkMsg("申报成功！(请进入申报管理--税费缴纳模块进行扣款)");
                                        WriteSBGL(shuizhong, "1", GetSQ(shuizhong));
                                        frmODWelcome welcomeCs = new frmODWelcome();
                                        welcomeCs.ConstructFxQingce(); //添加首页显示刷新功能
                                        IFxRfsQingce irf = FxObjTemp.FrmQingce as IFxRfsQingce;
                                        if (irf != null) irf.RefreshQc();
                                        return true;
                                    }
                                    // The main submission was rejected.
                                    return false;
                                }
                                // The user chose Cancel.
                                return false;
                            }
                        }
                        else
                        {
                            // Surcharges off: "N" or empty. Any other value passes neither test
                            // and ends at the closing return false.
                            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.附加税费是否启用) == "N"
                            || new OD_SB_Config().GetValue(EnumOD_SB_Config.附加税费是否启用) == "")
                            {
                                // Main submission for consumption tax with surcharges off.
                                FxResult hLamDzSBResult = new FxSoap().RunSbNew(inSvrID, inBw, inYJN);
                                if (hLamDzSBResult.Flag)
                                {
                                    try
                                    {
                                        xmlDocBw = new XmlDocument();
                                        xmlDocBw.InnerXml = hLamDzSBResult.Value;
                                        XmlNode bdjg = XmlOpr.GetNodeByPath(xmlDocBw, "taxML/SBWbcsHqbdxxJgVO/bdjg");
                                        XmlNode bdjgGrid = XmlOpr.GetNodeByPath(xmlDocBw, "taxML/SBWbcsHqbdxxJgVO/SBWbcsHqbdxxJgNrGrid");
                                        StringBuilder bdmsg = new StringBuilder();
                                        // "N" in bdjg returns false after collecting the grid
                                        // rows.
                                        if (bdjg.InnerText == "N")
                                        {
                                            for (int i = 0; i < bdjgGrid.ChildNodes.Count; i++)
                                            {
                                                XmlNode row = bdjgGrid.ChildNodes[i];
                                                bdmsg.AppendLine();
                                                bdmsg.Append(row.ChildNodes[0].InnerText);
                                                bdmsg.AppendLine(row.ChildNodes[1].InnerText);
                                                bdmsg.Append(row.ChildNodes[2].InnerText);
                                                bdmsg.AppendLine(row.ChildNodes[3].InnerText);
                                            }
                                            return false;
                                        }
                                    }
                                    catch (Exception ex)
                                    {

                                    }
                                    // The message states that surcharges were not declared; the
                                    // filing is then recorded and true returned.
                                    MessageEx.ShowOkMsg("消费税申报成功！附加税费未申报！(请进入申报管理--税费缴纳模块进行扣款)");
                                    WriteSBGL(shuizhong, "1", GetSQ(shuizhong));
                                    frmODWelcome welcomeCs = new frmODWelcome();
                                    welcomeCs.ConstructFxQingce(); //添加首页显示刷新功能
                                    IFxRfsQingce irf = FxObjTemp.FrmQingce as IFxRfsQingce;
                                    if (irf != null) irf.RefreshQc();
                                    return true;
                                }
                                // The main submission was rejected while surcharges are off.
                                return false;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Logs any exception from the consumption-tax flow; the method then
                        // continues to its closing return false.
                        Log.Error(ex);
                    }
                }
                else
                {
                    // Any other tax: a single submission with no surcharge query and no comparison
                    // service.
                    FxResult hLamDzSBResult = new FxSoap().RunSbNew(inSvrID, inBw, inYJN);
                    if (hLamDzSBResult.Flag)
                    {
                        try
                        {
                            XmlDocument xmlDocBw = new XmlDocument();
                            xmlDocBw.InnerXml = hLamDzSBResult.Value;
                            // The reply's bdjg decides between success and false, as in the
                            // consumption-tax flow.
                            XmlNode bdjg = XmlOpr.GetNodeByPath(xmlDocBw, "taxML/SBWbcsHqbdxxJgVO/bdjg");
                            XmlNode bdjgGrid = XmlOpr.GetNodeByPath(xmlDocBw, "taxML/SBWbcsHqbdxxJgVO/SBWbcsHqbdxxJgNrGrid");
                            StringBuilder bdmsg = new StringBuilder();
                            // "N" gathers the result rows and returns false without a message box.
                            if (bdjg.InnerText == "N")
                            {
                                // Each row adds a blank line, then children 0 and 1 on one line
                                // and children 2 and 3 on the next.
                                for (int i = 0; i < bdjgGrid.ChildNodes.Count; i++)
                                {
                                    XmlNode row = bdjgGrid.ChildNodes[i];
                                    bdmsg.AppendLine();
                                    bdmsg.Append(row.ChildNodes[0].InnerText);
                                    bdmsg.AppendLine(row.ChildNodes[1].InnerText);
                                    bdmsg.Append(row.ChildNodes[2].InnerText);
                                    bdmsg.AppendLine(row.ChildNodes[3].InnerText);
                                }
                                return false;
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                        // Success path: the message is shown before the filing is recorded and the
                        // views are refreshed.
                        MessageEx.ShowOkMsg("申报成功！(请进入申报管理--税费缴纳模块进行扣款)");
                        WriteSBGL(shuizhong, "1", GetSQ(shuizhong));
                        frmODWelcome welcomeCs = new frmODWelcome();
                        welcomeCs.ConstructFxQingce(); //添加首页显示刷新功能
                        IFxRfsQingce irf = FxObjTemp.FrmQingce as IFxRfsQingce;
                        if (irf != null) irf.RefreshQc();
                        return true;
                    }
                    // The submission was rejected, so false is returned without a message.
                    return false;
                }
                // Reached when a branch ends without its own return: the VAT or consumption-tax
                // flows after the surcharge or self-declaration step, after a logged exception, or
                // when the surcharge switch holds an unexpected value.
                return false;
            }
            catch (Exception ea)
            {
                // The exception message is shown in an error box, and false is returned.
                MessageEx.ShowErrorMsg("申报过程出错！\r\n" + ea.Message + "\r\n");
                return false;
            }
        }
    }
}
