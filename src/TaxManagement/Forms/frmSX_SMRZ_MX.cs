/*
 * Shows a read-only confirmation sheet that pairs a person's real-name details with the current
 * taxpayer's registration data, then submits those details to a remote service.
 * InitializeComponent builds a 6-column, 10-row sheet in code. When the form is first shown, the
 * spread is loaded from an XML description file and its value cells are filled from model_mx and
 * PublicInfo.Sys_Comp. The cell coordinates used there match the label positions laid out in
 * InitializeSheetCells. Submitting packs and compresses model_mx and makes a first request,
 * reading returnState from its reply; only the code "00000000" leads to a second request that
 * carries the compressed data and then opens a follow-up form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.TaxManagement.BLL;
using System.Xml;
using System.IO;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public class frmSX_SMRZ_MX : Form
    {
        /// <summary>
        /// Light grey background used for the title, the section headers and most label and value
        /// cells.
        /// </summary>
        private static readonly Color LabelBackColor = Color.FromArgb(238, 238, 238);
        /// <summary>
        /// Pale blue background, used by a few label cells in rows 2, 4 and 6.
        /// </summary>
        private static readonly Color InputBackColor = Color.FromArgb(220, 236, 253);

        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button bt_submit;
        private System.Windows.Forms.Button bt_return;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Callers set this before showing the form. The Shown handler and the submit handler both
        /// read it, and it is passed on to the follow-up form. It starts as an empty instance, so
        /// it is not null unless a caller assigns null.
        /// </summary>
        public TaxManagement.Model.SMRZ_CJXX model_mx = new TaxManagement.Model.SMRZ_CJXX();

        public frmSX_SMRZ_MX()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once, on the form's first display. It loads the spread from SMRZ_XXCJ_MX.xml under
        /// the application's TaxManagement\BBBY\SMRZ folder, then writes values into column 1, 3 or
        /// 5 of each data row, next to the labels in columns 0, 2 and 4.
        /// </summary>
        private void frmSX_SMRZ_MX_Shown(object sender, EventArgs e)
        {
            //描述文件路径
            string sMsgFilePath = Path.Combine(@Application.StartupPath + "\\TaxManagement\\BBBY\\SMRZ", "SMRZ_XXCJ_MX.xml");
            //加载描述文件
            this.fpSpread1.Open(sMsgFilePath);

            // Rows 2 and 3 hold the person's data from model_mx. Each value sits in the cell to
            // the right of its label.
            fpSpread1.ActiveSheet.Cells[2, 1].Text = model_mx.XM;
            //身份类型
            fpSpread1.ActiveSheet.Cells[2, 3].Text = model_mx.SFLXMC;

            // The certificate type is stored as a code and is shown as text through
            // TS_SX_CodeToText. The taxpayer status in row 5 and the registration type in row 7
            // are shown the same way.
            fpSpread1.ActiveSheet.Cells[3, 1].Text = TS_SX_CodeToText.TS_DM_SFZJLX(model_mx.ZJLX);
            fpSpread1.ActiveSheet.Cells[3, 3].Text = model_mx.ZJHM;
            fpSpread1.ActiveSheet.Cells[3, 5].Text = model_mx.LXDH;

            // Rows 5 and 7 to 9 come from the shared company record PublicInfo.Sys_Comp, not from
            // model_mx, so they show the current taxpayer whoever the person is.
            fpSpread1.ActiveSheet.Cells[5, 1].Text = PublicInfo.Sys_Comp.NSRSBH;
            fpSpread1.ActiveSheet.Cells[5, 3].Text = PublicInfo.Sys_Comp.NSRMC;
            fpSpread1.ActiveSheet.Cells[5, 5].Text = TS_SX_CodeToText.TS_DM_NSRZT(PublicInfo.Sys_Comp.G3_nsrztDm);

            // The industry name is looked up by the company's industry code, and the MC field of
            // the returned record is shown.
            fpSpread1.ActiveSheet.Cells[7, 1].Text = new BLL.TS_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM).MC.ToString();
            fpSpread1.ActiveSheet.Cells[7, 3].Text = TS_SX_CodeToText.TS_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm);
            // The registration date is shown as the stored string, without any date formatting.
            fpSpread1.ActiveSheet.Cells[7, 5].Text = PublicInfo.Sys_Comp.G3_djrq;

            fpSpread1.ActiveSheet.Cells[8, 1].Text = PublicInfo.Sys_Comp.G3_Zcdz;
            fpSpread1.ActiveSheet.Cells[9, 1].Text = PublicInfo.Sys_Comp.G3_scjydz;
        }

        /// <summary>
        /// Makes two requests in order. The first, to C00.TY.ZLBS.Upload, carries an empty payload,
        /// and its reply must contain the return code "00000000". Only then does the second
        /// request, to SJJZ.RZ.SMCJ.Commom, send the compressed data. Each failure shows a warning
        /// and closes this form.
        /// </summary>
        private void bt_submit_Click(object sender, EventArgs e)
        {
            // These stay empty if the reply has no returnState element with exactly one returnCode
            // child. In that case the "00000000" test fails and the warning shows an empty
            // message.
            string returnState = "";
            string returnMessage = "";

            FarPoint.Win.Spread.SheetView sheet1 = this.fpSpread1.ActiveSheet;

            //模型放入ZIP数据
            PackData_SMRZ pk = new PackData_SMRZ();
            // The packet is built from model_mx alone. The sheet's cells are not read in this
            // handler, so the submitted data is whatever the caller put in the model.
            pk.SmrzInfo = this.model_mx;
            //压缩
            string sfile = SB_CompressStr.Compress(pk.GetBwData());

            SxParm.GetTranSeq("0099");
            // When Flag is false, Value is shown as the warning text in the else branch below.
            SxResult result1 = new SxSoapClient().Submit_Request("C00.TY.ZLBS.Upload", "");
            if (result1.Flag == true)
            {
                XmlDocument xml = new XmlDocument();
                XmlDocument xmlDoc = new XmlDocument();
                // Clearing the resolver stops XmlDocument from fetching external DTDs or entities
                // while it parses the service's reply.
                xmlDoc.XmlResolver = null;

                xmlDoc.LoadXml(result1.Value);

                XmlElement xmlElem = xmlDoc.DocumentElement;

                XmlNodeList resultNodes = xmlElem.GetElementsByTagName("tiripPackage/returnState");
                // GetElementsByTagName searches descendants at any depth. Each returnState element
                // that has exactly one returnCode overwrites the values read before it. For
                // example, with two such elements, the code and message come from the second one.
                XmlNodeList resultStateNodes = xmlElem.GetElementsByTagName("returnState");
                foreach (XmlNode node in resultStateNodes)
                {
                    XmlNodeList codeList = ((XmlElement)node).GetElementsByTagName("returnCode");
                    XmlNodeList messageList = ((XmlElement)node).GetElementsByTagName("returnMessage");
                    if (codeList.Count == 1)
                    {
                        returnState = codeList[0].InnerText;
                        returnMessage = messageList[0].InnerText;
                    }
                }

                // An exact string match is needed. Any other code, including an empty one, goes to
                // the warning branch with the reply's message.
                if (returnState == "00000000")
                {
                    // The second request carries the compressed packet built before the first
                    // request.
                    SxResult result2 = new SxSoapClient().Submit_Request("SJJZ.RZ.SMCJ.Commom", sfile);
                    xml = new XmlDocument();
                    if (result2.Flag == true)
                    {
                        // Ends any cell edit that is in progress before the form closes.
                        this.fpSpread1.StopCellEditing();
                        frmSX_Public_HZ frm = new frmSX_Public_HZ();
                        frm.RealNameInfo = model_mx;
                        frm.ls_lx = "SMRZ";

                        // Close is called before ShowDialog, so this form is closing when the
                        // follow-up dialog opens. The click handler does not return until that
                        // dialog is dismissed.
                        this.Close();
                        frm.ShowDialog();
                    }
                    else
                    {
                        // On this path and the two below, a failure shows the warning and then
                        // closes the form. To retry, the form has to be opened again.
                        MessageEx.ShowWarnMsg(result2.Value);
                        this.Close();
                    }
                }
                else
                {
                    MessageEx.ShowWarnMsg(returnMessage);
                    this.Close();
                }
            }
            else
            {
                MessageEx.ShowWarnMsg(result1.Value);
                this.Close();
            }
        }

        /// <summary>
        /// Closes the form without sending anything.
        /// </summary>
        private void bt_return_Click(object sender, EventArgs e)
        {
            this.Close();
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
        /// Returns a new instance on each call, so no two cells share one cell-type object.
        /// </summary>
        private static TextCellType WrapTextCellType()
        {
            TextCellType cellType = new TextCellType();
            cellType.WordWrap = true;
            return cellType;
        }

        private static GeneralCellType WrapGeneralCellType()
        {
            GeneralCellType cellType = new GeneralCellType();
            cellType.WordWrap = true;
            return cellType;
        }

        /// <summary>
        /// A visible side is a thin line in the default colour. A hidden side has no line.
        /// </summary>
        private static ComplexBorderSide ThinSide(bool visible)
        {
            return new ComplexBorderSide(visible ? ComplexBorderSideStyle.ThinLine : ComplexBorderSideStyle.None);
        }

        /// <summary>
        /// The arguments run left, top, right, bottom. For example, ThinBorder(false, false, true,
        /// true) draws only the right and bottom edges, which lets neighbouring cells share one
        /// line. Cells in the first column also pass true for the left side to close the outer
        /// edge.
        /// </summary>
        private static ComplexBorder ThinBorder(bool left, bool top, bool right, bool bottom)
        {
            return new ComplexBorder(ThinSide(left), ThinSide(top), ThinSide(right), ThinSide(bottom));
        }

        /// <summary>
        /// A visible side is a black medium line. A hidden side uses style None, with black as its
        /// colour.
        /// </summary>
        private static ComplexBorderSide MediumSide(bool visible)
        {
            if (visible)
            {
                return new ComplexBorderSide(ComplexBorderSideStyle.MediumLine, Color.Black);
            }
            return new ComplexBorderSide(ComplexBorderSideStyle.None, Color.FromArgb(0, 0, 0));
        }

        private static ComplexBorder MediumBorder(bool left, bool top, bool right, bool bottom)
        {
            return new ComplexBorder(MediumSide(left), MediumSide(top), MediumSide(right), MediumSide(bottom));
        }

        /// <summary>
        /// Uses one side with no line, which applies to all four edges.
        /// </summary>
        private static ComplexBorder NoBorder()
        {
            return new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None, Color.FromArgb(0, 0, 0)));
        }

        /// <summary>
        /// Clones the zh-CN number format, so changing its decimal digits or currency symbol does
        /// not touch the shared culture object. Passing false ignores any user overrides in the
        /// system's regional settings.
        /// </summary>
        private static GeneralCellType FormattedCellType(string formatString)
        {
            GeneralCellType cellType = new GeneralCellType();
            cellType.FormatString = formatString;
            cellType.NumberFormat = (NumberFormatInfo)new CultureInfo("zh-CN", false).NumberFormat.Clone();
            cellType.NumberFormat.CurrencySymbol = "￥";
            return cellType;
        }

        /// <summary>
        /// A null border or null alignment leaves that property at its default. Every style built
        /// here is locked and bottom-aligned, uses the same object as both cell type and renderer,
        /// and uses the SimSun font with character set 134.
        /// </summary>
        private static NamedStyle CreateStyle(string name, GeneralCellType cellType, IBorder border, float fontSize, FontStyle fontStyle, CellHorizontalAlignment? horizontalAlignment)
        {
            NamedStyle style = new NamedStyle(name);
            if (border != null)
            {
                style.Border = border;
            }
            style.CellType = cellType;
            style.Font = new Font("宋体", fontSize, fontStyle, GraphicsUnit.Point, (byte)134);
            if (horizontalAlignment.HasValue)
            {
                style.HorizontalAlignment = horizontalAlignment.Value;
            }
            style.Locked = true;
            style.NoteIndicatorColor = Color.Red;
            style.Renderer = cellType;
            style.VerticalAlignment = CellVerticalAlignment.Bottom;
            return style;
        }

        /// <summary>
        /// Builds the named styles registered on the spread. The format strings have three
        /// sections: positive, negative and zero. For example, the currency format shows 1234.5 as
        /// "￥ 1,234.50", -3 as "￥ -3.00" and 0 as "￥ -". The percent format shows 0.25 as "25%".
        /// </summary>
        private static NamedStyle[] CreateNamedStyles()
        {
            CellHorizontalAlignment center = CellHorizontalAlignment.Center;
            CellHorizontalAlignment left = CellHorizontalAlignment.Left;

            GeneralCellType percentType = FormattedCellType("0%");
            percentType.NumberFormat.PercentDecimalDigits = 0;
            GeneralCellType currencyType = FormattedCellType("\"￥\" #,##0.00;\"￥\" \\-#,##0.00;\"￥\" \"-\"");
            GeneralCellType currencyIntegerType = FormattedCellType("\"￥\" #,##0;\"￥\" \\-#,##0;\"￥\" \"-\"");
            currencyIntegerType.NumberFormat.CurrencyDecimalDigits = 0;
            GeneralCellType numberType = FormattedCellType(" #,##0.00; \\-#,##0.00; \"-\"");
            GeneralCellType numberIntegerType = FormattedCellType(" #,##0; \\-#,##0; \"-\"");
            numberIntegerType.NumberFormat.NumberDecimalDigits = 0;

            // These styles are referenced by name. In this class, only "x-1-15-Sheet1" is referred
            // to by name, as the sheet's default style.
            return new NamedStyle[]
            {
                CreateStyle("x-1-15", new GeneralCellType(), null, 12f, FontStyle.Regular, null),
                CreateStyle("x-1-16", percentType, NoBorder(), 12f, FontStyle.Regular, null),
                CreateStyle("x-1-17", currencyType, NoBorder(), 12f, FontStyle.Regular, null),
                CreateStyle("x-1-18", currencyIntegerType, NoBorder(), 12f, FontStyle.Regular, null),
                CreateStyle("x-1-19", numberType, NoBorder(), 12f, FontStyle.Regular, null),
                CreateStyle("x-1-20", numberIntegerType, NoBorder(), 12f, FontStyle.Regular, null),
                CreateStyle("x-1-21", WrapGeneralCellType(), MediumBorder(false, false, true, true), 9f, FontStyle.Regular, center),
                CreateStyle("x-1-22", WrapGeneralCellType(), MediumBorder(true, false, true, true), 9f, FontStyle.Regular, center),
                CreateStyle("x-1-23", WrapGeneralCellType(), MediumBorder(true, true, false, true), 9f, FontStyle.Regular, center),
                CreateStyle("x-1-24", WrapGeneralCellType(), MediumBorder(false, true, false, true), 9f, FontStyle.Regular, center),
                CreateStyle("x-1-25", WrapGeneralCellType(), MediumBorder(false, true, true, true), 9f, FontStyle.Regular, center),
                CreateStyle("x-1-26", WrapGeneralCellType(), MediumBorder(true, true, false, true), 9f, FontStyle.Regular, left),
                CreateStyle("x-1-27", WrapGeneralCellType(), MediumBorder(false, true, false, true), 9f, FontStyle.Regular, left),
                CreateStyle("x-1-28", WrapGeneralCellType(), MediumBorder(false, true, true, true), 9f, FontStyle.Regular, left),
                CreateStyle("x-1-29", WrapGeneralCellType(), MediumBorder(true, true, false, true), 9f, FontStyle.Bold, center),
                CreateStyle("x-1-30", WrapGeneralCellType(), MediumBorder(false, true, false, true), 9f, FontStyle.Bold, center),
                CreateStyle("x-1-31", WrapGeneralCellType(), MediumBorder(false, true, true, true), 9f, FontStyle.Bold, center),
                CreateStyle("x-1-32", WrapGeneralCellType(), MediumBorder(true, false, false, true), 9f, FontStyle.Regular, center),
                CreateStyle("x-1-33", WrapGeneralCellType(), MediumBorder(false, false, true, true), 9f, FontStyle.Regular, center),
                CreateStyle("x-1-34", WrapGeneralCellType(), MediumBorder(true, true, false, false), 9f, FontStyle.Regular, center),
                CreateStyle("x-1-35", WrapGeneralCellType(), MediumBorder(false, true, true, false), 9f, FontStyle.Regular, center),
                CreateStyle("x-1-36", WrapGeneralCellType(), MediumBorder(true, false, false, false), 9f, FontStyle.Regular, center),
                CreateStyle("x-1-37", WrapGeneralCellType(), MediumBorder(false, true, false, false), 9f, FontStyle.Regular, center),
                CreateStyle("x-1-38", WrapGeneralCellType(), MediumBorder(true, true, true, false), 9f, FontStyle.Regular, center),
                CreateStyle("x-1-39", WrapGeneralCellType(), MediumBorder(true, false, true, true), 9f, FontStyle.Regular, center),
                CreateStyle("x-1-40", WrapGeneralCellType(), MediumBorder(false, false, false, true), 9f, FontStyle.Bold, left),
                CreateStyle("x-1-41", WrapGeneralCellType(), NoBorder(), 9f, FontStyle.Regular, center),
                CreateStyle("x-1-15-Sheet1", new GeneralCellType(), null, 12f, FontStyle.Regular, null),
                CreateStyle("x-1-15-Sheet2", new GeneralCellType(), null, 12f, FontStyle.Regular, null),
                CreateStyle("x-1-15-Sheet3", new GeneralCellType(), null, 12f, FontStyle.Regular, null)
            };
        }

        /// <summary>
        /// Applies the common look of a label or value cell: 10-point SimSun text, centred, locked,
        /// with thin right and bottom borders and a left border only when asked for. A null value
        /// leaves the cell's content unchanged, so value cells stay blank until the Shown handler
        /// fills them. The cell is returned so callers can set more properties on it.
        /// </summary>
        private Cell LabelCell(int row, int column, Color backColor, bool leftBorder, string value)
        {
            Cell cell = fpSpread1_Sheet1.Cells.Get(row, column);
            cell.BackColor = backColor;
            cell.Border = ThinBorder(leftBorder, false, true, true);
            cell.Font = new Font("宋体", 10f);
            cell.HorizontalAlignment = CellHorizontalAlignment.Center;
            cell.Locked = true;
            if (value != null)
            {
                cell.Value = value;
            }
            cell.VerticalAlignment = CellVerticalAlignment.Center;
            return cell;
        }

        /// <summary>
        /// Sets only the border, bold font and alignment. Callers decide background, lock state,
        /// cell type and value.
        /// </summary>
        private Cell BoldCell(int row, int column)
        {
            Cell cell = fpSpread1_Sheet1.Cells.Get(row, column);
            cell.Border = ThinBorder(false, false, true, true);
            cell.Font = new Font("宋体", 10f, FontStyle.Bold);
            cell.HorizontalAlignment = CellHorizontalAlignment.Center;
            cell.VerticalAlignment = CellVerticalAlignment.Center;
            return cell;
        }

        /// <summary>
        /// Lays out one address row. Column 0 holds the title, and column 1 spans five columns to
        /// take a long address, left-aligned. Columns 2 to 5 lie under that span but still get
        /// their own colours and borders.
        /// </summary>
        private void AddressRow(int row, string title)
        {
            LabelCell(row, 0, LabelBackColor, true, title);
            Cell cell = LabelCell(row, 1, LabelBackColor, false, null);
            cell.ColumnSpan = 5;
            cell.HorizontalAlignment = CellHorizontalAlignment.Left;
            LabelCell(row, 2, InputBackColor, false, null);
            LabelCell(row, 3, LabelBackColor, false, null);
            LabelCell(row, 4, InputBackColor, false, null);
            cell = fpSpread1_Sheet1.Cells.Get(row, 5);
            cell.BackColor = LabelBackColor;
            cell.Border = ThinBorder(false, false, true, true);
            cell.Font = new Font("宋体", 10f);
            cell.Locked = true;
        }

        /// <summary>
        /// Lays out rows 0 to 9 of the sheet built in code. Row 0 is the title, rows 1 and 4 are
        /// section headers spanning all six columns, and the other rows alternate label and value
        /// cells. It must run after the sheet's row and column counts are set.
        /// </summary>
        private void InitializeSheetCells()
        {
            Cell cell;

            //标题
            cell = fpSpread1_Sheet1.Cells.Get(0, 0);
            cell.BackColor = LabelBackColor;
            cell.CellType = WrapTextCellType();
            cell.ColumnSpan = 6;
            cell.Font = new Font("宋体", 16f, FontStyle.Bold);
            cell.HorizontalAlignment = CellHorizontalAlignment.Center;
            cell.Locked = true;
            cell.Value = "实名认证信息采集";
            cell.VerticalAlignment = CellVerticalAlignment.Center;
            // The columns covered by the title's six-column span are also locked and given
            // wrapping text.
            foreach (int column in new int[] { 1, 3, 4, 5 })
            {
                cell = fpSpread1_Sheet1.Cells.Get(0, column);
                cell.CellType = WrapTextCellType();
                cell.Locked = true;
            }

            //待采集人信息
            cell = fpSpread1_Sheet1.Cells.Get(1, 0);
            cell.BackColor = LabelBackColor;
            cell.Border = ThinBorder(true, true, true, true);
            cell.CellType = new TextCellType();
            cell.ColumnSpan = 6;
            cell.Font = new Font("宋体", 10f, FontStyle.Bold);
            cell.ForeColor = Color.Black;
            cell.HorizontalAlignment = CellHorizontalAlignment.Left;
            cell.Locked = true;
            cell.Value = "待采集人信息";
            cell.VerticalAlignment = CellVerticalAlignment.Center;
            // Row 1's header spans all six columns. Its covered cells still get top, right and
            // bottom borders.
            for (int column = 1; column < 6; column++)
            {
                cell = fpSpread1_Sheet1.Cells.Get(1, column);
                cell.Border = ThinBorder(false, true, true, true);
                cell.Font = new Font("宋体", 10f, FontStyle.Bold);
                cell.HorizontalAlignment = CellHorizontalAlignment.Left;
                cell.VerticalAlignment = CellVerticalAlignment.Center;
            }

            LabelCell(2, 0, LabelBackColor, true, "姓名").CellType = WrapTextCellType();
            LabelCell(2, 1, LabelBackColor, false, null).CellType = WrapTextCellType();
            LabelCell(2, 2, LabelBackColor, false, "身份类型");
            // The identity-type value spans columns 3 to 5 of row 2.
            cell = LabelCell(2, 3, LabelBackColor, false, null);
            cell.CellType = WrapTextCellType();
            cell.ColumnSpan = 3;
            LabelCell(2, 4, InputBackColor, false, "纳税人识别号").CellType = WrapTextCellType();
            LabelCell(2, 5, LabelBackColor, false, null).CellType = WrapTextCellType();

            LabelCell(3, 0, LabelBackColor, true, "身份证件名称").CellType = new TextCellType();
            LabelCell(3, 1, LabelBackColor, false, null).CellType = new TextCellType();
            LabelCell(3, 2, LabelBackColor, false, "身份证件号码").CellType = new TextCellType();
            LabelCell(3, 3, LabelBackColor, false, null).CellType = new TextCellType();
            LabelCell(3, 4, LabelBackColor, false, "联系电话").CellType = new TextCellType();
            LabelCell(3, 5, LabelBackColor, false, null).CellType = new TextCellType();

            //纳税人基础信息
            cell = fpSpread1_Sheet1.Cells.Get(4, 0);
            cell.BackColor = LabelBackColor;
            cell.Border = ThinBorder(true, false, true, true);
            cell.CellType = new TextCellType();
            cell.ColumnSpan = 6;
            cell.Font = new Font("宋体", 10f, FontStyle.Bold);
            cell.ForeColor = Color.Black;
            cell.HorizontalAlignment = CellHorizontalAlignment.Left;
            cell.Locked = true;
            cell.Value = "纳税人基础信息";
            cell.VerticalAlignment = CellVerticalAlignment.Center;

            cell = BoldCell(4, 1);
            cell.CellType = new TextCellType();
            cell.Locked = false;

            cell = BoldCell(4, 2);
            cell.BackColor = InputBackColor;
            cell.CellType = new TextCellType();
            cell.Value = "联系电话";

            // Accepts whole numbers only, from -10,000,000 up to 99,999,999,999,999.
            NumberCellType numberCellType = new NumberCellType();
            numberCellType.DecimalPlaces = 0;
            numberCellType.MaximumValue = 99999999999999d;
            numberCellType.MinimumValue = -10000000d;
            cell = BoldCell(4, 3);
            cell.CellType = numberCellType;
            cell.Locked = false;

            cell = BoldCell(4, 4);
            cell.BackColor = InputBackColor;
            cell.CellType = new TextCellType();
            cell.Locked = true;
            cell.Value = "登记注册类型";

            cell = BoldCell(4, 5);
            cell.BackColor = LabelBackColor;
            cell.CellType = new TextCellType();

            LabelCell(5, 0, LabelBackColor, true, "纳税人识别号");
            LabelCell(5, 1, LabelBackColor, false, null);
            LabelCell(5, 2, LabelBackColor, false, "纳税人名称");
            LabelCell(5, 3, LabelBackColor, false, null);
            LabelCell(5, 4, LabelBackColor, false, "纳税人状态");
            LabelCell(5, 5, LabelBackColor, false, null);

            // Row 6 is hidden in InitializeComponent, so its unlocked value cell, which spans
            // columns 1 to 5, is not shown.
            LabelCell(6, 0, InputBackColor, true, "外出经营地");
            cell = fpSpread1_Sheet1.Cells.Get(6, 1);
            cell.Border = ThinBorder(false, false, true, true);
            cell.ColumnSpan = 5;
            cell.Font = new Font("宋体", 10f);
            cell.HorizontalAlignment = CellHorizontalAlignment.Center;
            cell.Locked = false;
            cell.VerticalAlignment = CellVerticalAlignment.Center;
            for (int column = 2; column <= 3; column++)
            {
                cell = fpSpread1_Sheet1.Cells.Get(6, column);
                cell.Border = ThinBorder(false, false, true, true);
                cell.Font = new Font("宋体", 10f);
            }
            LabelCell(6, 4, InputBackColor, false, "外出经营地行政区划码");
            LabelCell(6, 5, LabelBackColor, false, null);

            LabelCell(7, 0, LabelBackColor, true, "所属行业");
            LabelCell(7, 1, LabelBackColor, false, null);
            LabelCell(7, 2, LabelBackColor, false, "登记注册类型");
            LabelCell(7, 3, LabelBackColor, false, null);
            LabelCell(7, 4, LabelBackColor, false, "登记日期");
            LabelCell(7, 5, LabelBackColor, false, null);

            // The Shown handler fills rows 8 and 9 from the company's registered address and
            // business address.
            AddressRow(8, "注册地址");
            AddressRow(9, "生产经营地址");
        }

        /// <summary>
        /// Sets the sheet to 6 columns and 10 rows before InitializeSheetCells runs, so every cell
        /// index it uses exists. The reference style is R1C1 while the cells are built and is
        /// switched to A1 at the end. The column widths add up to 1211, wider than the 1036-wide
        /// client area, so a horizontal scroll bar can appear. Row 6 is hidden, and the named
        /// styles are added to the spread before the sheet is.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSX_SMRZ_MX));
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.bt_submit = new System.Windows.Forms.Button();
            this.bt_return = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // fpSpread1_Sheet1
            //
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnCount = 6;
            this.fpSpread1_Sheet1.RowCount = 10;
            this.InitializeSheetCells();
            this.fpSpread1_Sheet1.ColumnFooter.Columns.Default.Width = 72F;
            this.fpSpread1_Sheet1.ColumnHeader.Visible = false;
            this.fpSpread1_Sheet1.Columns.Default.Width = 72F;
            this.fpSpread1_Sheet1.Columns.Get(0).Width = 150F;
            this.fpSpread1_Sheet1.Columns.Get(1).Width = 250F;
            this.fpSpread1_Sheet1.Columns.Get(2).Width = 150F;
            this.fpSpread1_Sheet1.Columns.Get(3).Width = 356F;
            this.fpSpread1_Sheet1.Columns.Get(4).Width = 150F;
            this.fpSpread1_Sheet1.Columns.Get(5).Width = 155F;
            this.fpSpread1_Sheet1.DefaultStyleName = "x-1-15-Sheet1";
            this.fpSpread1_Sheet1.HorizontalGridLine = new GridLine(GridLineType.None);
            this.fpSpread1_Sheet1.MaximumIterations = 100;
            this.fpSpread1_Sheet1.PrintInfo.Margin.Footer = 48;
            this.fpSpread1_Sheet1.PrintInfo.Margin.Header = 48;
            NoPrinterPrintInfo noPrinterPrintInfo = new NoPrinterPrintInfo();
            noPrinterPrintInfo.Bounds = new Rectangle(0, 0, 816, 11);
            noPrinterPrintInfo.HardMarginX = 0F;
            noPrinterPrintInfo.HardMarginY = 0F;
            noPrinterPrintInfo.SupportColor = true;
            this.fpSpread1_Sheet1.PrintInfo.NoPrinterSetting = noPrinterPrintInfo;
            this.fpSpread1_Sheet1.PrintInfo.Orientation = PrintOrientation.Portrait;
            this.fpSpread1_Sheet1.PrintInfo.PageOrder = PrintPageOrder.DownThenOver;
            this.fpSpread1_Sheet1.PrintInfo.PaperSize = (System.Drawing.Printing.PaperSize)resources.GetObject("resource.PaperSize");
            this.fpSpread1_Sheet1.PrintInfo.ShowBorder = false;
            this.fpSpread1_Sheet1.PrintInfo.ShowColor = true;
            this.fpSpread1_Sheet1.PrintInfo.ShowColumnHeader = PrintHeader.Hide;
            this.fpSpread1_Sheet1.PrintInfo.ShowGrid = false;
            this.fpSpread1_Sheet1.PrintInfo.ShowRowHeader = PrintHeader.Hide;
            this.fpSpread1_Sheet1.PrintInfo.ZoomFactor = 1F;
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.RowHeader.Visible = false;
            this.fpSpread1_Sheet1.Rows.Default.Height = 19F;
            this.fpSpread1_Sheet1.Rows.Get(0).Height = 54F;
            this.fpSpread1_Sheet1.Rows.Get(1).Height = 29F;
            this.fpSpread1_Sheet1.Rows.Get(2).Height = 29F;
            this.fpSpread1_Sheet1.Rows.Get(3).Height = 29F;
            this.fpSpread1_Sheet1.Rows.Get(4).Height = 31F;
            this.fpSpread1_Sheet1.Rows.Get(5).Height = 29F;
            this.fpSpread1_Sheet1.Rows.Get(6).Height = 43F;
            this.fpSpread1_Sheet1.Rows.Get(6).Visible = false;
            this.fpSpread1_Sheet1.Rows.Get(7).Height = 29F;
            this.fpSpread1_Sheet1.Rows.Get(8).Height = 29F;
            this.fpSpread1_Sheet1.Rows.Get(9).Height = 29F;
            this.fpSpread1_Sheet1.VerticalGridLine = new GridLine(GridLineType.None);
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            //
            // fpSpread1
            //
            this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, 外出经营活动税收管理证明申请表";
            this.fpSpread1.AllowCellOverflow = true;
            this.fpSpread1.BorderCollapse = BorderCollapse.Separate;
            this.fpSpread1.ButtonDrawMode = ButtonDrawModes.CurrentCell;
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.fpSpread1.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            this.fpSpread1.Location = new Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.NamedStyles.AddRange(CreateNamedStyles());
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpSpread1_Sheet1 });
            this.fpSpread1.Size = new Size(1036, 567);
            this.fpSpread1.TabIndex = 4;
            this.fpSpread1.TabStripRatio = 0.6D;
            this.fpSpread1.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            //
            // panel1
            //
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.bt_submit);
            this.panel1.Controls.Add(this.bt_return);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new Point(0, 467);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1036, 100);
            this.panel1.TabIndex = 5;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(30, 46);
            this.label1.Name = "label1";
            this.label1.Size = new Size(197, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "请确认下表与您填报的数据是否一致";
            //
            // bt_submit
            //
            this.bt_submit.BackColor = SystemColors.Control;
            this.bt_submit.Location = new Point(437, 38);
            this.bt_submit.Name = "bt_submit";
            this.bt_submit.Size = new Size(75, 29);
            this.bt_submit.TabIndex = 9;
            this.bt_submit.Text = "提交";
            this.bt_submit.UseVisualStyleBackColor = false;
            this.bt_submit.Click += new System.EventHandler(this.bt_submit_Click);
            //
            // bt_return
            //
            this.bt_return.BackColor = SystemColors.Control;
            this.bt_return.Location = new Point(566, 38);
            this.bt_return.Name = "bt_return";
            this.bt_return.Size = new Size(75, 29);
            this.bt_return.TabIndex = 10;
            this.bt_return.Text = "返回";
            this.bt_return.UseVisualStyleBackColor = false;
            this.bt_return.Click += new System.EventHandler(this.bt_return_Click);
            //
            // frmSX_SMRZ_MX
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(1036, 567);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.fpSpread1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSX_SMRZ_MX";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "实名认证信息采集-确认表";
            this.Shown += new System.EventHandler(this.frmSX_SMRZ_MX_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
