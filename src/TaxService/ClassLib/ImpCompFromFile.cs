/*
 * Imports taxpayer registration XML into the Sys_Comp store. The import methods load a file, find
 * its SB_NSRJBXX node through XMLOperate and scan its children once for a lookup key. They then
 * edit the stored company or start one from defaults, and copy each recognised child element into
 * it inside its own try block. After saving they link the company to PublicInfo.Sys_User, reload
 * PublicInfo.Sys_Comp and write an operation log. UpdateCompInfo applies a file to a caller's
 * company once the taxpayer numbers match. ImpComp22 reads no file: it deletes other companies and
 * ensures one record for the given number.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 从文件中导入企业信息类
    /// </summary>
    public class ImpCompFromFile
    {
        /// <summary>
        /// 导入G3企业信息
        /// </summary>
        /// <param name="inFilePath">文件路径</param>
        /// <returns>导入是否成功</returns>
        public bool ImpCompInfoG3(string inFilePath)
        {
            // blnlogin starts false and becomes true only when a stored record is found for the
            // key read from the file.
            bool blnlogin = false;
            try
            {
                blnlogin = false;

                // XmlDocument.Load throws on a missing or malformed file. The outer catch logs the
                // exception and the method returns false without showing a message.
                System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
                xmldoc.Load(inFilePath);
                // Only the direct children of the returned node are scanned, both in the key
                // search and in the field loop below. Anything nested deeper reaches the record
                // only as part of a child's InnerText.
                System.Xml.XmlNode SB_NSRJBXX_1 = XMLOperate.GetNodeSB_NSRJBXX(xmldoc);

                // A file without the expected root node shows a warning that includes the path and
                // returns false before any database access.
                if (SB_NSRJBXX_1 == null)
                {
                    // This branch and a load failure both return false, so a caller cannot tell a
                    // wrong file from an unreadable one by the result alone. Only this branch
                    // shows the path to the user.
                    MessageEx.ShowWarnMsg("请选择正确的企业信息文件！\r\nXML文件路径：" + inFilePath);
                    return false;
                }
                // The placeholder "------" stays as the lookup key when neither "nsrsbh" nor
                // "SB_NSRJBXX_NSRSBH" exists. GetModel is then asked for that literal key and
                // normally returns null, so a new record is started.
                string strNsrSbh = "------";
                // This G3 variant prefers the lower-case "nsrsbh" element and otherwise uses the
                // first "SB_NSRJBXX_NSRSBH", which ImpCompInfo and UpdateCompInfo read. The loop
                // stops at the first "nsrsbh", so a later duplicate does not change the lookup key.
                foreach (System.Xml.XmlNode ns_1 in SB_NSRJBXX_1.ChildNodes)
                {
                    // Worked example: children SB_NSRJBXX_NSRSBH "A1" then nsrsbh "B2" give the
                    // key "B2". With nsrsbh first, the loop stops at once and the key is again
                    // "B2". With only SB_NSRJBXX_NSRSBH elements "A1" and "C3", the key is "A1".
                    if (ns_1.Name == "nsrsbh")
                    {
                        // InnerText also gathers the text of any nested elements, and Trim removes
                        // surrounding spaces and line breaks. An indented or wrapped value
                        // therefore still gives the bare number used for the lookup.
                        strNsrSbh = ns_1.InnerText.Trim();
                        break;
                    }
                    // The placeholder test stops a second SB_NSRJBXX_NSRSBH from replacing the
                    // first here, while the field loop copies each one in turn. With two such
                    // elements and no nsrsbh, the lookup uses the first text and o.NSRSBH ends
                    // with the last.
                    if (ns_1.Name == "SB_NSRJBXX_NSRSBH" && strNsrSbh == "------")
                    {
                        strNsrSbh = ns_1.InnerText.Trim();
                    }
                }
                // The record is looked up by the key read from the file before any field is
                // copied. Whether this is an update or an insert is decided here and again just
                // before saving.
                Sys_Comp o = BLLInstance.CreateSys_Comp().GetModel(strNsrSbh);
                if (o == null)
                {
                    // blnlogin records whether the company already existed. It only controls
                    // whether CW_YJNBZ is recomputed after the field loop.
                    blnlogin = false;
                    // Defaults for a brand-new company. Every field the file does not supply keeps
                    // these values, because the loop below only overwrites fields whose element is
                    // present.
                    o = new Sys_Comp
                    {
                        NSRSBH = strNsrSbh,
                        NSRMC = "",
                        NSRLB = 1,
                        ZGSWJG = "",
                        ZGSWRY_DM = "",
                        ZZ_YBYWFW = 0,
                        ZZ_SFCPYQY = 0,
                        ZZ_QXSQLD = 0,
                        XF_LB = 0,
                        CW_LB = 1,
                        CW_SB_FS = 0,
                        CW_YJNBZ = 1,
                        HYDM = "",
                        HYDMMX = "",
                        DJLX = "",
                        SFXFS = 1,
                        SFSDS = 1,
                        QYSDSYJLB = "A",
                        ZZ_YZLBL = 0,
                        QYSDSYJBZ = 1,
                        QYSDSYJ_A_YJFS = 1,
                        QYSDSYJ_B_YJFS = 1,
                        QYSDSNLB = "A",
                        QYSDSN_A_KJLX = 1,
                        QYSDSN_B_YJFS = 1,
                        QYSDS_B_SL = 0.00m,
                        SFFJMSDS = 0,
                        SD_SFFZJG = 0,
                        SD_SFFGBFX = 0,
                        SD_SFFSDKDJYW = 1,
                        FWSK_BZ = 0,
                        SFFDQ_BZ = 0,
                        FDQQ = new Nullable<DateTime>(DateTime.Parse("1900-01-01")),
                        FDQZ = new Nullable<DateTime>(DateTime.Parse("1900-01-01")),
                        FRXM = "",
                        ZCDZ = "",
                        YYDZ = "",
                        SSYH = "",
                        KHYH = "",
                        KHZH = "",
                        YB = "",
                        SFHLWNSR = 0,
                        PB_QXBD = 0,
                        PB_TSQKQXBD = 0,
                        PB_XXLBD = 0,
                        PB_ZJSBBZ = "",
                        SFWHQY = 1,
                        SFFQ = 1,
                        SFMS = 0,
                        YHZCLX = "",
                        SFDKNCP = 0,
                        SFFZCH = 0,
                        SFJDCFP = 0,
                        LSQYLX = 0,
                        DHHM = "",
                        ZZ_XGMLX = 20,
                        SFYGZ1 = 0,
                        YYBR_SFJY_YSFW = 0,
                        ZZ_SFGZLD = 0,
                        ZZ_SFXGZSY = 0,
                        SFYGZ2 = 0,
                        SFYGZ3 = 0,
                        SFYGZ_KXXM1 = 1,
                        SFYGZ_KXXM2 = 1,
                        SFYGZ_KXXM3 = 1,
                        OD_SB_SBFS = 1,
                        OD_SB_ONLINTYPE = 0,
                        OD_SB_JMFS = 0,
                        OD_SB_KJZG = "",
                        OD_SB_DLRMC = "",
                        OD_SB_DLRDZ = "",
                        OD_SB_JBR = "",
                        OD_SB_SQR = "",
                        OD_SB_SMR = "",
                        OD_SB_DWFZR = "",
                        OD_SB_CKFZR = "",
                        OD_SB_FH = "",
                        OD_SB_ZB = "",
                        OD_SB_DLSBZJJG = "",
                        OD_SB_JBRZYZJ = "",
                        OD_SB_KHRQ = new Nullable<DateTime>(DateTime.Parse("1900-01-01")),
                        OD_SB_KHR = "",
                        OD_SB_BZ = "",
                        CINTIAL = 0,
                        SFZZSFP = 0,
                        NSRSWJG = "",
                        CIsDefault = 1,
                        QYDM = 0,
                        SFDQYHZ = 1,
                        OD_SB_SFCA = 0,
                        OD_SFTQSQSJ = 1,
                        JKBZ = 0,
                        XF_SFPTJSCQY = 0,
                        XF_YLLX = 0,
                        XY = 0,
                        OD_NSLX = "",
                        OD_SB_SDSXWBZ = 0,
                        G3_bsrxm = "",
                        G3_cwbblx = 1,
                        G3_cwfzrsfzjhm = "",
                        G3_cwfzrsfzjzlDm = "",
                        G3_cwfzrxm = "",
                        G3_cwfzryddh = "",
                        G3_cyrs = 0,
                        G3_djjgDm = "",
                        G3_djrq = "",
                        G3_djxh = "",
                        G3_djzclxDm = "",
                        G3_dwlsgxDm = "",
                        G3_fddbrsfzjhm = "",
                        G3_fddbrsfzjlxDm = "",
                        G3_fddbrxm = "",
                        G3_fjmqybz = "",
                        G3_gdghlxDm = 0,
                        G3_gdgrs = 0,
                        G3_gdslxDm = 0,
                        G3_ggrs = 0,
                        G3_gjhdqszDm = "",
                        G3_gytzbl = 0,
                        G3_hhrs = 0,
                        G3_jdxzDm = "",
                        G3_jyfw = "",
                        G3_kqccsztdjbz = "",
                        G3_kyslrq = "",
                        G3_kzztdjlxDm = "",
                        G3_lrrDm = "",
                        G3_lrrq = "",
                        G3_nsrztDm = "",
                        G3_scjydlxdh = "",
                        G3_scjydyzbm = "",
                        G3_scjydz = "",
                        G3_scjydzxzqhszDm = "",
                        G3_sdslx = "",
                        G3_sdsndlx = "",
                        G3_sjgsdq = "",
                        G3_ssdabh = "",
                        G3_ssglyDm = "",
                        G3_swdjblbz = "",
                        G3_tzze = 0,
                        G3_tzzebzeje = 0,
                        G3_tzzebzsje = 0,
                        G3_tzzebzyje = 0,
                        G3_wjcyrs = 0,
                        G3_wztzbl = 0,
                        G3_xfslx = 1,
                        G3_ygznsrlxDm = "",
                        G3_zcdyzbm = "",
                        G3_Zcdz = "",
                        G3_zcdzxzqhszDm = "",
                        G3_zczb = 0,
                        G3_zczbbzeje = 0,
                        G3_zczbbzsje = 0,
                        G3_zczbbzyje = 0,
                        G3_zfjglxDm = 1,
                        G3_zgswjDm = "",
                        G3_zgswskfjDm = "",
                        G3_zrrtzbl = 0,
                        G3_zzjgDm = "",
                        G3_zzslx = ""
                    };
                }
                else
                {
                    // An existing record is edited in place, so fields missing from the file keep
                    // their stored values instead of being reset to the defaults above.
                    blnlogin = true;
                } 

                // The children are walked in document order, and several elements write the same
                // property. The last one in the file wins: HYDM is written by SB_NSRJBXX_SSHY,
                // SB_NSRJBXX_YBNSRHYDM and hyDm; NSRSBH by SB_NSRJBXX_NSRSBH and nsrsbh; QYSDSYJLB
                // and QYSDSNLB by their own elements and by sdslx.
                for (int i = 0; i < SB_NSRJBXX_1.ChildNodes.Count; i++)
                {
                    // Each child has its own try block, so a conversion failure such as
                    // Convert.ToInt32 on "abc" logs the error and skips only that element. The
                    // remaining elements are still imported.
                    try
                    {
                        // CIsDefault is forced to 1 on every iteration. The object is always saved
                        // as the default company, even when it existed with a different value.
                        o.CIsDefault = 1;
                        // Element names are compared with ordinal, case-sensitive equality. A
                        // child spelled SB_NSRJBXX_nsrmc, or one carrying a namespace prefix,
                        // matches no branch and is skipped without a log entry.
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_NSRSBH")
                        {
                            // Whatever NSRSBH holds after the loop keys the save, the user link,
                            // the reload and the log entry. The approved-date row written during
                            // the loop keeps using strNsrSbh.
                            o.NSRSBH = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_NSRMC")
                        {
                            // NSRMC is written here and by the lower-case nsrmc element further
                            // down. When a file carries both, the one that appears later decides
                            // the stored name.
                            o.NSRMC = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_FRXM")
                        {
                            o.FRXM = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_ZCDZ")
                        {
                            // ZCDZ comes only from SB_NSRJBXX_ZCDZ, and the lower-case zcdz
                            // element fills G3_Zcdz instead. The import never copies one into the
                            // other, so the two addresses can differ after a G3 import.
                            o.ZCDZ = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SSYH")
                        {
                            o.SSYH = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_DJLX")
                        {
                            o.DJLX = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_NSLX")
                        {
                            // SB_NSRJBXX_NSLX feeds OD_NSLX, not a property named NSLX. It is
                            // copied as trimmed text without any mapping.
                            o.OD_NSLX = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_YYDZ")
                        {
                            o.YYDZ = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_KHYH")
                        {
                            o.KHYH = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_KHZH")
                        {
                            o.KHZH = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_DHHM")
                        {
                            o.DHHM = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                            // An empty phone number, or the literal text "null" in any letter
                            // case, is stored as "无". Other parts of the program never see an
                            // empty DHHM from this import.
                            if (string.IsNullOrEmpty(o.DHHM) || o.DHHM.ToUpper() == "NULL")
                            {
                                o.DHHM = "无";
                            }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SSHY")
                        {
                            // HYDMMX is not touched by this branch or by SB_NSRJBXX_YBNSRHYDM;
                            // only hyDm writes it. A file without hyDm leaves HYDMMX empty for a
                            // new company and as stored for an existing one, even when HYDM
                            // changes.
                            o.HYDM = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_FZJG")
                        {
                            // Only the exact trimmed texts "2" and "1" map to 2 and 1. Any other
                            // text, including empty, sets SD_SFFZJG to 0 without raising an error.
                            if (SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim() == "2")
                            {
                                o.SD_SFFZJG = 2;
                            }
                            else if (SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim() == "1")
                            {
                                o.SD_SFFZJG = 1;
                            }
                            else
                            {
                                o.SD_SFFZJG = 0;
                            }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_YB")
                        {
                            o.YB = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_ZGSWJG")
                        {
                            // ZGSWJG is filled only here. The lower-case zgswjDm and zgswskfjDm
                            // elements go to separate G3_ properties and leave it unchanged.
                            o.ZGSWJG = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_JKBZ")
                        {
                            // Convert.ToInt32 throws on empty or non-numeric text. The per-element
                            // catch then leaves the previous JKBZ value in place. The same applies
                            // to every unguarded integer element below.
                            o.JKBZ = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_XY")
                        {
                            // XY starts at 0 for a new company, and any integer from the file is
                            // stored without a range check.
                            o.XY = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_NSRLXDM")
                        {
                            // This branch is the only writer of NSRLB, which the CW_YJNBZ step
                            // after the loop reads. If the text does not convert, a new company
                            // keeps NSRLB 1 and therefore gets CW_YJNBZ 1.
                            o.NSRLB = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SFCPYQY")
                        {
                            o.ZZ_SFCPYQY = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_XFSLB")
                        {
                            o.XF_LB = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_QYSDSLB")
                        {
                            // The category text is stored without checking it against any list. An
                            // empty element replaces the default "A" with an empty string.
                            o.QYSDSYJLB = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_CWBB")
                        {
                            // The raw code is stored first and then remapped. A value not listed
                            // in the switch, for example 910, is kept unchanged as CW_LB.
                            o.CW_LB = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                            switch (o.CW_LB)
                            {
                                // Worked mapping: 913 becomes 0, 911 and 912 both become 1, 914
                                // becomes 3, 915 becomes 4, 917 becomes 5, 916 becomes 6 and 918
                                // becomes 8. Nothing maps to 2 or 7.
                                case 913: o.CW_LB = 0; break;
                                case 911: o.CW_LB = 1; break;
                                case 914: o.CW_LB = 3; break;
                                case 915: o.CW_LB = 4; break;
                                case 917: o.CW_LB = 5; break;
                                case 916: o.CW_LB = 6; break;
                                case 912: o.CW_LB = 1; break;
                                case 918: o.CW_LB = 8; break;
                                default: break;
                            }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_QYNBLX")
                        {
                            // QYSDSN_A_KJLX takes the file's integer as is, with no code switch
                            // like the one used for CW_LB. A new company starts at 1.
                            o.QYSDSN_A_KJLX = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_YBNSRHYDM")
                        {
                            o.HYDM = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SFXFS")
                        {
                            // SFXFS and SFSDS start at 1 for a new company. Any integer the file
                            // gives is accepted, including values other than 0 and 1, because
                            // nothing after the conversion checks the range.
                            o.SFXFS = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SFSDS")
                        {
                            o.SFSDS = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_FJMSDS")
                        {
                            // SFFJMSDS is an integer flag. The lower-case fjmqybz element fills
                            // the text property G3_fjmqybz and does not change it.
                            o.SFFJMSDS = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_ZGSWRYDM")
                        {
                            // ZGSWRY_DM is set only here. The G3 ssglyDm element goes to
                            // G3_ssglyDm and does not change it.
                            o.ZGSWRY_DM = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_NSQX_DM")
                        {
                            // Worked example: " 30 " trims to "30" and gives QYSDSYJBZ 2. "030" or
                            // "3" fall to the else branch and give 1, since the test is an exact
                            // string match rather than a numeric one.
                            string nsqx_dm = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                            // Only the exact text "30" gives QYSDSYJBZ 2. Any other code,
                            // including empty, gives 1.
                            if (nsqx_dm == "30")
                            {
                                o.QYSDSYJBZ = 2;
                            }
                            else
                            {
                                o.QYSDSYJBZ = 1;
                            }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_FWSK")
                        {
                            o.FWSK_BZ = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_FDQ")
                        {
                            // SFFDQ_BZ is stored on its own, and nothing ties it to FDQQ or FDQZ.
                            // A file may set the flag without the dates, or the dates without the
                            // flag, and both are saved as given.
                            o.SFFDQ_BZ = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_FDQQ")
                        {
                            // An unparseable start date is logged and replaced with 2000-01-01,
                            // not with the 1900-01-01 default used for new records. The element
                            // being present is enough to overwrite the stored date.
                            try
                            {
                                // Convert.ToDateTime parses using the current culture, so the same
                                // text can give different dates on machines with different
                                // regional settings.
                                o.FDQQ = new DateTime?(Convert.ToDateTime(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim()));
                            }
                            catch (Exception exx)
                            {
                                Log.Error(exx);
                                o.FDQQ = new Nullable<DateTime>(new DateTime(2000, 1, 1));
                            }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_FDQZ")
                        {
                            // Same fallback as FDQQ: a bad end date becomes 2000-01-01 and is
                            // logged.
                            try
                            {
                                o.FDQZ = new DateTime?(Convert.ToDateTime(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim()));
                            }
                            catch (Exception exx)
                            {
                                Log.Error(exx);
                                o.FDQZ = new Nullable<DateTime>(new DateTime(2000, 1, 1));
                            }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_QXBD")
                        {
                            o.PB_QXBD = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_YLLX")
                        {
                            o.XF_YLLX = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SFMS")
                        {
                            o.SFMS = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_DKNCP")
                        {
                            o.SFDKNCP = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_ZZSFP")
                        {
                            o.SFZZSFP = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_PTJSCQY")
                        {
                            o.XF_SFPTJSCQY = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_JDCFP")
                        {
                            o.SFJDCFP = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_LSQYLX")
                        {
                            o.LSQYLX = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_YWFW")
                        {
                            o.ZZ_YBYWFW = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_QXSQLD")
                        {
                            o.ZZ_QXSQLD = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_TSQKQXBD")
                        {
                            o.PB_TSQKQXBD = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_XXLBD")
                        {
                            o.PB_XXLBD = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_QYSDSNBLB")
                        {
                            o.QYSDSNLB = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        // XmlNode.Name is never empty for the nodes in ChildNodes (text nodes
                        // report "#text"), so this branch does nothing.
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "")
                        {
                            //无国标对应 目前导入文档暂时没有对应此元素
                        }
                        // Convert.ToDecimal parses with the current culture. The same rate text
                        // can be read differently, or rejected, on a machine whose decimal
                        // separator is not a dot.
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_QYSDS_B_SL")
                        {
                            // A decimal that fails to parse leaves QYSDS_B_SL at its previous
                            // value. For a new record that is 0.00 here, whereas ImpCompInfo and
                            // ImpComp22 default to 0.17.
                            o.QYSDS_B_SL = Convert.ToDecimal(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_QYSDS_A_MK")
                        {
                            // The three-character code sets only one of the two prepayment fields.
                            // "100", "010" and "001" set QYSDSYJ_A_YJFS to 1, 2 and 3; "200",
                            // "020" and "002" set QYSDSYJ_B_YJFS to 1, 2 and 3. The other field
                            // keeps its value.
                            switch (SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim())
                            {
                                // Worked example: "010" sets QYSDSYJ_A_YJFS to 2 and leaves
                                // QYSDSYJ_B_YJFS alone. "10", "0100" or "1" match no case, because
                                // the comparison is on the exact trimmed text.
                                case "100":
                                    o.QYSDSYJ_A_YJFS = 1;
                                    break;
                                case "010":
                                    o.QYSDSYJ_A_YJFS = 2;
                                    break;
                                case "001":
                                    o.QYSDSYJ_A_YJFS = 3;
                                    break;
                                case "200":
                                    o.QYSDSYJ_B_YJFS = 1;
                                    break;
                                case "020":
                                    o.QYSDSYJ_B_YJFS = 2;
                                    break;
                                case "002":
                                    o.QYSDSYJ_B_YJFS = 3;
                                    break;
                                // An unknown code is only logged. Neither prepayment field changes
                                // and the loop continues.
                                default:
                                    // The log line names the element but not the text that failed
                                    // to match.
                                    Log.Error("SB_NSRJBXX_QYSDS_A_MK有误");
                                    break;
                            }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_YYBR_SFJY_YSFW")
                        {
                            o.YYBR_SFJY_YSFW = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_QZ_GZLD")
                        {
                            o.ZZ_SFGZLD = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SFYGZ1")
                        {
                            // SFYGZ1 to SFYGZ3 are stored as read and play no part in the SFWHQY
                            // rule after the loop. Only the three SFYGZ_KXXM flags below take part
                            // in it.
                            o.SFYGZ1 = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SFYGZ2")
                        {
                            o.SFYGZ2 = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SFYGZ3")
                        {
                            o.SFYGZ3 = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SFYGZ_KXXM1")
                        {
                            // Only the exact value 1 counts in the SFWHQY rule after the loop. A
                            // file value of 2 or -1 is treated there the same as 0, although the
                            // number itself is stored.
                            o.SFYGZ_KXXM1 = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SFYGZ_KXXM2")
                        {
                            o.SFYGZ_KXXM2 = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SFYGZ_KXXM3")
                        {
                            o.SFYGZ_KXXM3 = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SFFSDKDJYW")
                        {
                            // SD_SFFSDKDJYW starts at 1 for a new company, so a file without this
                            // element leaves that flag set.
                            o.SD_SFFSDKDJYW = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_ZZSXGMLX")
                        {
                            // A new company starts with ZZ_XGMLX 20. The file may replace it with
                            // any integer, and an unconvertible value keeps 20.
                            o.ZZ_XGMLX = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SDSXWBZ")
                        {
                            // The element text is wrapped into a nullable int. Empty text throws
                            // in Convert.ToInt32, so an empty element never sets the field to
                            // null.
                            o.OD_SB_SDSXWBZ = new Nullable<int>(Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim()));
                        }
                        // The approved registration date is written to the TS_SB_Config store at
                        // once, while the loop is still running. It is saved even if the later
                        // company save fails.
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_HZDJRQ")
                        {
                            //核准登记日期
                            string strHZDJRQ = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                            // The configuration write is keyed by strNsrSbh, the value read in the
                            // first scan. In this method that is the "nsrsbh" text, else the first
                            // "SB_NSRJBXX_NSRSBH" text, else "------", which can differ from the
                            // NSRSBH finally saved on o.
                            try
                            {
                                // Unparseable text throws here before anything is written. The
                                // catch below logs the raw string and the loop carries on.
                                DateTime HZDJRQ = Convert.ToDateTime(strHZDJRQ);
                                // Name is the enum member's name turned into text, so renaming
                                // EnumTS_SB_Config.TS_Comp_HZDJRQ would change the key this date
                                // is stored under, and rows written before the rename would no
                                // longer be replaced. Value is rewritten in year-month-day form,
                                // which drops any time part the file text carried.
                                TS_SB_Confg o_TS_SB_Confg = new TS_SB_Confg
                                {
                                    NSRSBH = strNsrSbh,
                                    Name = EnumTS_SB_Config.TS_Comp_HZDJRQ.ToString(),
                                    Value = HZDJRQ.ToString("yyyy-MM-dd")
                                };
                                // DeleteAddTran replaces the row with this NSRSBH and Name, so
                                // importing twice keeps a single approved-date entry.
                                Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_SB_Config().DeleteAddTran(o_TS_SB_Confg);
                            }
                            catch (Exception ex)
                            {
                                string strMessage = string.Format("核准登记日期({0})保存失败！\r\n{1}", strHZDJRQ, ex.Message);
                                Log.Error(strMessage, ex);
                            }
                        }                        
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "nsrsbh")
                        {
                            // This assignment can change the key after the lookup. The save step
                            // therefore re-queries by the final o.NSRSBH instead of trusting
                            // blnlogin.
                            o.NSRSBH = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "nsrmc")
                        {
                            o.NSRMC = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "hyDm")//13行业代码
                        {
                            // hyDm writes both HYDM and HYDMMX with the same text, overriding any
                            // earlier SB_NSRJBXX_SSHY or SB_NSRJBXX_YBNSRHYDM value.
                            o.HYDMMX = o.HYDM  = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "gdslxDm")
                        {
                            // Bad numbers for the G3 integer and decimal fields are silently
                            // ignored with no log entry, unlike the SB_NSRJBXX_ fields, which are
                            // logged by the outer catch.
                            try
                            {
                                // G3_gdslxDm starts at 0 for a new company. It keeps that, or its
                                // stored value, when the text is empty or not an integer.
                                o.G3_gdslxDm = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                            }
                            catch { }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "zcdz")//18注册地址
                        {
                            o.G3_Zcdz = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "fddbrsfzjlxDm")//24法定代表人(负责人)身份证件类型代码
                        {
                            o.G3_fddbrsfzjlxDm = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "kqccsztdjbz")//25筹建状态登记标志
                        {
                            o.G3_kqccsztdjbz = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "zgswjDm")//26主管税务局代码
                        {
                            // G3_zgswjDm is kept apart from ZGSWJG. A G3 file that carries only
                            // zgswjDm leaves ZGSWJG at its empty default for a new company.
                            o.G3_zgswjDm = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "scjydz")//27生产经营地址
                        {
                            o.G3_scjydz = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "zcdzxzqhszDm")//28注册地址行政区划所在代码
                        {
                            o.G3_zcdzxzqhszDm = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "jdxzDm")//30街道乡镇代码
                        {
                            o.G3_jdxzDm = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "gdghlxDm")
                        {
                            try
                            {
                                o.G3_gdghlxDm = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                            }
                            catch { }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "ssglyDm")//34税收管理员代码
                        {
                            o.G3_ssglyDm = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "nsrztDm")//38纳税人状态代码
                        {
                            // G3_nsrztDm holds the status code as text. The import stores it
                            // without checking it or acting on it.
                            o.G3_nsrztDm = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "djxh")//39登记序号
                        {
                            // G3_djxh is the value GetCompFromNet.GetCompInfoG3 posts as DJXH,
                            // read from PublicInfo.Sys_Comp, which this method reloads after
                            // saving. A file without djxh leaves it empty for a new company.
                            o.G3_djxh = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "djrq")//40登记日期
                        {
                            // The G3 date fields (djrq, lrrq, kyslrq) are kept as the raw trimmed
                            // text without date parsing, so any format the file uses is stored as
                            // is.
                            o.G3_djrq = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "zzjgDm")//42组织机构代码
                        {
                            o.G3_zzjgDm = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "scjydzxzqhszDm")//44生产经营地址行政区划所在代码
                        {
                            o.G3_scjydzxzqhszDm = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "djjgDm")//46登记机关代码
                        {
                            o.G3_djjgDm = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "fddbrxm")//49法定代表人(负责人)姓名
                        {
                            // G3_fddbrxm is separate from FRXM, which only SB_NSRJBXX_FRXM sets,
                            // so the two name fields are filled independently.
                            o.G3_fddbrxm = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "dwlsgxDm")//53单位隶属关系代码
                        {
                            o.G3_dwlsgxDm = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "lrrDm")//55录入人代码
                        {
                            o.G3_lrrDm = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "swdjblbz")
                        {
                            o.G3_swdjblbz = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "kzztdjlxDm")//67控制状态登记类型代码
                        {
                            o.G3_kzztdjlxDm = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "djzclxDm")//72登记注册类型代码
                        {
                            o.G3_djzclxDm = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "fddbrsfzjhm")//74法定代表人(负责人)身份证件号码
                        {
                            o.G3_fddbrsfzjhm = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "sjgsdq")//76实际归属地区
                        {
                            o.G3_sjgsdq = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "zgswskfjDm")//77主管税务所(科、分局)代码
                        {
                            o.G3_zgswskfjDm = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "fjmqybz")
                        {
                            o.G3_fjmqybz = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "ssdabh")//81税收档案编号
                        {
                            o.G3_ssdabh = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "lrrq")//82录入日期
                        {
                            o.G3_lrrq = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "hhrs")//86合伙人数
                        {
                            try
                            {
                                // If hhrs is empty or not an integer, G3_hhrs keeps its earlier
                                // value, 0 for a new company. The element is passed over without
                                // any log entry.
                                o.G3_hhrs = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                            }
                            catch { }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "ggrs")
                        {
                            try
                            {
                                o.G3_ggrs = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                            }
                            catch { }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "gytzbl")//88国有投资比例
                        {
                            try
                            {
                                // Ratios and amounts in the G3 block are decimals parsed with the
                                // current culture. Text that does not parse leaves the earlier
                                // value, 0 for a new company.
                                o.G3_gytzbl = Convert.ToDecimal(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                            }
                            catch { }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "zczbbzyje")//90注册资本或投资总额币种原金额
                        {
                            try
                            {
                                o.G3_zczbbzyje = Convert.ToDecimal(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                            }
                            catch { }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "jyfw")//93经营范围
                        {
                            o.G3_jyfw = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "zczbbzsje")//94注册资本或投资总额币种折算金额
                        {
                            try
                            {
                                o.G3_zczbbzsje = Convert.ToDecimal(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                            }
                            catch { }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "gjhdqszDm")//95国家或地区所在代码
                        {
                            o.G3_gjhdqszDm = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "zfjglxDm")//98总分机构类型代码
                        {
                            try
                            {
                                // G3_zfjglxDm starts at 1 for a new company, unlike most G3
                                // integers. It keeps 1 when zfjglxDm is missing or not an integer.
                                o.G3_zfjglxDm = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                            }
                            catch { }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "cwfzrsfzjzlDm")//100财务负责人身份证件种类代码
                        {
                            o.G3_cwfzrsfzjzlDm = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "wjcyrs")//102外籍从业人数
                        {
                            try
                            {
                                o.G3_wjcyrs = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                            }
                            catch { }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "cwfzrxm")//103财务负责人姓名
                        {
                            o.G3_cwfzrxm = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "bsrxm")//104办税人姓名
                        {
                            o.G3_bsrxm = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "zczbbzeje")//109注册资本或投资总额币种金额
                        {
                            try
                            {
                                o.G3_zczbbzeje = Convert.ToDecimal(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                            }
                            catch { }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "tzzebzyje")//111投资总额币种原金额
                        {
                            try
                            {
                                o.G3_tzzebzyje = Convert.ToDecimal(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                            }
                            catch { }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "scjydyzbm")//112生产经营地邮政编码
                        {
                            o.G3_scjydyzbm = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "cyrs")//118从业人数
                        {
                            try
                            {
                                // cyrs and wjcyrs are stored as separate counts, and the import
                                // does not compare them with each other.
                                o.G3_cyrs = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                            }
                            catch { }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "gdgrs")//120股东个人数
                        {
                            try
                            {
                                o.G3_gdgrs = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                            }
                            catch { }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "cwfzrsfzjhm")//122财务负责人身份证件号码
                        {
                            o.G3_cwfzrsfzjhm = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "zrrtzbl")//124自然人投资比例
                        {
                            try
                            {
                                o.G3_zrrtzbl = Convert.ToDecimal(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                            }
                            catch { }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "ygznsrlxDm")
                        {
                            o.G3_ygznsrlxDm = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "zcdyzbm")//127注册地邮政编码
                        {
                            o.G3_zcdyzbm = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "zczb")//128注册资本(金)
                        {
                            try
                            {
                                // zczb, tzze and their currency amounts are stored independently,
                                // and the import does not check that any of them agree.
                                o.G3_zczb = Convert.ToDecimal(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                            }
                            catch { }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "tzze")//132投资总额
                        {
                            try
                            {
                                o.G3_tzze = Convert.ToDecimal(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                            }
                            catch { }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "scjydlxdh")//134生产经营地联系电话
                        {
                            o.G3_scjydlxdh = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "wztzbl")//136外资投资比例
                        {
                            try
                            {
                                o.G3_wztzbl = Convert.ToDecimal(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                            }
                            catch { }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "cwfzryddh")//137财务负责人移动电话
                        {
                            o.G3_cwfzryddh = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "tzzebzeje")//138投资总额币种金额
                        {
                            try
                            {
                                o.G3_tzzebzeje = Convert.ToDecimal(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                            }
                            catch { }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "tzzebzsje")//140投资总额币种折算金额
                        {
                            try
                            {
                                o.G3_tzzebzsje = Convert.ToDecimal(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                            }
                            catch { }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "kyslrq")//141开业开始日期
                        {
                            o.G3_kyslrq = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "zzslx")//143增值税类型
                        {
                            // Unlike sdslx, zzslx is kept only in G3_zzslx and does not change any
                            // of the non-G3 fields.
                            o.G3_zzslx = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "sdslx")//144所得税类型
                        {
                            // sdslx sets the G3 field and also both income-tax category fields. If
                            // sdslx appears after SB_NSRJBXX_QYSDSLB or SB_NSRJBXX_QYSDSNBLB, it
                            // overrides them.
                            o.G3_sdslx = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                            o.QYSDSYJLB = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                            // Worked example: SB_NSRJBXX_QYSDSLB "A" and SB_NSRJBXX_QYSDSNBLB "A"
                            // followed by sdslx "B" leave QYSDSYJLB, QYSDSNLB and G3_sdslx all
                            // "B". If sdslx came first, the two category fields would end "A".
                            o.QYSDSNLB = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "xfslx")//148消费税类型
                        {
                            try
                            {
                                // G3_xfslx starts at 1 for a new company and is independent of
                                // XF_LB, which only SB_NSRJBXX_XFSLB sets.
                                o.G3_xfslx = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                            }
                            catch { }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "cwbblx")//149财务报表类型
                        {
                            try
                            {
                                // cwbblx is stored as read in G3_cwbblx. It is not remapped and
                                // does not touch CW_LB, which only SB_NSRJBXX_CWBB sets through
                                // the code switch above.
                                o.G3_cwbblx = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                            }
                            catch { }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "sdsndlx")//151所得税年度类型
                        {
                            // G3_sdsndlx is stored on its own. Unlike sdslx, it does not change
                            // QYSDSNLB.
                            o.G3_sdsndlx = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only the exception object goes to the log; the element name and its text
                        // are not added. The loop then moves on to the next child.
                        Log.Error(ex);
                    }
                }
                // CW_YJNBZ is derived from NSRLB only for new companies. An existing record keeps
                // its stored CW_YJNBZ even if the file changed NSRLB.
                if (!blnlogin)
                {
                    // NSRLB 2 gives CW_YJNBZ 2. Every other value, including the default 1, gives
                    // 1.
                    if (o.NSRLB == 2)//个体
                    {
                        o.CW_YJNBZ = 2;
                    }
                    else
                    {
                        o.CW_YJNBZ = 1;
                    }
                }
                //文化企业分类类型
                o.QYDM = 23;
                //是否为文化企业
                if ((o.SFYGZ_KXXM1 == 1) || (o.SFYGZ_KXXM2 == 1) || (o.SFYGZ_KXXM3 == 1))
                {
                    // Worked example: KXXM flags 0, 0 and 1 give SFWHQY 1, while 0, 2 and 0 give
                    // 0. A new company whose file has none of the three elements keeps the
                    // defaults of 1 and gets 1.
                    o.SFWHQY = 1;
                }
                else
                {
                    // The flag is recomputed on every run. An existing company whose three flags
                    // are all something other than 1 ends with SFWHQY 0, even if it was stored as
                    // 1 before the import.
                    o.SFWHQY = 0;
                }
                string message = string.Empty;
                // The link to the signed-in user is built from the final NSRSBH after all
                // overrides. PublicInfo.Sys_User must already be set, or this line throws and the
                // whole import returns false.
                Sys_UserComp o_Sys_UserComp = new Sys_UserComp
                {
                    UName = PublicInfo.Sys_User.UName,
                    NSRSBH = o.NSRSBH,
                    UIsDefault = 1
                };
                // Insert versus update is decided by a fresh lookup on the final NSRSBH, not by
                // blnlogin. This covers a file whose NSRSBH element differs from the lookup key
                // read earlier.
                if (BLLInstance.CreateSys_Comp().GetModel(o.NSRSBH) != null)
                {
                    // Only the update path fills an empty OD_SB_KHRQ with 1900-01-01. The insert
                    // path relies on the value set in the defaults.
                    if (!o.OD_SB_KHRQ.HasValue)
                        o.OD_SB_KHRQ = new Nullable<DateTime>(DateTime.Parse("1900-01-01"));
                    // Update writes the whole object, so each field the file omits is saved with
                    // what o held. That is the stored value when the first lookup found a row, and
                    // the default when it did not.
                    BLLInstance.CreateSys_Comp().Update(o);
                }
                else
                {
                    // When the file has neither key element and no row keyed "------" exists,
                    // o.NSRSBH is still that placeholder here. The new company is then added under
                    // that text.
                    BLLInstance.CreateSys_Comp().Add(o);
                }
                // The user link is deleted before it is added, so repeating the import does not
                // create duplicate user-company rows.
                BLLInstance.CreateSys_UserComp().Delete(o_Sys_UserComp.UName, o_Sys_UserComp.NSRSBH);
                // The new link always carries UIsDefault 1. Links this user has to other companies
                // are not changed here.
                BLLInstance.CreateSys_UserComp().Add(o_Sys_UserComp);
                // The in-memory current company is reloaded from the database, so it matches what
                // was actually stored.
                PublicInfo.Sys_Comp = BLLInstance.CreateSys_Comp().GetModel(o.NSRSBH);
                // The operation log is written only after the save and link steps succeed. Any
                // exception skips the log and returns false.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog(string.Format("导入企业信息“{0}”", o.NSRSBH));

                // True is returned only after the save, the link, the reload and the log entry all
                // completed without an exception.
                return true;
            }
            catch (Exception ex)
            {
                // Failures in loading the XML, the lookups or the saves are logged and reported
                // only as false. Database writes made before the failure, including the approved
                // date, are not rolled back.
                Log.Error(ex);

                return false;
            }
        }

        /// <summary>
        /// 导入企业信息
        /// </summary>
        /// <param name="inFilePath">文件路径</param>
        /// <returns>导入是否成功</returns>
        private bool ImpCompInfo(string inFilePath)
        {
            // Runs the same load, look-up, copy and save sequence as ImpCompInfoG3, but recognises
            // only SB_NSRJBXX_ elements. Lower-case elements such as nsrsbh, djxh or sdslx are
            // ignored. QYDM is never set here, so a new company keeps 0 and an existing one keeps
            // its stored value.
            bool blnlogin = false;
            try
            {
                blnlogin = false;

                System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
                xmldoc.Load(inFilePath);
                System.Xml.XmlNode SB_NSRJBXX_1 = XMLOperate.GetNodeSB_NSRJBXX(xmldoc);

                if (SB_NSRJBXX_1 == null)
                {
                    // Returning here happens before any database write. A wrong file leaves the
                    // company, the user link and the approved-date row untouched.
                    MessageEx.ShowWarnMsg("请选择正确的企业信息文件！\r\nXML文件路径：" + inFilePath);
                    return false;
                }
                // This variant takes the key from "SB_NSRJBXX_NSRSBH", the same element the loop
                // copies into NSRSBH, so lookup and saved key agree unless that element appears
                // more than once.
                string strNsrSbh = "------";
                // Worked example: two SB_NSRJBXX_NSRSBH elements "A1" then "B2" give the key "A1"
                // because of the break, while the field loop leaves o.NSRSBH as "B2". The values
                // are then saved under B2, and the A1 row is left as it was.
                foreach (System.Xml.XmlNode ns_1 in SB_NSRJBXX_1.ChildNodes)
                {
                    if (ns_1.Name == "SB_NSRJBXX_NSRSBH")
                    {
                        strNsrSbh = ns_1.InnerText.Trim();
                        break;
                    }
                }
                Sys_Comp o = BLLInstance.CreateSys_Comp().GetModel(strNsrSbh);
                if (o == null)
                {
                    blnlogin = false;
                    // The defaults here start NSRSBH empty. It is filled only if the file has
                    // SB_NSRJBXX_NSRSBH, so a file without that element is saved under an empty
                    // key. QYSDS_B_SL defaults to 0.17 here, and the G3_ fields are left at their
                    // type defaults.
                    o = new Sys_Comp
                    {
                        NSRSBH = string.Empty,
                        NSRMC = string.Empty,
                        NSRLB = 1,
                        ZGSWJG = string.Empty,
                        ZGSWRY_DM = string.Empty,
                        ZZ_YBYWFW = 0,
                        ZZ_SFCPYQY = 0,
                        ZZ_QXSQLD = 0,
                        XF_LB = 0,
                        CW_LB = 1,
                        CW_SB_FS = 0,
                        CW_YJNBZ = 1,
                        HYDM = string.Empty,
                        HYDMMX = string.Empty,
                        DJLX = string.Empty,
                        SFXFS = 1,
                        SFSDS = 1,
                        QYSDSYJLB = "A",
                        ZZ_YZLBL = 0,
                        QYSDSYJBZ = 1,
                        QYSDSYJ_A_YJFS = 1,
                        QYSDSYJ_B_YJFS = 1,
                        QYSDSNLB = "A",
                        QYSDSN_A_KJLX = 1,
                        QYSDSN_B_YJFS = 1,
                        QYSDS_B_SL = Convert.ToDecimal(0.17),
                        SFFJMSDS = 0,
                        SD_SFFZJG = 0,
                        SD_SFFGBFX = 0,
                        SD_SFFSDKDJYW = 1,
                        FWSK_BZ = 0,
                        SFFDQ_BZ = 0,
                        FDQQ = new Nullable<DateTime>(DateTime.Parse("1900-01-01")),
                        FDQZ = new Nullable<DateTime>(DateTime.Parse("1900-01-01")),
                        FRXM = string.Empty,
                        ZCDZ = string.Empty,
                        YYDZ = string.Empty,
                        SSYH = string.Empty,
                        KHYH = string.Empty,
                        KHZH = string.Empty,
                        YB = string.Empty,
                        SFHLWNSR = 0,
                        PB_QXBD = 0,
                        PB_TSQKQXBD = 0,
                        PB_XXLBD = 0,
                        PB_ZJSBBZ = string.Empty,
                        SFWHQY = 1,
                        SFFQ = 1,
                        SFMS = 0,
                        YHZCLX = string.Empty,
                        SFDKNCP = 0,
                        SFFZCH = 0,
                        SFJDCFP = 0,
                        LSQYLX = 0,
                        DHHM = string.Empty,
                        ZZ_XGMLX = 20,
                        SFYGZ1 = 0,
                        YYBR_SFJY_YSFW = 0,
                        ZZ_SFGZLD = 0,
                        ZZ_SFXGZSY = 0,
                        SFYGZ2 = 0,
                        SFYGZ3 = 0,
                        SFYGZ_KXXM1 = 1,
                        SFYGZ_KXXM2 = 1,
                        SFYGZ_KXXM3 = 1,
                        OD_SB_SBFS = 1,
                        OD_SB_ONLINTYPE = 0,
                        OD_SB_JMFS = 0,
                        OD_SB_KJZG = string.Empty,
                        OD_SB_DLRMC = string.Empty,
                        OD_SB_DLRDZ = string.Empty,
                        OD_SB_JBR = string.Empty,
                        OD_SB_SQR = string.Empty,
                        OD_SB_SMR = string.Empty,
                        OD_SB_DWFZR = string.Empty,
                        OD_SB_CKFZR = string.Empty,
                        OD_SB_FH = string.Empty,
                        OD_SB_ZB = string.Empty,
                        OD_SB_DLSBZJJG = string.Empty,
                        OD_SB_JBRZYZJ = string.Empty,
                        OD_SB_KHRQ = new Nullable<DateTime>(DateTime.Parse("1900-01-01")),
                        OD_SB_KHR = string.Empty,
                        OD_SB_BZ = string.Empty,
                        CINTIAL = 0,
                        SFZZSFP = 0,
                        NSRSWJG = string.Empty,
                        CIsDefault = 1,
                        QYDM = 0,
                        SFDQYHZ = 1,
                        OD_SB_SFCA = 0,
                        OD_SFTQSQSJ = 1,
                        JKBZ = 0,
                        XF_SFPTJSCQY = 0,
                        XF_YLLX = 0,
                        XY = 0,
                        OD_NSLX = string.Empty,
                        OD_SB_SDSXWBZ = 0
                    };
                }
                else
                {
                    blnlogin = true;
                } 

                // The branches below list the same SB_NSRJBXX_ elements in the same order as
                // ImpCompInfoG3 and UpdateCompInfo, so the three entry points read one element
                // set. A branch added to one of these lists is not picked up by the others.
                for (int i = 0; i < SB_NSRJBXX_1.ChildNodes.Count; i++)
                {
                    try
                    {
                        // CIsDefault is forced to 1 on each iteration, so the saved record is
                        // always marked default.
                        o.CIsDefault = 1;
                        // For a new company this is the only branch that fills NSRSBH. Without it,
                        // the user link and the log entry are also written with the empty string.
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_NSRSBH")
                        {
                            o.NSRSBH = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_NSRMC")
                        {
                            o.NSRMC = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_FRXM")
                        {
                            o.FRXM = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_ZCDZ")
                        {
                            o.ZCDZ = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SSYH")
                        {
                            o.SSYH = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_DJLX")
                        {
                            o.DJLX = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_NSLX")
                        {
                            o.OD_NSLX = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_YYDZ")
                        {
                            o.YYDZ = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_KHYH")
                        {
                            o.KHYH = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_KHZH")
                        {
                            o.KHZH = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_DHHM")
                        {
                            o.DHHM = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                            // Worked example: " Null " trims to "Null", ToUpper gives "NULL" and
                            // "无" is stored. "0" or "-" are stored as read.
                            if (string.IsNullOrEmpty(o.DHHM) || o.DHHM.ToUpper() == "NULL")
                            {
                                o.DHHM = "无";
                            }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SSHY")
                        {
                            o.HYDM = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_FZJG")
                        {
                            // Worked example: " 2 " trims to "2" and gives 2. "02", "2.0" or "Y"
                            // give 0, because only the exact texts "2" and "1" are recognised.
                            if (SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim() == "2")
                            {
                                o.SD_SFFZJG = 2;
                            }
                            else if (SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim() == "1")
                            {
                                o.SD_SFFZJG = 1;
                            }
                            else
                            {
                                o.SD_SFFZJG = 0;
                            }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_YB")
                        {
                            o.YB = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_ZGSWJG")
                        {
                            o.ZGSWJG = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_JKBZ")
                        {
                            // Worked example: "+1" and "-3" convert, "1.0" and an empty element
                            // throw FormatException, and "99999999999" throws OverflowException.
                            // In each throwing case JKBZ keeps its earlier value, and the
                            // per-element catch logs the exception.
                            o.JKBZ = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_XY")
                        {
                            o.XY = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_NSRLXDM")
                        {
                            // Worked example: with SB_NSRJBXX_NSRLXDM "2", a new company ends with
                            // CW_YJNBZ 2, while "1" or "3" give 1. For an existing company NSRLB
                            // changes, but CW_YJNBZ stays as stored.
                            o.NSRLB = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SFCPYQY")
                        {
                            o.ZZ_SFCPYQY = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_XFSLB")
                        {
                            o.XF_LB = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_QYSDSLB")
                        {
                            // This variant has no sdslx branch. The SB_NSRJBXX_QYSDSLB text is the
                            // final QYSDSYJLB, and SB_NSRJBXX_QYSDSNBLB alone decides QYSDSNLB.
                            o.QYSDSYJLB = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_CWBB")
                        {
                            // Same remapping as the G3 import: unlisted codes are kept as read,
                            // and 911 and 912 both map to 1.
                            o.CW_LB = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                            // Worked example: "914" is read as 914 and becomes 3. "0914" also
                            // converts to 914 and becomes 3. "919" matches no case and is stored
                            // as 919.
                            switch (o.CW_LB)
                            {
                                case 913: o.CW_LB = 0; break;
                                case 911: o.CW_LB = 1; break;
                                case 914: o.CW_LB = 3; break;
                                case 915: o.CW_LB = 4; break;
                                case 917: o.CW_LB = 5; break;
                                case 916: o.CW_LB = 6; break;
                                case 912: o.CW_LB = 1; break;
                                case 918: o.CW_LB = 8; break;
                                default: break;
                            }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_QYNBLX")
                        {
                            o.QYSDSN_A_KJLX = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_YBNSRHYDM")
                        {
                            // This method never writes HYDMMX. It stays empty for a new company
                            // and unchanged for an existing one, whatever HYDM becomes.
                            o.HYDM = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SFXFS")
                        {
                            o.SFXFS = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SFSDS")
                        {
                            o.SFSDS = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_FJMSDS")
                        {
                            o.SFFJMSDS = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_ZGSWRYDM")
                        {
                            o.ZGSWRY_DM = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_NSQX_DM")
                        {
                            string nsqx_dm = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                            // The comparison is on the trimmed string, so the value is never
                            // parsed and this branch cannot raise a conversion error.
                            if (nsqx_dm == "30")
                            {
                                o.QYSDSYJBZ = 2;
                            }
                            else
                            {
                                o.QYSDSYJBZ = 1;
                            }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_FWSK")
                        {
                            o.FWSK_BZ = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_FDQ")
                        {
                            o.SFFDQ_BZ = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_FDQQ")
                        {
                            try
                            {
                                // Convert.ToDateTime keeps any time of day written in the text, so
                                // FDQQ is not cut to a bare date before it is saved.
                                o.FDQQ = new DateTime?(Convert.ToDateTime(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim()));
                            }
                            catch (Exception exx)
                            {
                                Log.Error(exx);
                                // A bad date falls back to 2000-01-01 and is logged, overwriting
                                // any stored value.
                                o.FDQQ = new Nullable<DateTime>(new DateTime(2000, 1, 1));
                            }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_FDQZ")
                        {
                            try
                            {
                                // Nothing compares FDQZ with FDQQ, so an end earlier than the
                                // start is saved as read.
                                o.FDQZ = new DateTime?(Convert.ToDateTime(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim()));
                            }
                            catch (Exception exx)
                            {
                                Log.Error(exx);
                                o.FDQZ = new Nullable<DateTime>(new DateTime(2000, 1, 1));
                            }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_QXBD")
                        {
                            o.PB_QXBD = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_YLLX")
                        {
                            o.XF_YLLX = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SFMS")
                        {
                            o.SFMS = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_DKNCP")
                        {
                            o.SFDKNCP = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_ZZSFP")
                        {
                            o.SFZZSFP = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_PTJSCQY")
                        {
                            o.XF_SFPTJSCQY = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_JDCFP")
                        {
                            o.SFJDCFP = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_LSQYLX")
                        {
                            o.LSQYLX = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_YWFW")
                        {
                            o.ZZ_YBYWFW = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_QXSQLD")
                        {
                            o.ZZ_QXSQLD = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_TSQKQXBD")
                        {
                            o.PB_TSQKQXBD = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_XXLBD")
                        {
                            o.PB_XXLBD = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_QYSDSNBLB")
                        {
                            o.QYSDSNLB = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "")
                        {
                            //无国标对应 目前导入文档暂时没有对应此元素
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_QYSDS_B_SL")
                        {
                            // Worked example for a new company: "0.25" replaces the 0.17 default
                            // where the decimal separator is a dot. An empty element throws and
                            // leaves 0.17 in place.
                            o.QYSDS_B_SL = Convert.ToDecimal(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_QYSDS_A_MK")
                        {
                            // If the element appears twice, for example "100" and then "020", each
                            // occurrence sets its own field. Both QYSDSYJ_A_YJFS and
                            // QYSDSYJ_B_YJFS then change in one import.
                            switch (SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim())
                            {
                                case "100":
                                    o.QYSDSYJ_A_YJFS = 1;
                                    break;
                                case "010":
                                    o.QYSDSYJ_A_YJFS = 2;
                                    break;
                                case "001":
                                    o.QYSDSYJ_A_YJFS = 3;
                                    break;
                                case "200":
                                    o.QYSDSYJ_B_YJFS = 1;
                                    break;
                                case "020":
                                    o.QYSDSYJ_B_YJFS = 2;
                                    break;
                                case "002":
                                    o.QYSDSYJ_B_YJFS = 3;
                                    break;
                                default:
                                    Log.Error("SB_NSRJBXX_QYSDS_A_MK有误");
                                    break;
                            }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_YYBR_SFJY_YSFW")
                        {
                            o.YYBR_SFJY_YSFW = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_QZ_GZLD")
                        {
                            o.ZZ_SFGZLD = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SFYGZ1")
                        {
                            o.SFYGZ1 = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SFYGZ2")
                        {
                            o.SFYGZ2 = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SFYGZ3")
                        {
                            o.SFYGZ3 = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SFYGZ_KXXM1")
                        {
                            o.SFYGZ_KXXM1 = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SFYGZ_KXXM2")
                        {
                            o.SFYGZ_KXXM2 = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SFYGZ_KXXM3")
                        {
                            o.SFYGZ_KXXM3 = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SFFSDKDJYW")
                        {
                            o.SD_SFFSDKDJYW = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_ZZSXGMLX")
                        {
                            o.ZZ_XGMLX = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SDSXWBZ")
                        {
                            o.OD_SB_SDSXWBZ = new Nullable<int>(Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim()));
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_HZDJRQ")
                        {
                            //核准登记日期
                            string strHZDJRQ = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                            try
                            {
                                // The approved date is written immediately and is keyed by
                                // strNsrSbh from the first scan. It is not undone if the company
                                // save fails later.
                                DateTime HZDJRQ = Convert.ToDateTime(strHZDJRQ);
                                // strNsrSbh here is the first SB_NSRJBXX_NSRSBH text, or "------"
                                // when the file has none. In that case the approved date is stored
                                // under the placeholder text.
                                TS_SB_Confg o_TS_SB_Confg = new TS_SB_Confg
                                {
                                    NSRSBH = strNsrSbh,
                                    Name = EnumTS_SB_Config.TS_Comp_HZDJRQ.ToString(),
                                    Value = HZDJRQ.ToString("yyyy-MM-dd")
                                };
                                Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_SB_Config().DeleteAddTran(o_TS_SB_Confg);
                            }
                            catch (Exception ex)
                            {
                                string strMessage = string.Format("核准登记日期({0})保存失败！\r\n{1}", strHZDJRQ, ex.Message);
                                Log.Error(strMessage, ex);
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        // The approved-date and date branches have their own handlers. The
                        // exceptions that reach this catch come from the integer and decimal
                        // conversions.
                        Log.Error(ex);
                    }

                }
                // CW_YJNBZ is derived from NSRLB only when the company did not exist before.
                if (!blnlogin)
                {
                    // This is one of only two places where CW_YJNBZ is derived. UpdateCompInfo and
                    // ImpComp22 never recompute it.
                    if (o.NSRLB == 2)//个体
                    {
                        o.CW_YJNBZ = 2;
                    }
                    else
                    {
                        o.CW_YJNBZ = 1;
                    }
                }
                //是否为文化企业
                if ((o.SFYGZ_KXXM1 == 1) || (o.SFYGZ_KXXM2 == 1) || (o.SFYGZ_KXXM3 == 1))
                {
                    // Worked example: KXXM flags read as 0, 0 and 1 give SFWHQY 1, and all three 0
                    // give 0.
                    o.SFWHQY = 1;
                }
                else
                {
                    o.SFWHQY = 0;
                }
                string message = string.Empty;
                // The link is built before the save, but it uses o.NSRSBH after every element has
                // been applied. It therefore names the same row that the Update or Add below
                // writes.
                Sys_UserComp o_Sys_UserComp = new Sys_UserComp
                {
                    UName = PublicInfo.Sys_User.UName,
                    NSRSBH = o.NSRSBH,
                    UIsDefault = 1
                };
                // Insert versus update is decided by a fresh lookup on the final NSRSBH.
                if (BLLInstance.CreateSys_Comp().GetModel(o.NSRSBH) != null)
                {
                    if (!o.OD_SB_KHRQ.HasValue)
                        o.OD_SB_KHRQ = new Nullable<DateTime>(DateTime.Parse("1900-01-01"));
                    // For a file whose key was found at the start, o still carries every stored
                    // field the file left out. Update rewrites those fields with their own values.
                    BLLInstance.CreateSys_Comp().Update(o);
                }
                else
                {
                    // Add receives o as built or edited in this call. For a new company, every
                    // field the file omitted holds the initializer default above.
                    BLLInstance.CreateSys_Comp().Add(o);
                }
                // The user link is deleted and re-added, so repeated imports leave exactly one
                // link for this user and company.
                BLLInstance.CreateSys_UserComp().Delete(o_Sys_UserComp.UName, o_Sys_UserComp.NSRSBH);
                BLLInstance.CreateSys_UserComp().Add(o_Sys_UserComp);
                PublicInfo.Sys_Comp = BLLInstance.CreateSys_Comp().GetModel(o.NSRSBH);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog(string.Format("导入企业信息“{0}”", o.NSRSBH));

                return true;
            }
            catch (Exception ex)
            {
                Log.Error(ex);

                return false;
            }
        }

        /// <summary>
        /// 更新企业信息
        /// </summary>
        /// <param name="o">当前企业信息</param>
        /// <param name="inFilePath">文件路径</param>
        public void UpdateCompInfo(Sys_Comp o, string inFilePath)
        {
            // UpdateCompInfo needs a non-null company object, since o.NSRSBH is read before any
            // write. It reports every failure as an exception: from Load, from the node check,
            // from the number check, or from the save and reload at the end.
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            xmldoc.Load(inFilePath);
            System.Xml.XmlNode SB_NSRJBXX_1 = XMLOperate.GetNodeSB_NSRJBXX(xmldoc);

            if (SB_NSRJBXX_1 == null)
            {
                // Unlike the import methods, errors here are thrown to the caller instead of being
                // shown or logged and returned as false.
                throw new Exception("请选择正确的企业信息文件！\r\nXML文件路径：" + inFilePath);
            }
            // As in ImpCompInfo, the key is the first SB_NSRJBXX_NSRSBH text. Lower-case nsrsbh is
            // not considered, so a G3 file that names the company only in nsrsbh is compared as
            // "------".
            string strNsrSbh = "------";
            foreach (System.Xml.XmlNode ns_1 in SB_NSRJBXX_1.ChildNodes)
            {
                if (ns_1.Name == "SB_NSRJBXX_NSRSBH")
                {
                    strNsrSbh = ns_1.InnerText.Trim();
                    break;
                }
            }
            // The file must describe the company passed in. A file without SB_NSRJBXX_NSRSBH
            // leaves "------" as its key and is always rejected here, unless o.NSRSBH itself is
            // "------".
            if (o.NSRSBH != strNsrSbh)
            {
                // Throwing here happens before o is touched or anything is saved. The message
                // shows both numbers, so the user can see which file was chosen.
                throw new Exception(string.Format("企业信息文件税号与当前税号不符！\r\n当前税号：{0}\r\n文件税号：{1}",o.NSRSBH,strNsrSbh)); 
            }
            else
            {
                // Only the SB_NSRJBXX_ elements are applied. The lower-case G3 elements present in
                // a G3 file are ignored by this update.
                for (int i = 0; i < SB_NSRJBXX_1.ChildNodes.Count; i++)
                {
                    // Each element is isolated: a bad value is logged and skipped, and the rest of
                    // the file is still applied to o.
                    try
                    {
                        // Because the key was checked above, this rewrites NSRSBH with the same
                        // value, unless a second SB_NSRJBXX_NSRSBH element with different text
                        // follows the first.
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_NSRSBH")
                        {
                            o.NSRSBH = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_NSRMC")
                        {
                            // NSRMC is updated only from SB_NSRJBXX_NSRMC. A G3 file's nsrmc
                            // element has no effect on an update.
                            o.NSRMC = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_FRXM")
                        {
                            o.FRXM = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_ZCDZ")
                        {
                            o.ZCDZ = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SSYH")
                        {
                            o.SSYH = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_DJLX")
                        {
                            o.DJLX = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_NSLX")
                        {
                            o.OD_NSLX = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_YYDZ")
                        {
                            o.YYDZ = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_KHYH")
                        {
                            o.KHYH = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_KHZH")
                        {
                            o.KHZH = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_DHHM")
                        {
                            o.DHHM = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                            // Here too an empty number becomes "无", so an update cannot set a
                            // stored DHHM back to an empty string.
                            if (string.IsNullOrEmpty(o.DHHM) || o.DHHM.ToUpper() == "NULL")
                            {
                                o.DHHM = "无";
                            }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SSHY")
                        {
                            o.HYDM = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_FZJG")
                        {
                            // Worked example: a stored SD_SFFZJG of 2 is reset to 0 when the file
                            // has this element with text such as "Y" or an empty value.
                            if (SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim() == "2")
                            {
                                o.SD_SFFZJG = 2;
                            }
                            else if (SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim() == "1")
                            {
                                o.SD_SFFZJG = 1;
                            }
                            else
                            {
                                o.SD_SFFZJG = 0;
                            }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_YB")
                        {
                            o.YB = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_ZGSWJG")
                        {
                            o.ZGSWJG = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_JKBZ")
                        {
                            // A bad integer leaves the caller's value in o. The Update below then
                            // writes that field back unchanged while the rest of the file is
                            // applied.
                            o.JKBZ = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_XY")
                        {
                            o.XY = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_NSRLXDM")
                        {
                            o.NSRLB = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SFCPYQY")
                        {
                            o.ZZ_SFCPYQY = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_XFSLB")
                        {
                            o.XF_LB = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_QYSDSLB")
                        {
                            o.QYSDSYJLB = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_CWBB")
                        {
                            // Same code remapping as the imports. A value missing from the switch
                            // is stored unchanged.
                            o.CW_LB = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                            switch (o.CW_LB)
                            {
                                case 913: o.CW_LB = 0; break;
                                case 911: o.CW_LB = 1; break;
                                case 914: o.CW_LB = 3; break;
                                case 915: o.CW_LB = 4; break;
                                case 917: o.CW_LB = 5; break;
                                case 916: o.CW_LB = 6; break;
                                case 912: o.CW_LB = 1; break;
                                case 918: o.CW_LB = 8; break;
                                default: break;
                            }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_QYNBLX")
                        {
                            o.QYSDSN_A_KJLX = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_YBNSRHYDM")
                        {
                            o.HYDM = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SFXFS")
                        {
                            o.SFXFS = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SFSDS")
                        {
                            o.SFSDS = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_FJMSDS")
                        {
                            o.SFFJMSDS = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_ZGSWRYDM")
                        {
                            o.ZGSWRY_DM = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_NSQX_DM")
                        {
                            string nsqx_dm = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                            // An existing QYSDSYJBZ of 2 falls to 1 whenever the file carries this
                            // element with any text other than "30".
                            if (nsqx_dm == "30")
                            {
                                o.QYSDSYJBZ = 2;
                            }
                            else
                            {
                                o.QYSDSYJBZ = 1;
                            }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_FWSK")
                        {
                            o.FWSK_BZ = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_FDQ")
                        {
                            o.SFFDQ_BZ = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_FDQQ")
                        {
                            try
                            {
                                // On update, a bad start date replaces the stored one with the
                                // fixed fallback. A bad integer elsewhere keeps the stored value
                                // instead.
                                o.FDQQ = new DateTime?(Convert.ToDateTime(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim()));
                            }
                            catch (Exception exx)
                            {
                                Log.Error(exx);
                                // A bad date becomes 2000-01-01 and is logged.
                                o.FDQQ = new Nullable<DateTime>(new DateTime(2000, 1, 1));
                            }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_FDQZ")
                        {
                            try
                            {
                                o.FDQZ = new DateTime?(Convert.ToDateTime(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim()));
                            }
                            catch (Exception exx)
                            {
                                Log.Error(exx);
                                o.FDQZ = new Nullable<DateTime>(new DateTime(2000, 1, 1));
                            }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_QXBD")
                        {
                            o.PB_QXBD = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_YLLX")
                        {
                            o.XF_YLLX = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SFMS")
                        {
                            o.SFMS = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_DKNCP")
                        {
                            o.SFDKNCP = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_ZZSFP")
                        {
                            o.SFZZSFP = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_PTJSCQY")
                        {
                            o.XF_SFPTJSCQY = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_JDCFP")
                        {
                            o.SFJDCFP = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_LSQYLX")
                        {
                            o.LSQYLX = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_YWFW")
                        {
                            o.ZZ_YBYWFW = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_QXSQLD")
                        {
                            o.ZZ_QXSQLD = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_TSQKQXBD")
                        {
                            o.PB_TSQKQXBD = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_XXLBD")
                        {
                            o.PB_XXLBD = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_QYSDSNBLB")
                        {
                            o.QYSDSNLB = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "")
                        {
                            //无国标对应 目前导入文档暂时没有对应此元素
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_QYSDS_B_SL")
                        {
                            // A rate that does not parse keeps the company's current value in o. A
                            // parsed one replaces it whatever its size, as no range check follows.
                            o.QYSDS_B_SL = Convert.ToDecimal(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_QYSDS_A_MK")
                        {
                            // Only one of QYSDSYJ_A_YJFS and QYSDSYJ_B_YJFS changes per
                            // occurrence. Updating from a file with code "200" leaves the
                            // company's A setting as it was.
                            switch (SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim())
                            {
                                case "100":
                                    o.QYSDSYJ_A_YJFS = 1;
                                    break;
                                case "010":
                                    o.QYSDSYJ_A_YJFS = 2;
                                    break;
                                case "001":
                                    o.QYSDSYJ_A_YJFS = 3;
                                    break;
                                case "200":
                                    o.QYSDSYJ_B_YJFS = 1;
                                    break;
                                case "020":
                                    o.QYSDSYJ_B_YJFS = 2;
                                    break;
                                case "002":
                                    o.QYSDSYJ_B_YJFS = 3;
                                    break;
                                default:
                                    Log.Error("SB_NSRJBXX_QYSDS_A_MK有误");
                                    break;
                            }
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_YYBR_SFJY_YSFW")
                        {
                            o.YYBR_SFJY_YSFW = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_QZ_GZLD")
                        {
                            o.ZZ_SFGZLD = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SFYGZ1")
                        {
                            o.SFYGZ1 = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SFYGZ2")
                        {
                            o.SFYGZ2 = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SFYGZ3")
                        {
                            o.SFYGZ3 = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SFYGZ_KXXM1")
                        {
                            o.SFYGZ_KXXM1 = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SFYGZ_KXXM2")
                        {
                            o.SFYGZ_KXXM2 = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SFYGZ_KXXM3")
                        {
                            o.SFYGZ_KXXM3 = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SFFSDKDJYW")
                        {
                            o.SD_SFFSDKDJYW = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_ZZSXGMLX")
                        {
                            o.ZZ_XGMLX = Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim());
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_SDSXWBZ")
                        {
                            // A stored OD_SB_SDSXWBZ changes only when the file supplies a
                            // convertible integer here.
                            o.OD_SB_SDSXWBZ = new Nullable<int>(Convert.ToInt32(SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim()));
                        }
                        if (SB_NSRJBXX_1.ChildNodes[i].Name == "SB_NSRJBXX_HZDJRQ")
                        {
                            //核准登记日期
                            string strHZDJRQ = SB_NSRJBXX_1.ChildNodes[i].InnerText.Trim();
                            try
                            {
                                // The approved date is saved to TS_SB_Config immediately, keyed by
                                // the checked taxpayer number.
                                DateTime HZDJRQ = Convert.ToDateTime(strHZDJRQ);
                                TS_SB_Confg o_TS_SB_Confg = new TS_SB_Confg
                                {
                                    NSRSBH = strNsrSbh,
                                    Name = EnumTS_SB_Config.TS_Comp_HZDJRQ.ToString(),
                                    Value = HZDJRQ.ToString("yyyy-MM-dd")
                                };
                                Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_SB_Config().DeleteAddTran(o_TS_SB_Confg);
                            }
                            catch (Exception ex)
                            {
                                string strMessage = string.Format("核准登记日期({0})保存失败！\r\n{1}", strHZDJRQ, ex.Message);
                                Log.Error(strMessage, ex);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Because each element is caught separately, an update can finish with
                        // some fields from the file and others still holding the caller's values.
                        // The only sign of this is the log entries.
                        Log.Error(ex);
                    }

                }

                // No CW_YJNBZ, QYDM or SFWHQY recalculation happens on update. Changes to NSRLB or
                // to the SFYGZ_KXXM flags from the file are stored without their derived fields
                // being refreshed.
                string message = string.Empty;
                // An empty OD_SB_KHRQ is set to 1900-01-01 before saving, the same as in the
                // import update path.
                if (!o.OD_SB_KHRQ.HasValue)
                    o.OD_SB_KHRQ = new Nullable<DateTime>(DateTime.Parse("1900-01-01"));
                // The caller's object o is changed in place and saved. On return the caller's
                // reference already holds the file values, even though PublicInfo.Sys_Comp is
                // reloaded separately.
                BLLInstance.CreateSys_Comp().Update(o);
                // The user-company link is not touched here. Only the stored row and the current
                // company are refreshed.
                PublicInfo.Sys_Comp = BLLInstance.CreateSys_Comp().GetModel(o.NSRSBH);
                // The log entry is written only after Update and the reload succeed. If either
                // throws, the exception reaches the caller and no log entry is made, although o
                // already holds the file values.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog(string.Format("更新企业信息“{0}”", o.NSRSBH));
            }
        }
        /// <summary>
        /// 导入汇缴接口2.2中无用企业信息的商户，初始化财务信息。
        /// </summary>
        /// <param name="inNsrsbh">纳税人识别号</param>
        public bool ImpComp22(string inNsrsbh)
        {
            // Returns true once a row for inNsrsbh exists and has been loaded into
            // PublicInfo.Sys_Comp. Unlike the file imports, it writes no user link, no approved
            // date and no operation log.
            try
            {
                // Every company row whose NSRSBH differs from inNsrsbh is deleted before the
                // lookup. After this call the table holds at most the one taxpayer, and the
                // deletions stay even if a later step throws and false is returned.
                List<Sys_Comp> li_Sys_Comp = BLLInstance.CreateSys_Comp().GetModelList(string.Empty);
                foreach (Sys_Comp f_Sys_Comp in li_Sys_Comp)
                {
                    // The comparison is ordinal and case-sensitive, so a stored NSRSBH that
                    // differs only in case or spacing from inNsrsbh is deleted too.
                    if (f_Sys_Comp.NSRSBH != inNsrsbh)
                        BLLInstance.CreateSys_Comp().Delete(f_Sys_Comp.NSRSBH);
                }
                Sys_Comp o = BLLInstance.CreateSys_Comp().GetModel(inNsrsbh);
                // An existing record for inNsrsbh is kept exactly as stored. Only a missing record
                // gets the placeholder defaults below, which include the fixed name "公司名称".
                if (o == null)
                {
                    // The new row uses QYSDS_B_SL 0.17 and CIsDefault 1, as ImpCompInfo does. Its
                    // NSRSBH is inNsrsbh itself rather than a value read from a file, and no G3_
                    // property is set.
                    BLLInstance.CreateSys_Comp().Add(new Sys_Comp
                    {
                        NSRSBH = inNsrsbh,
                        NSRMC = "公司名称",
                        NSRLB = 1,
                        ZGSWJG = string.Empty,
                        ZGSWRY_DM = string.Empty,
                        ZZ_YBYWFW = 0,
                        ZZ_SFCPYQY = 0,
                        ZZ_QXSQLD = 0,
                        XF_LB = 0,
                        CW_LB = 1,
                        CW_SB_FS = 0,
                        CW_YJNBZ = 1,
                        HYDM = string.Empty,
                        HYDMMX = string.Empty,
                        DJLX = string.Empty,
                        SFXFS = 1,
                        SFSDS = 1,
                        QYSDSYJLB = "A",
                        ZZ_YZLBL = 0,
                        QYSDSYJBZ = 1,
                        QYSDSYJ_A_YJFS = 1,
                        QYSDSYJ_B_YJFS = 1,
                        QYSDSNLB = "A",
                        QYSDSN_A_KJLX = 1,
                        QYSDSN_B_YJFS = 1,
                        QYSDS_B_SL = Convert.ToDecimal(0.17),
                        SFFJMSDS = 0,
                        SD_SFFZJG = 0,
                        SD_SFFGBFX = 0,
                        SD_SFFSDKDJYW = 1,
                        FWSK_BZ = 0,
                        SFFDQ_BZ = 0,
                        FDQQ = new Nullable<DateTime>(DateTime.Parse("1900-01-01")),
                        FDQZ = new Nullable<DateTime>(DateTime.Parse("1900-01-01")),
                        FRXM = string.Empty,
                        ZCDZ = string.Empty,
                        YYDZ = string.Empty,
                        SSYH = string.Empty,
                        KHYH = string.Empty,
                        KHZH = string.Empty,
                        YB = string.Empty,
                        SFHLWNSR = 0,
                        PB_QXBD = 0,
                        PB_TSQKQXBD = 0,
                        PB_XXLBD = 0,
                        PB_ZJSBBZ = string.Empty,
                        SFWHQY = 1,
                        SFFQ = 1,
                        SFMS = 0,
                        YHZCLX = string.Empty,
                        SFDKNCP = 0,
                        SFFZCH = 0,
                        SFJDCFP = 0,
                        LSQYLX = 0,
                        DHHM = string.Empty,
                        ZZ_XGMLX = 20,
                        SFYGZ1 = 0,
                        YYBR_SFJY_YSFW = 0,
                        ZZ_SFGZLD = 0,
                        ZZ_SFXGZSY = 0,
                        SFYGZ2 = 0,
                        SFYGZ3 = 0,
                        SFYGZ_KXXM1 = 1,
                        SFYGZ_KXXM2 = 1,
                        SFYGZ_KXXM3 = 1,
                        OD_SB_SBFS = 1,
                        OD_SB_ONLINTYPE = 0,
                        OD_SB_JMFS = 0,
                        OD_SB_KJZG = string.Empty,
                        OD_SB_DLRMC = string.Empty,
                        OD_SB_DLRDZ = string.Empty,
                        OD_SB_JBR = string.Empty,
                        OD_SB_SQR = string.Empty,
                        OD_SB_SMR = string.Empty,
                        OD_SB_DWFZR = string.Empty,
                        OD_SB_CKFZR = string.Empty,
                        OD_SB_FH = string.Empty,
                        OD_SB_ZB = string.Empty,
                        OD_SB_DLSBZJJG = string.Empty,
                        OD_SB_JBRZYZJ = string.Empty,
                        OD_SB_KHRQ = new Nullable<DateTime>(DateTime.Parse("1900-01-01")),
                        OD_SB_KHR = string.Empty,
                        OD_SB_BZ = string.Empty,
                        CINTIAL = 0,
                        SFZZSFP = 0,
                        NSRSWJG = string.Empty,
                        CIsDefault = 1,
                        QYDM = 0,
                        SFDQYHZ = 1,
                        OD_SB_SFCA = 0,
                        OD_SFTQSQSJ = 1,
                        JKBZ = 0,
                        XF_SFPTJSCQY = 0,
                        XF_YLLX = 0,
                        XY = 0,
                        OD_NSLX = string.Empty,
                        OD_SB_SDSXWBZ = 0
                    });
                }
                // PublicInfo.Sys_Comp is reloaded from the database in both branches, so it always
                // reflects the stored row rather than the object built above.
                PublicInfo.Sys_Comp = BLLInstance.CreateSys_Comp().GetModel(inNsrsbh);

                return true;
            }
            catch (Exception)
            {
                // Any failure, including one partway through the deletions, is swallowed without
                // logging and reported only as false.
                return false;
            }
        }
 
    }

}
