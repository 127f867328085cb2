/*
 * Exports one prepared tax declaration as files in a folder the user picks, for filing on a
 * storage medium instead of online. JieZhiShenBao rejects two declaration kinds, has
 * frmOD_SB_Declare.PackData write the packaged XML files, loads the first of them into one
 * XmlDocument, asks for a target folder and then enters at most one branch, the one whose name
 * equals the kind string. Most branches build a subfolder named from OD_SB_Date periods and
 * PublicInfo.Sys_Comp settings. They then either cut a node out of the loaded document, rename its
 * root by plain text replacement and write it, or copy packaged files whose path contains a known
 * report name. The shared XmlDocument is overwritten by each rewrite before SaveFile serializes
 * it, and after the branch the declaration is recorded through WriteSBGL and ConstructFxQingce.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 进度介质申报
    /// </summary>
    public class SB_RunSbJiezhi
    {
        #region 进度介质申报
        /// <summary>
        /// 进度介质申报
        /// </summary>
        /// <param name="inSQ">申请ID</param>
        /// <param name="inSZ">税种</param>
        /// <param name="inMSY">月或季</param>
        /// <returns></returns>
        public bool JieZhiShenBao(string inSQ, string inSZ, EnumMonthSeasonYear inMSY)
        {
            // The outer try turns any later failure into a warning and a false result, whether it
            // comes from folder creation, node lookup, parsing or file writing; files written
            // before the failure stay on disk and WriteSBGL is not reached.
            try
            {
                // These two kinds return false before PackData runs, so nothing is packaged, no
                // dialog is shown and nothing is written for them.
                if (inSZ == "所得税")
                {
                    MessageEx.ShowWarnMsg(string.Format("{0}不能介质申报！", inSZ));
                    return false;
                }
                if (inSZ == "重点税源")
                {
                    MessageEx.ShowWarnMsg(string.Format("{0}不能介质申报！", inSZ));
                    return false;
                }


                List<string> lstPath = new List<string>();

                XmlDocument xmlDoc = new XmlDocument();
                // Packaging and loading failures get their own error message; an empty list from
                // PackData makes lstPath[0] throw, so that case also ends here with false.
                try
                {
                    frmOD_SB_Declare tmpForm = new frmOD_SB_Declare();

                    // PackData gets the kind and the application ID and returns paths of the files
                    // it produced; only the first path is parsed into xmlDoc, while the branches
                    // below test the whole list by substring.
                    lstPath = tmpForm.PackData(inSZ, inSQ);
                    xmlDoc.Load(lstPath[0]);
                }
                catch (Exception e)
                {
                    MessageEx.ShowErrorMsg("解析发生错误！\r\n" + e.Message);
                    return false;
                }

                // Cancelling the dialog returns false, but the files PackData already produced are
                // left where it wrote them.
                FolderBrowserDialog folderDialog = new FolderBrowserDialog();
                if (folderDialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                string inPath = folderDialog.SelectedPath;

                #region 增值税
                // For VAT the folder depends only on NSRLB and the file name is OD_ZZ_ReportName
                // in both cases; with a chosen folder D:\out and NSRLB 2 the file goes into
                // D:\out\增值税小规模 under that name.
                if (inSZ == "增值税")
                {
                    //将节点：zzsybsbSbbdxxVO或zzssyyxgmnsrySbSbbdxxVO 取出适用于介质申报
                    //zzsybsbSbbdxxVO：增值税一般纳税人申报
                    //zzssyyxgmnsrySbSbbdxxVO：增值税小规模纳税人申报

                    //Zzsywbw根结点名

                    //Zzssyyxgmnsrywbw根结点名

                    string sUpdir = string.Empty;
                    string newDir = string.Empty;
                    string newXMLPath = string.Empty;

                    // NSRLB equal to 1 selects the general-taxpayer folder; any other value, not
                    // just 2, selects the small-scale one, and the same test decides which node is
                    // extracted further down.
                    if (PublicInfo.Sys_Comp.NSRLB == 1)
                    {
                        sUpdir = inPath + @"\增值税一般纳税人";
                    }
                    else
                    {
                        sUpdir = inPath + @"\增值税小规模";
                    }

                    // Directory.CreateDirectory also creates missing parent folders and does
                    // nothing when the folder already exists, so these Exists checks, here and in
                    // every later branch, only skip a call.
                    if (!Directory.Exists(sUpdir))
                    {
                        Directory.CreateDirectory(sUpdir);
                    }

                    newDir = sUpdir;

                    if (!Directory.Exists(newDir))
                    {
                        Directory.CreateDirectory(newDir);
                    }

                    newXMLPath = System.IO.Path.Combine(newDir, Report_CRC_Control_Name.OD_ZZ_ReportName);


                    if (PublicInfo.Sys_Comp.NSRLB == 1) //增值税一般纳税人
                    {
                        // The node is looked up in the document loaded from lstPath[0], which is
                        // still unmodified here because no other branch has run before this one.
                        XmlNode nodeTemp = XmlOpr.GetNodeByPath(xmlDoc, "taxML/zzsybsbSbbdxxVO");

                        StringBuilder tempSB = new StringBuilder();
                        // Only the children of the VO node are kept, through InnerXml, wrapped in
                        // a new Zzsywbw root with a zzsSbb element, so the VO element itself and
                        // its attributes never reach the output.
                        tempSB.AppendLine(@"<?xml version=""1.0"" encoding=""UTF-8""?>");
                        tempSB.AppendLine(@"<Zzsywbw xmlns=""http://www.chinatax.gov.cn/dataspec/"">");
                        tempSB.AppendLine(@"<zzsSbb>");
                        // Serialized on their own, the top-level children each carry a copy of the
                        // default-namespace declaration they inherit; stripping it leaves the new
                        // root as the only declaration, and the children still resolve to the same
                        // namespace through it.
                        tempSB.AppendLine(nodeTemp.InnerXml.Replace(" xmlns=\"http://www.chinatax.gov.cn/dataspec/\"",string.Empty));
                        tempSB.AppendLine(@"</zzsSbb>");
                        tempSB.Append(@"</Zzsywbw>");

                        // A plain substring replace: every remaining occurrence of the VO name in
                        // the copied text is renamed, whether it appears in a tag or in element
                        // text.
                        tempSB.Replace("zzsybsbSbbdxxVO", "Zzsywbw");
                        // The placeholder match is exact text, so it needs the three attributes in
                        // this order, single spaces and the literal value String; otherwise the
                        // start tag is left as it is.
                        tempSB.Replace(@"<Zzsywbw xmlbh=""String"" bbh=""String"" xmlmc=""String"" xmlns=""http://www.chinatax.gov.cn/dataspec/"">", "<Zzsywbw xmlns=\"http://www.chinatax.gov.cn/dataspec/\">");
                        var tempContent = tempSB.ToString();
                        // Assigning InnerXml reparses the built text, so malformed output throws
                        // here before any file is written, and SaveFile then writes this reparsed
                        // document rather than the raw string.
                        xmlDoc.InnerXml = tempSB.ToString();

                        SaveFile(newXMLPath, xmlDoc);
                    }
                    else
                    {
                        // For small-scale taxpayers a different node is taken, and unlike the
                        // general branch the element itself is kept.
                        XmlNode nodeTemp = XmlOpr.GetNodeByPath(xmlDoc, "taxML/zzssyyxgmnsrySbSbbdxxVO");

                        StringBuilder tempSB = new StringBuilder();
                        tempSB.AppendLine(@"<?xml version=""1.0"" encoding=""UTF-8""?>");
                        // Because OuterXml includes the VO element, the rename below reaches both
                        // its start and end tags: a zzssyyxgmnsrySbSbbdxxVO start tag with the
                        // three String attributes and the default namespace ends as a
                        // Zzssyyxgmnsrywbw tag that keeps only the namespace.
                        tempSB.AppendLine(nodeTemp.OuterXml);
                        tempSB.Replace("zzssyyxgmnsrySbSbbdxxVO", "Zzssyyxgmnsrywbw");
                        tempSB.Replace(@"<Zzssyyxgmnsrywbw xmlbh=""String"" bbh=""String"" xmlmc=""String"" xmlns=""http://www.chinatax.gov.cn/dataspec/"">", "<Zzssyyxgmnsrywbw xmlns=\"http://www.chinatax.gov.cn/dataspec/\">");
                        var tempContent = tempSB.ToString();


                        xmlDoc.InnerXml = tempSB.ToString();

                        SaveFile(newXMLPath, xmlDoc);
                    }
                }
                #endregion

                #region 增值税预缴税款
                if (inSZ == "增值税预缴税款")
                {
                    // Prepaid VAT shares the OD_ZZ_ReportName file name with the VAT branch, but
                    // lands in its own folder tree, one level deeper for the period.
                    string sUpdir = string.Empty;
                    string newDir = string.Empty;
                    string newXMLPath = string.Empty;

                    sUpdir = inPath + @"\增值税预缴税款";
                    //预缴税款由按月变成按季，之所以，没预缴税款文件夹下面放一个文件夹按月或按季，
                    //是为了便于操作。
                    if (PublicInfo.Sys_Comp.NSRLB == 2 && PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                    {
                        newDir = sUpdir + "\\" + OD_SB_Date.SeasonString;
                    }
                    else
                    {
                        newDir = sUpdir + "\\" + OD_SB_Date.MonthString;
                    }

                    if (!Directory.Exists(sUpdir))
                    {
                        Directory.CreateDirectory(sUpdir);
                    }

                    if (!Directory.Exists(newDir))
                    {
                        Directory.CreateDirectory(newDir);
                    }

                    newXMLPath = System.IO.Path.Combine(newDir, Report_CRC_Control_Name.OD_ZZ_ReportName);

                    // This node is written as is, with its original name, attributes and
                    // namespace, behind a freshly added XML declaration.
                    XmlNode nodeTemp = XmlOpr.GetNodeByPath(xmlDoc, "taxML/zzsyjnssbSaveVO");

                    StringBuilder tempSB = new StringBuilder();
                    tempSB.AppendLine(@"<?xml version=""1.0"" encoding=""UTF-8""?>");
                    tempSB.AppendLine(nodeTemp.OuterXml);


                    var tempContent = tempSB.ToString();
                    xmlDoc.InnerXml = tempSB.ToString();

                    SaveFile(newXMLPath, xmlDoc);
                }
                #endregion

                #region 所得税

                string updir = string.Empty;
                string newdir = string.Empty;
                string destFileName = string.Empty;
                //for 节点添加命名空间
                if (inSZ == "所得税")
                {
                    // Inside this branch the folder comes from inMSY and the company class
                    // settings: QYSDSNLB is tested for yearly filings, QYSDSYJLB for quarterly
                    // ones and for every other period value.
                    if (inMSY == EnumMonthSeasonYear.年)
                    {
                        if (PublicInfo.Sys_Comp.QYSDSNLB == "A")
                        {
                            //2014A类
                            updir = inPath + @"\企业所得税年度纳税申报表2014版";
                            newdir = updir + @"\" + OD_SB_Date.YearDate.Year.ToString() + "年";
                        }
                        else
                        {
                            //2015B类
                            updir = inPath + @"\企业所得税年度纳税申报表2015版（B类）";
                            newdir = updir + @"\" + OD_SB_Date.YearDate.Year.ToString() + "年核定申报";
                        }
                    }
                    else if (inMSY == EnumMonthSeasonYear.季)
                    {
                        if (PublicInfo.Sys_Comp.QYSDSYJLB == "A")
                        {
                            //2015A类
                            updir = inPath + @"\企业所得税月、季度纳税申报表2015版（A类）";
                            // Quarterly and monthly layouts nest a period folder and then a folder
                            // named NSRSBH followed by nzsds; with year Y and quarter Q the period
                            // folder is Y年Q季度.
                            newdir = updir + @"\" + OD_SB_Date.SeasonYearInt + "年" + OD_SB_Date.SeasonSeasonInt + "季度\\" + PublicInfo.Sys_Comp.NSRSBH + @"nzsds";
                        }
                        else
                        {
                            //2015B类
                            updir = inPath + @"\企业所得税月、季度纳税申报表2015版（B类）";
                            newdir = updir + @"\" + OD_SB_Date.SeasonYearInt + "年" + OD_SB_Date.SeasonSeasonInt + "季度\\" + PublicInfo.Sys_Comp.NSRSBH + @"nzsds";
                        }
                    }
                    else
                    {
                        // Every period value other than year and quarter falls here and uses the
                        // month numbers MonthYearInt and MonthMonthInt, giving a folder named
                        // Y年M月.
                        if (PublicInfo.Sys_Comp.QYSDSYJLB == "A")
                        {
                            updir = inPath + @"\所得税纳税申报表（适用于扣缴申报企业）";
                            newdir = updir + @"\" + OD_SB_Date.MonthYearInt + "年" + OD_SB_Date.MonthMonthInt + "月\\" + PublicInfo.Sys_Comp.NSRSBH + @"nzsds";
                        }
                        else
                        {
                            //2015B类        
                            updir = inPath + @"\企业所得税月、季度纳税申报表2015版（B类）";
                            newdir = updir + @"\" + OD_SB_Date.MonthYearInt + "年" + OD_SB_Date.MonthMonthInt + "月\\" + PublicInfo.Sys_Comp.NSRSBH + @"nzsds";
                        }
                    }

                    // updir is created before newdir, which lies inside it; both paths were built
                    // above for the chosen period.
                    if (!Directory.Exists(updir))
                    {
                        Directory.CreateDirectory(updir);
                    }

                    if (!Directory.Exists(newdir))
                    {
                        Directory.CreateDirectory(newdir);
                    }

                    #region 解析每个文件
                    // Each packaged path is checked against every report name by substring, so a
                    // path containing several names is handled by each matching block in turn, and
                    // later blocks may overwrite files written by earlier ones.
                    for (int i = 0; i < lstPath.Count; i++)
                    {
                        #region 2015年分月
                        if (lstPath[i].Contains(Report_CRC_Control_Name.OD_SD_YD_A))
                        {
                            #region OD_SD_YD_A
                            // The A-class monthly and quarterly blocks read the same node and
                            // produce the same Qysdsczzsyjdsbywbw document; only the output file
                            // name differs.
                            XmlNode nodeTemp = XmlOpr.GetNodeByPath(xmlDoc, "taxML/qysdsczzsyjdSbbdxxVO");

                            StringBuilder tempSB = new StringBuilder();
                            tempSB.AppendLine(@"<?xml version=""1.0"" encoding=""UTF-8""?>");
                            tempSB.AppendLine(nodeTemp.OuterXml);
                            tempSB.Replace("qysdsczzsyjdSbbdxxVO", "Qysdsczzsyjdsbywbw");
                            tempSB.Replace(@"<Qysdsczzsyjdsbywbw xmlbh=""String"" bbh=""String"" xmlmc=""String"" xmlns=""http://www.chinatax.gov.cn/dataspec/"">", "<Qysdsczzsyjdsbywbw xmlns=\"http://www.chinatax.gov.cn/dataspec/\">");
                            var tempContent = tempSB.ToString();
                            xmlDoc.InnerXml = tempSB.ToString();
                            // The result is saved under OD_SD_YD_A_JZ, not under the constant the
                            // path was matched against.
                            destFileName = System.IO.Path.Combine(newdir, Report_CRC_Control_Name.OD_SD_YD_A_JZ);

                            SaveFile(destFileName, xmlDoc);
                            #endregion
                        }
                        if (lstPath[i].Contains(Report_CRC_Control_Name.OD_SD_YD_B))
                        {
                            #region OD_SD_YD_B
                            XmlNode nodeTemp = XmlOpr.GetNodeByPath(xmlDoc, "taxML/qysdshdzsSbbdxxVO");
                            StringBuilder tempSB = new StringBuilder();
                            tempSB.AppendLine(@"<?xml version=""1.0"" encoding=""UTF-8""?>");
                            tempSB.AppendLine(nodeTemp.OuterXml);
                            tempSB.Replace("qysdshdzsSbbdxxVO", "QysdshdzssbywbwNew");
                            tempSB.Replace(@"<QysdshdzssbywbwNew xmlbh=""String"" bbh=""String"" xmlmc=""String"" xmlns=""http://www.chinatax.gov.cn/dataspec/"">", "<QysdshdzssbywbwNew xmlns=\"http://www.chinatax.gov.cn/dataspec/\">");
                            // Turning every raw less-than sign into one followed by ns2: assumes
                            // each marks a tag, which holds for element text because it is escaped
                            // in serialized content; for a child a the open tag gets the ns2:
                            // prefix, while its closing tag comes out with the prefix in front of
                            // the slash.
                            tempSB.Replace("<", "<ns2:");//节点加命名空间                             
                            // Text that already carried ns2: prefixes is doubled by the previous
                            // line; each pass strips one level, so three passes reduce up to four
                            // stacked prefixes to one.
                            tempSB.Replace("<ns2:ns2:", "<ns2:").Replace("<ns2:ns2:", "<ns2:").Replace("<ns2:ns2:", "<ns2:");
                            // Moves the slash of every closing tag back in front of the prefix,
                            // giving a normal prefixed end tag.
                            tempSB.Replace("<ns2:/", "</ns2:");//去掉结束节点前面的斜杠
                            // The XML declaration was caught by the blanket prefixing and is
                            // restored here.
                            tempSB.Replace("<ns2:?xml", "<?xml");//开头xml作为命名空间inser别缀掉
                            // The root element keeps no prefix, so both its start and end tags are
                            // stripped back.
                            tempSB.Replace("<ns2:QysdshdzssbywbwNew", "<QysdshdzssbywbwNew");
                            tempSB.Replace("</ns2:QysdshdzssbywbwNew", "</QysdshdzssbywbwNew");
                            // With the default declaration turned into an ns2 declaration, the
                            // prefixed children fall in the dataspec namespace and the unprefixed
                            // root in no namespace; the match depends on the exact start tag
                            // produced by the earlier replace.
                            tempSB.Replace("<QysdshdzssbywbwNew xmlns=\"http://www.chinatax.gov.cn/dataspec/\">", "<QysdshdzssbywbwNew xmlns:ns2=\"http://www.chinatax.gov.cn/dataspec/\">");//给根节点 加命名空间                     
                            var tempContent = tempSB.ToString();
                            xmlDoc.InnerXml = tempSB.ToString();
                            destFileName = System.IO.Path.Combine(newdir, Report_CRC_Control_Name.OD_SD_YD_B);

                            SaveFile(destFileName, xmlDoc);
                            #endregion
                        }

                        #endregion

                        #region 2015年分季
                        // Quarterly blocks repeat the monthly ones on the same nodes; only the
                        // constant matched and the file name written differ.
                        if (lstPath[i].Contains(Report_CRC_Control_Name.OD_SD_JD_A))
                        {
                            #region OD_SD_JD_A
                            XmlNode nodeTemp = XmlOpr.GetNodeByPath(xmlDoc, "taxML/qysdsczzsyjdSbbdxxVO");
                            StringBuilder tempSB = new StringBuilder();
                            tempSB.AppendLine(@"<?xml version=""1.0"" encoding=""UTF-8""?>");
                            tempSB.AppendLine(nodeTemp.OuterXml);
                            tempSB.Replace("qysdsczzsyjdSbbdxxVO", "Qysdsczzsyjdsbywbw");
                            tempSB.Replace(@"<Qysdsczzsyjdsbywbw xmlbh=""String"" bbh=""String"" xmlmc=""String"" xmlns=""http://www.chinatax.gov.cn/dataspec/"">", "<Qysdsczzsyjdsbywbw xmlns=\"http://www.chinatax.gov.cn/dataspec/\">");
                            var tempContent = tempSB.ToString();
                            xmlDoc.InnerXml = tempSB.ToString();
                            destFileName = System.IO.Path.Combine(newdir, Report_CRC_Control_Name.OD_SD_JD_A_JZ);

                            SaveFile(destFileName, xmlDoc);
                            #endregion
                        }
                        if (lstPath[i].Contains(Report_CRC_Control_Name.OD_SD_JD_B))
                        {
                            #region OD_SD_JD_B
                            XmlNode nodeTemp = XmlOpr.GetNodeByPath(xmlDoc, "taxML/qysdshdzsSbbdxxVO");
                            StringBuilder tempSB = new StringBuilder();
                            tempSB.AppendLine(@"<?xml version=""1.0"" encoding=""UTF-8""?>");
                            tempSB.AppendLine(nodeTemp.OuterXml);
                            tempSB.Replace("qysdshdzsSbbdxxVO", "QysdshdzssbywbwNew");
                            tempSB.Replace(@"<QysdshdzssbywbwNew xmlbh=""String"" bbh=""String"" xmlmc=""String"" xmlns=""http://www.chinatax.gov.cn/dataspec/"">", "<QysdshdzssbywbwNew xmlns=\"http://www.chinatax.gov.cn/dataspec/\">");
                            tempSB.Replace("<", "<ns2:");//节点加命名空间                         
                            tempSB.Replace("<ns2:ns2:", "<ns2:").Replace("<ns2:ns2:", "<ns2:").Replace("<ns2:ns2:", "<ns2:");
                            tempSB.Replace("<ns2:/", "</ns2:");//去掉结束节点前面的斜杠
                            tempSB.Replace("<ns2:?xml", "<?xml");//开头xml作为命名空间inser别缀掉
                            tempSB.Replace("<ns2:QysdshdzssbywbwNew", "<QysdshdzssbywbwNew");
                            tempSB.Replace("</ns2:QysdshdzssbywbwNew", "</QysdshdzssbywbwNew");
                            tempSB.Replace("<QysdshdzssbywbwNew xmlns=\"http://www.chinatax.gov.cn/dataspec/\">", "<QysdshdzssbywbwNew xmlns:ns2=\"http://www.chinatax.gov.cn/dataspec/\">");//给根节点 加命名空间
                            var tempContent = tempSB.ToString();
                            xmlDoc.InnerXml = tempSB.ToString();
                            destFileName = System.IO.Path.Combine(newdir, Report_CRC_Control_Name.OD_SD_JD_B);

                            SaveFile(destFileName, xmlDoc);
                            #endregion
                        }
                        #endregion

                        #region 2015年年
                        if (lstPath[i].Contains(Report_CRC_Control_Name.OD_SD_ND_A_JZ))
                        {
                            #region OD_SD_ND_A_JZ
                            // The node is wrapped whole in a new QysdsCzzsNdnssbVO root, and the
                            // three placeholder attributes are cut from every tag that has them in
                            // this exact order, leaving extra spaces that the parser ignores.
                            XmlNode nodeTemp = XmlOpr.GetNodeByPath(xmlDoc, "taxML/zhrmghgjmqycczzndnssbYwbw");

                            StringBuilder tempSB = new StringBuilder();
                            tempSB.AppendLine(@"<?xml version=""1.0"" encoding=""UTF-8""?>");
                            tempSB.AppendLine(@"<QysdsCzzsNdnssbVO xmlns:ns2=""+http://www.chinatax.gov.cn/dataspec/"">");
                            tempSB.AppendLine(nodeTemp.OuterXml);
                            tempSB.AppendLine(@"</QysdsCzzsNdnssbVO>");
                            tempSB.Replace(@"xmlbh=""String"" bbh=""String"" xmlmc=""String""", "");
                            xmlDoc.InnerXml = tempSB.ToString();
                            destFileName = System.IO.Path.Combine(newdir, Report_CRC_Control_Name.OD_SD_ND_A_JZ);
                            SaveFile(destFileName, xmlDoc);
                            #endregion
                        }
                        if (lstPath[i].Contains(Report_CRC_Control_Name.OD_SD_ND_B))
                        {
                            // The remaining income-tax reports are copied unchanged with overwrite
                            // enabled; the B-class annual file is renamed to OD_SD_ND_B_JZ, while
                            // the others take the matched constant as their file name.
                            File.Copy(lstPath[i], (newdir + "\\" + Report_CRC_Control_Name.OD_SD_ND_B_JZ), true);
                        }
                        if (lstPath[i].Contains(Report_CRC_Control_Name.OD_SD_YD_A_FZJG))
                        {
                            File.Copy(lstPath[i], (newdir + "\\" + Report_CRC_Control_Name.OD_SD_YD_A_FZJG), true);
                        }

                        if (lstPath[i].Contains(Report_CRC_Control_Name.OD_SD_JD_A_FZJG))
                        {
                            File.Copy(lstPath[i], (newdir + "\\" + Report_CRC_Control_Name.OD_SD_JD_A_FZJG), true);
                        }

                        //年度的会计报表
                        if (lstPath[i].Contains(Report_CRC_Control_Name.OD_SD_YD_A_KJBG))
                        {
                            File.Copy(lstPath[i], (newdir + "\\" + Report_CRC_Control_Name.OD_SD_YD_A_KJBG), true);
                        }

                        //季度的会计报表
                        if (lstPath[i].Contains(Report_CRC_Control_Name.OD_SD_JD_A_KJBG))
                        {
                            File.Copy(lstPath[i], (newdir + "\\" + Report_CRC_Control_Name.OD_SD_JD_A_KJBG), true);
                        }
                        #endregion

                    }
                    #endregion
                }
                #endregion

                #region 分支机构年报
                if (inSZ == "分支机构年报")
                {
                    #region get path
                    // Branch-office annual reports go into a year folder named from YearDate.
                    updir = inPath + @"\分支机构年报";
                    newdir = updir + @"\" + OD_SB_Date.YearDate.Year.ToString() + "年";

                    #endregion

                    //检查文件是否存在，并创建文件夹
                    if (!Directory.Exists(updir))
                    {
                        Directory.CreateDirectory(updir);
                    }
                    if (!Directory.Exists(newdir))
                    {
                        Directory.CreateDirectory(newdir);
                    }

                    #region 解析每个文件
                    for (int i = 0; i < lstPath.Count; i++)
                    {
                        // Only packaged paths containing this literal are copied, and each keeps
                        // its own file name.
                        if (lstPath[i].Contains("TAXML_QYSDSFZJG2014ND"))
                        {
                            #region 分支机构年报
                            File.Copy(lstPath[i], newdir + @"\" + Path.GetFileName(lstPath[i]), true);
                            #endregion
                        }
                    }
                    #endregion
                }
                #endregion
                #region 消费税
                if (inSZ == "消费税")
                {
                    #region get path
                    updir = inPath + @"\消费税申报表2015版";
                    // Consumption tax is filed by month, so every output of this branch lands in
                    // the MonthString folder.
                    newdir = updir + @"\" + OD_SB_Date.MonthString;
                    #endregion

                    //检查文件是否存在，并创建文件夹
                    if (!Directory.Exists(updir))
                    {
                        Directory.CreateDirectory(updir);
                    }
                    if (!Directory.Exists(newdir))
                    {
                        Directory.CreateDirectory(newdir);
                    }

                    #region 解析每个文件
                    for (int i = 0; i < lstPath.Count; i++)
                    {
                        // There are nine blocks; each reads the same xfssbSbbdxxVO node and
                        // differs only in output file name and, for the two refined-oil blocks, in
                        // the namespace-prefix step.
                        if (lstPath[i].Contains(Report_CRC_Control_Name.OD_XF_CPY))
                        {
                            #region 消费税-成品油
                            XmlNode nodeTemp = XmlOpr.GetNodeByPath(xmlDoc, "taxML/xfssbSbbdxxVO");
                            StringBuilder tempSB = new StringBuilder();
                            // No XML declaration is added here, and the text is written by
                            // StreamWriter, which defaults to UTF-8 without a byte order mark;
                            // SaveFile is not used, so the file holds the replaced text itself,
                            // not a reserialized document.
                            tempSB.AppendLine(nodeTemp.OuterXml);
                            tempSB.Replace("xfssbSbbdxxVO", "Xfssbywbw");
                            tempSB.Replace(@"<Xfssbywbw xmlbh=""String"" bbh=""String"" xmlmc=""String"" xmlns=""http://www.chinatax.gov.cn/dataspec/"">", "<Xfssbywbw xmlns=\"http://www.chinatax.gov.cn/dataspec/\">");
                            // Only the two refined-oil blocks turn the root's default namespace
                            // into an ns2 declaration; child elements with no prefix and no
                            // declaration of their own are then in no namespace.
                            tempSB.Replace("Xfssbywbw xmlns=", "Xfssbywbw xmlns:ns2=");
                            var tempContent = tempSB.ToString();
                            // The reparse only checks that the text is well formed, since the file
                            // below is written from the string; if it throws, the loop stops
                            // before this file exists.
                            xmlDoc.InnerXml = tempSB.ToString();
                            destFileName = System.IO.Path.Combine(newdir, Report_CRC_Control_Name.OD_XF_CPY);
                            // Opening with append set to false replaces any earlier file of the
                            // same name.
                            StreamWriter sw1 = new StreamWriter(destFileName, false);
                            string tempcontent = tempSB.ToString();
                            sw1.Write(tempcontent);
                            sw1.Close();
                            #endregion
                        }
                        if (lstPath[i].Contains(Report_CRC_Control_Name.OD_XF_CPY_DSDJ))
                        {
                            #region 消费税-成品油-本地代征
                            XmlNode nodeTemp = XmlOpr.GetNodeByPath(xmlDoc, "taxML/xfssbSbbdxxVO");
                            StringBuilder tempSB = new StringBuilder();
                            tempSB.AppendLine(nodeTemp.OuterXml);
                            tempSB.Replace("xfssbSbbdxxVO", "Xfssbywbw");
                            tempSB.Replace(@"<Xfssbywbw xmlbh=""String"" bbh=""String"" xmlmc=""String"" xmlns=""http://www.chinatax.gov.cn/dataspec/"">", "<Xfssbywbw xmlns=\"http://www.chinatax.gov.cn/dataspec/\">");
                            tempSB.Replace("Xfssbywbw xmlns=", "Xfssbywbw xmlns:ns2=");
                            var tempContent = tempSB.ToString();
                            xmlDoc.InnerXml = tempSB.ToString();
                            destFileName = System.IO.Path.Combine(newdir, Report_CRC_Control_Name.OD_XF_CPY_DSDJ);
                            StreamWriter sw1 = new StreamWriter(destFileName, false);
                            string tempcontent = tempSB.ToString();
                            sw1.Write(tempcontent);
                            sw1.Close();
                            #endregion
                        }
                        if (lstPath[i].Contains(Report_CRC_Control_Name.OD_XF_XQC))
                        {
                            #region 消费税-小汽车
                            XmlNode nodeTemp = XmlOpr.GetNodeByPath(xmlDoc, "taxML/xfssbSbbdxxVO");
                            StringBuilder tempSB = new StringBuilder();
                            tempSB.AppendLine(nodeTemp.OuterXml);
                            tempSB.Replace("xfssbSbbdxxVO", "Xfssbywbw");
                            tempSB.Replace(@"<Xfssbywbw xmlbh=""String"" bbh=""String"" xmlmc=""String"" xmlns=""http://www.chinatax.gov.cn/dataspec/"">", "<Xfssbywbw xmlns=\"http://www.chinatax.gov.cn/dataspec/\">");
                            var tempContent = tempSB.ToString();
                            xmlDoc.InnerXml = tempSB.ToString();
                            destFileName = System.IO.Path.Combine(newdir, Report_CRC_Control_Name.OD_XF_XQC);
                            StreamWriter sw1 = new StreamWriter(destFileName, false);
                            string tempcontent = tempSB.ToString();
                            sw1.Write(tempcontent);
                            sw1.Close();
                            #endregion
                        }
                        if (lstPath[i].Contains(Report_CRC_Control_Name.OD_XF_YL))
                        {
                            #region 消费税-烟丝
                            XmlNode nodeTemp = XmlOpr.GetNodeByPath(xmlDoc, "taxML/xfssbSbbdxxVO");
                            StringBuilder tempSB = new StringBuilder();
                            tempSB.AppendLine(nodeTemp.OuterXml);
                            tempSB.Replace("xfssbSbbdxxVO", "Xfssbywbw");
                            tempSB.Replace(@"<Xfssbywbw xmlbh=""String"" bbh=""String"" xmlmc=""String"" xmlns=""http://www.chinatax.gov.cn/dataspec/"">", "<Xfssbywbw xmlns=\"http://www.chinatax.gov.cn/dataspec/\">");
                            var tempContent = tempSB.ToString();
                            xmlDoc.InnerXml = tempSB.ToString();
                            destFileName = System.IO.Path.Combine(newdir, Report_CRC_Control_Name.OD_XF_YL);
                            StreamWriter sw1 = new StreamWriter(destFileName, false);
                            string tempcontent = tempSB.ToString();
                            sw1.Write(tempcontent);
                            sw1.Close();
                            #endregion
                        }
                        if (lstPath[i].Contains(Report_CRC_Control_Name.OD_XF_JL))
                        {
                            #region 消费税-酒类
                            XmlNode nodeTemp = XmlOpr.GetNodeByPath(xmlDoc, "taxML/xfssbSbbdxxVO");
                            StringBuilder tempSB = new StringBuilder();
                            tempSB.AppendLine(nodeTemp.OuterXml);
                            tempSB.Replace("xfssbSbbdxxVO", "Xfssbywbw");
                            tempSB.Replace(@"<Xfssbywbw xmlbh=""String"" bbh=""String"" xmlmc=""String"" xmlns=""http://www.chinatax.gov.cn/dataspec/"">", "<Xfssbywbw xmlns=\"http://www.chinatax.gov.cn/dataspec/\">");
                            var tempContent = tempSB.ToString();
                            xmlDoc.InnerXml = tempSB.ToString();
                            destFileName = System.IO.Path.Combine(newdir, Report_CRC_Control_Name.OD_XF_JL);
                            StreamWriter sw1 = new StreamWriter(destFileName, false);
                            string tempcontent = tempSB.ToString();
                            sw1.Write(tempcontent);
                            sw1.Close();
                            #endregion
                        }
                        if (lstPath[i].Contains(Report_CRC_Control_Name.OD_XF_QT))
                        {
                            #region 消费税-其它
                            XmlNode nodeTemp = XmlOpr.GetNodeByPath(xmlDoc, "taxML/xfssbSbbdxxVO");
                            StringBuilder tempSB = new StringBuilder();
                            tempSB.AppendLine(nodeTemp.OuterXml);
                            tempSB.Replace("xfssbSbbdxxVO", "Xfssbywbw");
                            tempSB.Replace(@"<Xfssbywbw xmlbh=""String"" bbh=""String"" xmlmc=""String"" xmlns=""http://www.chinatax.gov.cn/dataspec/"">", "<Xfssbywbw xmlns=\"http://www.chinatax.gov.cn/dataspec/\">");
                            var tempContent = tempSB.ToString();
                            xmlDoc.InnerXml = tempSB.ToString();
                            destFileName = System.IO.Path.Combine(newdir, Report_CRC_Control_Name.OD_XF_QT);
                            StreamWriter sw1 = new StreamWriter(destFileName, false);
                            string tempcontent = tempSB.ToString();
                            sw1.Write(tempcontent);
                            sw1.Close();
                            #endregion
                        }
                        if (lstPath[i].Contains(Report_CRC_Control_Name.OD_XF_JYPF))
                        {
                            #region 消费税-建材+地板+一次性木筷
                            XmlNode nodeTemp = XmlOpr.GetNodeByPath(xmlDoc, "taxML/xfssbSbbdxxVO");
                            StringBuilder tempSB = new StringBuilder();
                            tempSB.AppendLine(nodeTemp.OuterXml);
                            tempSB.Replace("xfssbSbbdxxVO", "Xfssbywbw");
                            tempSB.Replace(@"<Xfssbywbw xmlbh=""String"" bbh=""String"" xmlmc=""String"" xmlns=""http://www.chinatax.gov.cn/dataspec/"">", "<Xfssbywbw xmlns=\"http://www.chinatax.gov.cn/dataspec/\">");
                            var tempContent = tempSB.ToString();
                            xmlDoc.InnerXml = tempSB.ToString();
                            destFileName = System.IO.Path.Combine(newdir, Report_CRC_Control_Name.OD_XF_JYPF);
                            StreamWriter sw1 = new StreamWriter(destFileName, false);
                            string tempcontent = tempSB.ToString();
                            sw1.Write(tempcontent);
                            sw1.Close();
                            #endregion
                        }
                        if (lstPath[i].Contains(Report_CRC_Control_Name.OD_XF_DC))
                        {
                            #region 消费税-电池
                            XmlNode nodeTemp = XmlOpr.GetNodeByPath(xmlDoc, "taxML/xfssbSbbdxxVO");
                            StringBuilder tempSB = new StringBuilder();
                            tempSB.AppendLine(nodeTemp.OuterXml);
                            tempSB.Replace("xfssbSbbdxxVO", "Xfssbywbw");
                            tempSB.Replace(@"<Xfssbywbw xmlbh=""String"" bbh=""String"" xmlmc=""String"" xmlns=""http://www.chinatax.gov.cn/dataspec/"">", "<Xfssbywbw xmlns=\"http://www.chinatax.gov.cn/dataspec/\">");
                            var tempContent = tempSB.ToString();
                            xmlDoc.InnerXml = tempSB.ToString();
                            destFileName = System.IO.Path.Combine(newdir, Report_CRC_Control_Name.OD_XF_DC);
                            StreamWriter sw1 = new StreamWriter(destFileName, false);
                            string tempcontent = tempSB.ToString();
                            sw1.Write(tempcontent);
                            sw1.Close();
                            #endregion
                        }
                        if (lstPath[i].Contains(Report_CRC_Control_Name.OD_XF_TL))
                        {
                            #region 消费税-涂料
                            XmlNode nodeTemp = XmlOpr.GetNodeByPath(xmlDoc, "taxML/xfssbSbbdxxVO");
                            StringBuilder tempSB = new StringBuilder();
                            tempSB.AppendLine(nodeTemp.OuterXml);
                            tempSB.Replace("xfssbSbbdxxVO", "Xfssbywbw");
                            tempSB.Replace(@"<Xfssbywbw xmlbh=""String"" bbh=""String"" xmlmc=""String"" xmlns=""http://www.chinatax.gov.cn/dataspec/"">", "<Xfssbywbw xmlns=\"http://www.chinatax.gov.cn/dataspec/\">");
                            var tempContent = tempSB.ToString();
                            xmlDoc.InnerXml = tempSB.ToString();
                            destFileName = System.IO.Path.Combine(newdir, Report_CRC_Control_Name.OD_XF_TL);
                            StreamWriter sw1 = new StreamWriter(destFileName, false);
                            string tempcontent = tempSB.ToString();
                            sw1.Write(tempcontent);
                            sw1.Close();
                            #endregion
                        }
                    }
                    #endregion
                }
                #endregion

                #region 固定资产加速折旧
                // Accelerated depreciation always ends up in a folder named NSRSBH followed by
                // nzsds, below a quarter or month folder.
                if (inSZ == "固定资产加速折旧")
                {
                    #region get path
                    updir = inPath + @"\固定资产加速折旧";
                    newdir = updir + @"\" + OD_SB_Date.MonthString;

                    if (inMSY == EnumMonthSeasonYear.季)
                    {
                        updir = inPath + @"\固定资产加速折旧";
                        // Quarterly folders take the year from YearDate and the quarter from
                        // SeasonSeasonInt, while the income-tax quarterly layout above takes the
                        // year from SeasonYearInt.
                        newdir = updir + @"\" + OD_SB_Date.YearDate.Year.ToString() + "年" + OD_SB_Date.SeasonSeasonInt + "季度\\" + PublicInfo.Sys_Comp.NSRSBH + @"nzsds";
                    }
                    else
                    {
                        updir = inPath + @"\固定资产加速折旧";
                        // Every period other than a quarter uses this folder layout, which is
                        // built from MonthYearInt and MonthMonthInt.
                        newdir = updir + @"\" + OD_SB_Date.MonthYearInt + "年" + OD_SB_Date.MonthMonthInt + "月\\" + PublicInfo.Sys_Comp.NSRSBH + @"nzsds";
                    }
                    #endregion

                    //检查文件是否存在，并创建文件夹
                    if (!Directory.Exists(updir))
                    {
                        Directory.CreateDirectory(updir);
                    }
                    if (!Directory.Exists(newdir))
                    {
                        Directory.CreateDirectory(newdir);
                    }

                    #region 解析每个文件
                    // Only files matching OD_SD_YD_A_GDZCJSZJ are copied, under that constant
                    // name, whatever period was chosen.
                    for (int i = 0; i < lstPath.Count; i++)
                    {
                        #region  2015年度.分季.分月的折旧文件
                        if (lstPath[i].Contains(Report_CRC_Control_Name.OD_SD_YD_A_GDZCJSZJ))
                        {
                            #region OD_SD_YD_A_GDZCJSZJ
                            File.Copy(lstPath[i], (newdir + "\\" + Report_CRC_Control_Name.OD_SD_YD_A_GDZCJSZJ), true);
                            #endregion
                        }
                        #endregion
                    }
                    #endregion
                }
                #endregion

                #region 废弃电器电子产品申报表
                if (inSZ == "废弃电子")
                {
                    #region get path


                    updir = inPath + @"\废弃电器电子产品申报表";
                    // Waste electronics reports go into a Y年Q季度 folder built from YearDate and
                    // SeasonSeasonInt, regardless of inMSY.
                    newdir = updir + @"\" + OD_SB_Date.YearDate.Year.ToString() + "年" + OD_SB_Date.SeasonSeasonInt + "季度";

                    #endregion

                    //检查文件是否存在，并创建文件夹
                    if (!Directory.Exists(updir))
                    {
                        Directory.CreateDirectory(updir);
                    }
                    if (!Directory.Exists(newdir))
                    {
                        Directory.CreateDirectory(newdir);
                    }

                    #region 解析每个文件
                    for (int i = 0; i < lstPath.Count; i++)
                    {
                        #region 废弃电器
                        if (lstPath[i].Contains(Report_CRC_Control_Name.OD_FQDQDZ))
                        {
                            #region 废弃电器电子产品申报表
                            // The copy keeps the packaged file's own name and overwrites any file
                            // already there.
                            File.Copy(lstPath[i], (newdir + "\\" + Path.GetFileName(lstPath[i])), true);
                            #endregion
                        }
                        #endregion
                    }
                    #endregion
                }
                #endregion

                #region 文化事业
                if (inSZ == "文化事业")
                {
                    #region 介质文件

                    //使用节点：whsyjsfsbygzbdxxVO/whsyjsfsbbygz

                    #endregion
                    #region 获取路径
                    updir = inPath + @"\文化事业申报表";
                    // Only the inner whsyjsfsbbygz element is kept, not its parent VO, and it is
                    // written unchanged behind a new XML declaration.
                    newdir = updir + @"\" + OD_SB_Date.MonthString;

                    #endregion

                    //检查文件是否存在，并创建文件夹
                    if (!Directory.Exists(updir))
                    {
                        Directory.CreateDirectory(updir);
                    }
                    if (!Directory.Exists(newdir))
                    {
                        Directory.CreateDirectory(newdir);
                    }

                    #region 解析每个文件
                    // This block has no path filter, so it runs once for every packaged path and
                    // writes to the same OD_WHSY file each time.
                    for (int i = 0; i < lstPath.Count; i++)
                    {
                        #region 文化事业申报表
                        XmlNode nodeTemp = XmlOpr.GetNodeByPath(xmlDoc, "taxML/whsyjsfsbygzbdxxVO/whsyjsfsbbygz");
                        StringBuilder tempSB = new StringBuilder();
                        tempSB.AppendLine(@"<?xml version=""1.0"" encoding=""UTF-8""?>");
                        tempSB.AppendLine(nodeTemp.OuterXml);
                        var tempContent = tempSB.ToString();
                        xmlDoc.InnerXml = tempSB.ToString();
                        destFileName = System.IO.Path.Combine(newdir, Report_CRC_Control_Name.OD_WHSY);

                        SaveFile(destFileName, xmlDoc);
                        #endregion
                    }
                    #endregion
                }
                #endregion

                #region 文化扣缴
                if (inSZ == "文化扣缴")
                {
                    #region 获取路径
                    updir = inPath + @"\文化事业扣缴申报表";
                    newdir = updir + @"\" + OD_SB_Date.MonthString;

                    #endregion

                    //检查文件是否存在，并创建文件夹
                    if (!Directory.Exists(updir))
                    {
                        Directory.CreateDirectory(updir);
                    }
                    if (!Directory.Exists(newdir))
                    {
                        Directory.CreateDirectory(newdir);
                    }

                    #region 解析每个文件
                    for (int i = 0; i < lstPath.Count; i++)
                    {
                        #region 文化扣缴
                        // Only files matching OD_WHKJ are copied, and they are renamed to that
                        // constant.
                        if (lstPath[i].Contains(Report_CRC_Control_Name.OD_WHKJ))
                        {
                            #region 文化事业扣缴申报表
                            File.Copy(lstPath[i], (newdir + "\\" + Report_CRC_Control_Name.OD_WHKJ), true);
                            #endregion
                        }
                        #endregion
                    }
                    #endregion
                }
                #endregion

                #region 财务报表
                if (inSZ == "财务报表")
                {
                    #region 获取路径
                    updir = inPath + @"\财务报表";

                    // CW_YJNBZ picks the period folder: 1 gives the month string, 2 a Y年Q季度
                    // folder, and any other value a plain year folder.
                    if (PublicInfo.Sys_Comp.CW_YJNBZ == 1) //申报期为月
                    {
                        newdir = updir + @"\" + OD_SB_Date.MonthString;
                    }
                    else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2) //申报期为季
                    {
                        newdir = updir + @"\" + OD_SB_Date.YearDate.Year.ToString() + "年" + OD_SB_Date.SeasonSeasonInt + "季度";
                    }
                    else //申报期为年
                    {
                        newdir = updir + @"\" + OD_SB_Date.YearDate.Year.ToString() + "年";
                    }
                    #endregion

                    //检查文件是否存在，并创建文件夹
                    if (!Directory.Exists(updir))
                    {
                        Directory.CreateDirectory(updir);
                    }
                    if (!Directory.Exists(newdir))
                    {
                        Directory.CreateDirectory(newdir);
                    }

                    #region 解析每个文件
                    for (int i = 0; i < lstPath.Count; i++)
                    {
                        #region 财务报表
                        // Eight report names are checked; any matching file is copied under its
                        // own name with overwrite, so a path matching several names is simply
                        // copied again.
                        if (lstPath[i].Contains(Report_CRC_Control_Name.OD_CW_BXY))
                        {
                            File.Copy(lstPath[i], (newdir + "\\" + Path.GetFileName(lstPath[i])), true);
                        }
                        if (lstPath[i].Contains(Report_CRC_Control_Name.OD_CW_DBL))
                        {
                            File.Copy(lstPath[i], (newdir + "\\" + Path.GetFileName(lstPath[i])), true);
                        }
                        if (lstPath[i].Contains(Report_CRC_Control_Name.OD_CW_XQY))
                        {
                            File.Copy(lstPath[i], (newdir + "\\" + Path.GetFileName(lstPath[i])), true);
                        }
                        if (lstPath[i].Contains(Report_CRC_Control_Name.OD_CW_XQYFZ))
                        {
                            File.Copy(lstPath[i], (newdir + "\\" + Path.GetFileName(lstPath[i])), true);
                        }
                        if (lstPath[i].Contains(Report_CRC_Control_Name.OD_CW_YBQY))
                        {
                            File.Copy(lstPath[i], (newdir + "\\" + Path.GetFileName(lstPath[i])), true);
                        }
                        if (lstPath[i].Contains(Report_CRC_Control_Name.OD_CW_YHL))
                        {
                            File.Copy(lstPath[i], (newdir + "\\" + Path.GetFileName(lstPath[i])), true);
                        }
                        if (lstPath[i].Contains(Report_CRC_Control_Name.OD_CW_ZQL))
                        {
                            File.Copy(lstPath[i], (newdir + "\\" + Path.GetFileName(lstPath[i])), true);
                        }
                        if (lstPath[i].Contains(Report_CRC_Control_Name.OD_CW_SYL))
                        {
                            File.Copy(lstPath[i], (newdir + "\\" + Path.GetFileName(lstPath[i])), true);
                        }
                        #endregion
                    }
                    #endregion

                }
                #endregion

                #region 关联业务往来报告表
                if (inSZ == "关联业务往来报告表")
                {
                    // This kind uses no period folder, and the document saved below is still the
                    // one loaded from lstPath[0], because only this branch runs for the kind and
                    // it rewrites nothing.
                    updir = inPath + @"\关联业务往来报告表";

                    if (!Directory.Exists(updir))
                    {
                        Directory.CreateDirectory(updir);
                    }
                    destFileName = System.IO.Path.Combine(updir, Report_CRC_Control_Name.OD_SD_GLYWWLBGB);

                    SaveFile(destFileName, xmlDoc);

                }
                #endregion
                // After the branch, WriteSBGL gets the kind, "1" and the application ID, then a
                // new frmODWelcome rebuilds its list; a kind that matched no branch also arrives
                // here and returns true after only the folder choice.
                new frmOD_SB_Declare().WriteSBGL(inSZ, "1", inSQ);
                new frmODWelcome().ConstructFxQingce();
                return true;
            }
            catch (Exception e)
            {
                // Reached for any failure after packaging, including missing nodes, bad XML and
                // file errors; the message carries the exception text.
                MessageEx.ShowWarnMsg("介质申报过程出错\r\n" + e.Message);
                return false;
            }
        }

        /// <summary>
        /// 保存文件
        /// </summary>
        /// <param name="inPath"></param>
        /// <param name="inDoc"></param>
        private void SaveFile(string inPath, XmlDocument inDoc)
        {
            // UTF8Encoding(false) writes no byte order mark and append false truncates an existing
            // file; Save lets the serializer format the document, WriteLine then adds a line break
            // after the root element, and Close flushes the writer.
            StreamWriter sw1 = new StreamWriter(inPath, false, new UTF8Encoding(false));
            inDoc.Save(sw1);
            sw1.WriteLine();
            sw1.Close();
        }
        #endregion
    }
}
