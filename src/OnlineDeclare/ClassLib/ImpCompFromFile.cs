/*
 * Imports a company's base data from XML declaration files into local storage and makes that
 * company the application's current one. ImpComp22 reduces the company table to a single tax
 * number and creates a placeholder row for it if none exists. UpdateCompInfo loads a file, rejects
 * it unless its tax number matches the record passed in, copies the SB_NSRJBXX children and
 * fixed-path nodes into that record, then saves it. ImpCompInfo uses the same field mapping but
 * picks or creates the record by the file's own tax number, fills derived defaults, links the
 * company to the logged-in user and reports failure by return value. Every path that completes
 * reloads Common.Model.PublicInfo.Sys_Comp from storage, and both XML methods also assign static
 * FxParm values while mapping.
 */
using System;
using System.Collections.Generic;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using System.Xml;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Public;


namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// The class has no fields, so nothing carries over between calls except what its methods write
    /// to storage through BLLInstance and to the static Common.Model.PublicInfo.Sys_Comp and FxParm
    /// values. Each BLL object is created where it is used rather than cached.
    /// </summary>
    public class ImpCompFromFile
    {
        /// <summary>
        /// 导入企业基础数据-22Excel
        /// </summary>
        /// <param name="inNsrsbh"></param>
        /// <returns></returns>
        public bool ImpComp22(string inNsrsbh)
        {
            // Any failure, including during the deletes, returns false. Deletions already made are
            // not restored.
            try
            {
                // The whole list is read into memory before any delete, so removing rows in the
                // loop below does not disturb the collection being walked. With an empty table the
                // loop does nothing and the method goes straight to the lookup.
                List<Sys_Comp> lstComp = BLLInstance.CreateSys_Comp().GetModelList("");

                // Every stored company other than inNsrsbh is deleted, leaving at most this one
                // record.
                foreach (Sys_Comp comp in lstComp)
                {
                    // The comparison is an exact ordinal match, so a stored tax number that
                    // differs only in case or surrounding spaces counts as another company and is
                    // deleted. Delete is keyed by the tax number alone.
                    if (comp.NSRSBH != inNsrsbh) BLLInstance.CreateSys_Comp().Delete(comp.NSRSBH);
                }

                // After pruning, this returns either the one surviving row or null when the table
                // held no row for inNsrsbh, and that result selects the branch below.
                Sys_Comp myComp = BLLInstance.CreateSys_Comp().GetModel(inNsrsbh); 

                // The placeholder name marks a record that still awaits real base data.
                if (myComp == null) //基础数据为空,创建空数据并添加
                {
                    // GetNewObj builds the object for inNsrsbh, and nothing is stored until Add
                    // runs two statements later.
                    myComp = BLLInstance.CreateSys_Comp().GetNewObj(inNsrsbh);
                    myComp.NSRMC = "请提取基础数据";

                    // After Add the row for inNsrsbh is stored, so the lookup on the next
                    // statement finds it in both branches.
                    BLLInstance.CreateSys_Comp().Add(myComp);
                }

                // Reading the row back from storage instead of assigning myComp makes both
                // branches publish the same thing: whatever GetModel returns for inNsrsbh.
                Common.Model.PublicInfo.Sys_Comp = BLLInstance.CreateSys_Comp().GetModel(inNsrsbh); //设置当前企业 

                return true;
            }
            catch (Exception)
            {
                // The caught exception is discarded, so callers learn only that the import failed,
                // not why. If the failure came before the assignment above, PublicInfo.Sys_Comp
                // keeps whatever it held before.
                return false;
            }
        }


        /// <summary>
        /// 从月结转基础数据中，读取数据
        /// </summary>
        /// <param name="comp"></param>
        /// <param name="inFilePath"></param>
        public void UpdateCompInfo(Sys_Comp comp, string inFilePath)
        {
            XmlDocument doc;
            XmlNode baseNode, nsrsbhNode;
            // These scratch locals are reassigned whenever a matching child is visited, so no
            // value from one pass is read in another.
            string nsrsbh, nsqxDm, qysdsAMk, hzdjrqText;
            int index;
            DateTime hzdjrq;
            Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Confg hzdjrqConfig;

            doc = new XmlDocument(); 
            // With no resolver, external entities and DTDs referenced by the file are not fetched
            // during Load.
            doc.XmlResolver = null;
            // Load throws for a missing file or XML that is not well formed. Nothing in this
            // method catches that, so the caller gets the exception before comp is changed.
            doc.Load(inFilePath); 

            // A missing SB_NSRJBXX node throws here. A missing nsrsbh node below only shows a
            // message and returns, so callers see no error for that case.
            baseNode = XmlOpr.GetNodeByPath(doc, "DZSBB/SB_NSRJBXX");
            if (baseNode == null)
            {
                // The message includes the file path so the caller can show which file was
                // rejected. comp has not been modified at this point.
                throw new Exception("请选择正确的企业信息文件！\r\nXML文件路径：" + 
                                    inFilePath);
            } 

            // The lowercase nsrsbh child is the primary tax number check. It is required even when
            // the file also carries an SB_NSRJBXX_NSRSBH child, which is tested separately below.
            nsrsbhNode = XmlOpr.GetNodeByPath(doc, "DZSBB/SB_NSRJBXX/nsrsbh");
            if (nsrsbhNode == null)
            {
                MessageEx.ShowErrorMsg("请选择正确的企业信息文件！\r\nXML文件路径：" +
                                    inFilePath);
                // Returning here skips the Update, the current-company reload and the operation
                // log, so storage and PublicInfo stay as they were.
                return;
            }

            // Only the file value is trimmed, and comp.NSRSBH is compared as stored. For example,
            // file text " 123 " matches a stored "123".
            nsrsbh = nsrsbhNode.InnerText.Trim();
            // A file for another company is rejected before any field is copied, so the passed
            // record is never overwritten with foreign data.
            if (comp.NSRSBH != nsrsbh)
            { 
                throw new Exception(string.Format("企业信息文件税号与当前税号不符！\r\n当前税号：{0}\r\n文件税号：{1}",
                                    comp.NSRSBH, nsrsbh));
            }
            // Every SB_NSRJBXX_NSRSBH child is checked, not just the first, and this check
            // finishes before the copy loop starts. A single mismatching duplicate rejects the
            // whole file with comp untouched.
            foreach (XmlNode child in baseNode.ChildNodes)
            {
                if (child.Name == "SB_NSRJBXX_NSRSBH" && child.InnerText.Trim() != comp.NSRSBH)
                {
                    throw new Exception(string.Format("企业信息文件税号与当前税号不符！\r\n当前税号：{0}\r\n文件税号：{1}",
                                        comp.NSRSBH, child.InnerText.Trim()));
                }
            }

            // Each child is handled in its own try, so one bad value only skips that child's
            // remaining checks.
            for (index = 0; index < baseNode.ChildNodes.Count; index++)
            {
                try
                {
                    // After the validation above, this can only write back the value comp already
                    // holds.
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_NSRSBH")
                    {
                        comp.NSRSBH = baseNode.ChildNodes[index].InnerText.Trim();
                    }


                    // The name tests are separate ifs rather than an else-if chain, so each child
                    // is compared with every name. Because the names are distinct, at most one
                    // copy block fires per pass. Plain string copies like this one cannot throw.
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_NSRMC")
                    {
                        comp.NSRMC = baseNode.ChildNodes[index].InnerText.Trim();
                    }

                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_FRXM")
                    {
                        comp.FRXM = baseNode.ChildNodes[index].InnerText.Trim();
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_ZCDZ")
                    {
                        comp.ZCDZ = baseNode.ChildNodes[index].InnerText.Trim();
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_SSYH")
                    {
                        comp.SSYH = baseNode.ChildNodes[index].InnerText.Trim();
                    }

                    // DJLX and the other text fields are overwritten with the trimmed text even
                    // when it is empty, so an empty child clears the stored value instead of
                    // keeping it.
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_DJLX")
                    {
                        comp.DJLX = baseNode.ChildNodes[index].InnerText.Trim();
                    }

                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_NSLX")
                    {
                        comp.OD_NSLX = baseNode.ChildNodes[index].InnerText.Trim();
                    }

                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_YYDZ")
                    {
                        comp.YYDZ = baseNode.ChildNodes[index].InnerText.Trim();
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_KHYH")
                    {
                        comp.KHYH = baseNode.ChildNodes[index].InnerText.Trim();
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_KHZH")
                    {
                        comp.KHZH = baseNode.ChildNodes[index].InnerText.Trim();
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_DHHM")
                    {
                        comp.DHHM = baseNode.ChildNodes[index].InnerText.Trim();
                        // An empty value or the literal text "NULL", in any case, is stored as "无"
                        // so the phone field is never left blank.
                        if (string.IsNullOrEmpty(comp.DHHM) || comp.DHHM.ToUpper() == "NULL")
                        {
                            comp.DHHM = "无";
                        }
                    }
                    // SB_NSRJBXX_SSHY and SB_NSRJBXX_YBNSRHYDM both write HYDM, so between the
                    // two, the later child in document order wins.
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_SSHY")
                    {
                        comp.HYDM = baseNode.ChildNodes[index].InnerText.Trim();
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_FZJG")
                    {
                        // Only the exact texts "1" and "2" are kept. Anything else, including
                        // empty text or "3", stores 0. For example, "2 " trims to "2" and stores
                        // 2.
                        if (baseNode.ChildNodes[index].InnerText.Trim() == "2")
                        {
                            comp.SD_SFFZJG = 2;
                        }
                        else if (baseNode.ChildNodes[index].InnerText.Trim() == "1")
                        {
                            comp.SD_SFFZJG = 1;
                        }
                        else
                        {
                            comp.SD_SFFZJG = 0;
                        }
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_YB")
                    {
                        comp.YB = baseNode.ChildNodes[index].InnerText.Trim();
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_ZGSWJG")
                    {
                        comp.ZGSWJG = baseNode.ChildNodes[index].InnerText.Trim();
                    }

                    // Convert.ToInt32 throws on empty or non-numeric text. The per-child catch
                    // logs it and leaves the field at its previous value. The same holds for every
                    // integer and decimal field in this loop.
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_JKBZ")
                    {
                        comp.JKBZ = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                    }

                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_XY")
                    {
                        comp.XY = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                    }


                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_NSRLXDM")
                    {
                        // NSRLB holds the numeric taxpayer type as read. This method derives
                        // nothing from it, while ImpCompInfo uses it for a new record's CW_YJNBZ.
                        comp.NSRLB = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_SFCPYQY")
                    {
                        comp.ZZ_SFCPYQY = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_XFSLB")
                    {
                        comp.XF_LB = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_QYSDSLB")
                    {
                        // QYSDSLB is kept as text without conversion, so unlike the neighbouring
                        // integer fields it cannot fail on unusual values.
                        comp.QYSDSYJLB = baseNode.ChildNodes[index].InnerText.Trim();
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_CWBB")
                    {
                        comp.CW_LB = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());

                        // This maps the file's codes to stored values. 911 and 912 both become 1.
                        // Any code not listed is kept as read, for example 919 is stored as 919.
                        switch (comp.CW_LB) //EnumOD_SB_Comp_CW_LB,UI_map.xml
                        {
                            case 913:
                                comp.CW_LB = 0;
                                break;
                            case 911:
                                comp.CW_LB = 1;
                                break;
                            case 914:
                                comp.CW_LB = 3;
                                break;
                            case 915:
                                comp.CW_LB = 4;
                                break;
                            case 917:
                                comp.CW_LB = 5;
                                break;
                            case 916:
                                comp.CW_LB = 6;
                                break;
                            case 912:
                                comp.CW_LB = 1; //小额企业制度,适用一般企业财务制度
                                break;
                            case 918:
                                comp.CW_LB = 8; //企业选择执 行企业会计制度
                                break;
                        }
                    }

                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_QYNBLX")
                    {
                        comp.QYSDSN_A_KJLX = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_YBNSRHYDM")
                    {
                        comp.HYDM = baseNode.ChildNodes[index].InnerText.Trim();
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_SFXFS")
                    {
                        comp.SFXFS = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                    }

                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_SFSDS")
                    {
                        comp.SFSDS = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_FJMSDS")
                    {
                        comp.SFFJMSDS = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_ZGSWRYDM")
                    {
                        comp.ZGSWRY_DM = baseNode.ChildNodes[index].InnerText.Trim();
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_NSQX_DM")
                    {
                        nsqxDm = baseNode.ChildNodes[index].InnerText.Trim();
                        // Only the exact code "30" gives 2. Every other value, including empty,
                        // gives 1.
                        if (nsqxDm == "30")
                        {
                            comp.QYSDSYJBZ = 2;
                        }
                        else
                        {
                            comp.QYSDSYJBZ = 1;
                        }

                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_FWSK")
                    {
                        comp.FWSK_BZ = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_FDQ")
                    {
                        comp.SFFDQ_BZ = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_FDQQ")
                    {
                        // A date that fails to parse is logged and replaced by 2000-01-01, so the
                        // import continues without dropping this field.
                        try
                        {
                            comp.FDQQ = Convert.ToDateTime(baseNode.ChildNodes[index].InnerText.Trim());
                        }
                        catch (Exception ex) 
                        {
                            Log.Error(ex);
                            comp.FDQQ = new DateTime(2000, 1, 1);
                        }
                        
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_FDQZ")
                    {
                        try
                        {
                            // FDQZ gets the same 2000-01-01 fallback as FDQQ when its text does
                            // not parse.
                            comp.FDQZ = Convert.ToDateTime(baseNode.ChildNodes[index].InnerText.Trim());
                        }
                        catch (Exception ex) 
                        {
                            Log.Error(ex);
                            comp.FDQZ = new DateTime(2000, 1, 1);
                        }
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_QXBD")
                    {
                        comp.PB_QXBD = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_YLLX")
                    {
                        comp.XF_YLLX = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_SFMS")
                    {
                        comp.SFMS = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_DKNCP")
                    {
                        comp.SFDKNCP = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_ZZSFP")
                    {
                        comp.SFZZSFP = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_PTJSCQY")
                    {
                        comp.XF_SFPTJSCQY = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_JDCFP")
                    {
                        comp.SFJDCFP = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_LSQYLX")
                    {
                        comp.LSQYLX = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_YWFW")
                    {
                        comp.ZZ_YBYWFW = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_QXSQLD")
                    {
                        comp.ZZ_QXSQLD = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                    }
                    // This writes the same PB_QXBD field as SB_NSRJBXX_QXBD, so whichever of the
                    // two children comes later in the file wins.
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_TSQKQXBD")
                    {
                        comp.PB_QXBD = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_XXLBD")
                    {
                        comp.PB_XXLBD = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_QYSDSNBLB")
                    {
                        comp.QYSDSNLB = baseNode.ChildNodes[index].InnerText.Trim();
                    }
                    if (baseNode.ChildNodes[index].Name == "")
                    {
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_QYSDS_B_SL")
                    {
                        // Convert.ToDecimal reads the text using the current culture's number
                        // format, so the decimal separator it expects depends on the machine's
                        // settings.
                        comp.QYSDS_B_SL = Convert.ToDecimal(baseNode.ChildNodes[index].InnerText.Trim()); 
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_QYSDS_A_MK")
                    {
                        qysdsAMk = baseNode.ChildNodes[index].InnerText.Trim(); 
                        // The position of the digit selects the method, and its value selects the
                        // target field: a 1 writes the A field and a 2 writes the B field. For
                        // example "010" sets A to 2 and "002" sets B to 3. Other text leaves both
                        // fields untouched and is only logged.
                        switch (qysdsAMk)
                        {
                            case "100":
                                comp.QYSDSYJ_A_YJFS = 1;
                                break;
                            case "010":
                                comp.QYSDSYJ_A_YJFS = 2;
                                break;
                            case "001":
                                comp.QYSDSYJ_A_YJFS = 3;
                                break;
                            case "200":
                                comp.QYSDSYJ_B_YJFS = 1;
                                break;
                            case "020":
                                comp.QYSDSYJ_B_YJFS = 2;
                                break;
                            case "002":
                                comp.QYSDSYJ_B_YJFS = 3;
                                break;
                            default:
                                    // The log line carries only a fixed message, not the rejected
                                    // text. Matching is exact after Trim, so values such as "1" or
                                    // "0100" fall through to here.
                                    Log.Error("SB_NSRJBXX_QYSDS_A_MK有误");
                                break;
                        }
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_YYBR_SFJY_YSFW")
                    {
                        comp.YYBR_SFJY_YSFW = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_QZ_GZLD")
                    {
                        comp.ZZ_SFGZLD = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_SFYGZ1")
                    {
                        comp.SFYGZ1 = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_SFYGZ2")
                    {
                        comp.SFYGZ2 = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_SFYGZ3")
                    {
                        comp.SFYGZ3 = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_SFYGZ_KXXM1")
                    {
                        // The three KXXM flags are only stored here. Unlike ImpCompInfo, this
                        // method does not derive SFWHQY from them.
                        comp.SFYGZ_KXXM1 = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_SFYGZ_KXXM2")
                    {
                        comp.SFYGZ_KXXM2 = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_SFYGZ_KXXM3")
                    {
                        comp.SFYGZ_KXXM3 = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_SFFSDKDJYW")
                    {
                        comp.SD_SFFSDKDJYW = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_ZZSXGMLX")
                    {
                        comp.ZZ_XGMLX = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_SDSXWBZ")
                    {
                        comp.OD_SB_SDSXWBZ = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                    }
                    if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_HZDJRQ")
                    {
                        string msg;
                        // The raw text is captured before the try so the catch below can quote it
                        // in the log message even when parsing fails.
                        hzdjrqText = baseNode.ChildNodes[index].InnerText.Trim();
                        try
                        {
                            // Convert.ToDateTime follows the current culture. An unparsable value
                            // jumps to the catch, and no config row is written for this child.
                            hzdjrq = Convert.ToDateTime(hzdjrqText);

                            // nsrsbh here is the file's tax number, which the earlier checks
                            // proved equal to comp.NSRSBH, so the row belongs to the company being
                            // updated.
                            hzdjrqConfig = new Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Confg()
                            {
                                NSRSBH = nsrsbh, //当前税号
                                Name = EnumOD_SB_Config.OD_Comp_HZDJRQ.ToString(),
                                Value = hzdjrq.ToString("yyyy-MM-dd")
                            };

                            // HZDJRQ is kept as a per-tax-number config row in yyyy-MM-dd form
                            // rather than on the company record. A bad date or a failed save is
                            // only logged and does not stop the import.
                            BLLFactory.BLLInstance.CreateOD_SB_Config().DeleteAddTran(hzdjrqConfig);

                        }
                        catch (Exception ex)
                        {
                            // Only the exception's message text is embedded in msg. The exception
                            // object itself is passed alongside so the log keeps its details.
                            msg = string.Format("核准登记日期({0})保存失败！\r\n{1}", hzdjrqText, ex.Message);
                            Log.Error(msg, ex);
                        } 
                    }

                     // This block sits inside the per-child loop, so it runs once for every child
                     // of baseNode and writes the same values each time. If any of these paths is
                     // absent, the .InnerText access on the null node throws. The inner catch logs
                     // it and skips the rest of this child's checks, but the next child still
                     // runs. Fields assigned before the failing path keep their values.
                     FxParm.DJXH =
                         comp.FxDjxh = XmlOpr.GetNodeByPath(baseNode, "djxh").InnerText;
                    // These fixed-path reads do not depend on which child is being visited, so
                    // even a pass for an unrelated child runs all of them.
                    comp.FxGdslxDm = XmlOpr.GetNodeByPath(baseNode, "gdslxDm").InnerText;
                    comp.FxSsdabh = XmlOpr.GetNodeByPath(baseNode, "ssdabh").InnerText;
                    // This overwrites any NSRMC taken from SB_NSRJBXX_NSRMC, because it runs on
                    // every pass after the name checks. The lowercase nsrmc node decides the
                    // stored name.
                    comp.NSRMC = XmlOpr.GetNodeByPath(baseNode, "nsrmc").InnerText;
                    comp.FxSwdjlxDm = XmlOpr.GetNodeByPath(baseNode, "swdjlxDm").InnerText;
                    comp.FxDjzclxDm = XmlOpr.GetNodeByPath(baseNode, "djzclxDm").InnerText;
                    comp.FxScjydz = XmlOpr.GetNodeByPath(baseNode, "scjydz").InnerText;
                    comp.FxNsrztDm = XmlOpr.GetNodeByPath(baseNode, "nsrztDm").InnerText;
                    // This overwrites HYDM set from SB_NSRJBXX_SSHY or SB_NSRJBXX_YBNSRHYDM, so
                    // the hyDm node decides the stored value whenever it is present.
                    comp.HYDM = XmlOpr.GetNodeByPath(baseNode, "hyDm").InnerText;
                    // HYDMMX receives the same hyDm text as HYDM, so after a complete pass the two
                    // fields are equal.
                    comp.HYDMMX = XmlOpr.GetNodeByPath(baseNode, "hyDm").InnerText;
                    // This overrides ZCDZ taken from SB_NSRJBXX_ZCDZ.
                    comp.ZCDZ = XmlOpr.GetNodeByPath(baseNode, "zcdz").InnerText;
                    comp.FxZcdzxzqhszDm = XmlOpr.GetNodeByPath(baseNode, "zcdzxzqhszDm").InnerText;
                    comp.FxJdxzDm = XmlOpr.GetNodeByPath(baseNode, "jdxzDm").InnerText;
                    comp.FxDwlsgxDm = XmlOpr.GetNodeByPath(baseNode, "dwlsgxDm").InnerText;
                    comp.FxGdghlxDm = XmlOpr.GetNodeByPath(baseNode, "gdghlxDm").InnerText;
                    comp.FxZgswjDm = XmlOpr.GetNodeByPath(baseNode, "zgswjDm").InnerText;

                    // Only the first five characters go to FxParm.SwjgDM. For example "1370200"
                    // gives "13702". Shorter codes leave FxParm.SwjgDM unchanged, which avoids the
                    // Substring exception.
                    if (XmlOpr.GetNodeByPath(baseNode, "zgswjDm").InnerText.Length >= 5)
                    {
                        FxParm.SwjgDM = comp.FxZgswjDm.Substring(0, 5);
                    }
                    
                    comp.FxZgswjMc = XmlOpr.GetNodeByPath(baseNode, "zgswjgMc").InnerText;
                    comp.FxZgswskfjDm = XmlOpr.GetNodeByPath(baseNode, "zgswskfjDm").InnerText;
                    comp.FxSsglyDm = XmlOpr.GetNodeByPath(baseNode, "ssglyDm").InnerText;
                    comp.FxDkdjbz = XmlOpr.GetNodeByPath(baseNode, "dkdjbz").InnerText;
                    comp.FxWtdzbz = XmlOpr.GetNodeByPath(baseNode, "wtdzbz").InnerText;
                    comp.FxLrrDm = XmlOpr.GetNodeByPath(baseNode, "lrrDm").InnerText;
                    comp.FxZzjgDm = XmlOpr.GetNodeByPath(baseNode, "zzjgDm").InnerText;
                    comp.FxFddbrhfzrhyzxm = XmlOpr.GetNodeByPath(baseNode, "fddbrhfzrhyzxm").InnerText;
                    comp.FxFddbrhfzrhyzsfzjzlDm = XmlOpr.GetNodeByPath(baseNode, "fddbrhfzrhyzsfzjzlDm").InnerText;
                    comp.FxFddbrhfzrhyzsfzjhm = XmlOpr.GetNodeByPath(baseNode, "fddbrhfzrhyzsfzjhm").InnerText;
                    comp.FxSjgsdq = XmlOpr.GetNodeByPath(baseNode, "sjgsdq").InnerText;
                    // Convert.ToDateTime throws on text it cannot parse, including an empty
                    // string. Unlike FDQQ/FDQZ there is no fallback date here, so the inner catch
                    // skips the rest of this pass.
                    comp.FxDjrq = Convert.ToDateTime(XmlOpr.GetNodeByPath(baseNode, "djrq").InnerText.Trim());
                    comp.FxZzsqylxDm = XmlOpr.GetNodeByPath(baseNode, "zzsqylxDm").InnerText;
                    // These paths sit under the nsrxxkz child. If that element is absent, the
                    // first lookup here throws on every pass, and the zfjglxDm and gltjDm handling
                    // below is never reached.
                    comp.FxZcdyzbm = XmlOpr.GetNodeByPath(baseNode, "nsrxxkz/zcdyzbm").InnerText;
                    comp.FxScjydlxdh = XmlOpr.GetNodeByPath(baseNode, "nsrxxkz/scjydlxdh").InnerText;
                    comp.FxHsfsDm = XmlOpr.GetNodeByPath(baseNode, "nsrxxkz/hsfsDm").InnerText;
                    // Staff count and registered capital are stored as raw text with no numeric
                    // conversion, so any content is accepted.
                    comp.FxCyrs = XmlOpr.GetNodeByPath(baseNode, "nsrxxkz/cyrs").InnerText;
                    comp.FxZzjglxDm = XmlOpr.GetNodeByPath(baseNode, "nsrxxkz/zzjglxDm").InnerText;
                    comp.FxZczb = XmlOpr.GetNodeByPath(baseNode, "nsrxxkz/zczb").InnerText;

                    
                    // When present, this node overrides SD_SFFZJG set from SB_NSRJBXX_FZJG,
                    // because it runs on every pass. Code "3" folds into 2, and any unlisted text
                    // gives 0. For example "3" stores 2 and "9" stores 0.
                    XmlNode cSB_NSRJBXX_ZGSWRYDM = XmlOpr.GetNodeByPath(baseNode, "nsrxxkz/zfjglxDm");
                    // Unlike the other nsrxxkz lookups, this one is null-checked, so a file
                    // without zfjglxDm keeps the value derived from SB_NSRJBXX_FZJG.
                    if (cSB_NSRJBXX_ZGSWRYDM != null)
                    {
                        switch (cSB_NSRJBXX_ZGSWRYDM.InnerText.Trim())
                        {
                            case "0":
                                comp.SD_SFFZJG = 0;
                                break;
                            case "1":
                                comp.SD_SFFZJG = 1;
                                break;
                            case "2":
                                comp.SD_SFFZJG = 2;
                                break;
                            case "3":
                                comp.SD_SFFZJG = 2;
                                break;
                            default:
                                comp.SD_SFFZJG = 0;
                                break;
                        }
                    }

                    // The document-level taxML path is checked second, so when both nodes exist
                    // its value wins.
                    if (XmlOpr.GetNodeByPath(baseNode, "nsrxxkz/gltjDm") != null) comp.FxgltjDm = XmlOpr.GetNodeByPath(baseNode, "nsrxxkz/gltjDm").InnerText.Trim(); //代征方也可下载
                    if (XmlOpr.GetNodeByPath(doc, "taxML/yhjyxx/yhjyxx/gltjDm") != null) comp.FxgltjDm = XmlOpr.GetNodeByPath(doc, "taxML/yhjyxx/yhjyxx/gltjDm").InnerText.Trim(); //代征方也可下载
                }

                catch (Exception ex)
                {
                    // The exception is logged and the loop moves on to the next index. Nothing is
                    // rethrown, so the Update below runs with whatever fields were assigned.
                    Log.Error(ex); 
                } 
            }

            // An unset KHRQ is stored as 1900-01-01 before saving, so the column always gets a
            // value.
            if (!comp.OD_SB_KHRQ.HasValue) comp.OD_SB_KHRQ = DateTime.Parse("1900-01-01");

            // Only Update is called here. Unlike ImpCompInfo, there is no Add fallback, and a save
            // failure propagates to the caller, skipping the reload and the log entry.
            BLLInstance.CreateSys_Comp().Update(comp);

            // The current company is reloaded from storage after the save, so shared state matches
            // the database.
            Common.Model.PublicInfo.Sys_Comp = BLLInstance.CreateSys_Comp().GetModel(comp.NSRSBH);

            // The operation log entry is written only after the save and the reload have both
            // returned without throwing.
            new Common.Public.PublicInfo().AddOprLog(string.Format("更新企业信息“{0}”", comp.NSRSBH));
        }


        /// <summary>
        /// 从申报基础数据中，读取数据
        /// </summary>
        /// <param name="inFilePath">申报基础数据文件路径</param>
        public bool ImpCompInfo(string inFilePath)
        {
            // exists records whether a stored row was found before the import, and it only decides
            // whether CW_YJNBZ gets a default. error just carries the latest caught exception to
            // Log.Error.
            bool exists;
            XmlDocument doc;
            Sys_Comp comp;
            XmlNode baseNode, nsrsbhNode; 
            string nsrsbh, nsqxDm, qysdsAMk, hzdjrqText;
            int index;
            DateTime hzdjrq;
            Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Confg hzdjrqConfig;
            Exception error;

            #region NEW
            // Any exception outside the per-child catch, such as a load or save failure, is logged
            // and returns false.
            try
            {
                exists = false;
                doc = new XmlDocument();
                // With no resolver, Load does not fetch external resources referenced by the file.
                doc.XmlResolver = null;
                // A missing or malformed file throws here, and the outer catch logs it and returns
                // false.
                doc.Load(inFilePath);

                // Either missing node shows an error and returns false before any record is
                // touched.
                baseNode = XmlOpr.GetNodeByPath(doc, "DZSBB/SB_NSRJBXX");
                if (baseNode == null)
                {
                    MessageEx.ShowErrorMsg("请选择正确的企业信息文件！\r\nXML文件路径：" +
                                        inFilePath);
                    return false;
                }

                nsrsbhNode = XmlOpr.GetNodeByPath(doc, "DZSBB/SB_NSRJBXX/nsrsbh");
                if (nsrsbhNode == null)
                {
                    MessageEx.ShowErrorMsg("请选择正确的企业信息文件！\r\nXML文件路径：" +
                                        inFilePath);
                    return false;
                }
                // The lowercase nsrsbh node must exist even when an SB_NSRJBXX_NSRSBH child
                // supplies the value actually used.
                nsrsbh = nsrsbhNode.InnerText.Trim();
                // An SB_NSRJBXX_NSRSBH child, if present, takes precedence over the nsrsbh node.
                // Only the first match is used.
                foreach (XmlNode child in baseNode.ChildNodes)
                {
                    if (child.Name == "SB_NSRJBXX_NSRSBH")
                    {
                        nsrsbh = child.InnerText.Trim();
                        break;
                    }
                }


                // The record is loaded by the file's own tax number, so importing can create or
                // switch to a company other than the current one.
                comp = BLLInstance.CreateSys_Comp().GetModel(nsrsbh); //基础数据文件中的税号

                #region 基本的公司信息

                if (comp == null) //基础数据为空,创建相应的对象
                {
                    exists = false;
                    // GetNewObj builds an unsaved object keyed by nsrsbh. It is only written by
                    // Add after the loop.
                    comp = BLLInstance.CreateSys_Comp().GetNewObj(nsrsbh); 
                }
                else
                {
                    exists = true;

                }

                #endregion

                // Each child runs in its own try, so a conversion error skips only that pass.
                for (index = 0; index < baseNode.ChildNodes.Count; index++)
                {
                    // CIsDefault is set at the start of every pass, before anything in the pass
                    // can throw, so it is always set once the loop runs.
                    try
                    {
                        // Every imported company is marked as the default.
                        comp.CIsDefault = 1;
                        // A second SB_NSRJBXX_NSRSBH child with different text replaces
                        // comp.NSRSBH here. The local nsrsbh, which is used for the HZDJRQ config
                        // row, keeps the first value.
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_NSRSBH")
                        {
                            comp.NSRSBH = baseNode.ChildNodes[index].InnerText.Trim();
                        }


                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_NSRMC")
                        {
                            comp.NSRMC = baseNode.ChildNodes[index].InnerText.Trim();
                        }

                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_FRXM")
                        {
                            comp.FRXM = baseNode.ChildNodes[index].InnerText.Trim();
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_ZCDZ")
                        {
                            comp.ZCDZ = baseNode.ChildNodes[index].InnerText.Trim();
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_SSYH")
                        {
                            comp.SSYH = baseNode.ChildNodes[index].InnerText.Trim();
                        }

                        // Text fields such as DJLX are overwritten even with empty text, so an
                        // empty child clears the value of an existing record.
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_DJLX")
                        {
                            comp.DJLX = baseNode.ChildNodes[index].InnerText.Trim();
                        }

                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_NSLX")
                        {
                            comp.OD_NSLX = baseNode.ChildNodes[index].InnerText.Trim();
                        }

                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_YYDZ")
                        {
                            comp.YYDZ = baseNode.ChildNodes[index].InnerText.Trim();
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_KHYH")
                        {
                            comp.KHYH = baseNode.ChildNodes[index].InnerText.Trim();
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_KHZH")
                        {
                            comp.KHZH = baseNode.ChildNodes[index].InnerText.Trim();
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_DHHM")
                        {
                            comp.DHHM = baseNode.ChildNodes[index].InnerText.Trim();
                            // As in UpdateCompInfo, blank text or "null" in any letter case
                            // becomes "无".
                            if (string.IsNullOrEmpty(comp.DHHM) || comp.DHHM.ToUpper() == "NULL")
                            {
                                comp.DHHM = "无";
                            }
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_SSHY")
                        {
                            comp.HYDM = baseNode.ChildNodes[index].InnerText.Trim();
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_FZJG")
                        {
                            // Only "1" and "2" survive. Any other text, such as "3" or an empty
                            // child, stores 0.
                            if (baseNode.ChildNodes[index].InnerText.Trim() == "2")
                            {
                                comp.SD_SFFZJG = 2;
                            }
                            else if (baseNode.ChildNodes[index].InnerText.Trim() == "1")
                            {
                                comp.SD_SFFZJG = 1;
                            }
                            else
                            {
                                comp.SD_SFFZJG = 0;
                            }
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_YB")
                        {
                            comp.YB = baseNode.ChildNodes[index].InnerText.Trim();
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_ZGSWJG")
                        {
                            comp.ZGSWJG = baseNode.ChildNodes[index].InnerText.Trim();
                        }

                        // Empty or non-numeric text throws here. The field keeps its prior value
                        // and the error is logged by the per-child catch.
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_JKBZ")
                        {
                            comp.JKBZ = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                        }

                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_XY")
                        {
                            comp.XY = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                        }


                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_NSRLXDM")
                        {
                            // The NSRLB read here later decides the CW_YJNBZ default for a record
                            // that did not exist before the import.
                            comp.NSRLB = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_SFCPYQY")
                        {
                            comp.ZZ_SFCPYQY = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_XFSLB")
                        {
                            comp.XF_LB = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_QYSDSLB")
                        {
                            // Stored as text, so this child cannot fail conversion.
                            comp.QYSDSYJLB = baseNode.ChildNodes[index].InnerText.Trim();
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_CWBB")
                        {
                            // Non-numeric text throws before the switch, leaving CW_LB at its
                            // previous value. For a new record, that is whatever GetNewObj set.
                            comp.CW_LB = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());

                            // 911 and 912 both map to 1. Unlisted codes are stored unchanged.
                            switch (comp.CW_LB) //EnumOD_SB_Comp_CW_LB,UI_map.xml
                            {
                                case 913:
                                    comp.CW_LB = 0;
                                    break;
                                case 911:
                                    comp.CW_LB = 1;
                                    break;
                                case 914:
                                    comp.CW_LB = 3;
                                    break;
                                case 915:
                                    comp.CW_LB = 4;
                                    break;
                                case 917:
                                    comp.CW_LB = 5;
                                    break;
                                case 916:
                                    comp.CW_LB = 6;
                                    break;
                                case 912:
                                    comp.CW_LB = 1; //小额企业制度,适用一般企业财务制度
                                    break;
                                case 918:
                                    comp.CW_LB = 8; //企业选择执 行企业会计制度
                                    break;
                            }
                        }

                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_QYNBLX")
                        {
                            comp.QYSDSN_A_KJLX = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_YBNSRHYDM")
                        {
                            // This child and SB_NSRJBXX_SSHY both write HYDM. The later one in
                            // document order wins until hyDm overrides it.
                            comp.HYDM = baseNode.ChildNodes[index].InnerText.Trim();
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_SFXFS")
                        {
                            comp.SFXFS = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                        }

                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_SFSDS")
                        {
                            comp.SFSDS = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_FJMSDS")
                        {
                            comp.SFFJMSDS = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_ZGSWRYDM")
                        {
                            comp.ZGSWRY_DM = baseNode.ChildNodes[index].InnerText.Trim();
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_NSQX_DM")
                        {
                            nsqxDm = baseNode.ChildNodes[index].InnerText.Trim();
                            // Only "30" maps to 2. Empty or any other code maps to 1.
                            if (nsqxDm == "30")
                            {
                                comp.QYSDSYJBZ = 2;
                            }
                            else
                            {
                                comp.QYSDSYJBZ = 1;
                            }

                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_FWSK")
                        {
                            comp.FWSK_BZ = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_FDQ")
                        {
                            comp.SFFDQ_BZ = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_FDQQ")
                        {
                            // A date that fails to parse becomes 2000-01-01 after logging.
                            try
                            {
                                comp.FDQQ = Convert.ToDateTime(baseNode.ChildNodes[index].InnerText.Trim());
                            }
                            catch (Exception ex)
                            {
                                // The exception is kept in error only to pass it to Log.Error
                                // before the default date is applied.
                                error = ex;
                                Log.Error(error);
                                comp.FDQQ = new DateTime(2000, 1, 1);
                            }

                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_FDQZ")
                        {
                            try
                            {
                                comp.FDQZ = Convert.ToDateTime(baseNode.ChildNodes[index].InnerText.Trim());
                            }
                            catch (Exception ex)
                            {
                                // FDQZ follows the same parse-or-2000-01-01 rule as FDQQ.
                                error = ex;
                                Log.Error(error);
                                comp.FDQZ = new DateTime(2000, 1, 1);
                            }
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_QXBD")
                        {
                            comp.PB_QXBD = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_YLLX")
                        {
                            comp.XF_YLLX = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_SFMS")
                        {
                            comp.SFMS = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_DKNCP")
                        {
                            comp.SFDKNCP = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_ZZSFP")
                        {
                            comp.SFZZSFP = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_PTJSCQY")
                        {
                            comp.XF_SFPTJSCQY = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_JDCFP")
                        {
                            comp.SFJDCFP = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_LSQYLX")
                        {
                            comp.LSQYLX = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_YWFW")
                        {
                            comp.ZZ_YBYWFW = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_QXSQLD")
                        {
                            comp.ZZ_QXSQLD = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                        }
                        // This shares PB_QXBD with SB_NSRJBXX_QXBD, and the later child in
                        // document order decides the value.
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_TSQKQXBD")
                        {
                            comp.PB_QXBD = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_XXLBD")
                        {
                            comp.PB_XXLBD = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_QYSDSNBLB")
                        {
                            comp.QYSDSNLB = baseNode.ChildNodes[index].InnerText.Trim();
                        }
                        if (baseNode.ChildNodes[index].Name == "")
                        {
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_QYSDS_B_SL")
                        {
                            // Convert.ToDecimal uses the current culture's number format. Text it
                            // cannot read lands in the per-child catch, and QYSDS_B_SL keeps its
                            // previous value.
                            comp.QYSDS_B_SL = Convert.ToDecimal(baseNode.ChildNodes[index].InnerText.Trim()); 
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_QYSDS_A_MK")
                        {
                            qysdsAMk = baseNode.ChildNodes[index].InnerText.Trim();
                            // "1xx"-style codes set QYSDSYJ_A_YJFS and "2xx"-style codes set
                            // QYSDSYJ_B_YJFS, with the digit's position giving 1, 2 or 3. Unknown
                            // text changes neither field.
                            switch (qysdsAMk)
                            {
                                case "100":
                                    comp.QYSDSYJ_A_YJFS = 1;
                                    break;
                                case "010":
                                    comp.QYSDSYJ_A_YJFS = 2;
                                    break;
                                case "001":
                                    comp.QYSDSYJ_A_YJFS = 3;
                                    break;
                                case "200":
                                    comp.QYSDSYJ_B_YJFS = 1;
                                    break;
                                case "020":
                                    comp.QYSDSYJ_B_YJFS = 2;
                                    break;
                                case "002":
                                    comp.QYSDSYJ_B_YJFS = 3;
                                    break;
                                default:
                                    // The logged message does not include the rejected text.
                                    // Matching is exact after Trim, so "1" or "0100" end up here.
                                    Log.Error("SB_NSRJBXX_QYSDS_A_MK有误");
                                    break;
                            }
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_YYBR_SFJY_YSFW")
                        {
                            comp.YYBR_SFJY_YSFW = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_QZ_GZLD")
                        {
                            comp.ZZ_SFGZLD = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_SFYGZ1")
                        {
                            comp.SFYGZ1 = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_SFYGZ2")
                        {
                            comp.SFYGZ2 = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_SFYGZ3")
                        {
                            comp.SFYGZ3 = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_SFYGZ_KXXM1")
                        {
                            comp.SFYGZ_KXXM1 = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_SFYGZ_KXXM2")
                        {
                            comp.SFYGZ_KXXM2 = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_SFYGZ_KXXM3")
                        {
                            // The three KXXM flags read here feed the SFWHQY value derived after
                            // the loop.
                            comp.SFYGZ_KXXM3 = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_SFFSDKDJYW")
                        {
                            comp.SD_SFFSDKDJYW = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_ZZSXGMLX")
                        {
                            comp.ZZ_XGMLX = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_SDSXWBZ")
                        {
                            comp.OD_SB_SDSXWBZ = Convert.ToInt32(baseNode.ChildNodes[index].InnerText.Trim());
                        }
                        if (baseNode.ChildNodes[index].Name == "SB_NSRJBXX_HZDJRQ")
                        {
                            string msg;
                            // The raw text is saved first so the failure message can quote it even
                            // when the date does not parse.
                            hzdjrqText = baseNode.ChildNodes[index].InnerText.Trim();
                            try
                            {
                                // If the date does not parse, control jumps to the inner catch,
                                // and no config row is written for this child.
                                hzdjrq = Convert.ToDateTime(hzdjrqText);

                                // The row is keyed by the file's tax number. For example
                                // 2019-03-05 is stored as "2019-03-05".
                                hzdjrqConfig = new Pelbevio.eTax.OnlineDeclare.Model.OD_SB_Confg()
                                {
                                    NSRSBH = nsrsbh, //基础数据文件中的税号
                                    Name = EnumOD_SB_Config.OD_Comp_HZDJRQ.ToString(),
                                    Value = hzdjrq.ToString("yyyy-MM-dd")
                                };

                                // A failure of this save is caught just below, so the company
                                // import continues and can still return true without the approval
                                // date stored.
                                BLLFactory.BLLInstance.CreateOD_SB_Config().DeleteAddTran(hzdjrqConfig);

                            }
                            catch (Exception ex)
                            {
                                msg = string.Format("核准登记日期({0})保存失败！\r\n{1}", hzdjrqText, ex.Message);
                                Log.Error(msg, ex);
                            } 
                        } 

                        // This block runs inside the loop once per child of baseNode, so it writes
                        // the same values repeatedly. A missing path throws on .InnerText, the
                        // inner catch logs it, and the loop moves to the next child. Assignments
                        // made earlier in the same pass stay.
                        FxParm.DJXH =
                            comp.FxDjxh = XmlOpr.GetNodeByPath(baseNode, "djxh").InnerText;
                        // FxParm.DJXH, assigned just above, is static shared state. It changes as
                        // soon as that statement runs, before the company is saved, and keeps the
                        // new value even if the outer catch later returns false.
                        comp.FxGdslxDm = XmlOpr.GetNodeByPath(baseNode, "gdslxDm").InnerText;
                        comp.FxSsdabh = XmlOpr.GetNodeByPath(baseNode, "ssdabh").InnerText;
                        // Because this runs after the name checks on every pass, the lowercase
                        // nsrmc node overrides SB_NSRJBXX_NSRMC.
                        comp.NSRMC = XmlOpr.GetNodeByPath(baseNode, "nsrmc").InnerText;
                        comp.FxSwdjlxDm = XmlOpr.GetNodeByPath(baseNode, "swdjlxDm").InnerText;
                        comp.FxDjzclxDm = XmlOpr.GetNodeByPath(baseNode, "djzclxDm").InnerText;
                        comp.FxScjydz = XmlOpr.GetNodeByPath(baseNode, "scjydz").InnerText;
                        comp.FxNsrztDm = XmlOpr.GetNodeByPath(baseNode, "nsrztDm").InnerText;
                        // hyDm overrides HYDM set from SB_NSRJBXX_SSHY or SB_NSRJBXX_YBNSRHYDM
                        // earlier in the same pass.
                        comp.HYDM = XmlOpr.GetNodeByPath(baseNode, "hyDm").InnerText;
                        // HYDMMX is filled from the same hyDm node, so HYDM and HYDMMX hold equal
                        // text after a complete pass.
                        comp.HYDMMX = XmlOpr.GetNodeByPath(baseNode, "hyDm").InnerText;
                        // This overrides ZCDZ taken from SB_NSRJBXX_ZCDZ.
                        comp.ZCDZ = XmlOpr.GetNodeByPath(baseNode, "zcdz").InnerText;
                        comp.FxZcdzxzqhszDm = XmlOpr.GetNodeByPath(baseNode, "zcdzxzqhszDm").InnerText;
                        comp.FxJdxzDm = XmlOpr.GetNodeByPath(baseNode, "jdxzDm").InnerText;
                        comp.FxDwlsgxDm = XmlOpr.GetNodeByPath(baseNode, "dwlsgxDm").InnerText;
                        comp.FxGdghlxDm = XmlOpr.GetNodeByPath(baseNode, "gdghlxDm").InnerText;
                        comp.FxZgswjDm = XmlOpr.GetNodeByPath(baseNode, "zgswjDm").InnerText;

                        // The five-character prefix needs at least five characters. Otherwise
                        // FxParm.SwjgDM keeps its earlier value instead of throwing.
                        if (XmlOpr.GetNodeByPath(baseNode, "zgswjDm").InnerText.Length >= 5)
                        {
                            // FxParm.SwjgDM is also static and is published before any save. For
                            // example, zgswjDm "12345678" sets it to "12345" even if the import
                            // later fails.
                            FxParm.SwjgDM = comp.FxZgswjDm.Substring(0, 5);
                        }

                        comp.FxZgswjMc = XmlOpr.GetNodeByPath(baseNode, "zgswjgMc").InnerText;
                        comp.FxZgswskfjDm = XmlOpr.GetNodeByPath(baseNode, "zgswskfjDm").InnerText;
                        comp.FxSsglyDm = XmlOpr.GetNodeByPath(baseNode, "ssglyDm").InnerText;
                        comp.FxDkdjbz = XmlOpr.GetNodeByPath(baseNode, "dkdjbz").InnerText;
                        comp.FxWtdzbz = XmlOpr.GetNodeByPath(baseNode, "wtdzbz").InnerText;
                        comp.FxLrrDm = XmlOpr.GetNodeByPath(baseNode, "lrrDm").InnerText;
                        comp.FxZzjgDm = XmlOpr.GetNodeByPath(baseNode, "zzjgDm").InnerText;
                        comp.FxFddbrhfzrhyzxm = XmlOpr.GetNodeByPath(baseNode, "fddbrhfzrhyzxm").InnerText;
                        comp.FxFddbrhfzrhyzsfzjzlDm = XmlOpr.GetNodeByPath(baseNode, "fddbrhfzrhyzsfzjzlDm").InnerText;
                        comp.FxFddbrhfzrhyzsfzjhm = XmlOpr.GetNodeByPath(baseNode, "fddbrhfzrhyzsfzjhm").InnerText;
                        comp.FxSjgsdq = XmlOpr.GetNodeByPath(baseNode, "sjgsdq").InnerText;
                        // There is no fallback for an unparsable djrq. The exception goes to the
                        // per-child catch, and later fields in this pass are not assigned.
                        comp.FxDjrq = Convert.ToDateTime(XmlOpr.GetNodeByPath(baseNode, "djrq").InnerText.Trim());
                        comp.FxZzsqylxDm = XmlOpr.GetNodeByPath(baseNode, "zzsqylxDm").InnerText;
                        // A missing nsrxxkz element throws at this first lookup. The later nsrxxkz
                        // fields, the zfjglxDm mapping and the gltjDm checks are then skipped on
                        // every pass.
                        comp.FxZcdyzbm = XmlOpr.GetNodeByPath(baseNode, "nsrxxkz/zcdyzbm").InnerText;
                        comp.FxScjydlxdh = XmlOpr.GetNodeByPath(baseNode, "nsrxxkz/scjydlxdh").InnerText;
                        comp.FxHsfsDm = XmlOpr.GetNodeByPath(baseNode, "nsrxxkz/hsfsDm").InnerText;
                        // Staff count and registered capital are copied as raw text without
                        // numeric parsing.
                        comp.FxCyrs = XmlOpr.GetNodeByPath(baseNode, "nsrxxkz/cyrs").InnerText;
                        comp.FxZzjglxDm = XmlOpr.GetNodeByPath(baseNode, "nsrxxkz/zzjglxDm").InnerText;
                        comp.FxZczb = XmlOpr.GetNodeByPath(baseNode, "nsrxxkz/zczb").InnerText;


                        // When present, this overrides SD_SFFZJG taken from SB_NSRJBXX_FZJG. Code
                        // "3" maps to 2, and anything unlisted maps to 0.
                        XmlNode cSB_NSRJBXX_ZGSWRYDM = XmlOpr.GetNodeByPath(baseNode, "nsrxxkz/zfjglxDm");
                        // This is the only nsrxxkz lookup guarded against null. Without zfjglxDm,
                        // the FZJG-derived value stays.
                        if (cSB_NSRJBXX_ZGSWRYDM != null)
                        {
                            switch (cSB_NSRJBXX_ZGSWRYDM.InnerText.Trim())
                            {
                                case "0":
                                    comp.SD_SFFZJG = 0;
                                    break;
                                case "1":
                                    comp.SD_SFFZJG = 1;
                                    break;
                                case "2":
                                    comp.SD_SFFZJG = 2;
                                    break;
                                case "3":
                                    comp.SD_SFFZJG = 2;
                                    break;
                                default:
                                    comp.SD_SFFZJG = 0;
                                    break;
                            }
                        }

                        // When both nodes exist, the taxML path on the next line is applied last
                        // and its value is the one kept.
                        if (XmlOpr.GetNodeByPath(baseNode, "nsrxxkz/gltjDm") != null) comp.FxgltjDm = XmlOpr.GetNodeByPath(baseNode, "nsrxxkz/gltjDm").InnerText.Trim(); //代征方也可下载
                        if (XmlOpr.GetNodeByPath(doc, "taxML/yhjyxx/yhjyxx/gltjDm") != null) comp.FxgltjDm = XmlOpr.GetNodeByPath(doc, "taxML/yhjyxx/yhjyxx/gltjDm").InnerText.Trim(); //代征方也可下载
                    }

                    catch (Exception ex)
                    {
                        // Per-child errors are logged and swallowed. The method still goes on to
                        // save and return true.
                        error = ex;
                        Log.Error(error);
                    } 
                }


                #region 更新内存
                // The default for CW_YJNBZ is set only for a newly created record, so an existing
                // company keeps its own setting. NSRLB 2 gives 2, and anything else gives 1.
                if (!exists)
                {
                    if (comp.NSRLB == 2)
                    {
                        comp.CW_YJNBZ = 2;
                    }
                    else
                    {
                        comp.CW_YJNBZ = 1;
                    }
                }

                // SFWHQY is derived: it is 1 if any of the three KXXM flags equals 1, otherwise 0.
                // For example flags 0, 1, 0 give 1.
                if (comp.SFYGZ_KXXM1 == 1 || comp.SFYGZ_KXXM2 == 1 || comp.SFYGZ_KXXM3 == 1)
                {
                    comp.SFWHQY = 1;
                }
                else
                {
                    // SFWHQY is recomputed on every import, for new and existing records alike, so
                    // any stored value is replaced.
                    comp.SFWHQY = 0;
                }

                #region 基础数据提取默认的用户设置
                // UName is read from Common.Model.PublicInfo.Sys_User, so a user must be set
                // before this call. If it is null, the resulting exception reaches the outer catch
                // and the method returns false before the company is saved.
                var sys_UserComp = new Sys_UserComp()
                {
                    UName = Common.Model.PublicInfo.Sys_User.UName,
                    NSRSBH = comp.NSRSBH,
                    UIsDefault = 1, 
                };

                // The database is queried again instead of trusting exists, because the loop may
                // have replaced comp.NSRSBH with the value of the SB_NSRJBXX_NSRSBH child.
                var compExits = BLLInstance.CreateSys_Comp().GetModel(comp.NSRSBH);
                if (compExits != null)
                {
                    // An unset KHRQ is filled with 1900-01-01 before Update. New records go
                    // through Add without this default.
                    if (!comp.OD_SB_KHRQ.HasValue) comp.OD_SB_KHRQ = DateTime.Parse("1900-01-01");
                    // Update is chosen whenever a row with the final comp.NSRSBH is stored,
                    // whether or not a row was found at the start.
                    BLLInstance.CreateSys_Comp().Update(comp);
                }
                else
                {
                    // This branch also covers a loaded record whose NSRSBH was changed in the
                    // loop. The new tax number gets its own row, and the row originally loaded
                    // stays as it was.
                    BLLInstance.CreateSys_Comp().Add(comp);
                }

                // Delete-then-Add keeps a single user-company link for this pair even when the
                // import is repeated.
                BLLInstance.CreateSys_UserComp().Delete(sys_UserComp.UName, sys_UserComp.NSRSBH);
                // The new link marks this company as the default for the current user, with
                // UIsDefault set to 1.
                BLLInstance.CreateSys_UserComp().Add(sys_UserComp); 
                #endregion

                // The in-memory current company is reloaded from the database so it reflects what
                // was saved, not the working object.
                Common.Model.PublicInfo.Sys_Comp = BLLInstance.CreateSys_Comp().GetModel(comp.NSRSBH);
                // The log entry records the final comp.NSRSBH. It is written only after every save
                // above has returned without throwing.
                new Common.Public.PublicInfo().AddOprLog(string.Format("导入企业信息“{0}”", comp.NSRSBH));

                #endregion

                // True means the company row, the user link and the current company were all
                // written. Per-child field errors do not change this result.
                return true;
            }
            #endregion
            catch (Exception ex)
            {
                // Writes made before the failure are not rolled back. HZDJRQ config rows, FxParm
                // values and, if the failure came after the save, the company row may already be
                // changed.
                error = ex;
                Log.Error(error);
                return false;
            }
        }
    }
}
