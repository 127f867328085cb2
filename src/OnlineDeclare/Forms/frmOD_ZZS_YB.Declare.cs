/*
 * Corrects a general VAT return that was already filed for the current period, using the data on
 * the form, either on its own or followed by a correction of the surcharge return. The click
 * handler first checks that the reduction table is saved locally, that the local checklist does
 * not show the return as filed, and that the period is the one just ended. It then looks up the
 * identifiers of the existing filing through a template request and compares the corrected tax due
 * with the amount originally filed. Only a corrected amount at least as large is submitted. The
 * service may ask for a comparison decision in a dialog, followed by a resubmission. On
 * acceptance, the local filing record is written, the checklist is rebuilt and the sheet is
 * locked, either inline or through RecordVatFiling.
 */
using System;
using System.Linq;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_YB
    {
        /// <summary>
        /// Handles the correction button. Nothing is sent to the service until the saved-table
        /// check, the local status check, the period check and the amount comparison have all
        /// passed, and each failed check shows a warning and returns. Every service call returns
        /// its result directly, so the handler waits on each request before it moves to the next
        /// step.
        /// </summary>
        private void gzsbDeclare_Click_Click(object sender, EventArgs e)
        {
            {
                // The value from GetSq is used only as the period key of the table 114 lookup. The
                // later lookups take their period from the OD_SB_Date strings instead.
                String sq = GetSq();

                // The reduction detail table (table 114) must already be saved for this period
                // before a correction is allowed. Without that saved row, the correction is
                // refused.
                Model.OD_BB_BSY bsyModel = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 114, sq);
                if (bsyModel == null)
                {
                    Common.Utility.MessageEx.ShowWarnMsg("减免明细表没有保存，请先保存在进行更正申报");
                    return;
                }
                // These checks run before the try block below. An exception from the table lookup,
                // or from reading this shared list, is therefore not caught by the handler's own
                // catch.
                System.Collections.Generic.List<Model.FxSbqcxx> sbqcxx = ClassLib.FxObjTemp.pubFxSbqcxx;

                // If this return type is marked as successfully filed in the local checklist, the
                // user must reset it before correcting. Otherwise the local state would be out of
                // step with the resubmitted return.
                Model.FxSbqcxx sbmodel = sbqcxx.FirstOrDefault(o => o.YzpzzlDm == "BDA0610606");


                // The result text is compared by exact string match. A return with any other
                // result text, or with no checklist entry for this code, lets the correction go
                // on.
                if (sbmodel != null && sbmodel.SbResult == "申报成功")
                {
                    Common.Utility.MessageEx.ShowWarnMsg("请先重置本地申报状态！");
                    return;
                }
                // This try covers both branches. Exceptions raised outside the inner submission
                // blocks, such as a lookup response that is not XML or an amount that cannot be
                // parsed, end in the final catch and are only logged.
                try
                {
                    // Choosing OK corrects only VAT. Any other answer takes the branch below,
                    // which also corrects the surcharge return. The period validation and the
                    // lookup are duplicated in both branches and must be kept in step.
                    if (Common.Utility.MessageEx.ShowAskMsg("是否只更正增值税，不更正附加税费？") == System.Windows.Forms.DialogResult.OK)
                    {
                        string date_sys;
                        int month_sys;
                        int year_sys;
                        // The month and year are cut out of a fixed "yyyy-MM-dd" string by
                        // position. Characters 0 to 3 give the year and characters 5 and 6 give
                        // the month, so a month part of "03" parses as 3.
                        date_sys = DateTime.Now.ToString("yyyy-MM-dd");
                        month_sys = int.Parse(date_sys.Substring(5, 2));
                        year_sys = int.Parse(date_sys.Substring(0, 4));

                        // The configuration value is read again on each test. A setting of "20"
                        // takes the monthly period strings and "30" the season strings. With any
                        // other value, the start and end stay empty and are sent as empty
                        // placeholders.
                        if (new ClassLib.OD_SB_Config().GetValue(ClassLib.EnumOD_SB_Config.sskssqcs) == "20")
                        {
                            int canshenbao;
                            // This takes the month digits of the period-end string, characters 5
                            // and 6 of a "yyyy-MM-dd" value. A period ending in month 12 is mapped
                            // to 0, so that in January the current month minus one (1 - 1 = 0)
                            // still matches. For example, a period ending in month 5 is only
                            // accepted when the current month is 6.
                            canshenbao = int.Parse(ClassLib.OD_SB_Date.MonthEndString.Substring(5, 2).ToString());
                            if (canshenbao == 12)
                                canshenbao = 0;
                            // Correction is allowed only in the month right after the period end,
                            // which is the current valid period. Any other period stops here
                            // before anything is sent to the service.
                            if (month_sys - 1 != canshenbao)
                            {
                                Common.Utility.MessageEx.ShowWarnMsg("更正属期无效，只能更正当前有效属期");
                                return;
                            }
                        }
                        else if (month_sys == 1 || month_sys == 4 || month_sys == 7 || month_sys == 10)
                        {
                            if (new ClassLib.OD_SB_Config().GetValue(ClassLib.EnumOD_SB_Config.sskssqcs) == "30")
                            {
                                int canshenbao;
                                // Quarterly periods use the same rule with the season-end month. A
                                // quarter ending in month 12 becomes 0 and matches January, and
                                // one ending in month 9 matches only October. This check is
                                // reached only in months 1, 4, 7 and 10. In any other month, a
                                // "30" setting skips the check entirely.
                                canshenbao = int.Parse(ClassLib.OD_SB_Date.SeasonEndString.Substring(5, 2).ToString());
                                if (canshenbao == 12)
                                    canshenbao = 0;
                                if (month_sys - 1 != canshenbao)
                                {
                                    Common.Utility.MessageEx.ShowWarnMsg("更正属期无效，只能更正当前有效属期");
                                    return;
                                }
                            }
                        }

                        // The same XmlDocument object is reused throughout. It first loads the
                        // query template, then holds the lookup response, and later holds the
                        // submission response.
                        System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                        // str_sysDate starts as the month string. The two tests below replace it
                        // and the start and end strings only for a "20" or "30" setting. They are
                        // separate ifs, but one setting value can match at most one of them.
                        string str_sysDate = ClassLib.OD_SB_Date.MonthString;
                        string str_sysDateStart = "";
                        string str_sysDateEnd = "";
                        if (new ClassLib.OD_SB_Config().GetValue(ClassLib.EnumOD_SB_Config.sskssqcs) == "20")
                        {
                            str_sysDate = ClassLib.OD_SB_Date.MonthString;
                            str_sysDateStart = ClassLib.OD_SB_Date.MonthStartString;
                            str_sysDateEnd = ClassLib.OD_SB_Date.MonthEndString;
                        }
                        if (new ClassLib.OD_SB_Config().GetValue(ClassLib.EnumOD_SB_Config.sskssqcs) == "30")
                        {
                            str_sysDate = ClassLib.OD_SB_Date.SeasonString;
                            str_sysDateStart = ClassLib.OD_SB_Date.SeasonStartString;
                            str_sysDateEnd = ClassLib.OD_SB_Date.SeasonEndString;
                        }

                        // The query template is read from disk next to the executable. Its
                        // placeholders are plain text markers that are replaced by string
                        // substitution, not XML edits, so the values must not contain XML special
                        // characters.
                        doc.Load(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "OnlineDeclare\\SBMBG3\\Gz.xml"));
                        // InnerXml turns the loaded template back into a string. Each Replace call
                        // swaps every occurrence of its marker, so a marker that appears twice in
                        // the template is filled in both places.
                        string _Str_xml = doc.InnerXml.ToString();
                        _Str_xml = _Str_xml.Replace("---sssqq---", str_sysDateStart);
                        _Str_xml = _Str_xml.Replace("---sssqz---", str_sysDateEnd);
                        _Str_xml = _Str_xml.Replace("---yzpzzldm---", "BDA0610606");
                        // This queries the identifiers of the return already filed for the period.
                        // Its sequence number, uuid and original tax due are needed both to build
                        // the correction and to run the comparison below.
                        ClassLib.FxResult rst = new ClassLib.FxSoap().RunSbNew(ClassLib.FxServiceID.SB_Sbuuidcx, _Str_xml, GetYJN());
                        if (rst.Flag)
                        {
                            // On success, Value holds the response XML, which replaces the
                            // template in doc. If that text is not well-formed XML, the parse
                            // throws, and the exception reaches only the logging catch, with no
                            // message shown to the user.
                            doc = new System.Xml.XmlDocument { InnerXml = rst.Value.ToString() };
                            // The nsrxxVO fields are read by child position 0 to 6. The service
                            // response has to keep that order, or the values will be assigned to
                            // the wrong names.
                            System.Xml.XmlNode xndjxxvo = ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxVO");
                            // The values are taken as raw inner text, with no trimming or checks,
                            // so an empty child simply yields an empty string that is passed on.
                            string sbxh = xndjxxvo.ChildNodes.Item(0).InnerText;
                            string uuid = xndjxxvo.ChildNodes.Item(1).InnerText;
                            string dwmc = xndjxxvo.ChildNodes.Item(2).InnerText;
                            string sssqq = xndjxxvo.ChildNodes.Item(3).InnerText;
                            string sssqz = xndjxxvo.ChildNodes.Item(4).InnerText;
                            string zsgllxdm = xndjxxvo.ChildNodes.Item(5).InnerText;
                            string crrq = xndjxxvo.ChildNodes.Item(6).InnerText;

                            // GetElementsByTagName searches the whole response, so the first ybtse
                            // element anywhere in the document is used, wherever it sits. The
                            // response must contain at least one. Otherwise the read below fails
                            // and the correction stops in the logging catch.
                            System.Xml.XmlNodeList listybtse = doc.GetElementsByTagName("ybtse");
                            // The first ybtse element's first child holds the amount from the
                            // original filing, and it becomes the lower bound for the corrected
                            // amount.
                            string ybse = listybtse[0].ChildNodes.Item(0).InnerText.ToString();
                            // PostNsrxxVO receives the seven identifiers in the order they were
                            // read, and the text it returns is spliced into the package further
                            // down.
                            string strpin = PostNsrxxVO(sbxh, uuid, dwmc, sssqq, sssqz, zsgllxdm, crrq);
                            // The package is built from the current form data before the amount
                            // check, because Pd reads the corrected amount from this same package.
                            string pack_data = new SB_PackData_ZZNew().GetBwData(GetYJN());
                            // Pd extracts the corrected tax due from the package built from the
                            // current sheet data.
                            string yingbu = Pd(pack_data);
                            // Both strings are parsed as doubles using the current culture. An
                            // equal amount passes. For example, a corrected "100.00" against an
                            // original "100" goes ahead, while "99.99" stops with the warning in
                            // the else branch. Text that cannot be parsed throws and is only
                            // logged.
                            if (Convert.ToDouble(yingbu) >= Convert.ToDouble(ybse))
                            {
                                try
                                {
                                    // The taxpayer block built from the first response is placed
                                    // in front of the closing taxML tag. The replace also drops
                                    // that closing tag, so strpin has to supply it for the package
                                    // to stay well formed.
                                    pack_data = pack_data.Replace("</taxML>", strpin);
                                    // The same service name is used for the first submission and
                                    // for any resubmission after the comparison dialog. Only the
                                    // package content differs between them.
                                    rst = new ClassLib.FxSoap().RunSbNew("SJJZ.SB.sbSubmit.GzZzsybnsr", pack_data, GetYJN());
                                    if (rst.Flag)
                                    {
                                        try
                                        {
                                            doc = new System.Xml.XmlDocument { InnerXml = rst.Value };
                                            // returnBz decides whether the comparison dialog is
                                            // needed. Its text is compared exactly, so case and
                                            // surrounding whitespace matter.
                                            System.Xml.XmlNode BZ = ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/SBSaveReturnVO/returnBz");
                                            System.Xml.XmlNode tmpNode = ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/SBZzsSaveReturnVO/sBSbbdBdjgVO/bdjgmxGrid");

                                            System.Text.StringBuilder jggg = new System.Text.StringBuilder();

                                            // A returnBz of "N" means the submission result came
                                            // back with comparison details that the user must
                                            // review in the dialog. Any other value skips the
                                            // dialog and falls through to the success handling
                                            // below.
                                            if (BZ.InnerText == "N")
                                            {
                                                // The dialog is given the whole submission response
                                                // through XmlStr. After it closes, its zzl and BDBJ
                                                // properties carry the user's decision back to this
                                                // handler.
                                                SB.frmOD_SB_BdMx fm = new SB.frmOD_SB_BdMx { XmlStr = doc.InnerXml };
                                                // TopMost keeps the dialog above other windows, and
                                                // ShowDialog blocks this handler until the dialog is
                                                // closed.
                                                fm.TopMost = true;
                                                fm.ShowDialog();
                                                // A dialog result of "100" resubmits the same
                                                // package. Before resending, the user's choice from
                                                // fm.BDBJ is written into child 8 of SBSBbcTjqtxxVO.
                                                // A result of "0" abandons the flow without touching
                                                // the local filing status. Any other value falls
                                                // through to success.
                                                if (fm.zzl.ToString() == "100")
                                                {
                                                    ClassLib.FxResult rstbd = new ClassLib.FxResult { Flag = false, Value = String.Empty };
                                                    // The resubmission is built from pack_data, which
                                                    // already has the taxpayer block spliced in, so only
                                                    // the field written below differs between the two
                                                    // submissions.
                                                    doc = new System.Xml.XmlDocument { InnerXml = pack_data };
                                                    System.Xml.XmlNode sbsbbctjqtxxvo = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/SBSBbcTjqtxxVO");
                                                    // The element is addressed by position, so the order
                                                    // of children in the package template must not
                                                    // change.
                                                    sbsbbctjqtxxvo.ChildNodes.Item(8).InnerText = fm.BDBJ.ToString();
                                                    rstbd = new ClassLib.FxSoap().RunSbNew("SJJZ.SB.sbSubmit.GzZzsybnsr", doc.InnerXml, GetYJN());
                                                    // A failed resubmission shows the service result and
                                                    // returns. A successful one falls out of these
                                                    // blocks into the success message and the local
                                                    // status update.
                                                    if (!rstbd.Flag)
                                                    {
                                                        frmOD_SB_DeclareRst dr_rstbd = new frmOD_SB_DeclareRst { FxResult = rstbd };
                                                        dr_rstbd.ShowDialog();
                                                        return;
                                                    }

                                                }
                                                else if (fm.zzl.ToString() == "0")
                                                {
                                                    // Returning here shows no message and sends nothing
                                                    // further. The VAT correction that was already
                                                    // submitted is not recorded locally.
                                                    return;
                                                }
                                            }
                                        }
                                        catch (System.Exception ex)
                                        {
                                            // The exception is rethrown unchanged. A response that
                                            // cannot be parsed or read therefore skips the success
                                            // message and the local update and is reported as a
                                            // filing error.
                                            throw;
                                        }
                                        // This line is reached only when the response was handled
                                        // without an exception, since the inner catch passes any
                                        // exception on to the outer handler.
                                        Common.Utility.MessageEx.ShowOkMsg("申报成功！(请进入申报管理--税费缴纳模块进行扣款)");
                                        // Only after the service accepts the return is the local
                                        // filing record written, the checklist rebuilt and the
                                        // spread locked. The order matters: the checklist is
                                        // rebuilt from the record written on the line before.
                                        WriteSBGL("增值税", "1", GetSQ("增值税"));

                                        new frmODWelcome().ConstructFxQingce();
                                        // The checklist form is refreshed only if the stored form
                                        // implements IFxRfsQingce. Any other form, or no form at
                                        // all, is skipped without error.
                                        if (ClassLib.FxObjTemp.FrmQingce is ClassLib.IFxRfsQingce)
                                            (ClassLib.FxObjTemp.FrmQingce as ClassLib.IFxRfsQingce).RefreshQc();
                                        // This locks the sheet against further edits for the
                                        // current month string, even when the period is quarterly.
                                        ClassLib.FpSOperater.DeclareLocked(fpSpread1, "1", ClassLib.OD_SB_Date.MonthString);
                                    }
                                    else
                                    {
                                        // A rejected submission shows the service result in the
                                        // result dialog. The local filing record, the checklist
                                        // and the sheet lock are left unchanged.
                                        frmOD_SB_DeclareRst dr_bd = new frmOD_SB_DeclareRst { FxResult = rst };
                                        dr_bd.ShowDialog();
                                    }
                                }
                                catch (System.Exception ex)
                                {
                                    // Errors from the submission, the response parsing and the
                                    // local update land here and are shown to the user, not
                                    // logged. An exception from the local update also lands here,
                                    // even though the service has already accepted the return by
                                    // then.
                                    Common.Utility.MessageEx.ShowErrorMsg("申报过程出错！\r\n" + ex.Message + "\r\n");
                                }
                            }
                            else
                            {
                                // The message shows both amounts as doubles in the default format,
                                // so trailing zeros are dropped. For example, 100.50 appears as
                                // 100.5.
                                Common.Utility.MessageEx.ShowWarnMsg("您更正的应补退税额" + (Convert.ToDouble(yingbu)) + "元必须大于等于您第一次申报成功的应补退税额" + (Convert.ToDouble(ybse)) + "元！");
                                return;
                            }
                        }
                        else
                        {

                            // A failed lookup shows the service text and logs it, and nothing is
                            // submitted.
                            Common.Utility.MessageEx.ShowWarnMsg(rst.Value.ToString());
                            Common.Utility.Log.Error(rst);
                        }
                    }
                    else
                    {
                        // This branch corrects VAT and then the surcharge return. Up to the amount
                        // comparison it repeats the VAT-only branch. The differences are the
                        // zzsgzcg flag, the handling of a "Y" flag and the surcharge steps that
                        // follow VAT acceptance.
                        string date_sys;
                        int month_sys;
                        int year_sys;
                        date_sys = DateTime.Now.ToString("yyyy-MM-dd");
                        month_sys = int.Parse(date_sys.Substring(5, 2));
                        year_sys = int.Parse(date_sys.Substring(0, 4));

                        // This is the same period rule as in the VAT-only branch, with the same
                        // mapping of month 12 to 0.
                        if (new ClassLib.OD_SB_Config().GetValue(ClassLib.EnumOD_SB_Config.sskssqcs) == "20")
                        {
                            int canshenbao;
                            canshenbao = int.Parse(ClassLib.OD_SB_Date.MonthEndString.Substring(5, 2).ToString());
                            if (canshenbao == 12)
                                canshenbao = 0;
                            if (month_sys - 1 != canshenbao)
                            {
                                Common.Utility.MessageEx.ShowWarnMsg("更正属期无效，只能更正当前有效属期");
                                return;
                            }
                        }
                        else if (month_sys == 1 || month_sys == 4 || month_sys == 7 || month_sys == 10)
                        {
                            if (new ClassLib.OD_SB_Config().GetValue(ClassLib.EnumOD_SB_Config.sskssqcs) == "30")
                            {
                                int canshenbao = int.Parse(ClassLib.OD_SB_Date.SeasonEndString.Substring(5, 2).ToString());
                                if (canshenbao == 12)
                                    canshenbao = 0;
                                if (month_sys - 1 != canshenbao)
                                {
                                    Common.Utility.MessageEx.ShowWarnMsg("更正属期无效，只能更正当前有效属期");
                                    return;
                                }
                            }
                        }

                        System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                        string str_sysDate = ClassLib.OD_SB_Date.MonthString;
                        string str_sysDateStart = "";
                        string str_sysDateEnd = "";
                        if (new ClassLib.OD_SB_Config().GetValue(ClassLib.EnumOD_SB_Config.sskssqcs) == "20")
                        {
                            str_sysDate = ClassLib.OD_SB_Date.MonthString;
                            str_sysDateStart = ClassLib.OD_SB_Date.MonthStartString;
                            str_sysDateEnd = ClassLib.OD_SB_Date.MonthEndString;
                        }
                        if (new ClassLib.OD_SB_Config().GetValue(ClassLib.EnumOD_SB_Config.sskssqcs) == "30")
                        {
                            str_sysDate = ClassLib.OD_SB_Date.SeasonString;
                            str_sysDateStart = ClassLib.OD_SB_Date.SeasonStartString;
                            str_sysDateEnd = ClassLib.OD_SB_Date.SeasonEndString;
                        }
                        doc.Load(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "OnlineDeclare\\SBMBG3\\Gz.xml"));
                        string _Str_xml = doc.InnerXml.ToString();
                        _Str_xml = _Str_xml.Replace("---sssqq---", str_sysDateStart);
                        _Str_xml = _Str_xml.Replace("---sssqz---", str_sysDateEnd);
                        _Str_xml = _Str_xml.Replace("---yzpzzldm---", "BDA0610606");
                        ClassLib.FxResult rst = new ClassLib.FxSoap().RunSbNew(ClassLib.FxServiceID.SB_Sbuuidcx, _Str_xml, GetYJN());
                        if (rst.Flag)
                        {
                            doc = new System.Xml.XmlDocument { InnerXml = rst.Value.ToString() };
                            System.Xml.XmlNode xndjxxvo = ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxVO");
                            string sbxh = xndjxxvo.ChildNodes.Item(0).InnerText;
                            string uuid = xndjxxvo.ChildNodes.Item(1).InnerText;
                            string dwmc = xndjxxvo.ChildNodes.Item(2).InnerText;
                            string sssqq = xndjxxvo.ChildNodes.Item(3).InnerText;
                            string sssqz = xndjxxvo.ChildNodes.Item(4).InnerText;
                            string zsgllxdm = xndjxxvo.ChildNodes.Item(5).InnerText;
                            string crrq = xndjxxvo.ChildNodes.Item(6).InnerText;

                            System.Xml.XmlNodeList listybtse = doc.GetElementsByTagName("ybtse");
                            string ybse = listybtse[0].ChildNodes.Item(0).InnerText.ToString();
                            string strpin = PostNsrxxVO(sbxh, uuid, dwmc, sssqq, sssqz, zsgllxdm, crrq);
                            string pack_data = new SB_PackData_ZZNew().GetBwData(GetYJN());
                            string yingbu = Pd(pack_data);
                            // zzsgzcg becomes true once the VAT correction has been accepted. The
                            // inner catch reads it. Before that point, an exception is rethrown
                            // and reported as a filing error. After it, the user is told VAT
                            // succeeded and the surcharge failed, and VAT is recorded as filed.
                            bool zzsgzcg = false;
                            if (Convert.ToDouble(yingbu) >= Convert.ToDouble(ybse))
                            {
                                try
                                {
                                    // The splice and the submission repeat the VAT-only branch, so
                                    // strpin must again supply the closing taxML tag that the
                                    // replace removes.
                                    pack_data = pack_data.Replace("</taxML>", strpin);
                                    rst = new ClassLib.FxSoap().RunSbNew("SJJZ.SB.sbSubmit.GzZzsybnsr", pack_data, GetYJN());
                                    if (rst.Flag)
                                    {
                                        try
                                        {
                                            doc = new System.Xml.XmlDocument { InnerXml = rst.Value };
                                            System.Xml.XmlNode BZ = ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/SBSaveReturnVO/returnBz");
                                            System.Xml.XmlNode tmpNode = ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/SBZzsSaveReturnVO/sBSbbdBdjgVO/bdjgmxGrid");

                                            System.Text.StringBuilder jggg = new System.Text.StringBuilder();

                                            // A "Y" correction was accepted as sent: there is no comparison to decide on and
                                            // nothing to resubmit, so it goes straight on to the surcharge correction.
                                            bool bcgh = BZ.InnerText == "Y";
                                            // A returnBz other than "N" or "Y" skips this block
                                            // entirely. In that case no surcharge correction is
                                            // attempted, no message is shown and no local update
                                            // runs.
                                            if (BZ.InnerText == "N" || bcgh)
                                            {
                                                // The dialog object is created for both flags but is
                                                // shown only for "N". With "Y", bcgh alone satisfies
                                                // the condition below, so fm.zzl is not consulted.
                                                SB.frmOD_SB_BdMx fm = new SB.frmOD_SB_BdMx { XmlStr = doc.InnerXml };
                                                fm.TopMost = true;
                                                if (!bcgh) fm.ShowDialog();
                                                if (bcgh || fm.zzl.ToString() == "100")
                                                {
                                                    // The result is seeded with the "Y" flag. For "Y",
                                                    // Flag is already true and the check below passes
                                                    // without a second submission. For "N" with a "100"
                                                    // answer, the result is replaced by the outcome of
                                                    // the resubmission.
                                                    ClassLib.FxResult rstbd = new ClassLib.FxResult { Flag = bcgh, Value = String.Empty };
                                                    if (!bcgh)
                                                    {
                                                        doc = new System.Xml.XmlDocument { InnerXml = pack_data };
                                                        System.Xml.XmlNode sbsbbctjqtxxvo = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/SBSBbcTjqtxxVO");
                                                        sbsbbctjqtxxvo.ChildNodes.Item(8).InnerText = fm.BDBJ.ToString();
                                                        rstbd = new ClassLib.FxSoap().RunSbNew("SJJZ.SB.sbSubmit.GzZzsybnsr", doc.InnerXml, GetYJN());
                                                    }
                                                    if (!rstbd.Flag)
                                                    {
                                                        frmOD_SB_DeclareRst dr_rstbd = new frmOD_SB_DeclareRst { FxResult = rstbd };
                                                        dr_rstbd.ShowDialog();
                                                        return;
                                                    }
                                                    zzsgzcg = true;

                                                    // The surcharge correction starts only after the VAT
                                                    // correction is accepted, as sent or on resubmission. That is why a failure here
                                                    // still reports VAT as filed further down.
                                                    doc.Load(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "OnlineDeclare\\SBMBG3\\Gz.xml"));
                                                    // The reloaded template replaces the earlier request
                                                    // text in _Str_xml. The period markers take the same
                                                    // start and end as the VAT lookup, so both lookups
                                                    // cover one period.
                                                    _Str_xml = doc.InnerXml.ToString();
                                                    _Str_xml = _Str_xml.Replace("---sssqq---", str_sysDateStart);
                                                    _Str_xml = _Str_xml.Replace("---sssqz---", str_sysDateEnd);
                                                    _Str_xml = _Str_xml.Replace("---yzpzzldm---", "BDA0610678");
                                                    // The same lookup is run for the surcharge return
                                                    // type, through RunCxfjsf instead of RunSbNew. Its
                                                    // identifiers, with suffix 1, are kept separate from
                                                    // the VAT ones.
                                                    rstbd = new ClassLib.FxSoap().RunCxfjsf(ClassLib.FxServiceID.SB_Sbuuidcx, _Str_xml, GetYJN());
                                                    // A failed surcharge lookup goes to the else branch
                                                    // far below. That branch shows the result and still
                                                    // records VAT as filed, since VAT was accepted
                                                    // before this lookup.
                                                    if (rstbd.Flag)
                                                    {
                                                        // The surcharge response is read with the same
                                                        // positional layout as the VAT lookup: children 0 to
                                                        // 6 of nsrxxVO, in that order.
                                                        doc = new System.Xml.XmlDocument { InnerXml = rstbd.Value.ToString() };
                                                        System.Xml.XmlNode xndjxxvo1 = ClassLib.XmlOpr.GetNodeByPath(doc, "taxML/nsrxxVO");
                                                        string sbxh1 = xndjxxvo1.ChildNodes.Item(0).InnerText;
                                                        string uuid1 = xndjxxvo1.ChildNodes.Item(1).InnerText;
                                                        string dwmc1 = xndjxxvo1.ChildNodes.Item(2).InnerText;
                                                        string sssqq1 = xndjxxvo1.ChildNodes.Item(3).InnerText;
                                                        string sssqz1 = xndjxxvo1.ChildNodes.Item(4).InnerText;
                                                        string zsgllxdm1 = xndjxxvo1.ChildNodes.Item(5).InnerText;
                                                        string crrq1 = xndjxxvo1.ChildNodes.Item(6).InnerText;

                                                        // This is the initialisation request for the
                                                        // surcharge correction. The region placeholder takes
                                                        // the first six characters of the registered region
                                                        // code, so that code must be at least six characters
                                                        // long.
                                                        doc.Load(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "OnlineDeclare\\SBMBG3\\HXZGSB10025Request.xml"));
                                                        string _Str_xml4 = doc.InnerXml.ToString();
                                                        // The registration number, the period bounds and the
                                                        // identifiers from the surcharge lookup are
                                                        // substituted as plain text, in the same way as in
                                                        // the lookup template.
                                                        _Str_xml4 = _Str_xml4.Replace("---djxh---", Common.Model.PublicInfo.Sys_Comp.FxDjxh);
                                                        _Str_xml4 = _Str_xml4.Replace("---skssqq---", str_sysDateStart);
                                                        _Str_xml4 = _Str_xml4.Replace("---skssqz---", str_sysDateEnd);
                                                        // The return type marker here takes zsgllxdm1, the
                                                        // value read from child 5 of the surcharge lookup
                                                        // response, not the fixed code used in the lookup
                                                        // request.
                                                        _Str_xml4 = _Str_xml4.Replace("---yzpzzlDm---", zsgllxdm1);
                                                        _Str_xml4 = _Str_xml4.Replace("---pzxh---", sbxh1);
                                                        _Str_xml4 = _Str_xml4.Replace("---sbuuid---", uuid1);
                                                        // For example, a stored region code of eight
                                                        // characters sends only its first six. A code
                                                        // shorter than six characters throws here. Because
                                                        // VAT has been accepted by now, the inner catch
                                                        // reports a surcharge failure and records VAT as
                                                        // filed.
                                                        _Str_xml4 = _Str_xml4.Replace("---xzqhszDm---", Common.Model.PublicInfo.Sys_Comp.G3_scjydzxzqhszDm.ToString().Substring(0, 6));
                                                        // If initialisation fails, the result dialog is
                                                        // shown and the flow stops. By this point VAT has
                                                        // already been accepted, so the local VAT status
                                                        // is updated on this path.
                                                        ClassLib.FxResult rstbd1 = new ClassLib.FxSoap().RunCxfjsf("SJJZ.SB.FJSSBCWGZCSHQCS.Commom", _Str_xml4, GetYJN());
                                                        if (rstbd1.Flag)
                                                        {
                                                            // The submission template is loaded into the same
                                                            // document, replacing the initialisation request
                                                            // text. From here on, the request is edited as XML
                                                            // nodes by position rather than by marker
                                                            // replacement.
                                                            doc.Load(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "OnlineDeclare\\SBMBG3\\HXZGSB10024Request.xml"));
                                                            // Surcharge data comes from the locally saved table
                                                            // 119 for the current period string. A missing row
                                                            // makes bsyModelfjsf null and throws, which is
                                                            // handled by the inner catch. Both detail lists
                                                            // are also indexed at [0], so they must not be
                                                            // empty.
                                                            Model.OD_BB_BSY bsyModelfjsf = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 119, str_sysDate);
                                                            // Both detail lists are filtered by the BXH of the
                                                            // table 119 row, so they come from the same saved
                                                            // table. fjsfb1 supplies the taxpayer header fields,
                                                            // and fjsfb2 supplies the per-item rows.
                                                            System.Collections.Generic.List<Model.OD_ZZ_Com_Fjsfb_1> fjsfb1 = BLLFactory.BLLInstance.CreateOD_ZZ_Com_Fjsfb_1().GetModelList("BXH=" + bsyModelfjsf.BXH.ToString());
                                                            System.Collections.Generic.List<Model.OD_ZZ_Com_Fjsfb_2> fjsfb2 = BLLFactory.BLLInstance.CreateOD_ZZ_Com_Fjsfb_2().GetModelList("BXH=" + bsyModelfjsf.BXH.ToString());

                                                            // The header section is filled by child position, so
                                                            // the child order in HXZGSB10024Request.xml has to
                                                            // match the indexes used here.
                                                            System.Xml.XmlNode fjssbbw = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/fjssbbw/fjssbb/fjsnsrxxForm");
                                                            // Children 0 to 5 of the header take a fixed value,
                                                            // today's date in "yyyy-MM-dd" form, the taxpayer's
                                                            // identification number and name, and the period
                                                            // start and end.
                                                            fjssbbw.ChildNodes.Item(0).InnerText = "11";
                                                            fjssbbw.ChildNodes.Item(1).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
                                                            fjssbbw.ChildNodes.Item(2).InnerText = Common.Model.PublicInfo.Sys_Comp.NSRSBH.ToString();
                                                            fjssbbw.ChildNodes.Item(3).InnerText = Common.Model.PublicInfo.Sys_Comp.NSRMC.ToString();
                                                            fjssbbw.ChildNodes.Item(4).InnerText = str_sysDateStart;
                                                            fjssbbw.ChildNodes.Item(5).InnerText = str_sysDateEnd;

                                                            // The registration category "0" is sent as "2", and
                                                            // any other value is sent as "1".
                                                            if (fjsfb1[0].DJLB.ToString() == "0")
                                                            {
                                                                fjssbbw.ChildNodes.Item(6).InnerText = "2";
                                                            }
                                                            else
                                                            {
                                                                fjssbbw.ChildNodes.Item(6).InnerText = "1";
                                                            }
                                                            // The registration type is written only when the
                                                            // stored value is not empty. An empty value leaves
                                                            // child 7 of the template as it was.
                                                            if (fjsfb1[0].DJZCLXDM.ToString() != "" && fjsfb1[0].DJZCLXDM.ToString() != null)
                                                            {
                                                                // The stored code has the form "text code", and the
                                                                // part after the first space is sent. A value with
                                                                // no space throws here.
                                                                string[] DATA_DJZCLXDM = fjsfb1[0].DJZCLXDM.ToString().Split(' ');
                                                                fjssbbw.ChildNodes.Item(7).InnerText = DATA_DJZCLXDM[1].ToString();//登记注册类型代码
                                                            }
                                                            // data_sfz starts empty, and an empty stored type
                                                            // keeps it empty, so child 8 of the header is then
                                                            // written as an empty string.
                                                            string data_sfz = "";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals(""))
                                                                data_sfz = "";
                                                            // This maps the stored certificate type name to its
                                                            // numeric code. A name not in the list leaves the
                                                            // field empty. These are separate ifs, not else-if,
                                                            // so the last match wins, and because the names are
                                                            // distinct only one can match.
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("单位"))
                                                                data_sfz = "100";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("组织机构代码证"))
                                                                data_sfz = "101";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("营业执照"))
                                                                data_sfz = "102";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("税务登记证"))
                                                                data_sfz = "103";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("其他单位证件"))
                                                                data_sfz = "199";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("个人"))
                                                                data_sfz = "200";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("居民身份证") || fjsfb1[0].SFZJLXDM.ToString().Equals("身份证"))
                                                                data_sfz = "201";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("军官证"))
                                                                data_sfz = "202";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("武警警官证"))
                                                                data_sfz = "203";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("士兵证"))
                                                                data_sfz = "204";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("军队离退休干部证"))
                                                                data_sfz = "205";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("残疾人证"))
                                                                data_sfz = "206";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("残疾军人证（1-8级）"))
                                                                data_sfz = "207";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("外国护照"))
                                                                data_sfz = "208";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("港澳居民来往内地通行证"))
                                                                data_sfz = "210";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("中华人民共和国往来港澳通行证"))
                                                                data_sfz = "212";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("台湾居民来往大陆通行证"))
                                                                data_sfz = "213";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("大陆居民往来台湾通行证"))
                                                                data_sfz = "214";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("外国人居留证"))
                                                                data_sfz = "215";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("外交官证"))
                                                                data_sfz = "216";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("使（领事）馆证"))
                                                                data_sfz = "217";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("海员证"))
                                                                data_sfz = "218";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("香港永久性居民身份证"))
                                                                data_sfz = "219";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("台湾身份证"))
                                                                data_sfz = "220";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("澳门特别行政区永久性居民身份证"))
                                                                data_sfz = "221";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("外国人身份证件"))
                                                                data_sfz = "222";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("就业失业登记证"))
                                                                data_sfz = "224";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("退休证"))
                                                                data_sfz = "225";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("离休证"))
                                                                data_sfz = "226";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("中国护照"))
                                                                data_sfz = "227";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("城镇退役士兵自谋职业证"))
                                                                data_sfz = "228";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("随军家属身份证明"))
                                                                data_sfz = "229";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("中国人民解放军军官转业证书"))
                                                                data_sfz = "230";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("中国人民解放军义务兵退出现役证"))
                                                                data_sfz = "231";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("中国人民解放军士官退出现役证"))
                                                                data_sfz = "232";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("外国人永久居留证"))
                                                                data_sfz = "233";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("就业创业证"))
                                                                data_sfz = "234";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("香港特别行政区护照"))
                                                                data_sfz = "235";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("澳门特别行政区护照"))
                                                                data_sfz = "236";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("医学出生证明"))
                                                                data_sfz = "291";
                                                            if (fjsfb1[0].SFZJLXDM.ToString().Equals("其他个人证件"))
                                                                data_sfz = "299";
                                                            fjssbbw.ChildNodes.Item(8).InnerText = data_sfz;//身份证件种类
                                                            // The certificate number is copied as stored,
                                                            // whatever certificate type was matched above.
                                                            fjssbbw.ChildNodes.Item(9).InnerText = fjsfb1[0].SFZJHM.ToString();
                                                            // The industry code follows the registration type
                                                            // rule: only the second piece of the split on spaces
                                                            // is sent. For example, a stored value "A B C" sends
                                                            // "B". An empty value leaves child 10 of the
                                                            // template untouched.
                                                            if (fjsfb1[0].SSHYDM.ToString() != "" && fjsfb1[0].SSHYDM.ToString() != null)
                                                            {
                                                                string[] DATA_SSHYDM = fjsfb1[0].SSHYDM.ToString().Split(' ');
                                                                fjssbbw.ChildNodes.Item(10).InnerText = DATA_SSHYDM[1].ToString();
                                                            }
                                                            // The contact value is copied without a check, so it
                                                            // is written even when empty.
                                                            fjssbbw.ChildNodes.Item(11).InnerText = fjsfb1[0].LXFS.ToString();
                                                            // The flag from the first detail row is used for the
                                                            // whole return. "0" becomes "Y", and anything else
                                                            // non-empty becomes "N". An empty flag leaves the
                                                            // template value unchanged.
                                                            if (fjsfb2[0].BY1.ToString() != "" && fjsfb2[0].BY1.ToString() != null)
                                                            {
                                                                if (fjsfb2[0].BY1.ToString() == "0")
                                                                {
                                                                    fjssbbw.ChildNodes.Item(12).InnerText = "Y";
                                                                }
                                                                else
                                                                {
                                                                    fjssbbw.ChildNodes.Item(12).InnerText = "N";
                                                                }
                                                            }

                                                            // fjssbbw is reused for each section of the request.
                                                            // Here it moves to the grid whose children are the
                                                            // item rows.
                                                            fjssbbw = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/fjssbbw/fjssbb/sbxxGrid");
                                                            if (fjsfb2.Count > 0)
                                                            {
                                                                // Template row 0 is cloned to make room for the
                                                                // detail rows, and each row is then filled by
                                                                // position.
                                                                for (int i = 1; i < fjsfb2.Count - 1; i++)
                                                                {
                                                                    // Clone copies row 0 together with all its children.
                                                                    // The clones are made before row 0 is filled, so
                                                                    // each new row starts from the template's values
                                                                    // rather than from the first item's data.
                                                                    fjssbbw.AppendChild(fjssbbw.ChildNodes.Item(0).Clone());
                                                                }
                                                                for (int i = 0; i < fjsfb2.Count - 1; i++)
                                                                {
                                                                    // The row's sequence number is 1-based, so the first
                                                                    // item gets "1".
                                                                    fjssbbw.ChildNodes[i].ChildNodes.Item(0).InnerText = Convert.ToString(i + 1);
                                                                    // The first five characters of the tax item are sent
                                                                    // as its code, so the stored value must be at least
                                                                    // five characters long.
                                                                    fjssbbw.ChildNodes[i].ChildNodes.Item(1).InnerText = (fjsfb2[i].SFZLX.ToString()).Substring(0, 5);
                                                                    fjssbbw.ChildNodes[i].ChildNodes.Item(2).InnerText = fjsfb2[i].SFZLX.ToString();
                                                                    // Amounts are nullable values read through .Value,
                                                                    // which throws when a value is missing. They are
                                                                    // formatted with two decimals, so 1234.5 becomes
                                                                    // "1234.50".
                                                                    fjssbbw.ChildNodes[i].ChildNodes.Item(3).InnerText = fjsfb2[i].YBZZS.Value.ToString("0.00");
                                                                    fjssbbw.ChildNodes[i].ChildNodes.Item(4).InnerText = fjsfb2[i].MDSE.Value.ToString("0.00");
                                                                    fjssbbw.ChildNodes[i].ChildNodes.Item(5).InnerText = fjsfb2[i].XFSE.Value.ToString("0.00");
                                                                    fjssbbw.ChildNodes[i].ChildNodes.Item(6).InnerText = fjsfb2[i].YYSE.Value.ToString("0.00");
                                                                    fjssbbw.ChildNodes[i].ChildNodes.Item(7).InnerText = fjsfb2[i].HJ.Value.ToString("0.00");
                                                                    // The stored rate is a fraction and is sent as a
                                                                    // percentage. For example, 0.07 becomes 7.
                                                                    fjssbbw.ChildNodes[i].ChildNodes.Item(8).InnerText = ((double.Parse(fjsfb2[i].SLHZSL.Value.ToString())) * 100).ToString();
                                                                    fjssbbw.ChildNodes[i].ChildNodes.Item(9).InnerText = fjsfb2[i].BQYNSE.Value.ToString("0.00");

                                                                    // The same reduction code is written into both
                                                                    // positions 10 and 11.
                                                                    fjssbbw.ChildNodes[i].ChildNodes.Item(10).InnerText = fjsfb2[i].JMXZDM.ToString();
                                                                    fjssbbw.ChildNodes[i].ChildNodes.Item(11).InnerText = fjsfb2[i].JMXZDM.ToString();

                                                                    // The reduction amount, the prepaid tax and the tax
                                                                    // still due are formatted the same way. Children 15
                                                                    // to 18 are always cleared.
                                                                    fjssbbw.ChildNodes[i].ChildNodes.Item(12).InnerText = fjsfb2[i].JME.Value.ToString("0.00");
                                                                    fjssbbw.ChildNodes[i].ChildNodes.Item(13).InnerText = fjsfb2[i].BQYJSE.Value.ToString("0.00");
                                                                    fjssbbw.ChildNodes[i].ChildNodes.Item(14).InnerText = fjsfb2[i].BQYBTSE.Value.ToString("0.00");
                                                                    fjssbbw.ChildNodes[i].ChildNodes.Item(15).InnerText = "";
                                                                    fjssbbw.ChildNodes[i].ChildNodes.Item(16).InnerText = "";
                                                                    fjssbbw.ChildNodes[i].ChildNodes.Item(17).InnerText = "";
                                                                    fjssbbw.ChildNodes[i].ChildNodes.Item(18).InnerText = "";

                                                                    // data_sfzmc comes from SFZMC, while positions 1 and
                                                                    // 2 above come from SFZLX. The name column must have
                                                                    // at least two characters, or Substring throws.
                                                                    string data_sfzmc = "";
                                                                    // The first two characters of the item name decide
                                                                    // the reduction codes and which stored column
                                                                    // supplies the amount. Rows whose prefix does not
                                                                    // match any of the three keep whatever the template
                                                                    // row held in positions 19, 20 and 22.
                                                                    data_sfzmc = fjsfb2[i].SFZMC.ToString().Substring(0, 2);
                                                                    // Each matched prefix writes a fixed pair of codes
                                                                    // into positions 19 and 22 and takes position 20
                                                                    // from its own stored column: BY2, BY3 or BY4.
                                                                    if (data_sfzmc == "城维")
                                                                    {
                                                                        fjssbbw.ChildNodes[i].ChildNodes.Item(19).InnerText = "0007049901";
                                                                        fjssbbw.ChildNodes[i].ChildNodes.Item(20).InnerText = fjsfb2[i].BY2.ToString();
                                                                        fjssbbw.ChildNodes[i].ChildNodes.Item(22).InnerText = "SXA031900988";
                                                                    }
                                                                    else if (data_sfzmc == "教育")
                                                                    {
                                                                        fjssbbw.ChildNodes[i].ChildNodes.Item(19).InnerText = "0061049901";
                                                                        fjssbbw.ChildNodes[i].ChildNodes.Item(20).InnerText = fjsfb2[i].BY3.ToString();
                                                                        fjssbbw.ChildNodes[i].ChildNodes.Item(22).InnerText = "SXA031900993";
                                                                    }
                                                                    else if (data_sfzmc == "地方")
                                                                    {
                                                                        fjssbbw.ChildNodes[i].ChildNodes.Item(19).InnerText = "0099049901";
                                                                        fjssbbw.ChildNodes[i].ChildNodes.Item(20).InnerText = fjsfb2[i].BY4.ToString();
                                                                        fjssbbw.ChildNodes[i].ChildNodes.Item(22).InnerText = "SXA031900994";
                                                                    }
                                                                    // Position 21 takes BY5 for every row, whichever
                                                                    // prefix matched.
                                                                    fjssbbw.ChildNodes[i].ChildNodes.Item(21).InnerText = fjsfb2[i].BY5.ToString();


                                                                    // When the first row's flag is not "0", every row's
                                                                    // reduction fields are zeroed or cleared, overriding
                                                                    // what the prefix branch set just above.
                                                                    if (fjsfb2[0].BY1.ToString() != "" && fjsfb2[0].BY1.ToString() != null)
                                                                    {
                                                                        if (fjsfb2[0].BY1.ToString() == "0")
                                                                        {
                                                                            // With the flag "0", only position 23 is set to "Y",
                                                                            // and the values written by the prefix branch stay
                                                                            // as they are.
                                                                            fjssbbw.ChildNodes[i].ChildNodes.Item(23).InnerText = "Y";
                                                                        }
                                                                        else
                                                                        {
                                                                            fjssbbw.ChildNodes[i].ChildNodes.Item(23).InnerText = "N";
                                                                            fjssbbw.ChildNodes[i].ChildNodes.Item(20).InnerText = "0";
                                                                            fjssbbw.ChildNodes[i].ChildNodes.Item(21).InnerText = "0";
                                                                            fjssbbw.ChildNodes[i].ChildNodes.Item(19).InnerText = "";
                                                                            fjssbbw.ChildNodes[i].ChildNodes.Item(22).InnerText = "";
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                            // The signature section takes the signer and the
                                                            // agent's identity number from the first header row,
                                                            // two fixed values at positions 2 and 4, and today's
                                                            // date at position 3.
                                                            fjssbbw = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/fjssbbw/fjssbb/fjsslxxForm");
                                                            fjssbbw.ChildNodes.Item(0).InnerText = fjsfb1[0].NSRQZ.ToString();
                                                            fjssbbw.ChildNodes.Item(1).InnerText = fjsfb1[0].DLRSFZH.ToString();
                                                            fjssbbw.ChildNodes.Item(2).InnerText = "22300gdfwt0";
                                                            fjssbbw.ChildNodes.Item(3).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
                                                            fjssbbw.ChildNodes.Item(4).InnerText = "22300000000";
                                                            // The path differs in case from SBSBbcTjqtxxVO
                                                            // above. Each name must match the template of the
                                                            // request it is applied to.
                                                            fjssbbw = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/sbsbbcTjqtxxVO");
                                                            string data_djxh = Common.Model.PublicInfo.Sys_Comp.FxDjxh;
                                                            // Position 0 gets the registration number. Position
                                                            // 5 gets the full region code, not the six-character
                                                            // prefix used in the initialisation request.
                                                            fjssbbw.ChildNodes.Item(0).InnerText = Common.Model.PublicInfo.Sys_Comp.FxDjxh;
                                                            fjssbbw.ChildNodes.Item(5).InnerText = Common.Model.PublicInfo.Sys_Comp.G3_scjydzxzqhszDm.ToString();
                                                            // This repeats the identifiers of the filed
                                                            // surcharge return, so the service knows which
                                                            // filing is being corrected.
                                                            fjssbbw = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/sbCwgzNsrxxVo");
                                                            fjssbbw.ChildNodes.Item(0).InnerText = uuid1;
                                                            fjssbbw.ChildNodes.Item(1).InnerText = sbxh1;
                                                            fjssbbw.ChildNodes.Item(2).InnerText = dwmc1;
                                                            fjssbbw.ChildNodes.Item(3).InnerText = sssqq1;
                                                            fjssbbw.ChildNodes.Item(4).InnerText = sssqz1;
                                                            fjssbbw.ChildNodes.Item(5).InnerText = zsgllxdm1;
                                                            fjssbbw.ChildNodes.Item(6).InnerText = crrq1;
                                                            // The period bounds here come from the local date
                                                            // strings, while positions 3 and 4 carry the period
                                                            // the service returned for the filed surcharge
                                                            // return.
                                                            fjssbbw.ChildNodes.Item(7).InnerText = str_sysDateStart;
                                                            fjssbbw.ChildNodes.Item(8).InnerText = str_sysDateEnd;
                                                            fjssbbw.ChildNodes.Item(9).InnerText = "";

                                                            // If the VAT correction succeeded but the surcharge
                                                            // correction failed, it is still recorded as a VAT
                                                            // filing. The same status update runs in both
                                                            // outcomes, and only the message differs.
                                                            ClassLib.FxResult rstfjssb = new ClassLib.FxSoap().RunCxfjsf("SJJZ.SB.BCFJSSBBCWGZ.Commom", doc.InnerXml, GetYJN());
                                                            if (!rstfjssb.Flag)
                                                            {
                                                                // The service text is appended to the warning. The
                                                                // four steps after it are the same as those in
                                                                // RecordVatFiling.
                                                                Common.Utility.MessageEx.ShowWarnMsg("增值税申报成功" + "\r\n" + " 附加税费申报失败!" + rstfjssb.Value.ToString());
                                                                WriteSBGL("增值税", "1", GetSQ("增值税"));
                                                                new frmODWelcome().ConstructFxQingce();
                                                                if (ClassLib.FxObjTemp.FrmQingce is ClassLib.IFxRfsQingce)
                                                                    (ClassLib.FxObjTemp.FrmQingce as ClassLib.IFxRfsQingce).RefreshQc();
                                                                ClassLib.FpSOperater.DeclareLocked(fpSpread1, "1", ClassLib.OD_SB_Date.MonthString);
                                                            }
                                                            else
                                                            {
                                                                // This is the only path that shows the plain success
                                                                // message for the combined correction.
                                                                Common.Utility.MessageEx.ShowOkMsg("申报成功！(请进入申报管理--税费缴纳模块进行扣款)");
                                                                WriteSBGL("增值税", "1", GetSQ("增值税"));

                                                                new frmODWelcome().ConstructFxQingce();
                                                                if (ClassLib.FxObjTemp.FrmQingce is ClassLib.IFxRfsQingce)
                                                                    (ClassLib.FxObjTemp.FrmQingce as ClassLib.IFxRfsQingce).RefreshQc();
                                                                ClassLib.FpSOperater.DeclareLocked(fpSpread1, "1", ClassLib.OD_SB_Date.MonthString);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // The initialisation result is shown first, and then
                                                            // VAT is recorded as filed. The handler returns
                                                            // without sending the surcharge return.
                                                            frmOD_SB_DeclareRst dr_rst = new frmOD_SB_DeclareRst { FxResult = rstbd1 };
                                                            dr_rst.ShowDialog();
                                                            RecordVatFiling();
                                                            return;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // A failed surcharge lookup also records VAT as
                                                        // filed, after the lookup result is shown.
                                                        frmOD_SB_DeclareRst dr_rst = new frmOD_SB_DeclareRst { FxResult = rstbd };
                                                        dr_rst.ShowDialog();
                                                        RecordVatFiling();
                                                        return;
                                                    }
                                                }
                                                else if (fm.zzl.ToString() == "0")
                                                {
                                                    // A "0" answer leaves VAT unrecorded locally and
                                                    // skips the surcharge correction, with no message.
                                                    return;
                                                }
                                            }
                                        }
                                        catch (System.Exception ex)
                                        {
                                            // For example, a missing table 119 row throws after
                                            // zzsgzcg is set, so it is shown here as a surcharge
                                            // failure rather than as a filing error.
                                            if (!zzsgzcg)
                                                throw;
                                            Common.Utility.MessageEx.ShowWarnMsg("增值税申报成功" + "\r\n" + " 附加税费申报失败!" + ex.Message);
                                            RecordVatFiling();
                                        }

                                    }
                                    else
                                    {
                                        // As in the VAT-only branch, a rejected VAT submission
                                        // ends with the result dialog, and the surcharge
                                        // correction is never tried.
                                        frmOD_SB_DeclareRst dr_bd = new frmOD_SB_DeclareRst { FxResult = rst };
                                        dr_bd.ShowDialog();
                                    }
                                }
                                catch (System.Exception ex)
                                {
                                    Common.Utility.MessageEx.ShowErrorMsg("申报过程出错！\r\n" + ex.Message + "\r\n");
                                }
                            }
                            else
                            {
                                Common.Utility.MessageEx.ShowWarnMsg("您更正的应补退税额" + (Convert.ToDouble(yingbu)) + "元必须大于等于您第一次申报成功的应补退税额" + (Convert.ToDouble(ybse)) + "元！");
                                return;
                            }
                        }
                        else
                        {
                            // As in the VAT-only branch, a failed VAT lookup ends here, and the
                            // surcharge steps are never reached.
                            Common.Utility.MessageEx.ShowWarnMsg(rst.Value.ToString());
                            Common.Utility.Log.Error(rst);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // Any exception not caught in an inner block ends up here. It is only logged,
                    // and the user gets no message.
                    Common.Utility.Log.Error(ex);
                }
            }
        }

        /// <summary>
        /// Records the VAT return as filed: the filing log, the 申报清册 refresh and the lock of
        /// the period's sheets.
        /// </summary>
        private void RecordVatFiling()
        {
            // This is called on three surcharge failure paths after VAT has been accepted. The
            // other places that record VAT repeat these four steps inline, so a change here must
            // be copied to them.
            WriteSBGL("增值税", "1", GetSQ("增值税"));
            new frmODWelcome().ConstructFxQingce();
            if (ClassLib.FxObjTemp.FrmQingce is ClassLib.IFxRfsQingce)
                (ClassLib.FxObjTemp.FrmQingce as ClassLib.IFxRfsQingce).RefreshQc();
            ClassLib.FpSOperater.DeclareLocked(fpSpread1, "1", ClassLib.OD_SB_Date.MonthString);
        }
    }
}
