/*
 * Imports rows from an Excel sheet into entrusted tax collection import objects, loads taxpayer
 * code lists into spreadsheet combo cells, and handles a few form events. ReadExcelRow keeps a row
 * only if the code in its third column is one of six accepted codes. It then copies the row's
 * cells into a WTDZSK_Import and uses the first-column identifier to query a remote service for
 * the person collected from. If the service returns no record, it registers the person under the
 * second-column name. GetGlobal parses the reply of FhBGB, fills dicZSXM_HY through
 * DealWithZSXM_HYDM, and appends the industry, item and sub-item code lists that ReadExcelRow
 * later hands to every import object.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using System.IO;
using System.Xml;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using System.Linq;
using System.Xml.Linq;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 委托代征申报控制窗体
    /// </summary>
    public partial class frmOD_WTDZSK : Form, IFormState, IOD_SB_DeclareState
    {
        #region 读取excel然后正确的数据导入到委托代征税款对象中

        /// <summary>
        /// Returns true only when the row passes the code filter and one of the two remote paths
        /// below fills the identity fields. Any exception, whether from a cell, a template file,
        /// the network or the reply XML, becomes false in the outer catch. So a false can mean a
        /// filtered row or a failed call. The object passed by ref is filled in place, so after a
        /// false it may already hold the cell values and cleared fields written before the failure.
        /// </summary>
        private bool ReadExcelRow(int i, HSSFRow row, ref WTDZSK_Import objWTDZSK_Import)
        {
            try
            {
                try
                {
                    // Column index 2 holds the item as code, a space, then a name. Only the text
                    // before the first space is compared. For example, "10101 abc" splits to
                    // "10101" and passes. A cell with no space is compared whole.
                    string strZSXM = HSSFOp.GetCellString(row.Cells[2]);
                    // Rows whose code is not one of these six literals are skipped with false
                    // before any other cell is read or any service is called.
                    if (!(strZSXM.Split(' ')[0] == "10109" || strZSXM.Split(' ')[0] == "30203" || strZSXM.Split(' ')[0] == "30216" || strZSXM.Split(' ')[0] == "10106" || strZSXM.Split(' ')[0] == "10111" || strZSXM.Split(' ')[0] == "10101"))
                    {
                        return false;
                    }
                }
                catch (Exception)
                {
                    // If reading the cell or splitting its text throws, the row is treated like a
                    // filtered row and skipped rather than aborting the caller.
                    return false;
                }

                int indexNum = 0;
                // Columns are mapped by position. Index 1 is the name, 2 the item, 3 the sub-item,
                // 4 the time, 5 the basis, 6 the rate and 7 the tax, with the identifier read from
                // index 0 below. Reordering the template columns shifts every one of these fields.
                objWTDZSK_Import.bdznsrmc = HSSFOp.GetCellString(row.Cells[1]);
                objWTDZSK_Import.zsxm = HSSFOp.GetCellString(row.Cells[2]);
                objWTDZSK_Import.zspm = HSSFOp.GetCellString(row.Cells[3]);
                objWTDZSK_Import.KPTime = HSSFOp.GetCellString(row.Cells[4]);
                objWTDZSK_Import.JSYJ = HSSFOp.GetCellString(row.Cells[5]);
                objWTDZSK_Import.SL = HSSFOp.GetCellString(row.Cells[6]);
                objWTDZSK_Import.YNSE = HSSFOp.GetCellString(row.Cells[7]);
                // indexNum is 0, so the identifier comes from the first column. It is kept in a
                // local because both request templates below have it substituted into them.
                string bdznsrsbh = objWTDZSK_Import.bdznsrsbh = HSSFOp.GetCellString(row.Cells[indexNum]);   //被代征纳税人识别号
                Sys_Comp sysCompInfo = PublicInfo.Sys_Comp;
                // Hands the form-level code lists, which only GetGlobal fills in the code shown,
                // to the import object. Rows read before GetGlobal runs therefore get whatever
                // those lists held at that moment.
                objWTDZSK_Import.listNeedhydm = listNeedhydm;
                objWTDZSK_Import.listNeedzsxm = listNeedzsxm;
                objWTDZSK_Import.listNeedzspm = listNeedzspm;

                #region 采集被代征单位或个人的国籍（地区）名称、被代征纳税人名称（个人）、被代征纳税人登记序号、被代征纳税人负责人或代理人、负责人或代理人身份证件类型、负责人或代理人身份证件号码
                XmlDocument xmlDoc = new XmlDocument();
                string zrrdjxx = "";
                // The looked-up fields are cleared before the query. When a reply lacks a value,
                // the field then ends as an empty string rather than keeping an earlier value.
                objWTDZSK_Import.bdzgjdqmc = "";
                objWTDZSK_Import.bdzfddbrsfzjlxdm = "";
                objWTDZSK_Import.bdzfddbrsfzjhm = "";
                objWTDZSK_Import.bdznsrmc = "";
                // The query template is read from a fixed folder under the application start path.
                // A missing or malformed file throws, which the outer catch turns into false for
                // this row.
                xmlDoc.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\cxzrrdjxx.xml"));
                zrrdjxx = xmlDoc.InnerXml.ToString();
                // A plain text replace puts the identifier in place of the template's placeholder
                // token, and the resulting string is the request body.
                zrrdjxx = zrrdjxx.Replace("---nsrsbh---", bdznsrsbh);
                // Flag carries success of the call and Value carries the reply XML that is parsed
                // below. The service ID is a fixed constant, so every row triggers one round trip
                // here.
                FxResult fxResult1 = (new FxSoap()).RunSbNew(FxServiceID.SB_WTDZSBH_zrr, zrrdjxx, EnumMonthSeasonYear.Month);
                // If the lookup call itself fails, none of the branches below run and the row is
                // rejected.
                if (fxResult1.Flag)
                {
                    XmlDocument xmlDoc2 = new XmlDocument();
                    xmlDoc2.InnerXml = fxResult1.Value;
                    // Whether the reply contains a zrrxxgrid element decides between the
                    // existing-record path and the registration path in the else branch.
                    // GetElementsByTagName returns an empty list rather than null, so the count
                    // check decides the branch.
                    XmlNodeList zrrxxgrid = xmlDoc2.GetElementsByTagName("zrrxxgrid");
                    if (zrrxxgrid != null && zrrxxgrid.Count != 0)
                    {
                        // Only the first zrrxxgrid is read, so if the reply holds several, the
                        // others are ignored. The registration number and name come from its
                        // zrrxxlb child.
                        objWTDZSK_Import.bdzdjxh = XmlOpr.GetNodeByPath(zrrxxgrid[0], "zrrxxlb/djxh").InnerText;
                        objWTDZSK_Import.bdznsrmc = XmlOpr.GetNodeByPath(zrrxxgrid[0], "zrrxxlb/xm").InnerText;
                        string strgjdq = XmlOpr.GetNodeByPath(zrrxxgrid[0], "zrrxxlb/gjDm").InnerText;

                        // The whole country table is fetched anew for every row that reaches this
                        // point.
                        List<OD_BB_DM_Country> listOD_Country = BLLInstance.CreateOD_BB_DM_Country().GetModelListAll();

                        // Linear scan comparing each country's gjdm text with the reply's code.
                        // The loop does not stop at a match, so the last matching entry wins. A
                        // code with no entry leaves bdzgjdqmc as the empty string set above.
                        for (int k = 0; k < listOD_Country.Count; k++)
                        {
                            if (listOD_Country[k].gjdm.ToString().Equals(strgjdq))
                            {
                                objWTDZSK_Import.bdzgjdqmc = listOD_Country[k].gjmc.ToString();   //赋值父页面国籍名称
                            }
                        }

                        // The ID number is copied as returned; only the ID type below is converted
                        // to a display form.
                        objWTDZSK_Import.bdzfddbrsfzjhm = XmlOpr.GetNodeByPath(zrrxxgrid[0], "zrrxxlb/zjhm").InnerText;
                        // The ID type code from the reply is turned into a display string by the
                        // chain of checks that follows.
                        string strPresIDType = XmlOpr.GetNodeByPath(zrrxxgrid[0], "zrrxxlb/sfzjlxdm").InnerText;

                        // Each known code becomes the code, a space and its label. For example,
                        // "201" yields "201 居民身份证", matching the code-then-name form used for
                        // other coded values. All checks run as separate ifs, but because each
                        // compares against a literal, a given code produces at most one distinct
                        // value. A code not listed leaves the field empty.
                        if (strPresIDType == "100")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 单位";
                        }
                        if (strPresIDType == "101")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 组织机构代码证";
                        }
                        if (strPresIDType == "102")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 营业执照";
                        }
                        if (strPresIDType == "103")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 税务登记证";
                        }
                        if (strPresIDType == "199")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 其他单位证件";
                        }
                        if (strPresIDType == "200")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 个人";
                        }
                        if (strPresIDType == "201")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 居民身份证";
                        }
                        if (strPresIDType == "201")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 居民身份证";
                        }
                        if (strPresIDType == "202")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 军官证";
                        }
                        if (strPresIDType == "201")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 居民身份证";
                        }
                        if (strPresIDType == "203")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 武警警官证";
                        }
                        if (strPresIDType == "201")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 居民身份证";
                        }
                        if (strPresIDType == "204")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 士兵证";
                        }
                        if (strPresIDType == "205")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 军队离退休干部证";
                        }
                        if (strPresIDType == "206")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 残疾人证";
                        }
                        if (strPresIDType == "207")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 残疾军人证（1-8级）";
                        }
                        if (strPresIDType == "208")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 外国护照";
                        }
                        if (strPresIDType == "209")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 港澳同胞回乡证";
                        }
                        if (strPresIDType == "210")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 港澳居民来往内地通行证";
                        }
                        if (strPresIDType == "211")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 台胞证";
                        }
                        if (strPresIDType == "212")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 中华人民共和国往来港澳通行证";
                        }
                        if (strPresIDType == "213")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 台湾居民来往大陆通行证";
                        }
                        if (strPresIDType == "214")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 大陆居民往来台湾通行证";
                        }
                        if (strPresIDType == "215")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 外国人居留证";
                        }
                        if (strPresIDType == "216")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 外交官证";
                        }
                        if (strPresIDType == "217")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 使（领事）馆证";
                        }
                        if (strPresIDType == "218")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 海员证";
                        }
                        if (strPresIDType == "219")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 香港永久性居民身份证";
                        }
                        if (strPresIDType == "220")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 台湾身份证";
                        }
                        if (strPresIDType == "221")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 澳门特别行政区永久性居民身份证";
                        }
                        if (strPresIDType == "222")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 外国人身份证件";
                        }
                        if (strPresIDType == "223")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 高校毕业生自主创业证";
                        }
                        if (strPresIDType == "224")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 就业失业登记证";
                        }
                        if (strPresIDType == "225")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 退休证";
                        }
                        if (strPresIDType == "226")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 离休证";
                        }
                        if (strPresIDType == "227")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 中国护照";
                        }
                        if (strPresIDType == "228")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 城镇退役士兵自谋职业证";
                        }
                        if (strPresIDType == "229")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 随军家属身份证明";
                        }
                        if (strPresIDType == "230")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 中国人民解放军军官转业证书";
                        }
                        if (strPresIDType == "231")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 中国人民解放军义务兵退出现役证";
                        }
                        if (strPresIDType == "232")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 中国人民解放军士官退出现役证";
                        }
                        if (strPresIDType == "233")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 外国人永久居留身份证（外国人永久居留证）";
                        }
                        if (strPresIDType == "234")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 就业创业证";
                        }
                        if (strPresIDType == "235")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 香港特别行政区护照";
                        }
                        if (strPresIDType == "236")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 澳门特别行政区护照";
                        }
                        if (strPresIDType == "291")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 医学出生证明";
                        }
                        if (strPresIDType == "299")
                        {
                            objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 其他个人证件";
                        }

                    }
                    else
                    {
                        // No existing record was found, so the person is registered. The
                        // registration template substitutes the same first-column identifier into
                        // its ID number placeholder.
                        XmlDocument xmlDoc1 = new XmlDocument();
                        xmlDoc1.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\zrrdj.xml"));
                        string zrrdj = xmlDoc1.InnerXml.ToString();
                        zrrdj = zrrdj.Replace("---sfzjhm---", bdznsrsbh);
                        // Registration needs a name. An empty or null second-column value rejects
                        // the row before the registration request is sent.
                        if (((HSSFOp.GetCellString(row.Cells[1]) == null) || (HSSFOp.GetCellString(row.Cells[1]) == string.Empty)))
                        {
                            return false;
                        }

                        // The name is read from the cell again here, not from bdznsrmc, which was
                        // cleared earlier.
                        zrrdj = zrrdj.Replace("---xm---", HSSFOp.GetCellString(row.Cells[1]));
                        // The registration service is named by a literal ID rather than an
                        // FxServiceID member. A failed call sends the row to the else branch below
                        // and returns false.
                        FxResult fxResult = (new FxSoap()).RunSbNew("SJJZ.DJ.BCZRRGJXXJJDJFW.Commom", zrrdj, EnumMonthSeasonYear.Month);
                        if (fxResult.Flag)
                        {
                            xmlDoc2 = new XmlDocument();
                            xmlDoc2.InnerXml = fxResult.Value;
                            // The registration number is the text of the first child of the first
                            // djxh element. If the reply has no djxh element, Item(0) returns null
                            // and the next line throws, which the outer catch turns into false.
                            XmlNodeList xmlGJXYDJ = xmlDoc2.GetElementsByTagName("djxh");
                            XmlNode addressNode = xmlGJXYDJ.Item(0);
                            string sDjxh = addressNode.ChildNodes.Item(0).InnerText;

                            objWTDZSK_Import.bdzdjxh = sDjxh;

                            // A newly registered person gets a fixed country name. It is stored
                            // only if the country table contains that text as a name or as a code;
                            // otherwise bdzgjdqmc stays empty.
                            string bdzgjdqmc = "中华人民共和国";
                            //调用IBLL
                            List<OD_BB_DM_Country> listmodel = BLLInstance.CreateOD_BB_DM_Country().GetModelListAll();
                            if (listmodel.FindIndex(n => n.gjmc.Equals(bdzgjdqmc)) != -1 || listmodel.FindIndex(n => n.gjdm.Equals(bdzgjdqmc)) != -1)
                            {
                                objWTDZSK_Import.bdzgjdqmc = bdzgjdqmc;
                            }

                            // The ID number and type are optional in the registration reply.
                            // Indexing an empty XmlNodeList with [0] yields null rather than
                            // throwing, so a missing element just leaves the field empty.
                            XmlNodeList xmlZjlxDm = xmlDoc2.GetElementsByTagName("sfzjlx_dm");
                            XmlNodeList xmlZjhm = xmlDoc2.GetElementsByTagName("sfzjhm");
                            if (xmlZjhm[0] != null)
                            {
                                objWTDZSK_Import.bdzfddbrsfzjhm = xmlZjhm[0].InnerText;
                            }
                            if (xmlZjlxDm[0] != null)
                            {
                                // Same code-to-label conversion as in the existing-record branch.
                                // A maintainer adding a new ID type must change both chains to
                                // keep the two paths consistent.
                                string strPresIDType = xmlZjlxDm[0].InnerText;

                                if (strPresIDType == "100")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 单位";
                                }
                                if (strPresIDType == "101")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 组织机构代码证";
                                }
                                if (strPresIDType == "102")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 营业执照";
                                }
                                if (strPresIDType == "103")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 税务登记证";
                                }
                                if (strPresIDType == "199")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 其他单位证件";
                                }
                                if (strPresIDType == "200")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 个人";
                                }
                                if (strPresIDType == "201")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 居民身份证";
                                }
                                if (strPresIDType == "201")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 居民身份证";
                                }
                                if (strPresIDType == "202")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 军官证";
                                }
                                if (strPresIDType == "201")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 居民身份证";
                                }
                                if (strPresIDType == "203")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 武警警官证";
                                }
                                if (strPresIDType == "201")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 居民身份证";
                                }
                                if (strPresIDType == "204")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 士兵证";
                                }
                                if (strPresIDType == "205")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 军队离退休干部证";
                                }
                                if (strPresIDType == "206")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 残疾人证";
                                }
                                if (strPresIDType == "207")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 残疾军人证（1-8级）";
                                }
                                if (strPresIDType == "208")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 外国护照";
                                }
                                if (strPresIDType == "209")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 港澳同胞回乡证";
                                }
                                if (strPresIDType == "210")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 港澳居民来往内地通行证";
                                }
                                if (strPresIDType == "211")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 台胞证";
                                }
                                if (strPresIDType == "212")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 中华人民共和国往来港澳通行证";
                                }
                                if (strPresIDType == "213")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 台湾居民来往大陆通行证";
                                }
                                if (strPresIDType == "214")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 大陆居民往来台湾通行证";
                                }
                                if (strPresIDType == "215")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 外国人居留证";
                                }
                                if (strPresIDType == "216")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 外交官证";
                                }
                                if (strPresIDType == "217")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 使（领事）馆证";
                                }
                                if (strPresIDType == "218")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 海员证";
                                }
                                if (strPresIDType == "219")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 香港永久性居民身份证";
                                }
                                if (strPresIDType == "220")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 台湾身份证";
                                }
                                if (strPresIDType == "221")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 澳门特别行政区永久性居民身份证";
                                }
                                if (strPresIDType == "222")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 外国人身份证件";
                                }
                                if (strPresIDType == "223")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 高校毕业生自主创业证";
                                }
                                if (strPresIDType == "224")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 就业失业登记证";
                                }
                                if (strPresIDType == "225")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 退休证";
                                }
                                if (strPresIDType == "226")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 离休证";
                                }
                                if (strPresIDType == "227")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 中国护照";
                                }
                                if (strPresIDType == "228")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 城镇退役士兵自谋职业证";
                                }
                                if (strPresIDType == "229")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 随军家属身份证明";
                                }
                                if (strPresIDType == "230")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 中国人民解放军军官转业证书";
                                }
                                if (strPresIDType == "231")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 中国人民解放军义务兵退出现役证";
                                }
                                if (strPresIDType == "232")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 中国人民解放军士官退出现役证";
                                }
                                if (strPresIDType == "233")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 外国人永久居留身份证（外国人永久居留证）";
                                }
                                if (strPresIDType == "234")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 就业创业证";
                                }
                                if (strPresIDType == "235")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 香港特别行政区护照";
                                }
                                if (strPresIDType == "236")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 澳门特别行政区护照";
                                }
                                if (strPresIDType == "291")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 医学出生证明";
                                }
                                if (strPresIDType == "299")
                                {
                                    objWTDZSK_Import.bdzfddbrsfzjlxdm = strPresIDType + @" 其他个人证件";
                                }
                            }
                        }
                        else
                        {
                            // A failed registration call rejects the row even though the cell
                            // values were already copied into the object.
                            return false;
                        }
                    }
                }
                else
                {
                    return false;
                }
                #endregion
                // Reached only after the existing-record path, or after a registration call whose
                // reply had a djxh element.
                return true;
            }
            catch (Exception)
            {
                // Any exception not already handled above, including from the country table or the
                // XML parsing, is swallowed and reported as a skipped row.
                return false;
            }
        }


        /// <summary>
        /// Builds the industry, item and sub-item code lists from the string returned by FhBGB for
        /// the current company identifier, and loads them into three combo cell types. There is no
        /// catch here, so a malformed reply or a missing grid throws to the caller. Each call
        /// appends to the form-level lists, so calling it twice lists every entry twice.
        /// </summary>
        public void GetGlobal()
        {
            #region 解析用户下载的税种代表项目类型

            string fxReplay = FhBGB(PublicInfo.Sys_Comp.NSRSBH);
            // The string is wrapped as a successful FxResult without any check, so an empty or
            // non-XML reply fails at the InnerXml assignment below.
            FxResult fxResultXML3 = new FxResult() { Flag = true, Value = fxReplay };

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.InnerXml = fxResultXML3.Value;

            byte[] bytes1 = System.Text.Encoding.UTF8.GetBytes(xmlDoc.InnerXml);

            // The grids are located by path under the taxML root element, and each is read
            // positionally below.
            XmlNode grid = XmlOpr.GetNodeByPath(xmlDoc, "taxML/zsxmGrid");
            XmlNode grid1 = XmlOpr.GetNodeByPath(xmlDoc, "taxML/zspmGrid");
            XmlNode grid5 = XmlOpr.GetNodeByPath(xmlDoc, "taxML/zszmGrid");
            XmlNode gridhy = XmlOpr.GetNodeByPath(xmlDoc, "taxML/hyGrid");

            // The item-to-industry map is built from the same reply before the lists, so
            // dicZSXM_HY is populated whenever these lists are.
            DealWithZSXM_HYDM(fxResultXML3.Value.ToString());
            // Each industry grid row contributes the text of its first two child elements joined
            // by a space. For example, children "A" and "B" give "A B". The Contains check drops
            // exact repeats within this call, so two identical rows add one entry.
            List<string> list_hydm = new List<string>();

            if (gridhy.InnerXml != "" || gridhy != null)
            {
                var length = gridhy.ChildNodes.Count;
            }
            // Every child row must have at least two child nodes; otherwise Item(1) is null and
            // reading InnerText throws out of GetGlobal.
            for (int i = 0; i < gridhy.ChildNodes.Count; i++)
            {
                if (!list_hydm.Contains(gridhy.ChildNodes.Item(i).ChildNodes.Item(0).InnerText + " " + gridhy.ChildNodes.Item(i).ChildNodes.Item(1).InnerText))
                {
                    list_hydm.Add(gridhy.ChildNodes.Item(i).ChildNodes.Item(0).InnerText + " " + gridhy.ChildNodes.Item(i).ChildNodes.Item(1).InnerText);
                }
            }

            // AddRange appends to whatever the form list already holds; deduplication applies only
            // within the local list.
            listNeedhydm.AddRange(list_hydm);

            List<string> list_zsxm = new List<string>();

            if (grid.InnerXml != "" || grid != null)
            {
                var length = grid.ChildNodes.Count;
            }
            // The item grid is read the same way, from the first two children of each row.
            for (int i = 0; i < grid.ChildNodes.Count; i++)
            {
                if (!list_zsxm.Contains(grid.ChildNodes.Item(i).ChildNodes.Item(0).InnerText + " " + grid.ChildNodes.Item(i).ChildNodes.Item(1).InnerText))
                {
                    list_zsxm.Add(grid.ChildNodes.Item(i).ChildNodes.Item(0).InnerText + " " + grid.ChildNodes.Item(i).ChildNodes.Item(1).InnerText);
                }
            }

            listNeedzsxm.AddRange(list_zsxm);

            //项目名称相关税种代码
            List<string> list_zspm = new List<string>();
            if (grid1.InnerXml != "" || grid1 != null)
            {
                var length1 = grid1.ChildNodes.Count;
            }
            for (int i = 0; i < grid1.ChildNodes.Count; i++)
            {
                // Sub-item rows use child positions 1 and 3 instead of 0 and 1, so the displayed
                // pair depends on the element order in the reply. Each row needs at least four
                // children.
                if (!list_zspm.Contains(grid1.ChildNodes.Item(i).ChildNodes.Item(1).InnerText + " " + grid1.ChildNodes.Item(i).ChildNodes.Item(3).InnerText))
                {
                    list_zspm.Add(grid1.ChildNodes.Item(i).ChildNodes.Item(1).InnerText + " " + grid1.ChildNodes.Item(i).ChildNodes.Item(3).InnerText);
                }
            }
            listNeedzspm.AddRange(list_zspm);

            // The same array serves as both item data and display items, so the value stored in a
            // cell equals the shown "code name" text. Editable false limits input to these
            // entries.
            cbcthydm.ItemData = listNeedhydm.ToArray();
            cbcthydm.Items = listNeedhydm.ToArray();
            cbcthydm.Editable = false;
            //税种默认加载

            cbctzsxm.ItemData = listNeedzsxm.ToArray();
            cbctzsxm.Items = listNeedzsxm.ToArray();
            cbctzsxm.Editable = false;

            cbctzspm.ItemData = listNeedzspm.ToArray();
            cbctzspm.Items = listNeedzspm.ToArray();
            cbctzspm.Editable = false;
            #endregion
        }

        /// <summary>
        /// Builds dicZSXM_HY, which maps each item code to the distinct industry codes it appears
        /// with. For example, rows (X, h1), (X, h2) and (X, h1) yield X mapped to h1 and h2. A row
        /// lacking either element contributes an empty string as key or value. The dictionary is a
        /// form field and is not cleared here, so repeated calls keep adding to it.
        /// </summary>
        public void DealWithZSXM_HYDM(string strXml)
        {
            string newStr = strXml;
            // The default namespace declaration is removed as text. Without this, every element
            // would belong to that namespace and Descendants with an unqualified name such as
            // "zsxmGridlb" would match nothing. The match is on this exact attribute text, so a
            // differently quoted or spaced declaration would not be removed.
            newStr = newStr.Replace(@"xmlns=""http://www.chinatax.gov.cn/dataspec/""", "");
            XElement xEle = XElement.Parse(newStr);
            IEnumerable<XElement> den = xEle.Descendants("zsxmGridlb");
            IEnumerable<XElement> den1 = from dm in den select dm;

            // The query is materialized into a list before iterating; each zsxmGridlb element
            // anywhere in the tree counts, at any depth.
            List<XElement> listp = den1.ToList<XElement>();
            foreach (XElement p in listp)
            {
                string strzsxmdm = string.Empty;
                string strhymldm = string.Empty;

                if (p.Element("zsxmDm") != null)
                {
                    strzsxmdm = p.Element("zsxmDm").Value;   //该节点为文本节点时取值方法
                }
                if (p.Element("hyDm") != null)
                {
                    strhymldm = p.Element("hyDm").Value;   //该节点为文本节点时取值方法
                }

                // First occurrence of an item code creates its list; later occurrences add the
                // industry code only if it is not already present, keeping each list free of
                // repeats.
                if (!dicZSXM_HY.Keys.Contains(strzsxmdm))
                {
                    List<string> list = new List<string>();
                    list.Add(strhymldm);
                    dicZSXM_HY.Add(strzsxmdm, list);
                }
                else
                {

                    if (!dicZSXM_HY[strzsxmdm].Contains(strhymldm))
                    {
                        dicZSXM_HY[strzsxmdm].Add(strhymldm);
                    }
                }
            }
        }

        #endregion
        #region IOD_SB_DeclareState 成员

        /// <summary>
        /// Passes the spreadsheet, a fixed code and the current period's month string to
        /// FpSOperater.DeclareLocked, which holds the actual state logic.
        /// </summary>
        public void UpdateSBState()
        {
            FpSOperater.DeclareLocked(fpSpread1, "150", OD_SB_Date.MonthString);
        }

        #endregion
        #region 组件事件

        /// <summary>
        /// Copies the bundled import template from the application folder into the folder the user
        /// picks. An existing file of the same name is overwritten because the overwrite flag is
        /// true. Cancelling the dialog does nothing.
        /// </summary>
        private void tsbModel_Click(object sender, EventArgs e)
        {
            #region 下载委托模板
            try
            {
                FolderBrowserDialog fbdlg = new FolderBrowserDialog();
                if (fbdlg.ShowDialog() == DialogResult.OK)
                {
                    // The destination path is built by concatenation with a backslash, so the file
                    // name always matches the source template's name.
                    File.Copy(Path.Combine(Application.StartupPath, "OnlineDeclare\\委托代征导入模板.xls"), fbdlg.SelectedPath + "\\" + "委托代征导入模板.xls", true);
                    MessageEx.ShowOkMsg("系统提示:下载成功!");
                }
            }
            catch (Exception)
            {
                // Any failure, such as a missing template or a destination without write access,
                // produces the same failure message with no detail.
                MessageEx.ShowInfoMsg("系统提示:下载失败!");
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lets other code run the spreadsheet Change handler for a given cell as if it had been
        /// edited. The handler receives a null sender and a null view, so only the row and column
        /// carry information.
        /// </summary>
        public void changeEventTrigger(int row, int col)
        {
            ChangeEventArgs e = new ChangeEventArgs((SpreadView)null, row, col);
            fpSpread1_Change(null, e);
        }
    }
}
