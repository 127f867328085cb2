/*
 * Downloads prepayment data from the remote service, turns it into 17 OD_SD_YJNB_HDZS rows under a
 * report header, and stores a prepayment-method code in the company settings. DownFromDz_SD_B_YJ
 * picks month or season dates from PublicInfo.Sys_Comp.QYSDSYJBZ (1 or 2), calls FxSoap and writes
 * the rows through BLLInstance. If the service reply holds the duplicate-filing phrase, it fills
 * two XML templates from OnlineDeclare\SBMBG3 under the startup folder. It uses them to look up
 * pzxh and sbuuid, requests the already filed data, and hands that reply to SDS_B_GZ_SQSJ, which
 * builds the same 17 rows only when no header exists yet for the period.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Utility;
using System.IO;
using System.Xml;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Http4J;
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmODFxExtract : Form, IFxRfsQingce
    {

        /// <summary>
        /// Returns the initial-data service result to the caller, whatever the later steps do; any
        /// exception is logged and turned into a result with Flag false and the exception message.
        /// </summary>
        private FxResult DownFromDz_SD_B_YJ()
        {
            try
            {
                // The empty result stays in place when QYSDSYJBZ is neither 1 nor 2, because no
                // service call is made then.
                FxResult fxResult = new FxResult();

                if (PublicInfo.Sys_Comp.QYSDSYJBZ == 1)//月份
                {
                    fxResult = new FxSoap().GetInitSDSJYBNEW(FxServiceID.Init_SD_B_YJ, OD_SB_Date.MonthStartString, OD_SB_Date.MonthEndString);
                }
                else if (PublicInfo.Sys_Comp.QYSDSYJBZ == 2)//季度
                {
                    fxResult = new FxSoap().GetInitSDSJYBNEW(FxServiceID.Init_SD_B_YJ, OD_SB_Date.SeasonStartString, OD_SB_Date.SeasonEndString);
                }

                // xmlDoc is reused: first for the initial-data reply, later for each template and
                // the lookup reply in the duplicate branch.
                XmlDocument xmlDoc;
                if (fxResult.Flag)
                {
                    xmlDoc = new XmlDocument();
                    xmlDoc.InnerXml = fxResult.Value;

                    List<OD_SD_YJNB_HDZS> zslist = new List<OD_SD_YJNB_HDZS>();
                    string date1 = string.Empty;
                    if (PublicInfo.Sys_Comp.QYSDSYJBZ == 1)//月份
                    {
                        date1 = OD_SB_Date.MonthStringL;
                    }
                    else if (PublicInfo.Sys_Comp.QYSDSYJBZ == 2)//季度
                    {
                        date1 = OD_SB_Date.SeasonStringL;
                    }
                    // GetBsy with the period string and 581 supplies the header whose BXH keys
                    // every row written below.
                    OD_BB_BSY bsy = GetBsy(date1, 581);


                    // Builds 17 blank rows numbered LC 1 to 17 with default values; the fixed
                    // indexes used below depend on this count, e.g. index 10 is the row with LC
                    // 11.
                    for (int i = 0; i < 17; i++)
                    {
                        OD_SD_YJNB_HDZS expOD_SD_YJNB_HDZS = new OD_SD_YJNB_HDZS();
                        expOD_SD_YJNB_HDZS.BXH = bsy.BXH; expOD_SD_YJNB_HDZS.LC = i + 1; expOD_SD_YJNB_HDZS.HC = null; expOD_SD_YJNB_HDZS.XM = null; expOD_SD_YJNB_HDZS.HDZSFS = 0; expOD_SD_YJNB_HDZS.BNLJJE = 0; expOD_SD_YJNB_HDZS.BQJE = 0; expOD_SD_YJNB_HDZS.XXWLQY = 0; expOD_SD_YJNB_HDZS.QMCYRS = 0; expOD_SD_YJNB_HDZS.SSHYMXDM = ""; expOD_SD_YJNB_HDZS.GJXZHJZHY = 1; expOD_SD_YJNB_HDZS.CYRS = ""; expOD_SD_YJNB_HDZS.ZCZE = 0; expOD_SD_YJNB_HDZS.BY1 = ""; expOD_SD_YJNB_HDZS.BY2 = ""; expOD_SD_YJNB_HDZS.BY3 = ""; expOD_SD_YJNB_HDZS.BY4 = ""; expOD_SD_YJNB_HDZS.BY5 = "";
                        zslist.Add(expOD_SD_YJNB_HDZS);
                    }

                    // Each lookup is optional: a missing node leaves the default value of its row
                    // in place.
                    XmlNode yssdl = XmlOpr.GetNodeByPath(xmlDoc, "taxML/sbQysdshdzsyjdndsbqtxxVO/yssdl");
                    if (yssdl != null)
                    {
                        zslist[10].BNLJJE = OD_DataConvert.GetDecimalFromCellText(yssdl.InnerText);
                        // Whenever yssdl is present, the row with LC 13 gets the fixed value 0.25
                        // as well.
                        zslist[12].BNLJJE = OD_DataConvert.GetDecimalFromCellText(("0.25").ToString());
                    }
                    // The flag is inverted: text "1" gives XXWLQY 0, and any other text, including
                    // an empty one, gives 1.
                    XmlNode sfxwqybz = XmlOpr.GetNodeByPath(xmlDoc, "taxML/sbQysdshdzsyjdndsbqtxxVO/sfxwqybz");
                    if (sfxwqybz != null)
                    {
                        if (sfxwqybz.InnerText == "1")
                        {
                            zslist[0].XXWLQY = 0;
                        }
                        else
                        {
                            zslist[0].XXWLQY = 1;
                        }
                    }
                    // Maps code 403 to HDZSFS 0, 404 to 1 and 402 to 2; any other code keeps the
                    // default 0.
                    XmlNode zsfsDm = XmlOpr.GetNodeByPath(xmlDoc, "taxML/sbQysdshdzsyjdndsbqtxxVO/zsfsDm");
                    if (zsfsDm != null)
                    {
                        if (zsfsDm.InnerText == "403")
                        {
                            zslist[0].HDZSFS = 0;
                        }
                        else if (zsfsDm.InnerText == "404")
                        {
                            zslist[0].HDZSFS = 1;
                        }
                        else if (zsfsDm.InnerText == "402")
                        {
                            zslist[0].HDZSFS = 2;
                        }
                    }
                    XmlNode nhdsdse = XmlOpr.GetNodeByPath(xmlDoc, "taxML/sbQysdshdzsyjdndsbqtxxVO/nhdsdse");
                    XmlNode sqyjje = XmlOpr.GetNodeByPath(xmlDoc, "taxML/sbQysdshdzsyjdndsbqtxxVO/sqyjje");
                    // Both nodes must be present. Example: nhdsdse "1000" and sqyjje "200" put
                    // 1200 into the row with LC 16, or into LC 17 when zsfsDm is 402.
                    if (nhdsdse != null && sqyjje != null)
                    {

                        if (zsfsDm != null && zsfsDm.InnerText == "402")
                        {
                            zslist[16].BNLJJE = OD_DataConvert.GetDecimalFromCellText(nhdsdse.InnerText) + OD_DataConvert.GetDecimalFromCellText(sqyjje.InnerText);
                        }
                        else
                        {
                            zslist[15].BNLJJE = OD_DataConvert.GetDecimalFromCellText(nhdsdse.InnerText) + OD_DataConvert.GetDecimalFromCellText(sqyjje.InnerText);
                        }
                    }


                    // Writes the rows only on a successful reply, after all fields are filled.
                    BLLInstance.CreateOD_SD_YJNB_HDZS().DeleteAddTran(bsy.BXH, zslist);

                    // This node is read from a different VO element than the rows above.
                    XmlNode yjfsDm = XmlOpr.GetNodeByPath(xmlDoc, "taxML/sbQysdsczzsyjdsbqtxxVO/yjfsDm");
                    Sys_Comp z = PublicInfo.Sys_Comp;
                    if (yjfsDm != null)
                    {
                        // Codes 01, 02 and unknown codes give method 1, 03 gives 3, and 04 to 06
                        // give 2; the text is trimmed first, so padded codes still match.
                        switch (yjfsDm.InnerText.Trim())
                        {

                            case "01": z.QYSDSYJ_B_YJFS = 1; break;
                            case "02": z.QYSDSYJ_B_YJFS = 1; break;
                            case "03": z.QYSDSYJ_B_YJFS = 3; break;

                            case "04": z.QYSDSYJ_B_YJFS = 2; break;

                            case "05": z.QYSDSYJ_B_YJFS = 2; break;

                            case "06": z.QYSDSYJ_B_YJFS = 2; break;

                            default: z.QYSDSYJ_B_YJFS = 1; break;
                        }
                    }
                    else
                    {
                        // Without the node the method falls back to 1, so the setting is always
                        // written on success.
                        z.QYSDSYJ_B_YJFS = 1;
                    }
                    // Persists the changed company settings through the common BLL factory, not
                    // the OnlineDeclare one used for the rows.
                    Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_Comp().Update(z);




                }
                else
                {
                    // On failure the reply text is logged; it is still searched below, because the
                    // duplicate phrase can arrive in a failed reply.
                    Log.Error(fxResult.Value);
                }
                // Runs whether or not the first call succeeded, since only the reply text is
                // checked for the duplicate-filing phrase.
                if (fxResult.Value.Contains("重复申报"))
                {

                    xmlDoc = new XmlDocument();


                    // Unlike the first call, any QYSDSYJBZ other than 1 or 2 falls back to month
                    // dates here.
                    string sssqq = "";
                    string sssqz = "";
                    if (PublicInfo.Sys_Comp.QYSDSYJBZ == 1)//月份
                    {
                        sssqq = OD_SB_Date.MonthStartString;
                        sssqz = OD_SB_Date.MonthEndString;
                    }
                    else if (PublicInfo.Sys_Comp.QYSDSYJBZ == 2)//季度
                    {
                        sssqq = OD_SB_Date.SeasonStartString;
                        sssqz = OD_SB_Date.SeasonEndString;
                    }
                    else
                    {
                        sssqq = OD_SB_Date.MonthStartString;
                        sssqz = OD_SB_Date.MonthEndString;
                    }


                    // Loads the lookup template and replaces its ---sssqq--- and ---sssqz---
                    // placeholders with the period start and end strings.
                    xmlDoc.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\Gz.xml"));
                    string gz_B_JYB = xmlDoc.InnerXml.ToString();
                    gz_B_JYB = gz_B_JYB.Replace("---sssqq---", sssqq);
                    gz_B_JYB = gz_B_JYB.Replace("---sssqz---", sssqz);
                    // Month and season use the same code; only the fallback case uses the other
                    // one.
                    if (PublicInfo.Sys_Comp.QYSDSYJBZ == 1)//月份
                    {
                        gz_B_JYB = gz_B_JYB.Replace("---yzpzzldm---", "BDA0611038");
                    }
                    else if (PublicInfo.Sys_Comp.QYSDSYJBZ == 2)//季度
                    {
                        gz_B_JYB = gz_B_JYB.Replace("---yzpzzldm---", "BDA0611038");
                    }
                    else
                    {
                        gz_B_JYB = gz_B_JYB.Replace("---yzpzzldm---", "BDA0610779");
                    }

                    // If this lookup fails, nothing more is done in the branch and the first
                    // result is still returned.
                    FxResult searchSbuuidResult = new FxSoap().RunSbNew(FxServiceID.SB_Sbuuidcx, gz_B_JYB, this.GetYJN());
                    if (searchSbuuidResult.Flag)
                    {
                        xmlDoc = new XmlDocument();
                        xmlDoc.InnerXml = searchSbuuidResult.Value.ToString();

                        // pzxh and sbuuid are taken by position, the first and second child of
                        // nsrxxVO, so the reply must keep that element order.
                        XmlNode sbxxGridlb = XmlOpr.GetNodeByPath(xmlDoc, "taxML/nsrxxVO");
                        string pzxh = sbxxGridlb.ChildNodes.Item(0).InnerText;
                        string sbuuid = sbxxGridlb.ChildNodes.Item(1).InnerText;


                        // The second template needs the registration number from settings, the
                        // period, the looked-up pzxh and sbuuid, and fixed codes for its other
                        // placeholders.
                        xmlDoc.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\HXZGSB01901Request.xml"));

                        string gz_B = xmlDoc.InnerXml.ToString();
                        gz_B = gz_B.Replace("---djxh---", PublicInfo.Sys_Comp.FxDjxh.ToString());
                        gz_B = gz_B.Replace("---skssqq---", sssqq);
                        gz_B = gz_B.Replace("---skssqz---", sssqz);
                        gz_B = gz_B.Replace("---sbsxDm1---", "11");
                        if (PublicInfo.Sys_Comp.QYSDSYJBZ == 1)//月份
                        {
                            gz_B = gz_B.Replace("---yzpzzlDm---", "BDA0611038");
                        }
                        else if (PublicInfo.Sys_Comp.QYSDSYJBZ == 2)//季度
                        {
                            gz_B = gz_B.Replace("---yzpzzlDm---", "BDA0611038");
                        }
                        else
                        {
                            gz_B = gz_B.Replace("---yzpzzlDm---", "BDA0610779");
                        }
                        gz_B = gz_B.Replace("---pzxh---", pzxh);
                        gz_B = gz_B.Replace("---sbuuid---", sbuuid);
                        gz_B = gz_B.Replace("---sfyjdndsbDm---", "0");
                        // Requests the already filed data with the filled template; a failed
                        // request is not logged and leaves stored rows unchanged.
                        FxResult sbrtn = new FxSoap().RunSbNew(FxServiceID.GzQysds2018YJNdB, gz_B, this.GetSDSYJN());


                        if (sbrtn.Flag)
                        {
                            SDS_B_GZ_SQSJ(sbrtn.Value);
                        }

                    }
                }
                // Returns the first service result even when the duplicate branch ran, so callers
                // see that reply and not the later ones.
                return fxResult;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return new FxResult() { Flag = false, Value = ex.Message };
            }
        }

        /// <summary>
        /// Builds the 17 rows from filed-return XML, but only when no header exists yet for this
        /// company, 581 and the period; an existing header is left untouched.
        /// </summary>
        private void SDS_B_GZ_SQSJ(string xml)
        {
            string sblxDm = string.Empty;
            // Uses the short period strings MonthString and SeasonString, not the L variants used
            // by DownFromDz_SD_B_YJ; other QYSDSYJBZ values leave the string empty.
            if (PublicInfo.Sys_Comp.QYSDSYJBZ == 1)//月份
            {
                sblxDm = OD_SB_Date.MonthString;
            }
            else if (PublicInfo.Sys_Comp.QYSDSYJBZ == 2)//季度
            {
                sblxDm = OD_SB_Date.SeasonString;
            }

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.InnerXml = xml;
            // The existence check uses the company NSRSBH, 581 and the period string.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 581, sblxDm);


            if (bsy == null)
            {
                List<OD_SD_YJNB_HDZS> zslist = new List<OD_SD_YJNB_HDZS>();

                // GetBsy is called only here, so the header that keys the new rows comes from it.
                OD_BB_BSY bsyNewest = GetBsy(sblxDm, 581);


                for (int i = 0; i < 17; i++)
                {
                    OD_SD_YJNB_HDZS zs = new OD_SD_YJNB_HDZS();
                    zs.BXH = bsyNewest.BXH;
                    zs.LC = i + 1;
                    zs.HC = null;
                    zs.XM = null;
                    zs.HDZSFS = 0;
                    zs.BNLJJE = 0;
                    zs.BQJE = 0;
                    zs.XXWLQY = 0;

                    zs.QMCYRS = 0;
                    zs.SSHYMXDM = "";
                    zs.GJXZHJZHY = 1;
                    zs.CYRS = "";
                    zs.ZCZE = 0;
                    zs.BY1 = "";
                    zs.BY2 = "";
                    zs.BY3 = "";
                    zs.BY4 = "";
                    zs.BY5 = "";
                    zslist.Add(zs);
                }

                // yssdl is read from sbxxGrid/sbxxGridlb here, while the other fields come from
                // the sbQysdshdzsyjdndsbqtxxVO element.
                XmlNode yssdlNode = XmlOpr.GetNodeByPath(xmlDoc, "taxML/sbxxGrid/sbxxGridlb/yssdl");
                if (yssdlNode != null)
                {
                    zslist[10].BNLJJE = OD_DataConvert.GetDecimalFromCellText(yssdlNode.InnerText);
                    zslist[12].BNLJJE = OD_DataConvert.GetDecimalFromCellText(("0.25").ToString());
                }
                XmlNode sfxwqybzNode = XmlOpr.GetNodeByPath(xmlDoc, "taxML/sbQysdshdzsyjdndsbqtxxVO/sfxwqybz");
                if (sfxwqybzNode != null)
                {
                    if (sfxwqybzNode.InnerText == "1")
                    {
                        zslist[0].XXWLQY = 0;
                    }
                    else
                    {
                        zslist[0].XXWLQY = 1;
                    }
                }
                XmlNode zsfsDmNode = XmlOpr.GetNodeByPath(xmlDoc, "taxML/sbQysdshdzsyjdndsbqtxxVO/zsfsDm");
                if (zsfsDmNode != null)
                {
                    if (zsfsDmNode.InnerText == "403")
                    {
                        zslist[0].HDZSFS = 0;
                    }
                    else if (zsfsDmNode.InnerText == "404")
                    {
                        zslist[0].HDZSFS = 1;
                    }
                    else if (zsfsDmNode.InnerText == "402")
                    {
                        zslist[0].HDZSFS = 2;
                    }
                }
                // Only nhdsdse is used here, without adding sqyjje, so "1000" gives 1000 in the
                // row with LC 16, or LC 17 when zsfsDm is 402.
                XmlNode nhdsdseNode = XmlOpr.GetNodeByPath(xmlDoc, "taxML/sbQysdshdzsyjdndsbqtxxVO/nhdsdse");
                if (nhdsdseNode != null)
                {
                    if (zsfsDmNode != null && zsfsDmNode.InnerText == "402")
                    {
                        zslist[16].BNLJJE = OD_DataConvert.GetDecimalFromCellText(nhdsdseNode.InnerText);
                    }
                    else
                    {
                        zslist[15].BNLJJE = OD_DataConvert.GetDecimalFromCellText(nhdsdseNode.InnerText);
                    }
                }
                // The rows are handed to DeleteAddTran under the new header's BXH, as in
                // DownFromDz_SD_B_YJ.
                BLLInstance.CreateOD_SD_YJNB_HDZS().DeleteAddTran(bsyNewest.BXH, zslist);

            }
        }
    }
}
