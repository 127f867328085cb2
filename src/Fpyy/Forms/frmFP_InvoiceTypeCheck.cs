#region //using

using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Fpyy.BLL;
using Pelbevio.eTax.Fpyy.ClassLib;
using Pelbevio.eTax.Fpyy.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;


#endregion

namespace Pelbevio.eTax.Fpyy.Forms
{
    public partial class frmFP_InvoiceTypeCheck : Form
    {
        #region//变量定义
        /// <summary>
        /// Replaced wholesale in InitNrsXX by a model built from the server response; submit passes
        /// it to the request builders and uses its NsrMc as every buyer's XgrDm.
        /// </summary>
        FP_PZHDMain objMain = new FP_PZHDMain();

        /// <summary>
        /// Lookup lists fetched once, when the form is constructed, by type key; methods match a
        /// code against StrCode and store the found entry in a cell Tag, whose StrCode is what
        /// submit reads back.
        /// </summary>
        List<SelectEntity> lstUnits = GetSelectEntity.GetSelectEntityAccoudingType("FPDKUnitInfo");
        List<SelectEntity> lstIdentity = GetSelectEntity.GetSelectEntityAccoudingType("Identity");
        List<SelectEntity> lstBuyMethod = GetSelectEntity.GetSelectEntityAccoudingType("GetInvoiceMethod");
        List<SelectEntity> lstHighXE = GetSelectEntity.GetSelectEntityAccoudingType("ApplyMoney");

        /// <summary>
        /// Filled from the server response in InitNrsXX and written to the grid by InitFP. Their
        /// counts also set how many leading rows the two delete buttons protect. Submit clears them
        /// and refills them from the grid, so those limits change after any submit attempt.
        /// </summary>
        List<PzhdSqSpGpr> lstGpr = new List<PzhdSqSpGpr>();
        List<FP_PZHD_InvoiceDetail_Exend> lstDetail = new List<FP_PZHD_InvoiceDetail_Exend>();

        /// <summary>
        /// Collects one entry per successful attachment upload in fpSpread2_ButtonClicked;
        /// GenFLZLXML reads its lstFiles, and submit posts it and copies its wjbh into the expand
        /// XML.
        /// </summary>
        FP_FLZL modelFP_FLZL = new FP_FLZL();

        #endregion
        #region//申请用属性
        /// <summary>
        /// LoadInfo branches on this value: Edit and Check load a stored application by
        /// pzApplyID.ID, Add loads the local buyer and type tables.
        /// </summary>
        public EnumEditState _pubEdit = EnumEditState.Add;
        /// <summary>
        /// Its ID is the key that LoadInfo and LoadInfoDetail use to select stored rows; quotes in
        /// it are doubled before it goes into the filter string, and a null ID becomes an empty
        /// string.
        /// </summary>
        public Model.FP_PZHD_ApplyID pzApplyID = new Model.FP_PZHD_ApplyID();
        #endregion

        //校验错误信息
        List<string> lstCheck = new List<string>();
        /// <summary>
        /// Builds the controls, then sets the grid's edit flags; the templates themselves are
        /// opened later, in Load.
        /// </summary>
        public frmFP_InvoiceTypeCheck()
        {
            InitializeComponent();
            // backgroundWorker1_DoWork runs InitNrsXX on a worker thread, and that code touches
            // toolStrip1 and the wait form; turning the check off stops WinForms from throwing
            // InvalidOperationException on those cross-thread calls.
            Control.CheckForIllegalCrossThreadCalls = false;
            InitSpreadCell();
        }

        /// <summary>
        /// Opens both grid layouts from the Fpyy\FpyyBiaoYang folder under the application
        /// directory; every fixed row and column index used in this class refers to these
        /// templates.
        /// </summary>
        private void frmFP_BillCheck_Load(object sender, EventArgs e)
        {
            string xmlPath1 = Path.Combine(Application.StartupPath + "\\Fpyy\\FpyyBiaoYang", "FPPZ_HD.xml");
            fpSpread1.Open(xmlPath1);

            // Hides column 5 on every row of the main sheet. Other methods still write and read
            // its cells, such as the agent checkbox value of invoice rows that submit turns into
            // IsAgentFp.
            fpSpread1.ActiveSheet.Columns[5].Visible = false;

            string xmlPath2 = Path.Combine(Application.StartupPath + "\\Fpyy\\FpyyBiaoYang", "FPPZ_HDFJNew.xml");
            fpSpread2.Open(xmlPath2);
        }


        /// <summary>
        /// 初始化单元格
        /// </summary>
        private void InitSpreadCell()
        {
            // With EditModePermanent the grid stays in edit mode as the active cell moves, so an
            // editing control exists most of the time and fpSpread1_EditModeOn can hook Enter keys
            // onto it.
            fpSpread1.EditMode = true;
            fpSpread1.EditModePermanent = true;
            fpSpread1.EditModeReplace = true;
        }

        /// <summary>
        /// Gatekeeper for the form: each failed status check disables the form and returns before
        /// the worker starts, so no server data is loaded and the grid keeps its bare template.
        /// </summary>
        private void frmFP_BillCheck_Shown(object sender, EventArgs e)
        {
            try
            {
                // Any status code other than "03" in FxNsrztDm blocks the form, with a message.
                if (PublicInfo.Sys_Comp.FxNsrztDm != "03")
                {
                    MessageEx.ShowInfoMsg("电子税务局系统提示：\r\n纳税人状态异常不是正常，不能操作发票票种核定");
                    Enabled = false;
                    return;
                }
                // Only the flag value "N" lets the form continue.
                if (PublicInfo.Sys_Comp.kqccsztdjbz != "N")
                {
                    MessageEx.ShowInfoMsg("电子税务局系统提示：\r\n纳税人是跨区税源登记纳税人，不能操作发票票种核定");
                    Enabled = false;
                    return;
                }
                // Blocks without a message of its own; "0021" is the same code that submit passes
                // to GetJ3Return_Expand.
                if (ComMethod.IsExistXCBJ("0021"))
                {
                    Enabled = false;
                    return;
                }
            }
            catch (Exception ex)
            {
                // An exception from the checks returns early, without disabling the form and
                // without starting the worker, so the toolbar stays usable over an unfilled
                // template.
                return;
            }

            // Written before the worker inserts any rows, so row 8 means row 8 of the template as
            // loaded; later row inserts push that content down.
            Sys_Comp comp = PublicInfo.Sys_Comp;
            fpSpread1.ActiveSheet.Cells[2, 1].Text = comp.NSRSBH;
            fpSpread1.ActiveSheet.Cells[2, 4].Text = comp.NSRMC;
            fpSpread1.ActiveSheet.Cells[8, 1].Text = comp.NSRMC;
            fpSpread1.ActiveSheet.Cells[8, 9].Text = DateTime.Now.ToString("yyyy-MM-dd");


            // Shows the wait form; if that throws, the form is closed at once. The normal close
            // happens at the end of backgroundWorker1_DoWork.
            try
            {
                frmWaitingBox.CreateWaitForm();


            }
            catch (Exception ex)
            {
                frmWaitingBox.CloseWaitForm();
            }
            // Starts InitNrsXX on a worker thread; InitFP then runs in RunWorkerCompleted, once
            // the lists are filled.
            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread. It sends the taxpayer's FxDjxh to the
        /// SJJZ.FP.CSHPZHDSQ.Commom service and parses the reply into lstGpr, lstDetail and
        /// objMain. Any exception thrown here is caught by backgroundWorker1_DoWork, which disables
        /// the toolbar.
        /// </summary>
        private void InitNrsXX()
        {
            string djxh = PublicInfo.Sys_Comp.FxDjxh;
            string requestStr = PutTogetherString.PutTotherFPLG_PZHDSQ(djxh);
            bool IsSuccess = true;
            // IsSuccess is set by reference; when it comes back false, strXml holds the text to
            // show rather than XML.
            string strXml = SoapRequestAndResponseNew.GetJ3Return(requestStr, @"SJJZ.FP.CSHPZHDSQ.Commom", ref IsSuccess, "");

            // On failure the lists stay empty, so InitFP later writes only the default identity
            // type and buy method into the template rows.
            if (!IsSuccess)
            {
                MessageEx.ShowInfoMsg(strXml);
                toolStrip1.Enabled = false;
                frmWaitingBox.CloseWaitForm();
                return;
            }

            // The reply is parsed twice: the XDocument serves the list extraction by local name,
            // and the XmlDocument serves the fixed-path lookups below.
            XDocument Document = new XDocument();
            Document = XDocument.Parse(strXml);

            lstGpr = GetPZGPRFromI(Document);
            lstDetail = GetPzMXFromI(Document);
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(strXml);



            // Lcslid is a new GUID in "N" format, 32 hex digits without hyphens. Name, id and tax
            // office are read from the taxML/fpPzhdCSHVO/djNsrxxVO node of the reply.
            objMain = new FP_PZHDMain
            {
                Lcslid = Guid.NewGuid().ToString("N"),
                LrrDM = FxParm.LrrDM,
                NsrMc = XmlOpr.GetNodeByPath(xml, "taxML/fpPzhdCSHVO/djNsrxxVO/nsrmc").InnerText,
                Nsrsbh = XmlOpr.GetNodeByPath(xml, "taxML/fpPzhdCSHVO/djNsrxxVO/nsrsbh").InnerText,
                SwjgDM = XmlOpr.GetNodeByPath(xml, "taxML/fpPzhdCSHVO/djNsrxxVO/zgswjDm").InnerText
            };
        }
        /// <summary>
        /// 添加购票人
        /// </summary>
        private void InitFP(List<PzhdSqSpGpr> lstGPR, List<FP_PZHD_InvoiceDetail_Exend> lstPzMx)
        {
            // Tests the field lstGpr, which is the same list that RunWorkerCompleted passes in as
            // lstGPR. With no buyers it gives cell (5,5) the identity entry with code "201", which
            // must exist in lstIdentity because its StrName is read directly.
            if (lstGpr.Count == 0)
            {
                SelectEntity sfzjzl = lstIdentity.Find(o => o.StrCode == "201");
                fpSpread1.ActiveSheet.Cells[5, 5].Text = sfzjzl.StrName;
                fpSpread1.ActiveSheet.Cells[5, 5].Tag = sfzjzl;
            }

            // The first buyer fills template row 4. Each later one inserts a row just above the
            // marker with SpreadMiddleAddLine, and InitAddLine then fills the row just above the
            // new marker position, which is that new row. If the marker starts at row 5, three
            // buyers end in rows 4 to 6 and push the marker to row 7.
            for (int i = 0; i < lstGPR.Count; i++)
            {
                if (i == 0)
                {
                    InitFirstGpr(fpSpread1, lstGPR[i]);
                }
                else
                {
                    SpreadMiddleAddLine(fpSpread1);
                    InitAddLine(fpSpread1, lstGPR[i]);
                }
            }

            // With no invoice types, only the single template invoice row, RowCount-2, gets the
            // buy method with code "1". Its Tag is set even if that lookup found nothing.
            if (lstPzMx.Count == 0)
            {
                SelectEntity byfs = lstBuyMethod.Find(o => o.StrCode == "1");
                if (byfs != null)
                {
                    fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 9].Text = byfs.StrName;
                }

                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 9].Tag = byfs;

            }


            // The first type fills the existing template row. Each later one first appends a row
            // with FpSpreadAddLine, which leaves the new blank row at RowCount-2, where InitPzMx
            // always writes, so the rows end up in list order.
            for (int i = 0; i < lstPzMx.Count; i++)
            {
                if (i != 0)
                {
                    FpSpreadAddLine(fpSpread1);
                }
                InitPzMx(fpSpread1, lstPzMx[i]);
            }

        }

        /// <summary>
        /// Writes one server invoice type into row RowCount-2, the newest invoice row, setting both
        /// the Text and the Tag of each lookup column, since submit reads codes only from the Tags.
        /// </summary>
        private void InitPzMx(FpSpread fpSpread, FP_PZHD_InvoiceDetail_Exend fP_PZHD_InvoiceDetail_Exend)
        {
            SheetView sheetView;
            SelectEntity selectEntity;
            SelectEntity unitSelect;
            SelectEntity selectBuyMethod;
            sheetView = fpSpread.Sheets[0];//获取spread_主表的sheetView

            #region//显示数据
            // Rows from the server always start with the operation entry with code "0"; submit
            // sends this StrCode as OperateType.
            sheetView.Cells[sheetView.RowCount - 2, 0].Text = "无操作";
            sheetView.Cells[sheetView.RowCount - 2, 0].Tag = new SelectEntity()
            {
                StrCode = "0",
                StrName = "无操作"
            };
            // Column 1 shows the type code as plain text. Column 2 gets a Tag built from the same
            // code and name, and CheckBeforeCommit requires that Tag.
            sheetView.Cells[sheetView.RowCount - 2, 1].Text = fP_PZHD_InvoiceDetail_Exend.IvoiceTypeCode;
            sheetView.Cells[sheetView.RowCount - 2, 2].Text = fP_PZHD_InvoiceDetail_Exend.InvoiceTypeName;
            sheetView.Cells[sheetView.RowCount - 2, 2].Tag = new SelectEntity()
            {
                StrCode = fP_PZHD_InvoiceDetail_Exend.IvoiceTypeCode,
                StrName = fP_PZHD_InvoiceDetail_Exend.InvoiceTypeName
            };

            // An unmatched limit code leaves a null Tag, which CheckBeforeCommit reports as an
            // empty limit.
            selectEntity = lstHighXE.Find(o => o.StrCode == fP_PZHD_InvoiceDetail_Exend.DffpzgkpxeDm);
            sheetView.Cells[sheetView.RowCount - 2, 3].Tag = selectEntity;
            if (selectEntity != null)
            {
                sheetView.Cells[sheetView.RowCount - 2, 3].Text = selectEntity.StrName;
            }

            //计量单位
            unitSelect = lstUnits.Find(o => o.StrCode == fP_PZHD_InvoiceDetail_Exend.Unit);
            if (unitSelect != null)
            {
                sheetView.Cells[sheetView.RowCount - 2, 4].Text = unitSelect.StrName;
            }
            sheetView.Cells[sheetView.RowCount - 2, 4].Tag = unitSelect;


            // The checkbox is ticked only when IsAgentFp equals 1, which GetPzMXFromI sets for any
            // wtdkbz value other than "N".
            sheetView.Cells[sheetView.RowCount - 2, 5].Value = fP_PZHD_InvoiceDetail_Exend.IsAgentFp == 1&&fP_PZHD_InvoiceDetail_Exend.IsAgentFp != null ? true : false;
            sheetView.Cells[sheetView.RowCount - 2, 6].Text = fP_PZHD_InvoiceDetail_Exend.HighestAmountPerMonth.ToString();
            sheetView.Cells[sheetView.RowCount - 2, 7].Text = fP_PZHD_InvoiceDetail_Exend.HighestAmountPerTime.ToString();
            sheetView.Cells[sheetView.RowCount - 2, 8].Text = fP_PZHD_InvoiceDetail_Exend.HighestHoldAmount.ToString();
            // The buy method is always the entry with code "1"; the BuyMethod parsed from the
            // reply is not used here.
            selectBuyMethod = lstBuyMethod.Find(o => o.StrCode == "1");
            if (selectBuyMethod != null)
            {
                sheetView.Cells[sheetView.RowCount - 2, 9].Text = selectBuyMethod.StrName;
            }
            sheetView.Cells[sheetView.RowCount - 2, 9].Tag = selectBuyMethod;

            #endregion

        }

        /// <summary>
        /// Takes every element named fpPzhdxxGridlb at any depth and in any namespace, but reads
        /// its children only in the dataspec namespace declared below. A child that is missing in
        /// that namespace yields "" for text fields and 0 for counts.
        /// </summary>
        private static List<FP_PZHD_InvoiceDetail_Exend> GetPzMXFromI(XDocument document)
        {
            IEnumerable<XElement> element = from ele in document.Descendants()
                                            where ele.Name.LocalName == "fpPzhdxxGridlb"
                                            select ele;

            XNamespace ns = "http://www.chinatax.gov.cn/dataspec/";
            List<FP_PZHD_InvoiceDetail_Exend> lstPzMx = new List<FP_PZHD_InvoiceDetail_Exend>();
            foreach (XElement ele in element)
            {

                lstPzMx.Add(new FP_PZHD_InvoiceDetail_Exend()
                 {
                     IvoiceTypeCode = ele.Element(ns + "fpzlDm") != null ? ele.Element(ns + "fpzlDm").Value : "",
                     InvoiceTypeName = ele.Element(ns + "fpzlmc") != null ? ele.Element(ns + "fpzlmc").Value : "",
                     HighestAmountPerMonth = (int)System.Convert.ToDouble(ele.Element(ns + "myzggpsl") != null ? ele.Element(ns + "myzggpsl").Value == string.Empty ? "0.0" : ele.Element(ns + "myzggpsl").Value : "0.0"),
                     HighestAmountPerTime = (int)System.Convert.ToDouble(ele.Element(ns + "mczggpsl") != null ? ele.Element(ns + "mczggpsl").Value == string.Empty ? "0.0" : ele.Element(ns + "mczggpsl").Value : "0.0"),
                     HighestHoldAmount = (int)System.Convert.ToDouble(ele.Element(ns + "cpzgsl") != null ? ele.Element(ns + "cpzgsl").Value == string.Empty ? "0.0" : ele.Element(ns + "cpzgsl").Value : "0.0"),
                     HighestJEPer = ele.Element(ns + "dffpzgkpxe") != null ? ele.Element(ns + "dffpzgkpxe").Value : "",
                     DffpzgkpxeDm = ele.Element(ns + "dffpzgkpxeDm") != null ? ele.Element(ns + "dffpzgkpxeDm").Value : "",
                     IsAgentFp = ele.Element(ns + "wtdkbz") != null ? ele.Element(ns + "wtdkbz").Value == "N" ? 0 : 1 : 0,
                     LrrDm = FxParm.LrrDM,
                     Defpbz = ele.Element(ns + "defpbz") != null ? ele.Element(ns + "defpbz").Value : "",
                     BuyMethod = ele.Element(ns + "fpgpfsDm") != null ? ele.Element(ns + "fpgpfsDm").Value : "",
                     Unit = ele.Element(ns + "jldwDm") != null ? ele.Element(ns + "jldwDm").Value : ""
                 });

            }

            return lstPzMx;
        }

        /// <summary>
        /// Builds one buyer per fpPzhdgprxxGridlb element found at any depth, with missing children
        /// read as empty strings; LrrDm comes from FxParm and not from the reply.
        /// </summary>
        private static List<PzhdSqSpGpr> GetPZGPRFromI(XDocument document)
        {
            IEnumerable<XElement> element = from ele in document.Descendants()
                                            where ele.Name.LocalName == "fpPzhdgprxxGridlb"
                                            select ele;

            XNamespace ns = "http://www.chinatax.gov.cn/dataspec/";
            List<PzhdSqSpGpr> lstGpr = new List<PzhdSqSpGpr>();
            foreach (XElement ele in element)
            {

                lstGpr.Add(new PzhdSqSpGpr()
                {
                    Gprqcuuid = ele.Element(ns + "gprqcuuid") != null ? ele.Element(ns + "gprqcuuid").Value : "",
                    Gpruuid = ele.Element(ns + "gpruuid") != null ? ele.Element(ns + "gpruuid").Value : "",
                    LrrDm = FxParm.LrrDM,
                    Sjgsdq = ele.Element(ns + "sjgsdq") != null ? ele.Element(ns + "sjgsdq").Value : "",
                    Gprxm = ele.Element(ns + "gprxm") != null ? ele.Element(ns + "gprxm").Value : "",
                    SfzjzlDm = ele.Element(ns + "sfzjzlDm") != null ? ele.Element(ns + "sfzjzlDm").Value : "",
                    Lxdh = ele.Element(ns + "lxdh") != null ? ele.Element(ns + "lxdh").Value : "",
                    XgrDm = ele.Element(ns + "xgrDm") != null ? ele.Element(ns + "xgrDm").Value : "",
                    Sfzjhm = ele.Element(ns + "sfzjhm") != null ? ele.Element(ns + "sfzjhm").Value : "",
                });
            }

            return lstGpr;
        }

        /// <summary>
        /// 解析申请数据
        /// </summary>
        private void LoadInfo()
        {
            // Fills the main sheet from stored data according to _pubEdit, using the same rows as
            // InitFP: buyers from row 4 and invoice types from two rows below the marker.
            SheetView sheetView;
            sheetView = fpSpread1.Sheets[0];//获取spread_主表的sheetView

            // Edit: enables every toolbar button, shows the stored QuotaSumPerMonth in cell (2,7),
            // then loads the stored buyer and invoice rows.
            if (this._pubEdit == EnumEditState.Edit)
            {
                foreach (var item in toolStrip1.Items)
                {
                    ToolStripItem tsItem = (ToolStripItem)item;
                    tsItem.Enabled = true;
                }
                sheetView.Cells[2, 7].Text = new BLL.FP_PZHD_ApplyID().GetModel(pzApplyID.ID).QuotaSumPerMonth.ToString();
                LoadInfoDetail();
            }
            else if (this._pubEdit == EnumEditState.Check)
            {
                foreach (var item in toolStrip1.Items)
                {
                    ToolStripItem tsItem = (ToolStripItem)item;
                    tsItem.Enabled = false;
                }
                // Check: unsubscribing with a new delegate works because delegates with the same
                // target and method compare equal. With no double-click editors and every cell
                // locked below, the stored application is read-only.
                fpSpread1.CellDoubleClick -= new CellClickEventHandler(fpSpread1_CellDoubleClick);
                LoadInfoDetail();
                sheetView.Cells[2, 7].Text = new BLL.FP_PZHD_ApplyID().GetModel(pzApplyID.ID).QuotaSumPerMonth.ToString();
                // Runs after LoadInfoDetail, so the rows it inserted are locked as well.
                for (int i = 0; i < sheetView.Rows.Count; i++)
                {
                    for (int j = 0; j < sheetView.Columns.Count; j++)
                    {
                        sheetView.Cells[i, j].Locked = true;
                    }
                }
            }
            else if (this._pubEdit == EnumEditState.Add)
            {
                #region//购票人信息
                foreach (var item in toolStrip1.Items)
                {
                    ToolStripItem tsItem = (ToolStripItem)item;
                    tsItem.Enabled = true;
                }

                // Add: an empty filter loads every locally stored ticket buyer.
                List<Model.FP_TicketBuyer> lst = new BLL.FP_TicketBuyer().GetModelList(string.Empty);
                if (lst.Count >= 1)
                {
                    // The template has one buyer row, so Count-1 rows are inserted above the
                    // marker and rows 4 to 4+Count-1 are then filled; three buyers mean two
                    // inserts and rows 4, 5 and 6.
                    for (int i = 0; i < lst.Count - 1; i++)
                    {
                        SpreadMiddleAddLine(fpSpread1);
                    }

                    for (int i = 0; i <= lst.Count - 1; i++)
                    {
                        sheetView.Cells[4 + i, 1].Text = lst[i].Name;
                        sheetView.Cells[4 + i, 3].Text = lst[i].Phone;
                        sheetView.Cells[4 + i, 8].Text = lst[i].IDentityID;

                        #region//身份证件种类
                        // Each identity cell gets a CustomSpreadTextCell editor tied to its own
                        // cell and rectangle. The matched entry goes both into the Tag, which
                        // validation and submit read, and into the editor through SetValue; an
                        // unmatched code stores null.
                        List<SelectEntity> lstCbbsfzzl = new List<SelectEntity>();
                        CtrlType mould = CtrlType.Identity;
                        lstCbbsfzzl.Clear();
                        lstCbbsfzzl = GetSelectEntity.GetSelectEntityAccoudingType("Identity");
                        CustomSpreadTextCell cell = new CustomSpreadTextCell(mould);
                        cell.ParentCell = fpSpread1.ActiveSheet.Cells[4 + i, 5];
                        cell.Cellrec = fpSpread1.GetCellRectangle(0, 0, 4 + i, 5);
                        fpSpread1.ActiveSheet.Cells[4 + i, 5].CellType = cell;
                        SelectEntity sfzzl = lstCbbsfzzl.Find(r => r.StrCode == lst[i].IdentityType);
                        sheetView.Cells[4 + i, 5].Tag = sfzzl;
                        ((CustomSpreadTextCell)sheetView.Cells[4 + i, 5].CellType).SetValue(sfzzl);
                        cell.Spread = fpSpread1;
                        #endregion
                    }
                }
                #endregion

                #region//发票信息
                // Loads every stored invoice type with an empty filter.
                List<Model.FP_PZHD_Type> lstInvoice = new BLL.FP_PZHD_Type().GetModelList(string.Empty);
                int Invoicerow = 0;
                //找到标识行 找到发票信息区域
                for (int i = 0; i < sheetView.Rows.Count; i++)
                {
                    // This scan runs after the buyer rows were inserted, so it finds the marker's
                    // current position. FpSpreadAddLine adds rows only at the bottom, so the
                    // marker does not move while the type rows are added. If no marker is found,
                    // Invoicerow stays 0 and writing starts at row 2.
                    if (sheetView.Cells[i, 0].Tag != null && sheetView.Cells[i, 0].Tag.ToString() == "FpType")
                    {
                        Invoicerow = i;
                        break;
                    }
                }


                // As with buyers, Count-1 rows are appended and the types then fill rows
                // Invoicerow+2 onward in list order.
                if (lstInvoice.Count >= 1)
                {
                    for (int i = 0; i < lstInvoice.Count - 1; i++)
                    {
                        FpSpreadAddLine(fpSpread1);
                    }

                    for (int i = 0; i <= lstInvoice.Count - 1; i++)
                    {
                        sheetView.Cells[Invoicerow + 2 + i, 1].Text = lstInvoice[i].IvoiceTypeCode;
                        sheetView.Cells[Invoicerow + 2 + i, 4].Text = lstInvoice[i].Unit;
                        // The checkbox Value is set to true only for IsAgentFp equal to 1.
                        if (lstInvoice[i].IsAgentFp == 1)
                        {
                            sheetView.Cells[Invoicerow + 2 + i, 5].Value = true;
                        }
                        else
                        {
                            sheetView.Cells[Invoicerow + 2 + i, 5].Value = false;
                        }
                        sheetView.Cells[Invoicerow + 2 + i, 6].Text = Convert.ToString(lstInvoice[i].HighestAmountPerMonth);
                        sheetView.Cells[Invoicerow + 2 + i, 7].Text = Convert.ToString(lstInvoice[i].HighestAmountPerTime);
                        sheetView.Cells[Invoicerow + 2 + i, 8].Text = Convert.ToString(lstInvoice[i].HighestHoldAmount);

                        #region//操作类型
                        // The operation type code is resolved through the "OperateType" lookup; an
                        // unknown code leaves a null Tag, which CheckBeforeCommit reports.
                        CtrlType mould = CtrlType.SpreadCombox;
                        List<SelectEntity> lstCbbczlx = new List<SelectEntity>();
                        lstCbbczlx.Clear();
                        lstCbbczlx = GetSelectEntity.GetSelectEntityAccoudingType("OperateType");
                        CustomSpreadTextCell cell = new CustomSpreadTextCell(mould);
                        cell.ParentCell = sheetView.Cells[Invoicerow + 2 + i, 0];
                        cell.Cellrec = fpSpread1.GetCellRectangle(0, 0, Invoicerow + 2 + i, 0);
                        sheetView.Cells[Invoicerow + 2 + i, 0].CellType = cell;
                        SelectEntity czlx = lstCbbczlx.Find(r => r.StrCode == lstInvoice[i].OperateType);
                        sheetView.Cells[Invoicerow + 2 + i, 0].Tag = czlx;
                        ((CustomSpreadTextCell)sheetView.Cells[Invoicerow + 2 + i, 0].CellType).SetValue(czlx);
                        cell.Spread = fpSpread1;
                        #endregion
                        #region//发票种类
                        // The column 2 Tag set here is needed by the "-1" limit case in the next
                        // region, so this region must stay first.
                        mould = CtrlType.InvoiceType;
                        lstCbbczlx.Clear();
                        lstCbbczlx = GetSelectEntity.GetSelectEntityAccoudingType("InvoiceType");
                        cell = new CustomSpreadTextCell(mould);
                        cell.ParentCell = sheetView.Cells[Invoicerow + 2 + i, 2];
                        cell.Cellrec = fpSpread1.GetCellRectangle(0, 0, Invoicerow + 2 + i, 2);
                        fpSpread1.ActiveSheet.Cells[Invoicerow + 2 + i, 2].CellType = cell;
                        SelectEntity fpzl = lstCbbczlx.Find(r => r.StrCode == lstInvoice[i].IvoiceTypeCode);
                        sheetView.Cells[Invoicerow + 2 + i, 2].Tag = fpzl;
                        ((CustomSpreadTextCell)sheetView.Cells[Invoicerow + 2 + i, 2].CellType).SetValue(fpzl);
                        cell.Spread = fpSpread1;
                        #endregion
                        #region//最高开票限额
                        mould = CtrlType.SpreadEditCombox;
                        lstCbbczlx.Clear();
                        lstCbbczlx = GetSelectEntity.GetSelectEntityAccoudingType("ApplyMoney");
                        cell = new CustomSpreadTextCell(mould);
                        cell.ParentCell = sheetView.Cells[Invoicerow + 2 + i, 3];
                        cell.Cellrec = fpSpread1.GetCellRectangle(0, 0, Invoicerow + 2 + i, 3);
                        sheetView.Cells[Invoicerow + 2 + i, 3].CellType = cell;
                        SelectEntity dffpzgkpxe = new SelectEntity();
                        // A stored limit of "-1" becomes an entry with code "-1" whose name is cut
                        // from the invoice type name. The cut starts after the first "联" and runs
                        // to the first "元", which it keeps: for "A联50元" the name is "50元". This
                        // needs the column 2 Tag set above and a name containing "联" before "元".
                        if (lstInvoice[i].HighestJEPer == "-1")
                        {
                            dffpzgkpxe.StrCode = "-1";
                            int pos1 = ((SelectEntity)sheetView.Cells[Invoicerow + 2 + i, 2].Tag).StrName.IndexOf("联");
                            int pos2 = ((SelectEntity)sheetView.Cells[Invoicerow + 2 + i, 2].Tag).StrName.IndexOf("元");
                            string str = ((SelectEntity)sheetView.Cells[Invoicerow + 2 + i, 2].Tag).StrName.Substring(pos1 + 1, pos2 - pos1);
                            dffpzgkpxe.StrName = str;

                        }
                        else
                        {
                            // Any other limit value is looked up by code in the "ApplyMoney" list.
                            dffpzgkpxe = lstCbbczlx.Find(r => r.StrCode == lstInvoice[i].HighestJEPer);
                        }
                        sheetView.Cells[Invoicerow + 2 + i, 3].Tag = dffpzgkpxe;
                        ((CustomSpreadTextCell)sheetView.Cells[Invoicerow + 2 + i, 3].CellType).SetValue(dffpzgkpxe);
                        cell.Spread = fpSpread1;
                        #endregion

                        #region //购票方式
                        // The buy method code is looked up in "GetInvoiceMethod"; an unmatched
                        // code stores null, which validation reports as an empty buy method.
                        mould = CtrlType.GetInvoiceMethod;
                        lstCbbczlx.Clear();
                        lstCbbczlx = GetSelectEntity.GetSelectEntityAccoudingType("GetInvoiceMethod");
                        cell = new CustomSpreadTextCell(mould);
                        cell.ParentCell = sheetView.Cells[Invoicerow + 2 + i, 9];
                        cell.Cellrec = fpSpread1.GetCellRectangle(0, 0, Invoicerow + 2 + i, 9);
                        fpSpread1.ActiveSheet.Cells[Invoicerow + 2 + i, 9].CellType = cell;
                        SelectEntity buyMethod = lstCbbczlx.Find(r => r.StrCode == lstInvoice[i].BuyMethod);
                        sheetView.Cells[Invoicerow + 2 + i, 9].Tag = buyMethod;
                        ((CustomSpreadTextCell)sheetView.Cells[Invoicerow + 2 + i, 9].CellType).SetValue(buyMethod);
                        cell.Spread = fpSpread1;
                        #endregion
                    }
                }
                #endregion
            }
        }
        /// <summary>
        /// 解析申请数据
        /// </summary>
        private void LoadInfoDetail()
        {
            // Loads the stored application selected by pzApplyID.ID into the sheet. It fills the
            // same cells as the Add branch of LoadInfo, but it also gives each buyer row an
            // operation type editor and it orders both lists by Sequence.
            SheetView sheetView;
            sheetView = fpSpread1.Sheets[0];//获取spread_主表的sheetView


            #region//购票人信息
            // Quotes in the ID are doubled before being put into the filter, and rows are sorted
            // by Sequence so that they come back in the order submit numbered them.
            List<Model.FP_PZHD_ApplyBuyDetail> lst = new BLL.FP_PZHD_ApplyBuyDetail().GetModelList(string.Format("ID = '{0}'", (pzApplyID.ID ?? string.Empty).Replace("'", "''"))).OrderBy(r => r.Sequence).ToList();
            if (lst.Count >= 1)
            {
                // Count-1 inserts above the marker, because the first buyer uses template row 4.
                for (int i = 0; i < lst.Count - 1; i++)
                {
                    SpreadMiddleAddLine(fpSpread1);
                }

                for (int i = 0; i <= lst.Count - 1; i++)
                {
                    sheetView.Cells[4 + i, 1].Text = lst[i].Name;
                    sheetView.Cells[4 + i, 3].Text = lst[i].Phone;
                    sheetView.Cells[4 + i, 8].Text = lst[i].IdentityID;


                    #region//操作类型
                    // The operation type is restored for buyers as well, since submit casts the
                    // column 0 Tag of every buyer row.
                    CtrlType mould = CtrlType.SpreadCombox;
                    List<SelectEntity> lstCbbczlx = new List<SelectEntity>();
                    lstCbbczlx.Clear();
                    lstCbbczlx = GetSelectEntity.GetSelectEntityAccoudingType("OperateType");
                    CustomSpreadTextCell cell = new CustomSpreadTextCell(mould);
                    cell.ParentCell = sheetView.Cells[4 + i, 0];
                    cell.Cellrec = fpSpread1.GetCellRectangle(0, 0, 4 + i, 0);
                    sheetView.Cells[4 + i, 0].CellType = cell;
                    SelectEntity czlx = lstCbbczlx.Find(r => r.StrCode == lst[i].OperateType);
                    sheetView.Cells[4 + i, 0].Tag = czlx;
                    ((CustomSpreadTextCell)sheetView.Cells[4 + i, 0].CellType).SetValue(czlx);
                    cell.Spread = fpSpread1;
                    #endregion

                    #region//身份证件种类
                    mould = CtrlType.Identity;
                    lstCbbczlx.Clear();
                    lstCbbczlx = GetSelectEntity.GetSelectEntityAccoudingType("Identity");
                    cell = new CustomSpreadTextCell(mould);
                    cell.ParentCell = fpSpread1.ActiveSheet.Cells[4 + i, 5];
                    cell.Cellrec = fpSpread1.GetCellRectangle(0, 0, 4 + i, 5);
                    fpSpread1.ActiveSheet.Cells[4 + i, 5].CellType = cell;
                    SelectEntity sfzzl = lstCbbczlx.Find(r => r.StrCode == lst[i].IdentityType);
                    sheetView.Cells[4 + i, 5].Tag = sfzzl;
                    ((CustomSpreadTextCell)sheetView.Cells[4 + i, 5].CellType).SetValue(sfzzl);
                    cell.Spread = fpSpread1;
                    #endregion
                }
            }
            #endregion

            #region//发票信息
            // The marker scan below runs after the buyer rows were inserted, so Invoicerow
            // reflects the shifted layout.
            List<Model.FP_PZHD_InvoiceDetail> lstInvoice = new BLL.FP_PZHD_InvoiceDetail().GetModelList(string.Format("ID = '{0}'", (pzApplyID.ID ?? string.Empty).Replace("'", "''"))).OrderBy(r => r.Sequence).ToList();
            int Invoicerow = 0;
            //找到标识行 找到发票信息区域
            for (int i = 0; i < sheetView.Rows.Count; i++)
            {
                if (sheetView.Cells[i, 0].Tag != null && sheetView.Cells[i, 0].Tag.ToString() == "FpType")
                {
                    Invoicerow = i;
                    break;
                }
            }
            if (lstInvoice.Count >= 1)
            {
                // Count-1 rows are appended at the bottom, and the types fill rows Invoicerow+2
                // onward.
                for (int i = 0; i < lstInvoice.Count - 1; i++)
                {
                    FpSpreadAddLine(fpSpread1);
                }

                for (int i = 0; i <= lstInvoice.Count - 1; i++)
                {
                    sheetView.Cells[Invoicerow + 2 + i, 1].Text = lstInvoice[i].IvoiceTypeCode;
                    sheetView.Cells[Invoicerow + 2 + i, 4].Text = lstInvoice[i].Unit;
                    if (lstInvoice[i].IsAgentFp == 1)
                    {
                        sheetView.Cells[Invoicerow + 2 + i, 5].Value = true;
                    }
                    else
                    {
                        sheetView.Cells[Invoicerow + 2 + i, 5].Value = false;
                    }
                    sheetView.Cells[Invoicerow + 2 + i, 6].Text = Convert.ToString(lstInvoice[i].HighestAmountPerMonth);
                    sheetView.Cells[Invoicerow + 2 + i, 7].Text = Convert.ToString(lstInvoice[i].HighestAmountPerTime);
                    sheetView.Cells[Invoicerow + 2 + i, 8].Text = Convert.ToString(lstInvoice[i].HighestHoldAmount);

                    #region//操作类型
                    CtrlType mould = CtrlType.SpreadCombox;
                    List<SelectEntity> lstCbbczlx = new List<SelectEntity>();
                    lstCbbczlx.Clear();
                    lstCbbczlx = GetSelectEntity.GetSelectEntityAccoudingType("OperateType");
                    CustomSpreadTextCell cell = new CustomSpreadTextCell(mould);
                    cell.ParentCell = sheetView.Cells[Invoicerow + 2 + i, 0];
                    cell.Cellrec = fpSpread1.GetCellRectangle(0, 0, Invoicerow + 2 + i, 0);
                    sheetView.Cells[Invoicerow + 2 + i, 0].CellType = cell;
                    SelectEntity czlx = lstCbbczlx.Find(r => r.StrCode == lstInvoice[i].OperateType);
                    sheetView.Cells[Invoicerow + 2 + i, 0].Tag = czlx;
                    ((CustomSpreadTextCell)sheetView.Cells[Invoicerow + 2 + i, 0].CellType).SetValue(czlx);
                    cell.Spread = fpSpread1;
                    #endregion
                    #region//发票种类
                    mould = CtrlType.InvoiceType;
                    lstCbbczlx.Clear();
                    lstCbbczlx = GetSelectEntity.GetSelectEntityAccoudingType("InvoiceType");
                    cell = new CustomSpreadTextCell(mould);
                    cell.ParentCell = sheetView.Cells[Invoicerow + 2 + i, 2];
                    cell.Cellrec = fpSpread1.GetCellRectangle(0, 0, Invoicerow + 2 + i, 2);
                    fpSpread1.ActiveSheet.Cells[Invoicerow + 2 + i, 2].CellType = cell;
                    SelectEntity fpzl = lstCbbczlx.Find(r => r.StrCode == lstInvoice[i].IvoiceTypeCode);
                    sheetView.Cells[Invoicerow + 2 + i, 2].Tag = fpzl;
                    ((CustomSpreadTextCell)sheetView.Cells[Invoicerow + 2 + i, 2].CellType).SetValue(fpzl);
                    cell.Spread = fpSpread1;
                    #endregion
                    #region//最高开票限额
                    mould = CtrlType.SpreadEditCombox;
                    lstCbbczlx.Clear();
                    lstCbbczlx = GetSelectEntity.GetSelectEntityAccoudingType("ApplyMoney");
                    cell = new CustomSpreadTextCell(mould);
                    cell.ParentCell = sheetView.Cells[Invoicerow + 2 + i, 3];
                    cell.Cellrec = fpSpread1.GetCellRectangle(0, 0, Invoicerow + 2 + i, 3);
                    sheetView.Cells[Invoicerow + 2 + i, 3].CellType = cell;
                    SelectEntity dffpzgkpxe = new SelectEntity();
                    // Same "-1" rule as in LoadInfo: the name is the part of the invoice type name
                    // after "联", up to and including "元", so the column 2 Tag set above is
                    // required.
                    if (lstInvoice[i].HighestJEPer == "-1")
                    {
                        dffpzgkpxe.StrCode = "-1";
                        int pos1 = ((SelectEntity)sheetView.Cells[Invoicerow + 2 + i, 2].Tag).StrName.IndexOf("联");
                        int pos2 = ((SelectEntity)sheetView.Cells[Invoicerow + 2 + i, 2].Tag).StrName.IndexOf("元");
                        string str = ((SelectEntity)sheetView.Cells[Invoicerow + 2 + i, 2].Tag).StrName.Substring(pos1 + 1, pos2 - pos1);
                        dffpzgkpxe.StrName = str;

                    }
                    else
                    {
                        dffpzgkpxe = lstCbbczlx.Find(r => r.StrCode == lstInvoice[i].HighestJEPer);
                    }
                    sheetView.Cells[Invoicerow + 2 + i, 3].Tag = dffpzgkpxe;
                    ((CustomSpreadTextCell)sheetView.Cells[Invoicerow + 2 + i, 3].CellType).SetValue(dffpzgkpxe);
                    cell.Spread = fpSpread1;
                    #endregion

                    #region //购票方式
                    mould = CtrlType.GetInvoiceMethod;
                    lstCbbczlx.Clear();
                    lstCbbczlx = GetSelectEntity.GetSelectEntityAccoudingType("GetInvoiceMethod");
                    cell = new CustomSpreadTextCell(mould);
                    cell.ParentCell = sheetView.Cells[Invoicerow + 2 + i, 9];
                    cell.Cellrec = fpSpread1.GetCellRectangle(0, 0, Invoicerow + 2 + i, 9);
                    fpSpread1.ActiveSheet.Cells[Invoicerow + 2 + i, 9].CellType = cell;
                    SelectEntity buyMethod = lstCbbczlx.Find(r => r.StrCode == lstInvoice[i].BuyMethod);
                    sheetView.Cells[Invoicerow + 2 + i, 9].Tag = buyMethod;
                    ((CustomSpreadTextCell)sheetView.Cells[Invoicerow + 2 + i, 9].CellType).SetValue(buyMethod);
                    cell.Spread = fpSpread1;
                    #endregion
                }
            }
            #endregion
        }

        /// <summary>
        /// When a combo at row 8, column 2 closes, copies that editor's value into the cell to its
        /// left. The cast needs that cell's type to implement IEditor.
        /// </summary>
        private void fpSpread1_ComboCloseUp(object sender, EditorNotifyEventArgs e)
        {
            if (e.Row == 8 && e.Column == 2)
            {
                fpSpread1.ActiveSheet.Cells[e.Row, e.Column - 1].Value = ((FarPoint.Win.Spread.CellType.IEditor)(fpSpread1.ActiveSheet.Cells[e.Row, e.Column].CellType)).GetEditorValue();
            }
        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {

        }

        /// <summary>
        /// Hooks the grid's PreviewKeyDown handler onto the editing control, because in edit mode
        /// keystrokes go to that control rather than to fpSpread1 itself.
        /// </summary>
        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {
            PreviewKeyDownEventHandler myHandler = new PreviewKeyDownEventHandler(fpSpread1_PreviewKeyDown);
            fpSpread1.EditingControl.PreviewKeyDown += myHandler;
        }
        /// <summary>
        /// Removes the handler added when edit mode started; a new delegate with the same method
        /// matches the one added, so each subscription is paired with one edit session.
        /// </summary>
        private void fpSpread1_EditModeOff(object sender, EventArgs e)
        {
            //删除指定的事件
            PreviewKeyDownEventHandler myHandler = new PreviewKeyDownEventHandler(fpSpread1_PreviewKeyDown);
            fpSpread1.EditingControl.PreviewKeyDown -= myHandler;

        }
        /// <summary>
        /// Swaps in a CustomSpreadTextCell editor for the double-clicked cell, picking its kind by
        /// region and column: operation type (column 0) and identity (column 5) for buyer rows, and
        /// operation type, invoice type and limit (columns 0, 2, 3) for invoice rows.
        /// </summary>
        private void fpSpread1_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            SheetView sheetView = fpSpread1.Sheets[0];

            #region//双击添加按钮类型
            int Invoicerow = 0;
            //找到标识行 找到发票信息区域
            for (int i = 0; i < sheetView.Rows.Count; i++)
            {
                if (sheetView.Cells[i, 0].Tag != null && sheetView.Cells[i, 0].Tag.ToString() == "FpType")
                {
                    Invoicerow = i;
                    break;
                }
            }
            // The buyer region is row 4 up to the row before the marker. If no marker exists,
            // Invoicerow is 0 and no buyer branch can match.
            if (e.Row >= 4 && e.Row < Invoicerow && e.Column == 0)
            {
                CtrlType mould = CtrlType.SpreadCombox;
                CustomSpreadTextCell cell = new CustomSpreadTextCell(mould);
                cell.ParentCell = fpSpread1.ActiveSheet.Cells[e.Row, e.Column];
                cell.Cellrec = fpSpread1.GetCellRectangle(0, 0, e.Row, 0);
                fpSpread1.ActiveSheet.Cells[e.Row, 0].CellType = cell;
                cell.Spread = fpSpread1;
            }
            else if (e.Row >= 4 && e.Row < Invoicerow && e.Column == 5)
            {
                CtrlType mould = CtrlType.Identity;
                CustomSpreadTextCell cell = new CustomSpreadTextCell(mould);
                cell.ParentCell = fpSpread1.ActiveSheet.Cells[e.Row, e.Column];
                cell.Cellrec = fpSpread1.GetCellRectangle(0, 0, e.Row, 5);
                fpSpread1.ActiveSheet.Cells[e.Row, 5].CellType = cell;
                cell.Spread = fpSpread1;
            }
            else if (e.Row > Invoicerow + 1 && e.Row <= sheetView.RowCount - 2 && e.Column == 0)
            {
                CtrlType mould = CtrlType.SpreadCombox;
                CustomSpreadTextCell cell = new CustomSpreadTextCell(mould);
                cell.ParentCell = fpSpread1.ActiveSheet.Cells[e.Row, e.Column];
                cell.Cellrec = fpSpread1.GetCellRectangle(0, 0, e.Row, 0);
                fpSpread1.ActiveSheet.Cells[e.Row, 0].CellType = cell;
                cell.Spread = fpSpread1;
            }
            else if (e.Row > Invoicerow + 1 && e.Row <= sheetView.RowCount - 2 && e.Column == 2)
            {
                CtrlType mould = CtrlType.InvoiceType;
                CustomSpreadTextCell cell = new CustomSpreadTextCell(mould);
                cell.ParentCell = fpSpread1.ActiveSheet.Cells[e.Row, e.Column];
                cell.Cellrec = fpSpread1.GetCellRectangle(0, 0, e.Row, 2);
                fpSpread1.ActiveSheet.Cells[e.Row, 2].CellType = cell;
                cell.Spread = fpSpread1;
                // The invoice type editor is also given the code, unit and limit cells of the same
                // row.
                cell.DmCell = fpSpread1.ActiveSheet.Cells[e.Row, 1];
                cell.UintCell = fpSpread1.ActiveSheet.Cells[e.Row, 4];
                cell.JePerPaper = fpSpread1.ActiveSheet.Cells[e.Row, 3];
            }
            else if (e.Row > Invoicerow + 1 && e.Row <= sheetView.RowCount - 2 && e.Column == 3)
            {
                CtrlType mould = CtrlType.SpreadEditCombox;
                CustomSpreadTextCell cell = new CustomSpreadTextCell(mould);
                cell.ParentCell = fpSpread1.ActiveSheet.Cells[e.Row, e.Column];
                cell.Cellrec = fpSpread1.GetCellRectangle(0, 0, e.Row, 3);
                fpSpread1.ActiveSheet.Cells[e.Row, 3].CellType = cell;
                cell.Spread = fpSpread1;
            }

            #endregion
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            FpSpreadAddLine(fpSpread1);
        }

        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {

        }
        /// <summary>
        /// On Enter, installs the same editors as a double-click, but buyer cells are handled only
        /// on row 4, invoice rows start at Invoicerow+1, and column 9 gets a buy method editor. The
        /// invoice type branch passes the code and limit cells but no unit cell.
        /// </summary>
        private void fpSpread1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            SheetView sheetView = fpSpread1.ActiveSheet;
            #region//回车添加
            if (e.KeyCode == Keys.Return)
            {
                #region//双击添加按钮类型
                int Invoicerow = 0;
                //找到标识行 找到发票信息区域
                for (int i = 0; i < sheetView.Rows.Count; i++)
                {
                    if (sheetView.Cells[i, 0].Tag != null && sheetView.Cells[i, 0].Tag.ToString() == "FpType")
                    {
                        Invoicerow = i;
                        break;
                    }
                }
                if (sheetView.ActiveCell.Row.Index == 4 && sheetView.ActiveCell.Column.Index == 0)
                {
                    CtrlType mould = CtrlType.SpreadCombox;
                    CustomSpreadTextCell cell = new CustomSpreadTextCell(mould);
                    cell.ParentCell = fpSpread1.ActiveSheet.Cells[sheetView.ActiveCell.Row.Index, sheetView.ActiveCell.Column.Index];
                    cell.Cellrec = fpSpread1.GetCellRectangle(0, 0, 4, 0);
                    fpSpread1.ActiveSheet.Cells[4, 0].CellType = cell;
                    cell.Spread = fpSpread1;
                }
                else if (sheetView.ActiveCell.Row.Index == 4 && sheetView.ActiveCell.Column.Index == 5)
                {
                    CtrlType mould = CtrlType.Identity;
                    CustomSpreadTextCell cell = new CustomSpreadTextCell(mould);
                    cell.ParentCell = fpSpread1.ActiveSheet.Cells[sheetView.ActiveCell.Row.Index, sheetView.ActiveCell.Column.Index];
                    cell.Cellrec = fpSpread1.GetCellRectangle(0, 0, 4, 5);
                    fpSpread1.ActiveSheet.Cells[4, 5].CellType = cell;
                    cell.Spread = fpSpread1;
                }

                else if (sheetView.ActiveCell.Row.Index >= Invoicerow + 1 && sheetView.ActiveCell.Row.Index <= sheetView.RowCount - 2 && sheetView.ActiveCell.Column.Index == 0)
                {
                    CtrlType mould = CtrlType.SpreadCombox;
                    CustomSpreadTextCell cell = new CustomSpreadTextCell(mould);
                    cell.ParentCell = fpSpread1.ActiveSheet.Cells[sheetView.ActiveCell.Row.Index, sheetView.ActiveCell.Column.Index];
                    cell.Cellrec = fpSpread1.GetCellRectangle(0, 0, sheetView.ActiveCell.Row.Index, 0);
                    fpSpread1.ActiveSheet.Cells[sheetView.ActiveCell.Row.Index, 0].CellType = cell;
                    cell.Spread = fpSpread1;
                }
                else if (sheetView.ActiveCell.Row.Index >= Invoicerow + 1 && sheetView.ActiveCell.Row.Index <= sheetView.RowCount - 2 && sheetView.ActiveCell.Column.Index == 2)
                {
                    CtrlType mould = CtrlType.InvoiceType;
                    CustomSpreadTextCell cell = new CustomSpreadTextCell(mould);
                    cell.ParentCell = fpSpread1.ActiveSheet.Cells[sheetView.ActiveCell.Row.Index, sheetView.ActiveCell.Column.Index];
                    cell.Cellrec = fpSpread1.GetCellRectangle(0, 0, sheetView.ActiveCell.Row.Index, 2);
                    fpSpread1.ActiveSheet.Cells[sheetView.ActiveCell.Row.Index, 2].CellType = cell;
                    cell.Spread = fpSpread1;
                    cell.DmCell = fpSpread1.ActiveSheet.Cells[sheetView.ActiveCell.Row.Index, 1];
                    cell.JePerPaper = fpSpread1.ActiveSheet.Cells[sheetView.ActiveCell.Row.Index, 3];
                }
                else if (sheetView.ActiveCell.Row.Index >= Invoicerow + 1 && sheetView.ActiveCell.Row.Index <= sheetView.RowCount - 2 && sheetView.ActiveCell.Column.Index == 3)
                {
                    CtrlType mould = CtrlType.SpreadEditCombox;
                    CustomSpreadTextCell cell = new CustomSpreadTextCell(mould);
                    cell.ParentCell = fpSpread1.ActiveSheet.Cells[sheetView.ActiveCell.Row.Index, sheetView.ActiveCell.Column.Index];
                    cell.Cellrec = fpSpread1.GetCellRectangle(0, 0, sheetView.ActiveCell.Row.Index, 3);
                    fpSpread1.ActiveSheet.Cells[sheetView.ActiveCell.Row.Index, 3].CellType = cell;
                    cell.Spread = fpSpread1;
                }
                else if (sheetView.ActiveCell.Row.Index >= Invoicerow + 1 && sheetView.ActiveCell.Row.Index <= sheetView.RowCount - 2 && sheetView.ActiveCell.Column.Index == 9)
                {
                    CtrlType mould = CtrlType.GetInvoiceMethod;
                    CustomSpreadTextCell cell = new CustomSpreadTextCell(mould);
                    cell.ParentCell = fpSpread1.ActiveSheet.Cells[sheetView.ActiveCell.Row.Index, sheetView.ActiveCell.Column.Index];
                    cell.Cellrec = fpSpread1.GetCellRectangle(0, 0, sheetView.ActiveCell.Row.Index, 9);
                    fpSpread1.ActiveSheet.Cells[sheetView.ActiveCell.Row.Index, 9].CellType = cell;
                    cell.Spread = fpSpread1;
                }
                #endregion

            }
            #endregion
        }

        private void fpSpread1_TopChange(object sender, TopChangeEventArgs e)
        {

        }
        /// <summary>
        /// Deletes the active invoice row only if it lies below the rows loaded from the server and
        /// above the last row. With the marker at 5 and two loaded types in rows 7 and 8, the limit
        /// is 5+1+2=8, so row 9 or later can go. With none loaded the count counts as 1, which
        /// keeps the template row.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            SheetView sheetView = fpSpread1.ActiveSheet;
            #region//删除操作
            int Invoicerow = 0;
            //找到标识行 找到发票信息区域
            for (int i = 0; i < sheetView.Rows.Count; i++)
            {
                if (sheetView.Cells[i, 0].Tag != null && sheetView.Cells[i, 0].Tag.ToString() == "FpType")
                {
                    Invoicerow = i;
                    break;
                }
            }
            if (sheetView.ActiveCell.Row.Index > Invoicerow + 1 + ((lstDetail.Count > 1 ? lstDetail.Count : 1)) && sheetView.ActiveCell.Row.Index <= fpSpread1.Sheets[0].RowCount - 2)
            {
                fpSpread1.ActiveSheet.RemoveRows(sheetView.ActiveCell.Row.Index, 1);
            }
            else
            {
                MessageEx.ShowInfoMsg("电子税务局提示:只能删除新增的行!");
            }
            #endregion
        }

        /// <summary>
        /// The two buttons below add an invoice row and a buyer row.
        /// </summary>
        private void fpSpread1_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// 为发票信息增加行
        /// </summary>
        /// <param name="spread"></param>
        public void FpSpreadAddLine(FpSpread spread)
        {
            // Adds a blank invoice row directly above the last row and returns with that blank row
            // at RowCount-2.
            SheetView sheetView = spread.Sheets[0];
            // Inserts at RowCount-2, pushing the last invoice row and the final row down one.
            sheetView.AddRows(sheetView.RowCount - 2, 1);
            // Copies the pushed-down invoice row, which is now RowCount-2, into the inserted row
            // above it, cell types included, since dataOnly is false. The row at RowCount-2 is
            // then cleared, so the earlier content ends up one row higher and the blank row sits
            // just above the last row.
            sheetView.CopyRange(sheetView.RowCount - 2, 0, sheetView.RowCount - 3, 0, 1, sheetView.ColumnCount, false);

            // Clears every column except the last. Columns 0, 2, 3 and 9 drop their custom editors
            // for plain text cells, so a double-click or Enter installs new ones.
            for (int i = 0; i < sheetView.ColumnCount - 1; i++)
            {
                sheetView.Cells[sheetView.RowCount - 2, i].Text = "";
                sheetView.Cells[sheetView.RowCount - 2, i].Value = null;
                sheetView.Cells[sheetView.RowCount - 2, i].Tag = null;
                FarPoint.Win.Spread.CellType.TextCellType inputCell = new FarPoint.Win.Spread.CellType.TextCellType();
                if (i == 0 || i == 2 || i == 3 || i == 9)
                {
                    sheetView.Cells[sheetView.RowCount - 2, i].CellType = inputCell;
                }

                sheetView.Cells[sheetView.RowCount - 2, i].Text = "";
                // A new row starts with the buy method whose code is "1"; that entry must exist,
                // because its StrName is read directly.
                if (i == 9)
                {
                    SelectEntity byfs = lstBuyMethod.Find(o => o.StrCode == "1");
                    sheetView.Cells[sheetView.RowCount - 2, 9].Text = byfs.StrName;
                    sheetView.Cells[sheetView.RowCount - 2, 9].Tag = byfs;
                }
            }
        }

        /// <summary>
        /// Fills template row 4 with the first server buyer and gives it the operation entry with
        /// code "0". The identity code must match an entry in lstIdentity, because its StrName is
        /// read directly.
        /// </summary>
        private void InitFirstGpr(FpSpread spread, PzhdSqSpGpr Gpr)
        {
            SelectEntity sfzjzl = lstIdentity.Find(o => o.StrCode == Gpr.SfzjzlDm); ;

            SheetView sheetView;

            sheetView = spread.Sheets[0];//获取spread_主表的sheetView
            sheetView.Cells[4, 0].Text = "无操作";
            sheetView.Cells[4, 0].Tag = new SelectEntity()
            {
                StrCode = "0",
                StrName = "无操作"
            };
            sheetView.Cells[4, 1].Text = Gpr.Gprxm;
            sheetView.Cells[4, 3].Text = Gpr.Lxdh;
            sheetView.Cells[4, 5].Text = sfzjzl.StrName;
            sheetView.Cells[4, 5].Tag = sfzjzl;
            sheetView.Cells[4, 8].Text = Gpr.Sfzjhm;
        }

        /// <summary>
        /// Fills the row directly above the marker, which is the row SpreadMiddleAddLine has just
        /// inserted; it must be called right after that method.
        /// </summary>
        private void InitAddLine(FpSpread spread, PzhdSqSpGpr Gpr)
        {
            SelectEntity sfzjzl = lstIdentity.Find(o => o.StrCode == Gpr.SfzjzlDm); ;
            SheetView sheetView;
            sheetView = spread.Sheets[0];//获取spread_主表的sheetView
            //找到标识行 找到发票信息区域
            int Invoicerow = 0;
            for (int i = 0; i < sheetView.Rows.Count; i++)
            {
                if (sheetView.Cells[i, 0].Tag != null && sheetView.Cells[i, 0].Tag.ToString() == "FpType")
                {
                    Invoicerow = i;
                    break;
                }
            }
            sheetView.Cells[Invoicerow - 1, 0].Text = "无操作";
            sheetView.Cells[Invoicerow - 1, 0].Tag = new SelectEntity()
            {
                StrCode = "0",
                StrName = "无操作"
            };
            sheetView.Cells[Invoicerow - 1, 1].Text = Gpr.Gprxm;
            sheetView.Cells[Invoicerow - 1, 3].Text = Gpr.Lxdh;
            sheetView.Cells[Invoicerow - 1, 5].Text = sfzjzl.StrName;
            sheetView.Cells[Invoicerow - 1, 5].Tag = sfzjzl;
            sheetView.Cells[Invoicerow - 1, 8].Text = Gpr.Sfzjhm;
        }

        /// <summary>
        /// Inserts a blank buyer row directly above the marker, using the last buyer row as its
        /// template, and defaults its identity to the entry with code "201".
        /// </summary>
        private void SpreadMiddleAddLine(FpSpread spread)
        {
            SheetView sheetView;
            sheetView = spread.Sheets[0];//获取spread_主表的sheetView
            //停止编辑
            spread.StopCellEditing();
            //找到标识行 找到发票信息区域
            int Invoicerow = 0;
            for (int i = 0; i < sheetView.Rows.Count; i++)
            {
                if (sheetView.Cells[i, 0].Tag != null && sheetView.Cells[i, 0].Tag.ToString() == "FpType")
                {
                    Invoicerow = i;
                    break;
                }
            }
            // Inserting at the marker's index moves the marker down one, so the new row takes its
            // old index.
            sheetView.AddRows(Invoicerow, 1);
            // Copies the row above, the last buyer row, into the new row, cell types included. The
            // clears below then empty its name, phone and identity number and drop its column-0
            // Tag, so it does not inherit the operation type.
            sheetView.CopyRange(Invoicerow - 1, 0, Invoicerow, 0, 1, sheetView.ColumnCount, false);
            //清空
            sheetView.Cells[Invoicerow, 0].Tag = null;
            sheetView.Cells[Invoicerow, 0].Text = string.Empty;
            sheetView.Cells[Invoicerow, 1].Text = string.Empty;
            sheetView.Cells[Invoicerow, 3].Text = string.Empty;

            SelectEntity sfzjzl = lstIdentity.Find(o => o.StrCode == "201");
            sheetView.Cells[Invoicerow, 5].Text = sfzjzl.StrName;
            sheetView.Cells[Invoicerow, 5].Tag = sfzjzl;

            sheetView.Cells[Invoicerow, 8].Text = string.Empty;
        }

        /// <summary>
        /// Handles the browse button in column 4 of attachment rows from row 2 on. It copies the
        /// chosen file into Fpyy\PZHDFJ, uploads it under a new name and records it in
        /// modelFP_FLZL, then sets column 7 to 100 on success or 0 on failure.
        /// </summary>
        private void fpSpread2_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            try
            {
                if (!Directory.Exists(Application.StartupPath + "\\Fpyy\\PZHDFJ"))
                {
                    Directory.CreateDirectory(Application.StartupPath + "\\Fpyy\\PZHDFJ");
                }

                SheetView sheetView = fpSpread2.ActiveSheet;
                if (e.Column == 4 && e.Row >= 2)
                {
                    OpenFileDialog dialog = new OpenFileDialog();
                    dialog.Filter = "文件类型（*.jpg;*.jpeg;*.rar;*.zip）|*.jpg;*.jpeg;*.rar;*.zip";
                    int pos = 0;
                    string strFileSuffix = string.Empty;
                    string strPath = string.Empty;
                    if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        sheetView.Cells[e.Row, 5].Text = dialog.FileName;
                        // The suffix runs from the last '.' and includes the dot. A name without a
                        // dot makes Substring throw, and the catch below sets column 7 to 0.
                        pos = dialog.FileName.LastIndexOf('.');
                        strFileSuffix = dialog.FileName.Substring(pos);
                        // The local copy is named after the part of column 1's Tag before the
                        // first '-', plus the suffix, and File.Copy overwrites an earlier copy. A
                        // Tag of "A-B" with a .jpg file gives "A.jpg".
                        strPath = System.Windows.Forms.Application.StartupPath + @"\Fpyy\PZHDFJ\" + (sheetView.Cells[e.Row, 1].Tag).ToString().Split('-')[0] + strFileSuffix;

                        File.Copy(dialog.FileName, strPath, true);
                        string key = System.Guid.NewGuid().ToString("N");
                        // The upload name is a 32-hex GUID plus the original suffix, so each
                        // upload gets a new remote name.
                        string fileName = key + dialog.FileName.Substring(pos, dialog.FileName.Length - pos);
                        bool flag = Pelbevio.eTax.TaxManagement.ClassLib.FtpUpload.UploadFileByBW(dialog.FileName, fileName);
                        if (flag)
                        {
                            // The attachment name comes from the part of the Tag after the first
                            // '-', "B" in the example above. Every successful upload appends an
                            // entry, and each entry's wjxh is "1".
                            modelFP_FLZL.AddFile(new FP_FLZL_File()
                            {
                                flzlname = (sheetView.Cells[e.Row, 1].Tag).ToString().Split('-')[1],
                                filename = fileName,
                                wjxh = "1",
                            });
                            MessageEx.ShowOkMsg("电子税务局提示:成功！");
                            // CheckBeforeCommit compares the Text of this column with "100%" for
                            // required attachments.
                            sheetView.Cells[e.Row, 7].Value = 100;
                            
                        }
                        else
                        {
                            MessageEx.ShowInfoMsg("电子税务局提示:失败！");
                            sheetView.Cells[e.Row, 7].Value = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                fpSpread2.ActiveSheet.Cells[e.Row, 7].Value = 0;
            }
        }

        /// <summary>
        /// Runs every form check, collecting each problem as "(row,col)message" in lstCheck, and
        /// returns true only when none was found. Non-numeric counts throw FormatException from the
        /// Convert.ToInt32 calls and do not become messages.
        /// </summary>
        private bool CheckBeforeCommit()
        {
            lstCheck.Clear();

            SheetView sheetView1 = fpSpread1.ActiveSheet;

            int Invoicerow = 0;         
            int i = 0;
            //发票信息表尾
            for (i = 0; i < sheetView1.Rows.Count; i++)
            {
                if (sheetView1.Cells[i, 0].Tag != null && sheetView1.Cells[i, 0].Tag.ToString() == "FpType")
                {
                    Invoicerow = i;
                    break;
                }
            }
            #region//购票人信息表格检查
            // Buyer rows run from row 4 up to the row before the marker.
            for (i = 4; i < Invoicerow; i++)
            {
                if (sheetView1.Cells[i, 0].Tag == null)
                {
                    lstCheck.Add(string.Format("({0},0){1}", i, "操作类型不能为空"));
                }
                if (sheetView1.Cells[i, 1].Text.Trim() == "")
                {
                    lstCheck.Add(string.Format("({0},1){1}", i, "购票人不能为空"));
                }
                if (sheetView1.Cells[i, 3].Text.Trim() == "")
                {
                    lstCheck.Add(string.Format("({0},3){1}", i, "购票人的电话号码不能为空或0"));
                }
                // A phone passes if it is exactly 11 characters starting with 1, such as
                // "12345678901", or matches the landline pattern: an optional 3 to 4 digit prefix
                // in brackets or followed by '-', then 7 or 8 digits, such as "010-12345678". An
                // empty phone gets both the empty and the format message.
                Regex reg = new Regex(@"^[1]+\d{10}");
                Regex reg2 = new Regex(@"^(\(\d{3,4}\)|\d{3,4}-)?\d{7,8}$");
                if (!((sheetView1.Cells[i, 3].Text.Trim().Length == 11 && reg.IsMatch(sheetView1.Cells[i, 3].Text.Trim())) || (reg2.IsMatch(sheetView1.Cells[i, 3].Text.Trim()))))
                {
                    lstCheck.Add(string.Format("({0},3){1}", i, "购票人的电话号码格式不正确"));
                }


                if (sheetView1.Cells[i, 5].Tag == null)
                {
                    lstCheck.Add(string.Format("({0},5){1}", i, "购票人身份种类不能为空"));
                }
                if (sheetView1.Cells[i, 8].Text.Trim() == "")
                {
                    lstCheck.Add(string.Format("({0},8){1}", i, "购票人身份证件号码不能为空"));
                }
                // Only identity code "201" is checked for format: 15 or 18 digits, or 17 or 14
                // digits followed by X or x, so "12345678901234567X" passes.
                if (!(sheetView1.Cells[i, 5].Tag == null))
                    if (((SelectEntity)sheetView1.Cells[i, 5].Tag).StrCode == "201")
                    {
                        Regex reg1 = new Regex(@"(^\d{15}$)|(^\d{18}$)|(^\d{17}(\d|X|x)$)|(^\d{14}(\d|X|x)$)");
                        if (!reg1.IsMatch(sheetView1.Cells[i, 8].Text.Trim()))
                        {
                            lstCheck.Add(string.Format("({0},8){1}", i, "购票人身份证件号码格式不正确"));
                        }
                    }
                // Compares the name with every earlier buyer row and adds one message per match,
                // so a name already used twice gives two messages.
                if (i > 4)
                {
                    int j1 = 0;
                    for (j1 = 1; j1 <= i - 4; j1++)
                    {
                        if (sheetView1.Cells[i, 1].Text.Trim() != "" && sheetView1.Cells[i - j1, 1].Text.Trim() != "")
                            if (sheetView1.Cells[i, 1].Text.Trim().Equals(sheetView1.Cells[i - j1, 1].Text.Trim()))
                            {
                                lstCheck.Add(string.Format("({0},1){1}", i, "购票人已经存在"));
                            }
                    }
                }
            }
            #endregion
            #region//发票信息表格检查

            // Invoice rows run from two below the marker to the second-last row; the last row is
            // checked separately below.
            for (i = Invoicerow + 2; i < sheetView1.RowCount - 1; i++)
            {

                if (sheetView1.Cells[i, 0].Tag == null)
                {
                    lstCheck.Add(string.Format("({0},0){1}", i, "操作类型不能为空"));
                }
                if (sheetView1.Cells[i, 2].Tag == null)
                {
                    lstCheck.Add(string.Format("({0},2){1}", i, "发票种类名称不能为空"));
                }
                if (sheetView1.Cells[i, 3].Tag == null)
                {
                    lstCheck.Add(string.Format("({0},3){1}", i, "单份发票最高开票金额不能为空"));
                }
                if (sheetView1.Cells[i, 6].Text.Trim() == "0" || sheetView1.Cells[i, 6].Text.Trim().Length == 0)
                {
                    lstCheck.Add(string.Format("({0},6){1}", i, "每月最高购票数量不能为0"));
                }
                if (sheetView1.Cells[i, 7].Text.Length == 0 || sheetView1.Cells[i, 7].Text.Trim() == "0")
                {
                    lstCheck.Add(string.Format("({0},7){1}", i, "每次最高购票数量不能为0"));
                }
                if (sheetView1.Cells[i, 8].Text.Length == 0 || sheetView1.Cells[i, 8].Text.Trim() == "0")
                {
                    lstCheck.Add(string.Format("({0},8){1}", i, "持票最高数量不能为0"));
                }
                if (sheetView1.Cells[i, 9].Tag == null)
                {
                    lstCheck.Add(string.Format("({0},9){1}", i, "购票方式不能为空"));
                }
                // The local type table is queried only when the operation's display name is "新增",
                // and the query matches the code text in column 1.
                if (!(sheetView1.Cells[i, 0].Tag == null))
                    if (((SelectEntity)sheetView1.Cells[i, 0].Tag).StrName == "新增")
                    {
                        if (sheetView1.Cells[i, 1].Text.Trim() != "")
                        {
                            string strWhere = string.Format("IvoiceTypeCode = '{0}'", sheetView1.Cells[i, 1].Text.Trim().Replace("'", "''"));
                            List<Model.FP_PZHD_Type> lstPZHDType = new BLL.FP_PZHD_Type().GetModelList(strWhere);
                            if (lstPZHDType.Count > 0)
                            {
                                lstCheck.Add(string.Format("({0},2){1}", i, "此发票种类已经存在不能新增"));
                            }
                        }
                    }
                // Per-time quantity may not exceed the monthly quantity: 50 per time against 40
                // per month is reported.
                if (sheetView1.Cells[i, 7].Text.Trim().Length != 0 && sheetView1.Cells[i, 6].Text.Trim().Length != 0)
                    if (Convert.ToInt32(sheetView1.Cells[i, 7].Text.Trim()) > Convert.ToInt32(sheetView1.Cells[i, 6].Text.Trim()))
                    {
                        lstCheck.Add(string.Format("({0},6){1}", i, "此发票种类每次最高购票数量>每月最高购票数量"));
                    }
                // The held quantity may be at most three times the monthly quantity: with 40 per
                // month, 120 passes and 121 is reported. Both limit messages point at column 6.
                if (sheetView1.Cells[i, 8].Text.Trim().Length != 0 && sheetView1.Cells[i, 6].Text.Trim().Length != 0)
                    if (Convert.ToInt32(sheetView1.Cells[i, 8].Text.Trim()) > 3 * Convert.ToInt32(sheetView1.Cells[i, 6].Text.Trim()))
                    {
                        lstCheck.Add(string.Format("({0},6){1}", i, "此发票种类持票最高数量>每月最高购票数量*3"));
                    }
                // Duplicate type codes are found by comparing column 1 with every earlier invoice
                // row, with one message per match.
                if (i > Invoicerow + 2)
                {
                    int j1 = 0;
                    for (j1 = 1; j1 <= i - Invoicerow - 2; j1++)
                    {
                        if (sheetView1.Cells[i, 1].Text.Trim() != "" && sheetView1.Cells[i - j1, 1].Text.Trim() != "")
                            if (sheetView1.Cells[i, 1].Text.Trim().Equals(sheetView1.Cells[i - j1, 1].Text.Trim()))
                            {
                                lstCheck.Add(string.Format("({0},1){1}", i, "不能重复添加相同的发票"));
                            }
                    }
                }
            }
            #endregion
            #region//附列资料检查

            // Only attachment rows 2 and 3 are checked. A row whose column 3 Tag reads "1" must
            // show "100%" in column 7, and its message contains "附列资料", which listBox_DoubleClick
            // uses to jump to fpSpread2. A null Tag here throws.
            SheetView sheetView2 = fpSpread2.ActiveSheet;
            for (int m = 2; m <= 3; m++)
            {
                if ((sheetView2.Cells[m, 3].Tag).ToString() == "1")
                {
                    if (sheetView2.Cells[m, 7].Text == "100%")
                    {

                    }
                    else
                        lstCheck.Add(string.Format("({0},1){1}", m, "附列资料没有上传"));
                }
            }
            #endregion

            // The last row must hold an applicant in column 1 and a date in column 9, the cells
            // Shown fills in the template.
            if (sheetView1.Cells[sheetView1.RowCount - 1, 1].Text.Trim().Length == 0)
            {
                lstCheck.Add(string.Format("({0},1){1}", sheetView1.RowCount - 1, "申请人不能为空"));
            }
            if (sheetView1.Cells[sheetView1.RowCount - 1, 9].Text.Trim().Length == 0)
            {
                lstCheck.Add(string.Format("({0},9){1}", sheetView1.RowCount - 1, "申请时间不能为空"));
            }

            if (lstCheck.Count == 0)
            {
                return true;
            }
            else
                return false;

        }
        private void fpSpread1_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Inserts a buyer row just above the marker.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            SpreadMiddleAddLine(fpSpread1);
        }

        /// <summary>
        /// Deletes the active buyer row only if it lies after the rows loaded from the server and
        /// before the marker. With two loaded buyers in rows 4 and 5 the limit is 3+2=5, so row 6
        /// or later can go; with none, row 4 is kept.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            SheetView sheetView = fpSpread1.ActiveSheet;


            #region//删除操作
            //找到标识行 找到发票信息区域
            int Invoicerow = 0;
            for (int i = 0; i < sheetView.Rows.Count; i++)
            {
                if (sheetView.Cells[i, 0].Tag != null && sheetView.Cells[i, 0].Tag.ToString() == "FpType")
                {
                    Invoicerow = i;
                    break;
                }
            }
            if (sheetView.ActiveCell.Row.Index > 3 + ((lstGpr.Count > 1 ? lstGpr.Count : 1)) && sheetView.ActiveCell.Row.Index < Invoicerow)
            {
                fpSpread1.ActiveSheet.RemoveRows(sheetView.ActiveCell.Row.Index, 1);
            }
            else
            {
                MessageEx.ShowInfoMsg("电子税务局提示:只能删除新增的行!");
            }
            #endregion
        }

        /// <summary>
        /// Validates, rebuilds lstGpr and lstDetail from the grid, posts the attachment metadata,
        /// and then sends the main request with the expand data. On success it shows the receipt
        /// and disables the form, so one form instance submits once.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Ends any open cell edit in both grids, so the values being typed are in the cells
            // before they are read.
            fpSpread1.StopCellEditing();
            fpSpread2.StopCellEditing();
            // Cleared before validation, so after a failed check the delete buttons protect only
            // one row in each region.
            lstGpr.Clear();
            lstDetail.Clear();
            try
            {
                if (CheckBeforeCommit())
                {
                    SheetView sheetView = fpSpread1.Sheets[0];
                    #region//申请数据
                    #region//预处理
                    int Invoicerow = 0;
                    int i = 0;
                    //表尾
                    for (i = 0; i < sheetView.Rows.Count; i++)
                    {
                        if (sheetView.Cells[i, 0].Tag != null && sheetView.Cells[i, 0].Tag.ToString() == "FpType")
                        {
                            Invoicerow = i;
                            break;
                        }
                    }
                    #endregion
                    #region//购票人信息
                    // The casts rely on CheckBeforeCommit having required the column 0 and column
                    // 5 Tags of every buyer row. Each buyer gets a new Sqspuuid.
                    for (i = 4; i < Invoicerow; i++)
                    {
                        lstGpr.Add(new PzhdSqSpGpr()
                        {
                            FppzhdczlxDm = ((SelectEntity)sheetView.Cells[i, 0].Tag).StrCode,
                            Gprqcuuid = string.Empty,
                            Gpruuid = string.Empty,
                            Gprxm = sheetView.Cells[i, 1].Text.Trim(),
                            LrrDm = FxParm.LrrDM,
                            Lxdh = sheetView.Cells[i, 3].Text.Trim(),
                            Sfzjhm = sheetView.Cells[i, 8].Text.Trim(),
                            SfzjzlDm = ((SelectEntity)sheetView.Cells[i, 5].Tag).StrCode,
                            Sjgsdq = PublicInfo.Sys_Comp.FxSjgsdq,
                            Sqspuuid = Guid.NewGuid().ToString("N"),
                            XgrDm = objMain.NsrMc
                            
                        });
                    }
                    #endregion

                    #region//发票票种
                    // Sequence numbers start at 1 and follow row order; LoadInfoDetail sorts
                    // stored rows by them.
                    int count2 = 1;
                    for (i = Invoicerow + 2; i < sheetView.RowCount - 1; i++)
                    {
                        string tempStr = ((SelectEntity)sheetView.Cells[i, 3].Tag).StrCode;
                        //单份最高开票金额Str
                        string str = string.Empty;
                        // Turns the limit code into an amount string: codes below 8 give
                        // 10^(9-code) and the others give 10^(1+code). Code 3 gives "1000000",
                        // code 8 gives "1000000000", and the "-1" entry built in LoadInfo gives
                        // 10^10. A non-integer code throws and ends in the general catch.
                        if (Convert.ToInt32(tempStr) < 8)
                        {
                            str = Math.Pow(10, 9 - Convert.ToInt32(((SelectEntity)sheetView.Cells[i, 3].Tag).StrCode)).ToString();
                        }
                        else
                        {
                            str = Math.Pow(10, 1 + Convert.ToInt32(((SelectEntity)sheetView.Cells[i, 3].Tag).StrCode)).ToString();
                        }

                        lstDetail.Add(new FP_PZHD_InvoiceDetail_Exend
                        {
                            BuyMethod = ((SelectEntity)sheetView.Cells[i, 9].Tag).StrCode,
                            Defpbz = "N",
                            DffpzgkpxeDm = ((SelectEntity)sheetView.Cells[i, 3].Tag).StrCode,
                            FpgpfsDm = ((SelectEntity)sheetView.Cells[i, 9].Tag).StrCode,
                            HighestAmountPerMonth = Convert.ToInt32(sheetView.Cells[i, 6].Text.Trim()),
                            HighestAmountPerTime = Convert.ToInt32(sheetView.Cells[i, 7].Text.Trim()),
                            HighestHoldAmount = Convert.ToInt32(sheetView.Cells[i, 8].Text.Trim()),
                            HighestJEPer = str,
                            InvoiceTypeName = ((SelectEntity)sheetView.Cells[i, 2].Tag).StrName,
                            IvoiceTypeCode = ((SelectEntity)sheetView.Cells[i, 2].Tag).StrCode,
                            IsAgentFp = sheetView.Cells[i, 5].Value == null ? 0 : (bool)sheetView.Cells[i, 5].Value == true ? 1 : 0,
                            JldwDm = ((SelectEntity)sheetView.Cells[i, 4].Tag).StrCode,
                            OperateType = ((SelectEntity)sheetView.Cells[i, 0].Tag).StrCode,
                            LrrDm = FxParm.LrrDM,
                            Unit = sheetView.Cells[i, 4].Text,
                            Sequence = count2
                        });
                        count2++;
                    }
                    #endregion
                    #endregion


                    // The attachment metadata goes first; on an error it shows the returned text,
                    // calls ComMethod.LockSpread and returns before the main request is built.
                    JResult R5 = SoapRequestAndResponseNew.DealApplyReturn(SoapRequestAndResponseNew.PostFLZL("C00.TY.ZLBS.Upload", "GetApply", "", modelFP_FLZL, "", "1"));
                    if (R5.Flag == EnumJFlag.Error)
                    {
                        MessageEx.ShowInfoMsg(R5.Value);
                        //申请后
                        ComMethod.LockSpread(fpSpread1);
                        return;
                    }
                    string bodyData = PutTogetherString.PutTogetherFp_PZHD_Request(objMain, lstGpr, lstDetail, fpSpread1.ActiveSheet);
                    string requestStr = PutTogetherString.PutTogetherFp_PZHD_Body(objMain, bodyData);

                    bool IsSuccess = false;
                    string strLsh = string.Empty;

                    // The expand XML is built from a resource template after the attachment call,
                    // taking the wjbh held by modelFP_FLZL at that point and the file rows from
                    // GenFLZLXML.
                    string expandData = Properties.Resources.Expand;
                    XmlDocument xml = new XmlDocument();
                    xml.LoadXml(expandData);
                    XmlOpr.GetNodeByPath(xml, "expand/wjbh").InnerText = modelFP_FLZL.wjbh;
                    XmlOpr.GetNodeByPath(xml, "expand/wjmxVo").InnerXml = GenFLZLXML();

                    // strLsh receives the business serial number by reference, and it is shown in
                    // the receipt.
                    string strXml = SoapRequestAndResponseNew.GetJ3Return_Expand(requestStr, @"SJJZ.FP.FPPZHD.SP", ref IsSuccess, ref strLsh, "0021", XmlOpr.GetNodeByPath(xml, "expand").InnerXml, "1");

                    if (!IsSuccess)
                    {
                        MessageEx.ShowInfoMsg(strXml);
                        //申请后
                        ComMethod.LockSpread(fpSpread1);
                        return;
                    }

                    // The receipt dialog is modal, so the form is disabled only after it closes.
                    frmFP_HZ frmHZ = new frmFP_HZ(fpSpread1.ActiveSheet, new FP_HZ()
                    {
                        Sssxmc = "发票票种核定申请",
                        DateTime = DateTime.Now.ToString(),
                        Ywlsh = strLsh,
                    });

                    frmHZ.ShowDialog();

                    //申请后
                    ComMethod.LockSpread(fpSpread1);
                    this.toolStrip1.Enabled = false;
                    this.Enabled = false;
                }
                else
                {
                    MessageEx.ShowInfoMsg("电子税务局提示:校验未通过，请根据校验信息修改后再提交!");
                }
            }
            catch (Exception ex)
            {
                // Any exception during submit, including the Tag casts and number conversions, is
                // logged and reported with a general failure message.
                Log.Error("提交异常", ex);
                MessageEx.ShowInfoMsg("电子税务局提示:提交失败!");
            }
        }

        /// <summary>
        /// 拼接附列资料Xml
        /// </summary>
        private string GenFLZLXML()
        {
            // Builds the file list XML from the FLZL.xml template under TaxManagement\SBMB. The
            // first child of taxML/wjmxxxGrid acts as the row template: it is cloned once per file
            // after the first, and child i's first three children get the name, sequence and file
            // name. Three files give two clones; with no files the template row is returned
            // unchanged.
            var doc = new XmlDocument();
            doc.Load(Path.Combine(Application.StartupPath, System.String.Format("TaxManagement{0}SBMB{0}FLZL.xml", Path.DirectorySeparatorChar)));
            XmlNode tmpDataNode = XmlOpr.GetNodeByPath(doc, "taxML/wjmxxxGrid");
            int cnt = modelFP_FLZL.lstFiles.Count;
            for (int i = 0; i < cnt; i++)
            {
                if (i > 0)
                {
                    // The clone is taken from row 0 after it was filled, so it carries the first
                    // file's values until they are overwritten in the same pass.
                    tmpDataNode.AppendChild(tmpDataNode.ChildNodes.Item(0).Clone());
                }
                tmpDataNode.ChildNodes[i].ChildNodes.Item(0).InnerText = modelFP_FLZL.lstFiles[i].flzlname;
                tmpDataNode.ChildNodes[i].ChildNodes.Item(1).InnerText = modelFP_FLZL.lstFiles[i].wjxh;
                tmpDataNode.ChildNodes[i].ChildNodes.Item(2).InnerText = modelFP_FLZL.lstFiles[i].filename;
            }

            return tmpDataNode.InnerXml;
        }

        /// <summary>
        /// Runs the checks and shows their messages on the second tab. Only FormatException, which
        /// the integer conversions throw, gets its own message here.
        /// </summary>
        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            try
            {
                CheckBeforeCommit();
            }
            catch (FormatException ex)
            {
                Log.Error(ex);
                MessageEx.ShowInfoMsg("电子税务局提示:购票数量必须为整数!");
                return;
            }
            tabCtl.SelectTab(1);
            // Setting DataSource to null first forces the ListBox to rebind, because lstCheck is
            // the same list instance each time.
            listBox.DataSource = null;
            listBox.DataSource = lstCheck;
        }

        /// <summary>
        /// Reads the row and column back from the message prefix: "(7,3)..." selects row 7, column
        /// 3. Messages about attachments select the cell in fpSpread2, and all others select it in
        /// fpSpread1.
        /// </summary>
        private void listBox_DoubleClick(object sender, EventArgs e)
        {
            if (listBox.SelectedIndex != -1)
            {
                int pos1 = listBox.SelectedItem.ToString().IndexOf('(');
                int pos2 = listBox.SelectedItem.ToString().IndexOf(',');
                int pos3 = listBox.SelectedItem.ToString().IndexOf(')');

                int iRow = Convert.ToInt32(listBox.SelectedItem.ToString().Substring(pos1 + 1, pos2 - pos1 - 1));
                int iColumn = Convert.ToInt32(listBox.SelectedItem.ToString().Substring(pos2 + 1, pos3 - pos2 - 1));
                if (listBox.SelectedItem.ToString().Contains("附列资料"))
                {
                    fpSpread2.ActiveSheet.SetActiveCell(iRow, iColumn);
                }
                else
                {
                    fpSpread1.ActiveSheet.SetActiveCell(iRow, iColumn);
                }

            }
        }

        /// <summary>
        /// Runs on the worker thread. An exception from InitNrsXX disables the toolbar and shows
        /// its full text; RunWorkerCompleted still runs, so InitFP writes whatever the lists held
        /// when the exception occurred.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                InitNrsXX();
                frmWaitingBox.CloseWaitForm();
            }
            catch (Exception ex)
            {
                toolStrip1.Enabled = false;
                frmWaitingBox.CloseWaitForm();
                MessageEx.ShowInfoMsg("电子税务局提示:" + ex.ToString());
            }
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        /// <summary>
        /// BackgroundWorker raises this event on the thread that started it, so the grid is filled
        /// on the UI thread and the attachment tab is brought to the front.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                InitFP(lstGpr, lstDetail);
                tabCtl.SelectTab(tabPage1);
            }

            catch (Exception ex)
            {
                MessageEx.ShowInfoMsg("电子税务局提示：\r\n" + ex.ToString());
            }
        }
    }
}
