/*
 * Queries a remote service for the declaration and financial-statement records of one registration
 * number and period, then fetches each record's form data into model objects. GetLSSJPZXHXMLFromG3
 * sends a compressed SQL text through FxSoap and turns each child of the reply's "jmbaGrid" node
 * into a WQSJCX_JD_MOD carrying a key and a form number (BDH). It then calls SetXMLInnertextToMod,
 * which asks GetG3BBBWSqlByBDHandColunmBZ for each row's form SQL, sends it, keeps the reply in
 * Xmlstring and lets SetXMlToWqsjcxbbbw2WithColumnBZ parse it into the row's lists in place. The
 * properties SZBZ, inBDH and YJNbiaozi steer these steps, so callers set them first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using Pelbevio.eTax.OnlineDeclare.Model.WQSJCX;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib.WQSJCX;
using Pelbevio.eTax.Common.Model;
using SB_CompressStr = Pelbevio.eTax.Dalneren.ClassLib.SB_CompressStr;


namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    //网络申报查询 G3 接口方法
    public class WQSJCXComMethod_G3
    {
        //查询SQL 通用信息：
        private string _djxh;
        /// <summary>
        /// Inside GetLSSJPZXHXMLFromG3 the parameters djxh, skssqq, skssqz and ZSXM_DM hide the
        /// properties of the same names. The query therefore uses the values passed in, not the
        /// values stored in these fields.
        /// </summary>
        private string _skssqq;
        private string _skssqz;
        private string _ZSXM_DM;
        private string _SZMC;
        private List<int> _BDHList;
        /// <summary>
        /// Backs inBDH. When BZ is "cwbb", GetLSSJPZXHXMLFromG3 copies it into the BDH of every
        /// row. That BDH then picks the SQL and the parser for each row, so the number must be one
        /// that GetG3BBBWSqlByBDHandColunmBZ knows, or the row gets an empty query and no data.
        /// </summary>
        private int _inBDH;
        /// <summary>
        /// Backs SZBZ. SetXMLInnertextToMod compares it only with "cwbb". That value keys each row
        /// by Zlbscjuuid and, for every form but 510, sends the request to the
        /// "C00.TY.SQL.columnname" service. Any other value, null included, keys rows by Pzxh and
        /// uses the declaration-form service.
        /// </summary>
        private string _SZBZ;
        /// <summary>
        /// Backs YJNbiaozi. Forms 911, 912 and 913 read it twice, once when their SQL is built and
        /// again when the reply is parsed, so it must not change between those two steps. The year
        /// tables return other amount columns than the month and season tables, and a parser branch
        /// that does not match the query finds none of its fields.
        /// </summary>
        private string _YJNbiaozi;

        /// <summary>
        /// 登记序号
        /// </summary>
        public string djxh { get { return _djxh; } set { _djxh = value; } }

        /// <summary>
        /// 税款所属期起
        /// </summary>
        public string skssqq { get { return _skssqq; } set { _skssqq = value; } }

        /// <summary>
        /// 税款所属期止
        /// </summary>
        public string skssqz { get { return _skssqz; } set { _skssqz = value; } }

        /// <summary>
        /// 接口查询 常量 
        /// </summary>
        public string ZSXM_DM { get { return _ZSXM_DM; } set { _ZSXM_DM = value; } }

        /// <summary>
        /// 说明名称
        /// </summary>
        public string SZMC { get { return _SZMC; } set { _SZMC = value; } }

        /// <summary>
        /// 表单号
        /// </summary>
        public List<int> BDHList { get { return _BDHList; } set { _BDHList = value; } }

        /// <summary>
        /// 表单号 BDH
        /// </summary>
        public int inBDH { get { return _inBDH; } set { _inBDH = value; } }

        /// <summary>
        /// 说明标志 比如会计报表
        /// </summary>
        public string SZBZ { get { return _SZBZ; } set { _SZBZ = value; } }

        /// <summary>
        /// 月季年3张表标志cwbb，会计报表类
        /// </summary>
        public string YJNbiaozi { get { return _YJNbiaozi; } set { _YJNbiaozi = value; } }


        /// <summary>
        /// 从税务系统获取历史数据凭证序号，从TaxOD中获取所有附加的凭证序号
        /// </summary>
        /// <param name="djxh">登记序号</param>
        /// <param name="skssqq">税款所属期起</param>
        /// <param name="skssqz">税款所属期止</param>
        /// <param name="ZSXM_DM">接口查询 常量</param>
        /// <param name="BZ">标志</param>
        /// <returns>查询结果</returns>
        public List<WQSJCX_JD_MOD> GetLSSJPZXHXMLFromG3(string djxh, string skssqq, string skssqz, string ZSXM_DM,string BZ)
        {
            string strErrInfo = "";
            // Exactly one of the three branches below appends to this builder, chosen by BZ, so
            // the text always starts with a select and ends with the last condition of that
            // branch.
            StringBuilder sql = new StringBuilder();
            XmlNode resultxmlNode = null;
            List<WQSJCX_JD_MOD> jdXmlList = new List<WQSJCX_JD_MOD>();
            // The try also covers the call to SetXMLInnertextToMod. An exception in any per-form
            // request or parse is therefore caught below and ends the whole run, and rows after
            // the failing one get no form data.
            try
            {
                // Each value is placed inside a single-quoted SQL literal, so quotes are doubled
                // first. For example, O'Brien becomes O''Brien. A null value stays null and is
                // concatenated as nothing, which gives an empty literal.
                string djxhSql = EscapeSqlValue(djxh);
                // The period strings are escaped like the other values but their format is not
                // checked here. The format is enforced only by to_date on the server side of the
                // query.
                string skssqqSql = EscapeSqlValue(skssqq);
                string skssqzSql = EscapeSqlValue(skssqz);
                string zsxmdmSql = EscapeSqlValue(ZSXM_DM);

                // BZ picks the source table. "fjsf" and any other value build the same query
                // against sb_sbxx. Only "cwbb" reads SB_ZLBSCJB.
                if (BZ== "fjsf")
                {
                    // The '' columns pad the select list to eight columns. The reply is read by
                    // element names "aa" and "bb", so the first two selected columns must stay
                    // first and second.
                    sql.Append("select pzxh,yzpzzl_dm,'','','','','','' from HX_SB.sb_sbxx where ");
                    // This fragment ends in "and" with no trailing space, and the next fragment
                    // starts with a space, which keeps the keywords apart. For a djxh of A the two
                    // join as djxh='A' and skssqq=to_date(...). An edit to either fragment must
                    // keep a space on one side.
                    sql.Append("djxh='" + djxhSql + "' and");
                    // The period bounds must be text in the year-month-day pattern given to
                    // to_date. A record matches only when both of its stored bounds equal the
                    // arguments exactly, not when it merely falls inside the range.
                    sql.Append(" skssqq=to_date('" + skssqqSql + "','yyyy-MM-dd') and ");
                    sql.Append(" skssqz=to_date('" + skssqzSql + "','yyyy-MM-dd') and ");
                    sql.Append(" ZSXM_DM='" + zsxmdmSql + "' and");
                    sql.Append(" ZFBZ_1='N'");
                }
                else if (BZ == "cwbb")
                {
                    // The third column lrrq is selected, but only "aa" and "bb" are read below.
                    sql.Append("select t.zlbscjuuid,t.bszl_dm,t.lrrq ,'','','','','' from HX_SB.SB_ZLBSCJB t where ");
                    // In this branch the ZSXM_DM argument is compared with bszl_dm, and the key
                    // returned first is zlbscjuuid rather than pzxh. The rows built from this
                    // reply therefore carry Zlbscjuuid and Bszl_dm instead of Pzxh and Yzpzzldm.
                    sql.Append("t.djxh='" + djxhSql + "' and ");
                    // Unlike the other branches, rows whose zfbz_1 is null are also accepted here.
                    sql.Append("(zfbz_1 = 'N' or zfbz_1 is null) and ");
                    // This table names its period columns ssqq and ssqz. The same skssqq and
                    // skssqz arguments are matched against them with exact equality, as in the
                    // other branches.
                    sql.Append("t.ssqq=to_date('" + skssqqSql + "','yyyy-MM-dd') and ");
                    sql.Append("t.ssqz=to_date('" + skssqzSql + "','yyyy-MM-dd') and ");
                    // Rows come back newest lrrq first, so when several entries exist the returned
                    // list starts with the latest one.
                    sql.Append("t.bszl_dm='" + zsxmdmSql + "' order by t.lrrq desc");
                }
                else
                {
                    sql.Append("select pzxh,yzpzzl_dm,'','','','','','' from HX_SB.sb_sbxx where ");
                    sql.Append("djxh='" + djxhSql + "' and ");
                    sql.Append(" skssqq=to_date('" + skssqqSql + "','yyyy-MM-dd') and ");
                    sql.Append(" skssqz=to_date('" + skssqzSql + "','yyyy-MM-dd') and ");
                    sql.Append(" ZSXM_DM='" + zsxmdmSql + "' and");
                    sql.Append(" ZFBZ_1='N'");
                }
                
                string strsql = sql.ToString();
                FxResult svResult = new FxResult();
                // Only "fjsf" goes through Submit_Requestds. Every other BZ, including "cwbb",
                // uses Submit_Request on the same service name.
                if (BZ != "fjsf")
                {
                    // The SQL goes through SB_CompressStr.Compress first, so the service receives
                    // the compressed text rather than the plain query. The per-form requests in
                    // SetXMLInnertextToMod send their SQL the same way.
                    svResult = new FxSoap().Submit_Request("SJJZ.TY.SDJMBACX.Commom", SB_CompressStr.Compress(sql.ToString()));
                } 
                else
                {
                    // The reply from this call is read with the same "jmbaGrid" path and the same
                    // "aa" and "bb" element names as the replies of the other branches.
                    svResult = new FxSoap().Submit_Requestds("SJJZ.TY.SDJMBACX.Commom", SB_CompressStr.Compress(sql.ToString()));
                }
                 
                 // The reply text is kept before parsing so that the catch block can show it. If
                 // an exception is thrown before this line, the warning shows an empty string.
                 strErrInfo = svResult.Value;

                // When Flag is false, Value is shown as the warning text and is never parsed as
                // XML, and no per-form query runs.
                if (svResult.Flag)
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    // LoadXml throws on text that is not well-formed XML. The catch below then
                    // shows the raw reply kept in strErrInfo and logs the exception, and the
                    // method returns the still empty list.
                    xmlDoc.LoadXml(svResult.Value);
                    // The reply is copied into a second document through InnerXml, and the path
                    // lookup runs on that copy.
                    XmlDocument xmlNewDoc = new XmlDocument();
                    xmlNewDoc.InnerXml = xmlDoc.InnerXml;
                    // Each child of the node found here becomes one WQSJCX_JD_MOD, in reply order.
                    // The children of each of those nodes are then scanned by element name.
                    resultxmlNode = SBBW_XmlOpr.GetNodeByPath(xmlNewDoc, "jmbaGrid");
                    
                    // A missing or empty "jmbaGrid" leaves the list empty, and the per-form
                    // queries in SetXMLInnertextToMod are not run.
                    if (resultxmlNode != null && resultxmlNode.ChildNodes.Count > 0)
                    {
                        // The three loops differ only in which properties "aa" and "bb" fill and
                        // in where BDH comes from. Every row gets the registration number, period
                        // and item code from the arguments, not from the reply.
                        if (BZ == "fjsf")
                        {
                            //遍历
                            for (int t = 0; t < resultxmlNode.ChildNodes.Count; t++)
                            {
                                WQSJCX_JD_MOD jdWqsjcxXmlstringMod = new WQSJCX_JD_MOD();
                                // The registration number, period and item code are stored as
                                // passed, untrimmed, while the values read from the reply below
                                // are trimmed.
                                jdWqsjcxXmlstringMod.Djxh = djxh;
                                jdWqsjcxXmlstringMod.Skssqq = skssqq;
                                jdWqsjcxXmlstringMod.Skssqz = skssqz;
                                jdWqsjcxXmlstringMod.ZSXMDM = ZSXM_DM;
                                // The inner loop checks the name of every child, so the order of
                                // "aa" and "bb" inside a row does not matter. If a name appears
                                // twice in one row, the later value overwrites the earlier one.
                                XmlNode jd_XmlNode = resultxmlNode.ChildNodes.Item(t);

                                //凭证序号
                                for (int j = 0; j < jd_XmlNode.ChildNodes.Count; j++)
                                {
                                    if (jd_XmlNode.ChildNodes[j].Name == "aa")
                                    {
                                        // InnerText is trimmed, so spaces or line breaks around
                                        // the value are dropped before it becomes the key of the
                                        // form query. For example, an "aa" text of " 123 " is
                                        // stored as "123".
                                        jdWqsjcxXmlstringMod.Pzxh = jd_XmlNode.ChildNodes[j].InnerText.Trim();
                                    }

                                    if (jd_XmlNode.ChildNodes[j].Name == "bb")
                                    {
                                        // Yzpzzldm and BDH are set from the same trimmed text in
                                        // the same step, so a row's code and form number always
                                        // agree.
                                        jdWqsjcxXmlstringMod.Yzpzzldm = jd_XmlNode.ChildNodes[j].InnerText.Trim();
                                        // BDH is derived from the code in "bb". A code not listed
                                        // in YzpzzdmToBDH gives 0, and no form SQL is built for 0.
                                        jdWqsjcxXmlstringMod.BDH = YzpzzdmToBDH(jd_XmlNode.ChildNodes[j].InnerText.Trim());
                                    }

                                }
                                // The row is added even when neither "aa" nor "bb" was found. In
                                // that case its key and BDH stay unset, and SetXMLInnertextToMod
                                // still builds and sends a query for it.
                                jdXmlList.Add(jdWqsjcxXmlstringMod);
                            }
                        }
                        else if (BZ == "cwbb")
                        {
                            //遍历
                            for (int t = 0; t < resultxmlNode.ChildNodes.Count; t++)
                            {
                                WQSJCX_JD_MOD jdWqsjcxXmlstringMod = new WQSJCX_JD_MOD();
                                jdWqsjcxXmlstringMod.Djxh = djxh;
                                jdWqsjcxXmlstringMod.Skssqq = skssqq;
                                jdWqsjcxXmlstringMod.Skssqz = skssqz;
                                jdWqsjcxXmlstringMod.ZSXMDM = ZSXM_DM;
                                XmlNode jd_XmlNode = resultxmlNode.ChildNodes.Item(t);

                                //凭证序号
                                for (int j = 0; j < jd_XmlNode.ChildNodes.Count; j++)
                                {
                                    if (jd_XmlNode.ChildNodes[j].Name == "aa")
                                    {
                                        // Here the first column is zlbscjuuid.
                                        // SetXMLInnertextToMod uses it as the key only when the
                                        // SZBZ property is also "cwbb".
                                        jdWqsjcxXmlstringMod.Zlbscjuuid = jd_XmlNode.ChildNodes[j].InnerText.Trim();
                                    }

                                    if (jd_XmlNode.ChildNodes[j].Name == "bb")
                                    {
                                        jdWqsjcxXmlstringMod.Bszl_dm = jd_XmlNode.ChildNodes[j].InnerText.Trim();
                                        // In the "cwbb" branch BDH comes from the instance
                                        // property inBDH, not from the row. The caller must set
                                        // inBDH before calling, or every row gets that field's
                                        // current value, which is 0 if it was never set.
                                        jdWqsjcxXmlstringMod.BDH = inBDH;
                                    }

                                }
                                jdXmlList.Add(jdWqsjcxXmlstringMod);
                            }
                        }
                        else
                        {
                            //遍历
                            for (int t = 0; t < resultxmlNode.ChildNodes.Count; t++)
                            {
                                // This loop maps rows exactly as the "fjsf" loop does. A null or
                                // unexpected BZ therefore still yields rows with Pzxh, Yzpzzldm
                                // and a BDH from YzpzzdmToBDH; only the request method above
                                // differs.
                                WQSJCX_JD_MOD jdWqsjcxXmlstringMod = new WQSJCX_JD_MOD();
                                jdWqsjcxXmlstringMod.Djxh = djxh;
                                jdWqsjcxXmlstringMod.Skssqq = skssqq;
                                jdWqsjcxXmlstringMod.Skssqz = skssqz;
                                jdWqsjcxXmlstringMod.ZSXMDM = ZSXM_DM;
                                XmlNode jd_XmlNode = resultxmlNode.ChildNodes.Item(t);

                                //凭证序号
                                for (int j = 0; j < jd_XmlNode.ChildNodes.Count; j++)
                                {
                                    if (jd_XmlNode.ChildNodes[j].Name == "aa")
                                    {
                                        jdWqsjcxXmlstringMod.Pzxh = jd_XmlNode.ChildNodes[j].InnerText.Trim();
                                    }

                                    if (jd_XmlNode.ChildNodes[j].Name == "bb")
                                    {
                                        jdWqsjcxXmlstringMod.Yzpzzldm = jd_XmlNode.ChildNodes[j].InnerText.Trim();
                                        // A code known to YzpzzdmToBDH yields 510, 516, 580, 581
                                        // or 1208. Any other code yields 0, and for 0 the form
                                        // query is empty.
                                        jdWqsjcxXmlstringMod.BDH = YzpzzdmToBDH(jd_XmlNode.ChildNodes[j].InnerText.Trim());
                                    }

                                }
                                jdXmlList.Add(jdWqsjcxXmlstringMod);
                            }
                        }
                        //将报表数据加到jdXmlList
                        SetXMLInnertextToMod(jdXmlList);
                    }

                }
                else
                {
                    // A failed service call returns null. An exception returns whatever rows were
                    // built so far. Callers must handle both.
                    MessageEx.ShowWarnMsg(strErrInfo);
                    return null;
                }

            }
            catch (Exception ex)
            {

                // strErrInfo holds the reply text when the exception came after the reply arrived,
                // for example from LoadXml or from a per-form step. The user then sees the service
                // text, while the exception itself goes only to Log.Error.
                MessageEx.ShowWarnMsg(strErrInfo);
                Log.Error(ex);
            }
            // Reached on success and after a caught exception. A successful reply with no
            // "jmbaGrid" rows gives an empty list, not null.
            return jdXmlList;
        }

        /// <summary>
        /// 将每个申报TY_xml对应到各自ZlbscjuuidList中的WqsjcxbbbwList的名称值对查询结果中，
        /// 之后显示到界面上！！
        /// </summary>
        /// <param name="wqsjcxModList">WQSJCX_JD_MOD</param>
        public void SetXMLInnertextToMod(List<WQSJCX_JD_MOD> wqsjcxModList)
        {
            #region 每个表单 各自的 报表申报数据处理

            // Financial-statement rows are keyed by Zlbscjuuid. All other rows are keyed by Pzxh,
            // further down.
            if (SZBZ == "cwbb")
            {
                //凭证序号
                for (int t = 0; t < wqsjcxModList.Count; t++)
                {
                    // For financial statements the key is the zlbscjuuid read from "aa", and the
                    // statement queries compare it with t.zlbscjuuid.
                    string GzID = wqsjcxModList[t].Zlbscjuuid;//凭证序号
                    string G3chaxunBZ = ""; //查询条件bq lj sn 
                    int cishu = 0; //1本期；2累计
                    // BDH picks both the SQL and the parser. For a number
                    // GetG3BBBWSqlByBDHandColunmBZ does not know, such as 0, the SQL is empty, yet
                    // in this branch it is still sent, and the parser then fills nothing.
                    int bdh = wqsjcxModList[t].BDH; //表单号

                    // The flag is empty here. Forms that need "bq" or "lj" rebuild the SQL inside
                    // their own branch.
                    string sqlG3 = GetG3BBBWSqlByBDHandColunmBZ(bdh, GzID, G3chaxunBZ);
                    List<WQSJCX_BBBW_MOD2> jisuanqingdanList = new List<WQSJCX_BBBW_MOD2>();

                    // For form 510 in this branch no request is sent, and the row keeps no line
                    // items.
                    if (bdh == 510)
                    {

                    }
                    else
                    {

                        // Financial statements use the "C00.TY.SQL.columnname" service.
                        // Declaration forms below use "SJJZ.TY.CXJK26.Commom".
                        FxResult rsErr = new FxSoap().Submit_Request("C00.TY.SQL.columnname", SB_CompressStr.Compress(sqlG3));
                        // The reply is stored on the row before parsing, because
                        // SetXMlToWqsjcxbbbw2WithColumnBZ reads it from Xmlstring rather than
                        // taking it as a parameter.
                        if (rsErr.Flag)
                        {
                            wqsjcxModList[t].Xmlstring = rsErr.Value;
                            // For 924, 921 and 923 this fills one of the Cwbb_* lists. For 913,
                            // 911 and 912 the outcome also depends on YJNbiaozi, which picks both
                            // the queried columns and the parsed fields.
                            SetXMlToWqsjcxbbbw2WithColumnBZ(wqsjcxModList[t].BDH, wqsjcxModList[t], G3chaxunBZ);

                        }
                        else
                        {
                            // A failed row only shows a warning. The loop goes on with the next
                            // row, and the failed row keeps no line items.
                            MessageEx.ShowWarnMsg(rsErr.Value.ToString());
                        }
                    }
                }
            }
            else
            {
                //凭证序号
                for (int t = 0; t < wqsjcxModList.Count; t++)
                {

                    // For declaration forms the key is the Pzxh read from "aa" by
                    // GetLSSJPZXHXMLFromG3.
                    string GzID = wqsjcxModList[t].Pzxh;//凭证序号
                    string G3chaxunBZ = ""; //查询条件bq lj sn 
                    int cishu = 0; //1本期；2累计
                    int bdh = wqsjcxModList[t].BDH; //表单号

                    // This first SQL, built with an empty flag, is the one forms 1208, 516, 580
                    // and 581 send. For 510 it is empty and is replaced in each pass below.
                    string sqlG3 = GetG3BBBWSqlByBDHandColunmBZ(bdh, GzID, G3chaxunBZ);
                    List<WQSJCX_BBBW_MOD2> jisuanqingdanList = new List<WQSJCX_BBBW_MOD2>();

                    // Form 510 is fetched twice, first "bq" and then "lj". Each fetch has its own
                    // column set, and the two results are merged.
                    if (bdh == 510)//无本期 累计区分
                    {
                        //设置循环次数
                        cishu = 2;
                        // Collects the items of both passes. After the loop it replaces
                        // WqsjcxbbbwList2, so the row ends with all "bq" items followed by all
                        // "lj" items. For example, 24 items from the first pass and 26 from the
                        // second give a list of 50, the first 24 of them from "bq".
                        List<WQSJCX_BBBW_MOD2> jisuanqingdanListHZ = new List<WQSJCX_BBBW_MOD2>();

                        for (int i = 1; i <= cishu; i++)
                        {
                            if (i == 1)
                            {
                                G3chaxunBZ = "bq";
                                sqlG3 = GetG3BBBWSqlByBDHandColunmBZ(bdh, GzID, G3chaxunBZ);
                            }
                            else if (i == 2)
                            {

                                G3chaxunBZ = "lj";
                                sqlG3 = GetG3BBBWSqlByBDHandColunmBZ(bdh, GzID, G3chaxunBZ);
                            }

                            // Both passes use the same service. A failed pass only warns, so the
                            // merged list can end up holding only the other pass's items, or
                            // nothing.
                            FxResult rsErr = new FxSoap().Submit_Request("SJJZ.TY.CXJK26.Commom", SB_CompressStr.Compress(sqlG3));
                            if (rsErr.Flag)
                            {
                                // Xmlstring is overwritten on each pass, so after the loop it
                                // holds the "lj" reply, or the "bq" reply if the second request
                                // failed.
                                wqsjcxModList[t].Xmlstring = rsErr.Value;
                                // This call rebuilds WqsjcxbbbwList2 from scratch on every pass.
                                // The items must therefore be copied into the merged list right
                                // after each call, or the "bq" values are lost when "lj" is read.
                                SetXMlToWqsjcxbbbw2WithColumnBZ(wqsjcxModList[t].BDH, wqsjcxModList[t], G3chaxunBZ);

                                jisuanqingdanListHZ.AddRange(wqsjcxModList[t].WqsjcxbbbwList2);
                            }
                            else
                            {
                                MessageEx.ShowWarnMsg(rsErr.Value.ToString());
                            }

                        }
                        //汇总list加到zlbscjuuid的list对象中
                        wqsjcxModList[t].WqsjcxbbbwList2 = jisuanqingdanListHZ;

                    }
                    else if (bdh == 1208)//区分顺序 使用数据源
                    {
                        // Form 1208 is sent through Submit_Requestds. Its reply can carry several
                        // rows, which are told apart by their first column.
                        FxResult rsErr = new FxSoap().Submit_Requestds("SJJZ.TY.CXJK26.Commom", SB_CompressStr.Compress(sqlG3));
                        // On failure the parser is not called, so WqsjcxbbbwList2 and Xmlstring
                        // keep whatever they held before.
                        if (rsErr.Flag)
                        {
                            wqsjcxModList[t].Xmlstring = rsErr.Value;
                            SetXMlToWqsjcxbbbw2WithColumnBZ(wqsjcxModList[t].BDH, wqsjcxModList[t], G3chaxunBZ);

                        }
                        else
                        {
                            MessageEx.ShowWarnMsg(rsErr.Value.ToString());
                        }

                    }
                    else
                    {
                        // Forms 516, 580 and 581 come here, and so does any other number, such as
                        // 0, whose empty SQL is still sent.
                        FxResult rsErr = new FxSoap().Submit_Request("SJJZ.TY.CXJK26.Commom", SB_CompressStr.Compress(sqlG3));
                        if (rsErr.Flag)
                        {
                            wqsjcxModList[t].Xmlstring = rsErr.Value;
                            SetXMlToWqsjcxbbbw2WithColumnBZ(wqsjcxModList[t].BDH, wqsjcxModList[t], G3chaxunBZ);

                        }
                        else
                        {
                            MessageEx.ShowWarnMsg(rsErr.Value.ToString());
                        }

                    }

                }
            }

            #endregion

        }

        /// <summary>
        /// 将查询对象WQSJCX_JD_MOD的xml转换为名称值对，
        /// 同时将结果加到WQSJCX_JD_MOD的WqsjcxbbbwList2或会计报表列表中！
        /// </summary>
        /// <param name="inBDH">表单号</param>
        /// <param name="jdMod">查询对象WQSJCX_JD_MOD</param>
        /// <param name="G3chaxunBZ">查询条件bq lj</param>
        /// <returns>将xml转为名称值对集合对象的jdModif</returns>
        public WQSJCX_JD_MOD SetXMlToWqsjcxbbbw2WithColumnBZ(int inBDH, WQSJCX_JD_MOD jdMod, string G3chaxunBZ)
        {

            // This stays an empty model unless a form branch below takes the row. Callers above
            // ignore the return value and rely on jdMod being changed in place.
            WQSJCX_JD_MOD jdModif = new WQSJCX_JD_MOD();
            List<WQSJCX_BBBW_MOD2> resultBBBWMod2List = new List<WQSJCX_BBBW_MOD2>();
            // One XmlDocument serves every branch. Each branch tests a different inBDH, so at most
            // one branch runs per call and the document is loaded at most once.
            XmlDocument xmlDoc = new XmlDocument();
            XmlNode resultxmlNode = null;
            // Each statement branch fills one of these lists and assigns it to jdMod whole when
            // the reply has rows, so a row's earlier list is replaced, never appended to.
            List<WQSJCX_BBBW_MOD_CWBB_Zcfzb> resultBBBWMod2List_CWBB_Zcfzb = new List<WQSJCX_BBBW_MOD_CWBB_Zcfzb>();
            List<WQSJCX_BBBW_MOD_CWBB_Lrb> resultBBBWMod2List_CWBB_Lrb = new List<WQSJCX_BBBW_MOD_CWBB_Lrb>();
            List<WQSJCX_BBBW_MOD_CWBB_Xjllb> resultBBBWMod2List_CWBB_Xjllb = new List<WQSJCX_BBBW_MOD_CWBB_Xjllb>();

            #region 表单每个String 名称值对取到对象WQSJCX_BBBW_MOD2

            #region 510

            // Inside this method the parameter inBDH hides the property of the same name. Callers
            // pass the row's own BDH.
            if (inBDH == 510)
            {
                // Every branch changes jdMod itself: it replaces WqsjcxbbbwList2 or one of the
                // Cwbb_* lists. A null jdMod leaves the result empty.
                if (jdMod != null)
                {
                    //加载查询的所有名称值对
                    jdMod.WqsjcxbbbwList2 = WQSJCX_SetG3BBBW.ChushihuaWqsjcxbbbw3WithColumnBZ(inBDH, G3chaxunBZ);

                    if (!string.IsNullOrEmpty(jdMod.Xmlstring))
                    {
                        // LoadXml throws on malformed text. Nothing in this method or in
                        // SetXMLInnertextToMod catches it, so it reaches the caller, which is the
                        // try block of GetLSSJPZXHXMLFromG3 when the run started there.
                        xmlDoc.LoadXml(jdMod.Xmlstring);
                        //获取节点 的内容，并判断是否获取到数据
                        resultxmlNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "tyCx26Grid/tyCx26Gridlb");
                        // The fields sit as children of "tyCx26Grid/tyCx26Gridlb". Without that
                        // node, or with no children under it, every item keeps the JDInnerText the
                        // initializer gave it.
                        if (resultxmlNode != null && resultxmlNode.ChildNodes.Count > 0)
                        {
                            //全表里循环
                            //遍历
                            for (int i = 0; i < resultxmlNode.ChildNodes.Count; i++)
                            {
                                //innertext是节点上值 不是属性
                                for (int j = 0; j < jdMod.WqsjcxbbbwList2.Count; j++)
                                {
                                    // A reply element fills an item only when its name equals
                                    // JdName and the item's flag matches the current pass. Items
                                    // of the other pass keep their initial text.
                                    if (resultxmlNode.ChildNodes[i].Name == jdMod.WqsjcxbbbwList2[j].JdName
                                        && jdMod.WqsjcxbbbwList2[j].G3ChaxunBZ == G3chaxunBZ)
                                    {
                                        jdMod.WqsjcxbbbwList2[j].JDInnerText = resultxmlNode.ChildNodes[i].InnerText.Trim();
                                    }
                                }

                            }
                        }

                        // For 510 jdMod is returned only when reply XML was present. Forms 516,
                        // 580 and 581 below return it even with an empty reply.
                        jdModif = jdMod;
                    }
                }
            }

            #endregion

            #region 516

            // Forms 516, 580 and 581 share one shape: fresh items from the initializer with an
            // empty flag, then matching by JdName alone with no flag check. jdMod is returned even
            // when Xmlstring is empty.
            if (inBDH == 516)
            {
                if (jdMod != null)
                {
                    //加载查询的所有名称值对
                    jdMod.WqsjcxbbbwList2 = WQSJCX_SetG3BBBW.ChushihuaWqsjcxbbbw3WithColumnBZ(inBDH, "");

                    if (!string.IsNullOrEmpty(jdMod.Xmlstring))
                    {
                        xmlDoc.LoadXml(jdMod.Xmlstring);
                        //获取节点 的内容，并判断是否获取到数据
                        resultxmlNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "tyCx26Grid/tyCx26Gridlb");
                        if (resultxmlNode != null && resultxmlNode.ChildNodes.Count > 0)
                        {
                            //全表里循环
                            //遍历
                            for (int i = 0; i < resultxmlNode.ChildNodes.Count; i++)
                            {
                                //innertext是节点上值 不是属性
                                for (int j = 0; j < jdMod.WqsjcxbbbwList2.Count; j++)
                                {
                                    // Each reply field overwrites every item whose JdName equals
                                    // its element name. Items with no matching field keep their
                                    // initial text.
                                    if (resultxmlNode.ChildNodes[i].Name == jdMod.WqsjcxbbbwList2[j].JdName)
                                    {
                                        jdMod.WqsjcxbbbwList2[j].JDInnerText = resultxmlNode.ChildNodes[i].InnerText.Trim();
                                    }
                                }

                            }
                        }




                    }
                    jdModif = jdMod;
                }
            }

            #endregion

            #region 580

            // Same steps as 516, with the item list the initializer builds for 580.
            if (inBDH == 580)
            {
                if (jdMod != null)
                {
                    //加载查询的所有名称值对
                    jdMod.WqsjcxbbbwList2 = WQSJCX_SetG3BBBW.ChushihuaWqsjcxbbbw3WithColumnBZ(inBDH, "");

                    if (!string.IsNullOrEmpty(jdMod.Xmlstring))
                    {
                        xmlDoc.LoadXml(jdMod.Xmlstring);
                        //获取节点 的内容，并判断是否获取到数据
                        resultxmlNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "tyCx26Grid/tyCx26Gridlb");
                        if (resultxmlNode != null && resultxmlNode.ChildNodes.Count > 0)
                        {
                            //全表里循环
                            //遍历
                            for (int i = 0; i < resultxmlNode.ChildNodes.Count; i++)
                            {
                                //innertext是节点上值 不是属性
                                for (int j = 0; j < jdMod.WqsjcxbbbwList2.Count; j++)
                                {
                                    if (resultxmlNode.ChildNodes[i].Name == jdMod.WqsjcxbbbwList2[j].JdName)
                                    {
                                        jdMod.WqsjcxbbbwList2[j].JDInnerText = resultxmlNode.ChildNodes[i].InnerText.Trim();
                                    }
                                }

                            }
                        }




                    }
                    jdModif = jdMod;
                }
            }

            #endregion

            #region 581

            // Same steps as 516, with the item list the initializer builds for 581.
            if (inBDH == 581)
            {
                if (jdMod != null)
                {
                    //加载查询的所有名称值对
                    jdMod.WqsjcxbbbwList2 = WQSJCX_SetG3BBBW.ChushihuaWqsjcxbbbw3WithColumnBZ(inBDH, "");

                    if (!string.IsNullOrEmpty(jdMod.Xmlstring))
                    {
                        xmlDoc.LoadXml(jdMod.Xmlstring);
                        //获取节点 的内容，并判断是否获取到数据
                        resultxmlNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "tyCx26Grid/tyCx26Gridlb");
                        if (resultxmlNode != null && resultxmlNode.ChildNodes.Count > 0)
                        {
                            //全表里循环
                            //遍历
                            for (int i = 0; i < resultxmlNode.ChildNodes.Count; i++)
                            {
                                //innertext是节点上值 不是属性
                                for (int j = 0; j < jdMod.WqsjcxbbbwList2.Count; j++)
                                {
                                    if (resultxmlNode.ChildNodes[i].Name == jdMod.WqsjcxbbbwList2[j].JdName)
                                    {
                                        jdMod.WqsjcxbbbwList2[j].JDInnerText = resultxmlNode.ChildNodes[i].InnerText.Trim();
                                    }
                                }

                            }
                        }




                    }
                    jdModif = jdMod;
                }
            }

            #endregion

            #region 1208

            if (inBDH == 1208)
            {
                if (jdMod != null)
                {
                    //加载查询的所有名称值对
                    List<string> ChaxunTiaojianList = new List<string>() { "城维税", "教育费附加", "地方教育费附加" };
                    // The 1208 items are built for three groups, labelled in BylineBJ. Each group
                    // is filled from its own row of the reply.
                    jdMod.WqsjcxbbbwList2 = WQSJCX_SetG3BBBW.ChushihuaWqsjcxbbbw3WithChaxunTiaojianList(inBDH, G3chaxunBZ, ChaxunTiaojianList);



                    // FindAll returns new lists that hold the same item objects as
                    // WqsjcxbbbwList2. Setting JDInnerText through city, school or localSchool
                    // therefore changes the items in the main list too.
                    List<WQSJCX_BBBW_MOD2> city = new List<WQSJCX_BBBW_MOD2>();
                    List<WQSJCX_BBBW_MOD2> school = new List<WQSJCX_BBBW_MOD2>();
                    List<WQSJCX_BBBW_MOD2> localSchool = new List<WQSJCX_BBBW_MOD2>();
                    //城维税
                    city = jdMod.WqsjcxbbbwList2.FindAll(o => o.BylineBJ == "城维税");//使用lambda和匿名方法进行筛选
                    //教育费附加
                    school = jdMod.WqsjcxbbbwList2.FindAll(o => o.BylineBJ == "教育费附加");//使用lambda和匿名方法进行筛选
                    //地方教育费附加
                    localSchool = jdMod.WqsjcxbbbwList2.FindAll(o => o.BylineBJ == "地方教育费附加");//使用lambda和匿名方法进行筛选

                    if (!string.IsNullOrEmpty(jdMod.Xmlstring))
                    {
                        // Malformed text throws here, before any group is filled, so the full
                        // initialized list stays on jdMod.
                        xmlDoc.LoadXml(jdMod.Xmlstring);
                        //获取节点 的内容，并判断是否获取到数据
                        XmlNode gridxmlNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "tyCx26Grid");

                        resultxmlNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "tyCx26Grid/tyCx26Gridlb");

                        string bymcKeyValue = "";

                        // Each child of "tyCx26Grid" is one reply row. The row's "aa" text, which
                        // is the first selected column zsxm_dm, decides which group it fills. Rows
                        // with any other "aa" text are skipped.
                        if (gridxmlNode != null && gridxmlNode.ChildNodes.Count > 0)
                        {
                            //全表里循环
                            //遍历
                            for (int i = 0; i < gridxmlNode.ChildNodes.Count; i++)
                            {

                                // SelectSingleNode("aa") finds only a direct child of the row
                                // named "aa". A row without it matches none of the three groups.
                                XmlNode kjcjdsxxtbNode = gridxmlNode.ChildNodes[i].SelectSingleNode("aa");
                                // The row node replaces the node looked up before the loop, so
                                // field matching runs inside the current row only.
                                resultxmlNode = gridxmlNode.ChildNodes[i];
                                // The comparison is exact and untrimmed: "10109" fills city,
                                // "30203" fills school and "30216" fills localSchool. A value with
                                // surrounding whitespace matches none of them.
                                if (kjcjdsxxtbNode != null && kjcjdsxxtbNode.InnerText == "10109")
                                {
                                    // Each field of the row is tried against each item of the
                                    // group. When two rows carry the same "aa" text, the later
                                    // row's values overwrite the earlier ones.
                                    for (int j = 0; j < resultxmlNode.ChildNodes.Count; j++)
                                    {
                                        for (int k = 0; k < city.Count; k++)
                                        {
                                            // A name match alone is not enough. The item's flag
                                            // must also equal the call's flag, and for 1208 the
                                            // caller passes an empty flag.
                                            if (resultxmlNode.ChildNodes[j].Name == city[k].JdName && city[k].G3ChaxunBZ == G3chaxunBZ)
                                            {
                                                city[k].JDInnerText = resultxmlNode.ChildNodes[j].InnerText.Trim();
                                            }
                                        }
                                    }
                                }
                                else if (kjcjdsxxtbNode != null && kjcjdsxxtbNode.InnerText == "30203")
                                {

                                    for (int j = 0; j < resultxmlNode.ChildNodes.Count; j++)
                                    {
                                        for (int k = 0; k < school.Count; k++)
                                        {
                                            if (resultxmlNode.ChildNodes[j].Name == school[k].JdName && school[k].G3ChaxunBZ == G3chaxunBZ)
                                            {
                                                school[k].JDInnerText = resultxmlNode.ChildNodes[j].InnerText.Trim();
                                            }
                                        }
                                    }

                                }
                                else if (kjcjdsxxtbNode != null && kjcjdsxxtbNode.InnerText == "30216")
                                {
                                    for (int j = 0; j < resultxmlNode.ChildNodes.Count; j++)
                                    {
                                        for (int k = 0; k < localSchool.Count; k++)
                                        {
                                            if (resultxmlNode.ChildNodes[j].Name == localSchool[k].JdName && localSchool[k].G3ChaxunBZ == G3chaxunBZ)
                                            {
                                                localSchool[k].JDInnerText = resultxmlNode.ChildNodes[j].InnerText.Trim();
                                            }
                                        }
                                    }

                                }
                            }

                        }
                        // The list is rebuilt in the order city, school, localSchool. Items whose
                        // BylineBJ is none of the three names are dropped. This happens only when
                        // reply XML was present.
                        jdMod.WqsjcxbbbwList2.Clear();
                        // Clearing loses no items of the three groups, because city, school and
                        // localSchool still hold them. The refill puts the groups in that fixed
                        // order.
                        jdMod.WqsjcxbbbwList2.AddRange(city);
                        jdMod.WqsjcxbbbwList2.AddRange(school);
                        jdMod.WqsjcxbbbwList2.AddRange(localSchool);
                        // When Xmlstring is empty, jdMod keeps the full initialized list in its
                        // original order, but the method returns an empty model.
                        jdModif = jdMod;
                    }
                }
            }

            #endregion




            #region 924

            // Forms 924, 921 and 923 read a "taxML" reply whose children are rows. They build one
            // new object per row, with no initializer and no flag.
            if (inBDH == 924)
            {
                if (jdMod != null)
                {
                    //加载查询的所有名称值对
                    if (!string.IsNullOrEmpty(jdMod.Xmlstring))
                    {
                        // Malformed reply text throws here and leaves Cwbb_zcfzbList untouched.
                        xmlDoc.LoadXml(jdMod.Xmlstring);
                        //获取节点 的内容，并判断是否获取到数据
                        resultxmlNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML");
                        // With no "taxML" node or no rows, Cwbb_zcfzbList is left as it was rather
                        // than emptied, though jdMod is still returned below.
                        if (resultxmlNode != null && resultxmlNode.ChildNodes.Count > 0)
                        {
                            for (int i = 0; i < resultxmlNode.ChildNodes.Count; i++)
                            {
                                // Elements missing from a row leave the matching property at the
                                // object's default, and element names not listed below are
                                // ignored.
                                WQSJCX_BBBW_MOD_CWBB_Zcfzb wqsjcxCwbbZcfzb = new WQSJCX_BBBW_MOD_CWBB_Zcfzb();

                                XmlNode bsnrNode = resultxmlNode.ChildNodes[i];
                                for (int j = 0; j < bsnrNode.ChildNodes.Count; j++)
                                {
                                    if (bsnrNode.ChildNodes[j].Name == "EWBHXH")
                                    {
                                        // The line number and the amounts are copied untrimmed, as
                                        // the service sent them, while the two item names are
                                        // trimmed and stripped of all whitespace. For example, an
                                        // NCYE_ZC text of " 100.00 " keeps its spaces.
                                        wqsjcxCwbbZcfzb.EWBBXH = bsnrNode.ChildNodes[j].InnerText.ToString();
                                    }
                                    if (bsnrNode.ChildNodes[j].Name == "ZCXMMC")
                                    {
                                        string zfbfData = bsnrNode.ChildNodes[j].InnerText.Trim();
                                        if (!string.IsNullOrEmpty(zfbfData))
                                        {
                                            // All spaces, tabs and line breaks are removed,
                                            // including inner ones. For example, " 货币 资金\r\n"
                                            // becomes "货币资金". An empty or blank name leaves the
                                            // property unset.
                                            wqsjcxCwbbZcfzb.ZCXMMC = zfbfData.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                                        }

                                    }
                                    if (bsnrNode.ChildNodes[j].Name == "QMYE_ZC")
                                    {
                                        // The four balances are kept as text. No number parsing
                                        // happens here, so values of any format pass through
                                        // unchanged.
                                        wqsjcxCwbbZcfzb.QMYE_ZC = bsnrNode.ChildNodes[j].InnerText.ToString();
                                    }
                                    if (bsnrNode.ChildNodes[j].Name == "NCYE_ZC")
                                    {
                                        wqsjcxCwbbZcfzb.NCYE_ZC = bsnrNode.ChildNodes[j].InnerText.ToString();
                                    }
                                    if (bsnrNode.ChildNodes[j].Name == "QYXMMC")
                                    {
                                        string zfbfData = bsnrNode.ChildNodes[j].InnerText.Trim();
                                        if (!string.IsNullOrEmpty(zfbfData))
                                        {
                                            wqsjcxCwbbZcfzb.QYXMMC = zfbfData.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                                        }

                                    }
                                    if (bsnrNode.ChildNodes[j].Name == "QMYE_QY")
                                    {
                                        wqsjcxCwbbZcfzb.QMYE_QY = bsnrNode.ChildNodes[j].InnerText.ToString();
                                    }
                                    if (bsnrNode.ChildNodes[j].Name == "NCYE_QY")
                                    {
                                        wqsjcxCwbbZcfzb.NCYE_QY = bsnrNode.ChildNodes[j].InnerText.ToString();
                                    }

                                }
                                // Rows keep the reply order, which the SQL sorts numerically by
                                // ewbhxh.
                                resultBBBWMod2List_CWBB_Zcfzb.Add(wqsjcxCwbbZcfzb);
                            }
                            //赋值zcfzb
                            jdMod.Cwbb_zcfzbList = resultBBBWMod2List_CWBB_Zcfzb;
                        }
                        jdModif = jdMod;
                    }
                }
            }

            #endregion

            #region 921

            // Form 921 follows 924, but each row has only a line number, a name in HMC and the two
            // amounts BQJE and SQJE_1, and the list goes to Cwbb_lrbList.
            if (inBDH == 921)
            {
                if (jdMod != null)
                {
                    //加载查询的所有名称值对
                    if (!string.IsNullOrEmpty(jdMod.Xmlstring))
                    {
                        xmlDoc.LoadXml(jdMod.Xmlstring);
                        //获取节点 的内容，并判断是否获取到数据
                        resultxmlNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML");
                        if (resultxmlNode != null && resultxmlNode.ChildNodes.Count > 0)
                        {
                            for (int i = 0; i < resultxmlNode.ChildNodes.Count; i++)
                            {
                                // One object per row. A row whose HMC is missing or holds only
                                // whitespace keeps HMC unset, as with the item names in 924.
                                WQSJCX_BBBW_MOD_CWBB_Lrb cwbb_Lrb = new WQSJCX_BBBW_MOD_CWBB_Lrb();

                                XmlNode bsnrNode = resultxmlNode.ChildNodes[i];
                                for (int j = 0; j < bsnrNode.ChildNodes.Count; j++)
                                {
                                    if (bsnrNode.ChildNodes[j].Name == "EWBHXH")
                                    {
                                        cwbb_Lrb.EWBBXH = bsnrNode.ChildNodes[j].InnerText.ToString();
                                    }
                                    if (bsnrNode.ChildNodes[j].Name == "HMC")
                                    {
                                        string zfbfData = bsnrNode.ChildNodes[j].InnerText.Trim();
                                        if (!string.IsNullOrEmpty(zfbfData))
                                        {
                                            cwbb_Lrb.HMC = zfbfData.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                                        }

                                    }
                                    if (bsnrNode.ChildNodes[j].Name == "BQJE")
                                    {
                                        cwbb_Lrb.BQJE = bsnrNode.ChildNodes[j].InnerText.ToString();
                                    }
                                    if (bsnrNode.ChildNodes[j].Name == "SQJE_1")
                                    {
                                        cwbb_Lrb.SQJE_1 = bsnrNode.ChildNodes[j].InnerText.ToString();
                                    }
                                }
                                resultBBBWMod2List_CWBB_Lrb.Add(cwbb_Lrb);
                            }
                            // Replaced only when the reply had rows. An empty reply keeps the
                            // previous Cwbb_lrbList.
                            jdMod.Cwbb_lrbList = resultBBBWMod2List_CWBB_Lrb;
                        }
                        jdModif = jdMod;
                    }
                }

            }

            #endregion

            #region 923

            // Form 923 matches 921 element for element. Only the object type and the target list,
            // Cwbb_xjllbList, differ.
            if (inBDH == 923)
            {
                if (jdMod != null)
                {
                    //加载查询的所有名称值对
                    if (!string.IsNullOrEmpty(jdMod.Xmlstring))
                    {
                        xmlDoc.LoadXml(jdMod.Xmlstring);
                        //获取节点 的内容，并判断是否获取到数据
                        resultxmlNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML");
                        if (resultxmlNode != null && resultxmlNode.ChildNodes.Count > 0)
                        {
                            for (int i = 0; i < resultxmlNode.ChildNodes.Count; i++)
                            {
                                WQSJCX_BBBW_MOD_CWBB_Xjllb cwbb_xjllb = new WQSJCX_BBBW_MOD_CWBB_Xjllb();

                                XmlNode bsnrNode = resultxmlNode.ChildNodes[i];
                                for (int j = 0; j < bsnrNode.ChildNodes.Count; j++)
                                {
                                    if (bsnrNode.ChildNodes[j].Name == "EWBHXH")
                                    {
                                        cwbb_xjllb.EWBBXH = bsnrNode.ChildNodes[j].InnerText.ToString();
                                    }
                                    if (bsnrNode.ChildNodes[j].Name == "HMC")
                                    {
                                        string zfbfData = bsnrNode.ChildNodes[j].InnerText.Trim();
                                        if (!string.IsNullOrEmpty(zfbfData))
                                        {
                                            cwbb_xjllb.HMC = zfbfData.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                                        }

                                    }
                                    if (bsnrNode.ChildNodes[j].Name == "BQJE")
                                    {
                                        cwbb_xjllb.BQJE = bsnrNode.ChildNodes[j].InnerText.ToString();
                                    }
                                    if (bsnrNode.ChildNodes[j].Name == "SQJE_1")
                                    {
                                        cwbb_xjllb.SQJE_1 = bsnrNode.ChildNodes[j].InnerText.ToString();
                                    }
                                }
                                resultBBBWMod2List_CWBB_Xjllb.Add(cwbb_xjllb);
                            }
                            jdMod.Cwbb_xjllbList = resultBBBWMod2List_CWBB_Xjllb;
                        }
                        jdModif = jdMod;
                    }
                }
            }

            #endregion

            #region 913

            // Form 913 fills Cwbb_zcfzbList with the same elements as 924. Its month/season branch
            // and its year branch read identical fields, in line with the identical SQL built for
            // both.
            if (inBDH == 913)
            {
                if (jdMod != null)
                {
                    //加载查询的所有名称值对
                    if (!string.IsNullOrEmpty(jdMod.Xmlstring))
                    {
                        xmlDoc.LoadXml(jdMod.Xmlstring);
                        //获取节点 的内容，并判断是否获取到数据
                        resultxmlNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML");
                        // Forms 913, 911 and 912 depend on YJNbiaozi. Any value other than
                        // "month", "season" or "year" parses nothing, yet jdMod is still returned.
                        if (YJNbiaozi == "month" || YJNbiaozi == "season")
                        {
                            if (resultxmlNode != null && resultxmlNode.ChildNodes.Count > 0)
                            {
                                for (int i = 0; i < resultxmlNode.ChildNodes.Count; i++)
                                {
                                    WQSJCX_BBBW_MOD_CWBB_Zcfzb wqsjcxCwbbZcfzb = new WQSJCX_BBBW_MOD_CWBB_Zcfzb();

                                    XmlNode bsnrNode = resultxmlNode.ChildNodes[i];
                                    for (int j = 0; j < bsnrNode.ChildNodes.Count; j++)
                                    {
                                        if (bsnrNode.ChildNodes[j].Name == "EWBHXH")
                                        {
                                            wqsjcxCwbbZcfzb.EWBBXH = bsnrNode.ChildNodes[j].InnerText.ToString();
                                        }
                                        if (bsnrNode.ChildNodes[j].Name == "ZCXMMC")
                                        {
                                            string zfbfData = bsnrNode.ChildNodes[j].InnerText.Trim();
                                            if (!string.IsNullOrEmpty(zfbfData))
                                            {
                                                wqsjcxCwbbZcfzb.ZCXMMC = zfbfData.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                                            }

                                        }
                                        if (bsnrNode.ChildNodes[j].Name == "QMYE_ZC")
                                        {
                                            wqsjcxCwbbZcfzb.QMYE_ZC = bsnrNode.ChildNodes[j].InnerText.ToString();
                                        }
                                        if (bsnrNode.ChildNodes[j].Name == "NCYE_ZC")
                                        {
                                            wqsjcxCwbbZcfzb.NCYE_ZC = bsnrNode.ChildNodes[j].InnerText.ToString();
                                        }
                                        if (bsnrNode.ChildNodes[j].Name == "QYXMMC")
                                        {
                                            string zfbfData = bsnrNode.ChildNodes[j].InnerText.Trim();
                                            if (!string.IsNullOrEmpty(zfbfData))
                                            {
                                                wqsjcxCwbbZcfzb.QYXMMC = zfbfData.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                                            }

                                        }
                                        if (bsnrNode.ChildNodes[j].Name == "QMYE_QY")
                                        {
                                            wqsjcxCwbbZcfzb.QMYE_QY = bsnrNode.ChildNodes[j].InnerText.ToString();
                                        }
                                        if (bsnrNode.ChildNodes[j].Name == "NCYE_QY")
                                        {
                                            wqsjcxCwbbZcfzb.NCYE_QY = bsnrNode.ChildNodes[j].InnerText.ToString();
                                        }

                                    }
                                    resultBBBWMod2List_CWBB_Zcfzb.Add(wqsjcxCwbbZcfzb);
                                }
                                //赋值zcfzb
                                jdMod.Cwbb_zcfzbList = resultBBBWMod2List_CWBB_Zcfzb;
                            }
                        }
                        else if (YJNbiaozi == "year")
                        {
                            if (resultxmlNode != null && resultxmlNode.ChildNodes.Count > 0)
                            {
                                for (int i = 0; i < resultxmlNode.ChildNodes.Count; i++)
                                {
                                    WQSJCX_BBBW_MOD_CWBB_Zcfzb wqsjcxCwbbZcfzb = new WQSJCX_BBBW_MOD_CWBB_Zcfzb();

                                    XmlNode bsnrNode = resultxmlNode.ChildNodes[i];
                                    for (int j = 0; j < bsnrNode.ChildNodes.Count; j++)
                                    {
                                        if (bsnrNode.ChildNodes[j].Name == "EWBHXH")
                                        {
                                            wqsjcxCwbbZcfzb.EWBBXH = bsnrNode.ChildNodes[j].InnerText.ToString();
                                        }
                                        if (bsnrNode.ChildNodes[j].Name == "ZCXMMC")
                                        {
                                            string zfbfData = bsnrNode.ChildNodes[j].InnerText.Trim();
                                            if (!string.IsNullOrEmpty(zfbfData))
                                            {
                                                wqsjcxCwbbZcfzb.ZCXMMC = zfbfData.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                                            }

                                        }
                                        if (bsnrNode.ChildNodes[j].Name == "QMYE_ZC")
                                        {
                                            wqsjcxCwbbZcfzb.QMYE_ZC = bsnrNode.ChildNodes[j].InnerText.ToString();
                                        }
                                        if (bsnrNode.ChildNodes[j].Name == "NCYE_ZC")
                                        {
                                            wqsjcxCwbbZcfzb.NCYE_ZC = bsnrNode.ChildNodes[j].InnerText.ToString();
                                        }
                                        if (bsnrNode.ChildNodes[j].Name == "QYXMMC")
                                        {
                                            string zfbfData = bsnrNode.ChildNodes[j].InnerText.Trim();
                                            if (!string.IsNullOrEmpty(zfbfData))
                                            {
                                                wqsjcxCwbbZcfzb.QYXMMC = zfbfData.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                                            }

                                        }
                                        if (bsnrNode.ChildNodes[j].Name == "QMYE_QY")
                                        {
                                            wqsjcxCwbbZcfzb.QMYE_QY = bsnrNode.ChildNodes[j].InnerText.ToString();
                                        }
                                        if (bsnrNode.ChildNodes[j].Name == "NCYE_QY")
                                        {
                                            wqsjcxCwbbZcfzb.NCYE_QY = bsnrNode.ChildNodes[j].InnerText.ToString();
                                        }

                                    }
                                    resultBBBWMod2List_CWBB_Zcfzb.Add(wqsjcxCwbbZcfzb);
                                }
                                //赋值zcfzb
                                jdMod.Cwbb_zcfzbList = resultBBBWMod2List_CWBB_Zcfzb;
                            }
                        }
                        jdModif = jdMod;
                    }
                }
            }

            #endregion

            #region 911

            if (inBDH == 911)
            {
                if (jdMod != null)
                {
                    //加载查询的所有名称值对
                    if (!string.IsNullOrEmpty(jdMod.Xmlstring))
                    {
                        xmlDoc.LoadXml(jdMod.Xmlstring);
                        //获取节点 的内容，并判断是否获取到数据
                        resultxmlNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML");
                        if (YJNbiaozi == "month" || YJNbiaozi == "season")
                        {
                            if (resultxmlNode != null && resultxmlNode.ChildNodes.Count > 0)
                            {
                                for (int i = 0; i < resultxmlNode.ChildNodes.Count; i++)
                                {
                                    WQSJCX_BBBW_MOD_CWBB_Lrb cwbb_Lrb = new WQSJCX_BBBW_MOD_CWBB_Lrb();

                                    XmlNode bsnrNode = resultxmlNode.ChildNodes[i];
                                    for (int j = 0; j < bsnrNode.ChildNodes.Count; j++)
                                    {
                                        if (bsnrNode.ChildNodes[j].Name == "EWBHXH")
                                        {
                                            cwbb_Lrb.EWBBXH = bsnrNode.ChildNodes[j].InnerText.ToString();
                                        }
                                        if (bsnrNode.ChildNodes[j].Name == "HMC")
                                        {
                                            string zfbfData = bsnrNode.ChildNodes[j].InnerText.Trim();
                                            if (!string.IsNullOrEmpty(zfbfData))
                                            {
                                                cwbb_Lrb.HMC = zfbfData.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                                            }

                                        }
                                        // The month and season statements carry BYJE and BNLJJE.
                                        // The year branch below reads SNJE and BNLJJE instead,
                                        // matching the different tables in the SQL.
                                        if (bsnrNode.ChildNodes[j].Name == "BYJE")
                                        {
                                            // Month and season rows fill BYJE and leave SNJE
                                            // unset, and year rows do the reverse. Display code
                                            // must therefore read the property that matches
                                            // YJNbiaozi.
                                            cwbb_Lrb.BYJE = bsnrNode.ChildNodes[j].InnerText.ToString();
                                        }
                                        if (bsnrNode.ChildNodes[j].Name == "BNLJJE")
                                        {
                                            cwbb_Lrb.BNLJJE = bsnrNode.ChildNodes[j].InnerText.ToString();
                                        }
                                    }
                                    resultBBBWMod2List_CWBB_Lrb.Add(cwbb_Lrb);
                                }
                                // Replaced only when "taxML" had rows, as in every statement
                                // branch.
                                jdMod.Cwbb_lrbList = resultBBBWMod2List_CWBB_Lrb;
                            }
                        }
                        else if (YJNbiaozi == "year")
                        {
                            if (resultxmlNode != null && resultxmlNode.ChildNodes.Count > 0)
                            {
                                for (int i = 0; i < resultxmlNode.ChildNodes.Count; i++)
                                {
                                    WQSJCX_BBBW_MOD_CWBB_Lrb cwbb_Lrb = new WQSJCX_BBBW_MOD_CWBB_Lrb();

                                    XmlNode bsnrNode = resultxmlNode.ChildNodes[i];
                                    for (int j = 0; j < bsnrNode.ChildNodes.Count; j++)
                                    {
                                        if (bsnrNode.ChildNodes[j].Name == "EWBHXH")
                                        {
                                            cwbb_Lrb.EWBBXH = bsnrNode.ChildNodes[j].InnerText.ToString();
                                        }
                                        if (bsnrNode.ChildNodes[j].Name == "HMC")
                                        {
                                            string zfbfData = bsnrNode.ChildNodes[j].InnerText.Trim();
                                            if (!string.IsNullOrEmpty(zfbfData))
                                            {
                                                cwbb_Lrb.HMC = zfbfData.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                                            }

                                        }
                                        if (bsnrNode.ChildNodes[j].Name == "SNJE")
                                        {
                                            cwbb_Lrb.SNJE = bsnrNode.ChildNodes[j].InnerText.ToString();
                                        }
                                        if (bsnrNode.ChildNodes[j].Name == "BNLJJE")
                                        {
                                            cwbb_Lrb.BNLJJE = bsnrNode.ChildNodes[j].InnerText.ToString();
                                        }
                                    }
                                    resultBBBWMod2List_CWBB_Lrb.Add(cwbb_Lrb);
                                }
                                jdMod.Cwbb_lrbList = resultBBBWMod2List_CWBB_Lrb;
                            }
                        }
                        jdModif = jdMod;
                    }
                }
            }

            #endregion

            #region 912

            // Form 912 fills Cwbb_xjllbList. It reads BYJE for month and season and SNJE for year,
            // with HMC and BNLJJE in both.
            if (inBDH == 912)
            {
                if (jdMod != null)
                {
                    //加载查询的所有名称值对
                    if (!string.IsNullOrEmpty(jdMod.Xmlstring))
                    {
                        xmlDoc.LoadXml(jdMod.Xmlstring);
                        //获取节点 的内容，并判断是否获取到数据
                        resultxmlNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML");
                        if (YJNbiaozi == "month" || YJNbiaozi == "season")
                        {
                            if (resultxmlNode != null && resultxmlNode.ChildNodes.Count > 0)
                            {
                                for (int i = 0; i < resultxmlNode.ChildNodes.Count; i++)
                                {
                                    WQSJCX_BBBW_MOD_CWBB_Xjllb cwbb_xjllb = new WQSJCX_BBBW_MOD_CWBB_Xjllb();

                                    XmlNode bsnrNode = resultxmlNode.ChildNodes[i];
                                    for (int j = 0; j < bsnrNode.ChildNodes.Count; j++)
                                    {
                                        if (bsnrNode.ChildNodes[j].Name == "EWBHXH")
                                        {
                                            cwbb_xjllb.EWBBXH = bsnrNode.ChildNodes[j].InnerText.ToString();
                                        }
                                        if (bsnrNode.ChildNodes[j].Name == "HMC")
                                        {
                                            string zfbfData = bsnrNode.ChildNodes[j].InnerText.Trim();
                                            if (!string.IsNullOrEmpty(zfbfData))
                                            {
                                                cwbb_xjllb.HMC = zfbfData.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                                            }

                                        }
                                        if (bsnrNode.ChildNodes[j].Name == "BYJE")
                                        {
                                            cwbb_xjllb.BYJE = bsnrNode.ChildNodes[j].InnerText.ToString();
                                        }
                                        if (bsnrNode.ChildNodes[j].Name == "BNLJJE")
                                        {
                                            cwbb_xjllb.BNLJJE = bsnrNode.ChildNodes[j].InnerText.ToString();
                                        }
                                    }
                                    resultBBBWMod2List_CWBB_Xjllb.Add(cwbb_xjllb);
                                }
                                jdMod.Cwbb_xjllbList = resultBBBWMod2List_CWBB_Xjllb;
                            }
                        }
                        else if (YJNbiaozi == "year")
                        {
                            if (resultxmlNode != null && resultxmlNode.ChildNodes.Count > 0)
                            {
                                for (int i = 0; i < resultxmlNode.ChildNodes.Count; i++)
                                {
                                    WQSJCX_BBBW_MOD_CWBB_Xjllb cwbb_xjllb = new WQSJCX_BBBW_MOD_CWBB_Xjllb();

                                    XmlNode bsnrNode = resultxmlNode.ChildNodes[i];
                                    for (int j = 0; j < bsnrNode.ChildNodes.Count; j++)
                                    {
                                        if (bsnrNode.ChildNodes[j].Name == "EWBHXH")
                                        {
                                            cwbb_xjllb.EWBBXH = bsnrNode.ChildNodes[j].InnerText.ToString();
                                        }
                                        if (bsnrNode.ChildNodes[j].Name == "HMC")
                                        {
                                            string zfbfData = bsnrNode.ChildNodes[j].InnerText.Trim();
                                            if (!string.IsNullOrEmpty(zfbfData))
                                            {
                                                cwbb_xjllb.HMC = zfbfData.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                                            }

                                        }
                                        if (bsnrNode.ChildNodes[j].Name == "SNJE")
                                        {
                                            cwbb_xjllb.SNJE = bsnrNode.ChildNodes[j].InnerText.ToString();
                                        }
                                        if (bsnrNode.ChildNodes[j].Name == "BNLJJE")
                                        {
                                            cwbb_xjllb.BNLJJE = bsnrNode.ChildNodes[j].InnerText.ToString();
                                        }
                                    }
                                    resultBBBWMod2List_CWBB_Xjllb.Add(cwbb_xjllb);
                                }
                                jdMod.Cwbb_xjllbList = resultBBBWMod2List_CWBB_Xjllb;
                            }
                        }
                        jdModif = jdMod;
                    }
                }
            }

            #endregion
            #endregion

            // Returns jdMod when a branch took the row and had reply XML, or, for 516, 580 and
            // 581, even without it. In every other case it returns a new empty WQSJCX_JD_MOD,
            // never null.
            return jdModif;

        }


        /// <summary>
        /// 设置得到不同表单的G3查询的sql,columnname类型取数
        /// </summary>
        /// <param name="inBDH">表单号</param>
        /// <param name="inPZXH">凭证序号</param>
        /// <param name="columnBZ">查询条件bq lj</param>
        /// <returns>G3查询的sql</returns>
        public string GetG3BBBWSqlByBDHandColunmBZ(int inBDH, string inPZXH, string columnBZ)
        {
            // Stays empty for a form or flag with no branch. ReplaceZF then returns an empty
            // string, so the result is never null.
            string sqlG3 = "";
            StringBuilder sqlBuilder = new StringBuilder();
            // The key is escaped once here. All branches below insert it into a quoted literal.
            inPZXH = EscapeSqlValue(inPZXH);

            #region 表内明细表
            #region 510
            if (inBDH == 510)
            {
                // For 510 only "bq" and "lj" build a query. Any other flag, including the empty
                // one, leaves the SQL empty.
                if (columnBZ == "bq")
                {
                    // The verbatim literal keeps its source line breaks. ReplaceZF later turns
                    // each CR LF pair into a space, so the query is sent as one line.
                    sqlBuilder.Append(@"select yysr_bq,yycb_bq,lrze_bq,tdywjsdynssde_bq,bzssr_bq,gdzcjszjkctje_bq,
mbyqndks_bq,sjlre_bq,ynsdse_bq,xxwlqyjmsdse_bq,tdywyjzsdse_bq,yqnddjzbqdjsdse_bq,
byjynssde_bq,byjynsdse_bq,asnpje_xxwlqyjmsdse_bq,byjsjynsdse_bq,byjswjgqdyjsdse_bq,zjgyftsdse_bq,
czjzfpsdse_bq,fzjgyftsdse_bq,zjgdlscjybmyftsdse_bq,fpbl,fzjgfpsdse_bq,sfsyxxwlqy,
uuid,sbuuid
from HX_SB.SB_SDS_JMCZ_YJD where ");
                    // Declaration forms are keyed by pzxh. The financial statements below are
                    // keyed by zlbscjuuid, and the same parameter carries both.
                    sqlBuilder.Append("pzxh='" + inPZXH + "'");
                    sqlG3 = sqlBuilder.ToString();
                }
                else if (columnBZ == "lj")
                {
                    // The "lj" select list is separate from the "bq" list and uses other column
                    // names. A column added to one pass is not fetched by the other.
                    sqlBuilder.Append(@"select yysr_lj,yycb_lj,lrze_lj,tdywjsdynssde_lj,bzssr_lj,gdzcjszjkctje_lj,
mbyqndks_lj,sjlre_lj,ynsdse_lj,xxwlqyjmsdse_lj,sjyyjsdse_lj,tdywyjzsdse_lj,
ybtsdse_lj,yqnddjzbqdjsdse_lj,byjsjybtsdse_lj,synsndynssde_lj,byjynssde_lj,byjynsdse_lj,
asnpje_xxwlqyjmsdse_lj,byjsjynsdse_lj,byjswjgqdyjsdse_lj,zjgljyftdsdse,czjzfpsdse_lj,fzjgyftsdse_lj,
zjgdlscjybmyftsdse_lj,fzjgfpsdse_lj
from HX_SB.SB_SDS_JMCZ_YJD where ");
                    sqlBuilder.Append("pzxh='" + inPZXH + "'");
                    sqlG3 = sqlBuilder.ToString();
                }


            }
            #endregion

            #region 516
            if (inBDH == 516)
            {
                // Form 516 ignores columnBZ. Its _lj and _bq columns come back together in one
                // reply, and SetXMLInnertextToMod passes an empty flag for it.
                sqlBuilder.Append(@"select xzqhsz_dm,yjfs,sbqylx,yysr_lj,yycb_lj,lrze_lj,
tdywjsdynssde_lj,bzssr_lj,mssr_lj,gdzcjszjkctje_lj,mbyqndks_lj,sjlre_lj,
ynsdse_lj,jmsdse_lj,sjyyjsdse_lj,tdywyjzsdse_lj,ybtsdse_lj,zjgybtsdse_bq,
zjgyftsdse_bq,czjzfpsdse_bq,zjgdlscjybmyftsdse_bq,fpbl,fzjgfpsdse_bq,sfsyxxwlqy,
sfkjxzxqy,qmcyrs
from HX_SB.SB_SDS_JMCZ_18YJD where ");
                sqlBuilder.Append("pzxh='" + inPZXH + "'");
                sqlG3 = sqlBuilder.ToString();
            }

            #endregion

            #region 580
            if (inBDH == 580)
            {
                // Forms 580 and 581 also ignore columnBZ and fetch the whole row of their table
                // with one query.
                sqlBuilder.Append(@"select asrze_srze,asrze_bzssr,asrze_mssr,gzlxsrmssr,dfzfzqlxsr,fhtjjmqyzjgxhldqyxsy,
fhtjdfylzzsr,qtmssr,asrze_yssre,asrze_yssdl,asrze_ynssde,acbfy_cbfyze,
acbfy_yssdl,acbfy_ynssde,ynsdse,fhtjdxxwlqyjmsdse,jbzs,yyjsdse,
ybtsdse,swjghdynsdse,sfsyxxwlqy,hy_dm,qycyrs_qnpjrs,zcze_qnpjs,
gjxzhjzhy,uuid
from HX_SB.SB_SDS_JMHD_YJND where ");
                sqlBuilder.Append("pzxh='" + inPZXH + "'");
                sqlG3 = sqlBuilder.ToString();
            }

            #endregion

            #region 581
            if (inBDH == 581)
            {
                sqlBuilder.Append(@"select zsfs_dm,srze_lj,bzssr_lj,mssr_lj,gzlxsr_lj,jmqyzjgxhlqysy_lj,hgttzgxhlsdmzqysds_lj,sgttzgxhlsdmzqysds_lj,zqjjzqddsymzqysds_lj,dfzfzqlxsr_lj,yssrehcbfyze_lj,swjghdyssdl,
ynssde_lj,sl_1,ynssde_lj,fhtjxxwlqyjmsdse_lj,yyjsdse_lj,ybtsdse_lj,
sfsyxxwlqy,qmcyrs,hy_dm,gjxzhjzhy,qycyrs_qnpjrs,zcze_qnpjs,pzxh,yjdndsbbj
from HX_SB.SB_SDS_JMHD_18YJND where ");
                sqlBuilder.Append("pzxh='" + inPZXH + "'");
                sqlG3 = sqlBuilder.ToString();
            }

            #endregion

            #region 1208
            if (inBDH == 1208)
            {
                // Several SB_FJSF rows can share one pzxh, and all of them come back in one reply.
                // No order is requested, and the parser depends on row order only when two rows
                // share the same first field.
                sqlBuilder.Append(@"select zsxm_dm,zspm_dm,ybzzs,zzsmdse,xfs,yys,
hj,sl_1,bqynsfe,ssjmxz_dm,jme,bqyjse,
bqybtse,rdpzuuid,lrr_dm,lrrq,xgr_dm,xgrq,
sjgsdq,sjtb_sj,lsbbz,zszsxm_dm,xssr,sjblbz,
pzxh,sbuuid
from HX_SB.SB_FJSF where ");
                sqlBuilder.Append("pzxh='" + inPZXH + "'");
                sqlG3 = sqlBuilder.ToString();
            }

            #endregion
            #endregion

            #region 表外汇总表

            #region 924
            if (inBDH == 924)
            {
                sqlBuilder.Append(@"select t.ewbhxh, t.zcxmmc,t.qmye_zc,t.ncye_zc,t.qyxmmc,t.qmye_qy,t.ncye_qy
  from HX_SB.SB_CWBB_QYKJZZYBQY_ZCFZB t where ");
                sqlBuilder.Append("t.zlbscjuuid='" + inPZXH + "'");
                // The rows are sorted as numbers, so "10" comes after "9". A plain text sort would
                // put it after "1". The parsers keep this order.
                sqlBuilder.Append(" order by to_number(t.ewbhxh) asc");

                sqlG3 = sqlBuilder.ToString();
            }


            #endregion

            #region 921
            if (inBDH == 921)
            {
                // Forms 921 and 923 select the same four columns from different tables, so their
                // parsers read the same element names.
                sqlBuilder.Append(@"select t.ewbhxh, t.hmc, t.bqje, t.sqje_1
  from HX_SB.SB_CWBB_QYKJZZYBQY_LRB t where ");
                sqlBuilder.Append("t.zlbscjuuid='" + inPZXH + "'");
                sqlBuilder.Append(" order by to_number(t.ewbhxh) asc");
                sqlG3 = sqlBuilder.ToString();
            }


            #endregion

            #region 923
            if (inBDH == 923)
            {
                sqlBuilder.Append(@"select t.ewbhxh, t.hmc, t.bqje, t.sqje_1
  from HX_SB.SB_CWBB_QYKJZZYBQY_XJLLB t where ");
                sqlBuilder.Append("t.zlbscjuuid='" + inPZXH + "'");
                sqlBuilder.Append(" order by to_number(t.ewbhxh) asc");
                sqlG3 = sqlBuilder.ToString();
            }


            #endregion

            #region 913
            if (inBDH == 913)
            {
                // For 913 both period kinds query the same table with the same columns.
                if (YJNbiaozi == "month" || YJNbiaozi == "season")
                {
                    sqlBuilder.Append(@" select t.ewbhxh,t.zcxmmc,t.qmye_zc,t.ncye_zc,t.qyxmmc,t.qmye_qy,t.ncye_qy
  from HX_SB.SB_CWBB_XQYKJZZ_ZCFZB t where ");
                    sqlBuilder.Append("t.zlbscjuuid='" + inPZXH + "'");
                    sqlBuilder.Append(" order by to_number(t.ewbhxh) asc");
                    sqlG3 = sqlBuilder.ToString();
                }
                else if (YJNbiaozi == "year")
                {
                    sqlBuilder.Append(@" select t.ewbhxh,t.zcxmmc,t.qmye_zc,t.ncye_zc,t.qyxmmc,t.qmye_qy,t.ncye_qy
  from HX_SB.SB_CWBB_XQYKJZZ_ZCFZB t where ");
                    sqlBuilder.Append("t.zlbscjuuid='" + inPZXH + "'");
                    sqlBuilder.Append(" order by to_number(t.ewbhxh) asc");
                    sqlG3 = sqlBuilder.ToString();
                }
            }


            #endregion

            #region 911
            if (inBDH == 911)
            {
                // A YJNbiaozi other than "month", "season" or "year" leaves the SQL empty for 911,
                // and the same holds for 912 and 913.
                if (YJNbiaozi == "month" || YJNbiaozi == "season")
                {
                    sqlBuilder.Append(@"select t.ewbhxh, t.hmc, t.byje,t.bnljje
  from HX_SB.SB_CWBB_XQYKJZZ_LRB t where ");
                    sqlBuilder.Append("t.zlbscjuuid='" + inPZXH + "'");
                    sqlBuilder.Append(" order by to_number(t.ewbhxh) asc");
                    // The month and season statements read the plain _LRB table with byje, and the
                    // matching parser branch fills BYJE.
                    sqlG3 = sqlBuilder.ToString();
                }
                else if (YJNbiaozi == "year")
                {
                    // The year statement reads the _NB table, with snje in place of byje. The
                    // parser's year branch expects these column names.
                    sqlBuilder.Append(@"select t.ewbhxh,t.hmc,t.snje,t.bnljje
  from HX_SB.SB_CWBB_XQYKJZZ_LRB_NB t where ");
                    sqlBuilder.Append("t.zlbscjuuid='" + inPZXH + "'");
                    sqlBuilder.Append(" order by to_number(t.ewbhxh) asc");
                    sqlG3 = sqlBuilder.ToString();
                }
            }


            #endregion

            #region 912
            if (inBDH == 912)
            {
                if (YJNbiaozi == "month" || YJNbiaozi == "season")
                {
                    sqlBuilder.Append(@" select t.ewbhxh,t.hmc,t.byje,t.bnljje
  from HX_SB.SB_CWBB_XQYKJZZ_XJLLB t where ");
                    sqlBuilder.Append("t.zlbscjuuid='" + inPZXH + "'");
                    sqlBuilder.Append(" order by to_number(t.ewbhxh) asc");
                    sqlG3 = sqlBuilder.ToString();
                }
                else if (YJNbiaozi == "year")
                {
                    // Paired with the "year" branch of the 912 parser, which reads SNJE and
                    // BNLJJE.
                    sqlBuilder.Append(@" select t.ewbhxh,t.hmc,t.snje,t.bnljje
  from HX_SB.SB_CWBB_XQYKJZZ_XJLLB_NB t where ");
                    sqlBuilder.Append("t.zlbscjuuid='" + inPZXH + "'");
                    sqlBuilder.Append(" order by to_number(t.ewbhxh) asc");
                    sqlG3 = sqlBuilder.ToString();
                }
            }


            #endregion

            #region 934

            // This form and the ones below build no SQL, so the result is an empty string.
            if (inBDH == 934)
            {

            }
            #endregion

            #region 931

            if (inBDH == 931)
            {

            }
            #endregion

            #region 933

            if (inBDH == 933)
            {

            }
            #endregion

            #region 932

            if (inBDH == 932)
            {

            }
            #endregion

            #region 944

            if (inBDH == 944)
            {

            }
            #endregion

            #region 941

            if (inBDH == 941)
            {

            }
            #endregion

            #region 943

            if (inBDH == 943)
            {

            }
            #endregion

            #region 942

            if (inBDH == 942)
            {

            }
            #endregion

            #region 954

            if (inBDH == 954)
            {

            }
            #endregion

            #region 951

            if (inBDH == 951)
            {

            }
            #endregion

            #region 953

            if (inBDH == 953)
            {

            }
            #endregion

            #region 952

            if (inBDH == 952)
            {

            }
            #endregion

            #region 963

            if (inBDH == 963)
            {

            }
            #endregion

            #region 961

            if (inBDH == 961)
            {

            }
            #endregion

            #region 962

            if (inBDH == 962)
            {

            }
            #endregion
            #endregion

            //somsql解析需。中文冒号和回车
            sqlG3 = ReplaceZF(sqlG3);

            // An empty result is still sent by SetXMLInnertextToMod for any form number other than
            // 510.
            return sqlG3;
        }


        /// <summary>
        /// 从登记确认表中的yzpzzldm得到对应BDH
        /// </summary>
        /// <param name="Yzpzzdm">登记确认表中的yzpzzldm</param>
        /// <returns>登记确认表中的yzpzzldm得到对应BDH</returns>
        public int YzpzzdmToBDH(string Yzpzzdm)
        {
            // This mapping must stay the reverse of BDHToYzpzzdm. An unknown or null code gives 0,
            // and 0 selects no form anywhere in this class.
            int strIntBDH = 0;
            // A switch on a string uses exact, case-sensitive comparison and sends null to
            // default. Letter case or surrounding spaces therefore make a code unknown; the calls
            // in this class trim the text first.
            switch (Yzpzzdm)
            {
                case "BDA0610756":
                    strIntBDH = 510;
                    break;
                case "BDA0611033":
                    strIntBDH = 516;
                    break;

                case "BDA0610764":
                    strIntBDH = 580;
                    break;
                case "BDA0611038":
                    strIntBDH = 581;
                    break;
                case "BDA0610678":
                    strIntBDH = 1208;
                    break;

                default:
                    strIntBDH = 0;
                    break;
            }

            return strIntBDH;
        }


        /// <summary>
        /// 从类型获取bdh code
        /// </summary>
        /// <param name="svtag">调用方式</param>
        /// <returns>bdh code</returns>
        public int SVtagToBDH(EnumOD_SB_BDH svtag)
        {
            // This always returns 0, whatever svtag is.
            int desBdhcode = 0;

            desBdhcode = 0;

            return desBdhcode;
        }



        /// <summary>
        /// 从BDH 到 YzpzzdmToBDH
        /// </summary>
        /// <param name="inBDH">BDH</param>
        /// <returns>YzpzzdmToBDH</returns>
        public string BDHToYzpzzdm(int inBDH)
        {
            // An unknown form number gives an empty string.
            string Yzpzzdm = "";
            // Each number YzpzzdmToBDH returns maps back to the same code here. Statement numbers
            // such as 924 have no code and give an empty string.
            switch (inBDH)
            {
                case 510:
                    Yzpzzdm = "BDA0610756";
                    break;
                case 516:
                    Yzpzzdm = "BDA0611033";
                    break;

                case 580:
                    Yzpzzdm = "BDA0610764";
                    break;
                case 581:
                    Yzpzzdm = "BDA0611038";
                    break;
                case 1208:
                    Yzpzzdm = "BDA0610678";
                    break;

                default:
                    Yzpzzdm = "";
                    break;
            }

            return Yzpzzdm;
        }

        /// <summary>
        /// 从BDH 得到对应查询条件
        /// </summary>
        /// <param name="inBDH">BDH</param>
        /// <returns>对应的查询条件</returns>
        public List<string> GetG3BBBWChaxunListByBDH(int inBDH)
        {
            // This always returns an empty list.
            List<string> ChaxunTiaojianList = new List<string>();

            return ChaxunTiaojianList;
        }


        /// <summary>
        /// Only the CR LF pair is replaced, so a lone LF or CR stays in the text. For example,
        /// "a\r\nb" becomes "a b".
        /// </summary>
        private string ReplaceZF(string sqlG3)
        {
            string strSqlG3 = "";
            // Null or empty input returns an empty string, never null.
            if (!string.IsNullOrEmpty(sqlG3))
            {
                // ToString on a string returns the same instance, so only Replace changes the
                // text.
                strSqlG3 = sqlG3.ToString().Replace("\r\n", " ");
            }

            return strSqlG3.ToString();
        }

        /// <summary>
        /// 转义SQL字符串值中的单引号
        /// </summary>
        /// <param name="value">原始值</param>
        /// <returns>转义后的值</returns>
        private string EscapeSqlValue(string value)
        {
            // Doubling each single quote keeps a value inside its SQL literal. For example, a'b
            // becomes a''b.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 克隆报表
        /// </summary>
        /// <param name="List">要克隆的报表列表</param>
        /// <returns>克隆后的报表列表</returns>
        public List<WQSJCX_BBBW_MOD2> ClonelistWQSJCX_BBBW_MOD2(List<WQSJCX_BBBW_MOD2> List)
        {
            // This makes a deep copy by writing the list with DataContractSerializer and reading
            // it back. Only members the serializer handles are copied, and a null list returns
            // null.
            using (System.IO.Stream objectStream = new System.IO.MemoryStream())
            {
                // WriteObject throws if DataContractSerializer cannot handle WQSJCX_BBBW_MOD2, and
                // the using block disposes the memory stream either way.
                System.Runtime.Serialization.DataContractSerializer serializer = new System.Runtime.Serialization.DataContractSerializer(typeof(List<WQSJCX_BBBW_MOD2>));
                serializer.WriteObject(objectStream, List);
                // The stream is rewound so that ReadObject starts from the first byte written.
                objectStream.Seek(0, System.IO.SeekOrigin.Begin);
                // The as cast yields null instead of throwing if what was read is not a
                // List<WQSJCX_BBBW_MOD2>.
                return serializer.ReadObject(objectStream) as List<WQSJCX_BBBW_MOD2>;
            }
        }

    }
}
