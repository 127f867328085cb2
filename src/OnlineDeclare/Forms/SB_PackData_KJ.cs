/*
 * Builds the withholding enterprise income tax declaration message as an XML string by loading a
 * fixed request template from the application folder and overwriting the text of its form nodes.
 * GetBwData walks the template one section at a time. For each section it looks up the header
 * record for the company's taxpayer number and current declaration day, loads that record's table
 * rows by their BXH key, and copies field values into child nodes chosen by position. The
 * template's child order must therefore match the indexes used here. The only state carried from
 * one section to a later one is strBy1, which is taken from the first table and written into the
 * basic-information form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml;
using Pelbevio.eTax.OnlineDeclare.Model;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// Implements ISB_PackData and holds no fields, so each call builds a fresh document from the
    /// template and reads current values through PublicInfo and the BLLInstance factories.
    /// </summary>
    public class SB_PackData_KJ:ISB_PackData
    {
        /// <summary>
        /// 报文中依次加入符合规范的各报表数据
        /// </summary>
        /// <param name="inMSY">按月、季度、年申报</param>
        /// <returns>报文</returns>
        public  string GetBwData(EnumMonthSeasonYear inMSY)
        {
            List<string> reportList = new List<string>();

            string xMYSJ = string.Empty;
            string sbbwPath = Application.StartupPath + "\\Temp_OD_SB";
            // For a date formatted yyyy-MM-dd, Substring(8) keeps the last two characters, which
            // are the day of the month.
            string zinsrdq = System.DateTime.Now.ToString("yyyy-MM-dd").Substring(8).ToString();

            Sys_Comp sysComp = PublicInfo.Sys_Comp;
            XmlDocument xmlDoc = new XmlDocument();//创建新的XML文档
            string strBy1 = "";
            // The template is read fresh on each call and edited only in memory, so the file on
            // disk is not changed. XmlDocument.Load throws if the file is missing or is not
            // well-formed XML.
            xmlDoc.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\HXZGSB01670Request.xml"));
            // Children of sbbcTjqtxxVO are addressed by position, not by name, so inserting or
            // reordering elements in the template shifts which value lands in which element.
            // Positions 1 to 3 and 5 keep whatever the template holds.
            XmlNode root = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/sbbcTjqtxxVO");
            //登记序号
            root.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.FxDjxh.ToString();
            //行业代码明细
            root.ChildNodes.Item(4).InnerText = PublicInfo.Sys_Comp.HYDMMX.ToString();
            //辅助经济性质代码
            root.ChildNodes.Item(6).InnerText = PublicInfo.Sys_Comp.FxJdxzDm.ToString();
            //辅助税务主管机关代码
            root.ChildNodes.Item(7).InnerText = PublicInfo.Sys_Comp.FxZgswskfjDm.ToString();
            //规避PTJ的段落身份识别码
            root.ChildNodes.Item(8).InnerText = "";
            //业务内容报文节点(XML) 
            XmlNode node1 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/kjqysdssbvo");
            // node1 and node3 resolve the same kjqysdssbvo element. The two child blocks are
            // removed so they do not appear in the returned message. XmlNode.RemoveChild throws
            // ArgumentException if the given node is not a child of that element.
            XmlNode node2 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/kjqysdssbvo/dkdjdsdjyhjszy");
            node1.RemoveChild(node2);
            XmlNode node3 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/kjqysdssbvo");
            XmlNode node4 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/kjqysdssbvo/dkdjdsdjdkdszy");
            node3.RemoveChild(node4);



            //受理信息隐藏结构
            XmlNode node5 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/kjqysdssbvo/slxxForm");

            // The acceptance number, the flag and the remaining fields are cleared. Only the
            // declaration date is filled, with today's date as yyyy-MM-dd.
            node5.ChildNodes.Item(0).InnerText = "";//受理编号
            node5.ChildNodes.Item(1).InnerText = "";//受理标识
            node5.ChildNodes.Item(2).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");//申报日期
            node5.ChildNodes.Item(3).InnerText = "";//jcqsrq
            node5.ChildNodes.Item(4).InnerText = "";//jcjzrq
            node5.ChildNodes.Item(5).InnerText = "";//dssjjdyb;


            //纳税人信息
            XmlNode node6 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/kjqysdssbvo/nsrxxForm");

            // The header record is looked up by taxpayer number, the constant 160 and the current
            // declaration day. The identical lookup is repeated before each later section. When it
            // returns null, that section keeps the template's values.
            OD_BB_BSY OD_BSYModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 160, OD_SB_Date.DayString);
            if (OD_BSYModel != null)
            {
                // The filter is a text condition built by concatenating the header's BXH. Only the
                // first row is read, so the list must hold at least one row; an empty list makes
                // the [0] index throw ArgumentOutOfRangeException.
                List<OD_SDS_KJQYSDSBGB1> OD_GB1_Model = BLLInstance.CreateOD_SDS_KJQYSDSBGB1().GetModelList(" BXH = " + OD_BSYModel.BXH);

                //代扣代缴、代收代缴纳税人识别号
                node6.ChildNodes.Item(0).InnerText = OD_GB1_Model[0].DKDJYWRSBH;

                //扣缴义务人（代收代缴、代扣代缴）名称
                node6.ChildNodes.Item(1).InnerText = OD_GB1_Model[0].KJYWRMC ;

                string strDm = "";
                // Maps the withholding type name to a code: 法定源泉扣缴 gives "1" and 指定扣缴 gives "2".
                // Any other name, or an empty one, leaves the code empty.
                if ((OD_GB1_Model[0].KJYWRLXMC.ToString() != null) && OD_GB1_Model[0].KJYWRLXMC.ToString() != "")
                {
                    if (OD_GB1_Model[0].KJYWRLXMC.ToString() == "法定源泉扣缴")
                    {
                        strDm = "1";
                    }
                    else if (OD_GB1_Model[0].KJYWRLXMC.ToString() == "指定扣缴")
                    {
                        strDm = "2";
                    }
                }
                //扣缴义务人类型
                node6.ChildNodes.Item(2).InnerText = strDm;


                //登记注册类型代码
                // 登记注册类型 字典简单代码字段：DJZCLX
                string mj = "";
                if ((OD_GB1_Model[0].DJZCLXMC.ToString() != null) && OD_GB1_Model[0].DJZCLXMC.ToString() != "")
                {
                    // Keeps the text before the first space as the registration type code. For a
                    // value "X Y" the code is "X", and a value without spaces is used whole.
                    string[] mj1 = OD_GB1_Model[0].DJZCLXMC.Split(new char[] { ' ' });
                                            mj=mj1[0].ToString();
                }
                
               
                //登记注册类型代码
                node6.ChildNodes.Item(3).InnerText = mj;

                //行业代码
                string hydm = "";
                if ((OD_GB1_Model[0].HYMC.ToString() != null) && OD_GB1_Model[0].HYMC.ToString() != "")
                {
                    // Takes the second space-separated token, so for "X Y" the industry code is
                    // "Y". A non-empty value with no space makes bj2[1] throw
                    // IndexOutOfRangeException.
                    string[] bj2 = OD_GB1_Model[0].HYMC.Split(new char[] { ' ' });
                    hydm = bj2[1].ToString();
                }
                node6.ChildNodes.Item(4).InnerText = hydm;

                //生产经营起始时间
                node6.ChildNodes.Item(5).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd"); ;

                //解散时间
                node6.ChildNodes.Item(6).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");

                //破产时间
                node6.ChildNodes.Item(7).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
                
                //清算期间征收方式
                node6.ChildNodes.Item (8).InnerText  ="11";
                //清算开始日期
                node6.ChildNodes.Item (9).InnerText  ="";
                //清算结束日期
                node6.ChildNodes.Item (10).InnerText  ="";
                // Position 11 has no label and is cleared like the liquidation dates before it.
                node6.ChildNodes.Item(11).InnerText  ="";
                // BY1 is kept in strBy1 for the main-business element of nsrjbxxForm, so this
                // section must run before that one. When no header record is found here, that
                // element gets an empty string.
                strBy1 = OD_GB1_Model[0].BY1.ToString();
                
            }

            //集团成员清算所得税情况；
            XmlNode node7 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/kjqysdssbvo/zgswjgzdkjqkForm");

            OD_BB_BSY OD_BSYModel2 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 160, OD_SB_Date.DayString);
            if (OD_BSYModel2 != null)
            {
                // Rows of this table are read by fixed index, 15 to 21, so the list must contain
                // at least 22 rows in the expected order. Item 6 takes row 21 and item 7 takes row
                // 20. Item 5 is set to the fixed text "0.1" rather than read from a row.
                List<OD_SDS_KJQYSDSBGB4> OD_GB1_Model2 = BLLInstance.CreateOD_SDS_KJQYSDSBGB4().GetModelList(" BXH = " + OD_BSYModel2.BXH);

                string sydjzclx = "";
                string sxldm="";
                // Row 15's name text is split on spaces, and the second token becomes the
                // registration type written to item 8; for "X Y" that is "Y". A non-empty value
                // with no space throws IndexOutOfRangeException.
                if ((OD_GB1_Model2[15].YFSBSJHYMC.ToString() != null) && OD_GB1_Model2[15].YFSBSJHYMC.ToString() != "")
                {
                    string[] bj1 = OD_GB1_Model2[15].YFSBSJHYMC.ToString().Split(new char[] { ' ' });
                    sydjzclx = bj1[1].ToString();
                    sxldm = bj1[0].ToString();
                }
                //应纳所得税额
                node7.ChildNodes.Item(0).InnerText = OD_GB1_Model2[15].YFSBSJShuZhi.ToString();
                //免税所得额
                node7.ChildNodes.Item(1).InnerText = OD_GB1_Model2[16].YFSBSJShuZhi.ToString();
                //减税所得额
                node7.ChildNodes.Item(2).InnerText = OD_GB1_Model2[17].YFSBSJShuZhi.ToString();
                //已纳、免、减企业所得税合计
                node7.ChildNodes.Item(3).InnerText = OD_GB1_Model2[18].YFSBSJShuZhi.ToString();
                //核定征收所得额
                node7.ChildNodes.Item(4).InnerText = OD_GB1_Model2[19].YFSBSJShuZhi.ToString();
                //核定征收率
                node7.ChildNodes.Item(5).InnerText = "0.1";
                //应纳税额（核定）
                node7.ChildNodes.Item(6).InnerText = OD_GB1_Model2[21].YFSBSJShuZhi.ToString();
                //进入后应补(退）所得税额
                node7.ChildNodes.Item(7).InnerText = OD_GB1_Model2[20].YFSBSJShuZhi.ToString();
                //应补（退）企业所得税登记注册类型
                node7.ChildNodes.Item(8).InnerText = sydjzclx;
                
            }

            //非当期清算情况
            XmlNode node8 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/kjqysdssbvo/fdyqkjqkForm");

            OD_BB_BSY OD_BSYModel3 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 160, OD_SB_Date.DayString);
            if (OD_BSYModel3 != null)
            {
                // Reads rows 0 to 13 of the same table, so at least 14 rows are needed. The
                // mapping does not follow row order: total income (item 4) comes from row 0, item
                // 7 from row 8 and item 13 from row 7. Row 1 only supplies the currency text.
                List<OD_SDS_KJQYSDSBGB4> OD_GB1_Model3 = BLLInstance.CreateOD_SDS_KJQYSDSBGB4().GetModelList(" BXH = " + OD_BSYModel3.BXH);

                string strWBDM = "";
                if ((OD_GB1_Model3[1].YFSBSJWBMC.ToString() != null) && OD_GB1_Model3[1].YFSBSJWBMC.ToString() != "")
                {
                    // The currency code is the text before the first space in row 1's currency
                    // name.
                    string[] bj1 = OD_GB1_Model3[1].YFSBSJWBMC.ToString().Split(new char[] { ' ' });
                    strWBDM = bj1[0].ToString();
                    
                }
                //外币名称
                node8.ChildNodes.Item(0).InnerText = strWBDM;
                
                //非当期合计金额
                node8.ChildNodes.Item(1).InnerText = OD_GB1_Model3[2].YFSBSJShuZhi.ToString();

                //主营业务收入额
                node8.ChildNodes.Item(2).InnerText = OD_GB1_Model3[3].YFSBSJShuZhi.ToString();

                //营业外收入
                node8.ChildNodes.Item(3).InnerText = OD_GB1_Model3[4].YFSBSJShuZhi.ToString();

                //收入总额
                node8.ChildNodes.Item(4).InnerText = OD_GB1_Model3[0].YFSBSJShuZhi.ToString();

                //减除项目合计金额
                node8.ChildNodes.Item(5).InnerText = OD_GB1_Model3[5].YFSBSJShuZhi.ToString();

                //主营业务成本
                node8.ChildNodes.Item(6).InnerText = OD_GB1_Model3[6].YFSBSJShuZhi.ToString();

                //以前年度亏损弥补额
                node8.ChildNodes.Item(7).InnerText = OD_GB1_Model3[8].YFSBSJShuZhi.ToString();

                //营业外支出
                node8.ChildNodes.Item(8).InnerText =OD_GB1_Model3[9].YFSBSJShuZhi.ToString();

                //允许弥补的以前年度亏损
                node8.ChildNodes.Item(9).InnerText = OD_GB1_Model3[10].YFSBSJShuZhi.ToString();

                //纳税调整增加额
                node8.ChildNodes.Item(10).InnerText = OD_GB1_Model3[11].YFSBSJShuZhi.ToString();

                //纳税调整减少额
                node8.ChildNodes.Item(11).InnerText = OD_GB1_Model3[12].YFSBSJShuZhi.ToString();

                //企业所得税税率
                node8.ChildNodes.Item(12).InnerText = OD_GB1_Model3[13].YFSBSJShuZhi.ToString();

                //应纳所得税额
                node8.ChildNodes.Item(13).InnerText = OD_GB1_Model3[7].YFSBSJShuZhi.ToString();

            }

            //纳税人基本信息；
            XmlNode node9 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/kjqysdssbvo/nsrjbxxForm");

            OD_BB_BSY OD_BSYModel4 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 160, OD_SB_Date.DayString);
            if (OD_BSYModel4 != null)
            {
                // Only the first row of this table is used. Items 0 and 19 both get its
                // ZQJMGNSRSBH, and items 17 and 27 both get the company's G3_djzclxDm. The tax
                // type keeps only its first two characters, and the three dates keep the first ten
                // characters of their string form. Any of these values shorter than that makes
                // Substring throw ArgumentOutOfRangeException.
                List<OD_SDS_KJQYSDSBGB3> OD_GB6_Model = BLLInstance.CreateOD_SDS_KJQYSDSBGB3().GetModelList(" BXH = " + OD_BSYModel4.BXH);

                //总机构纳税人识别号
                node9.ChildNodes.Item(0).InnerText = OD_GB6_Model[0].ZQJMGNSRSBH.ToString();
                
                //主营业务
                node9.ChildNodes.Item(1).InnerText = strBy1.ToString() ;
        
                string jmgdqmch = "";
                if ((OD_GB6_Model[0].JMGDQMC.ToString() != null) && OD_GB6_Model[0].JMGDQMC.ToString() != "")
                {
                    // The second space-separated token is written to item 2. A non-empty value
                    // with no space throws IndexOutOfRangeException.
                    string[] bj = OD_GB6_Model[0].JMGDQMC.ToString().Split(new char[] { ' ' });
                    jmgdqmch = bj[1].ToString();
                }
                //近期重大调整事项
                node9.ChildNodes.Item(2).InnerText = jmgdqmch;


                //主管国家税务机关名称
                node9.ChildNodes.Item(3).InnerText = OD_GB6_Model[0].ZZGJNMCZ;

                //主管国税机关英文名称
                node9.ChildNodes.Item(4).InnerText = OD_GB6_Model[0].ZZGJNMCY;
                
                //主管地方税务机关名称
                node9.ChildNodes.Item(5).InnerText = OD_GB6_Model[0].ZJMGMCZ;
                
                //主管地方税务机关英文名称
                node9.ChildNodes.Item(6).InnerText = OD_GB6_Model[0].ZJMGMCY;
                
                //注册登记地址
                node9.ChildNodes.Item(7).InnerText = OD_GB6_Model[0].ZJMCDZZ;
                
                //注册登记地址英文
                node9.ChildNodes.Item(8).InnerText = OD_GB6_Model[0].ZJMCDZY;
                
                //申报所得税类型 
                node9.ChildNodes.Item(9).InnerText = OD_GB6_Model[0].SBSDLXMC.Substring(0,2).ToString();

                //本次申报所得期起日期
                node9.ChildNodes.Item(10).InnerText = OD_GB6_Model[0].BCSBSDQDRQ.ToString().Substring(0,10).ToString();
                
                //合同名称
                node9.ChildNodes.Item(11).InnerText = OD_GB6_Model[0].HTMC;
                
               //合同备案登记编号
                node9.ChildNodes.Item(12).InnerText = OD_GB6_Model[0].HTBH;
                
                //合同执行起始时间
                node9.ChildNodes.Item(13).InnerText = OD_GB6_Model[0].HTZXQSSJ.ToString().Substring(0,10).ToString();
                
                //合同执行终止时间
                node9.ChildNodes.Item(14).InnerText = OD_GB6_Model[0].HTZXZZSJ.ToString().Substring(0,10).ToString();
                
                //合同总金额
                node9.ChildNodes.Item(15).InnerText = OD_GB6_Model[0].HTZJE.ToString();
                
                //联合经营方纳税人识别号
                node9.ChildNodes.Item(16).InnerText = OD_GB6_Model[0].BKJNSRSBH.ToString();
                
                //登记注册类型代码
                node9.ChildNodes.Item(17).InnerText = sysComp.G3_djzclxDm;
                
                //行业代码
                node9.ChildNodes.Item(18).InnerText = sysComp.HYDM;
                
                //最终控股公司纳税人识别号
                node9.ChildNodes.Item(19).InnerText = OD_GB6_Model[0].ZQJMGNSRSBH.ToString();
                
                //分期支付币种
                if (!string.IsNullOrEmpty(OD_GB6_Model[0].HTBZMC.Trim()))
                {
                    // Keeps the last three characters of the currency name as the currency code,
                    // so "ABCXYZ" gives "XYZ". Trim is used only in the emptiness test, so
                    // trailing spaces count among those three. A non-empty name shorter than three
                    // characters makes Substring throw ArgumentOutOfRangeException.
                    node9.ChildNodes.Item(20).InnerText = (OD_GB6_Model[0].HTBZMC.Substring(OD_GB6_Model[0].HTBZMC.Length-3)).ToString();

                }
                else
                {
                    // A currency name that is empty or only whitespace clears the element.
                    node9.ChildNodes.Item(20).InnerText = "";
                }
                
                //是否适用金融保险企业所得税预储备金制度税收协定等优惠政策
                string by1 = "";
                // Each of the three flags becomes "Y" only when the stored text is exactly 是. Any
                // other value, including an empty one, becomes "N".
                if (OD_GB6_Model[0].SFXSSSXDDY.ToString() == "是")
                {
                    by1 = "Y";
                }
                else
                {
                    by1 = "N";
                }

                //是否适用其他金融保险企业所得税预储备金制度优惠政策
                string by2 = "";
                if (OD_GB6_Model[0].SFXSQTXDDY.ToString() == "是")
                {
                    by2 = "Y";
                }
                else
                {
                    by2 = "N";
                }

                //是否适用国内股权转让非货币性资产投资分期缴纳企业所得税优惠政策
                string by3 = "";
                if (OD_GB6_Model[0].SFXSGNSFYH.ToString() == "是")
                {
                    by3 = "Y";
                }
                else
                {
                    by3 = "N";
                }
                // The three flags go into consecutive positions 21 to 23 in the order by1, by2,
                // by3.
                node9.ChildNodes.Item(21).InnerText = by1;
                node9.ChildNodes.Item(22).InnerText = by2;
                node9.ChildNodes.Item(23).InnerText = by3;
                
                //适用税收协定代码
                node9.ChildNodes.Item(24).InnerText = OD_GB6_Model[0].SYSSXDTK;
                
                //其他符合登记注册类型的情形名称
                node9.ChildNodes.Item(25).InnerText = OD_GB6_Model[0].QTLXDMC;
                
                //国内股权转让非货币性资产投资分期缴纳企业所得税优惠政策名称
                node9.ChildNodes.Item(26).InnerText = OD_GB6_Model[0].GNSFYHXM;
                
               //登记注册类型明细代码
                node9.ChildNodes.Item(27).InnerText = sysComp.G3_djzclxDm;
                
               //进项税额抵扣比例
                node9.ChildNodes.Item(28).InnerText = "";

                //非盈利 
                string by4 = "";

                // The stored flag is inverted: "1" is written as "0" and "0" as "1". Any other
                // value, or an empty one, writes an empty string.
                if (OD_GB6_Model[0].SFZFBZ.ToString() != null && OD_GB6_Model[0].SFZFBZ.ToString() != "")
                {
                    if (OD_GB6_Model[0].SFZFBZ.ToString() == "1")
                    {
                        by4 = "0";
                    }
                    else if (OD_GB6_Model[0].SFZFBZ.ToString() == "0")
                    {
                        by4 = "1";
                    }
                    else
                    {
                        
                        by4 = "";
                    }
                }
                node9.ChildNodes.Item(29).InnerText = by4;


               //合同备案登记编号
                node9.ChildNodes.Item(30).InnerText = OD_GB6_Model[0].HTDJBH;
                
                //纳税人公民身份号码
                node9.ChildNodes.Item(31).InnerText = "";
                
                //“代扣代缴企业所得税LTJ”中“登记注册类型”字典简单代码
                node9.ChildNodes.Item(32).InnerText = "";

            }


            //扣缴义务人基本信息
            XmlNode node11 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/kjqysdssbvo/kjywrjbxxForm");

            // Same header lookup as the earlier sections. If it finds nothing, the withholding
            // agent form keeps the template's values.
            OD_BB_BSY OD_BSYModel6 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 160, OD_SB_Date.DayString);
            if (OD_BSYModel6 != null)
            {
                // Only row 0 is used, so the list must hold at least one row.
                List<OD_SDS_KJQYSDSBGB2> OD_GB2_Model = BLLInstance.CreateOD_SDS_KJQYSDSBGB2().GetModelList(" BXH = " + OD_BSYModel6.BXH);

                //纳税人识别号
                node11.ChildNodes.Item(0).InnerText = OD_GB2_Model[0].NSRSBH.ToString();
                
		
                string bdh = "";
                string bmc = "";
                if ((OD_GB2_Model[0].JJLXMC.ToString() != null) && OD_GB2_Model[0].JJLXMC.ToString() != "")
                {
                    // The economic type text needs at least three space-separated tokens. The
                    // first token is the code, the third is the name, and the second is skipped;
                    // for "A B C" the code is "A" and the name is "C". Fewer tokens make bj1[2]
                    // throw IndexOutOfRangeException.
                    string[] bj1 = OD_GB2_Model[0].JJLXMC.ToString().Split(new char[] { ' ' });
                    bdh = bj1[0].ToString();
                    bmc = bj1[2].ToString();
                }
                //经济类型代码
                node11.ChildNodes.Item(1).InnerText = bdh;

                //经济类型
                node11.ChildNodes.Item(2).InnerText = bmc;
                
                //名称
                node11.ChildNodes.Item(3).InnerText = OD_GB2_Model[0].MCZ.ToString();
                
                //名称英文
                node11.ChildNodes.Item(4).InnerText = OD_GB2_Model[0].MCY.ToString();
                
                // bmc is reused for the industry classification, so it is reset first. If JJHYFLMC
                // is empty, items 5 and 6 both become empty.
                bmc = "";
	             string bsy = "";
               if ((OD_GB2_Model[0].JJHYFLMC.ToString() != null) && OD_GB2_Model[0].JJHYFLMC.ToString() != "")
                {
                    // For "X Y", the first token "X" goes to item 6 (classification) and the
                    // second token "Y" goes to item 5 (industry).
                    string[] bj1 = OD_GB2_Model[0].JJHYFLMC.ToString().Split(new char[] { ' ' });
                    bmc = bj1[0].ToString();
                    bsy = bj1[1].ToString();
                }
                //行业
                    node11.ChildNodes.Item(5).InnerText = bsy;
                
                //行业分类
                node11.ChildNodes.Item(6).InnerText = bmc;
                
                //联系人
                node11.ChildNodes.Item(7).InnerText = OD_GB2_Model[0].LXR.ToString();
                
                //地址
                node11.ChildNodes.Item(8).InnerText = OD_GB2_Model[0].DZZ.ToString();
                
                //经营地址
                node11.ChildNodes.Item(9).InnerText = OD_GB2_Model[0].DZY.ToString();
                
                //联系电话
                node11.ChildNodes.Item(10).InnerText = OD_GB2_Model[0].LXDH.ToString();
                
                //邮政编码
                node11.ChildNodes.Item(11).InnerText = OD_GB2_Model[0].YZBM.ToString();
               
            }

            // Returns the whole edited document as markup. Nothing is saved to disk here.
            return xmlDoc.InnerXml;
        }
        #region 报文部分数据的填写

        /// <summary>
        /// 写入申报方式
        /// </summary>
        /// <param name="xmlDoc"></param>
        private void WriteSBFS(XmlDocument xmlDoc)
        {
            // Only the first sbfsDm element is set: mode 1 writes "32" and mode 2 writes "34",
            // while any other mode leaves the template value. The null check relies on XmlNodeList
            // returning null for an index past the end, so a template without sbfsDm is left as it
            // is.
            if(PublicInfo.Sys_Comp.OD_SB_SBFS == 1)//网络申报
            {
                if(xmlDoc.GetElementsByTagName("sbfsDm")[0] != null) xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = "32";
            }
            else if(PublicInfo.Sys_Comp.OD_SB_SBFS == 2)//纸质申报
            {
                if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null) xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = "34";
            }
        }
  
        /// <summary>
        /// 拷贝Node 节点作为同级节点，在原来的节点下边增加一个列节点
        /// </summary>
        /// <param name="subxmlnode"></param>
        private void CloneNode(XmlNode subxmlnode)
        {
            // Deep-copies the first child with all its descendants and appends the copy as the
            // last child of the same parent, adding one more entry after the existing ones. A node
            // with no children makes Item(0) return null and the call throw
            // NullReferenceException.
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));

        }
        /// <summary>
        /// 拷贝Node 节点作为同级节点，在原来的节点下边增加一个列节点
        /// </summary>
        /// <param name="subxmlnode"></param>
        private void CloneNode1(XmlNode subxmlnode)
        {
            // Works like CloneNode but copies the second child. A node with fewer than two
            // children makes Item(1) return null and the call throw NullReferenceException.
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(1).CloneNode(true));

        }
        #endregion
    }
}
