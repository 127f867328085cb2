/*
 * Keeps the declaration form's state and builds the reports and declaration files for the selected
 * tax. LoadSBReport fills LstReport from the report definitions of the tax's category, marks which
 * are required, has CheckIsSaved mark saved status and rebinds dgvBXX. PackData needs LstReport
 * filled for the same tax first: it loads the saved data of those reports for the company and
 * period, drops total rows, turns levy names into codes and writes one XML file into the Temp
 * folder. CwUISZDM picks the financial report set used by both methods, and PackData leaves the
 * first levy code in declaredZsxm.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 申报窗体的状态：调用者设置的税种与所属期，申报后读出的未保存必填表和审核结果
    /// </summary>
    public partial class frmTS_SB_Declare : Form
    {
        /// <summary>
        /// 调用的申报表窗体所属税种，Shown时据此选定税种
        /// </summary>
        public EnumTS_SB_SZLB EnumTS_SB_SZ { get; set; }
        /// <summary>
        /// 所得税的申报期类型
        /// </summary>
        public EnumMonthSeasonYear EnumMonthSeasonYear { get; set; }
        /// <summary>
        /// 当前税种的报表及其必填、已保存状态
        /// </summary>
        public List<TS_SB_SBReport> LstReport = new List<TS_SB_SBReport>();
        /// <summary>
        /// 审核未通过的结果
        /// </summary>
        public List<TS_SB_SBResult> LstResult = new List<TS_SB_SBResult>();
        public string Yhs_sqq;
        public string Yhs_sqz;
        public string CJS_sqq;
        public string CJS_sqz;
        public string Xmdm;
        /// <summary>
        /// The constructor fills nd and ys with the current year and month as unpadded numbers, so
        /// March gives "3".
        /// </summary>
        private string nd;
        private string ys;
        /// <summary>
        /// The Temp folder beside the executable, which PackData creates when it is absent.
        /// </summary>
        private string temp_path = System.IO.Path.Combine(Application.StartupPath, "Temp");
        private XmlNode currentAmountNode;
        private XmlNode cumulativeAmountNode;
        private int FXPGZT;
        /// <summary>
        /// The first zsxm value of the file PackData last wrote, or empty when that file had none.
        /// </summary>
        private string declaredZsxm = "";

        public frmTS_SB_Declare()
        {
            InitializeComponent();
            nd = System.DateTime.Now.Year.ToString();
            ys = System.DateTime.Now.Month.ToString();
        }

        /// <summary>
        /// 去掉申报中加上的未保存报表、审核结果、风险提示页
        /// </summary>
        private void ResetTab()
        {
            // Each page is removed only when present, so ResetTab can run again after some pages
            // are already gone.
            if (this.tabControl1.TabPages.Contains(this.tabPage1))
                this.tabControl1.TabPages.Remove(this.tabPage1);
            if (this.tabControl1.TabPages.Contains(this.tabPage2))
                this.tabControl1.TabPages.Remove(this.tabPage2);
            if (this.tabControl1.TabPages.Contains(this.tabPage4))
                this.tabControl1.TabPages.Remove(this.tabPage4);
        }

        /// <summary>
        /// 列出税种的报表（按税种类别；财务报表只列公司所用的那一套；环保税采集表由采集送税局，不在申报之列），标明必填（资源税只有申报表，即申报时所查的）与本期是否已保存
        /// </summary>
        private void LoadSBReport(string SZ)
        {
            // A new list is made on each call, so when getSZLB returns "" the grid is bound to an
            // empty list.
            LstReport = new List<TS_SB_SBReport>();
            string szlb = getSZLB(SZ);
            if (szlb != "")
            {
                // Reports match on category, and for 财务报表 also on CwUISZDM's set. Environmental
                // tax reports are left out, and the rest are sorted by OrderNo.
                foreach (TS_BB_BXX bxx in BLLInstance.CreateTS_BB_BXX().GetModelListAll().Where(b => b.SZLB.ToString() == szlb && (SZ != "财务报表" || b.UISZDM == CwUISZDM()) && b.UISZDM != (int)EnumTS_SB_UISZDM.HBS).OrderBy(b => b.OrderNo))
                {
                    // For example, a 资源税 report with IsMust 1 but OrderNo 2 is not marked
                    // required.
                    LstReport.Add(new TS_SB_SBReport { OrderNo = bxx.OrderNo, IsMust = bxx.IsMust == 1 && (SZ != "资源税" || bxx.OrderNo == 3), TS_BB_BXX = bxx });
                }
                // It runs after the list is complete so that every entry can be marked.
                CheckIsSaved(SZ);
            }
            // Clearing the source first makes the grid rebuild its rows from the new list.
            this.dgvBXX.DataSource = null;
            this.dgvBXX.DataSource = LstReport;
        }

        /// <summary>
        /// 财务报表的报表类别：公司的财务会计制度（CW_LB）在树上打开的财务报表窗体所读的类别（小企业选附注报表时为附注）
        /// </summary>
        private int CwUISZDM()
        {
            // CW_LB 1 and 7 share the small-enterprise set, and the annex radio button picks its
            // annex. Values 10 to 35 map to 900 plus the value, so 12 gives 912, and any other
            // value gives CW_YBQY.
            int lb = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_LB;
            switch (lb)
            {
                case 1:
                case 7:
                    return radioXqyfzReport.Checked ? (int)EnumTS_SB_UISZDM.CW_FZ : (int)EnumTS_SB_UISZDM.CW_XQY;
                case 3: return (int)EnumTS_SB_UISZDM.CW_YH;
                case 4: return (int)EnumTS_SB_UISZDM.CW_BX;
                case 5: return (int)EnumTS_SB_UISZDM.CW_ZQ;
                case 6: return (int)EnumTS_SB_UISZDM.CW_DB;
                case 8: return (int)EnumTS_SB_UISZDM.CW_SY;
                case 9: return (int)EnumTS_SB_UISZDM.CW_GT;
                default:
                    return lb >= 10 && lb <= 35 ? 900 + lb : (int)EnumTS_SB_UISZDM.CW_YBQY;
            }
        }

        /// <summary>
        /// Tables whose names start with one of these prefixes have their total rows removed before
        /// packing.
        /// </summary>
        private static readonly string[] TotalsStored = { "TS_WHSYJSF_", "TS_TYSB_", "TS_YYS_", "TS_ZYS_", "TS_CJS_" };

            /// <summary>
        /// 把税种本期所列报表已保存的数据写成申报文件，返回文件路径；财务报表的数据接在GetXml构造的报表表头之后
        /// </summary>
        private List<string> PackData(string SZ, string SSSQ)
        {
            // When GetPackFileName gives nothing, no file is written and the list comes back
            // empty.
            List<string> lstPath = new List<string>();
            string reportname = GetPackFileName(SZ);
            if (string.IsNullOrEmpty(reportname))
                return lstPath;
            if (!System.IO.Directory.Exists(temp_path))
                System.IO.Directory.CreateDirectory(temp_path);
            // Only reports listed for the current tax are packed.
            List<TS_BB_BXX> bxxLst = LstReport.Select(r => r.TS_BB_BXX).ToList();
            // 耕地占用税's form stores its land lines under its report in a table of their own
            if (bxxLst.Any(b => b.BDH == 21801001))
                bxxLst.Add(new TS_BB_BXX { BDH = 21801001, BMC = "TS_GDZYS_21801002" });
            System.Data.DataSet ds = BLLInstance.CreateTS_SB_SBXX().GetDataSetByBxxLst(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh, bxxLst, SSSQ);
            // the forms of 文化事业建设费, 通用申报/残保金, 营业税, 资源税 and 附加税费 store their 合计/总计 rows with the lines (文化事业建设费 its
            // 合计 last, with no 征收品目; 营业税 each band's empty line, with no 税目): a declaration carries the lines only
            foreach (System.Data.DataTable t in ds == null ? new System.Data.DataTable[0] : ds.Tables.Cast<System.Data.DataTable>().ToArray())
            {
                // 代扣代缴's sheets keep a line's 征收项目 by the name they show: the declaration names it by its code
                if (t.TableName.StartsWith("TS_DKDJ"))
                    foreach (System.Data.DataRow r in t.Rows) r["zsxm"] = TS_BB_TextToCode.TS_DM_ZSXM(r["zsxm"].ToString());
                // The 代扣代缴 conversion above runs before this skip, so it applies to those tables
                // in any case.
                if (!TotalsStored.Any(p => t.TableName.StartsWith(p))) continue;
                // The matches are collected with ToList before any removal, so the row collection
                // is not changed while it is being enumerated.
                foreach (System.Data.DataRow r in t.Rows.Cast<System.Data.DataRow>().Where(r => r.ItemArray.Any(v => v is string && ("合计" == ((string)v).Trim() || "总计" == ((string)v).Trim()))
                    || (t.TableName == "TS_WHSYJSF_22601001" && string.IsNullOrEmpty(r["zspm"] as string)) || (t.TableName == "TS_YYS_20301006" && string.IsNullOrEmpty(r["xm"] as string))).ToList())
                    t.Rows.Remove(r);
            }
            XmlDocument doc = new XmlDocument();
            // A missing dataset becomes an empty root, so the later steps still have a document to
            // work on.
            doc.LoadXml(ds == null ? "<NewDataSet />" : ds.GetXml());
            // 通用申报 is recorded under the levy its first line names (WriteSBGL)
            XmlNodeList zsxm = doc.GetElementsByTagName("zsxm");
            declaredZsxm = zsxm.Count > 0 ? zsxm[0].InnerText : "";
            if (SZ == "财务报表")
            {
                // Imported copies are needed because the tables belong to another XmlDocument, and
                // financial files get no skssqq or skssqz.
                XmlDocument cw = GetXml();
                foreach (XmlNode table in doc.DocumentElement.ChildNodes)
                    cw.DocumentElement.AppendChild(cw.ImportNode(table, true));
                doc = cw;
            }
            else if (DsParm.sqq != string.Empty && DsParm.sqz != string.Empty)
            {
                // Both period elements are added only when DsParm has a start and an end.
                doc.DocumentElement.AppendChild(doc.CreateElement("skssqq")).InnerText = DsParm.sqq;
                doc.DocumentElement.AppendChild(doc.CreateElement("skssqz")).InnerText = DsParm.sqz;
            }
            string path = System.IO.Path.Combine(temp_path, reportname + ".xml");
            doc.Save(path);
            // Only one path is ever returned.
            lstPath.Add(path);
            return lstPath;
        }
    }
}
