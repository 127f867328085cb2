/*
 * Runs a two-step picker: the user chooses a levy project and then a filing item, and each choice
 * sends SQL text through SxSoapClient.Submit_Request, compressed by SB_CompressStr, and reads the
 * XML reply's jmbaGridlb rows. Shown fills comboBox1 with projects. Picking one fills comboBox3
 * with filing items, using one extra name query per item. Picking an item loads relief attributes
 * into the public fields and saves several code-table replies as XML files under the startup
 * path's TaxManagement folder. The confirm button parses both combo texts, sets ls_ycts to "1" and
 * closes, and FormClosing lets the close through without asking only when both codes and that flag
 * are set.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.ClassLib;
using System.Data.SqlClient;
using System.Xml;
using AxAcroPDFLib;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 纳税人减免税备案初始化
    /// </summary>
    public partial class TaxReliefFilingInitForm : Form
    {
        public TaxReliefFilingInitForm( )
        {
            InitializeComponent();
        }

        /// <summary>
        /// Makes a value safe to place inside a single-quoted SQL literal by doubling each quote,
        /// so "a'b" becomes "a''b"; null gives "", so the query compares against an empty literal
        /// instead of failing on null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Loads the levy-project list when the form is first shown, so comboBox1 is populated
        /// before the user can pick anything; a failure leaves the combo empty and shows the raw
        /// reply text.
        /// </summary>
        private void frmSX_WCJY_CSH_Shown(object sender, EventArgs e)
        {
            string xx = "";
            try
            {
                WaitFormService.CreateWaitForm();

                Sys_Comp spara = PublicInfo.Sys_Comp;
                StringBuilder sb_YUJ_CS = new StringBuilder();
                // Only the first two columns carry data; the six '' columns pad every query in
                // this form to eight columns, and the reply's tags aa through hh are read as those
                // columns in select order.
                sb_YUJ_CS.Append(@"select ZSXM_DM,ZSXMMC,'','','','','','' from HX_DM_QG.DM_GY_ZSXM where ");
                // The clerk check only chooses between two fixed project-code lists; the second
                // list is the first with '10101' added.
                if (SxParm.Entry_Clerk.ToString()=="22300gdfwt0")
                {
                    sb_YUJ_CS.Append(@"ZSXM_DM in ('10102','10104','10105','10106','10109','10199','30175','30230','30216','30217','30299','30408','30501','39900') ");
                }
                else
                {
                    sb_YUJ_CS.Append(@"ZSXM_DM in ('10101','10102','10104','10105','10106','10109','10199','30175','30230','30216','30217','30299','30408','30501','39900') ");
                }

                // The query string is compressed before sending, and the reply's Flag tells
                // whether Value holds a usable XML result.
                SxResult cs_zsxm = new SxSoapClient().Submit_Request("SJJZ.TY.SDJMBACX.Commom"
                                                                  , SB_CompressStr.Compress(sb_YUJ_CS.ToString()));
                // Kept so that the catch block can show the server's raw reply when parsing or
                // later steps throw.
                xx = cs_zsxm.Value;

                //判断是否有信息

                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.LoadXml(cs_zsxm.Value);

                // When Flag is false nothing is added and no file is written, so comboBox1 stays
                // empty without any message.
                if (cs_zsxm.Flag)
                {
                    System.Xml.XmlDocument xmlDoc1 = new System.Xml.XmlDocument();
                    xmlDoc1.LoadXml(cs_zsxm.Value);
                    //regedit:保存参数
                    xmlDoc1.Save(Application.StartupPath + @"\TaxManagement\CS_YH_DM_GY_ZSXM.XML");
                    System.Xml.XmlDocument xmlDoc_tmp = new System.Xml.XmlDocument();
                    xmlDoc_tmp.InnerXml = xmlDoc1.InnerXml;
                    System.Xml.XmlNode tiripJP = SBBW_XmlOpr.GetNodeByPath(xmlDoc_tmp, "tiripPackage/returnState/returnMessage");
                    System.Xml.XmlElement xe = xmlDoc1.DocumentElement;
                    // Each jmbaGridlb element is one result row, with aa holding ZSXM_DM and bb
                    // holding ZSXMMC.
                    System.Xml.XmlNodeList nodejmbaGridlb = xe.GetElementsByTagName("jmbaGridlb");
                    if (nodejmbaGridlb.Count > 0)
                    {
                        string aa_txt = "";
                        string bb_txt = "";
                        foreach (XmlNode node in nodejmbaGridlb)
                        {
                            XmlNodeList aa = ((XmlElement)node).GetElementsByTagName("aa");
                            XmlNodeList bb = ((XmlElement)node).GetElementsByTagName("bb");
                            // A row missing a tag indexes past the end of the node list, and the
                            // catch turns that into an empty string instead of aborting the whole
                            // list.
                            try
                            {
                                aa_txt = aa[0].InnerText;
                            }
                            catch
                            {
                                aa_txt = "";
                            }
                            try
                            {
                                bb_txt = bb[0].InnerText;
                            }
                            catch
                            {
                                bb_txt = "";
                            }

                            // Item text is name, a long run of spaces, ':' and then the code, for
                            // example "name    :10102"; later handlers take the code from after
                            // the first ':', so a name containing ':' would break that parse.
                            comboBox1.Items.Add(bb_txt + "                                                                            " + ":" + aa_txt);
                                                    
                        }
                    }
                }    
            }
            catch
            {
                // The wait form is also closed again after the catch, so this handler closes it on
                // both the success and the failure path.
                WaitFormService.CloseWaitForm();
                MessageEx.ShowWarnMsg(xx);
            }

            WaitFormService.CloseWaitForm();
        }

        /// <summary>
        /// Confirms the selection: both combos must have text, then names and the filing code are
        /// cut from the item texts and the form closes.
        /// </summary>
        private void tsbJC_Click(object sender, EventArgs e)
        {
            int dh = 0;
            int dh1 = 0;
            int dh2 = 0;
            string xx = "";

            // The null comparison never matches because Trim returns a string, so only the empty
            // check takes effect.
            if (comboBox1.Text.Trim() == "" || comboBox1.Text.Trim()==null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n征收项目不能为空，请选择");
                return;
            }

            if (comboBox3.Text.Trim() == "" || comboBox3.Text.Trim() == null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n受理税务事项不能为空，请选择");
                return;
            }

            // The name is everything before the first ':', trimmed of the padding spaces added
            // when the item was built.
            dh = comboBox1.Text.IndexOf(":");
            levyProjectName = comboBox1.Text.Substring(0, dh).Trim();
            dh1 = comboBox3.Text.IndexOf(":");
            filingItemName = comboBox3.Text.Substring(0, dh1).Trim();

            dh2 = comboBox3.Text.IndexOf(":");
            // comboBox3 items look like "name   :SL" plus the code, so dh2+3 skips ':', 'S' and
            // 'L'; the code must be at least 12 characters, otherwise Substring throws, and that
            // exception is not caught here.
            filingItemCode = filingItemCode = comboBox3.Text.Substring(dh2 + 3, 12);

            // This flag, together with non-empty levyProjectCode and filingItemCode, is what lets
            // FormClosing close without asking.
            ls_ycts = "1";
     
           // Close raises FormClosing, which checks the fields set just above.
           this.Close();   
        }

        /// <summary>
        /// Reacts to a new levy project by rebuilding comboBox3 with the filing items mapped to
        /// that project.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int dh = 0;
            string ls_slsxdm_tmp = "";
            string ls_slsxdm = "";
            string ls_slsxmc = "";
            string xx = "";
            dh = comboBox1.Text.IndexOf(":");
            // Takes the five characters after the first ':' as the project code, so "name
            // :10102" gives "10102"; a shorter remainder makes Substring throw before the try
            // block starts.
            levyProjectCode = comboBox1.Text.Substring(dh + 1, 5);
            // Cleared first, so items from a previously chosen project never remain, even when the
            // lookups below fail or are skipped.
            comboBox3.Items.Clear();
            Sys_Comp spara = PublicInfo.Sys_Comp;
            try
            {
                WaitFormService.CreateWaitForm();

                // For project "10104" no query is sent, so comboBox3 stays empty and no filing
                // item can be confirmed.
                if (levyProjectCode != "10104")
                {
                    StringBuilder sb_YUJ_CS = new StringBuilder();
                    // Only column aa (SWSX_DM) of this mapping query is used here; the other
                    // relief columns are read in comboBox3_SelectedIndexChanged.
                    sb_YUJ_CS.Append(@"select SWSX_DM,JMXZDMBZ,JMZLX,JMLX,JMFS,JZSL,JZED,JZFZ from ETAX.DM_DZSWJ_JMSBA_DZB where ");
                    sb_YUJ_CS.Append(" ZSXM_DM='"+ SqlText(levyProjectCode)  + "' ");
                    SxResult cs_zsxm = new SxSoapClient().Submit_Request("SJJZ.TY.SDJMBACX.Commom"
                                                                      , SB_CompressStr.Compress(sb_YUJ_CS.ToString()));
                    xx = cs_zsxm.Value;
                    //判断征收项目不为空
                    if (cs_zsxm.Flag)
                    {
                        System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                        System.Xml.XmlDocument xmlDoc_MC = new System.Xml.XmlDocument();
                        xmlDoc.LoadXml(cs_zsxm.Value);
                        //regedit:保存参数
                        xmlDoc.Save(Application.StartupPath + @"\TaxManagement\DM_DZSWJ_JMSBA_DZB.XML");
                        System.Xml.XmlDocument xmlDoc_tmp = new System.Xml.XmlDocument();
                        xmlDoc_tmp.InnerXml = xmlDoc.InnerXml;
                        System.Xml.XmlNode tiripJP = SBBW_XmlOpr.GetNodeByPath(xmlDoc_tmp, "tiripPackage/returnState/returnMessage");
                        System.Xml.XmlElement xe = xmlDoc.DocumentElement;
                        System.Xml.XmlNodeList nodejmbaGridlb = xe.GetElementsByTagName("jmbaGridlb");
             
                        if (nodejmbaGridlb.Count > 0)
                        {
                            foreach (XmlNode node in nodejmbaGridlb)
                            {
                                XmlNodeList aa = ((XmlElement)node).GetElementsByTagName("aa");
       
                                try
                                {
                                    ls_slsxdm_tmp = aa[0].InnerText;
                                }
                                catch
                                {
                                    ls_slsxdm_tmp = "";
                                }
                               
                                // One name query is sent per mapped filing-item code, so N mapping
                                // rows cost N further round trips.
                                sb_YUJ_CS = new StringBuilder();
                                sb_YUJ_CS.Append(@"select SWSX_DM,SWSXMC,'','','','','','' from HX_DM_QG.DM_GY_SWSX where ");
                                sb_YUJ_CS.Append("SWSX_DM='" + SqlText(ls_slsxdm_tmp) + "'");
                                SxResult cs_SLSX_MC = new SxSoapClient().Submit_Request("SJJZ.TY.SDJMBACX.Commom"
                                                                       , SB_CompressStr.Compress(sb_YUJ_CS.ToString()));
                                //判断征收项目不为空
                                if (cs_SLSX_MC.Flag)
                                {
                                    xmlDoc_MC = new System.Xml.XmlDocument();
                                    xmlDoc_MC.LoadXml(cs_SLSX_MC.Value);
                                    System.Xml.XmlElement xe1 = xmlDoc_MC.DocumentElement;
                                    System.Xml.XmlNodeList nodejmbaGridlb1 = xe1.GetElementsByTagName("jmbaGridlb");
                                    foreach (XmlNode node1 in nodejmbaGridlb1)
                                    {
                                        XmlNodeList aa1 = ((XmlElement)node1).GetElementsByTagName("aa");
                                        XmlNodeList bb1 = ((XmlElement)node1).GetElementsByTagName("bb");
                                        //保存税种税目
                                       
                                        ls_slsxdm = "SL" + aa1[0].InnerText;
                                        ls_slsxmc = bb1[0].InnerText;
                                        // The code is stored with an "SL" prefix after the ':',
                                        // and this is why the code handlers cut the filing-item
                                        // code starting three characters past the ':'.
                                        comboBox3.Items.Add(ls_slsxmc + "                                                                            " + ":" + ls_slsxdm);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Setting the flag on failure means FormClosing can later close without asking if
                // both codes were already set.
                ls_ycts = "1";
                WaitFormService.CloseWaitForm();
                MessageEx.ShowWarnMsg(xx);
            }
            WaitFormService.CloseWaitForm();
        }

        /// <summary>
        /// Guards closing: with both codes set and ls_ycts equal to "1" the close proceeds,
        /// otherwise the user must confirm leaving without initialisation.
        /// </summary>
        private void frmSX_JMSBN_CSH_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (levyProjectCode != "" && levyProjectCode != null && filingItemCode != "" && filingItemCode != null && ls_ycts=="1")
            {
                // The handler removes itself before calling Close again, so the nested Close does
                // not re-enter this check.
                this.FormClosing -= new FormClosingEventHandler(this.frmSX_JMSBN_CSH_FormClosing);
                this.Close();
            }
            else
            {
                // On OK the handler detaches and closes; any other answer cancels the close and
                // keeps the form open.
                if (MessageEx.ShowAskMsg("系统提示：\r\n没有做初始化操作，不能进行纳税人减免税备案相关事宜，是否确定退出？") == DialogResult.OK)
                {
                    this.FormClosing -= new FormClosingEventHandler(this.frmSX_JMSBN_CSH_FormClosing);
                    this.Close();
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Reacts to a new filing item by loading its relief attributes into the public fields and
        /// refreshing the cached code-table XML files.
        /// </summary>
        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            int dh = 0;
            int dh_zfh = 0;
            int ii = 0;
            string xx = "";
            dh = comboBox3.Text.IndexOf(":");
            // Same cut as in tsbJC_Click: the 12 characters after ":SL"; a shorter code makes
            // Substring throw outside the try block.
            filingItemCode = comboBox3.Text.Substring(dh + 3, 12);
            try
            {
                WaitFormService.CreateWaitForm();
                StringBuilder sb_YUJ_CS = new StringBuilder();
                sb_YUJ_CS = new StringBuilder();
                sb_YUJ_CS.Append(@"select SWSX_DM,JMXZDMBZ,JMZLX,JMLX,JMFS,JZSL,JZED,JZFZ from ETAX.DM_DZSWJ_JMSBA_DZB where ");
                // Narrows the mapping rows to the chosen project and filing item; both values pass
                // through SqlText before being embedded.
                sb_YUJ_CS.Append(" ZSXM_DM='" + SqlText(levyProjectCode) + "' and SWSX_DM =  '" + SqlText(filingItemCode) + "'");
                SxResult cs_YUJ_CS = new SxSoapClient().Submit_Request("SJJZ.TY.SDJMBACX.Commom"
                                                                   , SB_CompressStr.Compress(sb_YUJ_CS.ToString()));
                xx = cs_YUJ_CS.Value;
                //判断征收项目不为空
                if (cs_YUJ_CS.Flag)
                {
                    System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                    xmlDoc.LoadXml(cs_YUJ_CS.Value);
                    //regedit:保存参数
                    xmlDoc.Save(Application.StartupPath + @"\TaxManagement\DM_DZSWJ_JMSBA_DZB.XML");
                    System.Xml.XmlElement xe = xmlDoc.DocumentElement;
                    System.Xml.XmlNodeList nodejmbaGridlb = xe.GetElementsByTagName("jmbaGridlb");
                    // If several rows match, every field is overwritten in each pass, so the
                    // values from the last row remain.
                    foreach (XmlNode node in nodejmbaGridlb)
                    {
                        XmlNodeList dd = ((XmlElement)node).GetElementsByTagName("bb");
                        XmlNodeList ee = ((XmlElement)node).GetElementsByTagName("cc");
                        XmlNodeList ff = ((XmlElement)node).GetElementsByTagName("dd");
                        XmlNodeList gg = ((XmlElement)node).GetElementsByTagName("ee");
                        XmlNodeList hh = ((XmlElement)node).GetElementsByTagName("ff");
                        XmlNodeList ii1 = ((XmlElement)node).GetElementsByTagName("gg");
                        XmlNodeList jj = ((XmlElement)node).GetElementsByTagName("hh");
                        reliefNatureCode = dd[0].InnerText;
                        reliefRate = hh[0].InnerText;
                        reliefAmount = ii1[0].InnerText;
                        reliefBasis = jj[0].InnerText;
                        reliefTypeCode = ee[0].InnerText;
                        reliefKindCode = ff[0].InnerText;
                        reliefMethodCode = gg[0].InnerText;
                    }
                    // reliefNatureCode may hold several codes joined by '/', and the steps below
                    // turn that into a quoted SQL list.
                    ls_jmxzdm_tmp = reliefNatureCode;
                    //解析减免性质代码到括号

                    ii = ls_jmxzdm_tmp.IndexOf("/");
                    // A '/' at position 0, or none at all, skips the splitting, and the code is
                    // used unchanged as a single value.
                    if (ii > 0)
                    {
                        reliefNatureCodeList = "";
                        try
                        {
                            // The loop bound is the first '/' position, and each pass consumes one
                            // code; for "1111111111/2222222222" the first pass adds
                            // "'1111111111'," and keeps "2222222222", the second adds
                            // "'2222222222'" and empties the rest, and the third breaks.
                            for (int i = 0; i <= ii; i++)
                            {

                                dh = ls_jmxzdm_tmp.Length-1;
                                dh_zfh = ls_jmxzdm_tmp.IndexOf("/");
                                if (dh_zfh > 0)
                                {
                                    reliefNatureCodeList = reliefNatureCodeList + "'" + SqlText(ls_jmxzdm_tmp.Substring(0, dh_zfh)) + "',";
                                    // Keeps the text after the '/', whose length is
                                    // Length-1-dh_zfh, which is what dh - dh_zfh gives since dh is
                                    // Length-1.
                                    ls_jmxzdm_tmp = ls_jmxzdm_tmp.Substring(dh_zfh + 1, dh - dh_zfh);
                                }
                                else
                                {
                                    // A final piece of a single character fails this test and is
                                    // left out of the list.
                                    if (dh > 0)
                                    {
                                        reliefNatureCodeList = reliefNatureCodeList + "'" + SqlText(ls_jmxzdm_tmp) + "'";
                                        ls_jmxzdm_tmp = "";
                                    }
                                    else {break;} 
                                }
                            }
                        }
                        catch{}
                        // Wrapping in parentheses gives, for example,
                        // "('1111111111','2222222222')", which is longer than 10 characters and so
                        // selects the IN branch below.
                        reliefNatureCodeList = "(" + reliefNatureCodeList + ")";
                    }
                    else
                    {
                        // A single code keeps its raw length, and the checks below rely on that
                        // length being 10 to treat it as one code.
                        reliefNatureCodeList = reliefNatureCode;
                    }
                }

                //判断减免类型是不是具体数值：具体到减免类型大类小类
                sb_YUJ_CS = new StringBuilder();
                // Looks up the category and subcategory linked to the filing item, limited to rows
                // whose YXBZ and XYBZ are both 'Y'.
                sb_YUJ_CS.Append(@"select SWSX_DM,SSJMXZDL_DM,SSJMXZXL_DM,SSJMXZ_DM,'','','',''  from HX_CS_ZDY.CS_YH_SWSXJMXZDZB where ");
                sb_YUJ_CS.Append("SWSX_DM='" + SqlText(filingItemCode) + "' and YXBZ='Y' AND XYBZ='Y' ");

                cs_YUJ_CS = new SxSoapClient().Submit_Request("SJJZ.TY.SDJMBACX.Commom"
                                                                   , SB_CompressStr.Compress(sb_YUJ_CS.ToString()));
                if (cs_YUJ_CS.Flag)
                {
               
                    System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                    xmlDoc.LoadXml(cs_YUJ_CS.Value);
                    
                    //regedit:保存参数
                    xmlDoc.Save(Application.StartupPath + @"\TaxManagement\CS_YH_SWSXJMXZDZB.XML");
                    // Category and subcategory are only taken when there is exactly one
                    // 10-character nature code; with a list, they keep their earlier values.
                    if (reliefNatureCodeList.Length == 10)
                    {
                        System.Xml.XmlElement xe = xmlDoc.DocumentElement;
                        System.Xml.XmlNodeList nodejmbaGridlb = xe.GetElementsByTagName("jmbaGridlb");
                        foreach (XmlNode node in nodejmbaGridlb)
                        {
                            XmlNodeList bb = ((XmlElement)node).GetElementsByTagName("bb");
                            XmlNodeList cc = ((XmlElement)node).GetElementsByTagName("cc");
                            reliefCategoryCode = bb[0].InnerText;
                            reliefSubcategoryCode = cc[0].InnerText;
                        }
                    }
                    
                }
                sb_YUJ_CS = new StringBuilder();
                sb_YUJ_CS.Append(@"select SSJMXZ_DM,replace(replace(SSJMXZMC,'>',' '),'<',' ') ,YXQQ,YXQZ,'','','','' from HX_DM_QG.DM_GY_SSJMXZ ");
                // The list is already quoted by SqlText and wrapped in parentheses, so it is
                // appended as is; a single code instead goes through SqlText into an equality
                // test.
                if (reliefNatureCodeList.Length >10)
                {
                    sb_YUJ_CS.Append("where SSJMXZ_DM in " + reliefNatureCodeList + " and  YXBZ='Y' AND XYBZ='Y' ");
                }
                else
                {
                    sb_YUJ_CS.Append("where SSJMXZ_DM = '" + SqlText(reliefNatureCodeList) + "' and  YXBZ='Y' AND XYBZ='Y' ");
                }

                cs_YUJ_CS = new SxSoapClient().Submit_Request("SJJZ.TY.SDJMBACX.Commom"
                                                                   , SB_CompressStr.Compress(sb_YUJ_CS.ToString()));
                if (cs_YUJ_CS.Flag)
                {
                    System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                    xmlDoc.LoadXml(cs_YUJ_CS.Value);

                    //regedit:保存参数
                    xmlDoc.Save(Application.StartupPath + @"\TaxManagement\DM_GY_SSJMXZ.XML");

                }

                // The remaining queries fetch whole code tables, not rows tied to the selection,
                // and each reply is saved over any earlier file of the same name.
                sb_YUJ_CS = new StringBuilder();
                sb_YUJ_CS.Append(@"select SSJMXZDL_DM,SSJMXZDLMC,'','','','','',''  from HX_DM_QG.DM_GY_SSJMXZDL ");
                sb_YUJ_CS.Append("where  YXBZ='Y' AND XYBZ='Y' ");

                cs_YUJ_CS = new SxSoapClient().Submit_Request("SJJZ.TY.SDJMBACX.Commom"
                                                                   , SB_CompressStr.Compress(sb_YUJ_CS.ToString()));
                if (cs_YUJ_CS.Flag)
                {
                    System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                    xmlDoc.LoadXml(cs_YUJ_CS.Value);

                    //regedit:保存参数
                    xmlDoc.Save(Application.StartupPath + @"\TaxManagement\DM_GY_SSJMXZDL.XML");

                }
                sb_YUJ_CS = new StringBuilder();
                sb_YUJ_CS.Append(@"select SSJMXZXL_DM, SSJMXZXLMC,'','','','','',''  from HX_DM_QG.DM_GY_SSJMXZXL ");
                sb_YUJ_CS.Append("where  YXBZ='Y' AND XYBZ='Y' ");

                cs_YUJ_CS = new SxSoapClient().Submit_Request("SJJZ.TY.SDJMBACX.Commom"
                                                                   , SB_CompressStr.Compress(sb_YUJ_CS.ToString()));
                if (cs_YUJ_CS.Flag)
                {
                    System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                    xmlDoc.LoadXml(cs_YUJ_CS.Value);

                    //regedit:保存参数
                    xmlDoc.Save(Application.StartupPath + @"\TaxManagement\DM_GY_SSJMXZXL.XML");

                }

                sb_YUJ_CS = new StringBuilder();
                sb_YUJ_CS.Append(@"select  JMZLX_DM, JMZLXMC,'','','','','',''  from HX_DM_QG.DM_YH_JMZLX ");
                sb_YUJ_CS.Append("where  YXBZ='Y' AND XYBZ='Y' ");

                cs_YUJ_CS = new SxSoapClient().Submit_Request("SJJZ.TY.SDJMBACX.Commom"
                                                                   , SB_CompressStr.Compress(sb_YUJ_CS.ToString()));
                if (cs_YUJ_CS.Flag)
                {
                    System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                    xmlDoc.LoadXml(cs_YUJ_CS.Value);

                    //regedit:保存参数
                    xmlDoc.Save(Application.StartupPath + @"\TaxManagement\DM_YH_JMZLX.XML");
                }

                sb_YUJ_CS = new StringBuilder();
                sb_YUJ_CS.Append(@"select  JMLX_DM, JMLXMC,'','','','','',''  from HX_DM_QG.DM_YH_JMLX ");
                sb_YUJ_CS.Append("where  YXBZ='Y' AND XYBZ='Y' ");

                cs_YUJ_CS = new SxSoapClient().Submit_Request("SJJZ.TY.SDJMBACX.Commom"
                                                                   , SB_CompressStr.Compress(sb_YUJ_CS.ToString()));
                if (cs_YUJ_CS.Flag)
                {
                    System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                    xmlDoc.LoadXml(cs_YUJ_CS.Value);

                    //regedit:保存参数
                    xmlDoc.Save(Application.StartupPath + @"\TaxManagement\DM_YH_JMLX.XML");
                }

                sb_YUJ_CS = new StringBuilder();
                sb_YUJ_CS.Append(@"select JMFS_DM,JMFSMC,'','','','','',''  from HX_DM_QG.DM_YH_JMFS ");
                sb_YUJ_CS.Append("where  YXBZ='Y' AND XYBZ='Y' ");

                cs_YUJ_CS = new SxSoapClient().Submit_Request("SJJZ.TY.SDJMBACX.Commom"
                                                                   , SB_CompressStr.Compress(sb_YUJ_CS.ToString()));
                if (cs_YUJ_CS.Flag)
                {
                    System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                    xmlDoc.LoadXml(cs_YUJ_CS.Value);

                    //regedit:保存参数
                    xmlDoc.Save(Application.StartupPath + @"\TaxManagement\DM_YH_JMFS.XML");
                }
            }
            catch
            {
                 // xx holds only the first reply of this handler, so the warning shows that text
                 // even when a later query or a Save fails; Save also throws if the TaxManagement
                 // folder does not exist.
                 ls_ycts = "1";
                 WaitFormService.CloseWaitForm();
                 MessageEx.ShowWarnMsg(xx);
            }

            // Reached on both paths, so on failure the wait form is closed once in the catch block
            // and again here.
            WaitFormService.CloseWaitForm();
        }
    }
}
