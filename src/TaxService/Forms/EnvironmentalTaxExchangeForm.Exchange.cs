/*
 * Pulls externally exchanged discharge records into the form's spreadsheet, and removes or clears
 * rows on one of its sheets. tsbExchange_Click branches on the integer Tag of the active sheet.
 * For one sheet it takes records the user picks in WbjhSelectionForm; for another it compresses a
 * request from GetBw_TS_HBS_10121022, submits it through DsSoap and parses records from the XML
 * reply. Each record not already in the sheet goes into the last data row, which is first extended
 * by Add_line_10121021 or Add_line_TY if it holds text. Code values become display names by
 * scanning local XML code lists, and identity keys are kept in cell Tags so later runs can skip
 * duplicates.
 */
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Public;
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_HBS_CJB : Form, IFormState, ITS_SB_DeclareState
    {
        #region 外部交换信息获取
        /// <summary>
        /// Runs two independent if-blocks rather than an else-if, so at most one matches a given
        /// sheet and any other sheet Tag does nothing. Both casts unbox the sheet Tag, so a Tag
        /// that is not a boxed int throws InvalidCastException and a null Tag throws
        /// NullReferenceException.
        /// </summary>
        private void tsbExchange_Click(object sender, EventArgs e)
        {
            FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
            // Manual-selection branch: records come from a modal picker rather than from a service
            // call.
            if ((int)this.fpSpread1.ActiveSheet.Tag == 10121021)
            {
                WbjhSelectionForm frm = new WbjhSelectionForm();
                frm.ShowDialog();
                // Nothing is written unless the picker reports Choice as true, so closing it any
                // other way leaves the sheet untouched.
                if (frm.Choice == true)
                {
                    // The selection is kept in the SelectedWbjhRecords field, so it stays on the
                    // form after this handler returns.
                    this.SelectedWbjhRecords = frm.lst_10121021_WBSJJH_Select;
                    
                    // Two code lists are read from paths relative to the application folder; Load
                    // throws if either file is absent, before any row is written.
                    string xls_path_comlst = Path.Combine(Application.StartupPath, @"TaxService\XMLDB\XML_TS_BB_ComLst.xml");
                    string xls_path_sx_comlst = Path.Combine(Application.StartupPath, @"TaxManagement\XMLDB\XML_TS_SX_ComLst.xml");
                    XmlDocument XmlDoc_comlst = new XmlDocument();
                    XmlDocument XmlDoc_sx_comlst = new XmlDocument();
                    XmlDoc_comlst.Load(xls_path_comlst);
                    XmlDoc_sx_comlst.Load(xls_path_sx_comlst);
                    //基本信息加载
                    for (int i = 0; i <= this.SelectedWbjhRecords.Count - 1; i++)
                    {
                        // qksj counts non-empty cells in the current last data row, and j counts
                        // rows already carrying this record's key.
                        int qksj = 0;
                        int j = 0;
                        // Scans rows 5 through RowCount-5 inclusive. The data rows are addressed
                        // as RowCount-5, so the last four rows of this sheet are never compared or
                        // filled.
                        for (int k = 5; k <= (sv.RowCount - 5); k++)
                        {
                            // Column 1's Tag holds wbjhpfkuuid, written at the end of each
                            // iteration. Records repeated within one selection are therefore
                            // skipped too, because the first copy is already in the sheet when the
                            // second is checked.
                            if ((sv.Cells[k, 1].Tag != null ? sv.Cells[k, 1].Tag.ToString() : "") == this.SelectedWbjhRecords[i].wbjhpfkuuid.ToString())
                            {
                                j++;
                            }
                        }

                        if (j > 0) //表中已存在该记录
                        {
                            continue;
                        }
                        #region 判断当前表是否存在数据，如果存在则添加一行
                        // Columns 1 through ColumnCount-3 are tested, skipping 6 and 7 and never
                        // looking at column 0. With 24 columns that is columns 1–21 minus 6 and 7.
                        int index = 1;
                        for (index = 1; index <= (sv.ColumnCount - 3); index++)
                        {
                            // Columns 6 and 7 are ignored, so a row whose only text sits in those
                            // two columns still counts as empty and is reused.
                            if (index == 6 || index == 7)
                            {
                                continue;
                            }
                            // Both sides compare against the empty string, so this is true
                            // whenever the cell has any text.
                            if (sv.Cells[sv.RowCount - 5, index].Text != "" || sv.Cells[sv.RowCount - 5, index].Text != string.Empty)
                            {
                                qksj++;
                            }
                        }
                        if (qksj > 0)
                        {
                            // Every write below recomputes the row as sv.RowCount - 5, so the
                            // target follows any change Add_line_10121021 makes to the row count.
                            Add_line_10121021();
                        }
                        #endregion
                        sv.Cells[sv.RowCount - 5, 0].Text = SelectedWbjhRecords[i].xkzfbwybm;
                        sv.Cells[sv.RowCount - 5, 1].Text = SelectedWbjhRecords[i].scjydz;
                        sv.Cells[sv.RowCount - 5, 2].Text = SelectedWbjhRecords[i].yxqq;
                        sv.Cells[sv.RowCount - 5, 3].Text = SelectedWbjhRecords[i].yxqz;
                        sv.Cells[sv.RowCount - 5, 4].Value = SelectedWbjhRecords[i].zywrwlbDm;
                        // Empty validity dates fall back to fixed defaults so columns 6 and 7 are
                        // never left blank for a new row.
                        sv.Cells[sv.RowCount - 5, 6].Text = SelectedWbjhRecords[i].syyxqq != "" ? SelectedWbjhRecords[i].syyxqq : "2018-01-01";
                        sv.Cells[sv.RowCount - 5, 7].Text = SelectedWbjhRecords[i].syyxqz != "" ? SelectedWbjhRecords[i].syyxqz : "2099-12-31";
                        sv.Cells[sv.RowCount - 5, 8].Text = SelectedWbjhRecords[i].pfkbh;
                        sv.Cells[sv.RowCount - 5, 9].Text = SelectedWbjhRecords[i].pfkmc;
                        // Columns 10 and 11 get only the raw codes as Tags here; their visible
                        // names are filled by the code-list scans below.
                        sv.Cells[sv.RowCount - 5, 10].Tag = SelectedWbjhRecords[i].xzqhszDm;
                        sv.Cells[sv.RowCount - 5, 11].Tag = SelectedWbjhRecords[i].jdxzDm;
                        sv.Cells[sv.RowCount - 5, 12].Text = SelectedWbjhRecords[i].pfkwz;
                        // Coordinates are shown as text produced by WDZH, while the raw value is
                        // kept in the Tag beside it.
                        sv.Cells[sv.RowCount - 5, 13].Text = WDZH(SelectedWbjhRecords[i].jd2.ToString());
                        sv.Cells[sv.RowCount - 5, 13].Tag = SelectedWbjhRecords[i].jd2;
                        sv.Cells[sv.RowCount - 5, 14].Text = WDZH(SelectedWbjhRecords[i].wd.ToString());
                        sv.Cells[sv.RowCount - 5, 14].Tag = SelectedWbjhRecords[i].wd;
                        // Column 21 gets a fixed status text, and its Tag keeps the record's sbbz.
                        sv.Cells[sv.RowCount - 5, 21].Text = "新增";
                        sv.Cells[sv.RowCount - 5, 21].Tag = SelectedWbjhRecords[i].sbbz;
                        sv.Cells[sv.RowCount - 5, 0].Tag = SelectedWbjhRecords[i].syuuid;

                        // ChildNodes[1] treats the document's second child as the root, as when an
                        // XML declaration comes first. Every node there must carry the attributes
                        // read here, because a missing one makes .Value throw. The loops never
                        // break, so the last matching node sets the name.
                        foreach (XmlNode node_TyDh_Comp_3 in XmlDoc_sx_comlst.ChildNodes[1].ChildNodes)//街道乡镇
                        {
                            if (node_TyDh_Comp_3.Attributes["Type"].Value.Trim() == "DM_WCJY_XZQH_JD"
                                && node_TyDh_Comp_3.Attributes["Code1"].Value.Trim() == SelectedWbjhRecords[i].jdxzDm.ToString())
                            {
                                fpSpread1.ActiveSheet.Cells[sv.RowCount - 5, 11].Text = node_TyDh_Comp_3.Attributes["Name"].Value.Trim();
                            }
                        }
                        foreach (XmlNode node_TyDh_Comp_2 in XmlDoc_sx_comlst.ChildNodes[1].ChildNodes)//行政区划
                        {
                            // An empty region code is skipped; a non-empty one must be at least
                            // six characters long or Substring throws.
                            if (SelectedWbjhRecords[i].xzqhszDm != string.Empty)
                            {
                                // Splits the region code into two parts. For example, "123456"
                                // must match Code "1234" and Code1 "56".
                                if (node_TyDh_Comp_2.Attributes["Type"].Value.Trim() == "DM_WCJY_XZQH_QU"
                               && node_TyDh_Comp_2.Attributes["Code"].Value.Trim() == SelectedWbjhRecords[i].xzqhszDm.ToString().Substring(0, 4)
                               && node_TyDh_Comp_2.Attributes["Code1"].Value.Trim() == SelectedWbjhRecords[i].xzqhszDm.ToString().Substring(4, 2))
                                {
                                    fpSpread1.ActiveSheet.Cells[sv.RowCount - 5, 10].Text = node_TyDh_Comp_2.Attributes["Name"].Value.Trim();
                                }
                            }
                        }
                        foreach (XmlNode node_TyDh_Comp_3 in XmlDoc_comlst.ChildNodes[1].ChildNodes)//主管税务机关
                        {
                            // When the record has no tax-office code, the company-wide
                            // G3_zgswskfjDm from PublicInfo.Sys_Comp is looked up instead, and the
                            // name lands in column 20.
                            if (node_TyDh_Comp_3.Attributes["Type"].Value.Trim() == "DM_GY_ZGSWJG_FJ_BM"
                                && node_TyDh_Comp_3.Attributes["Code1"].Value.Trim() == (SelectedWbjhRecords[i].zgswskfjDm != string.Empty ? SelectedWbjhRecords[i].zgswskfjDm.ToString() : PublicInfo.Sys_Comp.G3_zgswskfjDm.ToString()))
                            {
                                fpSpread1.ActiveSheet.Cells[sv.RowCount - 5, 20].Text = node_TyDh_Comp_3.Attributes["Name"].Value.Trim();
                            }
                        }
                        // Matches on the Code attribute, unlike the tax-office scan above, which
                        // matches on Code1; the name goes to column 19.
                        foreach (XmlNode node_TyDh_Comp_4 in XmlDoc_comlst.ChildNodes[1].ChildNodes)//环境保护主管部门
                        {
                            if (node_TyDh_Comp_4.Attributes["Type"].Value.Trim() == "DM_GY_HJZGBM"
                                && node_TyDh_Comp_4.Attributes["Code"].Value.Trim() == (SelectedWbjhRecords[i].gjbhjgDm != string.Empty ? SelectedWbjhRecords[i].gjbhjgDm.ToString() : ""))
                            {
                                fpSpread1.ActiveSheet.Cells[sv.RowCount - 5, 19].Text = node_TyDh_Comp_4.Attributes["Name"].Value.Trim();
                            }
                        }
                        // These four columns take the codes through Value rather than Text, so
                        // whatever cell type the sheet uses there turns each code into what it
                        // displays.
                        sv.Cells[sv.RowCount - 5, 15].Value = SelectedWbjhRecords[i].pffsDm;
                        sv.Cells[sv.RowCount - 5, 16].Value = SelectedWbjhRecords[i].wspfqxDm;
                        sv.Cells[sv.RowCount - 5, 17].Value = SelectedWbjhRecords[i].pfklxDm;
                        sv.Cells[sv.RowCount - 5, 18].Value = SelectedWbjhRecords[i].dqwrwpfklbDm;
                        // Setting this Tag last stores the key that the duplicate check above
                        // reads on later iterations and later clicks.
                        sv.Cells[sv.RowCount - 5, 1].Tag = SelectedWbjhRecords[i].wbjhpfkuuid;
                    }
                }
            }
            // Service branch: fetches permitted-limit records for this sheet from a remote request
            // instead of a picker.
            if ((int)this.fpSpread1.ActiveSheet.Tag == 10121022)
            {
                // The request body comes from GetBw_TS_HBS_10121022 and is compressed before
                // submission under the named service code.
                string strin = SB_CompressStr.Compress(GetBw_TS_HBS_10121022());
                DsSoap soap = new DsSoap();
                DsResult dr = soap.Submit_Request("SJJZ.SB.HBS.HBSCXHBSXKXZWBJHXX.Commom", strin);
                
                // A false Flag means dr.Value holds an error text, which the else branch shows as
                // a warning.
                if (dr.Flag)
                {
                    XmlDocument xdoc = new XmlDocument();
                    // A null XmlResolver stops the parser from fetching external entities or DTDs
                    // referenced by the reply.
                    xdoc.XmlResolver = null;
                    xdoc.LoadXml(dr.Value);
                    XmlDocument doc = new XmlDocument { XmlResolver = null, InnerXml = xdoc.InnerXml };
                    XmlNode returnMessageNode = SBBW_XmlOpr.GetNodeByPath(doc, "tiripPackage/returnState/returnMessage");
                    List<WbjhExchangeRecord> lst_10121022_WBSJJH = new List<WbjhExchangeRecord>();
                    XmlElement root = xdoc.DocumentElement;
                    // GetElementsByTagName searches every descendant of the root, so record
                    // elements are found at any depth in the reply.
                    XmlNodeList nodelist = root.GetElementsByTagName("DJHjbhsWbjhpxkxzGridlb");

                    if (nodelist.Count > 0)
                    {

                        // These holders are reassigned for every record element, so no value
                        // carries over from one record to the next.
                        string dqswrwxx_uuid = "";
                        string sbui = "";
                        string zspm = "";
                        string Xkpfndxzz = "";
                        string zxbz = "";
                        string bzndz = "";
                        string wrwpfljsffDm = "";
                        string yxbz = "";
                        string zywrwlbDm = "";
                        string hgbhssybh = "";
                        string pfkbh = "";
                        string pfkmc = "";
                        string sbbz = "";
                        string zszmDm = "";
                        string pfkwybm = "";
                        string pwxkzbh = "";
                        string xkxzuuid = "";
                        string sqlx = "";
                        string wbjhpfkuuid = "";

                        foreach (XmlNode node in nodelist)
                        {
                            // Each lookup also searches descendants, and only the first match is
                            // read; an absent tag yields an empty string. The field zxbz1 is read
                            // from an element also named zxbz1.
                            XmlNodeList dqswrwxx_uuid1 = ((XmlElement)node).GetElementsByTagName("dqswrwjcxxuuid");
                            XmlNodeList sbui1 = ((XmlElement)node).GetElementsByTagName("syuuid");
                            XmlNodeList zspm12 = ((XmlElement)node).GetElementsByTagName("zspmDm");
                            XmlNodeList zspm11 = ((XmlElement)node).GetElementsByTagName("xkpfndxz");
                            XmlNodeList zxbz1 = ((XmlElement)node).GetElementsByTagName("zxbz1");
                            XmlNodeList bzndz1 = ((XmlElement)node).GetElementsByTagName("bzndz");
                            XmlNodeList wrwpfljsffDm1 = ((XmlElement)node).GetElementsByTagName("wrwpfljsffDm");
                            XmlNodeList yxbz1 = ((XmlElement)node).GetElementsByTagName("yxbz");
                            XmlNodeList zywrwlbDm1 = ((XmlElement)node).GetElementsByTagName("zywrwlbDm");
                            XmlNodeList hgbhssybh1 = ((XmlElement)node).GetElementsByTagName("hgbhssybh");
                            XmlNodeList pfkbh1 = ((XmlElement)node).GetElementsByTagName("pfkbh");
                            XmlNodeList pfkmc1 = ((XmlElement)node).GetElementsByTagName("pfkmc");
                            XmlNodeList sbbz1 = ((XmlElement)node).GetElementsByTagName("sbbz");
                            XmlNodeList zszmDm1 = ((XmlElement)node).GetElementsByTagName("zszmDm");
                            XmlNodeList pfkwybm1 = ((XmlElement)node).GetElementsByTagName("pfkwybm");
                            XmlNodeList pwxkzbh1 = ((XmlElement)node).GetElementsByTagName("pwxkzbh");
                            XmlNodeList xkxzuuid1 = ((XmlElement)node).GetElementsByTagName("xkxzuuid");
                            XmlNodeList sqlx1 = ((XmlElement)node).GetElementsByTagName("sqlx");
                            XmlNodeList wbjhpfkuuid1 = ((XmlElement)node).GetElementsByTagName("wbjhpfkuuid");

                            // Every present value goes through TS_NULLToEmpty before it is stored
                            // on the record.
                            dqswrwxx_uuid = dqswrwxx_uuid1.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty(dqswrwxx_uuid1[0].InnerText) : "";
                            sbui = sbui1.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty(sbui1[0].InnerText) : "";
                            zspm = zspm12.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty(zspm12[0].InnerText) : "";
                            Xkpfndxzz = zspm11.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty(zspm11[0].InnerText) : "";
                            zxbz = zxbz1.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty(zxbz1[0].InnerText) : "";
                            bzndz = bzndz1.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty(bzndz1[0].InnerText) : "";
                            wrwpfljsffDm = wrwpfljsffDm1.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty(wrwpfljsffDm1[0].InnerText) : "";
                            yxbz = yxbz1.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty(yxbz1[0].InnerText) : "";
                            zywrwlbDm = zywrwlbDm1.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty(zywrwlbDm1[0].InnerText) : "";
                            hgbhssybh = hgbhssybh1.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty(hgbhssybh1[0].InnerText) : "";
                            pfkbh = pfkbh1.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty(pfkbh1[0].InnerText) : "";
                            pfkmc = pfkmc1.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty(pfkmc1[0].InnerText) : "";
                            sbbz = sbbz1.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty(sbbz1[0].InnerText) : "";
                            zszmDm = zszmDm1.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty(zszmDm1[0].InnerText) : "";
                            pfkwybm = pfkwybm1.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty(pfkwybm1[0].InnerText) : "";
                            pwxkzbh = pwxkzbh1.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty(pwxkzbh1[0].InnerText) : "";

                            xkxzuuid = xkxzuuid1.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty(xkxzuuid1[0].InnerText) : "";
                            sqlx = sqlx1.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty(sqlx1[0].InnerText) : "";
                            wbjhpfkuuid = wbjhpfkuuid1.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty(wbjhpfkuuid1[0].InnerText) : "";

                            // All records are parsed into lst_10121022_WBSJJH first, and only then
                            // written to the sheet in the loop below.
                            WbjhExchangeRecord x = new WbjhExchangeRecord();
                            x = new WbjhExchangeRecord
                            {
                                dqswrwjcxxuuid = dqswrwxx_uuid,
                                syuuid = sbui,
                                zspmDm = zspm,
                                xkpfndxz = Xkpfndxzz,
                                zxbz1 = zxbz,
                                bzndz = bzndz,
                                wrwpfljsffDm = wrwpfljsffDm,
                                yxbz = yxbz,
                                zywrwlbDm = zywrwlbDm,
                                hgbhssybh = hgbhssybh,
                                pfkbh = pfkbh,
                                pfkmc = pfkmc,
                                sbbz = sbbz,
                                zszmDm = zszmDm,
                                pfkwybm = pfkwybm,
                                pwxkzbh = pwxkzbh,
                                xkxzuuid = xkxzuuid,
                                sqlx = sqlx,
                                wbjhpfkuuid = wbjhpfkuuid
                            };
                            lst_10121022_WBSJJH.Add(x);
                        }
                        // Only the main code list is loaded here, because this branch resolves tax
                        // item and sub-item names and no district names.
                        string xls_path_comlst = Path.Combine(Application.StartupPath, @"TaxService\XMLDB\XML_TS_BB_ComLst.xml");

                        XmlDocument XmlDoc_comlst = new XmlDocument();
                        XmlDoc_comlst.Load(xls_path_comlst);
                        //基本信息加载
                        for (int i = 0; i < lst_10121022_WBSJJH.Count; i++)
                        {
                            int qksj = 0;
                            int j = 0;
                            // This sheet's data starts at row 4 and runs to the last row, which is
                            // also the row that gets filled.
                            for (int k = 4; k <= (sv.RowCount - 1); k++)
                            {
                                // A record counts as present only when both the syuuid in column
                                // 1's Tag and the xkxzuuid in column 7's Tag match. The same
                                // syuuid with a different xkxzuuid therefore adds a new row.
                                if ((sv.Cells[k, 1].Tag != null ? sv.Cells[k, 1].Tag.ToString() : "") == lst_10121022_WBSJJH[i].syuuid.ToString()
                                    && (sv.Cells[k, 7].Tag != null ? sv.Cells[k, 7].Tag.ToString() : "") == lst_10121022_WBSJJH[i].xkxzuuid.ToString())
                                {
                                    j++;
                                }
                            }

                            if (j > 0) //表中已存在该记录
                            {
                                continue;
                            }
                            #region 判断当前表是否存在数据，如果存在则添加一行
                            int h = 1;
                            // Checks columns 1 through ColumnCount-2 of the last row, with no
                            // columns skipped. With 13 columns that is columns 1–11.
                            for (h = 1; h < sv.ColumnCount - 1; h++)
                            {
                                if (sv.Cells[sv.RowCount - 1, h].Text != "" || sv.Cells[sv.RowCount - 1, h].Text != string.Empty)
                                {
                                    qksj++;
                                }
                            }
                            // Add_line_TY runs only when the last row already has text, so an
                            // empty last row is filled in place; the writes then target the
                            // recomputed last row.
                            if (qksj > 0)
                            {
                                Add_line_TY();
                            }
                            #endregion

                            // Columns 1 and 10 take codes through Value, and columns 5 and 6 keep
                            // their codes in Tags until the code-list scan sets their text.
                            sv.Cells[sv.RowCount - 1, 1].Value = lst_10121022_WBSJJH[i].zywrwlbDm;
                            sv.Cells[sv.RowCount - 1, 2].Text = lst_10121022_WBSJJH[i].hgbhssybh;
                            sv.Cells[sv.RowCount - 1, 3].Text = lst_10121022_WBSJJH[i].pfkbh;
                            sv.Cells[sv.RowCount - 1, 4].Text = lst_10121022_WBSJJH[i].pfkmc;


                            sv.Cells[sv.RowCount - 1, 5].Tag = lst_10121022_WBSJJH[i].zspmDm;
                            sv.Cells[sv.RowCount - 1, 6].Tag = lst_10121022_WBSJJH[i].zszmDm;

                            sv.Cells[sv.RowCount - 1, 7].Text = lst_10121022_WBSJJH[i].xkpfndxz;
                            sv.Cells[sv.RowCount - 1, 8].Text = lst_10121022_WBSJJH[i].zxbz1;
                            sv.Cells[sv.RowCount - 1, 9].Text = lst_10121022_WBSJJH[i].bzndz;
                            sv.Cells[sv.RowCount - 1, 10].Value = lst_10121022_WBSJJH[i].wrwpfljsffDm;

                            // Column 11 gets a fixed status text, with sbbz kept in its Tag.
                            sv.Cells[sv.RowCount - 1, 11].Text = "新增";
                            sv.Cells[sv.RowCount - 1, 11].Tag = lst_10121022_WBSJJH[i].sbbz;

                            // Both the tax item and the sub-item names come from the same pass
                            // over the list, each matched on its own Type and on Code; the last
                            // match wins.
                            foreach (XmlNode node_TyDh_Comp_3 in XmlDoc_comlst.ChildNodes[1].ChildNodes)
                            {

                                if (node_TyDh_Comp_3.Attributes["Type"].Value.Trim() == "hbs_zspm"
                            && node_TyDh_Comp_3.Attributes["Code"].Value.Trim() == lst_10121022_WBSJJH[i].zspmDm.ToString())
                                {
                                    fpSpread1.ActiveSheet.Cells[sv.RowCount - 1, 5].Text = node_TyDh_Comp_3.Attributes["Name"].Value.Trim();
                                }
                                if (node_TyDh_Comp_3.Attributes["Type"].Value.Trim() == "hbs_zszm"
                            && node_TyDh_Comp_3.Attributes["Code"].Value.Trim() == lst_10121022_WBSJJH[i].zszmDm.ToString())
                                {
                                    fpSpread1.ActiveSheet.Cells[sv.RowCount - 1, 6].Text = node_TyDh_Comp_3.Attributes["Name"].Value.Trim();
                                }
                            }
                            // These Tags are written last, and columns 1 and 7 form the key the
                            // duplicate check reads.
                            sv.Cells[sv.RowCount - 1, 0].Tag = lst_10121022_WBSJJH[i].dqswrwjcxxuuid;
                            sv.Cells[sv.RowCount - 1, 1].Tag = lst_10121022_WBSJJH[i].syuuid;
                            sv.Cells[sv.RowCount - 1, 2].Tag = lst_10121022_WBSJJH[i].pwxkzbh;
                            sv.Cells[sv.RowCount - 1, 3].Tag = lst_10121022_WBSJJH[i].pfkwybm;
                            sv.Cells[sv.RowCount - 1, 7].Tag = lst_10121022_WBSJJH[i].xkxzuuid;
                        }

                    }
                    else
                    {
                        // Reached when the reply parsed but contained no record elements; nothing
                        // is written.
                        MessageEx.ShowWarnMsg("未查询到外部交换环保税许可限值信息！");
                    }
                }
                else
                {
                    // Shows the failure text returned by the service call.
                    MessageEx.ShowWarnMsg(dr.Value);
                }
            }
        }
        #endregion
        #region 表格内部删除--10121024
        /// <summary>
        /// Acts on the row of the active cell. Rows below 4 are never touched, row 4 is cleared
        /// instead of removed, and later rows are deleted.
        /// </summary>
        private void Delete_line_10121024()
        {
            FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
            // Rows whose column 10 value is "2" or "3" are refused with a message. Column 10 must
            // hold a value, because ToString on a null Value throws.
            if (this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.ActiveCell.Row.Index, 10].Value.ToString() == "2"
                || this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.ActiveCell.Row.Index, 10].Value.ToString() == "3")
            {
                MessageEx.ShowInfoMsg("系统提示：只能删除新增行");
                return;
            }
            // Removing a row shifts every later row up by one, so indexes held for rows below it
            // change.
            if (sv.ActiveCell.Row.Index > 4)
            {
                sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
            }
            else if (sv.ActiveCell.Row.Index == 4)
            {
                // Clears the text of columns 1 through 9 of row 4; column 0 and the columns from
                // 10 on keep their text.
                for (int i = 1; i < 10; i++)
                {
                    sv.Cells[sv.ActiveCell.Row.Index, i].Text = "";
                }
                // Columns 2, 5 and 6 also have their Value reset, since clearing Text alone may
                // not clear a stored value.
                sv.Cells[4, 2].Value = null;
                sv.Cells[4, 5].Value = null;
                sv.Cells[4, 6].Value = null;
                // Column 10 gets a new combo cell set to "1", which is outside the refused values,
                // so the cleared row can be edited and deleted again.
                sv.Cells[4, 10].CellType = InitNewComboxOnly();
                sv.Cells[4, 10].Value = "1";
            }
        }
        #endregion
    }
}
