/*
 * Two helpers on the environmental tax declaration form fill one row of fpSpread1 from a list the
 * user picks in a dialog. Get_syxx_zs reads source records from fb_0.XML in the application folder
 * and joins them to monitoring entries in fb_3.XML. Get_syxx_jm builds its candidates from three
 * stored declaration tables and keeps monitored rows only when they pass a concentration
 * threshold. In both, the first entry the dialog returns fills the row and is kept in lst_zs or
 * lst_jm, and a cancelled dialog clears some cells.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Utility;
using System.Xml;
using System.IO;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Interface;
using System.Data.SqlClient;
using BLLInstance = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 环保税申报表
    /// </summary>
    public partial class frmTS_HBS_SBB : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// 加载税源信息（减免方式为自动监测）
        /// </summary>
        /// <param name="yf"></param>
        /// <param name="row"></param>
        private void Get_syxx_zs(string yf,int row)
        {
            // strqsq0 and strqsq1 first hold the source's validity start and end as yyyyMMdd for
            // the period check, then are reused to carry the matched bzzzj and bzzyj values into
            // each entry; each outer pass reassigns them before they are read again.
            string strqsq0="";
            string strqsq1="";
            string ReqStr="";
            string strysbh = "";
            string strpfkbh = "";
            string strpfkmc = "";
            string zsccbh = "";
            string sybh = "";

            // Gathers entries from every qualifying source; it is handed to the picker dialog even
            // when nothing matched.
            List<TS_HBS_10121004_zs> JMS = new List<TS_HBS_10121004_zs>();


            //加载监测机构信息
            XmlDocument myXmlDocument = new XmlDocument();
            List<string> reqMC = new List<string>();
            

            // The path is built from Application.StartupPath, and a missing or malformed file
            // makes Load raise an exception that is not caught here.
            myXmlDocument.Load(System.IO.Path.Combine(Application.StartupPath, "fb_0.XML"));
            XmlElement objRoot = myXmlDocument.DocumentElement;
            XmlNodeList xnlsyxx = objRoot.GetElementsByTagName("HjbhsSyxxGridlb");

            // Each HjbhsSyxxGridlb element is one source record; its child values are fetched by
            // tag name and read as the first match only.
            foreach (XmlNode xnegsyxx in xnlsyxx)
            {
                XmlNodeList xnloriSyuuid = ((XmlElement)xnegsyxx).GetElementsByTagName("syuuid");		//统计用
                XmlNodeList xnlZywrwlbDm = ((XmlElement)xnegsyxx).GetElementsByTagName("zywrwlbDm");
                XmlNodeList xnloriSxqq = ((XmlElement)xnegsyxx).GetElementsByTagName("syyxqq");
                XmlNodeList xnloriSxqz = ((XmlElement)xnegsyxx).GetElementsByTagName("syyxqz");
                XmlNodeList xnlhbsxx = ((XmlElement)xnegsyxx).GetElementsByTagName("hbsjcxxuuid");
                XmlNodeList xnlHgbhssyuuid = ((XmlElement)xnegsyxx).GetElementsByTagName("hgbhssybh");
                XmlNodeList xnlpfkbh = ((XmlElement)xnegsyxx).GetElementsByTagName("pfkbh");
                XmlNodeList xnlpfkmc = ((XmlElement)xnegsyxx).GetElementsByTagName("pfkmc");

                // Records with no syuuid or more than one are skipped without notice, and of the
                // rest only those whose zywrwlbDm is "N" go on.
                if (xnloriSyuuid.Count == 1)//有数据
                {
                    if (xnlZywrwlbDm[0].InnerText == "N") //污染物类别代码为N
                    {
                         // Takes characters 0-3, 5-6 and 8-9, so text laid out as yyyy-MM-dd
                         // becomes yyyyMMdd; a value shorter than ten characters makes Substring
                         // throw.
                         strqsq0 = xnloriSxqq[0].InnerText.Substring(0, 4) + xnloriSxqq[0].InnerText.Substring(5, 2) + xnloriSxqq[0].InnerText.Substring(8, 2);
                         strqsq1 = xnloriSxqz[0].InnerText.Substring(0, 4) + xnloriSxqz[0].InnerText.Substring(5, 2) + xnloriSxqz[0].InnerText.Substring(8, 2); ;
                         // zsccbh and strysbh both take hgbhssybh: zsccbh is the key matched
                         // against fb_3.XML entries, and strysbh becomes the entry's sybh.
                         zsccbh = xnlHgbhssyuuid[0].InnerText;
                         ReqStr = xnloriSyuuid[0].InnerText;
                         strysbh = xnlHgbhssyuuid[0].InnerText;

                        try
                        {
                            // When the record has no pfkbh element the indexer yields no node,
                            // reading InnerText fails, and the catch falls back to an empty
                            // string; pfkmc below is read the same way.
                            strpfkbh = xnlpfkbh[0].InnerText;
                        }
                        catch
                        {
                            strpfkbh = "";
                        }

                        try
                        {
                            strpfkmc = xnlpfkmc[0].InnerText;
                        }
                        catch
                        {
                            strpfkmc = "";
                        }

                        // A one-character yf gets a leading zero, so "3" becomes "03"; because yf
                        // itself is reassigned, later passes already see two characters and leave
                        // it unchanged.
                        if (yf.Length == 1)
                        {
                            yf = "0" + yf;
                        }

                        // The two yyyyMMdd strings and the padded yf go to Pd_sysq, and a result
                        // of "0" drops this source and moves to the next record.
                        if (Pd_sysq(strqsq0, strqsq1, yf) == "0")
                        {
                            continue;
                        }
                        else
                        {


                            List<string> MCList = new List<string>();
                            XmlDocument myXmlDocument1 = new XmlDocument();
                            List<string> reqMC1 = new List<string>();
                            // fb_3.XML is loaded again for every source that passes the period
                            // check, then scanned in full for entries with the same hgbhssybh.
                            myXmlDocument1.Load(System.IO.Path.Combine(Application.StartupPath, "fb_3.XML"));//ZS
                            XmlElement objRoot1 = myXmlDocument1.DocumentElement;
                            XmlNodeList xnl = objRoot1.GetElementsByTagName("ZsjcxxcjGridlb");

                            foreach (XmlNode xneg in xnl)
                            {
                                XmlNodeList jcbh = ((XmlElement)xneg).GetElementsByTagName("hgbhssybh");
                                XmlNodeList xnlbzzzj = ((XmlElement)xneg).GetElementsByTagName("bzzzj");
                                XmlNodeList xnlbzzyj = ((XmlElement)xneg).GetElementsByTagName("bzzyj");
                                // jcbh[0] is read without a guard, so each ZsjcxxcjGridlb entry
                                // must carry hgbhssybh; a source matching several entries adds one
                                // list entry per match.
                                if (zsccbh == jcbh[0].InnerText)
                                {
                                    try
                                    {
                                        // Missing bzzzj or bzzyj elements leave empty strings,
                                        // which are passed on unchanged to the row.
                                        strqsq0 = xnlbzzzj[0].InnerText;
                                    }
                                    catch
                                    {
                                        strqsq0 = "";
                                    }

                                    try
                                    { 
                                        strqsq1 = xnlbzzyj[0].InnerText;
                                    }
                                    catch
                                    {
                                        strqsq1 = "";
                                    }


                                    TS_HBS_10121004_zs JM = new TS_HBS_10121004_zs();
                                    JM = new TS_HBS_10121004_zs
                                    {
                                        sybh = strysbh,
                                        pfkbh = strpfkbh,
                                        pfkmc = strpfkmc,
                                        sqq = xnloriSxqq[0].InnerText,
                                        sqz = xnloriSxqz[0].InnerText,
                                        bzzzj = strqsq0,
                                        bzzyj = strqsq1,

                                    };

                                    // The entry keeps sqq and sqz as the raw syyxqq and syyxqz
                                    // text, not the yyyyMMdd form used only for the period check.
                                    JMS.Add(JM);
                                }
                            }
                        }
                    }
                }
            }



            // The dialog receives the whole list and, on OK, its lst_sq replaces lst_zs.
            frmTS_HBS_ComLst_zs flst = new frmTS_HBS_ComLst_zs();
            flst.lst_sq = JMS;
            if (flst.ShowDialog() == DialogResult.OK)
            {
                lst_zs = flst.lst_sq;
                
                // Only the first returned entry fills the row, in columns 1, 2, 14 and 15;
                // lst_zs[0] is read directly, so OK with an empty list would raise an exception.
                this.fpSpread1.ActiveSheet.Cells[row, 1].Text = lst_zs[0].sybh.ToString();
                this.fpSpread1.ActiveSheet.Cells[row, 2].Text = lst_zs[0].pfkmc.ToString();
                this.fpSpread1.ActiveSheet.Cells[row, 14].Text = lst_zs[0].sqq.ToString();
                this.fpSpread1.ActiveSheet.Cells[row, 15].Text = lst_zs[0].sqz.ToString();
                // The entry's bzzzj and bzzyj are passed with the row to SetDaytimeNighttimeCombo;
                // either may be empty when the fb_3 entry lacked the element.
                SetDaytimeNighttimeCombo(row, lst_zs[0].bzzzj.ToString(),lst_zs[0].bzzyj.ToString());

            }
            else
            {
                // On cancel only the text and tag of column 3 are cleared; other cells keep their
                // values.
                this.fpSpread1.ActiveSheet.Cells[row, 3].Text = "";
                this.fpSpread1.ActiveSheet.Cells[row, 3].Tag = "";
            }
        }

        /// <summary>
        /// 加载税源信息（减免方式为第三方监测机构监测）
        /// </summary>
        /// <param name="row"></param>
        private void Get_syxx_jm( int row)
        {
            // Candidates are appended in table order, first the 10121001 rows, then the 10121002
            // rows, then every 10121003 row.
            List<TS_HBS_10121001_dqs_jm> JMS = new List<TS_HBS_10121001_dqs_jm>();
            string jsffmc = "";//计算方法名称
            string pfl = "";
            string zd_zgjz = "";
            string jc_zgjz = "";
            string zxbz = "";//
            string pfndz = "";
            string bzndz = "";
            string qldls = "";

            // CHu, yu and b hold the positions of ",", "@" and ":" in the string from
            // Get_xmlcode_f1_jm; these and the other locals live across all rows and are
            // reassigned on each pass.
            int CHu = 0;
            int yu = 0;
            int b = 0;

            string str_sb="";
            string str_jm="";
            string str_pd="";
            decimal jczgjz = 0.00M;

            //申报表赋值
            Model.TS_BB_BSY syy121001 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121001, strSQ);
            // The header is looked up by PublicInfo.Sys_Comp.G3_djxh, the table number and strSQ;
            // a null result means nothing is stored for this table and it adds no candidates.
            if (syy121001 != null)
            {
                //12100101表
                IList<TS_HBS_10121001> sbb121001 = BLLInstance.CreateTS_HBS_10121001().GetModelList("BXH=" + syy121001.BXH + " and wrwpfljsff in ('1','2') order by zspm  ");
                // The filter concatenates BXH into the condition and keeps only rows whose
                // wrwpfljsff is 1 or 2, ordered by zspm.
                if (sbb121001.Count > 0)
                {
                    for (int i = 0; i <= sbb121001.Count - 1; i++)
                    {
                        // The method code is turned into the display name later written to column
                        // 5 text, while the code itself becomes the column 5 tag.
                        if (sbb121001[i].wrwpfljsff == "1")
                        {
                            jsffmc = "自动监测";
                        }
                        else if (sbb121001[i].wrwpfljsff == "2")
                        {
                            jsffmc = "监测机构监测";
                        }
                        else if (sbb121001[i].wrwpfljsff == "3")
                        {
                            jsffmc = "物料衡算";
                        }
                        else if (sbb121001[i].wrwpfljsff == "4")
                        {
                            jsffmc = "排污系数";
                        }

                        qldls = sbb121001[i].wrdls.ToString();
                        pfl = sbb121001[i].fqpfl.ToString();
                        // Both jc_zgjz and zd_zgjz take scndz, so they always hold the same value
                        // for a row.
                        jc_zgjz = sbb121001[i].scndz.ToString();
                        zd_zgjz = sbb121001[i].scndz.ToString();
                        str_pd = Get_xmlcode_f1_jm(sbb121001[i].sybh.ToString(), sbb121001[i].zspm.ToString(), sbb121001[i].zszm.ToString());
                        // Each value is sliced from one character after its start marker to two
                        // characters before its end marker: for "(5),(8)@(10):" CHu is 3, yu is 7,
                        // b is 12, giving "5", "8" and "10".
                        CHu = str_pd.IndexOf(",");
                        yu = str_pd.IndexOf("@");
                        b = str_pd.IndexOf(":");
                        // The first slice is stored as pfndz, the second as zxbz and the third as
                        // bzndz; a string lacking any of the three markers leaves an index of -1
                        // and Substring throws.
                        pfndz = str_pd.Substring(1, CHu - 2);
                        zxbz = str_pd.Substring(CHu + 2, yu - 2 - (CHu + 1));
                        bzndz = str_pd.Substring(yu + 2, b - 2 - (yu + 1));
                        
                        // bzndz scaled by 0.7; for a bzndz of 100 this gives 70.
                        jczgjz = TS_DataConvert.GetDecimalFromCellText(bzndz) * 0.7M;
                        // With calcFinishedFlag "Y" a row qualifies when scndz is at most bzndz;
                        // otherwise it must be strictly below 70% of it, so with bzndz 100 a scndz
                        // of 80 qualifies only under "Y", and 65 qualifies either way.
                        if (calcFinishedFlag == "Y")
                        {
                            if (TS_DataConvert.GetDecimalFromCellText(zd_zgjz) <= TS_DataConvert.GetDecimalFromCellText(bzndz))
                            {
                                str_jm = "1";
                            }
                            else
                            {
                                str_jm = "0";
                            }
                        }
                        else
                        {
                            //检测税款<标准定额*70%
                            if (TS_DataConvert.GetDecimalFromCellText(zd_zgjz) < jczgjz)
                            {
                                str_jm = "1";
                            }
                            else
                            {
                                str_jm = "0";
                            }
                        }


                        // Only qualifying rows are offered; zszm and zszm_mc stay empty, zd_dyyxnd
                        // carries fqpfl and pfl carries wrwpfl.
                        if (str_jm == "1")
                        {
                            TS_HBS_10121001_dqs_jm JM = new TS_HBS_10121001_dqs_jm();
                            JM = new TS_HBS_10121001_dqs_jm
                            {
                                
                                    yf = sbb121001[i].yf,
                                    sybh = sbb121001[i].sybh,
                                    pfkmc = sbb121001[i].pfkmc,
                                    zspm = sbb121001[i].zspm,
                                    zspm_mc = sbb121001[i].zspm_mc,
                                    jsff = sbb121001[i].wrwpfljsff,
                                    jsffmc = jsffmc,
                                    pfl = sbb121001[i].wrwpfl.ToString(),
                                    zszm = "",
                                    zszm_mc = "",
                                    zd_dyyxnd = pfl,
                                    zd_zgjz = zd_zgjz,
                                    jc_zgjz = jc_zgjz,
                                    zxbz = zxbz,
                                    pfndz = pfndz,
                                    bzndz = bzndz,
                                    qldls = qldls
                            };
                            JMS.Add(JM);
                        }
                    }
                }
            }

            //12100102表
            Model.TS_BB_BSY syy121002 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121002, strSQ);
            if (syy121002 != null)
            {
                // Same method filter as the 10121001 query, but ordered by yf first and then zspm.
                IList<TS_HBS_10121002> sbb121002 = BLLInstance.CreateTS_HBS_10121002().GetModelList("BXH=" + syy121002.BXH + "  and wrwpfljsff in ('1','2') order by yf,zspm  ");
                if (sbb121002.Count > 0)
                {
                    for (int i = 0; i <= sbb121002.Count - 1; i++)
                    {
                        // Rows whose zspm is any of these four codes are never offered.
                        if (sbb121002[i].zspm.ToString() != "101212301" && sbb121002[i].zspm.ToString() != "101212302" &&
                            sbb121002[i].zspm.ToString() != "101212303" && sbb121002[i].zspm.ToString() != "101212304")
                        {
                            if (sbb121002[i].wrwpfljsff == "1")
                            {
                                jsffmc = "自动监测";
                            }
                            else if (sbb121002[i].wrwpfljsff == "2")
                            {
                                jsffmc = "监测机构监测";
                            }
                            else if (sbb121002[i].wrwpfljsff == "3")
                            {
                                jsffmc = "物料衡算";
                            }
                            else if (sbb121002[i].wrwpfljsff == "4")
                            {
                                jsffmc = "排污系数";
                            }

                            qldls = sbb121002[i].wrdls.ToString();
                            pfl = sbb121002[i].fspfl.ToString();
                            jc_zgjz = sbb121002[i].scndz.ToString();
                            zd_zgjz = sbb121002[i].scndz.ToString();
                            // Parsed with the same marker positions and slice offsets as the
                            // 10121001 rows.
                            str_pd = Get_xmlcode_f1_jm(sbb121002[i].sybh.ToString(), sbb121002[i].zspm.ToString(), sbb121002[i].zszm.ToString());
                            CHu = str_pd.IndexOf(",");
                            yu = str_pd.IndexOf("@");
                            b = str_pd.IndexOf(":");

                            zxbz = str_pd.Substring(1, CHu - 2);
                            pfndz = str_pd.Substring(CHu + 2, yu - 2 - (CHu + 1));
                            bzndz = str_pd.Substring(yu + 2, b - 2 - (yu + 1));

                            // Same two thresholds as above, with the 70% product computed inline
                            // against bzndz.
                            if (calcFinishedFlag == "Y")
                            {
                                if (TS_DataConvert.GetDecimalFromCellText(zd_zgjz) <= TS_DataConvert.GetDecimalFromCellText(bzndz))
                                {
                                    str_jm = "1";
                                }
                                else
                                {
                                    str_jm = "0";
                                }
                            }
                            else
                            {
                                //检测税款<标准定额*70%
                                if (TS_DataConvert.GetDecimalFromCellText(zd_zgjz) < TS_DataConvert.GetDecimalFromCellText(bzndz) * 0.7M)
                                {
                                    str_jm = "1";
                                }
                                else
                                {
                                    str_jm = "0";
                                }
                            }
                            // Qualifying rows from this table use the same entry type as the
                            // 10121001 rows, so the dialog shows both together.
                            if (str_jm == "1")
                            {
                                TS_HBS_10121001_dqs_jm JM = new TS_HBS_10121001_dqs_jm();
                                JM = new TS_HBS_10121001_dqs_jm
                                {
                                    
                                        yf = sbb121002[i].yf,
                                        sybh = sbb121002[i].sybh,
                                        pfkmc = sbb121002[i].pfkmc,
                                        zspm = sbb121002[i].zspm,
                                        zspm_mc = sbb121002[i].zspm_mc,
                                        jsff = sbb121002[i].wrwpfljsff,
                                        jsffmc = jsffmc,
                                        pfl = sbb121002[i].wrwpfl.ToString(),
                                        zszm = "",
                                        zszm_mc = "",
                                        zd_dyyxnd = pfl,
                                        zd_zgjz = zd_zgjz,
                                        jc_zgjz = jc_zgjz,
                                        zxbz = pfndz,
                                        pfndz = pfndz,
                                        bzndz = bzndz,
                                        qldls = qldls
                                };
                                JMS.Add(JM);
                            }
                        }
                    }
                }
            }
            //12100103表
            Model.TS_BB_BSY syy121003 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121003, strSQ);
            if (syy121003 != null)
            {
                // No method filter and no threshold here: every stored row of this table is
                // offered.
                IList<TS_HBS_10121003> sbb121003 = BLLInstance.CreateTS_HBS_10121003().GetModelList("BXH=" + syy121003.BXH + " order by zspm  ");
                if (sbb121003.Count > 0)
                {
                    for (int i = 0; i <= sbb121003.Count - 1; i++)
                    {
                        // These entries leave sybh, pfkmc, jsff and jsffmc empty and take pfl from
                        // byysgtfwppl; the empty jsff later sends the row down the unlocked
                        // branch.
                        TS_HBS_10121001_dqs_jm JM = new TS_HBS_10121001_dqs_jm();
                        JM = new TS_HBS_10121001_dqs_jm
                        {
                           
                                yf = sbb121003[i].yf,
                                sybh = "",
                                pfkmc = "",
                                zspm = sbb121003[i].zspm,
                                zspm_mc = sbb121003[i].zspm_mc,
                                zszm = sbb121003[i].zszm,
                                zszm_mc = sbb121003[i].zszm_mc,
                                jsff = "",
                                jsffmc = "",
                                pfl = sbb121003[i].byysgtfwppl.ToString()
                        };
                        JMS.Add(JM);
                    }
                }
            }

            // One dialog lists the candidates from all three tables; on OK its lst_sq replaces
            // lst_jm.
            frmTS_HBS_ComLst_dqs_jm flst = new frmTS_HBS_ComLst_dqs_jm();
            flst.lst_sq = JMS;
            if (flst.ShowDialog() == DialogResult.OK)
            {
                lst_jm = flst.lst_sq;


                // The first returned entry fills columns 0 to 5, with names in Text and codes in
                // Tag for columns 3, 4 and 5; as above, an empty list on OK would raise an
                // exception.
                this.fpSpread1.ActiveSheet.Cells[row, 0].Text = lst_jm[0].yf.ToString();
                this.fpSpread1.ActiveSheet.Cells[row, 1].Text = lst_jm[0].sybh.ToString();
                this.fpSpread1.ActiveSheet.Cells[row, 2].Text = lst_jm[0].pfkmc.ToString();
                this.fpSpread1.ActiveSheet.Cells[row, 3].Text = lst_jm[0].zspm_mc.ToString();
                this.fpSpread1.ActiveSheet.Cells[row, 3].Tag = lst_jm[0].zspm.ToString();
                this.fpSpread1.ActiveSheet.Cells[row, 4].Tag = lst_jm[0].zszm.ToString();
                this.fpSpread1.ActiveSheet.Cells[row, 4].Text = lst_jm[0].zszm_mc.ToString();
                this.fpSpread1.ActiveSheet.Cells[row, 5].Text = lst_jm[0].jsffmc.ToString();
                this.fpSpread1.ActiveSheet.Cells[row, 5].Tag = lst_jm[0].jsff.ToString();
                
                // Rows with method 1 or 2 get columns 6, 10, 9 and 16 filled, while columns 12 and
                // 13 are locked, greyed and emptied so they cannot be edited.
                if (fpSpread1.ActiveSheet.Cells[row, 5].Tag.ToString() == "1" || fpSpread1.ActiveSheet.Cells[row, 5].Tag.ToString() == "2")
                {
                    this.fpSpread1.ActiveSheet.Cells[row, 6].Text = lst_jm[0].zd_zgjz.ToString();
                    this.fpSpread1.ActiveSheet.Cells[row, 10].Text = lst_jm[0].bzndz.ToString();
                    this.fpSpread1.ActiveSheet.Cells[row, 12].Locked = true;
                    this.fpSpread1.ActiveSheet.Cells[row, 12].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                    this.fpSpread1.ActiveSheet.Cells[row, 12].Text = "";

                    this.fpSpread1.ActiveSheet.Cells[row, 13].Locked = true;
                    this.fpSpread1.ActiveSheet.Cells[row, 13].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                    this.fpSpread1.ActiveSheet.Cells[row, 13].Text = "";

                    this.fpSpread1.ActiveSheet.Cells[row, 9].Text = lst_jm[0].zxbz.ToString();
                    this.fpSpread1.ActiveSheet.Cells[row, 16].Text = lst_jm[0].qldls.ToString();
                    
                }
                else if (fpSpread1.ActiveSheet.Cells[row, 5].Tag.ToString() == "")
                {
                    // Rows with no method, which come only from the 10121003 table, have columns
                    // 12 and 13 unlocked with the back colour copied from cell 0,0, and column 17
                    // gets pfl.
                    this.fpSpread1.ActiveSheet.Cells[row, 12].Locked = false;
                    this.fpSpread1.ActiveSheet.Cells[row, 12].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                    this.fpSpread1.ActiveSheet.Cells[row, 13].Locked = false;
                    this.fpSpread1.ActiveSheet.Cells[row, 13].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                    this.fpSpread1.ActiveSheet.Cells[row, 17].Text = lst_jm[0].pfl.ToString();
                }

                // Column 11 gets pfl in every case, after the branch above.
                this.fpSpread1.ActiveSheet.Cells[row, 11].Text = lst_jm[0].pfl.ToString();
                    
                    // Get_zhi_jm runs for each selected entry with its zspm and the row, before
                    // the reduction check below.
                    Get_zhi_jm(lst_jm[0].zspm.ToString(), row);

                    // Only rows with a method code are checked: a Get_jm_se_dm result of "0" leads
                    // to Chang_jm_se_dm, any other result clears column 12 and sets column 13 to
                    // "0".
                    if (fpSpread1.ActiveSheet.Cells[row, 5].Tag.ToString() != "")
                    {
                        if (Get_jm_se_dm(row) == "0")
                        {

                            Chang_jm_se_dm(row);
                        }
                        else
                        {
                            this.fpSpread1.ActiveSheet.Cells[row, 12].Text = "";
                            this.fpSpread1.ActiveSheet.Cells[row, 12].Tag = "";
                            this.fpSpread1.ActiveSheet.Cells[row, 13].Text = "0";
                        }
                    }

            }
            else
            {
                // On cancel columns 1, 2 and 3 are cleared and the column 3 tag emptied; column 0
                // and the remaining cells keep their values.
                this.fpSpread1.ActiveSheet.Cells[row, 1].Text = "";
                this.fpSpread1.ActiveSheet.Cells[row, 2].Text = "";
                this.fpSpread1.ActiveSheet.Cells[row, 3].Text = "";
                this.fpSpread1.ActiveSheet.Cells[row, 3].Tag = "";
            }
            
            
            

        }
    }
    
}
