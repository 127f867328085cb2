/*
 * Builds a request XML from the GeneralTaxpayerRegistration in model, which the caller sets first.
 * GetBwData first works out the flag ls_cgbs and the date ls_sxrq, each falling back to a default
 * if reading them throws. It then loads the template, writes the company's FxDjxh and two new
 * UUIDs under taxML, and fills the five forms under zzsybnsrrdbd by child position. Identity-type,
 * category and duty texts go through TS_SX_TextToCode before they are written.
 */
using Pelbevio.eTax.TaxManagement.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.TaxManagement.ClassLib;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public class PackData_YBNSRZGDJ_SB
    {
        public GeneralTaxpayerRegistration model;

        public string GetBwData()
        {
            // This local hides the private field of the same name for the rest of the method.
            string ls_cgbs;
            try
            {
                // Only the exact text "是" gives Y, and any other text gives N. A throw while
                // reading the value gives Y.
                if (model.kjhsjq.ToString() == "是")
                {
                    ls_cgbs = "Y";
                }
                else
                {
                    ls_cgbs = "N";
                }
            }
            catch
            {
                ls_cgbs = "Y";
            }

            string ls_sxrq = "";
            try
            {
                if (model.sxzr.ToString() == "当月1日")
                {
                    ls_sxrq = System.DateTime.Now.ToString("yyyy-MM") + "-01";
                }
                else
                {

                    ls_sxrq = TS_SB_Date.MonthYearInt + "-" + TS_SB_Date.MonthMonthInt;
                    // Otherwise the date is the first of the month two months after TS_SB_Date's
                    // month. Months 11 and 12 roll into the next year: month 11 gives
                    // (year+1)-01-01 and month 12 gives (year+1)-02-01. Month 7 gives year-09-01,
                    // zero-padded because 9 < 10, and month 8 gives year-10-01 with no padding.
                    if (TS_SB_Date.MonthMonthInt == 11)
                    {
                        ls_sxrq = (TS_SB_Date.MonthYearInt + 1) + "-01-01";
                    }
                    else if (TS_SB_Date.MonthMonthInt == 12)
                    {

                        ls_sxrq = (TS_SB_Date.MonthYearInt + 1) + "-02-01";
                    }
                    else
                    {
                        if ((TS_SB_Date.MonthMonthInt + 2) < 10)
                        {
                            ls_sxrq = TS_SB_Date.MonthYearInt + "-0" + (TS_SB_Date.MonthMonthInt + 2) + "-01";
                        }
                        else
                        {
                            ls_sxrq = TS_SB_Date.MonthYearInt + "-" + (TS_SB_Date.MonthMonthInt + 2) + "-01";
                        }
                    }
                }

            }
            catch
            {
                // Any throw in the block above, including while reading model.sxzr, falls back to
                // the first of the current month.
                ls_sxrq= System.DateTime.Now.ToString("yyyy-MM") + "-01";

            }

            XmlDocument xmlDoc = new XmlDocument();
            List<string> Terms = new List<string>(); //存放新增行的数据
            // Both UUIDs are new on each call, in the 32-hex-digit "N" form with no hyphens.
            string ls_uuid = Guid.NewGuid().ToString("N");
            string ls_djbiduuid = Guid.NewGuid().ToString("N");
            xmlDoc.Load(Path.Combine(System.Windows.Forms.Application.StartupPath, // 当前应用程序的启动路径
                      @"TaxManagement\SBMB\SSSX_ZZS_YBNSRZGDJ_SB.xml"));
            Sys_Comp sysComp = PublicInfo.Sys_Comp;
 
            XmlNode xn = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML");
            xn.ChildNodes.Item(1).InnerText = sysComp.FxDjxh;
            xn.ChildNodes.Item(2).InnerText = ls_uuid;//uuid
            xn.ChildNodes.Item(3).InnerText = ls_djbiduuid;//djbiduuid
            xn = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/zzsybnsrrdbd/nsrxxform");
            xn.ChildNodes.Item(0).InnerText = model.nsrsbh.ToString();//纳税人识别号
            xn.ChildNodes.Item(1).InnerText = model.nsrmc.ToString();//纳税人名称

            xn = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/zzsybnsrrdbd/fddbrjbxxform");
            xn.ChildNodes.Item(0).InnerText = model.fddbrxm.ToString();
            // The identity-type text is turned into a code before it is written. The same is done
            // for the identity types of the other two persons below.
            xn.ChildNodes.Item(1).InnerText = TS_SX_TextToCode.TS_DM_SFZJLX(model.fddbrsfzjlxDm.ToString());
            xn.ChildNodes.Item(2).InnerText = model.fddbrsfzjhm.ToString();
            xn.ChildNodes.Item(3).InnerText = model.fddbryddh.ToString();

            xn = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/zzsybnsrrdbd/cwfzrjbxxform");
            xn.ChildNodes.Item(0).InnerText = model.cwfzrxm.ToString();
            xn.ChildNodes.Item(1).InnerText = TS_SX_TextToCode.TS_DM_SFZJLX(model.cwfzrsfzjzlDm.ToString());
            xn.ChildNodes.Item(2).InnerText = model.cwfzrsfzjhm.ToString();
            xn.ChildNodes.Item(3).InnerText = model.cwfzryddh.ToString();


            xn = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/zzsybnsrrdbd/bsryjbxxform");
            xn.ChildNodes.Item(0).InnerText = model.bsrxm.ToString();
            xn.ChildNodes.Item(1).InnerText = TS_SX_TextToCode.TS_DM_SFZJLX(model.bsrsfzjzlDm.ToString());
            xn.ChildNodes.Item(2).InnerText = model.bsrsfzjhm.ToString();
            xn.ChildNodes.Item(3).InnerText = model.bsrgddh.ToString();

            xn = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/zzsybnsrrdbd/qyjbxxform");
            xn.ChildNodes.Item(0).InnerText = model.scjydz.ToString();
            xn.ChildNodes.Item(1).InnerText = model.hsdz.ToString();

            xn.ChildNodes.Item(2).InnerText =TS_SX_TextToCode.TS_DM_NSRLB(model.nsrlb.ToString());
            xn.ChildNodes.Item(4).InnerText =  "N" ;
            xn.ChildNodes.Item(5).InnerText = ls_cgbs;
            xn.ChildNodes.Item(6).InnerText = "N";
            xn.ChildNodes.Item(7).InnerText = "N";
            xn.ChildNodes.Item(10).InnerText = ls_sxrq;
            // This conversion sits outside the try blocks above, so a value Convert.ToDateTime
            // cannot parse throws out of GetBwData.
            xn.ChildNodes.Item(14).InnerText = Convert.ToDateTime(model.sqrq).ToString("yyyy-MM-dd");
            xn.ChildNodes.Item(15).InnerText = TS_SX_TextToCode.TS_DM_NSRZY(model.nsrzy.ToString());

            return xmlDoc.InnerXml;
        }

        private void CloneNode(XmlNode subxmlnode)
        {
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }

        private string ls_cgbs = "";
    }
}
