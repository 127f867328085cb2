/*
 * Part of a WinForms form that saves a declaration record, submits a rule-parameter request and
 * opens a list picker from the spreadsheet. WriteSBGL fills a DeclarationInfo from its arguments,
 * the company in PublicInfo and TS_SB_Date. It then sets the tax category and voucher code from
 * VoucherTypeCode, deletes stored records with the same taxpayer, voucher code and period, and
 * adds the new one. EscapeSqlLiteral prepares values that are spliced into those filter strings.
 * WriteSBGZCS fills an XML template by node position, compresses it and submits it, returning "1"
 * only when the result flag is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Model;
using System.Xml;
using System.IO;
using Pelbevio.eTax.TaxService.BLLFactory;

namespace Pelbevio.eTax.TaxService.Forms
{
public partial class GovFundReturnForm : Form
{
    private void WriteSBGL(string qjlsh,string sssq, string yzpzxh, decimal ybtse,string xmdm)
    {
        // The processing code stays "0" unless the caller passes "1" as the sequence number, in
        // which case the record is marked "1" and a fresh sequence number is computed.
        string sys_clycdm = "0";
        if (qjlsh == "1")
        {
            sys_clycdm = "1";
            IList<DeclarationInfo> tS_SB_SBXXs = BLLFactory.BLLInstance.CreateTS_SB_SBXX().GetModelList("");
            if (tS_SB_SBXXs != null && tS_SB_SBXXs.Count > 0)
            {
                // QJLSH is sorted by its numeric value, so the last element is the numeric
                // maximum. Convert.ToInt64 throws if the chosen value is not numeric.
                tS_SB_SBXXs = tS_SB_SBXXs.OrderBy(o => { long v; long.TryParse(o.QJLSH, out v); return v; }).ToList();
                // Example: stored values "3", "10" and "7" sort as 3, 7, 10, so the new number is
                // "11". When the list is null or empty, qjlsh keeps the value "1".
                qjlsh = (Convert.ToInt64(tS_SB_SBXXs[tS_SB_SBXXs.Count - 1].QJLSH) + 1).ToString();
            }
        }
        // A null item code becomes empty so the XMDM field and the corporate income tax filter
        // below compare against an empty string rather than null.
        if (xmdm == null) xmdm = "";
        // Apart from the identifiers, period, dates, YBTSE, YZPZXH and CLYCDM, every amount starts
        // at zero and every text field starts empty. ZZSQ is one month after MonthDate minus one
        // day, so a MonthDate on the first of a 30-day month gives an end date on the 30th.
        DeclarationInfo model_sbxx = new DeclarationInfo
        {
            NSRSBH = PublicInfo.Sys_Comp.NSRSBH,            //   纳税人识别号
            DJXH = PublicInfo.Sys_Comp.G3_djxh,             //   登记序号
            XMDM = xmdm,                                    //   项目代码
            PZZL_DM = "",                                   //   凭证种类代码
            ZSXM_DM = "",                                   //   征收项目代码
            SSSQ = sssq,                                    //   所属时期
            QJLSH = qjlsh,                                  //   全局流水号
            SBBZ = 1,                                       //   申报标志 1.未申报
            JZPath = "",                                    //   校验版本号 程序自动生成
            SBRQ = DateTime.Now,                            //   申报日期
            QSSQ = TS_SB_Date.MonthDate,                    //   起始日期
            ZZSQ = TS_SB_Date.MonthDate.AddMonths(1).AddDays(-1), //   终止日期
            MSXSE = 0,                                      //   免税销售额
            CKMSXSE = 0,                                    //   出口免税销售额
            CKMDTXSE = 0,                                   //   出口免抵退销售额
            QMLDS = 0,                                      //   期末留底数
            QBXSSR = 0,                                     //   全部销售收入
            YSXSSR = 0,                                     //   应税销售收入
            YNSE = 0,                                       //   应纳税额
            YJSE = 0,                                       //   已缴税额
            YBTSE = ybtse,                                  //   一般退税额
            JMSR = 0,                                       //   减免收入
            JMSE = 0,                                       //   减免税额
            DJZCLX_DM = "",                                 //   登记注册类型代码
            HY_DM = "",                                     //   行业代码
            SBFS_DM = "32",                                 //   申报方式代码
            YXBZ = "",                                      //   有效标志
            KKBZ = "",                                      //   扣款标志  外部调用时 ：用于标示外部数据采集时是否成功
            CSBZ = "",                                      //   传输标志 0 =签名 1 =处理完成  外部数据采集时可保存采集流水号
            FKBZ = "",                                      //   反馈信息标志
            FKNOTE = "",                                    //   反馈信息
            ZGSWRY_DM = "",                                 //   主管税务人员代码
            SWJG_DM = "",                                   //   税务机关代码：
            LRRQ = TS_SB_Date.MonthDate,                    //   录入日期
            XGRQ = TS_SB_Date.MonthDate,                    //   修改日期
            KKJE = 0,                                       //   扣款金额
            CLTIMESTAMP = TS_SB_Date.MonthDate,             //   处理时戳
            CLYCDM = sys_clycdm,                                     //   处理异常代码
            YZPZXH = yzpzxh, //   征收凭证序号:批量扣款时传递 当入税库时为 系统开单的
            QZSB = "",  //   强制申报标志
            YHMC = "",                                      //   银行名称
            KKZH = "",                                      //   扣款银行账号
            KKJG = "",                                      //   扣款结果
            PBBD_BZ = "",                                   //   配号标志
            PBBD_NR = "",                                   //   配号不通过原因
            PBBD_MS = "",                                   //   配号不通过建议
            SZLB = 0,                                       //   税种类别
            BDNR = string.Empty,                            //   未通过的内容
            BDQK = string.Empty,                            //   未通过的情况
            CSQK = string.Empty,                            //   传输情况
            FKSJ = string.Empty,                            //   返回时间
            JMZT = string.Empty,                            //   不予减免申请状态
        };
        // Only these three voucher types save anything. For any other code, the record is built
        // but never added.
        switch (VoucherTypeCode)
        {
            case "BDA0610100":    //个体工商户
                // TYSB_Sign 1 selects the enterprise pension category (voucher 229). Any other
                // value selects the personal pension category (voucher 225).
                if (TYSB_Sign == 1)
                {
                    model_sbxx.SZLB = BLLFactory.BLLInstance.CreateTS_BB_BXX().GetModel(20001001).SZLB;//养老保险企业缴纳
                    model_sbxx.PZZL_DM = "229";                                 //凭证种类代码
                    // Each stored record for this taxpayer, voucher code and period is deleted by
                    // its BXH before the new record is added, so a resubmission replaces the
                    // earlier rows.
                    IList<DeclarationInfo> lstModel = BLLFactory.BLLInstance.CreateTS_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSqlLiteral(PublicInfo.Sys_Comp.NSRSBH), "229", EscapeSqlLiteral(model_sbxx.SSSQ)));
                    foreach (var model in lstModel)
                    {
                        DeclarationInfo mdl = model;
                        BLLFactory.BLLInstance.CreateTS_SB_SBXX().Delete(mdl.BXH);
                    }
                    BLLFactory.BLLInstance.CreateTS_SB_SBXX().Add(model_sbxx);
                }
                else
                {
                    model_sbxx.SZLB = BLLFactory.BLLInstance.CreateTS_BB_BXX().GetModel(20002001).SZLB;//养老保险个人缴纳
                    model_sbxx.PZZL_DM = "225";                                 //凭证种类代码
                    // Same replace-by-period step as the 229 branch, keyed on voucher code 225.
                    IList<DeclarationInfo> lstModel = BLLFactory.BLLInstance.CreateTS_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSqlLiteral(PublicInfo.Sys_Comp.NSRSBH), "225", EscapeSqlLiteral(model_sbxx.SSSQ)));
                    foreach (var model in lstModel)
                    {
                        DeclarationInfo mdl = model;
                        BLLFactory.BLLInstance.CreateTS_SB_SBXX().Delete(mdl.BXH);

                    }
                    BLLFactory.BLLInstance.CreateTS_SB_SBXX().Add(model_sbxx);
                }
                break;
            case "BDA0610683":  //企业所得税
                model_sbxx.SZLB = BLLFactory.BLLInstance.CreateTS_BB_BXX().GetModel(21301001).SZLB;//企业所得税
                model_sbxx.PZZL_DM = "213";                                 //凭证种类代码
                // The filter also matches XMDM, so records for other item codes in the same period
                // are kept and only the matching item is replaced.
                List<DeclarationInfo> lstModel5 = BLLFactory.BLLInstance.CreateTS_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}' and XMDM = '{3}'", EscapeSqlLiteral(PublicInfo.Sys_Comp.NSRSBH), "213", EscapeSqlLiteral(model_sbxx.SSSQ), EscapeSqlLiteral(xmdm)));
                foreach (var model in lstModel5)
                {
                    DeclarationInfo mdl = model;
                    BLLFactory.BLLInstance.CreateTS_SB_SBXX().Delete(mdl.BXH);
                }
                BLLFactory.BLLInstance.CreateTS_SB_SBXX().Add(model_sbxx);
                break;                            
            case "BDA0611054":  //文化
                model_sbxx.SZLB = BLLFactory.BLLInstance.CreateTS_BB_BXX().GetModel(30149).SZLB;//文化事业建设费
                model_sbxx.PZZL_DM = "303";                                 //凭证种类代码
                // Cultural fee records are replaced per taxpayer and period under voucher code
                // 303, without regard to item code.
                List<DeclarationInfo> lstModel4 = BLLFactory.BLLInstance.CreateTS_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSqlLiteral(PublicInfo.Sys_Comp.NSRSBH), "303", EscapeSqlLiteral(model_sbxx.SSSQ)));
                foreach (var model in lstModel4)
                {
                    DeclarationInfo mdl = model;
                    BLLFactory.BLLInstance.CreateTS_SB_SBXX().Delete(mdl.BXH);
                }
                BLLFactory.BLLInstance.CreateTS_SB_SBXX().Add(model_sbxx);
                break;
        }
    }

    private static string EscapeSqlLiteral(object value)
    {
        // Doubles each single quote so a value stays inside its quoted SQL literal. For example,
        // a'b becomes a''b, and null becomes an empty string.
        return value == null ? "" : value.ToString().Replace("'", "''");
    }

    /// <summary>
    /// 提交申报规则参数
    /// </summary>
    /// <param name="pzzldm"></param>
    /// <param name="sqq"></param>
    /// <param name="sqz"></param>
    /// <returns></returns>
    internal static string WriteSBGZCS(string pzzldm,string sqq,string sqz)
    {
        // Stays empty unless the service reports success, so callers can only tell success ("1")
        // from any other outcome.
        string rtn = "";

        XmlDocument xmlDoc = new XmlDocument();
        // With no resolver, loading the template does not fetch external resources referenced by
        // the file.
        xmlDoc.XmlResolver = null;
        string strPath = Path.Combine(Application.StartupPath, @"TaxService\SBMB\SBGZ\SW_SB_GZ_CS_Request.xml");
        xmlDoc.Load(strPath);
        // Child nodes are written by position 1 to 7 and node 0 is left as in the template, so the
        // order of elements in SW_SB_GZ_CS_Request.xml must match these indexes. Reordering the
        // template would put values into the wrong fields.
        XmlNode xmlNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/FjsgzrzVO");
        xmlNode.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.G3_djxh.ToString();
        xmlNode.ChildNodes.Item(2).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
        xmlNode.ChildNodes.Item(3).InnerText = pzzldm;
        xmlNode.ChildNodes.Item(4).InnerText = sqq;
        xmlNode.ChildNodes.Item(5).InnerText = sqz;
        // Both date fields receive today's date in yyyy-MM-dd form.
        xmlNode.ChildNodes.Item(6).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
        xmlNode.ChildNodes.Item(7).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
        string strRequestML = xmlDoc.InnerXml;

        // The whole filled document is serialized, compressed and sent under this service name.
        // Only the Flag of the result is examined, and no returned content is read.
        DsResult dodCheckResult = new DsSoap().Submit_Request("SJJZ.SB.FJSGZRZBC.Commom", SB_CompressStr.Compress(strRequestML));
        if (dodCheckResult.Flag)
        {
            rtn = "1";
        }

        return rtn;
    }

    /// <summary>
    /// Opens a selection dialog when certain cells of the cultural fee sheet are clicked. Clicks
    /// for other voucher types do nothing.
    /// </summary>
    private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
    {
        frmTS_BB_ComLstset frmTS_BBX_Special = null;
        switch (VoucherTypeCode)
        {
            case "BDA0611054":
                // Only column 13 responds, and only on rows from 5 through the second-to-last row.
                // For example, with 20 rows, rows 5 to 18 respond.
                if (e.Column == 13 && (e.Row >= 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 2))
                {
                    // The Tag on column 0 of the clicked row selects the list key. Tags 30150,
                    // 30149 and 30168 each map to their own key, and any other tag opens nothing.
                    // A row without a Tag makes ToString throw.
                    if (fpSpread1.Sheets[0].Cells[e.Row, 0].Tag.ToString() == "30150")
                    {
                        // The dialog receives the spread, row and column, and is shown modally
                        // with this form as owner, so the handler waits until it closes.
                        frmTS_BBX_Special = new frmTS_BB_ComLstset("fssr_30150_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                        frmTS_BBX_Special.Owner = this;
                        frmTS_BBX_Special.ShowDialog();
                    }
                    else if (fpSpread1.Sheets[0].Cells[e.Row, 0].Tag.ToString() == "30149")
                    {
                        frmTS_BBX_Special = new frmTS_BB_ComLstset("fssr_30149_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                        frmTS_BBX_Special.Owner = this;
                        frmTS_BBX_Special.ShowDialog();
                    }
                    else if (fpSpread1.Sheets[0].Cells[e.Row, 0].Tag.ToString() == "30168")
                    {
                        frmTS_BBX_Special = new frmTS_BB_ComLstset("fssr_30168_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                        frmTS_BBX_Special.Owner = this;
                        frmTS_BBX_Special.ShowDialog();
                    }
                }
                break;
        }
    }
}
}
