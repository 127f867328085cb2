/*
 * Shows a correction of city construction tax and surcharges, as returned by the bureau, across
 * three protected sheets, and submits the edited lines back. On load, FillSheet lays each list out
 * by reflection, with one column per public property. NameLines then swaps the tax item and item
 * codes on the return sheet for display names, and ComputeLines locks every column except the four
 * tax bases and installs the derived-line formulas. The lists must be set before the form loads.
 * tsbDeclare_Click uses the same property order to copy cell text back into the return lines and
 * into the request XML, so sheet columns and model properties must stay aligned.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 城建税、附加更正：显示局端返回的主表、申报表和受理信息（由 frmTS_SB_GZ 填入），申报表填计税依据、按申报表的公式计算，“申报”报送更正
    /// </summary>
    public partial class WageDeclarationForm
    {
        /// <summary>
        /// 应征凭证种类代码
        /// </summary>
        public string ls_yzpzzl_dm = "";

        private System.Windows.Forms.ToolStripButton tsbClose;

        public WageDeclarationForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 列头：附加税费申报表的栏次和名称（主表、受理信息为其项目名称）
        /// </summary>
        private static readonly Dictionary<string, string> Names = new Dictionary<string, string>
        {
            { "nsrsbh", "纳税人识别号" }, { "nsrmc", "纳税人名称" }, { "sbrq", "申报日期" }, { "sqq", "税款所属期起" }, { "sqz", "税款所属期止" },
            { "djzclx", "登记注册类型" }, { "hy", "所属行业" }, { "zjlx", "身份证件类型" }, { "zjhm", "身份证件号码" }, { "lxr", "联系方式" }, { "djlx", "登记类别" },
            { "zsxmDm", "税（费）种" }, { "zspmDm", "征收品目" }, { "ybzzs", "1 一般增值税" }, { "zzsmdse", "2 免抵税额" }, { "xfs", "3 消费税" }, { "yys", "4 营业税" },
            { "hj", "5=1+2+3+4 合计" }, { "sl1", "6 税（费）率" }, { "bqynsfe", "7=5×6 本期应纳税（费）额" }, { "ssjmxzDm", "8 减免性质代码" }, { "jmxzDm", "减免性质代码" },
            { "jme", "9 减免税（费）额" }, { "bqyjse", "11 本期已缴税（费）额" }, { "bqybtse", "12=7-9-10-11 本期应补（退）税（费）额" }, { "rdpzuuid", "认定凭证UUID" },
            { "lsbbz", "零申报标志" }, { "dlr", "代理人" }, { "dlrsfzh", "代理人身份证件号码" }, { "slr", "受理人" }, { "slrq", "受理日期" }, { "slswjg", "受理税务机关" }
        };

        private void WageDeclarationForm_Load(object sender, EventArgs e)
        {
            FillSheet(fpSpread1_Sheet1, lst_zb);
            FillSheet(fpSpread1_Sheet2, lst_sbb);
            NameLines(fpSpread1_Sheet2);
            FillSheet(fpSpread1_Sheet3, lst_bw);
            ComputeLines(fpSpread1_Sheet2);
            UpdateSBState();
        }

        /// <summary>
        /// 申报表各行按附加税费申报表计算：5=1+2+3+4，7=5×6，12=7-9-10-11（更正的申报表无10栏）；只有计税依据（1至4栏）可填
        /// </summary>
        private static void ComputeLines(SheetView sheet)
        {
            // Column positions come from the property order returned by the same call FillSheet
            // uses, so names[c] is the property shown in column c.
            List<string> names = typeof(TS_GZ_CJS_SBB).GetProperties().Select(p => p.Name).ToList();
            string[] bases = { "ybzzs", "zzsmdse", "xfs", "yys" };
            // at turns a property name and a zero-based row into an A1 reference; a property at
            // index 2 in row 0 gives "C1". The column letter is a single character, so this holds
            // only for properties within the first 26 columns.
            Func<string, int, string> at = (n, r) => (char)('A' + names.IndexOf(n)) + (r + 1).ToString();
            // With Protect set on the sheet, every cell outside the four base columns becomes
            // uneditable, including the formula cells.
            for (int c = 0; c < names.Count; c++) sheet.Columns[c].Locked = !bases.Contains(names[c]);
            for (int r = 0; r < sheet.RowCount; r++)
            {
                // Each row gets its own formulas, rounded to two decimals; if the bases sat in
                // columns N to Q, row 0 would get ROUND(N1+O1+P1+Q1,2).
                sheet.Cells[r, names.IndexOf("hj")].Formula = "ROUND(" + string.Join("+", bases.Select(b => at(b, r))) + ",2)";
                sheet.Cells[r, names.IndexOf("bqynsfe")].Formula = "ROUND(" + at("hj", r) + "*" + at("sl1", r) + ",2)";
                sheet.Cells[r, names.IndexOf("bqybtse")].Formula = "ROUND(" + at("bqynsfe", r) + "-" + at("jme", r) + "-" + at("bqyjse", r) + ",2)";
            }
        }

        /// <summary>
        /// 申报表各行的税（费）种、征收品目显示名称：税（费）种取征收项目代码表的名称，征收品目如附加税费申报表（TS_DM_ZSPM）；报送仍用局端给的代码
        /// </summary>
        private static void NameLines(SheetView sheet)
        {
            List<string> names = typeof(TS_GZ_CJS_SBB).GetProperties().Select(p => p.Name).ToList();
            // code only receives the TryParse result for each row.
            int zsxm = names.IndexOf("zsxmDm"), zspm = names.IndexOf("zspmDm"), code;
            for (int r = 0; r < sheet.RowCount; r++)
            {
                // The tax item code is looked up only when it parses as an integer, while the item
                // code is looked up as text; an empty lookup result leaves the code in the cell.
                string xm = int.TryParse(sheet.Cells[r, zsxm].Text, out code) ? TS_BB_CodeToText.TS_SB_SZMC(code) : "", pm = TS_BB_CodeToText.TS_DM_ZSPM(sheet.Cells[r, zspm].Text);
                if (xm != "") sheet.Cells[r, zsxm].Text = xm;
                if (pm != "") sheet.Cells[r, zspm].Text = pm;
            }
        }

        /// <summary>
        /// 每个对象一行，每个公共属性一列，列头为其名称
        /// </summary>
        private static void FillSheet<T>(SheetView sheet, List<T> rows)
        {
            PropertyInfo[] props = typeof(T).GetProperties();
            sheet.ColumnCount = props.Length;
            // A null list gives a sheet with headers only; the column count is still set from the
            // type.
            sheet.RowCount = rows == null ? 0 : rows.Count;
            for (int c = 0; c < props.Length; c++)
            {
                // A property with no entry in Names shows its own name as the header.
                sheet.ColumnHeader.Cells[0, c].Text = Names.ContainsKey(props[c].Name) ? Names[props[c].Name] : props[c].Name;
            }
            for (int r = 0; r < sheet.RowCount; r++)
            {
                for (int c = 0; c < props.Length; c++)
                {
                    object val = props[c].GetValue(rows[r], null);
                    // Null values become empty text and every other value goes through ToString,
                    // so the cells hold text.
                    sheet.Cells[r, c].Text = val == null ? "" : val.ToString();
                }
            }
        }

        /// <summary>
        /// 把申报表改后的各行报送局端（更正原申报：主表的所属期、申报日期对应的那笔），成功后记更正日志、显示局端返回的凭证序号和应补（退）税额
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // This commits any cell still being edited, so its Text holds the typed value before
            // it is read.
            fpSpread1.StopCellEditing();
            TS_GZ_CJS_ZB zb = lst_zb == null ? null : lst_zb.FirstOrDefault();
            // The declaration being corrected is the last entry in lst_public whose period start,
            // period end and declaration date all equal the main record's, so the latest match
            // wins.
            TS_SB_CXZF declared = zb == null || lst_public == null ? null : lst_public.LastOrDefault(p => p.sqq == zb.sqq && p.sqz == zb.sqz && p.sbrq == zb.sbrq);
            // This check also covers a missing main record, because declared is null whenever zb
            // is, so zb can be used freely below.
            if (declared == null || lst_sbb == null || lst_sbb.Count == 0)
            {
                MessageEx.ShowWarnMsg("系统提示", "没有可更正的申报信息！");
                return;
            }
            PropertyInfo[] props = typeof(TS_GZ_CJS_SBB).GetProperties();
            for (int r = 0; r < lst_sbb.Count; r++)
            {
                for (int c = 0; c < props.Length; c++)
                {
                    if (props[c].Name == "zsxmDm" || props[c].Name == "zspmDm") continue; // shown by name, sent as the bureau's codes
                    // Cell text is written straight into each property, so the return-line
                    // properties are strings, and the same cast is made when they go into the XML.
                    // lst_sbb keeps these edits even if the submission below fails.
                    props[c].SetValue(lst_sbb[r], fpSpread1_Sheet2.Cells[r, c].Text, null);
                }
            }
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            // The request is built from a template file under the application folder.
            doc.Load(Path.Combine(Application.StartupPath, @"TaxService\SBMB\SBGZ\TaxMLBw_HXZG_SB_GZ_FJS_Request_V1.0.xml"));
            XmlNode head = doc.SelectSingleNode("taxML/fjssbbw/fjssbb");
            head["nsrsbh"].InnerText = zb.nsrsbh;
            head["nsrmc"].InnerText = zb.nsrmc;
            head["skssqq"].InnerText = zb.sqq;
            head["skssqz"].InnerText = zb.sqz;
            // The new declaration date is today, while the period comes from the main record.
            head["sbrq1"].InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            XmlNode grid = doc.SelectSingleNode("taxML/fjssbbw/sbxxGrid");
            // The template's first grid row is detached and then cloned once per return line, so
            // it needs a child element named after every TS_GZ_CJS_SBB property; otherwise
            // row[p.Name] is null.
            XmlNode rowTemplate = grid.RemoveChild(grid.FirstChild);
            foreach (TS_GZ_CJS_SBB line in lst_sbb)
            {
                XmlNode row = grid.AppendChild(rowTemplate.Clone());
                foreach (PropertyInfo p in props)
                {
                    row[p.Name].InnerText = (string)p.GetValue(line, null) ?? "";
                }
            }
            XmlNode jh = doc.SelectSingleNode("taxML/sbNsrxxJhVO");
            jh["djxh"].InnerText = PublicInfo.Sys_Comp.G3_djxh;
            jh["skssqq"].InnerText = zb.sqq;
            jh["skssqz"].InnerText = zb.sqz;
            jh["sbsxDm1"].InnerText = "11";
            jh["yzpzzlDm"].InnerText = ls_yzpzzl_dm;
            // pzxh and sbuuid come from the matched original declaration and identify the one
            // being corrected.
            jh["pzxh"].InnerText = declared.pzxh;
            jh["sbuuid"].InnerText = declared.sbuuid;

            // The request XML is compressed before sending; when Flag is false, Value holds the
            // message that is logged and shown.
            DsResult result = new DsSoap().Submit_Request("SJJZ.SB.FJSSBCWGZBC.Commom", SB_CompressStr.Compress(doc.InnerXml));
            if (!result.Flag)
            {
                Log.Error("HttpClient", new Exception(result.Value));
                MessageEx.ShowWarnMsg(result.Value);
                return;
            }
            string yzpzxh, sbsk;
            try
            {
                doc.LoadXml(result.Value);
                // A reply lacking either tag makes Item(0) null, which throws and lands in the
                // catch as a format error.
                yzpzxh = doc.GetElementsByTagName("yzpzxh").Item(0).InnerText;
                sbsk = doc.GetElementsByTagName("sbsk").Item(0).InnerText;
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg("电子税务局系统异常：\r\n局端返回报文格式错误！");
                Log.Error("加载更正返回报文异常", ex);
                return;
            }
            // The correction is recorded only after a reply has parsed successfully, keyed by the
            // voucher type and period.
            GovFundReturnForm.WriteSBGZCS(ls_yzpzzl_dm, zb.sqq, zb.sqz);
            MessageEx.ShowOkMsg("更正成功！\r\n凭证序号：" + yzpzxh + "\r\n应补（退）税额：" + sbsk);
            this.Close();
        }

        private void tsbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region IFormState 成员

        /// <summary>
        /// 表格只读，没有未保存的数据
        /// </summary>
        public bool IsEditing()
        {
            return false;
        }

        #endregion

        #region ITS_SB_DeclareState 成员

        /// <summary>
        /// 显示所更正申报的凭证种类和申报日期
        /// </summary>
        public void UpdateSBState()
        {
            stateCode = ls_yzpzzl_dm;
            stateText = "";
            if (lst_public != null && lst_public.Count > 0)
            {
                // The title uses the first lst_public entry, which may differ from the one
                // tsbDeclare_Click matches when the list holds several.
                stateText = lst_public[0].pzzlmc + " " + lst_public[0].sbrq;
            }
            this.Text = "更正申报 " + stateText;
        }

        #endregion

        /// <summary>
        /// Protect on all three sheets is what makes the Locked flags set in ComputeLines take
        /// effect; only the declare and close buttons get click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.tsbExtract = new System.Windows.Forms.ToolStripButton();
            this.tsbAddLine = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteLine = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbDeclare = new System.Windows.Forms.ToolStripButton();
            this.tsbFeedback = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbSelect = new System.Windows.Forms.ToolStripButton();
            this.tsbExport = new System.Windows.Forms.ToolStripButton();
            this.tsbTBSM = new System.Windows.Forms.ToolStripButton();
            this.tsbFormula = new System.Windows.Forms.ToolStripButton();
            this.tsbExcelImport = new System.Windows.Forms.ToolStripButton();
            this.tsbExcelDownload = new System.Windows.Forms.ToolStripButton();
            this.tsbFullScreen = new System.Windows.Forms.ToolStripButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.fpSpread1_Sheet2 = new FarPoint.Win.Spread.SheetView();
            this.fpSpread1_Sheet3 = new FarPoint.Win.Spread.SheetView();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1：更正页面只改申报表，其余编辑类按钮不显示
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbDeclare,
            this.tsbPrint,
            this.tsbExport,
            this.tsbFullScreen,
            this.tsbClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(800, 25);
            this.toolStrip1.TabIndex = 0;
            this.tsbExtract.Text = "提取";
            this.tsbAddLine.Text = "增行";
            this.tsbDeleteLine.Text = "删行";
            this.tsbClear.Text = "清空";
            this.tsbSave.Text = "保存";
            this.tsbDeclare.Name = "tsbDeclare";
            this.tsbDeclare.Text = "申报";
            this.tsbDeclare.Click += new System.EventHandler(this.tsbDeclare_Click);
            this.tsbFeedback.Text = "反馈";
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Text = "打印";
            this.tsbSelect.Text = "选择";
            this.tsbExport.Name = "tsbExport";
            this.tsbExport.Text = "导出";
            this.tsbTBSM.Text = "填表说明";
            this.tsbFormula.Text = "公式";
            this.tsbExcelImport.Text = "Excel导入";
            this.tsbExcelDownload.Text = "Excel下载";
            this.tsbFullScreen.Name = "tsbFullScreen";
            this.tsbFullScreen.Text = "全屏";
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Text = "关闭";
            this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // fpSpread1
            // 
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(0, 25);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Size = new System.Drawing.Size(800, 475);
            this.fpSpread1.TabIndex = 1;
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1,
            this.fpSpread1_Sheet2,
            this.fpSpread1_Sheet3});
            this.fpSpread1_Sheet1.SheetName = "主表";
            this.fpSpread1_Sheet1.Protect = true;
            this.fpSpread1_Sheet2.SheetName = "申报表";
            this.fpSpread1_Sheet2.Protect = true;
            this.fpSpread1_Sheet3.SheetName = "受理信息";
            this.fpSpread1_Sheet3.Protect = true;
            // 
            // WageDeclarationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.fpSpread1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "WageDeclarationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "更正申报";
            this.Load += new System.EventHandler(this.WageDeclarationForm_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
