/*
 * Fills the active spreadsheet sheet from in-memory record lists, builds query request XML and
 * supplies a few conversion and grid helpers. Data_Loading branches on the integer in the sheet's
 * Tag. Each branch trims the sheet back to its header and one blank data row, then writes one row
 * per record. Stored codes go into cell Tags, and display names are looked up in XML code lists.
 * Get_Bw and GetBw_TS_HBS_10121022 load request templates and stamp the company's G3_djxh into
 * them; GetobjTS_HBS_Noise_10121024 compresses and submits one such request. InitCombLX stores the
 * noise-zone list in lstZSYGNQLX, which com_EditorValueChanged later reads, so InitCombLX must run
 * before that handler fires.
 */
using System;
using System.IO;
using System.Xml;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Xml.Linq;

using NPOI.HSSF.Util;
using NPOI.SS.Util;
using NPOI.HSSF.UserModel;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Ionic.Zip;

using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.IBLL;
 
namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_HBS_CJB : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Rebuilds the rows of the active sheet from list_hbs_10121021, list_hbs_10121022 or
        /// list_hbs_10121025, chosen by the sheet's Tag. The Tag must be a boxed int, or the casts
        /// throw. The three checks are separate ifs, but a Tag can equal only one of these values,
        /// so at most one branch runs.
        /// </summary>
        private void Data_Loading()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            // For this layout the data rows start at row 5, and the last four rows of the sheet
            // are kept below the data.
            if (((int)this.fpSpread1.ActiveSheet.Tag) == 10121021)
            {
                // Rows are removed from the bottom up so the indexes still to be removed do not
                // shift. With RowCount 15, i runs from 10 down to 6 and removes five rows, keeping
                // rows 0 to 5 plus the last four.
                for (int i = this.fpSpread1.ActiveSheet.RowCount - 5; i > 5; i--)
                {
                    this.fpSpread1.ActiveSheet.RemoveRows(i, 1);//固废 
                }
                // Only row 5 stays as a data row, so its Text and Tag are blanked for every column
                // except the last two.
                for (int i = 0; i <= this.fpSpread1.ActiveSheet.ColumnCount - 3; i++)
                {
                    this.fpSpread1.ActiveSheet.Cells[5, i].Text = "";
                    this.fpSpread1.ActiveSheet.Cells[5, i].Tag = "";
                }
                // The first file holds the code lists for the drop-downs and for the authority
                // names; the second holds the region and street code lists.
                string xml_path = Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_ComLst.xml");
                string xml_XZQH = Path.Combine(Application.StartupPath, "TaxManagement\\XMLDB\\XML_TS_SX_ComLst.xml");
                XmlDocument doc = new XmlDocument();
                XmlDocument doc_XZQH = new XmlDocument();
                doc.Load(xml_path);
                doc_XZQH.Load(xml_XZQH);
                // Each pair of lists runs in parallel: the plain list holds display names and the
                // _bm list holds the matching Code1 values stored behind them.
                List<string> list_pffs = new List<string>();
                List<string> list_pffs_bm = new List<string>();
                List<string> list_xkqy = new List<string>();
                List<string> list_pfqx = new List<string>();
                List<string> list_pfqx_bm = new List<string>();
                List<string> list_xkqy_bm = new List<string>();
                List<string> list_hjgl = new List<string>();
                List<string> list_hjgl_bm = new List<string>();
                // type is declared outside the loop. A record whose PFKDL is not A, W or N
                // therefore keeps the previous record's type, or an empty string for the first
                // record.
                string type = "";
                // Record i is written to row i + 5, the first data row kept by the trimming above.
                for (int i = 0; i <= list_hbs_10121021.Count - 1; i++)
                {//大气/噪声/水的污染物类别
                    // Row 5 already exists for the first record, so Add_line_10121021 is called
                    // only before records after the first.
                    if (i > 0)
                    {//增加行
                        this.Add_line_10121021();
                    }
                    // The lists are cleared for every record, because each row's drop-downs depend
                    // on that record's own outlet type.
                    list_pffs.Clear();
                    list_pffs_bm.Clear();
                    list_pfqx.Clear();
                    list_pfqx_bm.Clear();
                    list_xkqy.Clear();
                    list_xkqy_bm.Clear();
                    list_hjgl.Clear();
                    list_hjgl_bm.Clear();
                    // Columns 0 to 14 get the record's plain values. Columns 10 and 11 keep their
                    // region and street codes in Tag, and their Text may be replaced below by
                    // looked-up names.
                    this.fpSpread1.ActiveSheet.Cells[i + 5, 0].Text = list_hbs_10121021[i].PWXKZBH;//排污许可证号
                    this.fpSpread1.ActiveSheet.Cells[i + 5, 1].Text = list_hbs_10121021[i].SCJYCSDZ;//生产经营场所地址
                    this.fpSpread1.ActiveSheet.Cells[i + 5, 2].Text = list_hbs_10121021[i].XKZYXQXQ;//许可证有效期起
                    this.fpSpread1.ActiveSheet.Cells[i + 5, 3].Text = list_hbs_10121021[i].XKZYXQXZ;//许可证有效期止
                    this.fpSpread1.ActiveSheet.Cells[i + 5, 4].Value = list_hbs_10121021[i].PFKDL;//排放口类型
                    this.fpSpread1.ActiveSheet.Cells[i + 5, 5].Text = list_hbs_10121021[i].SYBH;//水样编号
                    this.fpSpread1.ActiveSheet.Cells[i + 5, 6].Text = list_hbs_10121021[i].SYYXQXQ;//有效期限起
                    this.fpSpread1.ActiveSheet.Cells[i + 5, 7].Text = list_hbs_10121021[i].SYYXQXZ;//有效期限止
                    this.fpSpread1.ActiveSheet.Cells[i + 5, 8].Text = list_hbs_10121021[i].PFKBH;//排放口编号
                    this.fpSpread1.ActiveSheet.Cells[i + 5, 9].Text = list_hbs_10121021[i].PFKMC;//排放口名称
                    this.fpSpread1.ActiveSheet.Cells[i + 5, 10].Text = list_hbs_10121021[i].YL1;//地市级
                    this.fpSpread1.ActiveSheet.Cells[i + 5, 10].Tag = list_hbs_10121021[i].XZQH;//行政区划
                    this.fpSpread1.ActiveSheet.Cells[i + 5, 11].Text = list_hbs_10121021[i].YL2;//区县级
                    this.fpSpread1.ActiveSheet.Cells[i + 5, 11].Tag = list_hbs_10121021[i].JDXZ;//街道乡镇
                    this.fpSpread1.ActiveSheet.Cells[i + 5, 12].Text = list_hbs_10121021[i].PFKWZ;//详细地址
                    // The coordinate is shown as degrees, minutes and seconds through WDZH, and
                    // the raw decimal value is kept in the Tag.
                    this.fpSpread1.ActiveSheet.Cells[i + 5, 13].Text = WDZH(list_hbs_10121021[i].JD.ToString());
                    this.fpSpread1.ActiveSheet.Cells[i + 5, 13].Tag = list_hbs_10121021[i].JD;
                    this.fpSpread1.ActiveSheet.Cells[i + 5, 14].Text = WDZH(list_hbs_10121021[i].WD.ToString());
                    this.fpSpread1.ActiveSheet.Cells[i + 5, 14].Tag = list_hbs_10121021[i].WD;
                    // The Chinese strings set here are matched against the Code attribute of the
                    // XML entries, selecting which options each drop-down offers.
                    if (list_hbs_10121021[i].PFKDL == "A")//排放口类型
                    {
                        type = "大气污染物";
                    }
                    if (list_hbs_10121021[i].PFKDL == "W")
                    {
                        type = "水污染物";
                    }
                    if (list_hbs_10121021[i].PFKDL == "N")
                    {
                        type = "噪声";
                    }
                    //下拉框赋值
                    #region   下拉框赋值
                    foreach (object nodeObject in doc.ChildNodes[1].ChildNodes)
                    {
                        XmlNode node = (XmlNode)nodeObject;
                        // ChildNodes[1] is the second child of the document, normally the root
                        // element after the XML declaration. Every entry under it must have Type,
                        // Code, Code1 and Name attributes, or the indexer returns null and .Value
                        // throws.
                        if (node.Attributes["Type"].Value.Trim() == "HBS_PFFS" && node.Attributes["Code"].Value.Trim() == type)//用以判定大气 污染物 噪声
                        {
                            list_pffs.Add(node.Attributes["Name"].Value.Trim());//排放方式
                            list_pffs_bm.Add(node.Attributes["Code1"].Value.Trim());//排放方式
                        }
                        // A new combo cell type is built and assigned on every node, not only on
                        // matches. The one left after the last node holds the full list, and an
                        // empty list if nothing matched.
                        ComboBoxCellType pffs = new ComboBoxCellType();
                        pffs.Items = list_pffs.ToArray();//显示内容
                        pffs.ItemData = list_pffs_bm.ToArray();//存储内容
                        this.fpSpread1.ActiveSheet.Cells[i + 5, 15].CellType = pffs;
                    }
                    foreach (object nodeObject in doc.ChildNodes[1].ChildNodes)
                    {
                        XmlNode node = (XmlNode)nodeObject;
                        // A second pass shows the name whose Code1 equals the record's stored
                        // code. If several entries match, the last one wins; if none match, the
                        // cell text is left as it was.
                        if (node.Attributes["Type"].Value.Trim() == "HBS_PFFS" && node.Attributes["Code1"].Value.Trim() == list_hbs_10121021[i].PFFS)
                        {
                            sheetView.Cells[i + 5, 15].Text = node.Attributes["Name"].Value.Trim();//采集
                        }
                    }
                    foreach (object nodeObject in doc.ChildNodes[1].ChildNodes)
                    {
                        XmlNode node = (XmlNode)nodeObject;
                        // Column 16 follows the same build-then-select pattern, using entries of
                        // Type HBS_PFQX and the record's PSQX code.
                        if (node.Attributes["Type"].Value.Trim() == "HBS_PFQX" && node.Attributes["Code"].Value.Trim() == type)
                        {
                            list_pfqx.Add(node.Attributes["Name"].Value.Trim());
                            list_pfqx_bm.Add(node.Attributes["Code1"].Value.Trim());
                        }
                        ComboBoxCellType pfqx = new ComboBoxCellType();
                        pfqx.Items = list_pfqx.ToArray();
                        pfqx.ItemData = list_pfqx_bm.ToArray();
                        this.fpSpread1.ActiveSheet.Cells[i + 5, 16].CellType = pfqx;
                    }
                    foreach (object nodeObject in doc.ChildNodes[1].ChildNodes)
                    {
                        XmlNode node = (XmlNode)nodeObject;
                        if (node.Attributes["Type"].Value.Trim() == "HBS_PFQX" && node.Attributes["Code1"].Value.Trim() == list_hbs_10121021[i].PSQX)
                        {
                            sheetView.Cells[i + 5, 16].Text = node.Attributes["Name"].Value.Trim();
                        }
                    }
                    foreach (object nodeObject in doc.ChildNodes[1].ChildNodes)
                    {
                        XmlNode node = (XmlNode)nodeObject;
                        // Column 17 follows the same pattern with HBS_XKZGKYQ entries and the
                        // record's XKZGKYQ code.
                        if (node.Attributes["Type"].Value.Trim() == "HBS_XKZGKYQ" && node.Attributes["Code"].Value.Trim() == type)
                        {
                            list_xkqy.Add(node.Attributes["Name"].Value.Trim());
                            list_xkqy_bm.Add(node.Attributes["Code1"].Value.Trim());
                        }
                        ComboBoxCellType xkzgkyq = new ComboBoxCellType();
                        xkzgkyq.Items = list_xkqy.ToArray();
                        xkzgkyq.ItemData = list_xkqy_bm.ToArray();
                        this.fpSpread1.ActiveSheet.Cells[i + 5, 17].CellType = xkzgkyq;
                    }
                    foreach (object nodeObject in doc.ChildNodes[1].ChildNodes)
                    {
                        XmlNode node = (XmlNode)nodeObject;
                        if (node.Attributes["Type"].Value.Trim() == "HBS_XKZGKYQ" && node.Attributes["Code1"].Value.Trim() == list_hbs_10121021[i].XKZGKYQ)
                        {
                            sheetView.Cells[i + 5, 17].Text = node.Attributes["Name"].Value.Trim();
                        }
                    }
                    foreach (object nodeObject in doc.ChildNodes[1].ChildNodes)
                    {
                        XmlNode node = (XmlNode)nodeObject;
                        // Column 18 follows the same pattern with HBS_PFKLB entries and the
                        // record's DQWRWPFKLB code.
                        if (node.Attributes["Type"].Value.Trim() == "HBS_PFKLB" && node.Attributes["Code"].Value.Trim() == type)
                        {
                            list_hjgl.Add(node.Attributes["Name"].Value.Trim());
                            list_hjgl_bm.Add(node.Attributes["Code1"].Value.Trim());
                        }

                        ComboBoxCellType pfklb = new ComboBoxCellType();
                        pfklb.Items = list_hjgl.ToArray();
                        pfklb.ItemData = list_hjgl_bm.ToArray();
                        this.fpSpread1.ActiveSheet.Cells[i + 5, 18].CellType = pfklb;
                    }
                    foreach (object nodeObject in doc.ChildNodes[1].ChildNodes)
                    {
                        XmlNode node = (XmlNode)nodeObject;
                        if (node.Attributes["Type"].Value.Trim() == "HBS_PFKLB" && node.Attributes["Code1"].Value.Trim() == list_hbs_10121021[i].DQWRWPFKLB)
                        {
                            sheetView.Cells[i + 5, 18].Text = node.Attributes["Name"].Value.Trim();
                        }
                    }

                    //环境保护主管部门
                    this.fpSpread1.ActiveSheet.Cells[i + 5, 19].Tag = list_hbs_10121021[i].HJBHZGBM;
                    //征管税务机关
                    this.fpSpread1.ActiveSheet.Cells[i + 5, 20].Tag = list_hbs_10121021[i].ZGSWJ;

                    // Column 21 shows the fixed text 修改 and keeps the record's sbbz flag in its
                    // Tag. Columns 0 and 1 carry the record's two uuids in their Tags, alongside
                    // their visible text.
                    this.fpSpread1.ActiveSheet.Cells[i + 5, 21].Text = "修改";
                    this.fpSpread1.ActiveSheet.Cells[i + 5, 21].Tag = list_hbs_10121021[i].sbbz;
                    this.fpSpread1.ActiveSheet.Cells[i + 5, 0].Tag = list_hbs_10121021[i].syuuid;
                    this.fpSpread1.ActiveSheet.Cells[i + 5, 1].Tag = list_hbs_10121021[i].wbjhpfkuuid;

                    foreach (object nodeObject in doc_XZQH.ChildNodes[1].ChildNodes)
                    {//代码名称
                        XmlNode node = (XmlNode)nodeObject;
                        // When a street entry matches JDXZ on Code1, its name replaces the YL2
                        // text written into column 11 earlier; otherwise YL2 stays.
                        if (node.Attributes["Type"].Value.Trim() == "DM_WCJY_XZQH_JD" && node.Attributes["Code1"].Value.Trim() == list_hbs_10121021[i].JDXZ.ToString())
                        {
                            this.fpSpread1.ActiveSheet.Cells[i + 5, 11].Text = node.Attributes["Name"].Value.Trim();
                        }
                    }
                    foreach (object nodeObject in doc_XZQH.ChildNodes[1].ChildNodes)
                    {//代码名称
                        XmlNode node = (XmlNode)nodeObject;
                        // XZQH is split into a four-character Code and a two-character Code1. For
                        // example, "123456" matches Code "1234" and Code1 "56". A code shorter
                        // than six characters makes Substring throw.
                        if (node.Attributes["Type"].Value.Trim() == "DM_WCJY_XZQH_QU"
                            && node.Attributes["Code"].Value.Trim() == list_hbs_10121021[i].XZQH.ToString().Substring(0, 4)
                            && node.Attributes["Code1"].Value.Trim() == list_hbs_10121021[i].XZQH.ToString().Substring(4, 2))
                        {
                            this.fpSpread1.ActiveSheet.Cells[i + 5, 10].Text = node.Attributes["Name"].Value.Trim();
                        }
                    }

                    foreach (object nodeObject in doc.ChildNodes[1].ChildNodes)
                    {//代码名称征管机关
                        XmlNode node = (XmlNode)nodeObject;
                        // The tax authority name is matched on Code1, while its code stays in the
                        // column 20 Tag set above.
                        if (node.Attributes["Type"].Value.Trim() == "DM_GY_ZGSWJG_FJ_BM" && node.Attributes["Code1"].Value.Trim() == list_hbs_10121021[i].ZGSWJ.ToString())
                        {
                            this.fpSpread1.ActiveSheet.Cells[i + 5, 20].Text = node.Attributes["Name"].Value.Trim();
                        }
                    }
                    foreach (object nodeObject in doc.ChildNodes[1].ChildNodes)
                    {//代码名称环保部门
                        XmlNode node = (XmlNode)nodeObject;
                        // Unlike the other lookups, the environmental department is matched on the
                        // Code attribute rather than Code1.
                        if (node.Attributes["Type"].Value.Trim() == "DM_GY_HJZGBM" && node.Attributes["Code"].Value.Trim() == list_hbs_10121021[i].HJBHZGBM.ToString())
                        {
                            this.fpSpread1.ActiveSheet.Cells[i + 5, 19].Text = node.Attributes["Name"].Value.Trim();
                        }
                    }
                    #endregion
                }
            }
            // In this layout the data starts at row 4, and nothing is kept below it.
            if (((int)this.fpSpread1.ActiveSheet.Tag) == 10121022)
            {
                // Again removes bottom-up, down to row 5, so only rows 0 to 4 remain; row 4 is
                // then blanked in every column.
                for (int i = sheetView.RowCount - 1; i > 4; i--)
                {
                    this.fpSpread1.ActiveSheet.RemoveRows(i, 1);//污染物排放基本信息
                }
                for (int i = 0; i <= this.fpSpread1.ActiveSheet.ColumnCount - 1; i++)
                {
                    this.fpSpread1.ActiveSheet.Cells[4, i].Text = "";
                    this.fpSpread1.ActiveSheet.Cells[4, i].Tag = "";
                }
                string xml_path = Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_ComLst.xml");
                XmlDocument doc = new XmlDocument();
                doc.Load(xml_path);
                // Data_Download runs after trimming and before list_hbs_10121022 is read, and its
                // place in this order is kept as is.
                Data_Download();
                for (int i = 0; i <= list_hbs_10121022.Count - 1; i++)
                {
                    if (i > 0)
                    {
                        this.Add_line_TY();
                    }
                    // Column 0 shows a 1-based sequence number: record 0 is shown as 1.
                    this.fpSpread1.ActiveSheet.Cells[i + 4, 0].Text = (i + 1).ToString();
                    //排放口类型
                    this.fpSpread1.ActiveSheet.Cells[i + 4, 1].Value= list_hbs_10121022[i].PFKDL;
                    this.fpSpread1.ActiveSheet.Cells[i + 4, 2].Text = list_hbs_10121022[i].SYBH;

                    this.fpSpread1.ActiveSheet.Cells[i + 4, 3].Text = list_hbs_10121022[i].PFKBH;
                    this.fpSpread1.ActiveSheet.Cells[i + 4, 4].Text = list_hbs_10121022[i].PFKMC;
                    // Tax item and sub-item codes go into the Tags of columns 5 and 6, and their
                    // names are filled in by the lookup below.
                    this.fpSpread1.ActiveSheet.Cells[i + 4, 5].Tag = list_hbs_10121022[i].ZSPM;
                    this.fpSpread1.ActiveSheet.Cells[i + 4, 6].Tag = list_hbs_10121022[i].ZSZM;

                    this.fpSpread1.ActiveSheet.Cells[i + 4, 7].Text = list_hbs_10121022[i].XKPFNDXZ.ToString();
                    this.fpSpread1.ActiveSheet.Cells[i + 4, 8].Text = list_hbs_10121022[i].BZPFXZ_ZXBZ;
                    this.fpSpread1.ActiveSheet.Cells[i + 4, 9].Text = list_hbs_10121022[i].BZPFXZ_BZNDZ.ToString();
                    this.fpSpread1.ActiveSheet.Cells[i + 4, 10].Value = list_hbs_10121022[i].WRWPFLJSFF;
                    this.fpSpread1.ActiveSheet.Cells[i + 4, 11].Text = "修改";
                    this.fpSpread1.ActiveSheet.Cells[i + 4, 11].Tag = list_hbs_10121022[i].sbbz;
                    //下拉框赋值

                    foreach (object nodeObject in doc.ChildNodes[1].ChildNodes)
                    {
                        XmlNode node = (XmlNode)nodeObject;
                        // One pass over the code list resolves both columns. It uses the lowercase
                        // types hbs_zspm and hbs_zszm and matches on Code.
                        if (node.Attributes["Type"].Value.Trim() == "hbs_zspm" && node.Attributes["Code"].Value.Trim() == list_hbs_10121022[i].ZSPM.ToString())
                        {
                            this.fpSpread1.ActiveSheet.Cells[i + 4, 5].Text = node.Attributes["Name"].Value.Trim();
                        }
                        if (node.Attributes["Type"].Value.Trim() == "hbs_zszm" && node.Attributes["Code"].Value.Trim() == list_hbs_10121022[i].ZSZM.ToString())
                        {
                            this.fpSpread1.ActiveSheet.Cells[i + 4, 6].Text = node.Attributes["Name"].Value.Trim();
                        }
                    }
                    // Identifiers that are not shown are parked in the Tags of columns 0, 1, 2, 3
                    // and 7, so that later steps can read them back from the row.
                    this.fpSpread1.ActiveSheet.Cells[i + 4, 0].Tag = list_hbs_10121022[i].dqswrwjcxxuuid;
                    this.fpSpread1.ActiveSheet.Cells[i + 4, 1].Tag = list_hbs_10121022[i].syuuid;
                    this.fpSpread1.ActiveSheet.Cells[i + 4, 2].Tag = list_hbs_10121022[i].pwxkzbh;
                    this.fpSpread1.ActiveSheet.Cells[i + 4, 3].Tag = list_hbs_10121022[i].pfkwybm;
                    this.fpSpread1.ActiveSheet.Cells[i + 4, 7].Tag = list_hbs_10121022[i].xkxzuuid;
                }
            }

            // Uses the same row-4 layout and trimming as the previous branch, with thirteen data
            // columns.
            if ((int)(this.fpSpread1.ActiveSheet.Tag) == 10121025)
            {
                for (int i = sheetView.RowCount - 1; i > 4; i--)
                {
                    this.fpSpread1.ActiveSheet.RemoveRows(i, 1);//污染物产排污系数
                }
                for (int i = 0; i <= this.fpSpread1.ActiveSheet.ColumnCount - 1; i++)
                {
                    this.fpSpread1.ActiveSheet.Cells[4, i].Text = "";
                    this.fpSpread1.ActiveSheet.Cells[4, i].Tag = "";
                }
                string xml_path = Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_ComLst.xml");
                XmlDocument doc = new XmlDocument();
                doc.Load(xml_path);
                Data_Download();
                for (int i = 0; i <= list_hbs_10121025.Count - 1; i++)
                {
                    if (i > 0)
                    {
                        this.Add_line_TY();
                    }
                    this.fpSpread1.ActiveSheet.Cells[i + 4, 0].Text = (i + 1).ToString();

                    this.fpSpread1.ActiveSheet.Cells[i + 4, 1].Text = list_hbs_10121025[i].CPMC;
                    this.fpSpread1.ActiveSheet.Cells[i + 4, 2].Text = list_hbs_10121025[i].YLMC;
                    this.fpSpread1.ActiveSheet.Cells[i + 4, 3].Text = list_hbs_10121025[i].GYMC;
                    this.fpSpread1.ActiveSheet.Cells[i + 4, 4].Text = list_hbs_10121025[i].GMDJ;
                    this.fpSpread1.ActiveSheet.Cells[i + 4, 5].Value = list_hbs_10121025[i].zywrwlbDm;
                    // The tax item and sub-item codes sit in the Tags of columns 6 and 7 here, one
                    // column to the right of the previous layout.
                    this.fpSpread1.ActiveSheet.Cells[i + 4, 6].Tag = list_hbs_10121025[i].ZSPM;
                    this.fpSpread1.ActiveSheet.Cells[i + 4, 7].Tag = list_hbs_10121025[i].ZSZM;
                    this.fpSpread1.ActiveSheet.Cells[i + 4, 8].Text = list_hbs_10121025[i].JSJS;

                    this.fpSpread1.ActiveSheet.Cells[i + 4, 9].Value = list_hbs_10121025[i].WRWDW;
                    this.fpSpread1.ActiveSheet.Cells[i + 4, 10].Text = list_hbs_10121025[i].CWXS.ToString();
                    this.fpSpread1.ActiveSheet.Cells[i + 4, 11].Text = list_hbs_10121025[i].MDJSMC;
                    this.fpSpread1.ActiveSheet.Cells[i + 4, 12].Text = list_hbs_10121025[i].PWXS.ToString();
                    // Column 0's Tag holds PWXSUUID. Column 13 gets the 修改 text but, unlike the
                    // other layouts, no sbbz Tag.
                    this.fpSpread1.ActiveSheet.Cells[i + 4, 0].Tag = list_hbs_10121025[i].PWXSUUID.ToString();
                    this.fpSpread1.ActiveSheet.Cells[i + 4, 13].Text = "修改";
                    //下拉框赋值

                    foreach (object nodeObject in doc.ChildNodes[1].ChildNodes)
                    {
                        XmlNode node = (XmlNode)nodeObject;
                        if (node.Attributes["Type"].Value.Trim() == "hbs_zspm" && node.Attributes["Code"].Value.Trim() == list_hbs_10121025[i].ZSPM.ToString())
                        {
                            this.fpSpread1.ActiveSheet.Cells[i + 4, 6].Text = node.Attributes["Name"].Value.Trim();
                        }
                        if (node.Attributes["Type"].Value.Trim() == "hbs_zszm" && node.Attributes["Code"].Value.Trim() == list_hbs_10121025[i].ZSZM.ToString())
                        {
                            this.fpSpread1.ActiveSheet.Cells[i + 4, 7].Text = node.Attributes["Name"].Value.Trim();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the query request XML for the active sheet. Each of the five recognised Tags
        /// loads its own template from SBMB\HBS; the branches differ only in file name.
        /// </summary>
        private string Get_Bw()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if (((int)this.fpSpread1.ActiveSheet.Tag) == 10121021)//大气
            {
                XmlDocument doc_bw = new XmlDocument();
                doc_bw.Load(Path.Combine(Application.StartupPath, "TaxService\\SBMB\\HBS\\TaxMLBw_HXZG_SB_HBS_10121021_CX_Request_V1.0.xml"));
                // The company's G3_djxh is written into the first child of the taxML node, so each
                // template must keep that element first.
                XmlNode node_root = SBBW_XmlOpr.GetNodeByPath(doc_bw, "taxML");
                Sys_Comp hbs = PublicInfo.Sys_Comp;
                node_root.ChildNodes.Item(0).InnerText = hbs.G3_djxh.ToString();
                return doc_bw.InnerXml;
            }
            else if (((int)this.fpSpread1.ActiveSheet.Tag) == 10121022)//污染物排放 - 基本信息10121022
            {
                XmlDocument doc_bw = new XmlDocument();
                doc_bw.Load(Path.Combine(Application.StartupPath, "TaxService\\SBMB\\HBS\\TaxMLBw_HXZG_SB_HBS_10121022_CX_Request_V1.0.xml"));

                XmlNode node_root = SBBW_XmlOpr.GetNodeByPath(doc_bw, "taxML");
                Sys_Comp hbs = PublicInfo.Sys_Comp;
                node_root.ChildNodes.Item(0).InnerText = hbs.G3_djxh.ToString();
                return doc_bw.InnerXml;
            }
            else if (((int)this.fpSpread1.ActiveSheet.Tag) == 10121023)//污染物排放 - 监控管理 10121023
            {
                XmlDocument doc_bw = new XmlDocument();
                doc_bw.Load(Path.Combine(Application.StartupPath, "TaxService\\SBMB\\HBS\\TaxMLBw_HXZG_SB_HBS_10121023_CX_Request_V1.0.xml"));
                XmlNode node_root = SBBW_XmlOpr.GetNodeByPath(doc_bw, "taxML");
                Sys_Comp hbs = PublicInfo.Sys_Comp;
                node_root.ChildNodes.Item(0).InnerText = hbs.G3_djxh.ToString();
                return doc_bw.InnerXml;
            }
            else if (((int)this.fpSpread1.ActiveSheet.Tag) == 10121024)//噪音排放
            {
                XmlDocument doc_bw = new XmlDocument();
                doc_bw.Load(Path.Combine(Application.StartupPath, "TaxService\\SBMB\\HBS\\TaxMLBw_HXZG_SB_HBS_10121024_CX_Request_V1.0.xml"));

                XmlNode node_root = SBBW_XmlOpr.GetNodeByPath(doc_bw, "taxML");
                Sys_Comp hbs = PublicInfo.Sys_Comp;
                node_root.ChildNodes.Item(0).InnerText = hbs.G3_djxh.ToString();
                return doc_bw.InnerXml;
            }
            else if (((int)this.fpSpread1.ActiveSheet.Tag) == 10121025)//污染物产排污系数
            {
                XmlDocument doc_bw = new XmlDocument();
                doc_bw.Load(Path.Combine(Application.StartupPath, "TaxService\\SBMB\\HBS\\TaxMLBw_HXZG_SB_HBS_10121025_CX_Request_V1.0.xml"));

                XmlNode node_root = SBBW_XmlOpr.GetNodeByPath(doc_bw, "taxML");
                Sys_Comp hbs = PublicInfo.Sys_Comp;
                node_root.ChildNodes.Item(0).InnerText = hbs.G3_djxh.ToString();
                return doc_bw.InnerXml;
            }
            else
            {
                // Any other sheet Tag gives an empty string, and that empty string is what
                // GetobjTS_HBS_Noise_10121024 would then compress and send.
                return "";
            }
        }

        /// <summary>
        /// Builds the WBXXJH request from its own template whatever the active sheet is. Unlike
        /// Get_Bw, it assigns G3_djxh without calling ToString.
        /// </summary>
        public string GetBw_TS_HBS_10121022()
        {
            XmlDocument doc_bw = new XmlDocument();
            doc_bw.Load(Path.Combine(Application.StartupPath, "TaxService\\SBMB\\HBS\\TaxMLBw_HXZG_SB_HBS_10121022_WBXXJH_Request_V1.0.xml"));

            XmlNode node_root = SBBW_XmlOpr.GetNodeByPath(doc_bw, "taxML");

            Sys_Comp hbs = PublicInfo.Sys_Comp;
            node_root.ChildNodes.Item(0).InnerText = hbs.G3_djxh;

            return doc_bw.InnerXml;
        }
        /// <summary>
        /// 判断本地缓存XML中是否存水样编号，不存在返回
        /// </summary>
        /// <returns></returns>
        private bool SYBH()
        {
            // A null list counts as not cached. An empty list falls through the loop with A_Num at
            // 0 and returns true.
            if (list_hbs_10121021 == null)
            {
                return false;
            }
            // Counts records whose hbsjcxxuuid is empty; both tests compare with the same empty
            // string. A null id is not counted, so the method returns true only when no record has
            // an empty id.
            int A_Num = 0;
            for (int i = 0; i <= list_hbs_10121021.Count - 1; i++)
            {
                if (list_hbs_10121021[i].hbsjcxxuuid == "" || list_hbs_10121021[i].hbsjcxxuuid == string.Empty)
                {
                    A_Num++;
                }
            }
            if (A_Num > 0)
            {
                return false;
            }
            return true;
        }

        #region 通用方法

        /// <summary>
        /// Converts text to decimal. An uppercase E sends the string through NumberStyles.Float so
        /// that an exponent is accepted: "1.5E3" gives 1500. Other text goes through
        /// Convert.ToDecimal, and invalid text throws.
        /// </summary>
        private decimal ChangeDataToD(string strData)
        {
            decimal result = (decimal)0.00;
            if (((strData).Contains("E")))
            {
                result = System.Convert.ToDecimal(decimal.Parse(strData.ToString(), System.Globalization.NumberStyles.Float));

            }
            else
            {
                result = System.Convert.ToDecimal(strData);
            }
            return result;
        }

        /// <summary>
        /// Turns a decimal-degree string into whole degrees, minutes and seconds, truncating rather
        /// than rounding at each step. For "116.5083": degrees 116; 0.5083 × 60 = 30.4980 gives 30
        /// minutes; 0.4980 × 60 = 29.8800 gives 29 seconds; the result is "116度30分29秒".
        /// </summary>
        private string WDZH(string ls_zb)//度分秒 转换
        {

            int ls_d;
            string ls_zbd, ls_zbf, ls_zbdf, ls_zbfs, ls_zbs, ls_m, ls_h;
            ls_d = ((int)decimal.Parse(ls_zb));
            ls_zbd = ls_d.ToString();
            ls_zbf = ls_zb.Substring(0, ls_zbd.Length);
            // The fraction is cut off as text after the integer part's characters. "116" gives "",
            // which becomes "0" and yields 0 minutes and 0 seconds. For "-116.5" the integer part
            // is -116, and the four-character "-116" is skipped.
            ls_zbfs = ls_zb.Substring(ls_zbd.Length);
            ls_zbs = "0" + ls_zbfs;
            ls_h = ((int)(decimal.Parse(ls_zbs) * 60)).ToString();
            // The same text-splitting step is repeated on the minutes product, to get the fraction
            // that becomes seconds.
            ls_zbf = ((decimal)((decimal.Parse(ls_zbs) * 60))).ToString().Substring(0, ls_h.Length);
            ls_zbdf = ((decimal)((decimal.Parse(ls_zbs) * 60))).ToString().Substring(ls_h.Length);
            ls_zbs = "0" + ls_zbdf;
            ls_m = ((int)(decimal.Parse(ls_zbs) * 60)).ToString();
            return ls_d.ToString() + "度" + ls_h + "分" + ls_m + "秒";
        }

        #region 排放去向和性质
        /// <summary>
        /// 返回XML的泛型集合
        /// </summary>
        /// <param name="name">XML的文件名</param> 
        /// <returns>Model的泛型集合</returns>
        public List<TaxTypeRecord> GetSelectEntityAccoudingType(string name)
        {
            // Reads TaxService\XMLDB\<name>.xml, and each item element must be named <name>_Item.
            string path = System.IO.Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\" + name + ".xml");
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XElement CategoryListDoc = XElement.Parse(doc.OuterXml);
            // Every listed attribute must exist on every item; a missing one makes .Value throw
            // while the list is built.
            var query = from p in CategoryListDoc.Descendants(name + "_Item")
                        select new TaxTypeRecord()
                        {
                            TypeCode = p.Attribute("ZSYGNQLXDM").Value,
                            TypeName = p.Attribute("ZSYGNQLXMC").Value,
                            UsageFlag = p.Attribute("XYBZ").Value,
                            ValidFlag = p.Attribute("YXBZ").Value,
                            ParentCode = p.Attribute("ZJ").Value,
                            ChildCode = p.Attribute("YJ").Value
                        };
            // Only items whose YXBZ and XYBZ are both "Y" are returned.
            return query.ToList().FindAll(
                o => o.ValidFlag == "Y" && o.UsageFlag == "Y");
        }
        #endregion
        /// <summary>
        /// Creates a new multi-column drop-down of zone types on each call. It also replaces the
        /// shared lstZSYGNQLX list that com_EditorValueChanged searches.
        /// </summary>
        private FarPoint.Win.Spread.CellType.MultiColumnComboBoxCellType InitCombLX()
        {
            lstZSYGNQLX = GetSelectEntityAccoudingType("XML_DJ_ZSYGNQLX").FindAll(
                                                  O => O.UsageFlag == "Y" && O.ValidFlag == "Y");
            FarPoint.Win.Spread.CellType.MultiColumnComboBoxCellType tcbhed = new FarPoint.Win.Spread.CellType.MultiColumnComboBoxCellType();
            System.Data.DataTable dte = new System.Data.DataTable();
            dte.Columns.Clear();
            dte.Rows.Clear();

            // The four columns hold code, name, ParentCode and ChildCode, in that order.
            // com_EditorValueChanged copies the last two into the row.
            dte.Columns.Add("代码");
            dte.Columns.Add("名称");
            dte.Columns.Add("昼间");
            dte.Columns.Add("夜间");
            foreach (var order in lstZSYGNQLX)
            {
                System.Data.DataRow row = dte.NewRow();
                row[0] = order.TypeCode;
                row[1] = order.TypeName;
                row[2] = order.ParentCode;
                row[3] = order.ChildCode;
                dte.Rows.Add(row);
            }

            tcbhed.DataSourceList = dte;
            // DataColumn 0 makes the code the stored value, while ColumnEdit 1 shows the name in
            // the editor.
            tcbhed.ColumnEdit = 1;
            tcbhed.DataColumn = 0;
            tcbhed.ListWidth = 0;
            tcbhed.ListResizeColumns = FarPoint.Win.Spread.CellType.ListResizeColumns.Both;
            tcbhed.AutoSearch = FarPoint.Win.AutoSearch.SingleCharacter;
            // Each call attaches the handler to the new cell type it returns.
            tcbhed.EditorValueChanged += new EventHandler(com_EditorValueChanged);

            return tcbhed;
        }

        /// <summary>
        /// Fills the active row from the zone type whose TypeCode equals column 7's text. Column 8
        /// gets ParentCode; column 9 gets ChildCode, or is cleared when column 6 holds "N". Column
        /// 7 is then set to the fixed text GB 12348-2008.
        /// </summary>
        private void com_EditorValueChanged(object sender, EventArgs e)
        {
            // Any exception is swallowed. With no matching record, Find returns null and the first
            // write throws, so the row is left unchanged.
            try
            {
                FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
                TaxTypeRecord objZSYGNQLX = lstZSYGNQLX.Find(p => p.TypeCode == sv.Cells[sv.ActiveCell.Row.Index, 7].Text);
                sv.Cells[sv.ActiveCell.Row.Index, 8].Text = objZSYGNQLX.ParentCode;
                if (sv.Cells[sv.ActiveCell.Row.Index, 6].Value != null && sv.Cells[sv.ActiveCell.Row.Index, 6].Value.ToString() == "N")
                {
                    sv.Cells[sv.ActiveCell.Row.Index, 9].Text = "";
                    sv.Cells[sv.ActiveCell.Row.Index, 7].Text = "GB 12348-2008";
                }
                else
                {
                    sv.Cells[sv.ActiveCell.Row.Index, 9].Text = objZSYGNQLX.ChildCode;
                    sv.Cells[sv.ActiveCell.Row.Index, 7].Text = "GB 12348-2008";
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Fills the given row from a tax source record. Column 2 always gets the fixed source code
        /// in its Tag with the text 工业噪声, and column 1's Tag gets syuuid.
        /// </summary>
        private void FreshNoise(TaxSourceRecord objModel, int ActiveRow)
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            sheetView.Cells[ActiveRow, 1].Text = objModel.SYBH;

            //默认工业噪声
            sheetView.Cells[ActiveRow, 2].Tag = "101214100";//声源代码
            sheetView.Cells[ActiveRow, 2].Text = "工业噪声";
            sheetView.Cells[ActiveRow, 3].Text = objModel.PFKMC;
            sheetView.Cells[ActiveRow, 4].Text = objModel.PFKWZ;
            sheetView.Cells[ActiveRow, 1].Tag = objModel.syuuid;
        }
        /// <summary>
        /// 噪音BOJ
        /// </summary>
        private void GetobjTS_HBS_Noise_10121024()
        {
            // The request comes from Get_Bw, so it depends on the active sheet's Tag, and it is
            // compressed before it is sent.
            string compressedMessage = SB_CompressStr.Compress(Get_Bw());

            // The request is submitted under a fixed service name; the result's Flag tells success
            // from failure.
            DsResult res = new DsSoap().Submit_Request("SJJZ.SB.HBS.HBSZSWRXXCJ.Commom", compressedMessage);
            if (res.Flag)
            {
                // On success, the reply text is parsed by DealWithNoise and stored on
                // objTS_HBS_Noise_10121024.
                objTS_HBS_Noise_10121024.UPdatelist_hbs_noise = DealWithNoise(res.Value);
            }
            else
            {
                // On failure, the reply text is shown as a warning and the whole form is disabled.
                MessageEx.ShowWarnMsg(res.Value);
                this.Enabled = false;
            }
        }


        #endregion
    }
}
