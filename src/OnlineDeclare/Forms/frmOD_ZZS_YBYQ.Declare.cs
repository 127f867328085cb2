/*
 * Corrects an already filed VAT return for the current period. The handler checks the local filing
 * status and the period against today's month. It then queries the original filing, packs a new
 * return, and refuses it if its amount due is below the first filing's. If the amount passes, it
 * submits the return, lets the user settle a comparison result in a dialog, and on success writes
 * the local status, rebuilds and refreshes the inventory, and locks the sheet. A prompt chooses
 * between two near-identical paths, and only the second goes on, after the VAT correction is
 * accepted, to query, rebuild and resubmit the surcharge return from stored records. Both paths
 * share the inventory list in FxObjTemp, the period strings of OD_SB_Date, the collection-period
 * config value and fpSpread1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Forms.SB;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_YBYQ : Form, Pelbevio.eTax.Common.Interface.IFormState, IOD_SB_DeclareState, Pelbevio.eTax.Common.Interface.IFinalGetData 
    {
        /// <summary>
        /// Runs the whole correction in this one handler. Each service call returns an FxResult:
        /// when Flag is true, Value holds the reply XML that is parsed next; when Flag is false,
        /// Value is the text shown to the user or passed to the result dialog.
        /// </summary>
        private void gzsbDeclare_Click_Click(object sender, EventArgs e)
        {
            // These lines run before the try block below, so an exception while reading the
            // inventory list is not caught by the logging handler at the end of the method.
            List<FxSbqcxx> lisSbqc = FxObjTemp.pubFxSbqcxx;
            // A "申报成功" status in the local inventory for this form blocks the correction until the
            // local status is reset.
            FxSbqcxx ModSbzt = lisSbqc.FirstOrDefault(o => o.YzpzzlDm == "BDA0610606");
            // Any other status text, or no entry for this form code, lets the correction go on.
            // The comparison is an exact string match, so a status with extra spaces would not
            // block.
            if (ModSbzt != null && ModSbzt.SbResult == "申报成功")
            {
                MessageEx.ShowWarnMsg("请先重置本地申报状态！");
                return;
            }
            // This outer try only logs. The two inner try blocks around each submission show their
            // own error text, so an exception's handling depends on which step threw it.
            try
            {
                // OK here means correcting VAT only. Any other answer runs the path below, which
                // also corrects the surcharge return after VAT succeeds.
                if (MessageEx.ShowAskMsg("是否只更正增值税，不更正附加税费？") == DialogResult.OK)
                {
                    /*
                     * 1、有效属期
                     */
                    string strXqM = DateTime.Now.ToString("yyyy-MM-dd");
                    // The month and year come from fixed character positions of the "yyyy-MM-dd"
                    // string: characters 5-6 are the month and 0-3 the year. For example, a run in
                    // April gives intXqM = 4.
                    int intXqM = int.Parse(strXqM.Substring(5, 2));
                    int intXqY = int.Parse(strXqM.Substring(0, 4));
                    //2015年新增需求相关抓取参数判断!
                    if (new OD_SB_Config().GetValue(EnumOD_SB_Config.征收期抓取参数_增值税) == "20")
                    {
                        // For monthly filing, the period end month must be the month before today.
                        // December is mapped to 0 so that a January run, where intXqM - 1 is 0,
                        // matches a period ending the previous December.
                        int intEndTime = int.Parse(OD_SB_Date.MonthEndString.Substring(5, 2).ToString());
                        // MonthEndString must also keep the yyyy-MM-dd layout, because its month
                        // is read from characters 5-6. Only the month numbers are compared, not
                        // the years.
                        if (intEndTime == 12)
                        {
                            intEndTime = 0;
                        }
                        // Worked case: in March intXqM - 1 is 2, so only a period ending in month
                        // 02 passes. Any other month end stops here with the warning, and nothing
                        // is sent.
                        if (intXqM - 1 != intEndTime)
                        {
                            MessageEx.ShowWarnMsg("更正属期无效，只能更正当前有效属期");
                            return;
                        }
                    }
                    // For quarterly filing, the check runs only in the first month of a quarter.
                    // In other months, any quarter end passes this step.
                    switch (intXqM)
                    {
                        case 1:
                        case 4:
                        case 7:
                        case 10:
                            // When the config is "20", the monthly check above has already run and
                            // this block's condition is false. So for a single run at most one of
                            // the two period checks applies.
                            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.征收期抓取参数_增值税) == "30")
                            {
                                // The quarter end must be the month before today, for example an
                                // April run needs a period ending in March. December is again
                                // mapped to 0 for a January run.
                                int intEndTime = int.Parse(OD_SB_Date.SeasonEndString.Substring(5, 2).ToString());
                                if (intEndTime == 12)
                                {
                                    intEndTime = 0;
                                }
                                // For example, a run in July has intXqM - 1 = 6, so the quarter
                                // must end in month 06. A quarter ending in 03 or 09 is refused
                                // here.
                                if (intXqM - 1 != intEndTime)
                                {
                                    MessageEx.ShowWarnMsg("更正属期无效，只能更正当前有效属期");
                                    return;
                                }
                            }
                            break;
                        default:
                            break;
                    }
                    // The config value picks the period: "20" uses the month bounds and "30" uses
                    // the quarter bounds. Any other value leaves both bounds empty, and they are
                    // sent that way.
                    XmlDocument xmlDoc = new XmlDocument();
                    //按月
                    string yhzzssunncode = OD_SB_Date.MonthString;
                    // Both bounds start empty and are replaced only for "20" or "30". These same
                    // two strings are later written into the query templates and, in the combined
                    // path, into the surcharge return.
                    string skssqq = "";
                    string skssqz = "";
                    if (new OD_SB_Config().GetValue(EnumOD_SB_Config.征收期抓取参数_增值税) == "20")
                    {
                        yhzzssunncode = OD_SB_Date.MonthString;
                        skssqq = OD_SB_Date.MonthStartString;
                        skssqz = OD_SB_Date.MonthEndString;
                    }
                    if (new OD_SB_Config().GetValue(EnumOD_SB_Config.征收期抓取参数_增值税) == "30")
                    {
                        yhzzssunncode = OD_SB_Date.SeasonString;
                        skssqq = OD_SB_Date.SeasonStartString;
                        skssqz = OD_SB_Date.SeasonEndString;
                    }

                    // Gz.xml is a query template whose placeholders are replaced by plain string
                    // substitution. The placeholder text must match the template exactly, or the
                    // query goes out with the literal markers.
                    xmlDoc.Load(Path.Combine(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3"), "Gz.xml"));
                    // The placeholders are replaced on the serialized text, so a marker is
                    // replaced wherever it sits, in text or in an attribute. string.Replace
                    // inserts the values without XML escaping, so they must not contain markup
                    // characters.
                    string StrXml = xmlDoc.InnerXml.ToString();
                    StrXml = StrXml.Replace("---sssqq---", skssqq );
                    StrXml = StrXml.Replace("---sssqz---", skssqz);
                    // This is the same form code that the status check at the top looks up in the
                    // inventory. It selects which form's original filing the query returns.
                    StrXml = StrXml.Replace("---yzpzzldm---", "BDA0610606");
                    // This looks up the original filing for the period. Its reply supplies the
                    // identifiers needed to correct that filing and the amount due that was filed
                    // first.
                    FxResult fxRst = new FxSoap().RunSbNew(FxServiceID.SB_Sbuuidcx, StrXml, GetYJN());

                    if (fxRst.Flag)
                    {
                        // The whole reply text is parsed as one XML document. A reply that is not
                        // well formed throws here, and only the outer handler logs it.
                        xmlDoc = new XmlDocument() { InnerXml = fxRst.Value.ToString() };
                        // The seven nsrxxVO fields are read by position, so the reply's element
                        // order must match this sequence.
                        XmlNode clyNode = XmlOpr.GetNodeByPath(xmlDoc, ("taxML/nsrxxVO"));
                        // These seven values are passed to PostNsrxxVO unchanged and in the order
                        // they were read. Swapping two reads would put them in the wrong elements
                        // of the fragment.
                        String djxh = clyNode.ChildNodes.Item(0).InnerText;
                        String skssq_q = clyNode.ChildNodes.Item(1).InnerText;//申报时间，开始时间
                        String skssq_z = clyNode.ChildNodes.Item(2).InnerText;//结束时间
                        String fp = clyNode.ChildNodes.Item(3).InnerText;
                        String fs = clyNode.ChildNodes.Item(4).InnerText;
                        String mk = clyNode.ChildNodes.Item(5).InnerText;
                        String fslxq = clyNode.ChildNodes.Item(6).InnerText;

                        //获取第一次申报的应补退税额
                        XmlNodeList ybtse = xmlDoc.GetElementsByTagName("ybtse");
                        // Only the first ybtse element is used. If the reply has none, this throws
                        // and the outer handler logs it with no message to the user.
                        String strybtse = ybtse[0].ChildNodes.Item(0).InnerText.ToString();

                        // The fragment is built before the return is packed, but it is inserted
                        // only after the amount comparison passes.
                        String nsrxxvo = PostNsrxxVO(djxh, skssq_q, skssq_z, fp, fs, mk, fslxq);
                        // The return to submit is packed at this point, after the period query has
                        // succeeded. Its text is what Pd receives and what is sent below.
                        String StrZzsXml = new SB_PackData_ZZNew().GetBwData(GetYJN());

                        string sBjyVo = Pd(StrZzsXml);
                        // The corrected amount due comes from the locally built return, and the
                        // amount from the first filing comes from the service reply. Both are
                        // parsed as double, and the correction goes ahead only when the new amount
                        // is equal or higher, e.g. 1200.00 >= 1000.00 passes and 800.00 is
                        // refused. A non-numeric value in either throws before anything is
                        // submitted.
                        if (Convert.ToDouble(sBjyVo) >= Convert.ToDouble(strybtse))
                        {
                              try
                            {
                                // The nsrxxVO fragment built from the query reply replaces the
                                // closing root tag, so PostNsrxxVO must return that fragment with
                                // its own closing "</taxML>". Otherwise the submitted XML is not
                                // well formed.
                                StrZzsXml = StrZzsXml.Replace("</taxML>", nsrxxvo);
                                // fxRst is reassigned here, so after this line it holds the
                                // submission reply and no longer holds the period query reply. The
                                // same service name is used again for any resubmission.
                                fxRst = new FxSoap().RunSbNew("SJJZ.SB.sbSubmit.GzZzsybnsr", StrZzsXml, GetYJN());
                                // A Flag of false means the submission was refused, and the else
                                // branch at the end shows the reply in the result dialog.
                                if (fxRst.Flag)
                                {
                                    #region 返回增值税报文，如果比对额大于零，弹出框供用户决策
                                    // An exception inside this try, for example while reading the
                                    // reply, is caught with no message. Control then still reaches
                                    // the success handling after the region.
                                    try
                                    {
                                        //解析xml
                                        xmlDoc = new XmlDocument() { InnerXml = fxRst.Value };
                                        // returnBz decides whether the user must rule on a
                                        // comparison. Only "N" opens the dialog. Any other value
                                        // skips the block and goes straight on to the success
                                        // handling below.
                                        XmlNode bcghNode = XmlOpr.GetNodeByPath(xmlDoc, "taxML/SBSaveReturnVO/returnBz");
                                        XmlNode sBSbbdBdjgVO = XmlOpr.GetNodeByPath(xmlDoc, "taxML/SBZzsSaveReturnVO/sBSbbdBdjgVO/bdjgmxGrid");
                                        StringBuilder sBuilder = new StringBuilder();
                                        // bcghNode.InnerText  Y 保存成功     
                                        if (bcghNode.InnerText == "N")
                                        {
                                            // The dialog receives the whole reply XML. It reports
                                            // the user's choice back through zzl and the chosen
                                            // comparison flag through BDBJ.
                                            frmOD_SB_BdMx bdmx = new frmOD_SB_BdMx();
                                            bdmx.XmlStr = xmlDoc.InnerXml;
                                            // TopMost keeps the dialog above the main form, and
                                            // ShowDialog blocks until it closes. Because of that,
                                            // zzl and BDBJ are read only after the user has
                                            // decided.
                                            bdmx.TopMost = true;
                                            bdmx.ShowDialog();
                                            // A "100" result from the dialog resubmits the same
                                            // correction with the comparison flag the user chose,
                                            // written into the ninth child of SBSBbcTjqtxxVO. A
                                            // "0" result abandons the filing before any local
                                            // status is written.
                                            if (bdmx.zzl.ToString() == "100")
                                            {
                                                FxResult gzValue = new FxResult() { Flag = false, Value = string.Empty };
                                                // The resubmission starts from StrZzsXml, which
                                                // already carries the nsrxxVO fragment. Only the
                                                // flag in SBSBbcTjqtxxVO differs from the first
                                                // submission.
                                                XmlDocument xmlGzDoc = new XmlDocument() { InnerXml = StrZzsXml };
                                                XmlNode nsrxxNode = SBBW_XmlOpr.GetNodeByPath(xmlGzDoc, ("taxML/SBSBbcTjqtxxVO"));
                                                // The flag is placed by child position, so the order
                                                // of elements in the packed return must not change.
                                                nsrxxNode.ChildNodes.Item(8).InnerText = bdmx.BDBJ.ToString();
                                                // When this second submission succeeds, control
                                                // leaves the block and reaches the same success
                                                // handling as a first-time "Y" reply.
                                                gzValue = new FxSoap().RunSbNew("SJJZ.SB.sbSubmit.GzZzsybnsr", xmlGzDoc.InnerXml, GetYJN());
                                                if (!gzValue.Flag)
                                                {
                                                    // A failed resubmission shows the first reply
                                                    // (fxRst), not gzValue.
                                                    frmOD_SB_DeclareRst frmRst = new frmOD_SB_DeclareRst() { FxResult = fxRst };
                                                    frmRst.ShowDialog();
                                                    return;
                                                }
                                            }
                                            // A zzl value other than "100" or "0" does neither.
                                            // That case falls through to the success message and
                                            // the status write below.
                                            if (bdmx.zzl.ToString() == "0")
                                            {
                                                 return;
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                    #endregion
                                    // Success handling runs in this order: write the local status
                                    // file, rebuild the inventory, refresh the inventory form if
                                    // it is open, then lock the sheet for the month.
                                    MessageEx.ShowOkMsg("申报成功！(请进入申报管理--税费缴纳模块进行扣款)");

                                    //写状态文件
                                    WriteSBGL("增值税", "1", GetSQ("增值税"));

                                    //构造清册
                                    new frmODWelcome().ConstructFxQingce();
                                    //调用刷新
                                    IFxRfsQingce Iqc = FxObjTemp.FrmQingce as IFxRfsQingce;
                                    // FrmQingce is cast with "as", so when it is null or does not
                                    // implement IFxRfsQingce the refresh is skipped. The inventory
                                    // rebuild on the line above has still run.
                                    if (Iqc != null) Iqc.RefreshQc();

                                    // The sheet is locked against MonthString even when the period
                                    // is a quarter.
                                    FpSOperater.DeclareLocked(fpSpread1, "1", OD_SB_Date.MonthString);
                                }
                                else
                                { 

                                    // A refused submission shows the reply in the result dialog
                                    // and writes no local status, so the form can be corrected and
                                    // sent again.
                                    frmOD_SB_DeclareRst frmRst = new frmOD_SB_DeclareRst() { FxResult = fxRst };
                                    frmRst.ShowDialog();
                                }
                            }
                            catch (Exception ex)
                            {
                                // This handler catches errors from the submission call and from
                                // the success handling and shows their message. Errors in the
                                // earlier query and packing steps go to the outer handler instead,
                                // and that handler only logs them.
                                MessageEx.ShowErrorMsg("申报过程出错！\r\n" + ex.Message + "\r\n");
                            }
                        }
                        else
                        {
                            // The refusal message shows both amounts so the user can see the
                            // amount the correction has to reach.
                            MessageEx.ShowWarnMsg("您更正的应补退税额"+Convert.ToDouble(sBjyVo)+"元必须大于等于您第一次申报成功的应补退税额"+Convert.ToDouble(strybtse)+"元！");
                            // At this return only the period query has been sent. The refusal
                            // leaves no local status change.
                            return;
                        }
                    }
                    else
                    {
                        // A failed period lookup shows the service text and logs it. Nothing has
                        // been submitted at this point.
                        MessageEx.ShowWarnMsg(fxRst.Value.ToString());
                        // The same failure text is shown to the user and written to the log.
                        Log.Error(fxRst);
                    }
                }
                else
                {
                    /*
                     * 1、有效属期
                     */
                    string strXqM = DateTime.Now.ToString("yyyy-MM-dd");
                    // From here to the submission, this branch repeats the period check, bounds
                    // and query of the VAT-only branch step for step. A change to one copy has to
                    // be made in the other as well.
                    int intXqM = int.Parse(strXqM.Substring(5, 2));
                    int intXqY = int.Parse(strXqM.Substring(0, 4));
                    //2015年新增需求相关抓取参数判断!
                    if (new OD_SB_Config().GetValue(EnumOD_SB_Config.征收期抓取参数_增值税) == "20")
                    {
                        int intEndTime = int.Parse(OD_SB_Date.MonthEndString.Substring(5, 2).ToString());
                        if (intEndTime == 12)
                        {
                            intEndTime = 0;
                        }
                        // Same month rule as in the VAT-only branch. For example, a run in January
                        // needs a period end month of 12, which was mapped to 0 just above.
                        if (intXqM - 1 != intEndTime)
                        {
                            MessageEx.ShowWarnMsg("更正属期无效，只能更正当前有效属期");
                            return;
                        }
                    }
                    switch (intXqM)
                    {
                        case 1:
                        case 4:
                        case 7:
                        case 10:
                            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.征收期抓取参数_增值税) == "30")
                            {
                                int intEndTime = int.Parse(OD_SB_Date.SeasonEndString.Substring(5, 2).ToString());
                                if (intEndTime == 12)
                                {
                                    intEndTime = 0;
                                }
                                // Same quarter rule as in the VAT-only branch. For example, an
                                // October run needs a quarter ending in month 09.
                                if (intXqM - 1 != intEndTime)
                                {
                                    MessageEx.ShowWarnMsg("更正属期无效，只能更正当前有效属期");
                                    return;
                                }
                            }
                            break;
                        default:
                            break;
                    }
                    XmlDocument xmlDoc = new XmlDocument();
                    //按月
                    string yhzzssunncode = OD_SB_Date.MonthString;
                    string skssqq = "";
                    string skssqz = "";
                    if (new OD_SB_Config().GetValue(EnumOD_SB_Config.征收期抓取参数_增值税) == "20")
                    {
                        yhzzssunncode = OD_SB_Date.MonthString;
                        skssqq = OD_SB_Date.MonthStartString;
                        skssqz = OD_SB_Date.MonthEndString;
                    }
                    if (new OD_SB_Config().GetValue(EnumOD_SB_Config.征收期抓取参数_增值税) == "30")
                    {
                        // In this branch yhzzssunncode is read later. It picks the stored tax
                        // record that supplies the surcharge data, so it must follow the same
                        // month or quarter choice as skssqq and skssqz.
                        yhzzssunncode = OD_SB_Date.SeasonString;
                        skssqq = OD_SB_Date.SeasonStartString;
                        skssqz = OD_SB_Date.SeasonEndString;
                    }

                    // The query template is loaded again from the same file, and the placeholders
                    // are replaced by string substitution as in the VAT-only branch.
                    xmlDoc.Load(Path.Combine(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3"), "Gz.xml"));
                    string StrXml = xmlDoc.InnerXml.ToString();
                    StrXml = StrXml.Replace("---sssqq---", skssqq );
                    StrXml = StrXml.Replace("---sssqz---", skssqz);
                    StrXml = StrXml.Replace("---yzpzzldm---", "BDA0610606");
                    FxResult fxRst = new FxSoap().RunSbNew(FxServiceID.SB_Sbuuidcx, StrXml, GetYJN());

                    // When this query fails, the else branch at the end shows and logs the service
                    // text, and neither return is submitted.
                    if (fxRst.Flag)
                    {
                        xmlDoc = new XmlDocument() { InnerXml = fxRst.Value.ToString() };
                        XmlNode clyNode = XmlOpr.GetNodeByPath(xmlDoc, ("taxML/nsrxxVO"));
                        String djxh = clyNode.ChildNodes.Item(0).InnerText;
                        String skssq_q = clyNode.ChildNodes.Item(1).InnerText;//申报时间，开始时间
                        String skssq_z = clyNode.ChildNodes.Item(2).InnerText;//结束时间
                        String fp = clyNode.ChildNodes.Item(3).InnerText;
                        String fs = clyNode.ChildNodes.Item(4).InnerText;
                        String mk = clyNode.ChildNodes.Item(5).InnerText;
                        String fslxq = clyNode.ChildNodes.Item(6).InnerText;

                        //获取第一次申报的应补退税额
                        XmlNodeList ybtse = xmlDoc.GetElementsByTagName("ybtse");
                        String strybtse = ybtse[0].ChildNodes.Item(0).InnerText.ToString();

                        String nsrxxvo = PostNsrxxVO(djxh, skssq_q, skssq_z, fp, fs, mk, fslxq);
                        String StrZzsXml = new SB_PackData_ZZNew().GetBwData(GetYJN());

                        // The comparison below uses the same double conversion and the same rule
                        // as the VAT-only branch.
                        string sBjyVo = Pd(StrZzsXml);
                        // zzsgzcg records whether the VAT correction has been accepted. The catch
                        // below uses it to tell a VAT failure, which is rethrown, from a surcharge
                        // failure after VAT success, which is reported and recorded.
                        bool zzsgzcg = false;
                        if (Convert.ToDouble(sBjyVo) >= Convert.ToDouble(strybtse))
                        {
                              try
                            {
                                // The nsrxxVO fragment replaces the closing root tag exactly as in
                                // the VAT-only branch, so the same requirement on PostNsrxxVO's
                                // output holds here.
                                StrZzsXml = StrZzsXml.Replace("</taxML>", nsrxxvo);
                                fxRst = new FxSoap().RunSbNew("SJJZ.SB.sbSubmit.GzZzsybnsr", StrZzsXml, GetYJN());
                                if (fxRst.Flag)
                                {
                                    #region 返回增值税报文，如果比对额大于零，弹出框供用户决策
                                    try
                                    {
                                        //解析xml
                                        xmlDoc = new XmlDocument() { InnerXml = fxRst.Value };
                                        XmlNode bcghNode = XmlOpr.GetNodeByPath(xmlDoc, "taxML/SBSaveReturnVO/returnBz");
                                        XmlNode sBSbbdBdjgVO = XmlOpr.GetNodeByPath(xmlDoc, "taxML/SBZzsSaveReturnVO/sBSbbdBdjgVO/bdjgmxGrid");
                                        StringBuilder sBuilder = new StringBuilder();
                                        // bcghNode.InnerText  Y 保存成功     
                                        // A "Y" correction was accepted as sent: there is no comparison to decide on and
                                        // nothing to resubmit, so it goes straight on to the surcharge correction.
                                        bool bcgh = bcghNode.InnerText == "Y";
                                        // A returnBz other than "Y" or "N" skips this whole block.
                                        // In that case no message is shown, no status is written,
                                        // and the surcharge is not attempted.
                                        if (bcghNode.InnerText == "N" || bcgh)
                                        {
                                            frmOD_SB_BdMx bdmx = new frmOD_SB_BdMx();
                                            bdmx.XmlStr = xmlDoc.InnerXml;
                                            bdmx.TopMost = true;
                                            // For "Y" the dialog is never shown. bdmx is still
                                            // created, because the check for "0" after this block
                                            // reads its zzl.
                                            if (!bcgh) bdmx.ShowDialog();
                                            if (bcgh || bdmx.zzl.ToString() == "100")
                                            {
                                                // gzValue starts with Flag equal to bcgh. A "Y"
                                                // reply therefore counts as accepted with no second
                                                // call, while an "N" reply needs the resubmission
                                                // below to set Flag.
                                                FxResult gzValue = new FxResult() { Flag = bcgh, Value = string.Empty };
                                                if (!bcgh)
                                                {
                                                    XmlDocument xmlGzDoc = new XmlDocument() { InnerXml = StrZzsXml };
                                                    XmlNode bdNode = SBBW_XmlOpr.GetNodeByPath(xmlGzDoc, ("taxML/SBSBbcTjqtxxVO"));
                                                    // The flag goes into the ninth child by position,
                                                    // the same place as in the VAT-only branch.
                                                    bdNode.ChildNodes.Item(8).InnerText = bdmx.BDBJ.ToString();
                                                    gzValue = new FxSoap().RunSbNew("SJJZ.SB.sbSubmit.GzZzsybnsr", xmlGzDoc.InnerXml, GetYJN());
                                                }
                                                if (gzValue.Flag)
                                                {
                                                    zzsgzcg = true;
                                                    // The surcharge correction begins only after the VAT
                                                    // correction has been accepted, as sent or on resubmission. The
                                                    // same query template is reused with the surcharge
                                                    // form code to find that form's original filing.
                                                    xmlDoc.Load(Path.Combine(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3"), "Gz.xml"));
                                                    StrXml = xmlDoc.InnerXml.ToString();
                                                    StrXml = StrXml.Replace("---sssqq---", skssqq );
                                                    StrXml = StrXml.Replace("---sssqz---", skssqz);
                                                    // Only the form code differs from the VAT query. The
                                                    // period bounds are the same skssqq and skssqz
                                                    // chosen above.
                                                    StrXml = StrXml.Replace("---yzpzzldm---", "BDA0610678");
                                                    FxResult qcvalue = new FxResult() { Flag = false, Value = string.Empty };
                                                    // The seven fields of this reply are read by
                                                    // position too, and they are in a different order
                                                    // from the VAT query.
                                                    qcvalue = new FxSoap().RunCxfjsf(FxServiceID.SB_Sbuuidcx, StrXml, GetYJN());
                                                    // When this query fails, the else branch near the
                                                    // end shows qcvalue in the result dialog and
                                                    // returns.
                                                    if (qcvalue.Flag)
                                                    {
                                                        xmlDoc = new XmlDocument() { InnerXml = qcvalue.Value.ToString() };
                                                        XmlNode cly1Node = XmlOpr.GetNodeByPath(xmlDoc, ("taxML/nsrxxVO"));
                                                        // qc_pzxh, qc_sbuuid and qc_yzpzzlDm go into the
                                                        // setup request just below. All seven values are
                                                        // written into sbCwgzNsrxxVo before the surcharge
                                                        // return is sent.
                                                        String qc_pzxh = cly1Node.ChildNodes.Item(0).InnerText;
                                                        String qc_sbuuid = cly1Node.ChildNodes.Item(1).InnerText;
                                                        String qc_dzswj_gkbm = cly1Node.ChildNodes.Item(2).InnerText;
                                                        String qc_sbdm = cly1Node.ChildNodes.Item(3).InnerText;
                                                        String qc_skssqq = cly1Node.ChildNodes.Item(4).InnerText;
                                                        String qc_yzpzzlDm = cly1Node.ChildNodes.Item(5).InnerText;
                                                        String qc_swjgzzjgDm = cly1Node.ChildNodes.Item(6).InnerText;

                                                        // This second template is filled by the same string
                                                        // substitution, with FxDjxh of the current company
                                                        // and the identifiers just read from the query
                                                        // reply.
                                                        xmlDoc.Load(Path.Combine(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3"), "HXZGSB10025Request.xml"));
                                                        string StrXml1 = xmlDoc.InnerXml.ToString();
                                                        StrXml1 = StrXml1.Replace("---djxh---", PublicInfo.Sys_Comp.FxDjxh);
                                                        StrXml1 = StrXml1.Replace("---skssqq---", skssqq);
                                                        StrXml1 = StrXml1.Replace("---skssqz---", skssqz);
                                                        StrXml1 = StrXml1.Replace("---yzpzzlDm---", qc_yzpzzlDm);
                                                        StrXml1 = StrXml1.Replace("---pzxh---", qc_pzxh);
                                                        StrXml1 = StrXml1.Replace("---sbuuid---", qc_sbuuid);
                                                        FxResult qc1Value = new FxResult() { Flag = false, Value = string.Empty };
                                                        // This fetches the correction setup for the original
                                                        // surcharge filing. Its reply is kept because the
                                                        // per-row uuids are taken from it below.
                                                        qc1Value = new FxSoap().RunCxfjsf("SJJZ.SB.FJSSBCWGZCSHQCS.Commom", StrXml1, GetYJN());

                                                        // When the setup request fails, the else branch near
                                                        // the end shows qc1Value and returns without
                                                        // building the surcharge return.
                                                        if (qc1Value.Flag)
                                                        {
                                                            #region 附加税费零申报
                                                            // From here xmlDoc holds the surcharge return
                                                            // template. The nodes below are changed in place,
                                                            // and xmlDoc.InnerXml is what is submitted at the
                                                            // end.
                                                            xmlDoc.Load(Path.Combine(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3"), "HXZGSB10024Request.xml"));
                                                            //申报成功后再获取减免信息
                                                            OD_BB_BSY bsyMod = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 119, yhzzssunncode);
                                                            // fjsfb1ListMod supplies the taxpayer header and is
                                                            // read only at index 0. When it is empty, that first
                                                            // [0] read throws, and the catch further down
                                                            // reports this as a surcharge failure after VAT
                                                            // success.
                                                            List<OD_ZZ_Com_Fjsfb_1> fjsfb1ListMod = BLLInstance.CreateOD_ZZ_Com_Fjsfb_1().GetModelList("BXH=" + bsyMod.BXH.ToString());
                                                            List<OD_ZZ_Com_Fjsfb_2> fjsfb2ListMod = BLLInstance.CreateOD_ZZ_Com_Fjsfb_2().GetModelList("BXH=" + bsyMod.BXH.ToString());
                                                            // The header is written by child position from 0 to
                                                            // 11, so the template's element order fixes what
                                                            // each index means.
                                                            XmlNode nsrxxNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjssbbw/fjssbb/fjsnsrxxForm");
                                                            nsrxxNode.ChildNodes.Item(0).InnerText = "11";
                                                            nsrxxNode.ChildNodes.Item(1).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
                                                            nsrxxNode.ChildNodes.Item(2).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();//纳税人识别码
                                                            nsrxxNode.ChildNodes.Item(3).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();//纳税人名称
                                                            nsrxxNode.ChildNodes.Item(4).InnerText = skssqq;//税款所属期起
                                                            nsrxxNode.ChildNodes.Item(5).InnerText = skssqz;//税款所属期止
                                                            // DJLB "0" is sent as "2" and any other value as
                                                            // "1", so the stored flag and the code sent to the
                                                            // service are inverted.
                                                            if (fjsfb1ListMod[0].DJLB.ToString() == "0")
                                                            {
                                                                nsrxxNode.ChildNodes.Item(6).InnerText = "2";
                                                            }
                                                            else
                                                            {
                                                                nsrxxNode.ChildNodes.Item(6).InnerText = "1";
                                                            }
                                                            //登记注册类型代码
                                                            if (fjsfb1ListMod[0].DJZCLXDM.ToString() != "" && fjsfb1ListMod[0].DJZCLXDM.ToString() != null)
                                                            {
                                                                // The stored value is split on a space and the
                                                                // second part is sent. This assumes a "label code"
                                                                // pair; a value with no space makes zclxdm[1] throw.
                                                                String[] zclxdm = fjsfb1ListMod[0].DJZCLXDM.ToString().Split(' ');
                                                                nsrxxNode.ChildNodes.Item(7).InnerText = zclxdm[1].ToString();
                                                            }

                                                            String gsdm = "";
                                                            // The ID-type text is mapped to its code by exact
                                                            // string match. Any text not listed leaves gsdm
                                                            // empty, which is sent as an empty element. Both
                                                            // "居民身份证" and "身份证" map to the same code.
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals(""))
                                                            {
                                                                gsdm = "";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("单位"))
                                                            {
                                                                gsdm = "100";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("组织机构代码证"))
                                                            {
                                                                gsdm = "101";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("营业执照"))
                                                            {
                                                                gsdm = "102";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("税务登记证"))
                                                            {
                                                                gsdm = "103";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("其他单位证件"))
                                                            {
                                                                gsdm = "199";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("个人"))
                                                            {
                                                                gsdm = "200";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("居民身份证") || fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("身份证"))
                                                            {
                                                                gsdm = "201";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("军官证"))
                                                            {
                                                                gsdm = "202";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("武警警官证"))
                                                            {
                                                                gsdm = "203";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("士兵证"))
                                                            {
                                                                gsdm = "204";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("军队离退休干部证"))
                                                            {
                                                                gsdm = "205";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("残疾人证"))
                                                            {
                                                                gsdm = "206";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("残疾军人证（1-8级）"))
                                                            {
                                                                gsdm = "207";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("外国护照"))
                                                            {
                                                                gsdm = "208";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("港澳居民来往内地通行证"))
                                                            {
                                                                gsdm = "210";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("中华人民共和国往来港澳通行证"))
                                                            {
                                                                gsdm = "212";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("台湾居民来往大陆通行证"))
                                                            {
                                                                gsdm = "213";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("大陆居民往来台湾通行证"))
                                                            {
                                                                gsdm = "214";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("外国人居留证"))
                                                            {
                                                                gsdm = "215";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("外交官证"))
                                                            {
                                                                gsdm = "216";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("使（领事）馆证"))
                                                            {
                                                                gsdm = "217";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("海员证"))
                                                            {
                                                                gsdm = "218";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("香港永久性居民身份证"))
                                                            {
                                                                gsdm = "219";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("台湾身份证"))
                                                            {
                                                                gsdm = "220";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("澳门特别行政区永久性居民身份证"))
                                                            {
                                                                gsdm = "221";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("外国人身份证件"))
                                                            {
                                                                gsdm = "222";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("就业失业登记证"))
                                                            {
                                                                gsdm = "224";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("退休证"))
                                                            {
                                                                gsdm = "225";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("离休证"))
                                                            {
                                                                gsdm = "226";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("中国护照"))
                                                            {
                                                                gsdm = "227";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("城镇退役士兵自谋职业证"))
                                                            {
                                                                gsdm = "228";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("随军家属身份证明"))
                                                            {
                                                                gsdm = "229";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("中国人民解放军军官转业证书"))
                                                            {
                                                                gsdm = "230";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("中国人民解放军义务兵退出现役证"))
                                                            {
                                                                gsdm = "231";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("中国人民解放军士官退出现役证"))
                                                            {
                                                                gsdm = "232";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("外国人永久居留证"))
                                                            {
                                                                gsdm = "233";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("就业创业证"))
                                                            {
                                                                gsdm = "234";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("香港特别行政区护照"))
                                                            {
                                                                gsdm = "235";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("澳门特别行政区护照"))
                                                            {
                                                                gsdm = "236";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("医学出生证明"))
                                                            {
                                                                gsdm = "291";
                                                            }
                                                            if (fjsfb1ListMod[0].SFZJLXDM.ToString().Equals("其他个人证件"))
                                                            {
                                                                gsdm = "299";
                                                            }
                                                            nsrxxNode.ChildNodes.Item(8).InnerText = gsdm;//身份证件（证照）类型代码
                                                            nsrxxNode.ChildNodes.Item(9).InnerText = fjsfb1ListMod[0].SFZJHM.ToString();//身份证件（证照）号码
                                                            // An empty SSHYDM skips this block and leaves the
                                                            // eleventh child as it is in the template.
                                                            if (fjsfb1ListMod[0].SSHYDM.ToString() != "" && fjsfb1ListMod[0].SSHYDM.ToString() != null)
                                                            {
                                                                // The industry code uses the same space-separated
                                                                // form as the registration type, and the second part
                                                                // is sent.
                                                                String[] sshydm = fjsfb1ListMod[0].SSHYDM.ToString().Split(' ');
                                                                nsrxxNode.ChildNodes.Item(10).InnerText = sshydm[1].ToString();
                                                            }
                                                            nsrxxNode.ChildNodes.Item(11).InnerText = fjsfb1ListMod[0].LXFS.ToString();//联系方式
                                                            // nsrxxNode is reused for each section in turn. From
                                                            // here it points at the grid, then at the signing
                                                            // section, the extra-info section and the correction
                                                            // section.
                                                            nsrxxNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjssbbw/fjssbb/sbxxGrid");
                                                            if (fjsfb2ListMod.Count > 0)
                                                            {
                                                                // The template holds a single sbxxGrid row. It is
                                                                // cloned once for each extra surcharge record, so
                                                                // three records give two clones and three rows
                                                                // before the fill loop runs. With no records, the
                                                                // template row is left as it is.
                                                                for (int t = 1; t < fjsfb2ListMod.Count; t++)
                                                                {
                                                                    nsrxxNode.AppendChild(nsrxxNode.ChildNodes.Item(0).Clone());
                                                                }
                                                                // Rows are filled by index, so row t takes
                                                                // fjsfb2ListMod[t], and the sequence number runs
                                                                // from 1. Each clone starts with the template row's
                                                                // values, and the fields set here overwrite them.
                                                                for (int t = 0; t < fjsfb2ListMod.Count; t++)
                                                                {
                                                                    nsrxxNode.ChildNodes[t].ChildNodes.Item(0).InnerText = Convert.ToString((t + 1));//序号
                                                                    // The first five characters of SFZLX are taken as
                                                                    // the main tax code, so SFZLX must be at least five
                                                                    // characters long or Substring throws.
                                                                    nsrxxNode.ChildNodes[t].ChildNodes.Item(1).InnerText = fjsfb2ListMod[t].SFZLX.ToString().Substring(0, 5);//主税种代码
                                                                    nsrxxNode.ChildNodes[t].ChildNodes.Item(2).InnerText = fjsfb2ListMod[t].SFZLX.ToString();//主税种
                                                                    // These amounts are nullable values read through
                                                                    // .Value. A missing value on any record throws
                                                                    // InvalidOperationException, and the catch below
                                                                    // turns that into the surcharge failure warning.
                                                                    nsrxxNode.ChildNodes[t].ChildNodes.Item(3).InnerText = fjsfb2ListMod[t].YBZZS.Value.ToString("0.00");//应征增值税
                                                                    nsrxxNode.ChildNodes[t].ChildNodes.Item(4).InnerText = fjsfb2ListMod[t].MDSE.Value.ToString("0.00");//免抵税额
                                                                    nsrxxNode.ChildNodes[t].ChildNodes.Item(5).InnerText = fjsfb2ListMod[t].XFSE.Value.ToString("0.00");//消费税额
                                                                    nsrxxNode.ChildNodes[t].ChildNodes.Item(6).InnerText = fjsfb2ListMod[t].YYSE.Value.ToString("0.00");//运营税额
                                                                    nsrxxNode.ChildNodes[t].ChildNodes.Item(7).InnerText = fjsfb2ListMod[t].HJ.Value.ToString("0.00");//合计
                                                                    // The stored rate is a fraction and the return
                                                                    // expects a percentage, so 0.07 is written as 7; the
                                                                    // result is not rounded or formatted to two decimals
                                                                    // like the amounts around it.
                                                                    nsrxxNode.ChildNodes[t].ChildNodes.Item(8).InnerText = (double.Parse(fjsfb2ListMod[t].SLHZSL.Value.ToString()) * 100).ToString();//税（费）率（%）
                                                                    nsrxxNode.ChildNodes[t].ChildNodes.Item(9).InnerText = fjsfb2ListMod[t].BQYNSE.Value.ToString("0.00");//本期已纳税额

                                                                    // Child 10 is not written, so in every row it keeps
                                                                    // the value from the template row.
                                                                    nsrxxNode.ChildNodes[t].ChildNodes.Item(11).InnerText = fjsfb2ListMod[t].JMXZDM.ToString();//减免性质代码
                                                                    nsrxxNode.ChildNodes[t].ChildNodes.Item(12).InnerText = fjsfb2ListMod[t].JME.Value.ToString("0.00");//减免额
                                                                    nsrxxNode.ChildNodes[t].ChildNodes.Item(13).InnerText = fjsfb2ListMod[t].BQYJSE.Value.ToString("0.00");//本期应减税额
                                                                    // The next field, in the last position, is filled by
                                                                    // UUID from the row's SFZLX and the whole text of
                                                                    // the setup reply kept in qc1Value.
                                                                    nsrxxNode.ChildNodes[t].ChildNodes.Item(14).InnerText = fjsfb2ListMod[t].BQYBTSE.Value.ToString("0.00");//本期应补退税额

                                                                    //获取UUID,根据税费种取相应的UUID
                                                                    nsrxxNode.ChildNodes[t].ChildNodes.Item(15).InnerText = UUID(fjsfb2ListMod[t].SFZLX.ToString(), qc1Value.Value.ToString());//取清册UUID

                                                                }
                                                            }
                                                            // The signer and agent ID come from the first header
                                                            // record. The two literal values in this section are
                                                            // sent as written.
                                                            nsrxxNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjssbbw/fjssbb/fjsslxxForm");
                                                            nsrxxNode.ChildNodes.Item(0).InnerText = fjsfb1ListMod[0].NSRQZ.ToString();
                                                            nsrxxNode.ChildNodes.Item(1).InnerText = fjsfb1ListMod[0].DLRSFZH.ToString();
                                                            nsrxxNode.ChildNodes.Item(2).InnerText = "22300gdfwt0";
                                                            nsrxxNode.ChildNodes.Item(3).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
                                                            nsrxxNode.ChildNodes.Item(4).InnerText = "22300000000";
                                                            // This path is lower-case "sbsbbcTjqtxxVO", unlike
                                                            // the VAT return's "SBSBbcTjqtxxVO". The path must
                                                            // match the surcharge template exactly.
                                                            nsrxxNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/sbsbbcTjqtxxVO");
                                                            String strZQ = PublicInfo.Sys_Comp.FxDjxh;
                                                            // The registration number goes into the first child
                                                            // and the region code of the current company into
                                                            // the sixth. The other children keep their template
                                                            // values.
                                                            nsrxxNode.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.FxDjxh;
                                                            nsrxxNode.ChildNodes.Item(5).InnerText = PublicInfo.Sys_Comp.G3_scjydzxzqhszDm.ToString();
                                                            //附加税申报UUID
                                                            #region  先查询附加税信息，再更新申报信息
                                                            nsrxxNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/sbCwgzNsrxxVo");
                                                            // The identifiers of the original surcharge filing
                                                            // go into sbCwgzNsrxxVo, so the submission corrects
                                                            // that filing rather than creating a new one.
                                                            nsrxxNode.ChildNodes.Item(0).InnerText = qc_sbuuid;
                                                            nsrxxNode.ChildNodes.Item(1).InnerText = qc_pzxh;
                                                            nsrxxNode.ChildNodes.Item(2).InnerText = qc_dzswj_gkbm;
                                                            nsrxxNode.ChildNodes.Item(3).InnerText = qc_sbdm;
                                                            nsrxxNode.ChildNodes.Item(4).InnerText = qc_skssqq;
                                                            nsrxxNode.ChildNodes.Item(5).InnerText = qc_yzpzzlDm;
                                                            nsrxxNode.ChildNodes.Item(6).InnerText = qc_swjgzzjgDm;
                                                            nsrxxNode.ChildNodes.Item(7).InnerText = skssqq;
                                                            nsrxxNode.ChildNodes.Item(8).InnerText = skssqz;
                                                            // Child 9 is set to an empty string, replacing
                                                            // whatever the template had there.
                                                            nsrxxNode.ChildNodes.Item(9).InnerText = "";
                                                            // The VAT correction has already been accepted by
                                                            // this point. Because of that, a surcharge failure
                                                            // still writes the local VAT status and locks the
                                                            // sheet, and only warns about the surcharge.
                                                            FxResult value = new FxSoap().RunCxfjsf("SJJZ.SB.BCFJSSBBCWGZ.Commom", xmlDoc.InnerXml, GetYJN());
                                                            // value.Value holds the service text, and it is
                                                            // appended to the warning so the user sees why the
                                                            // surcharge was refused.
                                                            if (!value.Flag)
                                                            {
                                                                MessageEx.ShowWarnMsg("增值税申报成功\r\n 附加税费申报失败!" + value.Value.ToString());
                                                                //成功完成了增值税申报就刷新界面和状态，附加申报的失败再做提示
                                                                WriteSBGL("增值税", "1", GetSQ("增值税"));

                                                                //构造清册
                                                                new frmODWelcome().ConstructFxQingce();
                                                                //调用刷新
                                                                IFxRfsQingce Iqc2 = FxObjTemp.FrmQingce as IFxRfsQingce;
                                                                if (Iqc2 != null) Iqc2.RefreshQc();

                                                                // The lock uses the same month string as the other
                                                                // success branches.
                                                                FpSOperater.DeclareLocked(fpSpread1, "1", OD_SB_Date.MonthString);
                                                            }
                                                            else
                                                            {
                                                                // Only this branch shows the plain success message.
                                                                // The status write, inventory rebuild and lock are
                                                                // the same as in the failure branch above.
                                                                MessageEx.ShowOkMsg("申报成功！(请进入申报管理--税费缴纳模块进行扣款)");

                                                                //写状态文件
                                                                WriteSBGL("增值税", "1", GetSQ("增值税"));

                                                                //构造清册
                                                                new frmODWelcome().ConstructFxQingce();
                                                                //调用刷新
                                                                IFxRfsQingce Iqc1 = FxObjTemp.FrmQingce as IFxRfsQingce;
                                                                if (Iqc1 != null) Iqc1.RefreshQc();

                                                                FpSOperater.DeclareLocked(fpSpread1, "1", OD_SB_Date.MonthString);
                                                            }
                                                            #endregion
                                                            #endregion
                                                        }
                                                        else
                                                        {
                                                            // At this return the VAT correction has already been
                                                            // accepted, but no local status is written and the
                                                            // sheet is not locked. The result dialog shows the
                                                            // setup reply.
                                                            frmOD_SB_DeclareRst frmRst = new frmOD_SB_DeclareRst() { FxResult = qc1Value };
                                                            frmRst.ShowDialog();
                                                            return;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The same holds for a failed surcharge query: the
                                                        // VAT correction stands, but this return writes no
                                                        // local status and shows qcvalue.
                                                        frmOD_SB_DeclareRst frmRst = new frmOD_SB_DeclareRst() { FxResult = qcvalue };
                                                        frmRst.ShowDialog();
                                                        return;
                                                    }
                                                }
                                                else
                                                {
                                                    // This is reached only when the resubmission after a
                                                    // "100" choice is refused. Unlike the VAT-only
                                                    // branch, it shows gzValue, the resubmission's own
                                                    // reply.
                                                    frmOD_SB_DeclareRst frmRst = new frmOD_SB_DeclareRst() { FxResult = gzValue };
                                                    frmRst.ShowDialog();
                                                    return;
                                                }
                                            }
                                            // The "100" and "Y" branch always returns or finishes inside
                                            // itself, so this check is reached only for other
                                            // dialog results. "0" stops with no status written.
                                            if (bdmx.zzl.ToString() == "0")
                                            {
                                                return;
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // throw; rethrows the same exception to the handler around
                                        // the submission, which shows its message as a filing
                                        // error with no status written.
                                        if (!zzsgzcg)
                                            throw;
                                        // VAT was accepted before the surcharge step threw: it is recorded as filed and the
                                        // surcharge failure is reported, as when the bureau refuses the surcharge.
                                        MessageEx.ShowWarnMsg("增值税申报成功\r\n 附加税费申报失败!" + ex.Message);
                                        WriteSBGL("增值税", "1", GetSQ("增值税"));
                                        new frmODWelcome().ConstructFxQingce();
                                        IFxRfsQingce Iqc3 = FxObjTemp.FrmQingce as IFxRfsQingce;
                                        if (Iqc3 != null) Iqc3.RefreshQc();
                                        // These four steps match the other VAT-success branches,
                                        // so all three places must be changed together.
                                        FpSOperater.DeclareLocked(fpSpread1, "1", OD_SB_Date.MonthString);
                                    }
                                    #endregion
                                   
                                }
                                else
                                {
                                   
                                    // A refused first submission in the combined path ends here.
                                    // The surcharge is not attempted and no local status is
                                    // written.
                                    frmOD_SB_DeclareRst frmRst = new frmOD_SB_DeclareRst() { FxResult = fxRst };
                                    frmRst.ShowDialog();
                                }
                            }
                            catch (Exception ex)
                            {
                                // This handler also receives the exception rethrown above when the
                                // VAT correction had not yet been accepted.
                                MessageEx.ShowErrorMsg("申报过程出错！\r\n" + ex.Message + "\r\n");
                            }
                        }
                        else
                        {
                            // The same amount rule and message as in the VAT-only branch. The
                            // surcharge is never reached when the amount is refused.
                            MessageEx.ShowWarnMsg("您更正的应补退税额"+Convert.ToDouble(sBjyVo)+"元必须大于等于您第一次申报成功的应补退税额"+Convert.ToDouble(strybtse)+"元！");
                            return;
                        }
                    }
                    else
                    {
                        // A failed period lookup stops both corrections before anything is
                        // submitted.
                        MessageEx.ShowWarnMsg(fxRst.Value.ToString());
                        Log.Error(fxRst);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions outside the inner handlers are only logged. The user gets no message,
                // and no local status is changed.
                Log.Error(ex);
            }
        }
       
    }

}
