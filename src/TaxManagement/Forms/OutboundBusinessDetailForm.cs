/*
 * Shows a locked confirmation sheet for an outbound taxpayer business registration and submits it.
 * The caller fills the public lists before the form is shown. On Shown, the spread is loaded from
 * an XML template. Data_Loading then copies the first application record, the first registration
 * record and every goods record into cells, inserting a row for each goods item after the first.
 * The submit button packs all six lists, compresses them and sends them through a SOAP client. On
 * success a summary dialog opens, Receipt becomes true and the form closes.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.TaxManagement.ClassLib;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;


namespace Pelbevio.eTax.TaxManagement.Forms
{
    public class OutboundBusinessDetailForm : Form
    {
        /// <summary>
        /// Label cells use the light blue and data cells the grey. SetCell marks any cell given a
        /// back color as locked, so both kinds are locked, while uncoloured plain cells are not.
        /// </summary>
        private static readonly Color LabelBackColor = Color.FromArgb(220, 236, 253);
        private static readonly Color DataBackColor = Color.FromArgb(239, 239, 239);

        /// <summary>
        /// Filled by the caller before the form is shown. Data_Loading reads only element 0 of this
        /// list and of TaxpayerRegistrationList, so an empty list throws on [0]. GoodsInfoList
        /// supplies one sheet row per item.
        /// </summary>
        public List<OutboundCertificateInfo> ApplicationInfoList;
        public List<GoodsItemInfo> GoodsInfoList;
        public List<ServiceItemInfo> ServiceInfoList;
        public List<AcceptingAuthorityInfo> AcceptanceResultList;
        public List<TaxpayerRegistrationInfo> TaxpayerRegistrationList;
        /// <summary>
        /// Sent in the submission package but not passed to the summary dialog.
        /// </summary>
        public List<TaxpayerIndustryInfo> RegistrationExpenseList;
        // 报送成功后为 true
        public bool Receipt = false;

        private FpSpread fpSpread1;
        private SheetView fpSpread1_Sheet1;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Button button1;
        private Button button3;
        private IContainer components = null;

        public OutboundBusinessDetailForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The three cells written first are written again by Data_Loading, after Open has loaded
        /// the XML template that the data lands in.
        /// </summary>
        private void OutboundBusinessDetailForm_Shown(object sender, EventArgs e)
        {
            Sys_Comp obj_sys_comp = PublicInfo.Sys_Comp;
            fpSpread1.ActiveSheet.Cells[1, 1].Text = obj_sys_comp.NSRSBH;
            fpSpread1.ActiveSheet.Cells[2, 1].Text = obj_sys_comp.NSRMC;
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 5].Text = DateTime.Now.ToString("yyyy-MM-dd");//sqrq

            //1、加载xml文件
            string ls_fileName = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\WBBYDJ", "SSSX_WBBYDJ_MX.xml");
            // The template is read from the TaxManagement\BBBY\WBBYDJ folder under the start-up
            // path. Data_Loading runs after it, so its fixed and RowCount-relative indices refer
            // to the loaded layout.
            this.fpSpread1.Open(ls_fileName);
            Data_Loading();
        }

        private void OutboundBusinessDetailForm_Load(object sender, EventArgs e)
        {
        
        }

        private void tsbJC_Click(object sender, EventArgs e)
        {
            // Opens TaxInfoDialog modally; nothing is read back from it.
            new TaxInfoDialog().ShowDialog();
        }
        /// <summary>
        /// Submits the registration: the six lists are wrapped in PackData_WBBYDJ, serialized by
        /// GetBwData and compressed, then sent with the service code below.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Holds sr.Value once the call returns. The catch therefore shows the service message
            // if the failure comes after that point, and this initial value otherwise.
            string reStr = "";

            //数据打包
            string ls_Base64Data = SB_CompressStr.Compress(new PackData_WBBYDJ()
            {
                lst_sqbxx = this.ApplicationInfoList, lst_hwxx = this.GoodsInfoList,
                lst_lwxx = this.ServiceInfoList, lst_sljg = this.AcceptanceResultList,
                lst_nsrdjxx = this.TaxpayerRegistrationList, lst_nsrdjxx_fyxx = this.RegistrationExpenseList
            }.GetBwData());
           
            try
            {
                // Submit_Request returns an SxResult whose Flag marks success and whose Value
                // carries the service message.
                SxSoapClient ws = new SxSoapClient();
                //外埠纳税人经营地报验登记
                SxResult sr = ws.Submit_Request("SJJZ.DJ.BCWBNSRJYDBYDJBXX.SP", ls_Base64Data);
                reStr = sr.Value;
                if (sr.Flag)
                {
                        // The summary dialog gets five of the lists, not RegistrationExpenseList,
                        // plus ls_lx "Wbbydj". It is modal, so Receipt is set and the form closes
                        // only after it is dismissed.
                        new frmSX_Public_HZ
                        {
                            lst_sqbxx = this.ApplicationInfoList,
                            lst_hwxx = this.GoodsInfoList,
                            lst_lwxx = this.ServiceInfoList,
                            lst_sljg = this.AcceptanceResultList,
                            lst_nsrdjxx = this.TaxpayerRegistrationList,
                            ls_lx = "Wbbydj"
                        }.ShowDialog();
                    this.Receipt = true;
                    this.Close();
                }
                else
                {
                    // On a rejected submission the message is shown and the form still closes,
                    // leaving Receipt false.
                    MessageEx.ShowWarnMsg(sr.Value);
                    this.Close();
                }
            }
            catch
            {
                MessageEx.ShowWarnMsg(reStr);
            }
            
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Inserts one row above the bottom five rows, so footer cells written relative to RowCount
        /// move down with their content. With RowCount N, the new row goes in at N-6. The row
        /// pushed to N-5 is copied across all columns into the new row to carry its formatting, and
        /// then the text of row N-5 is cleared. For N = 16: insert at 10, copy row 11 into row 10,
        /// clear row 11.
        /// </summary>
        private void Add_line()
        {
            //获取当前工作表
            SheetView sheetView1 = fpSpread1.Sheets[0];
            sheetView1.AddRows(sheetView1.RowCount - 6, 1);
            sheetView1.CopyRange(sheetView1.RowCount - 6, 0, sheetView1.RowCount - 7, 0, 1, sheetView1.ColumnCount, false);

            for (int i = 0; i < sheetView1.ColumnCount; i++)
            {
                sheetView1.Cells[sheetView1.RowCount - 6, i].Text = "";
            }
            // Every row from 1 to the last is reset to a height of 30, including rows that were
            // already there.
            for (int i = 1; i <= (sheetView1.RowCount - 1); i++)
            {
                sheetView1.Cells[i, 0].Row.Height = 30f;
            }
        }
        /// <summary>
        /// Fills the loaded sheet. Rows near the top use fixed indices, and the footer rows are
        /// addressed from RowCount so they stay correct after Add_line inserts rows above them. The
        /// footer values are written before any goods rows are inserted, so they shift down
        /// together with their rows.
        /// </summary>
        private void Data_Loading()
        {
            //外埠纳税人经营地报验登记申请填报栏
            Sys_Comp obj_sys_comp = PublicInfo.Sys_Comp;
            fpSpread1.ActiveSheet.Cells[1, 1].Text = obj_sys_comp.NSRSBH;
            fpSpread1.ActiveSheet.Cells[2, 1].Text = obj_sys_comp.NSRMC;
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 5].Text = DateTime.Now.ToString("yyyy-MM-dd");//sqrq
            //外埠纳税人基本信息
            //所属行业
            fpSpread1.ActiveSheet.Cells[4, 3].Text = new BLL.TS_BB_DM_HYDMMX().GetModel(this.ApplicationInfoList[0].wcjyzhydm.ToString()).MC.ToString();
            fpSpread1.ActiveSheet.Cells[5, 1].Text = this.ApplicationInfoList[0].swdjd.ToString();
            fpSpread1.ActiveSheet.Cells[5, 5].Text = this.ApplicationInfoList[0].wcjyd.ToString();
            fpSpread1.ActiveSheet.Cells[6, 1].Text = this.ApplicationInfoList[0].htdfnsrsbh.ToString();
            fpSpread1.ActiveSheet.Cells[6, 5].Text = this.ApplicationInfoList[0].htdfnsrmc.ToString();
            fpSpread1.ActiveSheet.Cells[6, 5].Text = this.ApplicationInfoList[0].htdfnsrmc.ToString();
            fpSpread1.ActiveSheet.Cells[7, 1].Text = this.ApplicationInfoList[0].lsgx.ToString();

            //以下区域由主管税务机关填写
            fpSpread1.ActiveSheet.Cells[(fpSpread1.ActiveSheet.RowCount - 5), 1].Text = this.ApplicationInfoList[0].wcjyhtzje.ToString();
            fpSpread1.ActiveSheet.Cells[(fpSpread1.ActiveSheet.RowCount - 4), 1].Text = this.ApplicationInfoList[0].swdjdswjgyj.ToString();
            fpSpread1.ActiveSheet.Cells[(fpSpread1.ActiveSheet.RowCount - 3), 1].Text = this.ApplicationInfoList[0].zmyxqxq.ToString();
            fpSpread1.ActiveSheet.Cells[(fpSpread1.ActiveSheet.RowCount - 3), 3].Text = this.ApplicationInfoList[0].zmyxqxz.ToString();
            fpSpread1.ActiveSheet.Cells[(fpSpread1.ActiveSheet.RowCount - 1), 5].Text = this.ApplicationInfoList[0].wszzrq.ToString();

            //纳税人外出经营活动
            //纳税人基本信息
            fpSpread1.ActiveSheet.Cells[3, 1].Text = TaxpayerRegistrationList[0].fddbrxm.ToString();
            // Identity document type and registration type are stored as codes and turned into
            // text through TS_SX_CodeToText.
            fpSpread1.ActiveSheet.Cells[3, 3].Text = TS_SX_CodeToText.TS_DM_SFZJLX(TaxpayerRegistrationList[0].fddbrsfzjlxDm.ToString());
            fpSpread1.ActiveSheet.Cells[3, 5].Text = TaxpayerRegistrationList[0].fddbrsfzjhm.ToString();
            fpSpread1.ActiveSheet.Cells[4, 1].Text = TS_SX_CodeToText.TS_DM_DJZCLX(TaxpayerRegistrationList[0].djzclxdm.ToString());
            fpSpread1.ActiveSheet.Cells[(fpSpread1.ActiveSheet.RowCount - 3), 5].Text = this.ApplicationInfoList[0].wcjydswjg.ToString();
            fpSpread1.ActiveSheet.Cells[(fpSpread1.ActiveSheet.RowCount - 2), 1].Text = this.ApplicationInfoList[0].bsrxm.ToString();
            fpSpread1.ActiveSheet.Cells[(fpSpread1.ActiveSheet.RowCount - 2), 3].Text = this.ApplicationInfoList[0].ls_lxdh.ToString();
            // Replaces the current date written at the top of this method with the stored sqrq
            // value.
            fpSpread1.ActiveSheet.Cells[(fpSpread1.ActiveSheet.RowCount - 2), 5].Text = this.ApplicationInfoList[0].sqrq.ToString();
            fpSpread1.ActiveSheet.Cells[(fpSpread1.ActiveSheet.RowCount - 1), 1].Text = this.ApplicationInfoList[0].wcjydswjgyj.ToString();
            //外出经营活动
            string ls_jyfsdmjhmc = "";
            // Character position reached while scanning jyfsdmjh.
            int iCout = 0;
            // jyfsdmjh holds comma-separated two-character business-mode codes, which are turned
            // into a comma-separated list of names. When it is empty, jyfsdmjhmc keeps whatever
            // value it already had and that value is shown below.
            if (ApplicationInfoList[0].jyfsdmjh != "" || ApplicationInfoList[0].jyfsdmjh != string.Empty)
            {
                string ls_jyfsdmjh = ApplicationInfoList[0].jyfsdmjh;
                if (ls_jyfsdmjh.Length == 2)
                {
                    ls_jyfsdmjhmc = TS_SX_CodeToText.TS_DM_JYFS(ls_jyfsdmjh.Substring(0, 2));
                }
                else
                {
                    // Position 0 yields the first code, and each comma at position k yields the
                    // two characters at k+1. For "01,03" the result is TS_DM_JYFS("01") + "," +
                    // TS_DM_JYFS("03").
                    foreach (var c in ls_jyfsdmjh)
                    {
                        if (iCout == 0)
                        {
                            ls_jyfsdmjhmc = TS_SX_CodeToText.TS_DM_JYFS(ls_jyfsdmjh.Substring(0, 2));
                        }
                        else
                        {
                            if (c.ToString() == ",")
                            {
                                ls_jyfsdmjhmc += "," + TS_SX_CodeToText.TS_DM_JYFS(ls_jyfsdmjh.Substring(iCout + 1, 2));
                            }
                        }
                        iCout += 1;
                    }
                }
                ApplicationInfoList[0].jyfsdmjhmc = ls_jyfsdmjhmc;//经营方式
            }
            fpSpread1.ActiveSheet.Cells[4, 5].Text = ApplicationInfoList[0].jyfsdmjhmc.ToString();
            
           
            //外出经营货物、劳务（服务）
            if (GoodsInfoList.Count > 0)
            {
                // The first goods item uses a row already in the template; each later item first
                // inserts a row through Add_line. Item i goes to row i+11 and fills columns 0, 1,
                // 2, 4 and 6. Columns 3 and 5 are skipped because, in the layout built here, the
                // cells at columns 2 and 4 each span two columns.
                for (int i = 0; i <= (GoodsInfoList.Count - 1); i++)
                {
                    if (i > 0)
                    {
                        Add_line();
                    }
                    fpSpread1.ActiveSheet.Cells[(i + 11), 0].Text = GoodsInfoList[i].wcjyhwmc.ToString();
                    fpSpread1.ActiveSheet.Cells[(i + 11), 1].Text = GoodsInfoList[i].wcjyhwxsdd.ToString();
                    fpSpread1.ActiveSheet.Cells[(i + 11), 2].Text = GoodsInfoList[i].wcjyhwyxqxq.ToString();
                    fpSpread1.ActiveSheet.Cells[(i + 11), 4].Text = GoodsInfoList[i].wcjyhwyxqxz.ToString();
                    fpSpread1.ActiveSheet.Cells[(i + 11), 6].Text = GoodsInfoList[i].wcjyhwzz.ToString();
                }
            }
        }
        /// <summary>
        /// Copies cells back into ApplicationInfoList[0]. It reads the same footer positions that
        /// Data_Loading writes, plus two fixed cells for the local tax bureau and office.
        /// </summary>
        private void Data_Transfer()
        {
            ApplicationInfoList[0].dszgswj = fpSpread1.ActiveSheet.Cells[8, 1].Text;
            ApplicationInfoList[0].dszgsws = fpSpread1.ActiveSheet.Cells[7, 5].Text;
            ApplicationInfoList[0].wcjydswjg = fpSpread1.ActiveSheet.Cells[(fpSpread1.ActiveSheet.RowCount - 3), 5].Text;
            ApplicationInfoList[0].bsrxm = fpSpread1.ActiveSheet.Cells[(fpSpread1.ActiveSheet.RowCount - 2), 1].Text;
            ApplicationInfoList[0].ls_lxdh = fpSpread1.ActiveSheet.Cells[(fpSpread1.ActiveSheet.RowCount - 2), 3].Text;
            ApplicationInfoList[0].sqrq = fpSpread1.ActiveSheet.Cells[(fpSpread1.ActiveSheet.RowCount - 2), 5].Text;
            ApplicationInfoList[0].wcjydswjgyj = fpSpread1.ActiveSheet.Cells[(fpSpread1.ActiveSheet.RowCount - 1), 1].Text;
        
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A thin line when visible, otherwise no line.
        /// </summary>
        private static FarPoint.Win.ComplexBorderSide CreateBorderSide(bool visible)
        {
            return new FarPoint.Win.ComplexBorderSide(visible ? FarPoint.Win.ComplexBorderSideStyle.ThinLine : FarPoint.Win.ComplexBorderSideStyle.None);
        }

        /// <summary>
        /// Each cell draws its right and bottom lines, but a left line only in column 0 and a top
        /// line only in row 1, so neighbouring cells share a single line. The four sides are passed
        /// as left, top, right, bottom. Row 1, column 0 gets all four lines, which is also what the
        /// general case gives it.
        /// </summary>
        private static FarPoint.Win.IBorder CreateCellBorder(int row, int column)
        {
            if (row == 1 && column == 0)
            {
                return new FarPoint.Win.ComplexBorder(CreateBorderSide(true));
            }
            return new FarPoint.Win.ComplexBorder(CreateBorderSide(column == 0), CreateBorderSide(row == 1), CreateBorderSide(true), CreateBorderSide(true));
        }

        /// <summary>
        /// Amount cells accept -9999999999.99 to 9999999999.99 and show thousands separators. Each
        /// call builds a new cell type, so cells do not share one instance.
        /// </summary>
        private static NumberCellType CreateAmountCellType()
        {
            NumberCellType cellType = new NumberCellType();
            cellType.MaximumValue = 9999999999.99D;
            cellType.MinimumValue = -9999999999.99D;
            cellType.ShowSeparator = true;
            return cellType;
        }

        /// <summary>
        /// Formats one cell of the designer sheet fpSpread1_Sheet1. A back color both colours and
        /// locks the cell, and row 0, the title, gets no border. A span of 1 or less leaves
        /// ColumnSpan as it is. A null value leaves Value as it is, so data cells stay empty until
        /// filled.
        /// </summary>
        private void SetCell(int row, int column, Color? backColor, int columnSpan, CellHorizontalAlignment alignment, ICellType cellType, string value)
        {
            Cell cell = this.fpSpread1_Sheet1.Cells.Get(row, column);
            if (backColor.HasValue)
            {
                cell.BackColor = backColor.Value;
            }
            if (row > 0)
            {
                cell.Border = CreateCellBorder(row, column);
            }
            cell.CellType = cellType;
            if (columnSpan > 1)
            {
                cell.ColumnSpan = columnSpan;
            }
            cell.HorizontalAlignment = alignment;
            if (backColor.HasValue)
            {
                cell.Locked = true;
            }
            if (value != null)
            {
                cell.Value = value;
            }
            cell.VerticalAlignment = CellVerticalAlignment.Center;
        }

        /// <summary>
        /// Centered, locked label cell with the given caption.
        /// </summary>
        private void SetLabelCell(int row, int column, int columnSpan, string value)
        {
            SetCell(row, column, LabelBackColor, columnSpan, CellHorizontalAlignment.Center, new TextCellType(), value);
        }

        /// <summary>
        /// Locked grey data cell whose value is left unset for Data_Loading.
        /// </summary>
        private void SetDataCell(int row, int column, int columnSpan, CellHorizontalAlignment alignment)
        {
            SetCell(row, column, DataBackColor, columnSpan, alignment, new TextCellType(), null);
        }

        /// <summary>
        /// Uncoloured, unlocked text cell, used mostly for cells covered by a neighbour's span.
        /// </summary>
        private void SetPlainCell(int row, int column, int columnSpan, CellHorizontalAlignment alignment, string value)
        {
            SetCell(row, column, null, columnSpan, alignment, new TextCellType(), value);
        }

        /// <summary>
        /// Builds the default 16-row by 7-column form. Row 0 holds the title, rows 1 to 7 the
        /// taxpayer fields, row 8 the activity header and row 9 the column labels. Row 10 is one
        /// data row with an amount cell in column 6, row 11 the total amount, and rows 12 to 15 the
        /// authority and applicant fields. Cells covered by a span are still formatted, so each one
        /// gets a border and alignment.
        /// </summary>
        private void InitializeSheetCells()
        {
            //标题
            SetPlainCell(0, 0, 7, CellHorizontalAlignment.Center, "外埠纳税人经营地报验登记");
            // The title font is set separately because SetCell does not touch fonts.
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Font = new Font("宋体", 20F);
            for (int column = 1; column <= 6; column++)
            {
                SetPlainCell(0, column, 1, CellHorizontalAlignment.Center, null);
            }

            SetLabelCell(1, 0, 1, "纳税人识别号");
            SetDataCell(1, 1, 6, CellHorizontalAlignment.Left);
            for (int column = 2; column <= 6; column++)
            {
                SetPlainCell(1, column, 1, CellHorizontalAlignment.Center, null);
            }

            SetLabelCell(2, 0, 1, "纳税人名称");
            SetDataCell(2, 1, 6, CellHorizontalAlignment.Left);
            for (int column = 2; column <= 6; column++)
            {
                SetPlainCell(2, column, 1, CellHorizontalAlignment.Center, null);
            }

            SetLabelCell(3, 0, 1, "法定代表人（负责人）姓名");
            SetDataCell(3, 1, 1, CellHorizontalAlignment.Left);
            SetLabelCell(3, 2, 1, "身份证件种类");
            SetDataCell(3, 3, 1, CellHorizontalAlignment.Left);
            SetLabelCell(3, 4, 1, "身份证件号码");
            SetDataCell(3, 5, 2, CellHorizontalAlignment.Left);
            SetPlainCell(3, 6, 1, CellHorizontalAlignment.Center, null);

            SetLabelCell(4, 0, 1, "登记注册类型");
            SetDataCell(4, 1, 1, CellHorizontalAlignment.Left);
            SetLabelCell(4, 2, 1, "外出经营主营行业");
            SetDataCell(4, 3, 1, CellHorizontalAlignment.Left);
            SetLabelCell(4, 4, 1, "经营方式");
            SetDataCell(4, 5, 2, CellHorizontalAlignment.Left);
            SetPlainCell(4, 6, 1, CellHorizontalAlignment.Center, null);

            SetLabelCell(5, 0, 1, "税务登记地");
            SetDataCell(5, 1, 2, CellHorizontalAlignment.Left);
            SetPlainCell(5, 2, 1, CellHorizontalAlignment.Center, null);
            SetLabelCell(5, 3, 2, "外出经营地");
            SetLabelCell(5, 4, 1, null);
            SetDataCell(5, 5, 2, CellHorizontalAlignment.Left);
            SetPlainCell(5, 6, 1, CellHorizontalAlignment.Center, null);

            SetLabelCell(6, 0, 1, "合同对方纳税人识别号");
            SetDataCell(6, 1, 2, CellHorizontalAlignment.Left);
            SetPlainCell(6, 2, 1, CellHorizontalAlignment.Center, null);
            SetLabelCell(6, 3, 2, "合同对方纳税人名称");
            SetLabelCell(6, 4, 1, null);
            SetDataCell(6, 5, 2, CellHorizontalAlignment.Left);
            SetPlainCell(6, 6, 1, CellHorizontalAlignment.Center, null);

            SetLabelCell(7, 0, 1, "地税主管税务局");
            SetDataCell(7, 1, 2, CellHorizontalAlignment.Left);
            SetPlainCell(7, 2, 1, CellHorizontalAlignment.Left, null);
            SetLabelCell(7, 3, 2, "地税主管税务所（科，分局）");
            SetLabelCell(7, 4, 1, "地税主管税务所（）");
            SetDataCell(7, 5, 2, CellHorizontalAlignment.Left);
            SetPlainCell(7, 6, 1, CellHorizontalAlignment.Center, null);

            SetLabelCell(8, 0, 7, "外出经营活动情况");
            for (int column = 1; column <= 5; column++)
            {
                SetPlainCell(8, column, 1, CellHorizontalAlignment.Center, "外出经营活动情况");
            }
            SetPlainCell(8, 6, 1, CellHorizontalAlignment.Center, null);

            SetLabelCell(9, 0, 1, "外出经营劳务货物（服务）名称");
            SetLabelCell(9, 1, 1, "外出经营劳务地点");
            SetLabelCell(9, 2, 2, "合同有效期起");
            SetLabelCell(9, 3, 1, null);
            SetLabelCell(9, 4, 2, "合同有效期止");
            SetLabelCell(9, 5, 1, "合同有效期止");
            SetLabelCell(9, 6, 1, "合同金额");

            SetDataCell(10, 0, 1, CellHorizontalAlignment.Left);
            SetDataCell(10, 1, 1, CellHorizontalAlignment.Left);
            SetDataCell(10, 2, 2, CellHorizontalAlignment.Left);
            SetDataCell(10, 3, 1, CellHorizontalAlignment.Left);
            SetDataCell(10, 4, 2, CellHorizontalAlignment.Left);
            SetDataCell(10, 5, 1, CellHorizontalAlignment.Left);
            // The contract amount uses the numeric amount type, right-aligned, instead of text.
            SetCell(10, 6, DataBackColor, 1, CellHorizontalAlignment.Right, CreateAmountCellType(), null);

            SetLabelCell(11, 0, 1, "合同总金额");
            // The total amount spans six columns and uses the same numeric range as the per-row
            // amount.
            SetCell(11, 1, DataBackColor, 6, CellHorizontalAlignment.Right, CreateAmountCellType(), null);
            SetDataCell(11, 2, 1, CellHorizontalAlignment.Center);
            SetDataCell(11, 3, 1, CellHorizontalAlignment.Center);
            for (int column = 4; column <= 6; column++)
            {
                SetPlainCell(11, column, 1, CellHorizontalAlignment.Center, null);
            }

            SetLabelCell(12, 0, 1, "税务登记地税务机关意见");
            SetDataCell(12, 1, 6, CellHorizontalAlignment.Center);
            SetDataCell(12, 2, 1, CellHorizontalAlignment.Center);
            SetDataCell(12, 3, 1, CellHorizontalAlignment.Center);
            for (int column = 4; column <= 6; column++)
            {
                SetPlainCell(12, column, 1, CellHorizontalAlignment.Center, null);
            }

            SetLabelCell(13, 0, 1, "有效期起");
            SetDataCell(13, 1, 1, CellHorizontalAlignment.Center);
            SetLabelCell(13, 2, 1, "有效期止");
            SetDataCell(13, 3, 1, CellHorizontalAlignment.Center);
            SetLabelCell(13, 4, 1, "外出经营地税务机关");
            SetDataCell(13, 5, 2, CellHorizontalAlignment.Left);
            SetPlainCell(13, 6, 1, CellHorizontalAlignment.Left, null);

            SetLabelCell(14, 0, 1, "办税人姓名");
            SetDataCell(14, 1, 1, CellHorizontalAlignment.Left);
            SetLabelCell(14, 2, 1, "联系电话");
            SetDataCell(14, 3, 1, CellHorizontalAlignment.Left);
            SetLabelCell(14, 4, 1, "申请日期");
            SetDataCell(14, 5, 2, CellHorizontalAlignment.Left);
            SetPlainCell(14, 6, 1, CellHorizontalAlignment.Left, null);

            SetLabelCell(15, 0, 1, "外出经营地税务机关意见");
            SetDataCell(15, 1, 2, CellHorizontalAlignment.Left);
            SetPlainCell(15, 2, 1, CellHorizontalAlignment.Center, null);
            SetLabelCell(15, 3, 2, "《外出经营活动税收管理证明》签发日期");
            SetLabelCell(15, 4, 1, "《外出经营活动》");
            SetDataCell(15, 5, 2, CellHorizontalAlignment.Center);
            SetPlainCell(15, 6, 1, CellHorizontalAlignment.Center, null);
        }

        /// <summary>
        /// Creates the controls and sizes the sheet to 7 columns and 16 rows before
        /// InitializeSheetCells addresses them. ReferenceStyle is R1C1 while the cells are set up
        /// and is switched to A1 afterwards. Row 0 is 46 high and rows 1 to 15 are 30. Load and
        /// Shown are wired at the end, so all data loading happens when the form is first shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.fpSpread1 = new FpSpread();
            this.fpSpread1_Sheet1 = new SheetView();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.button1 = new Button();
            this.button3 = new Button();
            ((ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, 外埠纳税人经营地报验登记";
            this.fpSpread1.Location = new Point(6, 13);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new SheetView[] { this.fpSpread1_Sheet1 });
            this.fpSpread1.Size = new Size(1066, 374);
            this.fpSpread1.TabIndex = 4;
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnCount = 7;
            this.fpSpread1_Sheet1.RowCount = 16;
            InitializeSheetCells();
            this.fpSpread1_Sheet1.Columns.Get(0).Width = 183F;
            this.fpSpread1_Sheet1.Columns.Get(1).Width = 140F;
            this.fpSpread1_Sheet1.Columns.Get(2).Width = 152F;
            this.fpSpread1_Sheet1.Columns.Get(3).Width = 129F;
            this.fpSpread1_Sheet1.Columns.Get(4).Width = 136F;
            this.fpSpread1_Sheet1.Columns.Get(5).Width = 124F;
            this.fpSpread1_Sheet1.Columns.Get(6).Width = 150F;
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.Rows.Get(0).Height = 46F;
            for (int row = 1; row <= 15; row++)
            {
                this.fpSpread1_Sheet1.Rows.Get(row).Height = 30F;
            }
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.fpSpread1);
            this.groupBox1.Location = new Point(4, -1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(1072, 400);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.button3);
            this.groupBox2.Location = new Point(5, 392);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(1064, 86);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            // 
            // button1
            // 
            this.button1.BackColor = SystemColors.Control;
            this.button1.Location = new Point(424, 39);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 29);
            this.button1.TabIndex = 5;
            this.button1.Text = "提交";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button3
            // 
            this.button3.BackColor = SystemColors.Control;
            this.button3.Location = new Point(631, 39);
            this.button3.Name = "button3";
            this.button3.Size = new Size(75, 29);
            this.button3.TabIndex = 7;
            this.button3.Text = "返回";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // OutboundBusinessDetailForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1074, 484);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "OutboundBusinessDetailForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "外埠纳税人经营地报验登记_确认表";
            this.Load += new EventHandler(this.OutboundBusinessDetailForm_Load);
            this.Shown += new EventHandler(this.OutboundBusinessDetailForm_Shown);
            ((ISupportInitialize)(this.fpSpread1)).EndInit();
            ((ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
