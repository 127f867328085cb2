/*
 * Handles the staff correction-declaration button. It refuses to run if the local filing list
 * already shows form BDA0611033 as successfully declared, and checks that the period being
 * corrected is the one that just ended. It then fills the Gz.xml request template with the period
 * dates and sends it, to fetch taxpayer details and the previously declared amount payable or
 * refundable. It rebuilds the correction data with GetBwData and allows submission only when the
 * new amount is not lower than the earlier one. On success it records the local declare state,
 * refreshes the filing list and locks the spreadsheet, with PublicInfo.Sys_Comp.QYSDSYJBZ choosing
 * between the month and season values of OD_SB_Date throughout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using System.IO;
using Pelbevio.eTax.Common.Interface;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_YJYQ : Form, IFormState, Pelbevio.eTax.OnlineDeclare.ClassLib.IOD_SB_DeclareState, IFinalGetData
    {
        #region  按钮事件
        /// <summary>
        /// 工作人员申报处理过程
        /// </summary>
        /// <param name="sender">触发控件对象</param>
        /// <param name="e">触发事件对象</param>
        private void gzsbDeclare_Click_Click(object sender, EventArgs e)
        {

            List<FxSbqcxx> list = FxObjTemp.pubFxSbqcxx;
            FxSbqcxx qcxx = list.FirstOrDefault(o => o.YzpzzlDm == "BDA0611033");
            // A local success record blocks the correction until the user resets that state.
            if (qcxx != null && qcxx.SbResult == "申报成功")
            {
                MessageEx.ShowWarnMsg("请先重置本地申报状态！");
                return;
            }

            try
            {
                #region 检查当前属期和可更正属期
                //当前属期
                String strNowDate = DateTime.Now.ToString("yyyy-MM-dd");

                //当前属期月份
                int nowMonth = int.Parse(strNowDate.Substring(5, 2));

                //当前年份
                int now = int.Parse(strNowDate.Substring(0, 4));

               // 月生成申报表
                if (PublicInfo.Sys_Comp.QYSDSYJBZ == 1)
                {
                    //上一月份
                    int preMonth = int.Parse(OD_SB_Date.MonthEndString.Substring(5, 2).ToString());
                    //转化为月份
                    if (preMonth == 12)
                    {
                        // December maps to 0 so the check below still works across the year
                        // boundary: in January nowMonth - 1 is 0, which matches a period that
                        // ended in December.
                        preMonth = 0;
                    }

                    //如果当前属期不正确，提示
                    if (!((nowMonth - 1) == preMonth))
                    {
                        // Only the period that ended last month is accepted; for example, in March
                        // a month end of 02 passes, while 01 is rejected here.
                        MessageEx.ShowWarnMsg("更正属期无效，只能更正当前有效属期");
                        return;
                    }
                }
                //季生成申报表
                else if (PublicInfo.Sys_Comp.QYSDSYJBZ == 2)
                {
                    //上一月份
                    int preMonth = int.Parse(OD_SB_Date.SeasonEndString.Substring(5, 2).ToString());
                    //转化为月份
                    if (preMonth == 12)
                    {
                        // The same year-boundary mapping applies; here the check only passes in
                        // the month right after the season end, so a season ending in 06 is
                        // accepted only in July.
                        preMonth = 0;
                    }

                    //如果当前属期不正确，提示
                    if (!((nowMonth - 1) == preMonth))
                    {
                        MessageEx.ShowWarnMsg("更正属期无效，只能更正当前有效属期");
                        return;
                    }
                }
                #endregion

                XmlDocument strDoc = new XmlDocument();
                // These defaults stay when QYSDSYJBZ is neither 1 nor 2, leaving the MonthString
                // label and empty period dates in the request.
                String strST = OD_SB_Date.MonthString;
                String strSsqq = "";
                String strSsqz = "";
                if (PublicInfo.Sys_Comp.QYSDSYJBZ == 1)
                {
                    strST = OD_SB_Date.MonthString;

                    strSsqq = OD_SB_Date.MonthStartString;
                    strSsqz = OD_SB_Date.MonthEndString;
                }
                else if (PublicInfo.Sys_Comp.QYSDSYJBZ == 2)
                {
                    strST = OD_SB_Date.SeasonString;

                    strSsqq = OD_SB_Date.SeasonStartString;
                    strSsqz = OD_SB_Date.SeasonEndString;
                }
                // The template holds placeholder tokens that plain string replacement fills with
                // the period start, the period end and the form code before the query is sent.
                strDoc.Load(System.IO.Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\Gz.xml"));
                String rq1 = strDoc.InnerXml.ToString();
                rq1 = rq1.Replace("---sssqq---", strSsqq);
                rq1 = rq1.Replace("---sssqz---", strSsqz);
                rq1 = rq1.Replace("---yzpzzldm---", "BDA0611033");
                FxResult rs = new FxSoap().RunSbNew(Pelbevio.eTax.OnlineDeclare.ClassLib.FxServiceID.SB_Sbuuidcx, rq1, GetYJN());
                if (rs.Flag == true)
                {
                    //成功后读取纳税人信息以及应补退税额
                    strDoc = new XmlDocument()
                    {
                        InnerXml = rs.Value.ToString()
                    };
                    // The child nodes of nsrxxVO are read by position, so the response must list
                    // the seven values in exactly this order; the same order is passed on to
                    // PostNsrxxVO and GetBwData.
                    XmlNode nsrxxVO = XmlOpr.GetNodeByPath(strDoc, "taxML/nsrxxVO");
                    String strNsrsbh, strLx, strJydj, strBm, strFp, strFs, strVersion, strBqybtse;
                    strNsrsbh = nsrxxVO.ChildNodes.Item(0).InnerText;
                    strLx = nsrxxVO.ChildNodes.Item(1).InnerText;
                    strJydj = nsrxxVO.ChildNodes.Item(2).InnerText;
                    strBm = nsrxxVO.ChildNodes.Item(3).InnerText;
                    strFp = nsrxxVO.ChildNodes.Item(4).InnerText;
                    strFs = nsrxxVO.ChildNodes.Item(5).InnerText;
                    strVersion = nsrxxVO.ChildNodes.Item(6).InnerText;

                    XmlNodeList ybtse_list = strDoc.GetElementsByTagName("ybtse");
                    // The first child of the first ybtse element holds the amount from the earlier
                    // successful declaration, which is the lower bound used below.
                    strBqybtse = ybtse_list[0].ChildNodes.Item(0).InnerText.ToString();

                    String _nsrData = this.PostNsrxxVO(strNsrsbh, strLx, strJydj, strBm, strFp, strFs, strVersion);

                    //取新更正数据
                    String strData = "";
                    // Both modes build the correction data with the same call; any other mode
                    // leaves strData empty.
                    if (PublicInfo.Sys_Comp.QYSDSYJBZ == 1)
                    {
                        strData = GetBwData(GetYJN(), strNsrsbh, strLx, strJydj, strBm, strFp, strFs, strVersion);
                    }
                    else if (PublicInfo.Sys_Comp.QYSDSYJBZ == 2)
                    {
                        strData = GetBwData(GetYJN(), strNsrsbh, strLx, strJydj, strBm, strFp, strFs, strVersion);
                    }

                    //获取新更正数据的应补退税额与申报成功后的对比，大于或等于才能申报
                    string Bqybtse2 = Pd(strData);
                    if (Convert.ToDouble(Bqybtse2) >= Convert.ToDouble(strBqybtse))
                    {
                        try
                        {

                            rs = new FxSoap().RunSbNew("SJJZ.SB.sbSubmit.GzQysds2018YjdA", strData, GetYJN());
                            if (rs.Flag == true)
                            {
                                //申报成功提示
                                MessageEx.ShowOkMsg("申报成功！(请进入申报管理--税费缴纳模块进行扣款)");
                                //写入数据到XML,并更改当前状态
                                WriteSBGL("所得税", "1", GetSQ("所得税"));

                                //刷新申报清册
                                frmODWelcome odwel = new frmODWelcome(); //实例化对象
                                odwel.ConstructFxQingce(); //向清册中添加或修改一条清册记录 

                                // After the local state is written and the welcome form rebuilds
                                // its record, any open filing-list form implementing IFxRfsQingce
                                // is refreshed before the sheet is locked under the label strST.
                                IFxRfsQingce frm = FxObjTemp.FrmQingce as IFxRfsQingce;
                                if (frm != null) frm.RefreshQc();

                                FpSOperater.DeclareLocked(fpSpread1, "1", strST); // 锁定报表数据区域
                            }
                            else
                            {
                                // A rejected submission shows the full service result in the
                                // declare-result dialog instead of a message box.
                                frmOD_SB_DeclareRst _Sbrst = new frmOD_SB_DeclareRst() { FxResult = rs };
                                _Sbrst.ShowDialog();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageEx.ShowErrorMsg("申报过程出错！\r\n" + ex.Message + "\r\n");
                        }
                    }
                    else
                    {
                        MessageEx.ShowWarnMsg("您更正的应补退税额" + Convert.ToDouble(Bqybtse2) + "元必须大于等于您第一次申报成功的应补退税额" + Convert.ToDouble(strBqybtse) + "元！");
                        return;
                    }
                }
                else
                {
                    // The service's failure text is shown and the whole result is logged; nothing
                    // else changes.
                    MessageEx.ShowWarnMsg(rs.Value.ToString());
                    Log.Error(rs);
                }
            }
            catch (Exception ex)
            {
                // Errors outside the inner submit block are only logged, so the user sees no
                // message for them.
                Log.Error(ex);
            }
        }
        #endregion
    }
}
