/*
 * Files a correction of a small-scale VAT return, then may file a follow-up return. The handler
 * refuses if the local list shows the return filed, fetches the first filing's identifiers, and
 * submits the correction only if its tax due is not below the first filing's. The server's reply
 * decides whether the resubmit carries a fixed flag or one picked in a comparison dialog. An
 * accepted resubmit leads, by configuration, to a fixed-quota self-declaration or a surcharge
 * return built from templates and saved forms. Endings that record the filing also rebuild and
 * refresh the list and lock the row, as RecordVatFilingWithoutSurcharge does.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Forms.SB;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using FarPoint.Win.Spread.CellType;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 增值税小规模纳税人申报窗体
    /// </summary>
    public partial class frmOD_ZZS_XGM : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
       
        /// <summary>
        /// Runs the whole correction inside one click. Every service call returns its FxResult
        /// before the next step starts, and every outcome is reported through a message box or a
        /// modal dialog, so nothing is handed back to the caller. Three nested try blocks decide
        /// what the user sees on an exception: the relief-table warning before the packed return is
        /// submitted, a plain error message during packing and the first submit, and a logged error
        /// message after an accepted first submit.
        /// </summary>
        private void gzsbDeclare_Click(object sender, EventArgs e)
        {
            // SSRQ_Time keys the saved-form lookups at 177 and 341. ZZ_XGMLX 20 means monthly and
            // 30 means quarterly. Any other value keeps the month string.
            string SSRQ_Time = OD_SB_Date.MonthString;
            // This monthly branch assigns the value SSRQ_Time already holds, so only the quarterly
            // test below changes it. For example, a quarterly company keys the saved-form lookups
            // with the season string instead of the month string, and the same company's saved
            // forms must have been stored under that season string to be found.
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
            {
                SSRQ_Time = OD_SB_Date.MonthString;
            }
            // The two tests are separate ifs, not an else-if chain, but ZZ_XGMLX cannot be both 20
            // and 30, so at most one of them assigns and the order between them does not matter.
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                SSRQ_Time = OD_SB_Date.SeasonString;
            }
            // The list of forms due is read from FxObjTemp before any try block is entered, so an
            // exception from the lookup below, such as one raised on a null list, is not caught
            // anywhere in this handler.
            List<FxSbqcxx> lstpubFxSbqcxx = FxObjTemp.pubFxSbqcxx;
            // This check stops the click if the local list already marks this return code as
            // filed. The user must reset the local status before a correction can be sent.
            FxSbqcxx psFxSbqcxx = lstpubFxSbqcxx.FirstOrDefault(o => o.YzpzzlDm == "BDA0610611");
            // Only an exact SbResult of 申报成功 blocks the correction; a missing entry for the code,
            // or any other result text, lets it through. If several entries share the code,
            // FirstOrDefault returns the earliest in list order and only that one is checked.
            if (psFxSbqcxx != null && psFxSbqcxx.SbResult == "申报成功")
            {
                // After the warning the handler falls out of both branches and ends. No template
                // is loaded, no request is built and nothing is sent to the server.
                MessageEx.ShowWarnMsg("请先重置本地申报状态！");
            }
            else
            {
                    // This outermost try covers the first query, the packing, Pd and the amount
                    // comparison. Its catch logs the exception and then shows the relief-table
                    // message instead of the exception text, so the user sees the same warning
                    // whatever failed in that span.
                    try
                    {

                        // One XmlDocument variable serves every template and reply in the handler.
                        // Each step either loads a template into it or replaces it with a new
                        // document, so after each step it holds only that step's document and
                        // earlier contents are gone.
                        XmlDocument xmlDoc = new XmlDocument();
                        string skssqq = OD_SB_Date.MonthString;
                        // For a ZZ_XGMLX other than 20 or 30, these bounds stay empty, and the
                        // placeholders at 72–73 are replaced with empty strings.
                        string skssqq1 = "";
                        // skssqq1 and skssqz1 are the period bounds reused by every request below:
                        // the query template, the fixed-quota rows and cwgzxxVO, the trial
                        // request, and both parts of the surcharge return. They are set once here
                        // and never changed afterwards.
                        string skssqz1 = "";
                        // A monthly company gets the month start and end. For example, with
                        // ZZ_XGMLX 20 the month bounds fill both placeholders of the query
                        // template and later the period fields of every follow-up request.
                        if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                        {
                            skssqq = OD_SB_Date.MonthString;
                            skssqq1 = OD_SB_Date.MonthStartString;
                            skssqz1 = OD_SB_Date.MonthEndString;
                        }
                        // A quarterly company gets the season bounds instead. Because this test
                        // follows the monthly one, a later match would win, though the two values
                        // exclude each other.
                        if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                        {
                            skssqq = OD_SB_Date.SeasonString;
                            skssqq1 = OD_SB_Date.SeasonStartString;
                            skssqz1 = OD_SB_Date.SeasonEndString;
                        }
                        // The template path is relative to the program folder. The placeholders
                        // are replaced as plain text, so the markers must appear in the file
                        // exactly as written.
                        xmlDoc.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\Gz.xml"));
                        // The template is parsed first and then serialised back to text, so it
                        // must already be well-formed XML with its placeholders in place. A
                        // template that does not parse throws into the outermost catch, and the
                        // user sees the relief-table message.
                        string strXml = xmlDoc.InnerXml.ToString();
                        // Each Replace swaps every occurrence of its marker. A marker absent from
                        // the template is left alone without error, so if a marker is renamed in
                        // the file, the request goes out without that value and nothing here
                        // reports it.
                        strXml = strXml.Replace("---sssqq---", skssqq1);
                        strXml = strXml.Replace("---sssqz---", skssqz1);
                        // BDA0610611 is the same form code that the local-list check looks for, so
                        // the query asks the server about the return this handler corrects, for
                        // the period bounds just substituted.
                        strXml = strXml.Replace("---yzpzzldm---", "BDA0610611");
                        // This query returns the first filing's identifiers and amount for the
                        // period. The correction cannot proceed without them.
                        FxResult fxResult = new FxSoap().RunSbNew(FxServiceID.SB_Sbuuidcx, strXml, GetYJN());
                        // A failed query reaches the last else of this block, which shows
                        // fxResult.Value as a warning and logs the whole result. No packing and no
                        // submit happen on that branch.
                        if (fxResult.Flag)
                        {
                            xmlDoc = new XmlDocument();
                            // Value is parsed as XML. Text that is not well-formed throws into the
                            // outermost catch, which logs it and shows the relief-table message.
                            xmlDoc.InnerXml = fxResult.Value.ToString();
                            // Nodes of server replies are found with XmlOpr, while nodes of
                            // templates and of the packed return are found with SBBW_XmlOpr; the
                            // handler keeps that split throughout. If the reply lacks nsrxxVO, the
                            // reads below cannot succeed and the handler ends in the outermost
                            // catch.
                            XmlNode taxml_head = XmlOpr.GetNodeByPath(xmlDoc, "taxML/nsrxxVO");
                            // The taxpayer fields of nsrxxVO are taken by child position, not by
                            // name, so this code depends on the server keeping this order. The
                            // seven values are sent again in cwgzxxVO (236–245 and 827–836), where
                            // they keep a different order (uuid before dabh).
                            string dabh = taxml_head.ChildNodes.Item(0).InnerText;
                            // XmlNodeList.Item returns null for an index past the end, so a reply
                            // with fewer than seven children makes the matching InnerText read
                            // throw. The handler then ends in the outermost catch with nothing
                            // submitted.
                            string uuid = taxml_head.ChildNodes.Item(1).InnerText;
                            string qx = taxml_head.ChildNodes.Item(2).InnerText;
                            string nslx = taxml_head.ChildNodes.Item(3).InnerText;
                            string PZXH = taxml_head.ChildNodes.Item(4).InnerText;
                            string zzjgdm = taxml_head.ChildNodes.Item(5).InnerText;
                            // nsrzt is the seventh of the seven values. All seven are kept as
                            // plain strings and reused unchanged in the fragment appended to the
                            // return and, on the fixed-quota paths, in cwgzxxVO.
                            string nsrzt = taxml_head.ChildNodes.Item(6).InnerText;

                            // GetElementsByTagName searches the whole reply at any depth, unlike
                            // the path lookups above, so ybtse is found wherever the server places
                            // it, as long as it has at least one child.
                            XmlNodeList taxml_ybtse = xmlDoc.GetElementsByTagName("ybtse");
                            // Only the first ybtse element and its first child are read. If the
                            // response has no ybtse element, the indexer returns null and the call
                            // throws, which lands in the catch at 1781.
                            string APPHYBTSE = taxml_ybtse[0].ChildNodes.Item(0).InnerText.ToString();
                            // The fragment is built from the first filing's identifiers, so the
                            // correction refers back to that filing.
                            string strxmlAdditional = PostNsrxxVO(dabh, uuid, qx, nslx, PZXH, zzjgdm, nsrzt);
                            // GetYJN() is evaluated again for the packer and for every service
                            // call, so each request uses whatever that method returns at the
                            // moment of the call rather than one stored value.
                            string bwdata = new SB_PackData_ZZNew().GetBwData(GetYJN());
                            // Pd reads the corrected amount out of the packed return, while
                            // APPHYBTSE at 90 holds the first filing's amount from the server.
                            // Both are strings until the comparison below.
                            string YBTSE = Pd(bwdata);
                            if (Convert.ToDouble(YBTSE) < Convert.ToDouble(APPHYBTSE))
                            {
                                // The warning prints both amounts as doubles, so a stored 100.00
                                // appears as 100. After it the handler ends with nothing submitted
                                // and nothing recorded.
                                MessageEx.ShowWarnMsg("您更正的应补退税额" + Convert.ToDouble(YBTSE) + "元必须大于等于您第一次申报成功的应补退税额" + Convert.ToDouble(APPHYBTSE) + "元！");
                            }
                            else
                            {
                                //增值税
                                try
                                {
                                    
                                    // The closing tag of the return is swapped for the fragment
                                    // built at 91, so that fragment has to end with its own
                                    // closing tag or the document sent at 105 will not parse. The
                                    // result is stored back into bwdata, so every later
                                    // resubmission of bwdata (130, 719, 1311) also carries the
                                    // fragment.
                                    bwdata = bwdata.Replace("</taxML>", strxmlAdditional);
                                    // This is the first submit. Its response decides, through
                                    // returnBz and bdjgbz, whether and how the return is
                                    // resubmitted with a flag.
                                    fxResult = new FxSoap().RunSbNew("SJJZ.SB.sbSubmit.GzZzsxgmnsr", bwdata, GetYJN());
                                    // A rejected first submit goes to the else at the end of this
                                    // block, which hands fxResult to the result dialog; nothing is
                                    // recorded or locked, and no resubmit is attempted.
                                    if (fxResult.Flag)
                                    {
                                        // Every exception thrown from here to 1755 is caught there,
                                        // logged and shown as an error. A failure after the first
                                        // submit has already gone through, such as a bad index or a
                                        // missing record, ends the click without recording the
                                        // filing.
                                        try
                                        {
                                            //申报成功
                                            xmlDoc = new XmlDocument();
                                            // fxResult.Value is treated as XML text here. If it
                                            // does not parse, the innermost catch logs it and
                                            // shows the error message, although the first submit
                                            // was already accepted.
                                            xmlDoc.InnerXml = fxResult.Value;
                                            // The three nodes are fetched together. Only returnBz
                                            // and bdjgbz are read later, and an absent node makes
                                            // the InnerText read throw into the silent catch.
                                            XmlNode returnBz = XmlOpr.GetNodeByPath(xmlDoc, "taxML/SBSaveReturnVO/returnBz");
                                            // bdjgbz is read only when returnBz is N. On the other
                                            // path its lookup result is never examined, so a reply
                                            // without that node does not matter there.
                                            XmlNode bdjgbz = XmlOpr.GetNodeByPath(xmlDoc, "taxML/SBZzsSaveReturnVO/bdjgbz");
                                            XmlNode pz_body = XmlOpr.GetNodeByPath(xmlDoc, "taxML/SBZzsSaveReturnVO/sBSbbdBdjgVO/bdjgmxGrid");
                                            StringBuilder bdbj = new StringBuilder();
                                            // returnBz decides the path. "N" leads to the
                                            // comparison checks below. Any other value goes to the
                                            // path at 1309, which resubmits straight away with the
                                            // flag set to "S".
                                            if (returnBz.InnerText == "N")
                                            {
                                                //是否需要比对
                                                if (bdjgbz.InnerText == "Y")
                                                {
                                                    //C005系统1020配置参数是否开启双定户申报：如果才开启；则采集双定户申报要素，并进行提交至信统。

                                                    #region  双定户自行申报表申报部分



                                                    FxResult fxResult1 = new FxResult() { Flag = false, Value = string.Empty };

                                                    // Each resubmission starts again from bwdata, the
                                                    // packed return plus the fragment from 104. The
                                                    // response document loaded at 112 is discarded here.
                                                    xmlDoc = new XmlDocument() { InnerXml = bwdata };
                                                    // sbbcTjqtxxVO here is the element inside the packed
                                                    // return, not in a template. If the packer leaves it
                                                    // out, the flag write below fails into the innermost
                                                    // catch after the first submit has already been
                                                    // accepted.
                                                    XmlNode sbzzsVO = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/sbbcTjqtxxVO");
                                                    // Child 8 of sbbcTjqtxxVO is the flag sent back with
                                                    // the second submit. It is set by position, so the
                                                    // template must keep that element at index 8. The
                                                    // dialog path at 721 writes the user's choice into
                                                    // the same slot.
                                                    sbzzsVO.ChildNodes.Item(8).InnerText = "S";
                                                    // The service name is the same one used at 105. Only
                                                    // the flag at child 8 differs between the two
                                                    // submits.
                                                    fxResult1 = new FxSoap().RunSbNew("SJJZ.SB.sbSubmit.GzZzsxgmnsr", xmlDoc.InnerXml, GetYJN());
                                                    // From this point the follow-up messages tell the
                                                    // user that the VAT correction succeeded. A failed
                                                    // surcharge query or trial instead shows the result
                                                    // dialog and returns without recording the filing.
                                                    if (fxResult1.Flag)
                                                    {
                                                        // Config C005_SBXTZS_1020 picks the follow-up. "Y"
                                                        // files the fixed-quota self-declaration (143–295).
                                                        // Any other value, including empty, files the
                                                        // surcharge return (302–693).
                                                        var b_1020 = new OD_SB_Config().GetValue(EnumOD_SB_Config.C005_SBXTZS_1020);
                                                        // The comparison is exact and case-sensitive, so a
                                                        // stored y, or Y with spaces around it, selects the
                                                        // surcharge path just as N or an empty value does.
                                                        if (b_1020 == "Y")
                                                        {
                                                            // ssxxm is written both into the fixed-quota head
                                                            // and into index 3 of cwgzxxVO, so the two parts of
                                                            // that request carry the same value taken once from
                                                            // the company profile.
                                                            string ssxxm = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.FxDjxh;
                                                            // The registration number is checked for both empty
                                                            // and null. When it is missing, the VAT success is
                                                            // still recorded and the period is locked at
                                                            // 287–295, but no follow-up return is sent.
                                                            if (ssxxm != "" && ssxxm != null)
                                                            {

                                                                // The fixed-quota request is built from the template
                                                                // file, not from a server response, so each field
                                                                // below is filled by its child position in that
                                                                // template.
                                                                xmlDoc.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\HXZGSB00838Request.xml"));
                                                                bool R_Shuang = false;
                                                                // B001_SBXX_S01 is read into b_1024, and only its
                                                                // exact value Y lets the fixed-quota form be filled
                                                                // and sent. Any other value, including empty, takes
                                                                // the base-data warning branch.
                                                                string b_1024 = new OD_SB_Config().GetValue(EnumOD_SB_Config.B001_SBXX_S01);
                                                                // Config B001_SBXX_S01 must also be "Y" before the
                                                                // fixed-quota form is filled. If it is not, the path
                                                                // at 274 tells the user that the base data is
                                                                // missing, and still records the VAT filing and
                                                                // locks the period.
                                                                if (b_1024 == "Y")
                                                                {
                                                                    // sbsbbcTjqtxxVO belongs to the fixed-quota template
                                                                    // and is not the sbbcTjqtxxVO element that carries
                                                                    // the resubmit flag in the packed return; the two
                                                                    // names differ only by a leading sb.
                                                                    XmlNode SBHead = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/sbsbbcTjqtxxVO");
                                                                    // Indices 0 and 4–7 are filled. Indices 1–3 keep
                                                                    // whatever the template holds.
                                                                    SBHead.ChildNodes.Item(0).InnerText = ssxxm;
                                                                    // Four company-profile values fill children 4 to 7
                                                                    // through ToString. If any of them is null, the call
                                                                    // throws into the innermost catch, and the VAT
                                                                    // correction, already accepted by the server, is
                                                                    // then not recorded or locked.
                                                                    SBHead.ChildNodes.Item(4).InnerText = PublicInfo.Sys_Comp.HYDMMX.ToString();
                                                                    SBHead.ChildNodes.Item(5).InnerText = PublicInfo.Sys_Comp.FxZcdzxzqhszDm.ToString();
                                                                    SBHead.ChildNodes.Item(6).InnerText = PublicInfo.Sys_Comp.FxJdxzDm.ToString();
                                                                    SBHead.ChildNodes.Item(7).InnerText = PublicInfo.Sys_Comp.FxZgswskfjDm.ToString();

                                                                   

                                                                    // The head of the fixed-quota form is reached by its
                                                                    // full path under dqdezxSbbdxxVO. Children 0 and 1
                                                                    // take the company's NSRSBH and NSRMC, and children
                                                                    // 2 to 5 take the period bounds, the fixed 11 and
                                                                    // the date.
                                                                    XmlNode Dqdesbbdhead = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/dqdezxSbbdxxVO/dqdezxsb/sbbhead");
                                                                    Dqdesbbdhead.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                                                                    Dqdesbbdhead.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                                                                    // skssqq_1 and skssqz_1 start empty, so a ZZ_XGMLX
                                                                    // other than 20 or 30 sends empty head bounds, just
                                                                    // as it leaves skssqq1 and skssqz1 empty.
                                                                    string skssqq_1 = "";
                                                                    string skssqz_1 = "";
                                                                    // The period bounds are computed again here with the
                                                                    // same rule as 58–68: 30 gives the quarter and 20
                                                                    // gives the month. For any other value, both stay
                                                                    // empty.
                                                                    if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                                                                    {
                                                                        skssqq_1 = OD_SB_Date.SeasonStartString;
                                                                        skssqz_1 = OD_SB_Date.SeasonEndString;
                                                                    }
                                                                    else if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                                                                    {
                                                                        skssqq_1 = OD_SB_Date.MonthStartString;
                                                                        skssqz_1 = OD_SB_Date.MonthEndString;
                                                                    }
                                                                    // Head bounds go to children 2 and 3 of the header,
                                                                    // while the grid rows and cwgzxxVO use skssqq1 and
                                                                    // skssqz1. Both pairs follow the same rule, so they
                                                                    // carry the same dates.
                                                                    Dqdesbbdhead.ChildNodes.Item(2).InnerText = skssqq_1;
                                                                    Dqdesbbdhead.ChildNodes.Item(3).InnerText = skssqz_1;
                                                                    // "11" and the current date fill head fields 4 and
                                                                    // 5. The same "11" and date pair is written to the
                                                                    // surcharge form at 347 and 348.
                                                                    Dqdesbbdhead.ChildNodes.Item(4).InnerText = "11";
                                                                    // The date is formatted as yyyy-MM-dd from the local
                                                                    // clock, so it reflects the machine's time at
                                                                    // submit, not the tax period.
                                                                    Dqdesbbdhead.ChildNodes.Item(5).InnerText = DateTime.Now.ToString("yyyy-MM-dd");

                                                                    // The saved fixed-quota form is looked up by
                                                                    // taxpayer, form type Sb132 and period string.
                                                                    // SSRQ_Time is the month string, or the quarter
                                                                    // string when ZZ_XGMLX is 30. When no saved form
                                                                    // exists, the grid keeps its template row, and the
                                                                    // request is still sent at 246.
                                                                    OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, Convert.ToInt32(AppTypeEnum.Sb132), SSRQ_Time);
                                                                    // A missing saved form leaves the grid exactly as
                                                                    // the template has it, including any values written
                                                                    // in its template row, and the request is sent with
                                                                    // that unchanged grid.
                                                                    if (model != null)
                                                                    {
                                                                        // The filter is plain text built by concatenation,
                                                                        // so model.BXH is inserted as it prints. The records
                                                                        // come back in the order the data layer returns
                                                                        // them, and that order becomes the row order in the
                                                                        // grid.
                                                                        List<OD_ZZ_XGM_DQDEZXSBB> modelList = BLLInstance.CreateOD_ZZ_XGM_DQDEZXSBB().GetModelList("BXH=" + model.BXH);
                                                                        // cnt drives both loops. For example, 3 records give
                                                                        // 1 clone and 2 written rows; 2 records give no
                                                                        // clone and 1 written row, which is the template row
                                                                        // itself.
                                                                        int cnt = modelList.Count;
                                                                        // The template grid holds one row, so cnt - 2 clones
                                                                        // give cnt - 1 rows, one for each index the fill
                                                                        // loop at 188 writes. For example, 5 records add 3
                                                                        // clones for 4 rows, and records 0–3 are written.
                                                                        // With 0 or 1 records, neither loop runs.
                                                                        for (int i = 0; i < cnt - 2; i++)
                                                                        {
                                                                            // The grid node is looked up again on every pass. It
                                                                            // is the same element each time, so each clone is
                                                                            // appended after the rows already there.
                                                                            XmlNode sbzzsbody = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/dqdezxSbbdxxVO/dqdezxsb/dqdezxsbGrid");
                                                                            // CloneNode(true) copies the whole row with its
                                                                            // children, so each new row has the same 25 child
                                                                            // fields as the template row.
                                                                            sbzzsbody.AppendChild(sbzzsbody.ChildNodes.Item(0).CloneNode(true));
                                                                        }
                                                                        // dqdezxfBody is that same grid after cloning; row i
                                                                        // of the grid receives record i of modelList.
                                                                        XmlNode dqdezxfBody = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/dqdezxSbbdxxVO/dqdezxsb/dqdezxsbGrid");
                                                                        // This loop writes records 0 to cnt - 2 into rows of
                                                                        // the same index, so the last record in modelList is
                                                                        // never written. It depends on the cloning at 182
                                                                        // leaving exactly cnt - 1 rows.
                                                                        for (int i = 0; i < cnt - 1; i++)
                                                                        {
                                                                            // ZSXM_DQDEZSSB starts empty, so an empty ZSXM sends
                                                                            // an empty child 0 for that row.
                                                                            string ZSXM_DQDEZSSB = "";
                                                                            // ZSXM is stored as a code followed by a space and a
                                                                            // label. Only the part before the first space is
                                                                            // sent. A value with no space is sent whole. The
                                                                            // ToString call runs before the null test, so a null
                                                                            // ZSXM throws before the comparison with null is
                                                                            // reached.
                                                                            if (modelList[i].ZSXM.ToString() != "" && modelList[i].ZSXM.ToString() != null)
                                                                            {
                                                                                // Split on a single space keeps empty pieces, so a
                                                                                // value that starts with a space yields an empty
                                                                                // first piece and child 0 is sent empty even though
                                                                                // ZSXM is not.
                                                                                string[] tes1 = modelList[i].ZSXM.ToString().Split(' ');
                                                                                ZSXM_DQDEZSSB = tes1[0].ToString();
                                                                            }
                                                                            // The row's children are positional: 0 and 1 are the
                                                                            // item codes, 2–10 the amounts, 11–12 the period
                                                                            // bounds, and the rest fixed blanks, zeros or the
                                                                            // spare BY fields. Moving a template element shifts
                                                                            // every value after it.
                                                                            dqdezxfBody.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = ZSXM_DQDEZSSB;
                                                                            // ZSPM follows the same cut into child 1: a stored
                                                                            // value made of a code, a space and a label sends
                                                                            // only the code.
                                                                            string ZSPM_DQDEZSSB = "";
                                                                            if (modelList[i].ZSPM.ToString() != "" && modelList[i].ZSPM.ToString() != null)
                                                                            {
                                                                                string[] tes1 = modelList[i].ZSPM.ToString().Split(' ');
                                                                                ZSPM_DQDEZSSB = tes1[0].ToString();
                                                                            }
                                                                            dqdezxfBody.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = ZSPM_DQDEZSSB;
                                                                            // Amounts go out in their own default ToString form,
                                                                            // not as "0.00". This differs from the surcharge
                                                                            // grid at 572, which fixes two decimals.
                                                                            dqdezxfBody.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = modelList[i].JSYJ.ToString();
                                                                            // HDJSYJ, SLZSL, BQYNSE and HDYNSE fill children 3
                                                                            // to 6 in that order, each printed by its own
                                                                            // ToString with no fixed number of decimals.
                                                                            dqdezxfBody.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = modelList[i].HDJSYJ.ToString();
                                                                            dqdezxfBody.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = modelList[i].SLZSL.ToString();
                                                                            dqdezxfBody.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = modelList[i].BQYNSE.ToString();
                                                                            dqdezxfBody.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = modelList[i].HDYNSE.ToString();
                                                                            // Child 7 is sent empty, and JMSE goes to child 8.
                                                                            // The grid built at 797–798 puts JMSE at child 7, so
                                                                            // the two grids follow different template layouts.
                                                                            dqdezxfBody.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = "";
                                                                            // JMSE, BQYJSE and BQYBTSE fill children 8, 9 and 10
                                                                            // in that order, after the empty child 7.
                                                                            dqdezxfBody.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = modelList[i].JMSE.ToString();
                                                                            dqdezxfBody.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = modelList[i].BQYJSE.ToString();
                                                                            dqdezxfBody.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = modelList[i].BQYBTSE.ToString();
                                                                            // Rows carry the period bounds from 61–62 or 67–68
                                                                            // (skssqq1/skssqz1), not the head values at 172–173.
                                                                            // Both come from the same rule.
                                                                            dqdezxfBody.ChildNodes.Item(i).ChildNodes.Item(11).InnerText = skssqq1;
                                                                            // Child 12 takes skssqz1, the end of the same period
                                                                            // whose start is in child 11, so every row carries
                                                                            // the full period.
                                                                            dqdezxfBody.ChildNodes.Item(i).ChildNodes.Item(12).InnerText = skssqz1;
                                                                            // Children 13 to 17 are cleared to empty strings on
                                                                            // every written row, so no values copied from the
                                                                            // template row survive there.
                                                                            dqdezxfBody.ChildNodes.Item(i).ChildNodes.Item(13).InnerText = "";
                                                                            dqdezxfBody.ChildNodes.Item(i).ChildNodes.Item(14).InnerText = "";
                                                                            dqdezxfBody.ChildNodes.Item(i).ChildNodes.Item(15).InnerText = "";
                                                                            dqdezxfBody.ChildNodes.Item(i).ChildNodes.Item(16).InnerText = "";
                                                                            dqdezxfBody.ChildNodes.Item(i).ChildNodes.Item(17).InnerText = "";
                                                                            // Children 18 and 19 are always sent as "0.00",
                                                                            // whatever the record holds.
                                                                            dqdezxfBody.ChildNodes.Item(i).ChildNodes.Item(18).InnerText = "0.00";
                                                                            dqdezxfBody.ChildNodes.Item(i).ChildNodes.Item(19).InnerText = "0.00";
                                                                            // BY1 goes to child 20 as printed, without the space
                                                                            // cut that ZSXM, ZSPM and BY2 receive.
                                                                            dqdezxfBody.ChildNodes.Item(i).ChildNodes.Item(20).InnerText = modelList[i].BY1.ToString();
                                                                            string JMXZMC_DQDEZSSB = "";
                                                                            if (modelList[i].BY2.ToString() != "" && modelList[i].BY2.ToString() != null)
                                                                            {
                                                                                // BY2 is cut at its first space like ZSXM. The part
                                                                                // before it goes to child 21.
                                                                                string[] tes2 = modelList[i].BY2.ToString().Split(' ');
                                                                                JMXZMC_DQDEZSSB = tes2[0].ToString();
                                                                            }
                                                                            dqdezxfBody.ChildNodes.Item(i).ChildNodes.Item(21).InnerText = JMXZMC_DQDEZSSB;//减免性质名称
                                                                            // BY3 and BY4 fill children 22 and 24 as printed,
                                                                            // with child 23 cleared between them.
                                                                            dqdezxfBody.ChildNodes.Item(i).ChildNodes.Item(22).InnerText = modelList[i].BY3.ToString();
                                                                            dqdezxfBody.ChildNodes.Item(i).ChildNodes.Item(23).InnerText = "";
                                                                            dqdezxfBody.ChildNodes.Item(i).ChildNodes.Item(24).InnerText = modelList[i].BY4.ToString();
                                                                        }
                                                                    }

                                                                    // cwgzxxVO repeats the identifiers from the first
                                                                    // query at 81–87. The uuid and file number tie this
                                                                    // form to the VAT return being corrected. Index 3
                                                                    // takes the registration number checked at 140.
                                                                    XmlNode cwgzxxVo = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/cwgzxxVO");
                                                                    cwgzxxVo.ChildNodes.Item(0).InnerText = uuid;
                                                                    cwgzxxVo.ChildNodes.Item(1).InnerText = dabh;
                                                                    cwgzxxVo.ChildNodes.Item(2).InnerText = qx;
                                                                    cwgzxxVo.ChildNodes.Item(3).InnerText = ssxxm;
                                                                    cwgzxxVo.ChildNodes.Item(4).InnerText = PZXH;
                                                                    cwgzxxVo.ChildNodes.Item(5).InnerText = zzjgdm;
                                                                    cwgzxxVo.ChildNodes.Item(6).InnerText = nsrzt;
                                                                    // Indices 7 and 8 carry skssqq1 and skssqz1, the
                                                                    // same bounds as the grid rows, so the request's tie
                                                                    // to the first filing covers the same period as its
                                                                    // rows.
                                                                    cwgzxxVo.ChildNodes.Item(7).InnerText = skssqq1;
                                                                    cwgzxxVo.ChildNodes.Item(8).InnerText = skssqz1;
                                                                    // A failure here does not undo the VAT filing. Both
                                                                    // outcomes record the filing, refresh the list and
                                                                    // lock the row. Only the message differs.
                                                                    FxResult fxResult_Dqdesbbd = new FxSoap().RunSbNew("SJJZ.SB.sbSubmit.GzDqdezxsbbc", xmlDoc.InnerXml, GetYJN());
                                                                    if (fxResult_Dqdesbbd.Flag == false)
                                                                    {
                                                                        // Value is shown as text after the warning. ToString
                                                                        // throws if the failed result has a null Value.
                                                                        MessageEx.ShowWarnMsg("增值税申报成功\r\n 双定户自行申报表申报失败!" + fxResult_Dqdesbbd.Value.ToString());
                                                                        // WriteSBGL stores the VAT filing as declared with
                                                                        // status "1" and the period from GetSQ. Every
                                                                        // success path after a resubmit calls it in the same
                                                                        // order: record, rebuild the list, refresh, then
                                                                        // lock.
                                                                        WriteSBGL("增值税", "1", GetSQ("增值税"));
                                                                        // A new welcome form is created only to rebuild the
                                                                        // list of forms due. The form itself is not shown.
                                                                        frmODWelcome frm = new frmODWelcome();
                                                                        // ConstructFxQingce is called on a form created only
                                                                        // for this call. Nothing here shows the form or
                                                                        // keeps a reference to it after the block.
                                                                        frm.ConstructFxQingce();
                                                                        // The list screen is refreshed only when
                                                                        // FxObjTemp.FrmQingce is open and implements
                                                                        // IFxRfsQingce. Otherwise, the refresh is skipped
                                                                        // without error.
                                                                        IFxRfsQingce iFxRfs = FxObjTemp.FrmQingce as IFxRfsQingce;
                                                                        if (iFxRfs != null)
                                                                            iFxRfs.RefreshQc();

                                                                        // Row "1" of the spread is locked for
                                                                        // OD_SB_Date.MonthString even when the period is
                                                                        // quarterly. This matches how the locked state is
                                                                        // looked up elsewhere with the same key.
                                                                        FpSOperater.DeclareLocked(fpSpread1, 1.ToString(), OD_SB_Date.MonthString);
                                                                    }
                                                                    else
                                                                    {
                                                                        // On success the message tells the user that the VAT
                                                                        // filing succeeded and to go to the tax payment
                                                                        // module to have the tax deducted; the record,
                                                                        // rebuild, refresh and lock steps follow.
                                                                        MessageEx.ShowOkMsg("增值税申报成功！(请进入申报管理--税费缴纳模块进行扣款)");
                                                                        WriteSBGL("增值税", "1", GetSQ("增值税"));
                                                                        frmODWelcome frm = new frmODWelcome();
                                                                        frm.ConstructFxQingce();
                                                                        IFxRfsQingce iFxRfs = FxObjTemp.FrmQingce as IFxRfsQingce;
                                                                        if (iFxRfs != null)
                                                                            iFxRfs.RefreshQc();

                                                                        FpSOperater.DeclareLocked(fpSpread1, 1.ToString(), OD_SB_Date.MonthString);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // This warning says the VAT filing succeeded, that
                                                                    // the fixed-quota self-declaration failed because
                                                                    // its base data was not found, and asks the user to
                                                                    // open and register it. The VAT filing is still
                                                                    // recorded and the row locked.
                                                                    MessageEx.ShowWarnMsg("增值税申报成功！\r\n双定户自行申报表申报失败，未获取到双定户自行申报表基础数据，请进行双定户自行申报开户和认定！");
                                                                    WriteSBGL("增值税", "1", GetSQ("增值税"));
                                                                    frmODWelcome frm = new frmODWelcome();
                                                                    frm.ConstructFxQingce();
                                                                    IFxRfsQingce iFxRfs = FxObjTemp.FrmQingce as IFxRfsQingce;
                                                                    if (iFxRfs != null)
                                                                        iFxRfs.RefreshQc();

                                                                    // Locking comes after recording and refreshing, so
                                                                    // an exception in an earlier step leaves the row
                                                                    // unlocked.
                                                                    FpSOperater.DeclareLocked(fpSpread1, 1.ToString(), OD_SB_Date.MonthString);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // The message says the filing succeeded and the
                                                                // registration number was not obtained. Both are
                                                                // true, since the VAT resubmit at 133 has already
                                                                // gone through.
                                                                MessageEx.ShowOkMsg("增值税申报成功！(请进入申报管理--税费缴纳模块进行扣款)登记序号获取失败！");
                                                                // This branch records the filing the same way as the
                                                                // fixed-quota outcomes, though no fixed-quota
                                                                // request was built or sent.
                                                                WriteSBGL("增值税", "1", GetSQ("增值税"));
                                                                frmODWelcome frm = new frmODWelcome();
                                                                frm.ConstructFxQingce();
                                                                IFxRfsQingce iFxRfs = FxObjTemp.FrmQingce as IFxRfsQingce;
                                                                if (iFxRfs != null)
                                                                    iFxRfs.RefreshQc();

                                                                FpSOperater.DeclareLocked(fpSpread1, 1.ToString(), OD_SB_Date.MonthString);
                                                            }
                                                        }
                                                        else
                                                        {


                                                            #region 地方教育附加自行申报  附加税费(收入)申报表

                                                            // The surcharge path reuses the template from 70
                                                            // with form code BDA0610678, which swaps in the
                                                            // surcharge form, to get that form's uuid and
                                                            // number. xmlDoc at this point is the document from
                                                            // 130, and Load replaces its content.
                                                            xmlDoc.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\Gz.xml"));
                                                            // The reloaded query template is serialised again
                                                            // and the same three markers are replaced. Only the
                                                            // form code differs from the first query of the
                                                            // handler.
                                                            strXml = xmlDoc.InnerXml.ToString();
                                                            strXml = strXml.Replace("---sssqq---", skssqq1);
                                                            strXml = strXml.Replace("---sssqz---", skssqz1);
                                                            // BDA0610678 replaces BDA0610611 here, so this query
                                                            // returns identifiers for the surcharge form rather
                                                            // than for the VAT return.
                                                            strXml = strXml.Replace("---yzpzzldm---", "BDA0610678");
                                                            // RunCxfjsf is used here instead of RunSbNew, so
                                                            // this query and the two surcharge calls below go
                                                            // through a separate entry of FxSoap.
                                                            FxResult fxResult3 = new FxSoap().RunCxfjsf(FxServiceID.SB_Sbuuidcx, strXml, GetYJN());
                                                            // A failed surcharge query ends in the result dialog
                                                            // and returns, after the VAT resubmit was already
                                                            // accepted.
                                                            if (fxResult3.Flag == true)
                                                            {
                                                                // A fresh document holds the reply, so the query
                                                                // template loaded just before is dropped.
                                                                xmlDoc = new XmlDocument();
                                                                xmlDoc.InnerXml = fxResult3.Value.ToString();
                                                                // nsrxxVO of this reply is read by position like
                                                                // that of the first query, so it needs at least
                                                                // seven children or a read throws into the innermost
                                                                // catch.
                                                                XmlNode taxml1 = XmlOpr.GetNodeByPath(xmlDoc, "taxML/nsrxxVO");

                                                                // The surcharge query answers with its own nsrxxVO
                                                                // order: PZXH first, then uuid. This differs from
                                                                // the VAT query at 81–87, so the positions cannot be
                                                                // shared between the two.
                                                                string PZXH1 = taxml1.ChildNodes.Item(0).InnerText;
                                                                string uuid1 = taxml1.ChildNodes.Item(1).InnerText;
                                                                string ZZJGDM1 = taxml1.ChildNodes.Item(2).InnerText;
                                                                string DJJG_DM1 = taxml1.ChildNodes.Item(3).InnerText;
                                                                string nsrzt1 = taxml1.ChildNodes.Item(4).InnerText;
                                                                string zclxDm1 = taxml1.ChildNodes.Item(5).InnerText;
                                                                // qx1 is the seventh value. All seven go into
                                                                // sbCwgzNsrxxVo later, in the same order except that
                                                                // uuid1 and PZXH1 swap places.
                                                                string qx1 = taxml1.ChildNodes.Item(6).InnerText;
                                                                #region 欠费试算
                                                                // Loading the trial template replaces the reply in
                                                                // xmlDoc. The seven values were copied out into
                                                                // strings above, so nothing more is needed from the
                                                                // reply.
                                                                xmlDoc.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\HXZGSB10025Request.xml"));
                                                                // The trial template has its own markers, such as
                                                                // ---skssqq--- rather than ---sssqq--- of the query
                                                                // template. Each Replace acts only on markers
                                                                // present in this file.
                                                                string strXmlQfss = xmlDoc.InnerXml.ToString();

                                                                // FxDjxh is used here without a check.
                                                                // string.Replace with a null replacement removes the
                                                                // marker, so a null FxDjxh sends an empty value
                                                                // instead of throwing.
                                                                strXmlQfss = strXmlQfss.Replace("---djxh---", Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.FxDjxh);
                                                                // The trial request carries the same period bounds
                                                                // as every other request built in this handler.
                                                                strXmlQfss = strXmlQfss.Replace("---skssqq---", skssqq1);
                                                                strXmlQfss = strXmlQfss.Replace("---skssqz---", skssqz1);
                                                                // zclxDm1, the sixth field of the surcharge query
                                                                // response, fills the form-code placeholder of this
                                                                // request.
                                                                strXmlQfss = strXmlQfss.Replace("---yzpzzlDm---", zclxDm1);
                                                                // PZXH1 and uuid1 from the surcharge query fill the
                                                                // ---pzxh--- and ---sbuuid--- markers, tying the
                                                                // trial to the surcharge form just queried.
                                                                strXmlQfss = strXmlQfss.Replace("---pzxh---", PZXH1);
                                                                strXmlQfss = strXmlQfss.Replace("---sbuuid---", uuid1);
                                                                // Only the first six characters of the region code
                                                                // are sent, so the code must be at least six
                                                                // characters long or Substring throws. For example,
                                                                // a nine-digit code keeps its first six digits.
                                                                strXmlQfss = strXmlQfss.Replace("---xzqhszDm---", Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_scjydzxzqhszDm.ToString().Substring(0, 6));
                                                                // The trial result is used only for its Flag. Its
                                                                // Value is passed on only when it fails.
                                                                FxResult fxResultFjsfQfxx = new FxSoap().RunCxfjsf("SJJZ.SB.FJSSBCWGZCSHQCS.Commom", strXmlQfss, GetYJN());
                                                                #endregion


                                                                // Only Flag of the trial is examined. On success
                                                                // nothing from its Value is copied into the
                                                                // surcharge return.
                                                                if (fxResultFjsfQfxx.Flag)
                                                                {
                                                                // The surcharge return is built from a separate
                                                                // template that replaces the document loaded at 324.
                                                                xmlDoc.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\HXZGSB10024Request.xml"));
                                                                // The saved surcharge form is found by taxpayer,
                                                                // form type Sb119 and period. A period with no
                                                                // saved form records the VAT filing and stops.
                                                                OD_BB_BSY modelFj = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, Convert.ToInt32(AppTypeEnum.Sb119), SSRQ_Time);
                                                                // The return after the helper call also skips the
                                                                // rest of the handler, so the surcharge template
                                                                // just loaded is never sent.
                                                                if (modelFj == null)
                                                                {
                                                                    RecordVatFilingWithoutSurcharge();
                                                                    // Returning here leaves the try blocks normally, so
                                                                    // none of the catch messages appear after the
                                                                    // helper's warning.
                                                                    return;
                                                                }
                                                                // Both lists are indexed at [0] below, so each needs
                                                                // at least one row. An empty list throws.
                                                                List<OD_ZZ_Com_Fjsfb_1> modelList_Fjsfb_1 = BLLInstance.CreateOD_ZZ_Com_Fjsfb_1().GetModelList("BXH=" + modelFj.BXH);
                                                                // Both detail lists are filtered by the same BXH of
                                                                // the saved form. The first list supplies the
                                                                // taxpayer block and the signer fields; the second
                                                                // supplies the grid rows and the relief flag.
                                                                List<OD_ZZ_Com_Fjsfb_2> modelList_Fjsfb_2 = BLLInstance.CreateOD_ZZ_Com_Fjsfb_2().GetModelList("BXH=" + modelFj.BXH);


                                                                // fjsnsrxxForm is the taxpayer block of the
                                                                // surcharge template. Its children are written by
                                                                // position, so the element order in the template
                                                                // must match the indices used here.
                                                                XmlNode taxml5 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjssbbw/fjssbb/fjsnsrxxForm");
                                                                taxml5.ChildNodes.Item(0).InnerText = "11";
                                                                // The date is today's local date in yyyy-MM-dd, so a
                                                                // return sent just after midnight carries the new
                                                                // day, not the last day of the period.
                                                                taxml5.ChildNodes.Item(1).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                                                                // NSRSBH and NSRMC are printed through ToString, so
                                                                // if either is null the call throws into the
                                                                // innermost catch before the surcharge return is
                                                                // sent.
                                                                taxml5.ChildNodes.Item(2).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                                                                taxml5.ChildNodes.Item(3).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                                                                // Children 4 and 5 carry skssqq1 and skssqz1, so for
                                                                // a ZZ_XGMLX other than 20 or 30 both go out empty.
                                                                taxml5.ChildNodes.Item(4).InnerText = skssqq1;
                                                                taxml5.ChildNodes.Item(5).InnerText = skssqz1;
                                                                // DJLB "0" is sent as "2". Any other value,
                                                                // including empty, is sent as "1".
                                                                if (modelList_Fjsfb_1[0].DJLB.ToString() == "0")
                                                                {
                                                                    // For example, a stored DJLB of 0 writes 2 to child
                                                                    // 6, while 1, 9 or an empty value all write 1.
                                                                    taxml5.ChildNodes.Item(6).InnerText = "2";
                                                                }
                                                                else {
                                                                    taxml5.ChildNodes.Item(6).InnerText = "1";
                                                                }
                                                                // DJZCLXDM is stored as "text code" with a space
                                                                // between them. The second part is sent. A value
                                                                // without a space throws on tes4[1].
                                                                if (modelList_Fjsfb_1[0].DJZCLXDM.ToString() != "" && modelList_Fjsfb_1[0].DJZCLXDM.ToString() != null)
                                                                {
                                                                    // Only the second piece is sent, so a stored value a
                                                                    // b c sends b, and the pieces after it are ignored.
                                                                    string[] tes4 = modelList_Fjsfb_1[0].DJZCLXDM.ToString().Split(' ');
                                                                    taxml5.ChildNodes.Item(7).InnerText = tes4[1].ToString();
                                                                }
                                                                // The identity-document name stored with the form is
                                                                // mapped to its numeric code. An empty or unknown
                                                                // name is sent as an empty string. Every check runs,
                                                                // and the last match would win, but the names are
                                                                // distinct, so at most one matches. Both "居民身份证" and
                                                                // "身份证" map to 201.
                                                                string strSFZJLXDM = "";
                                                                #region 证件类型范围  

                                                                // Each test uses string.Equals, an exact ordinal
                                                                // match. A name with a trailing space, or with
                                                                // half-width brackets where the list uses full-width
                                                                // ones, matches nothing, and child 8 goes out empty.
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals(""))
                                                                {
                                                                    strSFZJLXDM = "";
                                                                }
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("单位"))
                                                                {
                                                                    strSFZJLXDM = "100";
                                                                }
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("组织机构代码证"))
                                                                {
                                                                    strSFZJLXDM = "101";
                                                                }
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("营业执照"))
                                                                {
                                                                    strSFZJLXDM = "102";
                                                                }
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("税务登记证"))
                                                                {
                                                                    strSFZJLXDM = "103";
                                                                }
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("其他单位证件"))
                                                                {
                                                                    strSFZJLXDM = "199";
                                                                }

                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("个人"))
                                                                {
                                                                    strSFZJLXDM = "200";
                                                                }
                                                                // Two names reach 201 through one test joined with
                                                                // ||. Every other code in this list has exactly one
                                                                // name.
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("居民身份证") || modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("身份证"))
                                                                {
                                                                    strSFZJLXDM = "201";
                                                                }
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("军官证"))
                                                                {
                                                                    strSFZJLXDM = "202";
                                                                }
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("武警警官证"))
                                                                {
                                                                    strSFZJLXDM = "203";
                                                                }
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("士兵证"))
                                                                {
                                                                    strSFZJLXDM = "204";
                                                                }
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("军队离退休干部证"))
                                                                {
                                                                    strSFZJLXDM = "205";
                                                                }

                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("残疾人证"))
                                                                {
                                                                    strSFZJLXDM = "206";
                                                                }
                                                                // The full-width brackets in this name must match
                                                                // the stored text exactly; the same holds for the
                                                                // bracketed 使（领事）馆证 name further down.
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("残疾军人证（1-8级）"))
                                                                {
                                                                    strSFZJLXDM = "207";
                                                                }
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("外国护照"))
                                                                {
                                                                    strSFZJLXDM = "208";
                                                                }
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("港澳居民来往内地通行证"))
                                                                {
                                                                    strSFZJLXDM = "210";
                                                                }

                                                                // The tests do not stop at a match. Every remaining
                                                                // test still calls ToString and Equals, so the field
                                                                // is printed once for each test in the list.
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("中华人民共和国往来港澳通行证"))
                                                                {
                                                                    strSFZJLXDM = "212";
                                                                }
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("台湾居民来往大陆通行证"))
                                                                {
                                                                    strSFZJLXDM = "213";
                                                                }
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("大陆居民往来台湾通行证"))
                                                                {
                                                                    strSFZJLXDM = "214";
                                                                }
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("外国人居留证"))
                                                                {
                                                                    strSFZJLXDM = "215";
                                                                }
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("外交官证"))
                                                                {
                                                                    strSFZJLXDM = "216";
                                                                }
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("使（领事）馆证"))
                                                                {
                                                                    strSFZJLXDM = "217";
                                                                }
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("海员证"))
                                                                {
                                                                    strSFZJLXDM = "218";
                                                                }
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("香港永久性居民身份证"))
                                                                {
                                                                    strSFZJLXDM = "219";
                                                                }
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("台湾身份证"))
                                                                {
                                                                    strSFZJLXDM = "220";
                                                                }
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("澳门特别行政区永久性居民身份证"))
                                                                {
                                                                    strSFZJLXDM = "221";
                                                                }
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("外国人身份证件"))
                                                                {
                                                                    strSFZJLXDM = "222";
                                                                }
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("就业失业登记证"))
                                                                {
                                                                    strSFZJLXDM = "224";
                                                                }
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("退休证"))
                                                                {
                                                                    strSFZJLXDM = "225";
                                                                }
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("离休证"))
                                                                {
                                                                    strSFZJLXDM = "226";
                                                                }
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("中国护照"))
                                                                {
                                                                    strSFZJLXDM = "227";
                                                                }
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("城镇退役士兵自谋职业证"))
                                                                {
                                                                    strSFZJLXDM = "228";
                                                                }
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("随军家属身份证明"))
                                                                {
                                                                    strSFZJLXDM = "229";
                                                                }
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("中国人民解放军军官转业证书"))
                                                                {
                                                                    strSFZJLXDM = "230";
                                                                }
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("中国人民解放军义务兵退出现役证"))
                                                                {
                                                                    strSFZJLXDM = "231";
                                                                }
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("中国人民解放军士官退出现役证"))
                                                                {
                                                                    strSFZJLXDM = "232";
                                                                }
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("外国人永久居留证"))
                                                                {
                                                                    strSFZJLXDM = "233";
                                                                }
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("就业创业证"))
                                                                {
                                                                    strSFZJLXDM = "234";
                                                                }
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("香港特别行政区护照"))
                                                                {
                                                                    strSFZJLXDM = "235";
                                                                }
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("澳门特别行政区护照"))
                                                                {
                                                                    strSFZJLXDM = "236";
                                                                }
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("医学出生证明"))
                                                                {
                                                                    strSFZJLXDM = "291";
                                                                }
                                                                if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("其他个人证件"))
                                                                {
                                                                    strSFZJLXDM = "299";
                                                                }
                                                                #endregion
                                                                // The mapped identity code, number, industry and
                                                                // contact are written to children 8–11 of the
                                                                // taxpayer block.
                                                                taxml5.ChildNodes.Item(8).InnerText = strSFZJLXDM;
                                                                // SFZJHM is sent as printed, with no check of its
                                                                // format or length.
                                                                taxml5.ChildNodes.Item(9).InnerText = modelList_Fjsfb_1[0].SFZJHM.ToString();
                                                                // An empty SSHYDM leaves child 10 as the template
                                                                // holds it.
                                                                if (modelList_Fjsfb_1[0].SSHYDM.ToString() != "" && modelList_Fjsfb_1[0].SSHYDM.ToString() != null)
                                                                {
                                                                    // SSHYDM uses the same "text code" layout as
                                                                    // DJZCLXDM, and the second part is sent. A missing
                                                                    // space throws on tes9[1].
                                                                    string[] tes9 = modelList_Fjsfb_1[0].SSHYDM.ToString().Split(' ');
                                                                    taxml5.ChildNodes.Item(10).InnerText = tes9[1].ToString();
                                                                }
                                                                // LXFS fills child 11 as printed, from the first
                                                                // record of the first list.
                                                                taxml5.ChildNodes.Item(11).InnerText = modelList_Fjsfb_1[0].LXFS.ToString();
                                                                // Only the first detail row's BY1 decides the flag.
                                                                // "0" gives "Y" and any other non-empty value gives
                                                                // "N". When BY1 is empty, child 12 keeps the
                                                                // template value. The same BY1 drives child 23 of
                                                                // every row at 608.
                                                                if (modelList_Fjsfb_2[0].BY1.ToString() != "" && modelList_Fjsfb_2[0].BY1.ToString() != null)
                                                                {
                                                                    if (modelList_Fjsfb_2[0].BY1.ToString() == "0")
                                                                    {
                                                                        // Y here pairs with Y in child 23 of every written
                                                                        // row, since both are set from BY1 of the same first
                                                                        // detail record.
                                                                        taxml5.ChildNodes.Item(12).InnerText = "Y";
                                                                    }
                                                                    else {
                                                                        taxml5.ChildNodes.Item(12).InnerText = "N";
                                                                    }
                                                                }

                                                                // Cloning copies the first row of sbxxGrid, so any
                                                                // values in that template row appear in every clone
                                                                // until the fill loop overwrites them.
                                                                XmlNode taxml2 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjssbbw/fjssbb/sbxxGrid");
                                                                // With no detail rows, the grid keeps its one
                                                                // template row and is sent unfilled.
                                                                if (modelList_Fjsfb_2.Count > 0)
                                                                {
                                                                    // The loop starts at 1 and stops before Count - 1,
                                                                    // so it adds Count - 2 clones to the template row,
                                                                    // giving Count - 1 rows. For example, 4 records add
                                                                    // 2 clones for 3 rows.
                                                                    for (int i = 1; i < modelList_Fjsfb_2.Count - 1; i++)
                                                                    {
                                                                        // XmlNode.Clone is a deep copy, the same as
                                                                        // CloneNode(true), so each new row has all 24 child
                                                                        // fields.
                                                                        taxml2.AppendChild(taxml2.ChildNodes.Item(0).Clone());
                                                                    }
                                                                    // Records 0 to Count - 2 are written, and the last
                                                                    // record is not sent. This matches the Count - 1
                                                                    // rows built above.
                                                                    for (int i = 0; i < modelList_Fjsfb_2.Count - 1; i++)
                                                                    {
                                                                        // Child 0 is a 1-based row number: the first row
                                                                        // gets "1".
                                                                        taxml2.ChildNodes[i].ChildNodes.Item(0).InnerText = Convert.ToString(i + 1);
                                                                        // The first five characters of SFZLX are sent as the
                                                                        // item code, and the full string as the name. SFZLX
                                                                        // must be at least five characters long or Substring
                                                                        // throws.
                                                                        taxml2.ChildNodes[i].ChildNodes.Item(1).InnerText = modelList_Fjsfb_2[i].SFZLX.ToString().Substring(0, 5);  //征收品目代码
                                                                        // Child 2 takes the whole SFZLX text, while child 1
                                                                        // takes its first five characters. For example,
                                                                        // ABCDE name sends ABCDE to child 1 and ABCDE name
                                                                        // to child 2.
                                                                        taxml2.ChildNodes[i].ChildNodes.Item(2).InnerText = modelList_Fjsfb_2[i].SFZLX.ToString(); //费（税）种（收入）品目名称

                                                                        // YBZZS and the amounts after it are nullable. Value
                                                                        // throws when one is null, and "0.00" writes two
                                                                        // decimals, so 12.5 becomes "12.50".
                                                                        taxml2.ChildNodes[i].ChildNodes.Item(3).InnerText = modelList_Fjsfb_2[i].YBZZS.Value.ToString("0.00");
                                                                        // The "0.00" format rounds to two places, so a
                                                                        // stored 3.456 is sent as 3.46 and 7 as 7.00.
                                                                        taxml2.ChildNodes[i].ChildNodes.Item(4).InnerText = modelList_Fjsfb_2[i].MDSE.Value.ToString("0.00");
                                                                        taxml2.ChildNodes[i].ChildNodes.Item(5).InnerText = modelList_Fjsfb_2[i].XFSE.Value.ToString("0.00");
                                                                        taxml2.ChildNodes[i].ChildNodes.Item(6).InnerText = modelList_Fjsfb_2[i].YYSE.Value.ToString("0.00");
                                                                        taxml2.ChildNodes[i].ChildNodes.Item(7).InnerText = modelList_Fjsfb_2[i].HJ.Value.ToString("0.00");
                                                                        // The rate is stored as a fraction and sent as a
                                                                        // percentage by multiplying by 100. For example, 0.5
                                                                        // is sent as "50". The double is printed with
                                                                        // default formatting, not "0.00".
                                                                        taxml2.ChildNodes[i].ChildNodes.Item(8).InnerText = (double.Parse(modelList_Fjsfb_2[i].SLHZSL.Value.ToString()) * 100).ToString();
                                                                        // BQYNSE sits after the rate and is written with two
                                                                        // decimals like the amounts before it.
                                                                        taxml2.ChildNodes[i].ChildNodes.Item(9).InnerText = modelList_Fjsfb_2[i].BQYNSE.Value.ToString("0.00");
                                                                        // Children 10 and 11 both receive JMXZDM.
                                                                        taxml2.ChildNodes[i].ChildNodes.Item(10).InnerText = modelList_Fjsfb_2[i].JMXZDM.ToString();
                                                                        taxml2.ChildNodes[i].ChildNodes.Item(11).InnerText = modelList_Fjsfb_2[i].JMXZDM.ToString();
                                                                        // JME, BQYJSE and BQYBTSE fill children 12 to 14,
                                                                        // each with two fixed decimals.
                                                                        taxml2.ChildNodes[i].ChildNodes.Item(12).InnerText = modelList_Fjsfb_2[i].JME.Value.ToString("0.00");
                                                                        taxml2.ChildNodes[i].ChildNodes.Item(13).InnerText = modelList_Fjsfb_2[i].BQYJSE.Value.ToString("0.00");
                                                                        taxml2.ChildNodes[i].ChildNodes.Item(14).InnerText = modelList_Fjsfb_2[i].BQYBTSE.Value.ToString("0.00");
                                                                        // Children 15 to 18 are emptied on every written
                                                                        // row.
                                                                        taxml2.ChildNodes[i].ChildNodes.Item(15).InnerText = "";
                                                                        taxml2.ChildNodes[i].ChildNodes.Item(16).InnerText = "";
                                                                        taxml2.ChildNodes[i].ChildNodes.Item(17).InnerText = "";
                                                                        taxml2.ChildNodes[i].ChildNodes.Item(18).InnerText = "";
                                                                        // The first two characters of SFZMC pick the fee
                                                                        // type. SFZMC must be at least two characters long.
                                                                        // A row whose name starts with none of the three
                                                                        // prefixes leaves children 19, 20 and 22 as the
                                                                        // template or clone holds them.
                                                                        string sszfmc = modelList_Fjsfb_2[i].SFZMC.ToString().Substring(0, 2);
                                                                        if (sszfmc == "城维")
                                                                        {
                                                                            // Each of the three fee types gets its own fixed
                                                                            // code in child 19 and another in child 22, sent
                                                                            // exactly as written here.
                                                                            taxml2.ChildNodes[i].ChildNodes.Item(19).InnerText = "0007049901";
                                                                            // The relief amount comes from a different spare
                                                                            // field for each fee type: BY2, BY3 or BY4.
                                                                            taxml2.ChildNodes[i].ChildNodes.Item(20).InnerText = modelList_Fjsfb_2[i].BY2.ToString();
                                                                            taxml2.ChildNodes[i].ChildNodes.Item(22).InnerText = "SXA031900988";
                                                                        }
                                                                        else if (sszfmc == "教育")
                                                                        {
                                                                            // A name starting with 教育 takes the second pair of
                                                                            // fixed codes and its relief amount from BY3.
                                                                            taxml2.ChildNodes[i].ChildNodes.Item(19).InnerText = "0061049901";
                                                                            taxml2.ChildNodes[i].ChildNodes.Item(20).InnerText = modelList_Fjsfb_2[i].BY3.ToString();
                                                                            taxml2.ChildNodes[i].ChildNodes.Item(22).InnerText = "SXA031900993";
                                                                        }
                                                                        else if (sszfmc == "地方")
                                                                        {
                                                                            // A name starting with 地方 takes the third pair of
                                                                            // fixed codes and its relief amount from BY4.
                                                                            taxml2.ChildNodes[i].ChildNodes.Item(19).InnerText = "0099049901";
                                                                            taxml2.ChildNodes[i].ChildNodes.Item(20).InnerText = modelList_Fjsfb_2[i].BY4.ToString();
                                                                            taxml2.ChildNodes[i].ChildNodes.Item(22).InnerText = "SXA031900994";
                                                                        }
                                                                        // BY5 fills child 21 for every row and is
                                                                        // overwritten with "0" when the flag below is "N".
                                                                        taxml2.ChildNodes[i].ChildNodes.Item(21).InnerText = modelList_Fjsfb_2[i].BY5.ToString();
                                                                        // BY1 is read from row 0, not row i, so one setting
                                                                        // applies to all rows. For "N", the relief fields
                                                                        // written above are cleared: 20 and 21 become "0",
                                                                        // and 19 and 22 become empty.
                                                                        if (modelList_Fjsfb_2[0].BY1.ToString() != "" && modelList_Fjsfb_2[0].BY1.ToString() != null)
                                                                        {
                                                                            // This test repeats the one made for the taxpayer
                                                                            // block, so the block's child 12 and each row's
                                                                            // child 23 carry the same Y or N.
                                                                            if (modelList_Fjsfb_2[0].BY1.ToString() == "0")
                                                                            {
                                                                                taxml2.ChildNodes[i].ChildNodes.Item(23).InnerText = "Y";
                                                                            }
                                                                            else {
                                                                                taxml2.ChildNodes[i].ChildNodes.Item(23).InnerText = "N";
                                                                                // With N, the fee-specific values written just above
                                                                                // are overwritten. The order matters: if this test
                                                                                // ran before the fee branch, the branch would put
                                                                                // its values back.
                                                                                taxml2.ChildNodes[i].ChildNodes.Item(20).InnerText = "0";
                                                                                taxml2.ChildNodes[i].ChildNodes.Item(21).InnerText = "0";
                                                                                taxml2.ChildNodes[i].ChildNodes.Item(19).InnerText = "";
                                                                                taxml2.ChildNodes[i].ChildNodes.Item(22).InnerText = "";
                                                                            }
                                                                        }

                                                                        
                                                                    }
                                                                }

                                                                // The signature and agent identity come from the
                                                                // saved form. The other three signer fields are
                                                                // fixed strings and today's date.
                                                                XmlNode taxml7 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjssbbw/fjssbb/fjsslxxForm");
                                                                // NSRQZ and DLRSFZH come from the first record of
                                                                // the first list and are sent as printed.
                                                                taxml7.ChildNodes.Item(0).InnerText = modelList_Fjsfb_1[0].NSRQZ.ToString();
                                                                taxml7.ChildNodes.Item(1).InnerText = modelList_Fjsfb_1[0].DLRSFZH.ToString();
                                                                // Children 2 and 4 are fixed literals and are the
                                                                // same on every surcharge path in this handler.
                                                                taxml7.ChildNodes.Item(2).InnerText = "22300gdfwt0";
                                                                // Child 3 is today's date in the same yyyy-MM-dd
                                                                // form as the taxpayer block.
                                                                taxml7.ChildNodes.Item(3).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                                                                taxml7.ChildNodes.Item(4).InnerText = "22300000000";

                                                                XmlNode taxml6 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/sbsbbcTjqtxxVO");
                                                                string ssxxm_1 = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.FxDjxh;
                                                                
                                                                // The same registration number fills index 0 here.
                                                                // Index 5 gets the full region code, while 333 sends
                                                                // only its first six characters.
                                                                taxml6.ChildNodes.Item(0).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.FxDjxh;
                                                                // Children 1 to 4 of this block keep their template
                                                                // values; only children 0 and 5 are written.
                                                                taxml6.ChildNodes.Item(5).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_scjydzxzqhszDm.ToString();

                                                                // sbCwgzNsrxxVo repeats the seven values from the
                                                                // surcharge query at 316–322, plus the period
                                                                // bounds. Index 9 is sent empty.
                                                                XmlNode taxml8 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/sbCwgzNsrxxVo");
                                                                taxml8.ChildNodes.Item(0).InnerText = uuid1;
                                                                taxml8.ChildNodes.Item(1).InnerText = PZXH1;
                                                                taxml8.ChildNodes.Item(2).InnerText = ZZJGDM1;
                                                                taxml8.ChildNodes.Item(3).InnerText = DJJG_DM1;
                                                                taxml8.ChildNodes.Item(4).InnerText = nsrzt1;
                                                                taxml8.ChildNodes.Item(5).InnerText = zclxDm1;
                                                                taxml8.ChildNodes.Item(6).InnerText = qx1;
                                                                taxml8.ChildNodes.Item(7).InnerText = skssqq1;
                                                                taxml8.ChildNodes.Item(8).InnerText = skssqz1;
                                                                // Index 9 is cleared, so any template value there is
                                                                // not sent.
                                                                taxml8.ChildNodes.Item(9).InnerText = "";
                                                                // A surcharge failure still records the VAT filing
                                                                // and locks the period. Only the message differs.
                                                                FxResult fxResultFjss = new FxSoap().RunCxfjsf("SJJZ.SB.BCFJSSBBCWGZ.Commom", xmlDoc.InnerXml, GetYJN());
                                                                if (fxResultFjss.Flag == false)
                                                                {
                                                                    // The warning says the VAT filing succeeded and the
                                                                    // surcharge return failed, followed by the server's
                                                                    // Value.
                                                                    MessageEx.ShowWarnMsg("增值税申报成功\r\n 附加税费申报失败!" + fxResultFjss.Value.ToString());
                                                                    WriteSBGL("增值税", "1", GetSQ("增值税"));
                                                                    frmODWelcome frm = new frmODWelcome();
                                                                    frm.ConstructFxQingce();
                                                                    IFxRfsQingce iFxRfs = FxObjTemp.FrmQingce as IFxRfsQingce;
                                                                    if (iFxRfs != null)
                                                                        iFxRfs.RefreshQc();

                                                                    FpSOperater.DeclareLocked(fpSpread1, 1.ToString(), OD_SB_Date.MonthString);
                                                                }
                                                                else
                                                                {
                                                                    // The full success message appears only when both
                                                                    // the VAT resubmit and the surcharge return are
                                                                    // accepted.
                                                                    MessageEx.ShowOkMsg("申报成功！(请进入申报管理--税费缴纳模块进行扣款)");
                                                                    // The success branch calls WriteSBGL with the same
                                                                    // arguments as every other recording path: the tax
                                                                    // name 增值税, status 1 and the period from GetSQ.
                                                                    WriteSBGL("增值税", "1", GetSQ("增值税"));
                                                                    frmODWelcome frm = new frmODWelcome();
                                                                    frm.ConstructFxQingce();
                                                                    IFxRfsQingce iFxRfs = FxObjTemp.FrmQingce as IFxRfsQingce;
                                                                    if (iFxRfs != null)
                                                                        iFxRfs.RefreshQc();

                                                                    FpSOperater.DeclareLocked(fpSpread1, 1.ToString(), OD_SB_Date.MonthString);
                                                                }
                                                                }
                                                                else
                                                                {
                                                                    // If the trial fails, the server result is shown in
                                                                    // the result dialog, and the method returns before
                                                                    // WriteSBGL, so the period is not marked declared
                                                                    // even though the VAT correction went through.
                                                                    frmOD_SB_DeclareRst frm = new frmOD_SB_DeclareRst();
                                                                    // The dialog receives the trial's own result, so the
                                                                    // user sees the server's answer to the trial rather
                                                                    // than to the query.
                                                                    frm.FxResult = fxResultFjsfQfxx;
                                                                    // ShowDialog blocks until the user closes the result
                                                                    // form, and the handler returns right after.
                                                                    frm.ShowDialog();
                                                                    return;
                                                                }



                                                            }
                                                            else
                                                            {
                                                                // When the surcharge query fails, its result is
                                                                // shown and the method returns, leaving the period
                                                                // unmarked.
                                                                frmOD_SB_DeclareRst frm = new frmOD_SB_DeclareRst();
                                                                frm.FxResult = fxResult3;
                                                                // The handler returns as soon as the result form is
                                                                // closed, with nothing recorded on this path.
                                                                frm.ShowDialog();
                                                                return;
                                                            }

                                                            #endregion
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // If the resubmit at 133 fails, the dialog shows
                                                        // fxResult1, the resubmit's own result.
                                                        frmOD_SB_DeclareRst frm = new frmOD_SB_DeclareRst();
                                                        // fxResult1 here is the rejected resubmit with flag
                                                        // S; the first submit before it had been accepted.
                                                        frm.FxResult = fxResult1;
                                                        frm.ShowDialog();
                                                        return;
                                                    }
                                                    #endregion
                                                    
                                                }
                                                else
                                                {
                                                    // xmlDoc still holds the first submit's response
                                                    // from 112, which is handed to the comparison dialog
                                                    // for display.
                                                    frmOD_SB_BdMx frm = new frmOD_SB_BdMx();
                                                    frm.XmlStr = xmlDoc.InnerXml;
                                                    // TopMost keeps the comparison dialog above other
                                                    // windows while it is open.
                                                    frm.TopMost = true;
                                                    // ShowDialog blocks until the user closes the
                                                    // dialog, and zzl and BDBJ are read only after that.
                                                    frm.ShowDialog();
                                                    // zzl "100" means the user chose to continue, and
                                                    // the return is resubmitted with the flag from
                                                    // frm.BDBJ. "0" ends the click. Any other value
                                                    // falls through and does nothing.
                                                    if (frm.zzl.ToString() == "100")
                                                    {
                                                        // As on the fixed-flag path, this starting result is
                                                        // replaced by the submit below before Flag is read.
                                                        FxResult fxResult1 = new FxResult() { Flag = false, Value = string.Empty };

                                                        // The resubmit is built from bwdata again, not from
                                                        // the reply shown in the dialog.
                                                        xmlDoc = new XmlDocument() { InnerXml = bwdata };
                                                        // The flag slot is the same child 8 of sbbcTjqtxxVO
                                                        // as on the fixed-flag path.
                                                        XmlNode sbzzsVO = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/sbbcTjqtxxVO");
                                                        // The flag comes from the dialog instead of the
                                                        // fixed "S" used at 132 and 1313.
                                                        sbzzsVO.ChildNodes.Item(8).InnerText = frm.BDBJ.ToString();
                                                        // The same service as the first submit is called;
                                                        // the flag from the dialog is the only change in the
                                                        // document.
                                                        fxResult1 = new FxSoap().RunSbNew("SJJZ.SB.sbSubmit.GzZzsxgmnsr", xmlDoc.InnerXml, GetYJN());
                                                        // A rejected dialog-confirmed resubmit ends in the
                                                        // final else of this block with fxResult1 shown and
                                                        // nothing recorded.
                                                        if (fxResult1.Flag)
                                                        {

                                                            #region 双定户自行申报--完税
                                                            // This follows the same two-config split as 136–297.
                                                            // The fixed-quota grid below uses a different child
                                                            // layout from the one at 196–232.
                                                            var b_1020 = new OD_SB_Config().GetValue(EnumOD_SB_Config.C005_SBXTZS_1020);                                            
                                                            // Y files the fixed-quota request in the second grid
                                                            // layout; anything else files the surcharge return
                                                            // as on the fixed-flag path.
                                                            if (b_1020 == "Y")
                                                            {
                                                                // ssxxm is checked for empty and null before the
                                                                // template is loaded, the same as on the fixed-flag
                                                                // path.
                                                                string ssxxm = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.FxDjxh;
                                                                if (ssxxm != "" && ssxxm != null)
                                                                {

                                                                    // Loading the template replaces the packed return
                                                                    // that held the resubmit flag; that document is not
                                                                    // used again.
                                                                    xmlDoc.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\HXZGSB00838Request.xml"));
                                                                    bool R_Shuang = false;
                                                                    // b_1024 must be exactly Y for the form to be
                                                                    // filled; any other value shows the base-data
                                                                    // warning.
                                                                    string b_1024 = new OD_SB_Config().GetValue(EnumOD_SB_Config.B001_SBXX_S01);
                                                                    if (b_1024 == "Y")
                                                                    {
                                                                        // The template head block gets the same five values
                                                                        // as on the fixed-flag path, at indices 0 and 4 to
                                                                        // 7.
                                                                        XmlNode taxml = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/sbsbbcTjqtxxVO");
                                                                        taxml.ChildNodes.Item(0).InnerText = ssxxm;
                                                                        taxml.ChildNodes.Item(4).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.HYDMMX.ToString();
                                                                        taxml.ChildNodes.Item(5).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.FxZcdzxzqhszDm.ToString();
                                                                        taxml.ChildNodes.Item(6).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.FxJdxzDm.ToString();
                                                                        taxml.ChildNodes.Item(7).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.FxZgswskfjDm.ToString();

                                                                        // Header children 0 to 5 are filled exactly as on
                                                                        // the fixed-flag path.
                                                                        XmlNode taxml1 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/dqdezxSbbdxxVO/dqdezxsb/sbbhead");
                                                                        taxml1.ChildNodes.Item(0).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH.ToString();
                                                                        taxml1.ChildNodes.Item(1).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC.ToString();
                                                                        string skssqq_1 = "";
                                                                        string skssqz_1 = "";
                                                                        if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                                                                        {
                                                                            skssqq_1 = OD_SB_Date.SeasonStartString;
                                                                            skssqz_1 = OD_SB_Date.SeasonEndString;
                                                                        }
                                                                        else if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                                                                        {
                                                                            skssqq_1 = OD_SB_Date.MonthStartString;
                                                                            skssqz_1 = OD_SB_Date.MonthEndString;
                                                                        }
                                                                        taxml1.ChildNodes.Item(2).InnerText = skssqq_1;
                                                                        taxml1.ChildNodes.Item(3).InnerText = skssqz_1;
                                                                        taxml1.ChildNodes.Item(4).InnerText = "11";
                                                                        taxml1.ChildNodes.Item(5).InnerText = DateTime.Now.ToString("yyyy-MM-dd");

                                                                        // The saved Sb132 form is found by NSRSBH and
                                                                        // SSRQ_Time, the same key as on the fixed-flag path.
                                                                        OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, Convert.ToInt32(AppTypeEnum.Sb132), SSRQ_Time);
                                                                        if (model != null)
                                                                        {
                                                                            // Here BXH is turned into text with ToString before
                                                                            // concatenation, which gives the same filter text as
                                                                            // direct concatenation when BXH is set.
                                                                            List<OD_ZZ_XGM_DQDEZXSBB> modelList = BLLInstance.CreateOD_ZZ_XGM_DQDEZXSBB().GetModelList("BXH=" + model.BXH.ToString());
                                                                            // cnt sets both loops: for example, 4 records give 2
                                                                            // clones and 3 rows, and records 0 to 2 are written.
                                                                            int cnt = modelList.Count;
                                                                            // The grid is sized the same way as at 182: cnt - 2
                                                                            // clones give cnt - 1 rows.
                                                                            for (int i = 0; i < cnt - 2; i++)
                                                                            {
                                                                                // Each clone is a deep copy of row 0 before filling,
                                                                                // and this layout writes 27 children, 0 to 26, so
                                                                                // the template row needs at least that many.
                                                                                XmlNode taxml2 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/dqdezxSbbdxxVO/dqdezxsb/dqdezxsbGrid");
                                                                                taxml2.AppendChild(taxml2.ChildNodes.Item(0).CloneNode(true));
                                                                            }
                                                                            XmlNode taxml3 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/dqdezxSbbdxxVO/dqdezxsb/dqdezxsbGrid");
                                                                            for (int i = 0; i < cnt - 1; i++)
                                                                            {
                                                                                // ZSXM and ZSPM are cut at the first space into
                                                                                // children 0 and 1, as in the other layout.
                                                                                string ZSXM_DQDEZSSB = "";
                                                                                if (modelList[i].ZSXM.ToString() != "" && modelList[i].ZSXM.ToString() != null)
                                                                                {
                                                                                    string[] tes1 = modelList[i].ZSXM.ToString().Split(' ');
                                                                                    ZSXM_DQDEZSSB = tes1[0].ToString();
                                                                                }
                                                                                taxml3.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = ZSXM_DQDEZSSB;
                                                                                string ZSPM_DQDEZSSB = "";
                                                                                if (modelList[i].ZSPM.ToString() != "" && modelList[i].ZSPM.ToString() != null)
                                                                                {
                                                                                    string[] tes1 = modelList[i].ZSPM.ToString().Split(' ');
                                                                                    ZSPM_DQDEZSSB = tes1[0].ToString();
                                                                                }
                                                                                taxml3.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = ZSPM_DQDEZSSB;
                                                                                // Children 2 to 6 carry the same fields in both
                                                                                // layouts; the layouts part ways from child 7 on.
                                                                                taxml3.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = modelList[i].JSYJ.ToString();
                                                                                taxml3.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = modelList[i].HDJSYJ.ToString();
                                                                                taxml3.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = modelList[i].SLZSL.ToString();
                                                                                taxml3.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = modelList[i].BQYNSE.ToString();
                                                                                // In this layout, JMSE is at child 7 and the period
                                                                                // bounds at 10–11, one slot earlier than at 208–214.
                                                                                // The relief name moves to child 23, and YSX goes to
                                                                                // child 24.
                                                                                taxml3.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = modelList[i].HDYNSE.ToString();
                                                                                taxml3.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = modelList[i].JMSE.ToString();
                                                                                taxml3.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = modelList[i].BQYJSE.ToString();
                                                                                taxml3.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = modelList[i].BQYBTSE.ToString();
                                                                                taxml3.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = skssqq1;
                                                                                taxml3.ChildNodes.Item(i).ChildNodes.Item(11).InnerText = skssqz1;
                                                                                // Children 12 to 16 are emptied and 17 and 18 fixed
                                                                                // at 0.00, one slot earlier than the blanks and
                                                                                // zeros of the other layout.
                                                                                taxml3.ChildNodes.Item(i).ChildNodes.Item(12).InnerText = "";
                                                                                taxml3.ChildNodes.Item(i).ChildNodes.Item(13).InnerText = "";
                                                                                taxml3.ChildNodes.Item(i).ChildNodes.Item(14).InnerText = "";
                                                                                taxml3.ChildNodes.Item(i).ChildNodes.Item(15).InnerText = "";
                                                                                taxml3.ChildNodes.Item(i).ChildNodes.Item(16).InnerText = "";
                                                                                taxml3.ChildNodes.Item(i).ChildNodes.Item(17).InnerText = "0.00";
                                                                                taxml3.ChildNodes.Item(i).ChildNodes.Item(18).InnerText = "0.00";
                                                                                // BY1 goes to child 19 as printed, and children 20
                                                                                // to 22 are emptied.
                                                                                taxml3.ChildNodes.Item(i).ChildNodes.Item(19).InnerText = modelList[i].BY1.ToString();
                                                                                taxml3.ChildNodes.Item(i).ChildNodes.Item(20).InnerText = "";
                                                                                taxml3.ChildNodes.Item(i).ChildNodes.Item(21).InnerText = "";
                                                                                taxml3.ChildNodes.Item(i).ChildNodes.Item(22).InnerText = "";
                                                                                string JMXZMC_DQDEZSSB = "";
                                                                                // The relief name comes from JMXZ here, while the
                                                                                // path at 224 takes it from BY2.
                                                                                if (modelList[i].JMXZ.ToString() != "" && modelList[i].JMXZ.ToString() != null)
                                                                                {
                                                                                    string[] tes2 = modelList[i].JMXZ.ToString().Split(' ');
                                                                                    JMXZMC_DQDEZSSB = tes2[0].ToString();
                                                                                }
                                                                                taxml3.ChildNodes.Item(i).ChildNodes.Item(23).InnerText = JMXZMC_DQDEZSSB;//减免性质名称
                                                                                // YSX fills child 24, and children 25 and 26 are
                                                                                // emptied, so this layout has two more trailing
                                                                                // slots than the other.
                                                                                taxml3.ChildNodes.Item(i).ChildNodes.Item(24).InnerText = modelList[i].YSX.ToString();
                                                                                taxml3.ChildNodes.Item(i).ChildNodes.Item(25).InnerText = "";
                                                                                taxml3.ChildNodes.Item(i).ChildNodes.Item(26).InnerText = "";
                                                                            }
                                                                        }

                                                                        // cwgzxxVO receives the same nine values as on the
                                                                        // fixed-flag path, with uuid first.
                                                                        XmlNode taxml4 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/cwgzxxVO");
                                                                        taxml4.ChildNodes.Item(0).InnerText = uuid;
                                                                        taxml4.ChildNodes.Item(1).InnerText = dabh;
                                                                        taxml4.ChildNodes.Item(2).InnerText = qx;
                                                                        taxml4.ChildNodes.Item(3).InnerText = ssxxm;
                                                                        taxml4.ChildNodes.Item(4).InnerText = PZXH;
                                                                        taxml4.ChildNodes.Item(5).InnerText = zzjgdm;
                                                                        taxml4.ChildNodes.Item(6).InnerText = nsrzt;
                                                                        taxml4.ChildNodes.Item(7).InnerText = skssqq1;
                                                                        taxml4.ChildNodes.Item(8).InnerText = skssqz1;
                                                                        // As at 246, both outcomes record the VAT filing and
                                                                        // lock the period.
                                                                        FxResult fxResult_Dqdesbbd = new FxSoap().RunSbNew("SJJZ.SB.sbSubmit.GzDqdezxsbbc", xmlDoc.InnerXml, GetYJN());
                                                                        // Both outcomes of the fixed-quota submit record the
                                                                        // filing and lock the row, as on the fixed-flag
                                                                        // path.
                                                                        if (fxResult_Dqdesbbd.Flag == false)
                                                                        {
                                                                            MessageEx.ShowWarnMsg("增值税申报成功\r\n 双定户自行申报表申报失败!" + fxResult_Dqdesbbd.Value.ToString());
                                                                            WriteSBGL("增值税", "1", GetSQ("增值税"));
                                                                            // The name frm1 is used because frm, the comparison
                                                                            // dialog, is still in scope in this branch.
                                                                            frmODWelcome frm1 = new frmODWelcome();
                                                                            frm1.ConstructFxQingce();
                                                                            IFxRfsQingce iFxRfs = FxObjTemp.FrmQingce as IFxRfsQingce;
                                                                            if (iFxRfs != null)
                                                                                iFxRfs.RefreshQc();

                                                                            FpSOperater.DeclareLocked(fpSpread1, 1.ToString(), OD_SB_Date.MonthString);
                                                                        }
                                                                        else
                                                                        {
                                                                            // The success message asks the user to go to the tax
                                                                            // payment module, as on the fixed-flag path.
                                                                            MessageEx.ShowOkMsg("增值税申报成功！(请进入申报管理--税费缴纳模块进行扣款)");
                                                                            WriteSBGL("增值税", "1", GetSQ("增值税"));
                                                                            frmODWelcome frm1 = new frmODWelcome();
                                                                            frm1.ConstructFxQingce();
                                                                            IFxRfsQingce iFxRfs = FxObjTemp.FrmQingce as IFxRfsQingce;
                                                                            if (iFxRfs != null)
                                                                                iFxRfs.RefreshQc();

                                                                            FpSOperater.DeclareLocked(fpSpread1, 1.ToString(), OD_SB_Date.MonthString);
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // A b_1024 other than Y ends here with the base-data
                                                                        // warning, and the VAT filing is still recorded.
                                                                        MessageEx.ShowWarnMsg("增值税申报成功！\r\n双定户自行申报表申报失败，未获取到双定户自行申报表基础数据，请进行双定户自行申报开户和认定！");
                                                                        WriteSBGL("增值税", "1", GetSQ("增值税"));
                                                                        frmODWelcome frm1 = new frmODWelcome();
                                                                        frm1.ConstructFxQingce();
                                                                        IFxRfsQingce iFxRfs = FxObjTemp.FrmQingce as IFxRfsQingce;
                                                                        if (iFxRfs != null)
                                                                            iFxRfs.RefreshQc();

                                                                        FpSOperater.DeclareLocked(fpSpread1, 1.ToString(), OD_SB_Date.MonthString);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // An empty or null ssxxm ends here with the success
                                                                    // message and a note that the number was not
                                                                    // obtained, then the record and lock steps.
                                                                    MessageEx.ShowOkMsg("增值税申报成功！(请进入申报管理--税费缴纳模块进行扣款)登记序号获取失败！");
                                                                    WriteSBGL("增值税", "1", GetSQ("增值税"));
                                                                    frmODWelcome frm1 = new frmODWelcome();
                                                                    frm1.ConstructFxQingce();
                                                                    IFxRfsQingce iFxRfs = FxObjTemp.FrmQingce as IFxRfsQingce;
                                                                    if (iFxRfs != null)
                                                                        iFxRfs.RefreshQc();

                                                                    FpSOperater.DeclareLocked(fpSpread1, 1.ToString(), OD_SB_Date.MonthString);
                                                                }
                                                            }
                                                            else 
                                                            {
                                                              
                                                                #region 地方教育附加自行申报  附加税费(收入)申报表

                                                                // This surcharge path matches 304–693 step for step.
                                                                // It exists separately because it follows the
                                                                // dialog-confirmed resubmit.
                                                                xmlDoc.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\Gz.xml"));
                                                                // As on the fixed-flag path, the query template is
                                                                // reloaded, and only its form code differs from the
                                                                // first query.
                                                                strXml = xmlDoc.InnerXml.ToString();
                                                                strXml = strXml.Replace("---sssqq---", skssqq1);
                                                                strXml = strXml.Replace("---sssqz---", skssqz1);
                                                                strXml = strXml.Replace("---yzpzzldm---", "BDA0610678");
                                                                // RunCxfjsf sends this query, and its result must
                                                                // have Flag true for the chain to go on.
                                                                FxResult fxResult3 = new FxSoap().RunCxfjsf(FxServiceID.SB_Sbuuidcx, strXml, GetYJN());
                                                                if (fxResult3.Flag == true)
                                                                {
                                                                    xmlDoc = new XmlDocument();
                                                                    // The reply replaces the template in a fresh
                                                                    // document.
                                                                    xmlDoc.InnerXml = fxResult3.Value.ToString();
                                                                    XmlNode taxml1 = XmlOpr.GetNodeByPath(xmlDoc, "taxML/nsrxxVO");

                                                                    // This reply starts with PZXH1 and then uuid1, as on
                                                                    // the fixed-flag path.
                                                                    string PZXH1 = taxml1.ChildNodes.Item(0).InnerText;
                                                                    string uuid1 = taxml1.ChildNodes.Item(1).InnerText;
                                                                    string ZZJGDM1 = taxml1.ChildNodes.Item(2).InnerText;
                                                                    string DJJG_DM1 = taxml1.ChildNodes.Item(3).InnerText;
                                                                    string nsrzt1 = taxml1.ChildNodes.Item(4).InnerText;
                                                                    string zclxDm1 = taxml1.ChildNodes.Item(5).InnerText;
                                                                    string qx1 = taxml1.ChildNodes.Item(6).InnerText;
                                                                    #region 欠费试算
                                                                    // The trial template replaces the reply once the
                                                                    // seven values are held in strings.
                                                                    xmlDoc.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\HXZGSB10025Request.xml"));
                                                                    string strXmlQfss = xmlDoc.InnerXml.ToString();

                                                                    // The trial markers are filled exactly as on the
                                                                    // fixed-flag path.
                                                                    strXmlQfss = strXmlQfss.Replace("---djxh---", Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.FxDjxh);
                                                                    strXmlQfss = strXmlQfss.Replace("---skssqq---", skssqq1);
                                                                    strXmlQfss = strXmlQfss.Replace("---skssqz---", skssqz1);
                                                                    strXmlQfss = strXmlQfss.Replace("---yzpzzlDm---", zclxDm1);
                                                                    strXmlQfss = strXmlQfss.Replace("---pzxh---", PZXH1);
                                                                    strXmlQfss = strXmlQfss.Replace("---sbuuid---", uuid1);
                                                                    // The region code must be at least six characters
                                                                    // long, as at 333.
                                                                    strXmlQfss = strXmlQfss.Replace("---xzqhszDm---", Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_scjydzxzqhszDm.ToString().Substring(0, 6));
                                                                    // The trial service is called with the filled text,
                                                                    // and its Flag alone decides whether the surcharge
                                                                    // return is built.
                                                                    FxResult fxResultFjsfQfxx = new FxSoap().RunCxfjsf("SJJZ.SB.FJSSBCWGZCSHQCS.Commom", strXmlQfss, GetYJN());
                                                                    #endregion


                                                                    if (fxResultFjsfQfxx.Flag)
                                                                    {
                                                                    // The surcharge template is loaded before the saved
                                                                    // form is checked, so a missing form leaves it
                                                                    // loaded but never sent.
                                                                    xmlDoc.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\HXZGSB10024Request.xml"));
                                                                    // A period with no saved form records the VAT filing and stops.
                                                                    OD_BB_BSY modelFj = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, Convert.ToInt32(AppTypeEnum.Sb119), SSRQ_Time);
                                                                    if (modelFj == null)
                                                                    {
                                                                        RecordVatFilingWithoutSurcharge();
                                                                        return;
                                                                    }
                                                                    // Both lists need a first record, since the taxpayer
                                                                    // block reads index 0 of each.
                                                                    List<OD_ZZ_Com_Fjsfb_1> modelList_Fjsfb_1 = BLLInstance.CreateOD_ZZ_Com_Fjsfb_1().GetModelList("BXH=" + modelFj.BXH);
                                                                    List<OD_ZZ_Com_Fjsfb_2> modelList_Fjsfb_2 = BLLInstance.CreateOD_ZZ_Com_Fjsfb_2().GetModelList("BXH=" + modelFj.BXH);


                                                                    // The taxpayer block is filled in the same order as
                                                                    // on the fixed-flag path.
                                                                    XmlNode taxml5 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjssbbw/fjssbb/fjsnsrxxForm");
                                                                    taxml5.ChildNodes.Item(0).InnerText = "11";
                                                                    taxml5.ChildNodes.Item(1).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                                                                    taxml5.ChildNodes.Item(2).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                                                                    taxml5.ChildNodes.Item(3).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                                                                    taxml5.ChildNodes.Item(4).InnerText = skssqq1;
                                                                    taxml5.ChildNodes.Item(5).InnerText = skssqz1;
                                                                    // DJLB 0 gives 2 in child 6, and any other value
                                                                    // gives 1.
                                                                    if (modelList_Fjsfb_1[0].DJLB.ToString() == "0")
                                                                    {
                                                                        taxml5.ChildNodes.Item(6).InnerText = "2";
                                                                    }
                                                                    else {
                                                                        taxml5.ChildNodes.Item(6).InnerText = "1";
                                                                    }
                                                                    // DJZCLXDM holding two pieces separated by a space
                                                                    // sends the second; a single piece throws into the
                                                                    // innermost catch.
                                                                    if (modelList_Fjsfb_1[0].DJZCLXDM.ToString() != "" && modelList_Fjsfb_1[0].DJZCLXDM.ToString() != null)
                                                                    {
                                                                        string[] tes4 = modelList_Fjsfb_1[0].DJZCLXDM.ToString().Split(' ');
                                                                        taxml5.ChildNodes.Item(7).InnerText = tes4[1].ToString();
                                                                    }
                                                                    string strSFZJLXDM = "";
                                                                    #region 证件类型范围  

                                                                    // This is the same exact-match mapping of
                                                                    // identity-document names to codes as on the
                                                                    // fixed-flag path.
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals(""))
                                                                    {
                                                                        strSFZJLXDM = "";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("单位"))
                                                                    {
                                                                        strSFZJLXDM = "100";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("组织机构代码证"))
                                                                    {
                                                                        strSFZJLXDM = "101";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("营业执照"))
                                                                    {
                                                                        strSFZJLXDM = "102";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("税务登记证"))
                                                                    {
                                                                        strSFZJLXDM = "103";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("其他单位证件"))
                                                                    {
                                                                        strSFZJLXDM = "199";
                                                                    }

                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("个人"))
                                                                    {
                                                                        strSFZJLXDM = "200";
                                                                    }
                                                                    // Both 居民身份证 and 身份证 give 201 here too.
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("居民身份证") || modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("身份证"))
                                                                    {
                                                                        strSFZJLXDM = "201";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("军官证"))
                                                                    {
                                                                        strSFZJLXDM = "202";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("武警警官证"))
                                                                    {
                                                                        strSFZJLXDM = "203";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("士兵证"))
                                                                    {
                                                                        strSFZJLXDM = "204";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("军队离退休干部证"))
                                                                    {
                                                                        strSFZJLXDM = "205";
                                                                    }

                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("残疾人证"))
                                                                    {
                                                                        strSFZJLXDM = "206";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("残疾军人证（1-8级）"))
                                                                    {
                                                                        strSFZJLXDM = "207";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("外国护照"))
                                                                    {
                                                                        strSFZJLXDM = "208";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("港澳居民来往内地通行证"))
                                                                    {
                                                                        strSFZJLXDM = "210";
                                                                    }

                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("中华人民共和国往来港澳通行证"))
                                                                    {
                                                                        strSFZJLXDM = "212";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("台湾居民来往大陆通行证"))
                                                                    {
                                                                        strSFZJLXDM = "213";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("大陆居民往来台湾通行证"))
                                                                    {
                                                                        strSFZJLXDM = "214";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("外国人居留证"))
                                                                    {
                                                                        strSFZJLXDM = "215";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("外交官证"))
                                                                    {
                                                                        strSFZJLXDM = "216";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("使（领事）馆证"))
                                                                    {
                                                                        strSFZJLXDM = "217";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("海员证"))
                                                                    {
                                                                        strSFZJLXDM = "218";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("香港永久性居民身份证"))
                                                                    {
                                                                        strSFZJLXDM = "219";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("台湾身份证"))
                                                                    {
                                                                        strSFZJLXDM = "220";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("澳门特别行政区永久性居民身份证"))
                                                                    {
                                                                        strSFZJLXDM = "221";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("外国人身份证件"))
                                                                    {
                                                                        strSFZJLXDM = "222";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("就业失业登记证"))
                                                                    {
                                                                        strSFZJLXDM = "224";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("退休证"))
                                                                    {
                                                                        strSFZJLXDM = "225";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("离休证"))
                                                                    {
                                                                        strSFZJLXDM = "226";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("中国护照"))
                                                                    {
                                                                        strSFZJLXDM = "227";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("城镇退役士兵自谋职业证"))
                                                                    {
                                                                        strSFZJLXDM = "228";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("随军家属身份证明"))
                                                                    {
                                                                        strSFZJLXDM = "229";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("中国人民解放军军官转业证书"))
                                                                    {
                                                                        strSFZJLXDM = "230";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("中国人民解放军义务兵退出现役证"))
                                                                    {
                                                                        strSFZJLXDM = "231";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("中国人民解放军士官退出现役证"))
                                                                    {
                                                                        strSFZJLXDM = "232";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("外国人永久居留证"))
                                                                    {
                                                                        strSFZJLXDM = "233";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("就业创业证"))
                                                                    {
                                                                        strSFZJLXDM = "234";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("香港特别行政区护照"))
                                                                    {
                                                                        strSFZJLXDM = "235";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("澳门特别行政区护照"))
                                                                    {
                                                                        strSFZJLXDM = "236";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("医学出生证明"))
                                                                    {
                                                                        strSFZJLXDM = "291";
                                                                    }
                                                                    if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("其他个人证件"))
                                                                    {
                                                                        strSFZJLXDM = "299";
                                                                    }
                                                                    #endregion
                                                                    // The mapped code is written even when no name
                                                                    // matched, as an empty string.
                                                                    taxml5.ChildNodes.Item(8).InnerText = strSFZJLXDM;
                                                                    taxml5.ChildNodes.Item(9).InnerText = modelList_Fjsfb_1[0].SFZJHM.ToString();
                                                                    if (modelList_Fjsfb_1[0].SSHYDM.ToString() != "" && modelList_Fjsfb_1[0].SSHYDM.ToString() != null)
                                                                    {
                                                                        string[] tes9 = modelList_Fjsfb_1[0].SSHYDM.ToString().Split(' ');
                                                                        taxml5.ChildNodes.Item(10).InnerText = tes9[1].ToString();
                                                                    }
                                                                    taxml5.ChildNodes.Item(11).InnerText = modelList_Fjsfb_1[0].LXFS.ToString();
                                                                    // BY1 of the second list's first record sets child
                                                                    // 12, as on the fixed-flag path.
                                                                    if (modelList_Fjsfb_2[0].BY1.ToString() != "" && modelList_Fjsfb_2[0].BY1.ToString() != null)
                                                                    {
                                                                        if (modelList_Fjsfb_2[0].BY1.ToString() == "0")
                                                                        {
                                                                            taxml5.ChildNodes.Item(12).InnerText = "Y";
                                                                        }
                                                                        else
                                                                        {
                                                                            taxml5.ChildNodes.Item(12).InnerText = "N";
                                                                        }
                                                                    }

                                                                    XmlNode taxml2 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjssbbw/fjssbb/sbxxGrid");
                                                                    if (modelList_Fjsfb_2.Count > 0)
                                                                    {
                                                                        // The grid is sized to Count - 1 rows, as at 562.
                                                                        for (int i = 1; i < modelList_Fjsfb_2.Count - 1; i++)
                                                                        {
                                                                            // Clone copies row 0 with all its children, as on
                                                                            // the fixed-flag path.
                                                                            taxml2.AppendChild(taxml2.ChildNodes.Item(0).Clone());
                                                                        }
                                                                        for (int i = 0; i < modelList_Fjsfb_2.Count - 1; i++)
                                                                        {
                                                                            // Row numbers start at 1, so the third row sends 3.
                                                                            taxml2.ChildNodes[i].ChildNodes.Item(0).InnerText = Convert.ToString(i+1);
                                                                            taxml2.ChildNodes[i].ChildNodes.Item(1).InnerText = modelList_Fjsfb_2[i].SFZLX.ToString().Substring(0, 5);  //征收品目代码
                                                                            taxml2.ChildNodes[i].ChildNodes.Item(2).InnerText = modelList_Fjsfb_2[i].SFZLX.ToString(); //费（税）种（收入）品目名称

                                                                            taxml2.ChildNodes[i].ChildNodes.Item(3).InnerText = modelList_Fjsfb_2[i].YBZZS.Value.ToString("0.00");
                                                                            taxml2.ChildNodes[i].ChildNodes.Item(4).InnerText = modelList_Fjsfb_2[i].MDSE.Value.ToString("0.00");
                                                                            taxml2.ChildNodes[i].ChildNodes.Item(5).InnerText = modelList_Fjsfb_2[i].XFSE.Value.ToString("0.00");
                                                                            taxml2.ChildNodes[i].ChildNodes.Item(6).InnerText = modelList_Fjsfb_2[i].YYSE.Value.ToString("0.00");
                                                                            taxml2.ChildNodes[i].ChildNodes.Item(7).InnerText = modelList_Fjsfb_2[i].HJ.Value.ToString("0.00");
                                                                            // The rate is printed through double.Parse of its
                                                                            // own text, so it is reparsed with the current
                                                                            // culture; 0.25 is sent as 25.
                                                                            taxml2.ChildNodes[i].ChildNodes.Item(8).InnerText = (double.Parse(modelList_Fjsfb_2[i].SLHZSL.Value.ToString()) * 100).ToString();
                                                                            taxml2.ChildNodes[i].ChildNodes.Item(9).InnerText = modelList_Fjsfb_2[i].BQYNSE.Value.ToString("0.00");
                                                                            taxml2.ChildNodes[i].ChildNodes.Item(10).InnerText = modelList_Fjsfb_2[i].JMXZDM.ToString();
                                                                            taxml2.ChildNodes[i].ChildNodes.Item(11).InnerText = modelList_Fjsfb_2[i].JMXZDM.ToString();
                                                                            taxml2.ChildNodes[i].ChildNodes.Item(12).InnerText = modelList_Fjsfb_2[i].JME.Value.ToString("0.00");
                                                                            taxml2.ChildNodes[i].ChildNodes.Item(13).InnerText = modelList_Fjsfb_2[i].BQYJSE.Value.ToString("0.00");
                                                                            taxml2.ChildNodes[i].ChildNodes.Item(14).InnerText = modelList_Fjsfb_2[i].BQYBTSE.Value.ToString("0.00");
                                                                            taxml2.ChildNodes[i].ChildNodes.Item(15).InnerText = "";
                                                                            taxml2.ChildNodes[i].ChildNodes.Item(16).InnerText = "";
                                                                            taxml2.ChildNodes[i].ChildNodes.Item(17).InnerText = "";
                                                                            taxml2.ChildNodes[i].ChildNodes.Item(18).InnerText = "";
                                                                            // The first two characters of SFZMC pick one of
                                                                            // three fee branches, as on the fixed-flag path.
                                                                            string sszfmc = modelList_Fjsfb_2[i].SFZMC.ToString().Substring(0, 2);
                                                                            if (sszfmc == "城维")
                                                                            {
                                                                                taxml2.ChildNodes[i].ChildNodes.Item(19).InnerText = "0007049901";
                                                                                taxml2.ChildNodes[i].ChildNodes.Item(20).InnerText = modelList_Fjsfb_2[i].BY2.ToString();
                                                                                taxml2.ChildNodes[i].ChildNodes.Item(22).InnerText = "SXA031900988";
                                                                            }
                                                                            else if (sszfmc == "教育")
                                                                            {
                                                                                taxml2.ChildNodes[i].ChildNodes.Item(19).InnerText = "0061049901";
                                                                                taxml2.ChildNodes[i].ChildNodes.Item(20).InnerText = modelList_Fjsfb_2[i].BY3.ToString();
                                                                                taxml2.ChildNodes[i].ChildNodes.Item(22).InnerText = "SXA031900993";
                                                                            }
                                                                            else if (sszfmc == "地方")
                                                                            {
                                                                                taxml2.ChildNodes[i].ChildNodes.Item(19).InnerText = "0099049901";
                                                                                taxml2.ChildNodes[i].ChildNodes.Item(20).InnerText = modelList_Fjsfb_2[i].BY4.ToString();
                                                                                taxml2.ChildNodes[i].ChildNodes.Item(22).InnerText = "SXA031900994";
                                                                            }
                                                                            // BY5 is written after the fee branch, so the N case
                                                                            // below can overwrite it with 0.
                                                                            taxml2.ChildNodes[i].ChildNodes.Item(21).InnerText = modelList_Fjsfb_2[i].BY5.ToString();
                                                                            // BY1 of row 0 applies to every row, as at 608.
                                                                            if (modelList_Fjsfb_2[0].BY1.ToString() != "" && modelList_Fjsfb_2[0].BY1.ToString() != null)
                                                                            {
                                                                                if (modelList_Fjsfb_2[0].BY1.ToString() == "0")
                                                                                {
                                                                                    taxml2.ChildNodes[i].ChildNodes.Item(23).InnerText = "Y";
                                                                                }
                                                                                else
                                                                                {
                                                                                    // With N, the four relief fields are reset on every
                                                                                    // written row.
                                                                                    taxml2.ChildNodes[i].ChildNodes.Item(23).InnerText = "N";
                                                                                    taxml2.ChildNodes[i].ChildNodes.Item(20).InnerText = "0";
                                                                                    taxml2.ChildNodes[i].ChildNodes.Item(21).InnerText = "0";
                                                                                    taxml2.ChildNodes[i].ChildNodes.Item(19).InnerText = "";
                                                                                    taxml2.ChildNodes[i].ChildNodes.Item(22).InnerText = "";
                                                                                }
                                                                            }
                                                                        }
                                                                    }

                                                                    // The signer fields come from the first record of
                                                                    // the first list, plus fixed literals and today's
                                                                    // date.
                                                                    XmlNode taxml7 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjssbbw/fjssbb/fjsslxxForm");
                                                                    taxml7.ChildNodes.Item(0).InnerText = modelList_Fjsfb_1[0].NSRQZ.ToString();
                                                                    taxml7.ChildNodes.Item(1).InnerText = modelList_Fjsfb_1[0].DLRSFZH.ToString();
                                                                    taxml7.ChildNodes.Item(2).InnerText = "22300gdfwt0";
                                                                    taxml7.ChildNodes.Item(3).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                                                                    taxml7.ChildNodes.Item(4).InnerText = "22300000000";

                                                                    // Only children 0 and 5 of this block are written.
                                                                    XmlNode taxml6 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/sbsbbcTjqtxxVO");
                                                                    string ssxxm_1 = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.FxDjxh;
                                                                    
                                                                    taxml6.ChildNodes.Item(0).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.FxDjxh;
                                                                    // Child 5 takes the full region code, while the
                                                                    // trial request used only its first six characters.
                                                                    taxml6.ChildNodes.Item(5).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_scjydzxzqhszDm.ToString();

                                                                    // sbCwgzNsrxxVo takes the surcharge query's seven
                                                                    // values and the period bounds.
                                                                    XmlNode taxml8 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/sbCwgzNsrxxVo");
                                                                    taxml8.ChildNodes.Item(0).InnerText = uuid1;
                                                                    taxml8.ChildNodes.Item(1).InnerText = PZXH1;
                                                                    taxml8.ChildNodes.Item(2).InnerText = ZZJGDM1;
                                                                    taxml8.ChildNodes.Item(3).InnerText = DJJG_DM1;
                                                                    taxml8.ChildNodes.Item(4).InnerText = nsrzt1;
                                                                    taxml8.ChildNodes.Item(5).InnerText = zclxDm1;
                                                                    taxml8.ChildNodes.Item(6).InnerText = qx1;
                                                                    taxml8.ChildNodes.Item(7).InnerText = skssqq1;
                                                                    taxml8.ChildNodes.Item(8).InnerText = skssqz1;
                                                                    taxml8.ChildNodes.Item(9).InnerText = "";
                                                                    // The surcharge return is sent through RunCxfjsf,
                                                                    // and either result records the filing and locks the
                                                                    // row.
                                                                    FxResult fxResultFjss = new FxSoap().RunCxfjsf("SJJZ.SB.BCFJSSBBCWGZ.Commom", xmlDoc.InnerXml, GetYJN());
                                                                    if (fxResultFjss.Flag == false)
                                                                    {
                                                                        // The warning appends the server's Value after
                                                                        // saying that the VAT filing succeeded and the
                                                                        // surcharge return failed.
                                                                        MessageEx.ShowWarnMsg("增值税申报成功\r\n 附加税费申报失败!" + fxResultFjss.Value.ToString());
                                                                        WriteSBGL("增值税", "1", GetSQ("增值税"));
                                                                        frmODWelcome frm1 = new frmODWelcome();
                                                                        frm1.ConstructFxQingce();
                                                                        IFxRfsQingce iFxRfs = FxObjTemp.FrmQingce as IFxRfsQingce;
                                                                        if (iFxRfs != null)
                                                                            iFxRfs.RefreshQc();

                                                                        FpSOperater.DeclareLocked(fpSpread1, 1.ToString(), OD_SB_Date.MonthString);
                                                                    }
                                                                    else
                                                                    {
                                                                        // The shorter success message appears only when the
                                                                        // resubmit and this return both succeed.
                                                                        MessageEx.ShowOkMsg("申报成功！(请进入申报管理--税费缴纳模块进行扣款)");
                                                                        WriteSBGL("增值税", "1", GetSQ("增值税"));
                                                                        frmODWelcome frm1 = new frmODWelcome();
                                                                        frm1.ConstructFxQingce();
                                                                        IFxRfsQingce iFxRfs = FxObjTemp.FrmQingce as IFxRfsQingce;
                                                                        if (iFxRfs != null)
                                                                            iFxRfs.RefreshQc();

                                                                        FpSOperater.DeclareLocked(fpSpread1, 1.ToString(), OD_SB_Date.MonthString);
                                                                    }
                                                                    }
                                                                    else
                                                                    {
                                                                        // When the trial fails, the method returns without
                                                                        // recording or locking the period.
                                                                        frmOD_SB_DeclareRst frm1 = new frmOD_SB_DeclareRst();
                                                                        // The dialog shows the failed trial's result.
                                                                        frm1.FxResult = fxResultFjsfQfxx;
                                                                        frm1.ShowDialog();
                                                                        return;
                                                                    }



                                                                }
                                                                else
                                                                {
                                                                    // fxResult3 is the failed surcharge query on the
                                                                    // dialog-confirmed path.
                                                                    frmOD_SB_DeclareRst frm1 = new frmOD_SB_DeclareRst();
                                                                    frm1.FxResult = fxResult3;
                                                                    frm1.ShowDialog();
                                                                    return;
                                                                }

                                                                #endregion
                                                            }

                                                            #endregion


                                                        }
                                                        else
                                                        {
                                                            // This shows the result of fxResult1, the call
                                                            // that failed.
                                                            frmOD_SB_DeclareRst frm1 = new frmOD_SB_DeclareRst();
                                                            // fxResult1 is the rejected dialog-confirmed
                                                            // resubmit.
                                                            frm1.FxResult = fxResult1;
                                                            frm1.ShowDialog();
                                                            return;
                                                        }
                                                    }
                                                    else if (frm.zzl.ToString() == "0")
                                                    {
                                                        // "0" from the dialog stops without resubmitting, so
                                                        // only the first submit from 105 stands and nothing
                                                        // is recorded.
                                                        return;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // If returnBz is anything but "N", the return is
                                                // resubmitted straight away with flag "S", without
                                                // any comparison check.
                                                FxResult fxResult1 = new FxResult() { Flag = false, Value = string.Empty };

                                                // The packed return with its fragment is parsed
                                                // again for this resubmit.
                                                xmlDoc = new XmlDocument() { InnerXml = bwdata };
                                                // The flag slot is child 8 of sbbcTjqtxxVO, as on
                                                // the other resubmit paths.
                                                XmlNode sbzzsVO = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/sbbcTjqtxxVO");
                                                // This path always writes S, like the path where
                                                // bdjgbz is Y.
                                                sbzzsVO.ChildNodes.Item(8).InnerText = "S";
                                                // The same submit service is called a second time
                                                // with the flagged document.
                                                fxResult1 = new FxSoap().RunSbNew("SJJZ.SB.sbSubmit.GzZzsxgmnsr", xmlDoc.InnerXml, GetYJN());
                                                // A rejected resubmit here ends in the final else of
                                                // this block with fxResult1 shown.
                                                if (fxResult1.Flag)
                                                {
                                                    var b_1020 = new OD_SB_Config().GetValue(EnumOD_SB_Config.C005_SBXTZS_1020);
                                                    // On this path, a "Y" for C005_SBXTZS_1020 files no
                                                    // fixed-quota return at all. Both values of
                                                    // B001_SBXX_S01 show the same message and record and
                                                    // lock the period.
                                                    if (b_1020 == "Y")
                                                    {
                                                        var b_1024 = new OD_SB_Config().GetValue(EnumOD_SB_Config.B001_SBXX_S01);
                                                        if (b_1024 == "Y")
                                                        {
                                                            // The message says the VAT filing succeeded, asks
                                                            // the user to go to the payment module, and notes
                                                            // that the fixed-quota self-declaration does not yet
                                                            // support corrections.
                                                            MessageEx.ShowOkMsg("增值税申报成功！(请进入申报管理--税费缴纳模块进行扣款)双定户自行申报表暂时不支持更正申报！");
                                                            WriteSBGL("增值税", "1", GetSQ("增值税"));
                                                            frmODWelcome frm1 = new frmODWelcome();
                                                            frm1.ConstructFxQingce();
                                                            IFxRfsQingce iFxRfs = FxObjTemp.FrmQingce as IFxRfsQingce;
                                                            if (iFxRfs != null)
                                                                iFxRfs.RefreshQc();

                                                            FpSOperater.DeclareLocked(fpSpread1, 1.ToString(), OD_SB_Date.MonthString);
                                                        }
                                                        else
                                                        {
                                                            MessageEx.ShowOkMsg("增值税申报成功！(请进入申报管理--税费缴纳模块进行扣款)双定户自行申报表暂时不支持更正申报！");
                                                            WriteSBGL("增值税", "1", GetSQ("增值税"));
                                                            frmODWelcome frm1 = new frmODWelcome();
                                                            frm1.ConstructFxQingce();
                                                            IFxRfsQingce iFxRfs = FxObjTemp.FrmQingce as IFxRfsQingce;
                                                            if (iFxRfs != null)
                                                                iFxRfs.RefreshQc();

                                                            FpSOperater.DeclareLocked(fpSpread1, 1.ToString(), OD_SB_Date.MonthString);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        #region 地方教育附加自行申报  附加税费(收入)申报表

                                                        // This surcharge path matches 304–693, reached when
                                                        // returnBz is not "N".
                                                        xmlDoc.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\Gz.xml"));
                                                        // The surcharge chain on this path begins with the
                                                        // same query template and the form code BDA0610678.
                                                        strXml = xmlDoc.InnerXml.ToString();
                                                        strXml = strXml.Replace("---sssqq---", skssqq1);
                                                        strXml = strXml.Replace("---sssqz---", skssqz1);
                                                        strXml = strXml.Replace("---yzpzzldm---", "BDA0610678");
                                                        // A failed query here ends in the dialog with
                                                        // fxResult3, with nothing recorded.
                                                        FxResult fxResult3 = new FxSoap().RunCxfjsf(FxServiceID.SB_Sbuuidcx, strXml, GetYJN());
                                                        if (fxResult3.Flag == true)
                                                        {
                                                            xmlDoc = new XmlDocument();
                                                            xmlDoc.InnerXml = fxResult3.Value.ToString();
                                                            XmlNode taxml1 = XmlOpr.GetNodeByPath(xmlDoc, "taxML/nsrxxVO");

                                                            // The seven reply values are read in the surcharge
                                                            // order, PZXH1 first.
                                                            string PZXH1 = taxml1.ChildNodes.Item(0).InnerText;
                                                            string uuid1 = taxml1.ChildNodes.Item(1).InnerText;
                                                            string ZZJGDM1 = taxml1.ChildNodes.Item(2).InnerText;
                                                            string DJJG_DM1 = taxml1.ChildNodes.Item(3).InnerText;
                                                            string nsrzt1 = taxml1.ChildNodes.Item(4).InnerText;
                                                            string zclxDm1 = taxml1.ChildNodes.Item(5).InnerText;
                                                            string qx1 = taxml1.ChildNodes.Item(6).InnerText;
                                                            #region 欠费试算
                                                            xmlDoc.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\HXZGSB10025Request.xml"));
                                                            string strXmlQfss = xmlDoc.InnerXml.ToString();

                                                            strXmlQfss = strXmlQfss.Replace("---djxh---", Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.FxDjxh);
                                                            strXmlQfss = strXmlQfss.Replace("---skssqq---", skssqq1);
                                                            strXmlQfss = strXmlQfss.Replace("---skssqz---", skssqz1);
                                                            strXmlQfss = strXmlQfss.Replace("---yzpzzlDm---", zclxDm1);
                                                            strXmlQfss = strXmlQfss.Replace("---pzxh---", PZXH1);
                                                            strXmlQfss = strXmlQfss.Replace("---sbuuid---", uuid1);
                                                            // The region code must be at least six characters
                                                            // long, as at 333.
                                                            strXmlQfss = strXmlQfss.Replace("---xzqhszDm---", Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_scjydzxzqhszDm.ToString().Substring(0, 6));
                                                            // The trial runs with the filled markers, and only
                                                            // its Flag is tested.
                                                            FxResult fxResultFjsfQfxx = new FxSoap().RunCxfjsf("SJJZ.SB.FJSSBCWGZCSHQCS.Commom", strXmlQfss, GetYJN());
                                                            #endregion


                                                            if (fxResultFjsfQfxx.Flag)
                                                            {
                                                            // The surcharge template is loaded before the
                                                            // saved-form check, as on the other paths.
                                                            xmlDoc.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\HXZGSB10024Request.xml"));
                                                            // A period with no saved form records the VAT filing and stops.
                                                            OD_BB_BSY modelFj = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, Convert.ToInt32(AppTypeEnum.Sb119), SSRQ_Time);
                                                            if (modelFj == null)
                                                            {
                                                                RecordVatFilingWithoutSurcharge();
                                                                return;
                                                            }
                                                            // The two lists come from the same saved form's BXH.
                                                            List<OD_ZZ_Com_Fjsfb_1> modelList_Fjsfb_1 = BLLInstance.CreateOD_ZZ_Com_Fjsfb_1().GetModelList("BXH=" + modelFj.BXH);
                                                            List<OD_ZZ_Com_Fjsfb_2> modelList_Fjsfb_2 = BLLInstance.CreateOD_ZZ_Com_Fjsfb_2().GetModelList("BXH=" + modelFj.BXH);


                                                            XmlNode taxml5 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjssbbw/fjssbb/fjsnsrxxForm");
                                                            taxml5.ChildNodes.Item(0).InnerText = "11";
                                                            taxml5.ChildNodes.Item(1).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                                                            taxml5.ChildNodes.Item(2).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                                                            taxml5.ChildNodes.Item(3).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                                                            taxml5.ChildNodes.Item(4).InnerText = skssqq1;
                                                            taxml5.ChildNodes.Item(5).InnerText = skssqz1;
                                                            // DJLB 0 gives 2 in child 6, and any other value
                                                            // gives 1.
                                                            if (modelList_Fjsfb_1[0].DJLB.ToString() == "0")
                                                            {
                                                                taxml5.ChildNodes.Item(6).InnerText = "2";
                                                            }
                                                            else {
                                                                taxml5.ChildNodes.Item(6).InnerText = "1";
                                                            }
                                                            // DJZCLXDM needs a space, and its second piece is
                                                            // sent.
                                                            if (modelList_Fjsfb_1[0].DJZCLXDM.ToString() != "" && modelList_Fjsfb_1[0].DJZCLXDM.ToString() != null)
                                                            {
                                                                string[] tes4 = modelList_Fjsfb_1[0].DJZCLXDM.ToString().Split(' ');
                                                                taxml5.ChildNodes.Item(7).InnerText = tes4[1].ToString();
                                                            }
                                                            string strSFZJLXDM = "";
                                                            #region 证件类型范围  

                                                            // This is the same exact-match mapping as on the
                                                            // other two surcharge paths.
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals(""))
                                                            {
                                                                strSFZJLXDM = "";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("单位"))
                                                            {
                                                                strSFZJLXDM = "100";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("组织机构代码证"))
                                                            {
                                                                strSFZJLXDM = "101";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("营业执照"))
                                                            {
                                                                strSFZJLXDM = "102";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("税务登记证"))
                                                            {
                                                                strSFZJLXDM = "103";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("其他单位证件"))
                                                            {
                                                                strSFZJLXDM = "199";
                                                            }

                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("个人"))
                                                            {
                                                                strSFZJLXDM = "200";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("居民身份证") || modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("身份证"))
                                                            {
                                                                strSFZJLXDM = "201";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("军官证"))
                                                            {
                                                                strSFZJLXDM = "202";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("武警警官证"))
                                                            {
                                                                strSFZJLXDM = "203";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("士兵证"))
                                                            {
                                                                strSFZJLXDM = "204";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("军队离退休干部证"))
                                                            {
                                                                strSFZJLXDM = "205";
                                                            }

                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("残疾人证"))
                                                            {
                                                                strSFZJLXDM = "206";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("残疾军人证（1-8级）"))
                                                            {
                                                                strSFZJLXDM = "207";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("外国护照"))
                                                            {
                                                                strSFZJLXDM = "208";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("港澳居民来往内地通行证"))
                                                            {
                                                                strSFZJLXDM = "210";
                                                            }

                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("中华人民共和国往来港澳通行证"))
                                                            {
                                                                strSFZJLXDM = "212";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("台湾居民来往大陆通行证"))
                                                            {
                                                                strSFZJLXDM = "213";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("大陆居民往来台湾通行证"))
                                                            {
                                                                strSFZJLXDM = "214";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("外国人居留证"))
                                                            {
                                                                strSFZJLXDM = "215";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("外交官证"))
                                                            {
                                                                strSFZJLXDM = "216";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("使（领事）馆证"))
                                                            {
                                                                strSFZJLXDM = "217";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("海员证"))
                                                            {
                                                                strSFZJLXDM = "218";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("香港永久性居民身份证"))
                                                            {
                                                                strSFZJLXDM = "219";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("台湾身份证"))
                                                            {
                                                                strSFZJLXDM = "220";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("澳门特别行政区永久性居民身份证"))
                                                            {
                                                                strSFZJLXDM = "221";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("外国人身份证件"))
                                                            {
                                                                strSFZJLXDM = "222";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("就业失业登记证"))
                                                            {
                                                                strSFZJLXDM = "224";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("退休证"))
                                                            {
                                                                strSFZJLXDM = "225";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("离休证"))
                                                            {
                                                                strSFZJLXDM = "226";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("中国护照"))
                                                            {
                                                                strSFZJLXDM = "227";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("城镇退役士兵自谋职业证"))
                                                            {
                                                                strSFZJLXDM = "228";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("随军家属身份证明"))
                                                            {
                                                                strSFZJLXDM = "229";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("中国人民解放军军官转业证书"))
                                                            {
                                                                strSFZJLXDM = "230";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("中国人民解放军义务兵退出现役证"))
                                                            {
                                                                strSFZJLXDM = "231";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("中国人民解放军士官退出现役证"))
                                                            {
                                                                strSFZJLXDM = "232";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("外国人永久居留证"))
                                                            {
                                                                strSFZJLXDM = "233";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("就业创业证"))
                                                            {
                                                                strSFZJLXDM = "234";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("香港特别行政区护照"))
                                                            {
                                                                strSFZJLXDM = "235";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("澳门特别行政区护照"))
                                                            {
                                                                strSFZJLXDM = "236";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("医学出生证明"))
                                                            {
                                                                strSFZJLXDM = "291";
                                                            }
                                                            if (modelList_Fjsfb_1[0].SFZJLXDM.ToString().Equals("其他个人证件"))
                                                            {
                                                                strSFZJLXDM = "299";
                                                            }
                                                            #endregion
                                                            // Child 8 gets the mapped code, or an empty string
                                                            // when no name matched.
                                                            taxml5.ChildNodes.Item(8).InnerText = strSFZJLXDM;
                                                            taxml5.ChildNodes.Item(9).InnerText = modelList_Fjsfb_1[0].SFZJHM.ToString();
                                                            // A non-empty SSHYDM needs a space, and its second
                                                            // piece goes to child 10.
                                                            if (modelList_Fjsfb_1[0].SSHYDM.ToString() != "" && modelList_Fjsfb_1[0].SSHYDM.ToString() != null)
                                                            {
                                                                string[] tes9 = modelList_Fjsfb_1[0].SSHYDM.ToString().Split(' ');
                                                                taxml5.ChildNodes.Item(10).InnerText = tes9[1].ToString();
                                                            }
                                                            taxml5.ChildNodes.Item(11).InnerText = modelList_Fjsfb_1[0].LXFS.ToString();
                                                            // BY1 of the first detail record sets child 12, as
                                                            // before.
                                                            if (modelList_Fjsfb_2[0].BY1.ToString() != "" && modelList_Fjsfb_2[0].BY1.ToString() != null)
                                                            {
                                                                if (modelList_Fjsfb_2[0].BY1.ToString() == "0")
                                                                {
                                                                    taxml5.ChildNodes.Item(12).InnerText = "Y";
                                                                }
                                                                else
                                                                {
                                                                    taxml5.ChildNodes.Item(12).InnerText = "N";
                                                                }
                                                            }

                                                            // The grid is cloned and filled as on the other
                                                            // surcharge paths.
                                                            XmlNode taxml2 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjssbbw/fjssbb/sbxxGrid");
                                                            if (modelList_Fjsfb_2.Count > 0)
                                                            {
                                                                // The grid is sized to Count - 1 rows, as at 562.
                                                                for (int i = 1; i < modelList_Fjsfb_2.Count - 1; i++)
                                                                {
                                                                    taxml2.AppendChild(taxml2.ChildNodes.Item(0).Clone());
                                                                }
                                                                for (int i = 0; i < modelList_Fjsfb_2.Count - 1; i++)
                                                                {
                                                                    // Row numbers start at 1.
                                                                    taxml2.ChildNodes[i].ChildNodes.Item(0).InnerText = Convert.ToString(i + 1);
                                                                    taxml2.ChildNodes[i].ChildNodes.Item(1).InnerText = modelList_Fjsfb_2[i].SFZLX.ToString().Substring(0, 5);  //征收品目代码
                                                                    taxml2.ChildNodes[i].ChildNodes.Item(2).InnerText = modelList_Fjsfb_2[i].SFZLX.ToString(); //费（税）种（收入）品目名称

                                                                    taxml2.ChildNodes[i].ChildNodes.Item(3).InnerText = modelList_Fjsfb_2[i].YBZZS.Value.ToString("0.00");
                                                                    taxml2.ChildNodes[i].ChildNodes.Item(4).InnerText = modelList_Fjsfb_2[i].MDSE.Value.ToString("0.00");
                                                                    taxml2.ChildNodes[i].ChildNodes.Item(5).InnerText = modelList_Fjsfb_2[i].XFSE.Value.ToString("0.00");
                                                                    taxml2.ChildNodes[i].ChildNodes.Item(6).InnerText = modelList_Fjsfb_2[i].YYSE.Value.ToString("0.00");
                                                                    taxml2.ChildNodes[i].ChildNodes.Item(7).InnerText = modelList_Fjsfb_2[i].HJ.Value.ToString("0.00");
                                                                    // The rate is sent as a percentage.
                                                                    taxml2.ChildNodes[i].ChildNodes.Item(8).InnerText = (double.Parse(modelList_Fjsfb_2[i].SLHZSL.Value.ToString()) * 100).ToString();
                                                                    taxml2.ChildNodes[i].ChildNodes.Item(9).InnerText = modelList_Fjsfb_2[i].BQYNSE.Value.ToString("0.00");
                                                                    taxml2.ChildNodes[i].ChildNodes.Item(10).InnerText = modelList_Fjsfb_2[i].JMXZDM.ToString();
                                                                    taxml2.ChildNodes[i].ChildNodes.Item(11).InnerText = modelList_Fjsfb_2[i].JMXZDM.ToString();
                                                                    taxml2.ChildNodes[i].ChildNodes.Item(12).InnerText = modelList_Fjsfb_2[i].JME.Value.ToString("0.00");
                                                                    taxml2.ChildNodes[i].ChildNodes.Item(13).InnerText = modelList_Fjsfb_2[i].BQYJSE.Value.ToString("0.00");
                                                                    taxml2.ChildNodes[i].ChildNodes.Item(14).InnerText = modelList_Fjsfb_2[i].BQYBTSE.Value.ToString("0.00");
                                                                    taxml2.ChildNodes[i].ChildNodes.Item(15).InnerText = "";
                                                                    taxml2.ChildNodes[i].ChildNodes.Item(16).InnerText = "";
                                                                    taxml2.ChildNodes[i].ChildNodes.Item(17).InnerText = "";
                                                                    taxml2.ChildNodes[i].ChildNodes.Item(18).InnerText = "";
                                                                    // SFZMC needs at least two characters for the prefix
                                                                    // test.
                                                                    string sszfmc = modelList_Fjsfb_2[i].SFZMC.ToString().Substring(0, 2);
                                                                    if (sszfmc == "城维")
                                                                    {
                                                                        taxml2.ChildNodes[i].ChildNodes.Item(19).InnerText = "0007049901";
                                                                        taxml2.ChildNodes[i].ChildNodes.Item(20).InnerText = modelList_Fjsfb_2[i].BY2.ToString();
                                                                        taxml2.ChildNodes[i].ChildNodes.Item(22).InnerText = "SXA031900988";
                                                                    }
                                                                    else if (sszfmc == "教育")
                                                                    {
                                                                        taxml2.ChildNodes[i].ChildNodes.Item(19).InnerText = "0061049901";
                                                                        taxml2.ChildNodes[i].ChildNodes.Item(20).InnerText = modelList_Fjsfb_2[i].BY3.ToString();
                                                                        taxml2.ChildNodes[i].ChildNodes.Item(22).InnerText = "SXA031900993";
                                                                    }
                                                                    else if (sszfmc == "地方")
                                                                    {
                                                                        taxml2.ChildNodes[i].ChildNodes.Item(19).InnerText = "0099049901";
                                                                        taxml2.ChildNodes[i].ChildNodes.Item(20).InnerText = modelList_Fjsfb_2[i].BY4.ToString();
                                                                        taxml2.ChildNodes[i].ChildNodes.Item(22).InnerText = "SXA031900994";
                                                                    }
                                                                    // BY5 is written before the flag test, which may
                                                                    // overwrite it with 0.
                                                                    taxml2.ChildNodes[i].ChildNodes.Item(21).InnerText = modelList_Fjsfb_2[i].BY5.ToString();
                                                                    // BY1 of row 0 applies to every row, as at 608.
                                                                    if (modelList_Fjsfb_2[0].BY1.ToString() != "" && modelList_Fjsfb_2[0].BY1.ToString() != null)
                                                                    {
                                                                        if (modelList_Fjsfb_2[0].BY1.ToString() == "0")
                                                                        {
                                                                            taxml2.ChildNodes[i].ChildNodes.Item(23).InnerText = "Y";
                                                                        }
                                                                        else
                                                                        {
                                                                            taxml2.ChildNodes[i].ChildNodes.Item(23).InnerText = "N";
                                                                            taxml2.ChildNodes[i].ChildNodes.Item(20).InnerText = "0";
                                                                            taxml2.ChildNodes[i].ChildNodes.Item(21).InnerText = "0";
                                                                            taxml2.ChildNodes[i].ChildNodes.Item(19).InnerText = "";
                                                                            taxml2.ChildNodes[i].ChildNodes.Item(22).InnerText = "";
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                            // The signer block is filled the same way as on the
                                                            // other paths.
                                                            XmlNode taxml7 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjssbbw/fjssbb/fjsslxxForm");
                                                            taxml7.ChildNodes.Item(0).InnerText = modelList_Fjsfb_1[0].NSRQZ.ToString();
                                                            taxml7.ChildNodes.Item(1).InnerText = modelList_Fjsfb_1[0].DLRSFZH.ToString();
                                                            taxml7.ChildNodes.Item(2).InnerText = "22300gdfwt0";
                                                            taxml7.ChildNodes.Item(3).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                                                            taxml7.ChildNodes.Item(4).InnerText = "22300000000";

                                                            XmlNode taxml6 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/sbsbbcTjqtxxVO");
                                                            string ssxxm_1 = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.FxDjxh;
                                                            
                                                            taxml6.ChildNodes.Item(0).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.FxDjxh;
                                                            // Child 5 takes the full region code, as on the
                                                            // other paths.
                                                            taxml6.ChildNodes.Item(5).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_scjydzxzqhszDm.ToString();

                                                            // The seven surcharge query values and the period
                                                            // bounds fill this block.
                                                            XmlNode taxml8 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/sbCwgzNsrxxVo");
                                                            taxml8.ChildNodes.Item(0).InnerText = uuid1;
                                                            taxml8.ChildNodes.Item(1).InnerText = PZXH1;
                                                            taxml8.ChildNodes.Item(2).InnerText = ZZJGDM1;
                                                            taxml8.ChildNodes.Item(3).InnerText = DJJG_DM1;
                                                            taxml8.ChildNodes.Item(4).InnerText = nsrzt1;
                                                            taxml8.ChildNodes.Item(5).InnerText = zclxDm1;
                                                            taxml8.ChildNodes.Item(6).InnerText = qx1;
                                                            taxml8.ChildNodes.Item(7).InnerText = skssqq1;
                                                            taxml8.ChildNodes.Item(8).InnerText = skssqz1;
                                                            taxml8.ChildNodes.Item(9).InnerText = "";
                                                            // Either result of the surcharge submit records the
                                                            // filing and locks the row.
                                                            FxResult fxResultFjss = new FxSoap().RunCxfjsf("SJJZ.SB.BCFJSSBBCWGZ.Commom", xmlDoc.InnerXml, GetYJN());
                                                            if (fxResultFjss.Flag == false)
                                                            {
                                                                // The warning appends the server's Value to the
                                                                // surcharge failure text.
                                                                MessageEx.ShowWarnMsg("增值税申报成功\r\n 附加税费申报失败!" + fxResultFjss.Value.ToString());
                                                                WriteSBGL("增值税", "1", GetSQ("增值税"));
                                                                frmODWelcome frm1 = new frmODWelcome();
                                                                frm1.ConstructFxQingce();
                                                                IFxRfsQingce iFxRfs = FxObjTemp.FrmQingce as IFxRfsQingce;
                                                                if (iFxRfs != null)
                                                                    iFxRfs.RefreshQc();

                                                                FpSOperater.DeclareLocked(fpSpread1, 1.ToString(), OD_SB_Date.MonthString);
                                                            }
                                                            else
                                                            {
                                                                // The shorter success message appears only when the
                                                                // resubmit and the surcharge return both succeed.
                                                                MessageEx.ShowOkMsg("申报成功！(请进入申报管理--税费缴纳模块进行扣款)");
                                                                WriteSBGL("增值税", "1", GetSQ("增值税"));
                                                                frmODWelcome frm1 = new frmODWelcome();
                                                                frm1.ConstructFxQingce();
                                                                IFxRfsQingce iFxRfs = FxObjTemp.FrmQingce as IFxRfsQingce;
                                                                if (iFxRfs != null)
                                                                    iFxRfs.RefreshQc();

                                                                FpSOperater.DeclareLocked(fpSpread1, 1.ToString(), OD_SB_Date.MonthString);
                                                            }
                                                            }
                                                            else
                                                            {
                                                                // When the trial fails, the method returns without
                                                                // recording or locking the period.
                                                                frmOD_SB_DeclareRst frm = new frmOD_SB_DeclareRst();
                                                                // The dialog shows the failed trial's result before
                                                                // the handler returns.
                                                                frm.FxResult = fxResultFjsfQfxx;
                                                                frm.ShowDialog();
                                                                return;
                                                            }



                                                        }
                                                        else
                                                        {
                                                            // fxResult3 is the failed surcharge query on this
                                                            // path.
                                                            frmOD_SB_DeclareRst frm = new frmOD_SB_DeclareRst();
                                                            frm.FxResult = fxResult3;
                                                            frm.ShowDialog();
                                                            return;
                                                        }

                                                        #endregion
                                                    }

                                                }
                                                else
                                                {
                                                    // This shows the resubmit's result, fxResult1,
                                                    // when the resubmit fails.
                                                    frmOD_SB_DeclareRst frm1 = new frmOD_SB_DeclareRst();
                                                    // fxResult1 is the rejected resubmit with flag S.
                                                    frm1.FxResult = fxResult1;
                                                    frm1.ShowDialog();
                                                    return;
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // Log.Error records the exception before the message,
                                            // so a failure after an accepted first submit leaves a
                                            // log entry; the middle catch shows its message
                                            // without logging.
                                            Log.Error(ex);
                                            // The message shows only ex.Message, and the filing is
                                            // not recorded and the row not locked, even if a
                                            // resubmit was already accepted.
                                            MessageEx.ShowErrorMsg("申报过程出错！\r\n" + ex.Message + "\r\n");
                                        }
                                    }
                                    else
                                    {
                                        // If the first submit is rejected, the server result is
                                        // shown and nothing is recorded or locked.
                                        frmOD_SB_DeclareRst frm = new frmOD_SB_DeclareRst();
                                        // fxResult here is the rejected first submit, shown as the
                                        // server returned it.
                                        frm.FxResult = fxResult;
                                        frm.ShowDialog();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // This catch covers the packing, the replace and the first
                                    // submit. Anything after a successful first submit is caught
                                    // at 1755 instead.
                                    MessageEx.ShowErrorMsg("申报过程出错！\r\n" + ex.Message + "\r\n");
                                }
                            }

                        }
                        else
                        {
                            // If the server query fails, its message is shown and logged, and
                            // nothing is submitted.
                            MessageEx.ShowWarnMsg(fxResult.Value.ToString());
                            // Log.Error receives the whole FxResult, not an exception, after the
                            // warning has been shown.
                            Log.Error(fxResult);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Every exception not caught deeper, including a failure of the template
                        // load, the query, Pd or the amount conversion, shows the message asking
                        // the user to save the relief detail table first.
                        Log.Error(ex);
                        // The warning asks the user to save the relief detail table before
                        // correcting, whatever exception reached this catch.
                        MessageEx.ShowWarnMsg("减免明细表没有保存，请先保存在进行更正申报");
                    }
            }
        }

        /// <summary>
        /// With no saved surcharge form for the period, the VAT filing is recorded, the filing
        /// list refreshed and the period locked, and the user told the surcharge was not filed.
        /// </summary>
        private void RecordVatFilingWithoutSurcharge()
        {
            // The message says the VAT filing succeeded and the surcharge return failed, with no
            // server text, since no surcharge request was sent.
            MessageEx.ShowWarnMsg("增值税申报成功\r\n 附加税费申报失败!");
            // WriteSBGL gets the tax name, status 1 and GetSQ's period, the same call the handler
            // makes on its other recording paths.
            WriteSBGL("增值税", "1", GetSQ("增值税"));
            // A welcome form is created only to call ConstructFxQingce, and it is not shown.
            frmODWelcome frm = new frmODWelcome();
            frm.ConstructFxQingce();
            // The refresh runs only if FrmQingce implements IFxRfsQingce.
            IFxRfsQingce iFxRfs = FxObjTemp.FrmQingce as IFxRfsQingce;
            if (iFxRfs != null)
                iFxRfs.RefreshQc();

            // Row 1 is locked for OD_SB_Date.MonthString, the same key the handler uses.
            FpSOperater.DeclareLocked(fpSpread1, 1.ToString(), OD_SB_Date.MonthString);
        }
    }
}
