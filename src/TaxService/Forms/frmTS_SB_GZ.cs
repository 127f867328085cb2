/*
 * Searches a taxpayer's filed returns for one voucher type, keeps only the online filings that a
 * second service call reports as paid, lists them in a grid, and opens a correction dialog for the
 * row the user double-clicks. The search button stores the chosen voucher code in ls_yzpzzl_dm and
 * calls UpdateFKXXALL. That method fills an XML request template, sends it through DsSoap, makes
 * one payment-status call per online record, binds the kept records and saves them in lst_public.
 * Binding raises DataBindingComplete, which turns code values into readable names. A double-click
 * routes by ls_yzpzzl_dm, gets the server's correction count from RedSBGZCS, checks it against a
 * per-type limit in gs_cs, and calls a Get_GZ_*_info method that loads the return's data into
 * model lists and shows a modal form. A search must come before any double-click, because both the
 * routing code and lst_public are set by it.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Utility;
using System.IO;

#endregion

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// Meets ITS_SB_DeclareState and IFormState through UpdateSBState, whose body is empty, and
    /// IsEditing, which returns false. Everything else runs from the Load, toolbar-button and grid
    /// events that InitializeComponent wires up.
    /// </summary>
    public class frmTS_SB_GZ : Form, ITS_SB_DeclareState, IFormState
    {
        //凭证种类代码
        string ls_yzpzzl_dm = "";

        //申报是否已划款标识
        string ls_sf_hk_bs = "";
        /// <summary>
        /// Correction limit for the voucher type being handled. It is set in each case of the
        /// double-click switch before the count is compared.
        /// </summary>
        private int gs_cs = 0;
        /// <summary>
        /// 申报查询List IQuery
        /// </summary>
        public List<TS_SB_CXZF> lst_public;

        /// <summary>
        /// Container for designer components. Dispose releases it only when it is non-null, and
        /// InitializeComponent as shown never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds the search button (toolStripButton1) and the hidden correction button
        /// (toolStripButton2).
        /// </summary>
        private ToolStrip toolStrip1;
        /// <summary>
        /// Top docked panel, 112 pixels high, that groups the date pickers, the voucher combo and
        /// the red hint label.
        /// </summary>
        private Panel panel1;
        private ToolStripButton toolStripButton1;
        private Panel panel2;
        private Label label1;
        /// <summary>
        /// Month of the filing-date end. It is disabled in the designer, and Load sets it to the
        /// current month.
        /// </summary>
        private NumericUpDown nudmonth_z;
        /// <summary>
        /// Year of the filing-date end. Both filing-date pickers feed the main query and every
        /// payment-status request.
        /// </summary>
        private NumericUpDown nudYear_z;
        private Label label5;
        private Label label7;
        private Panel panel6;
        private Label label17;
        /// <summary>
        /// Month of the tax-period end. ReadOnly stops typing, but the up/down buttons still change
        /// it, so the user can move the period.
        /// </summary>
        private NumericUpDown sqmonth_z;
        /// <summary>
        /// Year of the tax-period end, limited to 2000 to 2100 by its Minimum and Maximum. Load
        /// writes the current year into it.
        /// </summary>
        private NumericUpDown sqYear_z;
        private Label label18;
        private Label label16;
        private Panel panel4;
        private Panel panel5;
        private Label label10;
        private NumericUpDown numericUpDown3;
        private NumericUpDown numericUpDown4;
        private Label label11;
        private Label label12;
        private Label label13;
        /// <summary>
        /// Month of the tax-period start. Load resets it to 1, so the default period starts in
        /// January.
        /// </summary>
        private NumericUpDown sqmonth_q;
        /// <summary>
        /// Year of the tax-period start. Load sets it one year back from the current year.
        /// </summary>
        private NumericUpDown sqYear_q;
        private Label label14;
        private Label label15;
        private Panel panel3;
        private Panel panel7;
        private Label label2;
        private NumericUpDown numericUpDown1;
        private NumericUpDown numericUpDown2;
        private Label label3;
        private Label label4;
        private Label label6;
        /// <summary>
        /// Month of the filing-date start. It is disabled, so only Load changes it.
        /// </summary>
        private NumericUpDown nudmonth_q;
        /// <summary>
        /// Year of the filing-date start. It is disabled like its month picker.
        /// </summary>
        private NumericUpDown nudYear_q;
        private Label label8;
        private Label label9;
        private Label label19;
        private StatusStrip statusStrip1;
        /// <summary>
        /// Status text that UpdateFKXXALL updates at each stage, for example 开始查询 and 查询完成.
        /// </summary>
        private ToolStripStatusLabel tsslInfo;
        /// <summary>
        /// Progress bar that takes the values 30, 50, 60, 70, 40 and 100 as a search runs. The 40
        /// repeats for each payment-status call.
        /// </summary>
        private ToolStripProgressBar tspbInfo;
        private Label label20;
        /// <summary>
        /// Correction button. It is hidden in the designer, and its click handler has an empty
        /// body.
        /// </summary>
        private ToolStripButton toolStripButton2;
        private Panel panel8;
        /// <summary>
        /// DropDownList combo bound to UnitModel items. SelectedValue is the voucher code that the
        /// search sends.
        /// </summary>
        private ComboBox comboBox1;
        private Label label25;
        /// <summary>
        /// Hidden column for the declaration UUID. The double-click passes the bound sbuuid on to
        /// each correction loader.
        /// </summary>
        private DataGridViewTextBoxColumn sbuuid;
        /// <summary>
        /// Hidden column for the voucher sequence number. Its bound pzxh is matched against the
        /// payment grid and against lst_public.
        /// </summary>
        private DataGridViewTextBoxColumn pzxh;
        /// <summary>
        /// Owed-amount column, right-aligned with format N2 and fixed at 120 pixels wide.
        /// </summary>
        private DataGridViewTextBoxColumn kkje;
        private DataGridViewTextBoxColumn sqz;
        private DataGridViewTextBoxColumn sqq;
        private DataGridViewTextBoxColumn sbfsdm;
        /// <summary>
        /// Filing-time column with format G. Its DataPropertyName is "SBRQ".
        /// </summary>
        private DataGridViewTextBoxColumn SBRQ;
        /// <summary>
        /// Shows the voucher form name. UpdateFKXXALL fills pzzlmc with the code, and
        /// DataBindingComplete replaces it through this column's Name.
        /// </summary>
        private DataGridViewTextBoxColumn pzzlmc;
        /// <summary>
        /// Hidden column that keeps the raw voucher code. The double-click passes zf.pzzldm to the
        /// correction loaders.
        /// </summary>
        private DataGridViewTextBoxColumn pzzldm;
        /// <summary>
        /// Shows the levy item. DataBindingComplete writes a name into it by column Name, and the
        /// double-click later compares zf.zsxmdm against that name.
        /// </summary>
        private DataGridViewTextBoxColumn zsxmdm;
        /// <summary>
        /// Sequence-number column. Inside UpdateFKXXALL a local counter named xh hides this field,
        /// so the name xh there means the local variable.
        /// </summary>
        private DataGridViewTextBoxColumn xh;
        /// <summary>
        /// Hidden checkbox column that maps "1" to checked and "0" to unchecked. UpdateFKXXALL sets
        /// every record's sfxz to "0".
        /// </summary>
        private DataGridViewCheckBoxColumn sfxz;
        /// <summary>
        /// Read-only, single-select, full-row grid bound to List&lt;TS_SB_CXZF&gt;. Double-clicking
        /// a row starts the correction path.
        /// </summary>
        private DataGridView dgvBXX;

        /// <summary>
        /// Only builds the controls and wires the handlers. Default values are set later, in the
        /// Load handler.
        /// </summary>
        public frmTS_SB_GZ()
        {
            InitializeComponent();
        }
        //表单加载
        private void frmTS_SB_Result_Load(object sender, EventArgs e)
        {
            // The filing-date controls are disabled in the designer, so searches always cover the
            // current month.
            nudYear_q.Value = DateTime.Now.Year;
            // The filing start month equals the filing end month, so the query covers one whole
            // month, from day 01 to the month's last day.
            nudmonth_q.Value = DateTime.Now.Month;
            // The end year matches the start year for the same single-month window.
            nudYear_z.Value = DateTime.Now.Year;
            // The end month is used again in DaysInMonth when the query computes the last day.
            nudmonth_z.Value = DateTime.Now.Month;
            // The tax period defaults to January of last year through the current month. Example:
            // in May 2024 that is 2023-01 to 2024-05.
            sqYear_q.Value = DateTime.Now.Year - 1;
            // Sets January as the start month of the default tax period.
            sqmonth_q.Value = 1;
            // The tax-period end year is the current year.
            sqYear_z.Value = DateTime.Now.Year;
            // The tax-period end month is the current month, so the default period ends in the
            // month the form opens.
            sqmonth_z.Value = DateTime.Now.Month;
            // Clears the designer placeholder text "tsslInfo".
            tsslInfo.Text = string.Empty;
            // Starts the progress bar empty, before any search.
            tspbInfo.Value = 0;
            // Lets the status text and progress bar repaint before the combo is bound.
            Application.DoEvents();
            // Shows only the twelve designer columns, so extra properties on TS_SB_CXZF get no
            // columns of their own. This must be set before the first DataSource assignment.
            dgvBXX.AutoGenerateColumns = false;

            // Items for the voucher combo. The list is built once per load.
            List<UnitModel> myList = new List<UnitModel>();
            //GZ凭证种类
            myList.Add(new UnitModel { ValueID = "BDA0610678", ShowName = "《城建税、教育费附加、地方教育附加税（费）申报表》" });
            // The second choice. Its code routes double-clicks to Get_GZ_BDA0610683_info with a
            // limit of 3.
            myList.Add(new UnitModel { ValueID = "BDA0610683", ShowName = "《土地增值税纳税申报表（一）》（从事房地产开发的纳税人预征适用）" });

            // Binding the list makes the combo's items the two UnitModel objects.
            comboBox1.DataSource = myList;
            // SelectedValue returns ValueID, which the search button converts to a string.
            comboBox1.ValueMember = "ValueID";
            // The visible text comes from ShowName, and comboBox1.Text reads it in the empty
            // check.
            comboBox1.DisplayMember = "ShowName";
            // With the list bound and index 0 chosen, the combo is never empty after load, since
            // it is DropDownList.
            comboBox1.SelectedIndex = 0;
        }

        /// <summary>
        /// 将代码转换为名称显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // One try covers the whole loop, so a failure on one row stops the translation for
            // that row and every row after it.
            try
            {
                // Also runs when the bound list is empty, and then the loop body never runs.
                for (int i = 0; i < dgvBXX.Rows.Count; i++)
                {
                    // Rows are always bound to TS_SB_CXZF here. Any other item type makes zf null,
                    // the next line throws, and the catch shows one warning for the whole grid.
                    TS_SB_CXZF zf = dgvBXX.Rows[i].DataBoundItem as TS_SB_CXZF;
                    // Codes that aren't listed keep their raw value in the cell.
                    switch (zf.zsxmdm)
                    {
                        // The grid is bound, so writing the cell also pushes the name back into
                        // the row's TS_SB_CXZF.zsxmdm. A second binding pass over the same objects
                        // finds names, matches no case and changes nothing.
                        case "10104":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "企业所得税";
                            break;
                        case "10107":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "资源税";
                            break;
                        case "10109":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "城市维护建设税";
                            break;
                        case "10110":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "房产税";
                            break;
                        case "10111":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "印花税";
                            break;
                        case "10112":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "土地使用税";
                            break;
                        case "10113":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "土地增值税";
                            break;
                        case "10114":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "车船税";
                            break;
                        case "10118":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "耕地占用税";
                            break;
                        case "10119":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "契税";
                            break;
                        case "10120":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "烟叶税";
                            break;
                        case "30203":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "教育费附加";
                            break;
                        case "30216":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "地方教育附加";
                            break;
                        case "30218":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "残疾人就业保障金";
                            break;
                        case "30299":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "其他专项收入";
                            break;
                        case "39900":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "其他收入";
                            break;
                        case "10121":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "环保税";
                            break;
                        case "30149":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "大中型水库移民后期扶持基金";
                            break;
                        case "30150":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "大中型水库库区基金";
                            break;
                        case "30168":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "可再生能源发展基金";
                            break;
                        case "39907":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "免税商品特许经营费";
                            break;
                    }
                    // Switches on pzzlmc, which UpdateFKXXALL fills with the voucher code. Both
                    // codes offered in the combo, BDA0610678 and BDA0610683, appear among these
                    // cases.
                    switch (zf.pzzlmc)
                    {
                        case "BDA0610750":
                            dgvBXX.Rows[i].Cells[pzzlmc.Name].Value = "《车船税纳税申报表》";
                            break;
                        case "BDA0610133":
                            dgvBXX.Rows[i].Cells[pzzlmc.Name].Value = "《车船税代收代缴报告表》";
                            break;
                        case "BDA0610791":
                            dgvBXX.Rows[i].Cells[pzzlmc.Name].Value = "《房产税纳税申报表》";
                            break;
                        case "BDA0610286":
                            dgvBXX.Rows[i].Cells[pzzlmc.Name].Value = "《土地增值税纳税申报表》";
                            break;
                        case "BDA0610100":
                            dgvBXX.Rows[i].Cells[pzzlmc.Name].Value = "《政府基金》";
                            break;
                        case "BDA0610297":
                            dgvBXX.Rows[i].Cells[pzzlmc.Name].Value = "《政府基金(费)》";
                            break;
                        case "BDA0610007":
                            dgvBXX.Rows[i].Cells[pzzlmc.Name].Value = "《耕地占用税纳税申报表》";
                            break;
                        case "BDA0610040":
                            dgvBXX.Rows[i].Cells[pzzlmc.Name].Value = "《中华人民共和国企业所得税月（季）度预缴纳税申报表（A类）》";
                            break;
                        case "BDA0610756":
                            dgvBXX.Rows[i].Cells[pzzlmc.Name].Value = "《企业所得税（查账征收）月季度预缴纳税申报表（A类，2015版）》";
                            break;
                        case "BDA0610764":
                            dgvBXX.Rows[i].Cells[pzzlmc.Name].Value = "《中华人民共和国企业所得税月（季）度纳税申报表（B类，2015年版）》";
                            break;
                        case "BDA0610088":
                            dgvBXX.Rows[i].Cells[pzzlmc.Name].Value = "《烟叶税纳税申报表》";
                            break;
                        case "BDA0610683":
                            dgvBXX.Rows[i].Cells[pzzlmc.Name].Value = "《土地增值税纳税申报表（一）》（从事房地产开发的纳税人预征适用）";
                            break;
                        case "BDA0610099":
                            dgvBXX.Rows[i].Cells[pzzlmc.Name].Value = "《土地增值税纳税申报表（二）（非从事房地产开发的纳税人适用）》";
                            break;
                        case "BDA0610108":
                            dgvBXX.Rows[i].Cells[pzzlmc.Name].Value = "《契税纳税申报表》";
                            break;
                        case "BDA0610790":
                            dgvBXX.Rows[i].Cells[pzzlmc.Name].Value = "《城镇土地使用税纳税申报表》";
                            break;
                        case "BDA0610794":
                            dgvBXX.Rows[i].Cells[pzzlmc.Name].Value = "《印花税纳税申报（报告）表》";
                            break;
                        case "BDA0610136":
                            dgvBXX.Rows[i].Cells[pzzlmc.Name].Value = "《代扣代缴、代收代缴税款报告表》";
                            break;
                        case "BDA0610678":
                            dgvBXX.Rows[i].Cells[pzzlmc.Name].Value = "《城建税、教育费附加、地方教育附加税（费）申报表》";
                            break;
                        case "BDA0610887":
                            dgvBXX.Rows[i].Cells[pzzlmc.Name].Value = "《资源税纳税申报表》";
                            break;
                        case "BDA0610130":
                            dgvBXX.Rows[i].Cells[pzzlmc.Name].Value = "《委托代征税款报告表》";
                            break;

                        case "BDA0610980":
                            dgvBXX.Rows[i].Cells[pzzlmc.Name].Value = "《环保税申报表（A表）》";
                            break;

                        case "BDA0610986":
                            dgvBXX.Rows[i].Cells[pzzlmc.Name].Value = "《环保税申报表（B表）》";
                            break;

                        case "BDA0610994":
                            dgvBXX.Rows[i].Cells[pzzlmc.Name].Value = "《中华人民共和国企业所得税年度纳税申报表（A类）》";
                            break;
                        case "BDA0610779":
                            dgvBXX.Rows[i].Cells[pzzlmc.Name].Value = "《中华人民共和国企业所得税年度纳税申报表（B类）》";
                            break;
                        case "BDA0610922":
                            dgvBXX.Rows[i].Cells[pzzlmc.Name].Value = "《中华人民共和国企业所得税年度关联业务往来汇总表》";
                            break;
                        case "BDA0611054":
                            dgvBXX.Rows[i].Cells[pzzlmc.Name].Value = "《非税收入通用申报表》";
                            break;

                    }
                    // UpdateFKXXALL keeps only records whose sbfsdm is "32", so rows bound from it
                    // always read 网络申报 here.
                    switch (zf.sbfsdm)
                    {
                        case "10":
                            dgvBXX.Rows[i].Cells[sbfsdm.Name].Value = "直接(上门)申报";
                            break;
                        case "50":
                            dgvBXX.Rows[i].Cells[sbfsdm.Name].Value = "简易申报";
                            break;
                        case "32":
                            dgvBXX.Rows[i].Cells[sbfsdm.Name].Value = "网络申报";
                            break;
                    }
                    // Resizing runs once per row inside the loop. Moving it after the loop gives
                    // the same final layout.
                    dgvBXX.AutoResizeColumns();
                    // Row heights are recalculated after the column widths, because wrapped header
                    // and cell text depends on the width.
                    dgvBXX.AutoResizeRows();
                }
            }
            catch
            {
                // Rows translated before the exception keep their names, and later rows keep their
                // codes.
                MessageEx.ShowWarnMsg("电子税务局系统异常：/r/ndatabinding出错");
            }
        }

        /// <summary>
        /// Search button handler. It checks that a voucher type is selected, stores it and runs the
        /// query.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Load sets SelectedIndex 0 on a DropDownList, so this is empty only when the combo
            // has no selection.
            if (comboBox1.Text == "")
            {
                // Warns and stops without touching ls_yzpzzl_dm or the grid.
                MessageEx.ShowWarnMsg("系统提示", "凭证种类不能为空，请选择！");
                // Leaves the earlier search's routing code in place.
                return;
            }
            // The selected code is saved in a field so the double-click handler can route by it
            // later.
            ls_yzpzzl_dm = comboBox1.SelectedValue.ToString();

            // The status strip shows the first stage before the query builds its request.
            tsslInfo.Text = "安全验证...";
            tspbInfo.Value = 30;
            // Repaints the status strip, because the whole query runs on the UI thread.
            Application.DoEvents();
            // UpdateFKXXALL shows its own messages, so a false result needs no more handling here.
            if (!UpdateFKXXALL())
            {
                // Nothing follows the if, so returning here is the same as falling through.
                return;
            }
        }

        /// <summary>
        /// 待查询的申报信息
        /// </summary>
        public bool UpdateFKXXALL()
        {
            // Marks the start of request building with status text and 50 percent progress.
            tsslInfo.Text = "开始查询...";
            tspbInfo.Value = 50;
            // Lets the status strip repaint before the template is read from disk.
            Application.DoEvents();
            // This document is first the request template and later holds the reply.
            var doc = new XmlDocument();
            // With no resolver, the template can't pull in external entities or DTDs while
            // loading.
            doc.XmlResolver = null;
            // The template path is relative to the executable folder, so the file must ship under
            // TaxService\SBMB.
            var xmls = Path.Combine(Application.StartupPath, @"TaxService\SBMB\TaxMLBw_HXZG_SB_CX.xml");
            // Sits outside the try blocks below, so a missing or malformed template throws out to
            // the button click handler.
            doc.Load(xmls);

            // Gets the node at path taxML, whose first child holds the six request fields written
            // next.
            var node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML");
            // Children are filled by position. Their order must match the template
            // TaxMLBw_HXZG_SB_CX.xml: registration number, filing start, filing end, period start,
            // period end, voucher code.
            node.ChildNodes.Item(0).ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh;                                                                                    //登记序号
            //申报期起
            node.ChildNodes.Item(0).ChildNodes.Item(1).InnerText = nudYear_q.Value.ToString() + nudmonth_q.Value.ToString().PadLeft(2, '0') + "01";
            //申报期止
            node.ChildNodes.Item(0).ChildNodes.Item(2).InnerText = nudYear_z.Value.ToString() + nudmonth_z.Value.ToString().PadLeft(2, '0') +
                                                                       DateTime.DaysInMonth(int.Parse(nudYear_z.Value.ToString()), int.Parse(nudmonth_z.Value.ToString())).ToString();
            //申报属期起
            node.ChildNodes.Item(0).ChildNodes.Item(3).InnerText = sqYear_q.Value.ToString() + sqmonth_q.Value.ToString().PadLeft(2, '0') + "01";
            //申报属期止
            node.ChildNodes.Item(0).ChildNodes.Item(4).InnerText = sqYear_z.Value.ToString() + sqmonth_z.Value.ToString().PadLeft(2, '0') +
                                                                  DateTime.DaysInMonth(int.Parse(sqYear_z.Value.ToString()), int.Parse(sqmonth_z.Value.ToString())).ToString();

            //凭证字轮代码
            node.ChildNodes.Item(0).ChildNodes.Item(5).InnerText = ls_yzpzzl_dm;

            // Dates are built as yyyyMMdd: month 5 becomes "05" through PadLeft, the start is
            // YYYY0501, and DaysInMonth makes the end YYYY0531. For February the end day is 28 or
            // 29, depending on the year.
            string xml = doc.InnerXml;

            //申报信息查询
            var dsParm = DsParm.GetTranSeq("SBCX");
            // Progress reaches 60 when the request is ready to send.
            tspbInfo.Value = 60;
            Application.DoEvents();
            // The request body is compressed before sending. The reply in result.Value is used as
            // plain XML.
            var result = new DsSoap().Submit_Request("SJJZ.SB.CXNSRYSBJL.Commom", SB_CompressStr.Compress(xml));
            // Starts empty. It is bound in both the success and the failure branch, so a failed
            // request clears the grid.
            List<TS_SB_CXZF> loSbxx = new List<TS_SB_CXZF>();
            // Flag is true when the service call returned a reply. Otherwise result.Value holds
            // the error text shown below.
            if (result.Flag)
            {
                try
                {
                    // Progress reaches 70 once a reply has arrived.
                    tspbInfo.Value = 70;
                    Application.DoEvents();

                    try
                    {
                        // The request document is reused to hold the reply, so from here on doc no
                        // longer contains the request.
                        doc.LoadXml(result.Value);
                    }
                    catch (Exception ex)
                    {
                        // The reply could not be parsed as XML, so the grid and lst_public keep
                        // the earlier search.
                        MessageEx.ShowWarnMsg("电子税务局系统异常：/r/n局端返回报文格式错误！");
                        Log.Error("加载查询返回报文异常", ex);
                        // Returns before any binding, leaving the status text at its last stage.
                        return false;
                    }
                    // Each child of sbxxList is one return. A missing tag throws here, and the
                    // outer catch reports it and returns false.
                    var values = doc.GetElementsByTagName("sbxxList").Item(0);
                    // Only a placeholder; each loop pass replaces it with a fresh instance.
                    TS_SB_CXZF cxzf = new TS_SB_CXZF();
                    // Running count of the rows actually shown. The filter below raises and lowers
                    // it.
                    int xh = 0;
                    // Each child element of sbxxList is one filed return. With no children the
                    // list stays empty and the "no records" warning appears.
                    for (int i = 0; i < values.ChildNodes.Count; i++)
                    {
                        // Every string starts empty, so a field the code never assigns is ""
                        // rather than null.
                        cxzf = new TS_SB_CXZF
                        {
                            xh = 0,
                            sfxz = string.Empty,
                            zsxmdm = string.Empty,
                            pzzldm = string.Empty,
                            pzzlmc = string.Empty,
                            sbrq = string.Empty,
                            sbfsdm = string.Empty,
                            sqq = string.Empty,
                            sqz = string.Empty,
                            pzxh = string.Empty,
                            sbuuid = string.Empty
                        };
                        // Matches the checkbox column's FalseValue, so the hidden checkbox shows
                        // unchecked.
                        cxzf.sfxz = "0";
                        // xh goes up for every record and back down for every skipped one, so the
                        // rows shown are numbered 1..n with no gaps. Example: records [10106, paid
                        // online, unpaid online, paid online] get shown numbers 1 and 2.
                        xh = xh + 1;
                        cxzf.xh = xh;
                        // Each tag is read with Item(0). A missing tag returns null, the InnerText
                        // access throws, and the outer catch aborts the whole search with the
                        // exception message.
                        cxzf.zsxmdm = ((XmlElement)values.ChildNodes[i]).GetElementsByTagName("zsxmDm").Item(0).InnerText.ToString();
                        // pzzldm keeps the raw code for the hidden column and for the correction
                        // loaders.
                        cxzf.pzzldm = ((XmlElement)values.ChildNodes[i]).GetElementsByTagName("yzpzzlDm").Item(0).InnerText.ToString();
                        // pzzlmc gets the voucher code too. The binding-complete handler replaces
                        // it with the form name for display.
                        cxzf.pzzlmc = ((XmlElement)values.ChildNodes[i]).GetElementsByTagName("yzpzzlDm").Item(0).InnerText.ToString();
                        // The raw filing date string goes into sbrq.
                        cxzf.sbrq = ((XmlElement)values.ChildNodes[i]).GetElementsByTagName("sbrq").Item(0).InnerText.ToString();
                        // Filing method code. Only "32" passes the filter below.
                        cxzf.sbfsdm = ((XmlElement)values.ChildNodes[i]).GetElementsByTagName("sbfsDm").Item(0).InnerText.ToString();
                        // The owed amount is normalised to a decimal string so the N2 column
                        // format can show it, for example "1234.5".
                        cxzf.kkje = TS_DataConvert.GetDecimalFromCellText(((XmlElement)values.ChildNodes[i]).GetElementsByTagName("ybtse").Item(0).InnerText.ToString()).ToString();
                        // The return's tax-period start and end. The double-click sends them to
                        // RedSBGZCS and to the correction request templates.
                        cxzf.sqq = ((XmlElement)values.ChildNodes[i]).GetElementsByTagName("skssqq").Item(0).InnerText.ToString();
                        cxzf.sqz = ((XmlElement)values.ChildNodes[i]).GetElementsByTagName("skssqz").Item(0).InnerText.ToString();
                        // Voucher sequence number. It identifies the return in the payment check
                        // and in the lst_public check before correction.
                        cxzf.pzxh = ((XmlElement)values.ChildNodes[i]).GetElementsByTagName("pzxh").Item(0).InnerText.ToString();
                        // Declaration UUID, passed on to each correction request.
                        cxzf.sbuuid = ((XmlElement)values.ChildNodes[i]).GetElementsByTagName("sbuuid").Item(0).InnerText.ToString();
                        //过滤征收项目代码10106及非网络申报的记录
                        if (cxzf.zsxmdm == "10106")
                            xh = xh - 1;
                        else if (cxzf.sbfsdm != "32")
                            xh = xh - 1;
                        else
                        {
                            //查询划款状态
                            ls_sf_hk_bs = "N";
                            // A new document for the payment-status request of this record only.
                            XmlDocument xmlHKZT = new XmlDocument();
                            // No resolver, so the payment template cannot load external entities.
                            xmlHKZT.XmlResolver = null;
                            // The payment-status template is loaded again for each record, so one
                            // record's filled values can't leak into the next request.
                            xmlHKZT.Load(Path.Combine(Application.StartupPath, @"TaxService\SBMB\TaxMLBw_HXZG_ZS_HKZT.xml"));

                            // The payment template's taxML node, whose children are filled by
                            // position.
                            XmlNode node1 = SBBW_XmlOpr.GetNodeByPath(xmlHKZT, "taxML");
                            // Child 0 gets the registration number. Child 1 is left as the
                            // template has it.
                            node1.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh.ToString(); //登记序号
                            // The payment query uses the filing-date range from the form, not the
                            // record's own tax period. So every record in one search sends the
                            // same request apart from timing.
                            node1.ChildNodes.Item(2).InnerText = nudYear_q.Value.ToString() + nudmonth_q.Value.ToString().PadLeft(2, '0') + "01"; //缴款申报期起
                            // Child 3 is the filing-end date, built like the main query's end
                            // date, for example YYYY0531 for month 5.
                            node1.ChildNodes.Item(3).InnerText = nudYear_z.Value.ToString() + nudmonth_z.Value.ToString().PadLeft(2, '0') +
                                                                       DateTime.DaysInMonth(int.Parse(nudYear_z.Value.ToString()), int.Parse(nudmonth_z.Value.ToString())).ToString(); //缴款申报期至
                            // Child 4 is the tax authority code from the company settings.
                            node1.ChildNodes.Item(4).InnerText = PublicInfo.Sys_Comp.G3_zgswjDm.ToString(); //主管税务机关代码

                            // The filled payment request, serialised for compression.
                            string xml1 = xmlHKZT.InnerXml;

                            //划款状态查询
                            dsParm = DsParm.GetTranSeq("HKCX");
                            // Progress falls back to 40 for every status call and reaches 100 only
                            // after all records are done.
                            tspbInfo.Value = 40;
                            Application.DoEvents();
                            // This is one server round trip per online record inside the loop. A
                            // search returning many records makes that many status calls before
                            // the grid fills.
                            var result1 = new DsSoap().Submit_Request("SJJZ.ZS.CXWHKDZJFJLTOJK.Commom", SB_CompressStr.Compress(xml1));
                            // When the status call fails, ls_sf_hk_bs keeps the "N" set above and
                            // the record is treated as unpaid.
                            if (result1.Flag)
                            {
                                try
                                {
                                    // Replaces the template with the reply so dzjkqkGrid can be
                                    // searched.
                                    xmlHKZT.LoadXml(result1.Value);
                                }
                                catch
                                {
                                    // If the reply cannot be parsed, xmlHKZT still holds the
                                    // request template, and the dzjkqkGrid lookup below runs
                                    // against that.
                                    ls_sf_hk_bs = "N";
                                }
                                // Item(0) is null when the tag is absent. The ChildNodes access
                                // below then throws and the outer catch ends the search.
                                var zwmxxs = xmlHKZT.GetElementsByTagName("dzjkqkGrid").Item(0);
                                // An empty dzjkqkGrid means no paid vouchers came back, so the
                                // return is treated as unpaid.
                                if (zwmxxs.ChildNodes.Count > 0)
                                {
                                    // Compares every row's yzpzxh with this record's pzxh until
                                    // one matches.
                                    for (int j = 0; j < zwmxxs.ChildNodes.Count; j++)
                                    {
                                        // A return counts as paid ("Y") when any row of dzjkqkGrid
                                        // has a yzpzxh equal to this return's pzxh. The loop stops
                                        // at the first match. Rows that don't match leave "N"
                                        // until a match turns up.
                                        if (((XmlElement)zwmxxs.ChildNodes[j]).GetElementsByTagName("yzpzxh").Item(0).InnerText.ToString() == cxzf.pzxh.ToString())
                                        {
                                            // The match marks this return as paid.
                                            ls_sf_hk_bs = "Y";
                                            // One matching row is enough, so later rows are not
                                            // checked.
                                            break;
                                        }
                                        else
                                        {
                                            // Keeps the unpaid mark while no row has matched yet.
                                            ls_sf_hk_bs = "N";
                                        }
                                    }
                                }
                                else
                                {
                                    // An empty grid means no paid voucher for this query.
                                    ls_sf_hk_bs = "N";
                                }
                            }
                            // ls_sf_hk_bs is a form field, not a local. It is reset to "N" before
                            // each payment-status call, so a failed call counts as unpaid.
                            // Get_GZ_BDA0610678_info checks the double-clicked row against
                            // lst_public, which holds only the records found paid here.
                            if (ls_sf_hk_bs == "N")
                                xh = xh - 1;
                            else
                            loSbxx.Add(cxzf);
                        }
                    }
                    // Setting DataSource raises DataBindingComplete, which swaps code values in
                    // the cells for readable names.
                    dgvBXX.DataSource = loSbxx;
                    // This list is kept for the correction form opened from BDA0610678.
                    lst_public = loSbxx;
                    // Count() here reads the List's own Count through LINQ.
                    if (loSbxx.Count() == 0)
                    {
                        // Warns but still returns true, because the search itself succeeded.
                        MessageEx.ShowWarnMsg("系统提示", "没有查询到符合条件的记录。");
                    }
                    // Sets the status to finished and the progress to 100 after binding.
                    tsslInfo.Text = "查询完成...";
                    tspbInfo.Value = 100;
                    Application.DoEvents();
                    // True means the request and the parsing finished, even if no rows were kept.
                    return true;
                }
                catch (Exception ex)
                {
                    // Shows the exception message. Unlike the failed-request branch below, this
                    // path leaves the grid and lst_public holding the earlier search.
                    MessageEx.ShowWarnMsg(ex.Message);
                    // Marks the search as failed in the status strip.
                    tsslInfo.Text = "查询失败...";
                    tspbInfo.Value = 100;
                    Application.DoEvents();
                    // False lets callers know the grid may be stale.
                    return false;
                }
            }
            else
            {
                // The error text from result.Value is logged as an exception message.
                Log.Error("HttpClient", new Exception(result.Value));
                // The same service text is shown to the user.
                MessageEx.ShowWarnMsg(result.Value);
                tsslInfo.Text = "查询失败...";
                tspbInfo.Value = 100;
                Application.DoEvents();
                // On failure the grid is bound to the empty list, which clears the previous
                // results.
                dgvBXX.DataSource = loSbxx;
                // Reached after the grid was cleared by binding the empty list.
                return false;
            }
        }

        #region "申报状态回写"
        /// <summary>
        /// 申报状态回写
        /// </summary>
        public void UpdateSBState()
        {
        }
        #endregion

        #region 局端返回提前更正次数
        /// <summary>
        /// Builds a SQL count over etax.sw_sx_fjsgzrz for one registration number, tax period and
        /// voucher type, and sends it to the generic query service. It returns the "flag" text from
        /// the reply, or "" when the call fails.
        /// </summary>
        private string RedSBGZCS(string pzzldm, string sqq, string sqz)
        {
            // Stays "" when Flag is false, and that value reaches the limit check in the
            // double-click handler.
            string cxcs = "";
            // The query uses FxDjxh, while the XML templates use G3_djxh.
            Sys_Comp SysComp = PublicInfo.Sys_Comp;
            // Holds the reply. Its resolver is off like every other document here.
            XmlDocument xmlcxmx = new XmlDocument();
            xmlcxmx.XmlResolver = null;
            // The SQL text is assembled here and is itself the request body.
            System.Text.StringBuilder strxml = new System.Text.StringBuilder();

            //登记序号(本场逻辑登记号改变)
            strxml.Append("select count(*) from etax.sw_sx_fjsgzrz ");
            // Every value is wrapped in single quotes after EscapeSqlValue doubles any embedded
            // quote. Example: O'B becomes 'O''B'. sqq and sqz must be in yyyy-mm-dd form to match
            // the to_date mask.
            strxml.Append(" where djxh= '" + EscapeSqlValue(SysComp.FxDjxh) + "' and sqq= to_date('" + EscapeSqlValue(sqq) + "','yyyy-mm-dd') and sqz= to_date('" + EscapeSqlValue(sqz) + "','yyyy-mm-dd') and pzzldm ='" + EscapeSqlValue(pzzldm) + "' ");

            // The SQL string is compressed and sent just like the XML requests elsewhere.
            var result = new DsSoap().Submit_Request("SJJZ.DALNEREN.TYBZCX.Commom", SB_CompressStr.Compress(strxml.ToString()));

            // Only a returned reply is parsed. Otherwise the method returns cxcs unchanged.
            if (result.Flag)
            {
                try
                {
                    // Parses the reply that should contain dalnerenFlagGrid.
                    xmlcxmx.LoadXml(result.Value);
                }
                catch (Exception ex)
                {
                    // Warns about a malformed reply. Execution then continues past this catch to
                    // the lookup below.
                    MessageEx.ShowWarnMsg("电子税务局系统异常：/r/n局端返回报文格式错误！");
                    Log.Error("加载查询返回报文异常", ex);
                    // Clears the result before the lookup below runs on the unparsed document.
                    cxcs = "";
                }

                // Item(0) is null when the grid tag is missing from the reply.
                var zwmxxs1 = xmlcxmx.GetElementsByTagName("dalnerenFlagGrid").Item(0);
                // The first child of dalnerenFlagGrid carries a single "flag" element, which this
                // method returns as the correction count. When the request fails, cxcs stays "".
                cxcs = ((XmlElement)zwmxxs1.ChildNodes[0]).GetElementsByTagName("flag").Item(0).InnerText.ToString();

            }
            // Returns the count as text. The caller converts it with GetDecimalFromCellText.
            return cxcs;
        }

        /// <summary>
        /// Doubles every single quote so the value stays inside its SQL string literal.
        /// Convert.ToString turns null into an empty string.
        /// </summary>
        private static string EscapeSqlValue(object value)
        {
            // Example: pzzldm BDA0610678 has no quote and passes through unchanged.
            return Convert.ToString(value).Replace("'", "''");
        }
        #endregion
        /// <summary>
        /// 是否正在编辑
        /// </summary>
        public bool IsEditing()
        {
            // Always false, so callers that check IsEditing never see this form as busy.
            return false;
        }
        //*******************************个性化申报菜单更正操作****************************************
        private void dgvBXX_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Holds the count text from RedSBGZCS for the branch taken below.
            string cxcs = "";
            // A header double-click gives RowIndex -1 and does nothing.
            if (e.RowIndex >= 0)
            {
                // The bound record. Its zsxmdm and pzzlmc already hold names written by
                // DataBindingComplete.
                TS_SB_CXZF zf = dgvBXX.Rows[e.RowIndex].DataBoundItem as TS_SB_CXZF;
                // When ls_yzpzzl_dm matches no case, no correction runs and the handler goes
                // straight to the refresh below.
                switch (ls_yzpzzl_dm)
                {
                    case "BDA0610683":
                        // Limit of 3 for this voucher type. A count of 2 passes and a count of 3
                        // is rejected.
                        gs_cs = 3;
                        // The limit check uses ls_yzpzzl_dm, the code chosen in the combo at the
                        // last query, not the row's pzzldm. The switch also branches on that same
                        // value, so a row is routed by the search filter.
                        cxcs = RedSBGZCS(ls_yzpzzl_dm, zf.sqq, zf.sqz);
                        // cxcs is the count string the server returns. A count at or above gs_cs
                        // blocks the correction. Example: BDA0610678 with gs_cs 1 and a returned
                        // "1" is rejected, while "0" opens the correction window.
                        if (TS_DataConvert.GetDecimalFromCellText(cxcs) >= gs_cs)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "《土地增值税纳税申报表（一）》更正次数为" + gs_cs + "次，您已经超过此次数，请核实！");
                            return;
                        }
                        else
                            Get_GZ_BDA0610683_info(zf.sqq, zf.sqz, zf.pzzldm, zf.pzxh, zf.sbuuid);
                        // Leaves the switch so the refresh runs after the dialog closes.
                        break;
                    case "BDA0610678":
                        // Limit of 1, so any earlier correction on the server blocks this one.
                        gs_cs = 1;
                        // Asks the server how many corrections it has for this period and voucher
                        // type.
                        cxcs = RedSBGZCS(ls_yzpzzl_dm, zf.sqq, zf.sqz);
                        if (TS_DataConvert.GetDecimalFromCellText(cxcs) >= gs_cs)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "《城建税、教育费附加、地方教育附加税（费）申报表》更正次数为" + gs_cs + "次，您已经超过此次数，请核实！");
                            return;
                        }
                        else
                            Get_GZ_BDA0610678_info(zf.sqq, zf.sqz, zf.pzzldm, zf.pzxh, zf.sbuuid);
                        // The refresh below runs after the city-construction correction form
                        // closes.
                        break;
                    case "BDA0610100":  //政府基金
                        // Limit of 99 for government-fund returns.
                        gs_cs = 99;
                        // Same count query, using the routing code and the row's tax period.
                        cxcs = RedSBGZCS(ls_yzpzzl_dm, zf.sqq, zf.sqz);
                        if (TS_DataConvert.GetDecimalFromCellText(cxcs) >= gs_cs)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "《政府基金》更正次数为" + gs_cs + "次，您已经超过此次数，请核实！");
                            return;
                        }
                        else
                        {
                            // The branch compares zsxmdm to a display name, not a code. That
                            // matches only after the binding-complete handler has rewritten the
                            // cell text.
                            if (zf.zsxmdm == "残疾人就业保障金")
                            {
                                // Disability employment security fund rows go to the loader that
                                // fills the Cbj lists.
                                Get_GZ_BDA0610100CBJ_info(zf.sqq, zf.sqz, zf.pzzldm, zf.pzxh, zf.sbuuid);
                            }
                            else
                            {
                                // Any other levy item under this voucher type goes to the loader
                                // that fills the Jjgf lists.
                                Get_GZ_BDA0610100TYSB_info(zf.sqq, zf.sqz, zf.pzzldm, zf.pzxh, zf.sbuuid);
                            }
                        }
                         
                        // Both fund branches reach the refresh below.
                        break;
                    case "BDA0611054":
                        // Limit of 991 for non-tax income returns.
                        gs_cs = 991;
                        // Same count query for the non-tax income voucher type.
                        cxcs = RedSBGZCS(ls_yzpzzl_dm, zf.sqq, zf.sqz);
                        if (TS_DataConvert.GetDecimalFromCellText(cxcs) >= gs_cs)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "《非税收入通用申报》更正次数为" + gs_cs + "次，您已经超过此次数，请核实！");
                            return;
                        }
                        else
                            Get_GZ_BDA0611054_info(zf.sqq, zf.sqz, zf.pzzldm, zf.pzxh, zf.sbuuid);
                        // The refresh below runs after the non-tax income form closes.
                        break;


                }
                // Runs the query again after the correction dialog closes, so the grid reflects
                // the new state. When the limit message returns early above, this refresh is
                // skipped.
                if (!UpdateFKXXALL())
                {
                    // The handler ends here anyway, so this return only shows the result was
                    // checked.
                    return;
                }
            }
        }
        /// <summary>
        /// Loads the correction starting data for one land appreciation tax pre-collection return.
        /// It fills the request template, calls the init service and parses taxpayer, attachment
        /// and declaration sections into three lists. It then shows GovFundReturnForm modally, and
        /// any failure returns before the form opens.
        /// </summary>
        private void Get_GZ_BDA0610683_info(string sqq, string sqz, string pzzldm, string pzxh, string sbuuid)
        {
            #region 土地增值税纳税人预征缴纳税款更正（BDA0610683）

            // Request template for this correction init, read from the SBGZ folder.
            var doc8 = new XmlDocument();
            // Turns off external resolution before the template loads.
            doc8.XmlResolver = null;
            //查询报文
            doc8.Load(Path.Combine(Application.StartupPath, @"TaxService\SBMB\SBGZ\TaxMLBw_HXZG_SB_GZ_TDZZS_CSH_Request_V1.0.xml"));

            // The sbTdzzscxVO node holds the seven positional request fields.
            var node8 = SBBW_XmlOpr.GetNodeByPath(doc8, "taxML/sbTdzzscxVO");
            // Positions 0 to 6 must follow the child order of sbTdzzscxVO in the request template.
            // Indexes out of range throw before the request is sent.
            node8.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh.ToString();                 //登记序号
            // The tax-period start and end come from the double-clicked row.
            node8.ChildNodes.Item(1).InnerText = sqq;
            node8.ChildNodes.Item(2).InnerText = sqz;
            // Child 3 receives the fixed value "11", as in the other correction requests.
            node8.ChildNodes.Item(3).InnerText = "11";
            // pzzldm is the row's voucher code from the hidden column.
            node8.ChildNodes.Item(4).InnerText = pzzldm;
            // pzxh and sbuuid identify the exact return to correct.
            node8.ChildNodes.Item(5).InnerText = pzxh;
            node8.ChildNodes.Item(6).InnerText = sbuuid;

            // The filled request, serialised before compression.
            string str8 = doc8.InnerXml;

            //申报信息更正
            XmlDocument xmls8 = new XmlDocument();
            // Reply document, kept apart from the request document.
            xmls8.XmlResolver = null;

            // The land appreciation tax correction init service gets the compressed request.
            var result8 = new DsSoap().Submit_Request("SJJZ.SB.TDZZSFDCQYCWGZINIT.Commom", SB_CompressStr.Compress(str8));
            // Only a returned reply leads to parsing and the form.
            if (result8.Flag)
            {
                // At most one taxpayer record, because of the break in the loop below.
                List<LandTaxTaxpayer> loNSRXX8 = new List<LandTaxTaxpayer>();
                // At most one attachment record.
                List<LandTaxAttachment> loFJXX8 = new List<LandTaxAttachment>(); ;

                // One declaration row per child of sbbxxfdckfGrid.
                List<LandTaxDeclaration> loSBBXX8 = new List<LandTaxDeclaration>();

                //解析查询返回结果
                try
                {
                    try
                    {
                        // Parses the service reply.
                        xmls8.LoadXml(result8.Value);
                    }
                    catch (Exception ex)
                    {
                        // Warns about a malformed reply before giving up.
                        MessageEx.ShowWarnMsg("查询失败 错误信息：局端返回报文格式错误！");
                        Log.Error("加载查询返回报文异常", ex);
                        // No form opens when the reply cannot be parsed.
                        return;
                    }
                    // Item(0) is null when nsrxxForm is absent, and the loop bound below then
                    // throws into the outer catch.
                    var vals = xmls8.GetElementsByTagName("nsrxxForm").Item(0);
                    // Placeholder, replaced inside the loop.
                    LandTaxTaxpayer loNSRXX21 = new LandTaxTaxpayer();
                    // The loop body ends with break, so it runs at most once and reads from vals
                    // itself rather than from a child. Because the bound is Count - 1, nsrxxForm
                    // needs at least two children, or the list stays empty.
                    for (int i = 0; i < vals.ChildNodes.Count - 1; i++)
                    {
                        // pzxh and sbuuid are copied from the arguments, not from the reply.
                        loNSRXX21 = new LandTaxTaxpayer
                        {
                            nsrsbh = string.Empty,
                            nsrmc = string.Empty,
                            skssqq = string.Empty,
                            skssqz = string.Empty,
                            sbsxDm1 = string.Empty,
                            sbrq1 = string.Empty,
                            tbrq = string.Empty,
                            bdcxmbh = string.Empty,
                            xmmc = string.Empty,
                            xmdz = string.Empty,
                            syZgswskfjDm = string.Empty,
                            syJdxzDm = string.Empty,
                            pzxh = pzxh,
                            sbuuid = sbuuid
                        };
                        // GetElementsByTagName searches every descendant of nsrxxForm. The Count >
                        // 0 guard gives "" for a missing tag, and each found tag is looked up
                        // twice.
                        loNSRXX21.nsrsbh = ((XmlElement)vals).GetElementsByTagName("nsrsbh").Count > 0 ? ((XmlElement)vals).GetElementsByTagName("nsrsbh").Item(0).InnerText : ""; //纳税人识别号
                        loNSRXX21.nsrmc = ((XmlElement)vals).GetElementsByTagName("nsrmc").Count > 0 ? ((XmlElement)vals).GetElementsByTagName("nsrmc").Item(0).InnerText : ""; //纳税人名称
                        loNSRXX21.skssqq = ((XmlElement)vals).GetElementsByTagName("skssqq").Count > 0 ? ((XmlElement)vals).GetElementsByTagName("skssqq").Item(0).InnerText : ""; //税款所属期起
                        loNSRXX21.skssqz = ((XmlElement)vals).GetElementsByTagName("skssqz").Count > 0 ? ((XmlElement)vals).GetElementsByTagName("skssqz").Item(0).InnerText : ""; //税款所属期止
                        loNSRXX21.sbsxDm1 = ((XmlElement)vals).GetElementsByTagName("sbsxDm1").Count > 0 ? ((XmlElement)vals).GetElementsByTagName("sbsxDm1").Item(0).InnerText : ""; //申报类型代码
                        loNSRXX21.sbrq1 = ((XmlElement)vals).GetElementsByTagName("sbrq1").Count > 0 ? ((XmlElement)vals).GetElementsByTagName("sbrq1").Item(0).InnerText : ""; //申报日期
                        loNSRXX21.tbrq = ((XmlElement)vals).GetElementsByTagName("tbrq").Count > 0 ? ((XmlElement)vals).GetElementsByTagName("tbrq").Item(0).InnerText : ""; //填报日期
                        loNSRXX21.bdcxmbh = ((XmlElement)vals).GetElementsByTagName("bdcxmbh").Count > 0 ? ((XmlElement)vals).GetElementsByTagName("bdcxmbh").Item(0).InnerText : ""; //不动产项目编号
                        loNSRXX21.xmmc = ((XmlElement)vals).GetElementsByTagName("xmmc").Count > 0 ? ((XmlElement)vals).GetElementsByTagName("xmmc").Item(0).InnerText : "";  //项目名称
                        loNSRXX21.xmdz = ((XmlElement)vals).GetElementsByTagName("xmdz").Count > 0 ? ((XmlElement)vals).GetElementsByTagName("xmdz").Item(0).InnerText : "";     //项目地址
                        loNSRXX21.syZgswskfjDm = ((XmlElement)vals).GetElementsByTagName("syZgswskfjDm").Count > 0 ? ((XmlElement)vals).GetElementsByTagName("syZgswskfjDm").Item(0).InnerText : ""; //所属主管税务所(科、分局)代码
                        loNSRXX21.syJdxzDm = ((XmlElement)vals).GetElementsByTagName("syJdxzDm").Count > 0 ? ((XmlElement)vals).GetElementsByTagName("syJdxzDm").Item(0).InnerText : "";         //使用_街道乡镇代码          

                        // Adds the one taxpayer record.
                        loNSRXX8.Add(loNSRXX21);

                        // Stops after the first pass.
                        break;
                    }
                    // Attachment section of the reply. A missing tag leads to the outer catch.
                    var values1 = xmls8.GetElementsByTagName("fjxxForm").Item(0);
                    // Placeholder, replaced inside the loop.
                    LandTaxAttachment loFJXX21 = new LandTaxAttachment();
                    // Same single-pass pattern as above. fjxxForm needs at least two children
                    // before any attachment record is added.
                    for (int i = 0; i < values1.ChildNodes.Count - 1; i++)
                    {
                        // All four fields start as "" before the reply is read.
                        loFJXX21 = new LandTaxAttachment
                        {
                            slr = string.Empty,
                            slrq = string.Empty,
                            slswjg = string.Empty,
                            swdlrmc = string.Empty
                        };

                        // Reads from the fjxxForm element itself, not from a child node.
                        loFJXX21.slr = ((XmlElement)values1).GetElementsByTagName("slr").Count > 0 ? ((XmlElement)values1).GetElementsByTagName("slr").Item(0).InnerText : ""; //受理人
                        loFJXX21.slrq = ((XmlElement)values1).GetElementsByTagName("slrq").Count > 0 ? ((XmlElement)values1).GetElementsByTagName("slrq").Item(0).InnerText : ""; //受理日期
                        loFJXX21.slswjg = ((XmlElement)values1).GetElementsByTagName("slswjg").Count > 0 ? ((XmlElement)values1).GetElementsByTagName("slswjg").Item(0).InnerText : "";  //受理税务机关
                        loFJXX21.swdlrmc = ((XmlElement)values1).GetElementsByTagName("swdlrmc").Count > 0 ? ((XmlElement)values1).GetElementsByTagName("swdlrmc").Item(0).InnerText : ""; //受托代理商名称                 
                        // Adds the one attachment record.
                        loFJXX8.Add(loFJXX21);
                        // Ends the single pass.
                        break;
                    }

                    //表体信息
                    XmlNode values6 = xmls8.GetElementsByTagName("sbbxxfdckfGrid").Item(0);
                    // Placeholder, replaced for each grid row.
                    LandTaxDeclaration loSBBXX21 = new LandTaxDeclaration();
                    // No break here, so every child of sbbxxfdckfGrid becomes one declaration row.
                    for (int i = 0; i < values6.ChildNodes.Count; i++)
                    {
                        // Eleven string fields, all "" to begin with.
                        loSBBXX21 = new LandTaxDeclaration
                        {
                            zsxmDm = string.Empty,
                            zspmDm = string.Empty,
                            zszmDm = string.Empty,
                            yssr = string.Empty,
                            hbsr = string.Empty,
                            swsrjqtsr = string.Empty,
                            stxssr = string.Empty,
                            yzl = string.Empty,
                            ynse = string.Empty,
                            yjse = string.Empty,
                            ybtse = string.Empty
                        };
                        // Each field is read from the row's own child element, with "" when the
                        // tag is missing.
                        loSBBXX21.zsxmDm =
                            ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("zsxmDm").Count > 0
                                ? ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("zsxmDm").Item(0).InnerText
                                : "";
                        //税(费)种
                        loSBBXX21.zspmDm =
                            ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("zspmDm").Count > 0
                                ? ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("zspmDm").Item(0).InnerText
                                : "";
                        //税(费)目
                        loSBBXX21.zszmDm =
                            ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("zszmDm").Count > 0
                                ? ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("zszmDm").Item(0).InnerText
                                : "";
                        //子目
                        loSBBXX21.yssr =
                            ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("yssr").Count > 0
                                ? ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("yssr").Item(0).InnerText : "";
                        //应削收入
                        loSBBXX21.hbsr =
                            ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("hbsr").Count > 0
                                ? ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("hbsr").Item(0).InnerText : "";
                        //货币收入
                        loSBBXX21.swsrjqtsr =
                            ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("swsrjqtsr").Count > 0
                                ? ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("swsrjqtsr").Item(0).InnerText : "";
                        //实物收入及其他收入  
                        loSBBXX21.stxssr =
                            ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("stxssr").Count > 0
                                ? ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("stxssr").Item(0).InnerText : "";
                        //视同销售收入        
                        loSBBXX21.yzl =
                            ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("yzl").Count > 0
                                ? ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("yzl").Item(0).InnerText : "";
                        //增值额（应纳税所得额）                   
                        loSBBXX21.ynse =
                            ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("ynse").Count > 0
                                ? ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("ynse").Item(0).InnerText : "";
                        //应纳税额                  
                        loSBBXX21.yjse =
                            ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("yjse").Count > 0
                                ? ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("yjse").Item(0).InnerText : "";
                        // The last field read for each row.
                        loSBBXX21.ybtse =
                            ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("ybtse").Count > 0
                                ? ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("ybtse").Item(0).InnerText : "";
                        // Adds one declaration row per grid child.
                        loSBBXX8.Add(loSBBXX21);
                    }

                }
                catch (Exception ex)
                {
                    // Parsing errors, such as a missing section, are reported with the exception
                    // message and open no form.
                    MessageEx.ShowWarnMsg("解析局端返回报文失败！" + ex.Message);
                    // Leaves without opening the form.
                    return;
                }
                //跳转到土地增值税更正页面
                GovFundReturnForm TDZZSfrmSBB = new GovFundReturnForm();
                // The voucher code tells the shared form which return type it holds.
                TDZZSfrmSBB.VoucherTypeCode = pzzldm;
                // Attachment records, at most one.
                TDZZSfrmSBB.AttachmentInfoList = loFJXX8;
                // Taxpayer records, at most one.
                TDZZSfrmSBB.LandTaxTaxpayerRecords = loNSRXX8;
                // Declaration rows.
                TDZZSfrmSBB.LandTaxDeclarationRecords = loSBBXX8;
                // Blocks until the user closes the form. Then the double-click handler reruns the
                // search.
                TDZZSfrmSBB.ShowDialog();
            }
            else
            {
                // A failed call logs the service text as an exception.
                Log.Error("HttpClient", new Exception(result8.Value));
                // Shows a generic network message rather than the service text.
                MessageEx.ShowWarnMsg("接收局端反馈信息失败\r\n请检查网络");
            }

            #endregion
        }

        /// <summary>
        /// Loads the correction data for a city-construction and education-surcharge return. It
        /// reads three reply sections into lists. Unlike the other loaders, it checks lst_public
        /// for a paid record with this pzxh before opening WageDeclarationForm.
        /// </summary>
        private void Get_GZ_BDA0610678_info(string sqq, string sqz, string pzzldm, string pzxh, string sbuuid)
        {
            #region 3.	城建税教育费附加地方教育附加税（费）费申报表更正（BDA0610678）

            // Main-form records, at most one because the loop below ends with break.
            List<TS_GZ_CJS_ZB> lst_zb = new List<TS_GZ_CJS_ZB>();
            // One row per child of sbxxGrid.
            List<TS_GZ_CJS_SBB> lst_sbb = new List<TS_GZ_CJS_SBB>();
            // Agent and acceptance records, at most one.
            List<TS_GZ_CJS_BW> lst_bw = new List<TS_GZ_CJS_BW>();

            // Request template for this correction init.
            var xml_203 = new XmlDocument();
            // Turns off external resolution for the template.
            xml_203.XmlResolver = null;
            //查询报文
            xml_203.Load(Path.Combine(Application.StartupPath, @"TaxService\SBMB\TaxMLBw_HXZG_SB_GZ_CSH.xml"));

            // SBNsrxxJhVO holds the seven positional request fields.
            XmlNode node_8 = SBBW_XmlOpr.GetNodeByPath(xml_203, "taxML/SBNsrxxJhVO");
            // Child 0 is the registration number from the company settings.
            node_8.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh.ToString();                 //登记序号
            // The row's tax-period start and end fill children 1 and 2.
            node_8.ChildNodes.Item(1).InnerText = sqq;
            node_8.ChildNodes.Item(2).InnerText = sqz;
            // Same fixed "11" in child 3 as the other loaders.
            node_8.ChildNodes.Item(3).InnerText = "11";
            // Children 4 to 6 take the row's voucher code, pzxh and sbuuid.
            node_8.ChildNodes.Item(4).InnerText = pzzldm;
            node_8.ChildNodes.Item(5).InnerText = pzxh;
            node_8.ChildNodes.Item(6).InnerText = sbuuid;

            // The filled request, ready for compression.
            string str_321 = xml_203.InnerXml;

            XmlDocument xmls_21 = new XmlDocument();
            // Resolver off for the reply document.
            xmls_21.XmlResolver = null;

            // The surcharge correction init service gets the compressed request.
            var result = new DsSoap().Submit_Request("SJJZ.SB.FJSSBCWGZCSHQCS.Commom",  SB_CompressStr.Compress(str_321));
            //查询申报信息
            if (result.Flag)
            {
                //解析查询返回结果
                try
                {
                    try
                    {
                        // Parses the service reply.
                        xmls_21.LoadXml(result.Value);
                    }
                    catch (Exception ex)
                    {
                        // Warns about a malformed reply before giving up.
                        MessageEx.ShowWarnMsg("查询失败 错误信息：局端返回报文格式错误！");
                        Log.Error("加载查询返回报文异常", ex);
                        // Returns before the paid check and without opening a form.
                        return;
                    }
                    // fjssbb is the main-form section. A missing tag throws into the outer catch
                    // through the loop bound.
                    var vals = xmls_21.GetElementsByTagName("fjssbb").Item(0);
                    // Placeholder, replaced inside the loop.
                    TS_GZ_CJS_ZB zb = new TS_GZ_CJS_ZB();
                    // Runs at most once because of the break at the end, and reads the first child
                    // of fjssbb. It needs at least two children to run.
                    for (int i = 0; i < vals.ChildNodes.Count - 1; i++)
                    {
                        // All eleven fields start as "" before the per-field reads.
                        zb = new TS_GZ_CJS_ZB
                        {
                            nsrsbh = string.Empty,
                            nsrmc = string.Empty,
                            sbrq = string.Empty,
                            sqq = string.Empty,
                            sqz = string.Empty,
                            djzclx = string.Empty,
                            hy = string.Empty,
                            zjlx = string.Empty,
                            zjhm = string.Empty,
                            lxr = string.Empty,
                            djlx = string.Empty
                        };
                        // Each field has its own try, so a missing tag (Item(0) returns null)
                        // leaves just that field empty instead of dropping the whole record.
                        try
                        {
                            // Reads from child i of fjssbb, unlike the land-tax loader, which
                            // reads the section element itself.
                            zb.nsrsbh = ((XmlElement)vals.ChildNodes[i]).GetElementsByTagName("nsrsbh").Item(0).InnerText.ToString();//纳税人识别号
                        }
                        catch
                        {
                            zb.nsrsbh = "";
                        }
                        try
                        {
                            zb.nsrmc = ((XmlElement)vals.ChildNodes[i]).GetElementsByTagName("nsrmc").Item(0).InnerText.ToString();//纳税人名称
                        }
                        catch
                        {
                            zb.nsrmc = "";
                        }
                        try
                        {
                            // The filing date comes from the sbrq1 tag, not sbrq.
                            zb.sbrq = ((XmlElement)vals.ChildNodes[i]).GetElementsByTagName("sbrq1").Item(0).InnerText.ToString();//申报日期
                        }
                        catch
                        {
                            zb.sbrq = "";
                        }
                        try
                        {
                            zb.sqq = ((XmlElement)vals.ChildNodes[i]).GetElementsByTagName("skssqq").Item(0).InnerText.ToString();//税款所属期起
                        }
                        catch
                        {
                            zb.sqq = "";
                        }
                        try
                        {
                            zb.sqz = ((XmlElement)vals.ChildNodes[i]).GetElementsByTagName("skssqz").Item(0).InnerText.ToString();//税款所属期止
                        }
                        catch
                        {
                            zb.sqz = "";
                        }
                        try
                        {
                            // djzclx reads the djzclxDm tag.
                            zb.djzclx = ((XmlElement)vals.ChildNodes[i]).GetElementsByTagName("djzclxDm").Item(0).InnerText.ToString();//登记类型

                        }
                        catch
                        {
                            zb.djzclx = "";
                        }
                        try
                        {
                            zb.hy = ((XmlElement)vals.ChildNodes[i]).GetElementsByTagName("hyDm").Item(0).InnerText.ToString();//行业代码

                        }
                        catch
                        {
                            zb.hy = "";
                        }
                        try
                        {
                            zb.zjlx = ((XmlElement)vals.ChildNodes[i]).GetElementsByTagName("sfzjlx").Item(0).InnerText.ToString();//证件类型

                        }
                        catch
                        {
                            zb.zjlx = "";
                        }
                        try
                        {
                            zb.zjhm = ((XmlElement)vals.ChildNodes[i]).GetElementsByTagName("zjhm").Item(0).InnerText.ToString();//证件号码

                        }
                        catch
                        {
                            zb.zjhm = "";
                        }
                        try
                        {
                            // lxr is filled from the lxfs tag.
                            zb.lxr = ((XmlElement)vals.ChildNodes[i]).GetElementsByTagName("lxfs").Item(0).InnerText.ToString();//联系人

                        }
                        catch
                        {
                            zb.lxr = "";
                        }
                        try
                        {
                            zb.djlx = ((XmlElement)vals.ChildNodes[i]).GetElementsByTagName("djlx").Item(0).InnerText.ToString();//登记类型
                        }
                        catch
                        {
                            zb.djlx = "";
                        }
                        // Adds the one main-form record.
                        lst_zb.Add(zb);
                        // Stops after the first child.
                        break;
                    }
                    //--------主表

                    //--------申报表
                    vals = xmls_21.GetElementsByTagName("sbxxGrid").Item(0);
                    // Placeholder, replaced for each grid row.
                    TS_GZ_CJS_SBB sbb = new TS_GZ_CJS_SBB();
                    // No break, so every child of sbxxGrid becomes a declaration row.
                    for (int i = 0; i < vals.ChildNodes.Count; i++)
                    {
                        // Sixteen string fields, all "" to begin with.
                        sbb = new TS_GZ_CJS_SBB
                        {
                            zsxmDm = string.Empty,
                            zspmDm = string.Empty,
                            ybzzs = string.Empty,
                            zzsmdse = string.Empty,
                            xfs = string.Empty,
                            yys = string.Empty,
                            hj = string.Empty,
                            sl1 = string.Empty,
                            bqynsfe = string.Empty,
                            ssjmxzDm = string.Empty,
                            jmxzDm = string.Empty,
                            jme = string.Empty,
                            bqyjse = string.Empty,
                            bqybtse = string.Empty,
                            rdpzuuid = string.Empty,
                            lsbbz = string.Empty,
                        };
                        // Like the main-form reads, each field has its own try, so one missing tag
                        // leaves only that field empty.
                        try
                        {
                            sbb.zsxmDm = ((XmlElement)vals.ChildNodes[i]).GetElementsByTagName("zsxmDm").Item(0).InnerText.ToString();
                        }
                        catch
                        {
                            sbb.zsxmDm = "";
                        }
                        try
                        {
                            sbb.zspmDm = ((XmlElement)vals.ChildNodes[i]).GetElementsByTagName("zspmDm").Item(0).InnerText.ToString();
                        }
                        catch
                        {
                            sbb.zspmDm = "";
                        }
                        try
                        {
                            sbb.ybzzs = ((XmlElement)vals.ChildNodes[i]).GetElementsByTagName("ybzzs").Item(0).InnerText.ToString(); ; //应补征增值税
                        }
                        catch
                        {
                            sbb.ybzzs = "";
                        }
                        try
                        {
                            sbb.zzsmdse = ((XmlElement)vals.ChildNodes[i]).GetElementsByTagName("zzsmdse").Item(0).InnerText.ToString(); //增值税免抵税额
                        }
                        catch
                        {
                            sbb.zzsmdse = "";
                        }
                        try
                        {
                            sbb.xfs = ((XmlElement)vals.ChildNodes[i]).GetElementsByTagName("xfs").Item(0).InnerText.ToString(); //销售数量
                        }
                        catch
                        {
                            sbb.xfs = "";
                        }
                        try
                        {
                            sbb.yys = ((XmlElement)vals.ChildNodes[i]).GetElementsByTagName("yys").Item(0).InnerText.ToString(); //盈余数量
                        }
                        catch
                        {
                            sbb.yys = "";
                        }
                        try
                        {
                            sbb.hj = ((XmlElement)vals.ChildNodes[i]).GetElementsByTagName("hj").Item(0).InnerText.ToString();   //合计
                        }
                        catch
                        {
                            sbb.hj = "";
                        }
                        try
                        {
                            sbb.sl1 = ((XmlElement)vals.ChildNodes[i]).GetElementsByTagName("sl1").Item(0).InnerText.ToString(); //税率
                        }
                        catch
                        {
                            sbb.sl1 = "";
                        }
                        try
                        {
                            sbb.bqynsfe = ((XmlElement)vals.ChildNodes[i]).GetElementsByTagName("bqynsfe").Item(0).InnerText.ToString(); //本期应纳税额
                        }
                        catch
                        {
                            sbb.bqynsfe = "";
                        }
                        try
                        {
                            sbb.ssjmxzDm = ((XmlElement)vals.ChildNodes[i]).GetElementsByTagName("ssjmxzDm").Item(0).InnerText.ToString(); //减免性质代码
                        }
                        catch
                        {
                            sbb.ssjmxzDm = "";
                        }
                        try
                        {
                            sbb.jmxzDm = ((XmlElement)vals.ChildNodes[i]).GetElementsByTagName("jmxzDm").Item(0).InnerText.ToString(); //减免性质代码
                        }
                        catch
                        {
                            sbb.jmxzDm = "";
                        }
                        try
                        {
                            sbb.jme = ((XmlElement)vals.ChildNodes[i]).GetElementsByTagName("jme").Item(0).InnerText.ToString(); //减免额
                        }
                        catch
                        {
                            sbb.jme = "";
                        }
                        try
                        {
                            sbb.bqyjse = ((XmlElement)vals.ChildNodes[i]).GetElementsByTagName("bqyjse").Item(0).InnerText.ToString(); //本期应缴税额
                        }
                        catch
                        {
                            sbb.bqyjse = "";
                        }
                        try
                        {
                            sbb.bqybtse = ((XmlElement)vals.ChildNodes[i]).GetElementsByTagName("bqybtse").Item(0).InnerText.ToString(); //本期应补退税额
                        }
                        catch
                        {
                            sbb.bqybtse = "";
                        }
                        try
                        {
                            sbb.rdpzuuid = ((XmlElement)vals.ChildNodes[i]).GetElementsByTagName("rdpzuuid").Item(0).InnerText.ToString(); //认定凭证UUID
                        }
                        catch
                        {
                            sbb.rdpzuuid = "";
                        }
                        try
                        {
                            sbb.lsbbz = ((XmlElement)vals.ChildNodes[i]).GetElementsByTagName("lsbbz").Item(0).InnerText.ToString();
                            //临时标志
                        }
                        catch
                        {
                            sbb.lsbbz = "";
                        }
                        // Adds one row for each child of sbxxGrid.
                        lst_sbb.Add(sbb);
                    }

                    //--------申报表
                    //--------申报机构	

                    vals = xmls_21.GetElementsByTagName("fjsnsrxxForm").Item(0);
                    // Placeholder, replaced inside the loop.
                    TS_GZ_CJS_BW bw = new TS_GZ_CJS_BW();
                    // This loop has no Count - 1 bound but also ends with break, so only the first
                    // child of fjsnsrxxForm is used.
                    for (int i = 0; i < vals.ChildNodes.Count; i++)
                    {
                        // Five agent and acceptance fields start as "".
                        bw = new TS_GZ_CJS_BW
                        {
                            dlr = string.Empty,
                            dlrsfzh = string.Empty,
                            slr = string.Empty,
                            slrq = string.Empty,
                            slswjg = string.Empty
                        };
                        try
                        {
                            bw.dlr = ((XmlElement)vals.ChildNodes[i]).GetElementsByTagName("dlr").Item(0).InnerText.ToString();
                        }
                        catch
                        {
                            bw.dlr = "";
                        }
                        try
                        {
                            bw.dlrsfzh = ((XmlElement)vals.ChildNodes[i]).GetElementsByTagName("dlrsfzh").Item(0).InnerText.ToString();
                        }
                        catch
                        {
                            bw.dlrsfzh = "";
                        }
                        try
                        {
                            bw.slr = ((XmlElement)vals.ChildNodes[i]).GetElementsByTagName("slr").Item(0).InnerText.ToString();
                        }
                        catch
                        {
                            bw.slr = "";
                        }
                        try
                        {
                            bw.slrq = ((XmlElement)vals.ChildNodes[i]).GetElementsByTagName("slrq").Item(0).InnerText.ToString();
                        }
                        catch
                        {
                            bw.slrq = "";
                        }
                        try
                        {
                            bw.slswjg = ((XmlElement)vals.ChildNodes[i]).GetElementsByTagName("slswjg").Item(0).InnerText.ToString(); ;
                        }
                        catch
                        {
                            bw.slswjg = "";
                        }
                        // Adds the single agent and acceptance record.
                        lst_bw.Add(bw);
                        break;
                    }
                }
                catch (Exception ex)
                {
                    // Catches what the per-field tries don't, such as a missing section tag.
                    MessageEx.ShowWarnMsg("解析局端返回报文失败！" + ex.Message);
                    return;
                }
            }
            else
            {
                Log.Error("HttpClient", new Exception(result.Value));
                MessageEx.ShowWarnMsg("接收局端反馈信息失败\r\n请检查网络");
                // This return is needed, because code after the if/else would otherwise open the
                // form without data.
                return;
            }

            //判断是否申报未划款！是否能进入更正页面
            if (lst_public == null || !lst_public.Any(r => r.pzxh == pzxh))
            {
                // The paid check runs after the init request, so a rejected row still costs one
                // service call. With lst_public null, that is before any successful search, every
                // row is rejected.
                MessageEx.ShowWarnMsg("系统提示", "该笔申报为申报未划款不能进行更正操作，请核实！");
                // No form opens for a return that is not in the paid list.
                return;
            }
            //跳转到体现申报表的三方协议更正页面
            WageDeclarationForm SBBfrmSBB = new WageDeclarationForm();
            // The three parsed lists go to the correction form.
            SBBfrmSBB.lst_zb = lst_zb;
            SBBfrmSBB.lst_sbb = lst_sbb;
            SBBfrmSBB.lst_bw = lst_bw;
            // The form also gets the whole paid search result.
            SBBfrmSBB.lst_public = lst_public;
            // And the voucher code of the last search.
            SBBfrmSBB.ls_yzpzzl_dm = ls_yzpzzl_dm;
            // Blocks until the form closes. Then the double-click handler reruns the search.
            SBBfrmSBB.ShowDialog();

            #endregion
        }

        /// <summary>
        /// Loads the correction data for a non-tax income general return. It parses a basic section
        /// and a payment grid into two lists and opens GovFundReturnForm with them. Dates in both
        /// lists are normalised to yyyy-MM-dd.
        /// </summary>
        private void Get_GZ_BDA0611054_info(string sqq, string sqz, string pzzldm, string pzxh, string sbuuid)
        {
            #region 非税收入通用申报更正（BDA0611054）

            // Request template for the non-tax income correction init.
            var doc2 = new XmlDocument();
            // Resolver off for the template.
            doc2.XmlResolver = null;
            //查询报文
            doc2.Load(Path.Combine(Application.StartupPath, @"TaxService\SBMB\SBGZ\TaxMLBw_HXZG_SB_GZ_FSSR_CSH_Request_V1.0.xml"));

            // nsrxxJhVO holds the positional request fields, eight in this template.
            var node8 = SBBW_XmlOpr.GetNodeByPath(doc2, "taxML/nsrxxJhVO");
            // Child 0 is the registration number.
            node8.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh.ToString();                 //登记序号
            // The row's tax period fills children 1 and 2.
            node8.ChildNodes.Item(1).InnerText = sqq;
            node8.ChildNodes.Item(2).InnerText = sqz;
            // Fixed "11" in child 3.
            node8.ChildNodes.Item(3).InnerText = "11";
            // Children 4 to 6 take the row's voucher code, pzxh and sbuuid.
            node8.ChildNodes.Item(4).InnerText = pzzldm;
            node8.ChildNodes.Item(5).InnerText = pzxh;
            node8.ChildNodes.Item(6).InnerText = sbuuid;
            // This template has an eighth child that the other templates don't fill. It takes the
            // street or township code.
            node8.ChildNodes.Item(7).InnerText = PublicInfo.Sys_Comp.G3_jdxzDm.ToString();
           

            // The filled request, ready for compression.
            string str8 = doc2.InnerXml;

            //申报信息更正
            XmlDocument xmls8 = new XmlDocument();
            // Resolver off for the reply.
            xmls8.XmlResolver = null;

            // The non-tax income correction init service gets the compressed request.
            var result8 = new DsSoap().Submit_Request("SJJZ.SB.FSSRTYSBCWGZINIT.Commom", SB_CompressStr.Compress(str8));
            // Only a returned reply leads to parsing and the form.
            if (result8.Flag)
            {
                // At most one basic record.
                List<NonTaxBasic> loJBXX8 = new List<NonTaxBasic>();
                // One payment row per child of skxxGrid.
                List<NonTaxPayment> loSKXX8 = new List<NonTaxPayment>();

                //解析查询返回结果
                try
                {
                    try
                    {
                        // Parses the service reply.
                        xmls8.LoadXml(result8.Value);
                    }
                    catch (Exception ex)
                    {
                        // Warns about a malformed reply before giving up.
                        MessageEx.ShowWarnMsg("查询失败 错误信息：局端返回报文格式错误！");
                        Log.Error("加载查询返回报文异常", ex);
                        // No form opens.
                        return;
                    }
                    // Item(0) is null when nsrxxForm is absent, and the loop bound then throws
                    // into the outer catch.
                    var vals = xmls8.GetElementsByTagName("nsrxxForm").Item(0);
                    // Placeholder, replaced inside the loop.
                    NonTaxBasic JBXX21 = new NonTaxBasic();
                    // Single pass over the nsrxxForm element itself. It needs at least two
                    // children to run.
                    for (int i = 0; i < vals.ChildNodes.Count - 1; i++)
                    {
                        // Ten fields start as "" before the reply is read.
                        JBXX21 = new NonTaxBasic
                        {
                            djxh = string.Empty,
                            sksqq = string.Empty,
                            sksqz = string.Empty,
                            sbsxDm = string.Empty,
                            pzxh = string.Empty,
                            sbuuid = string.Empty,
                            hyDm = string.Empty,
                            jdxzDm = string.Empty,
                            zgswksDm = string.Empty,
                            sbrq = string.Empty
                        };
                        // Each read searches every descendant of nsrxxForm and gives "" when the
                        // tag is missing.
                        JBXX21.djxh = ((XmlElement)vals).GetElementsByTagName("djxh").Count > 0 ? ((XmlElement)vals).GetElementsByTagName("djxh").Item(0).InnerText : ""; //登记序号
                        // Convert.ToDateTime throws on text it can't read as a date. The outer
                        // catch then reports a parse failure and no form opens. Dates are stored
                        // as yyyy-MM-dd, for example "2024-03-31".
                        JBXX21.sksqq = ((XmlElement)vals).GetElementsByTagName("skssqq").Count > 0 ? Convert.ToDateTime(((XmlElement)vals).GetElementsByTagName("skssqq").Item(0).InnerText).ToString("yyyy-MM-dd") : ""; //税款所属期起
                        // The period end is normalised like the period start.
                        JBXX21.sksqz = ((XmlElement)vals).GetElementsByTagName("skssqz").Count > 0 ? Convert.ToDateTime(((XmlElement)vals).GetElementsByTagName("skssqz").Item(0).InnerText).ToString("yyyy-MM-dd") : ""; //税款所属期止
                        // sbsxDm reads the sbsxDm1 tag.
                        JBXX21.sbsxDm = ((XmlElement)vals).GetElementsByTagName("sbsxDm1").Count > 0 ? ((XmlElement)vals).GetElementsByTagName("sbsxDm1").Item(0).InnerText : ""; //申报方式
                        JBXX21.pzxh = ((XmlElement)vals).GetElementsByTagName("pzxh").Count > 0 ? ((XmlElement)vals).GetElementsByTagName("pzxh").Item(0).InnerText : ""; //凭证序号
                        JBXX21.sbuuid = ((XmlElement)vals).GetElementsByTagName("sbuuid").Count > 0 ? ((XmlElement)vals).GetElementsByTagName("sbuuid").Item(0).InnerText : ""; //申报UUID
                        JBXX21.hyDm = ((XmlElement)vals).GetElementsByTagName("hyDm").Count > 0 ? ((XmlElement)vals).GetElementsByTagName("hyDm").Item(0).InnerText : ""; //行业代码
                        JBXX21.jdxzDm = ((XmlElement)vals).GetElementsByTagName("jdxzDm").Count > 0 ? ((XmlElement)vals).GetElementsByTagName("jdxzDm").Item(0).InnerText : ""; //街道乡镇代码
                        // zgswksDm reads the zgswskfjDm tag.
                        JBXX21.zgswksDm = ((XmlElement)vals).GetElementsByTagName("zgswskfjDm").Count > 0 ? ((XmlElement)vals).GetElementsByTagName("zgswskfjDm").Item(0).InnerText : ""; //征管税务所（科分局）代码
                        // The filing date is parsed and reformatted too, so bad text here also
                        // aborts the load.
                        JBXX21.sbrq = ((XmlElement)vals).GetElementsByTagName("sbrq1").Count > 0 ? Convert.ToDateTime(((XmlElement)vals).GetElementsByTagName("sbrq1").Item(0).InnerText).ToString("yyyy-MM-dd") : ""; //申报日期

                        // Adds the one basic record.
                        loJBXX8.Add(JBXX21);
                        // Stops after the first pass.
                        break;
                    }


                    //表体信息
                    XmlNode values6 = xmls8.GetElementsByTagName("skxxGrid").Item(0);
                    // Placeholder, replaced for each grid row.
                    NonTaxPayment SKXX21 = new NonTaxPayment();
                    // No break, so every child of skxxGrid becomes a payment row.
                    for (int i = 0; i < values6.ChildNodes.Count; i++)
                    {
                        // Twenty fields, all "" to begin with.
                        SKXX21 = new NonTaxPayment
                        {
                            bqybtsfe = string.Empty,
                            zsbl = string.Empty,
                            yjfjs = string.Empty,
                            zsxmDm = string.Empty,
                            sksqq = string.Empty,
                            bqyjsfe = string.Empty,
                            sskcs = string.Empty,
                            ssjmxzDm = string.Empty,
                            sfl = string.Empty,
                            jfyj = string.Empty,
                            sbuuid = string.Empty,
                            jmsfe = string.Empty,
                            bqynsfe = string.Empty,
                            zspmDm = string.Empty,
                            pzxh = string.Empty,
                            lrrDm = string.Empty,
                            sksqz = string.Empty,
                            uuid = string.Empty,
                            sjgsdq = string.Empty,
                            jcx = string.Empty
                        };
                        // Each read comes from the row's child element, with "" when the tag is
                        // missing.
                        SKXX21.bqybtsfe = ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("bqybtsfe").Count > 0 ? ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("bqybtsfe").Item(0).InnerText : "";//本期应补退税额
                        SKXX21.zsbl = ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("zsbl").Count > 0 ? ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("zsbl").Item(0).InnerText : "";//征收比例
                        SKXX21.yjfjs = ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("yjfjs").Count > 0 ? ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("yjfjs").Item(0).InnerText : "";//应缴附加数
                        SKXX21.zsxmDm = ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("zsxmDm").Count > 0 ? ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("zsxmDm").Item(0).InnerText : "";//征收项目代码
                        // Date fields go through Convert.ToDateTime, so text that is not a date
                        // throws and no form opens.
                        SKXX21.sksqq = ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("skssqq").Count > 0 ? Convert.ToDateTime(((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("skssqq").Item(0).InnerText).ToString("yyyy-MM-dd") : ""; //税款所属期起
                        SKXX21.bqyjsfe = ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("bqyjsfe").Count > 0 ? ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("bqyjsfe").Item(0).InnerText : "";//本期应缴税额
                        SKXX21.sskcs = ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("sskcs").Count > 0 ? ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("sskcs").Item(0).InnerText : "";//税款所属季度
                        SKXX21.ssjmxzDm = ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("ssjmxzDm").Count > 0 ? ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("ssjmxzDm").Item(0).InnerText : "";//实施地方减免性质代码
                        SKXX21.sfl = ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("sfl").Count > 0 ? ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("sfl").Item(0).InnerText : "";//实际费率
                        SKXX21.jfyj = ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("jfyj").Count > 0 ? ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("jfyj").Item(0).InnerText : "";//减返比例
                        SKXX21.sbuuid = ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("sbuuid").Count > 0 ? ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("sbuuid").Item(0).InnerText : "";//申报uuid
                        SKXX21.jmsfe = ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("jmsfe").Count > 0 ? ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("jmsfe").Item(0).InnerText : "";//减免税额
                        SKXX21.bqynsfe = ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("bqynsfe").Count > 0 ? ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("bqynsfe").Item(0).InnerText : "";//本期应纳税额
                        SKXX21.zspmDm = ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("zspmDm").Count > 0 ? ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("zspmDm").Item(0).InnerText : "";//征收品目代码
                        SKXX21.pzxh = ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("pzxh").Count > 0 ? ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("pzxh").Item(0).InnerText : "";//凭证序号
                        SKXX21.lrrDm = ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("lrrDm").Count > 0 ? ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("lrrDm").Item(0).InnerText : "";//录入人代码
                        SKXX21.sksqz = ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("skssqz").Count > 0 ? Convert.ToDateTime(((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("skssqz").Item(0).InnerText).ToString("yyyy-MM-dd") : ""; //税款所属期止
                        SKXX21.uuid = ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("uuid").Count > 0 ? ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("uuid").Item(0).InnerText : "";//uuid
                        SKXX21.sjgsdq = ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("sjgsdq").Count > 0 ? ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("sjgsdq").Item(0).InnerText : "";////数据归属地区
                        SKXX21.jcx = ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("jcx").Count > 0 ? ((XmlElement)values6.ChildNodes[i]).GetElementsByTagName("jcx").Item(0).InnerText : "";////基础项


                        // Adds one payment row per grid child.
                        loSKXX8.Add(SKXX21);
                    }
                }
                catch (Exception ex)
                {
                    // Reports parse and date-conversion errors with the exception message.
                    MessageEx.ShowWarnMsg("解析局端返回报文失败！" + ex.Message);
                    return;
                }
                //跳转到非税收入更正页面
                GovFundReturnForm TDZZSfrmSBB = new GovFundReturnForm();
                // The voucher code tells the shared form which return type it holds.
                TDZZSfrmSBB.VoucherTypeCode = pzzldm;
                // The basic record list.
                TDZZSfrmSBB.IncomeBasicInfoList = loJBXX8;
                // The payment rows.
                TDZZSfrmSBB.IncomeItemList = loSKXX8;
                // No TYSB_Sign is set on this path, unlike the two government-fund loaders.
                TDZZSfrmSBB.ShowDialog();
            }
            else
            {
                // A failed call logs the service text.
                Log.Error("HttpClient", new Exception(result8.Value));
                // Shows a generic network message.
                MessageEx.ShowWarnMsg("接收局端反馈信息失败\r\n请检查网络");
            }

            #endregion
        }
        /// <summary>
        /// Loads the government-fund correction data for disability employment security fund rows.
        /// It parses sbbhead, slrxxForm and sbxxGrid into UnifiedFund lists and opens
        /// GovFundReturnForm with the Cbj properties set.
        /// </summary>
        private void Get_GZ_BDA0610100CBJ_info(string sqq, string sqz, string pzzldm, string pzxh, string sbuuid)
        {
            #region 六十-残疾金附加：2列表单、5税种、2品目（BDA0610100（BDA0610297））

            // Shared request template, also used by the other government-fund loader.
            var docbparent = new XmlDocument();
            // Resolver off for the template.
            docbparent.XmlResolver = null;
            // The template lives in the SBGZ folder.
            docbparent.Load(Path.Combine(Application.StartupPath, @"TaxService\SBMB\SBGZ\TaxMLBw_HXZG_SB_GZ_TYSB_CSH_Request_V1.0.xml"));

            // sbNsrxxJhVO holds eight positional fields.
            XmlNode nodebparent = SBBW_XmlOpr.GetNodeByPath(docbparent, "taxML/sbNsrxxJhVO");
            // Child 0 is the registration number.
            nodebparent.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh.ToString();                 //登记序号
            // The row's tax period fills children 1 and 2.
            nodebparent.ChildNodes.Item(1).InnerText = sqq;
            nodebparent.ChildNodes.Item(2).InnerText = sqz;
            // Fixed "11" in child 3.
            nodebparent.ChildNodes.Item(3).InnerText = "11";
            // Children 4 to 6 take the row's voucher code, pzxh and sbuuid.
            nodebparent.ChildNodes.Item(4).InnerText = pzzldm;
            nodebparent.ChildNodes.Item(5).InnerText = pzxh;
            nodebparent.ChildNodes.Item(6).InnerText = sbuuid;
            // Child 7 takes the G3_scjydzxzqhszDm company setting.
            nodebparent.ChildNodes.Item(7).InnerText = PublicInfo.Sys_Comp.G3_scjydzxzqhszDm.ToString();
            
            // The filled request, ready for compression.
            string xmlbparent = docbparent.InnerXml;
            
            XmlDocument xmlsparent = new XmlDocument();
            // Resolver off for the reply.
            xmlsparent.XmlResolver = null;

            // Both government-fund branches call the same service with the same template. They
            // differ only in the classes they fill and in TYSB_Sign.
            var resultparent = new DsSoap().Submit_Request("SJJZ.SB.sbInit.GZTYSBCWGZCSHQCS", SB_CompressStr.Compress(xmlbparent));
            // Only a returned reply leads to parsing and the form.
            if (resultparent.Flag)
            {

                // Always holds exactly one record once sbbhead is parsed.
                List<UnifiedFundBasic> loJBXXparent = new List<UnifiedFundBasic>();
                // One payment row per child of sbxxGrid.
                List<UnifiedFundPayment> loSKXXparent = new List<UnifiedFundPayment>();
                

                //解析查询返回结果
                try
                {
                    try
                    {
                        // Parses the service reply.
                        xmlsparent.LoadXml(resultparent.Value);
                    }
                    catch (Exception ex)
                    {
                        // Warns about a malformed reply before giving up.
                        MessageEx.ShowWarnMsg("查询失败 错误信息：局端返回报文格式错误！");
                        Log.Error("加载查询返回报文异常", ex);
                        // No form opens.
                        return;
                    }
                    //加载基本信息
                    var valsparent = xmlsparent.GetElementsByTagName("sbbhead").Item(0);
                    // Placeholder, replaced just below.
                    UnifiedFundBasic JBXXparent = new UnifiedFundBasic();
                        // sbbhead holds one header, so exactly one basic record is built.
                        JBXXparent = new UnifiedFundBasic
                        {
                            nsrsbh = string.Empty,
                            nsrmc = string.Empty,
                            skssqq = string.Empty,
                            skssqz = string.Empty,
                            sbsxDm1 = string.Empty,
                            sbrq1 = string.Empty,
                            blrysfzjhm = string.Empty,
                            blrysfzjlxDm = string.Empty
                           
                        };

                        // Item(0) above is null when sbbhead is missing, and the cast then fails
                        // here into the outer catch.
                        JBXXparent.nsrsbh = ((XmlElement)valsparent).GetElementsByTagName("nsrsbh").Count > 0 ? ((XmlElement)valsparent).GetElementsByTagName("nsrsbh").Item(0).InnerText : ""; //纳税人识别号
                        JBXXparent.nsrmc = ((XmlElement)valsparent).GetElementsByTagName("nsrmc").Count > 0 ? ((XmlElement)valsparent).GetElementsByTagName("nsrmc").Item(0).InnerText : ""; //纳税人名称
                        // Dates go through Convert.ToDateTime and are reformatted as yyyy-MM-dd.
                        JBXXparent.skssqq = ((XmlElement)valsparent).GetElementsByTagName("skssqq").Count > 0 ? Convert.ToDateTime(((XmlElement)valsparent).GetElementsByTagName("skssqq").Item(0).InnerText).ToString("yyyy-MM-dd") : ""; //税款所属期起
                        JBXXparent.skssqz = ((XmlElement)valsparent).GetElementsByTagName("skssqz").Count > 0 ? Convert.ToDateTime(((XmlElement)valsparent).GetElementsByTagName("skssqz").Item(0).InnerText).ToString("yyyy-MM-dd") : ""; //税款所属期止
                        JBXXparent.sbsxDm1 = ((XmlElement)valsparent).GetElementsByTagName("sbsxDm1").Count > 0 ? ((XmlElement)valsparent).GetElementsByTagName("sbsxDm1").Item(0).InnerText : ""; //申报方式
                        JBXXparent.sbrq1 = ((XmlElement)valsparent).GetElementsByTagName("sbrq1").Count > 0 ? Convert.ToDateTime(((XmlElement)valsparent).GetElementsByTagName("sbrq1").Item(0).InnerText).ToString("yyyy-MM-dd") : ""; //申报日期

                        // Adds the single header record before the applicant fields are merged in.
                        loJBXXparent.Add(JBXXparent);


                    //加载申报人信息
                    valsparent = xmlsparent.GetElementsByTagName("slrxxForm").Item(0);
                    // Index 0 is always present because the header record was added just above.
                    // The applicant's ID fields come from slrxxForm and are merged into it.
                    loJBXXparent[0].blrysfzjlxDm = ((XmlElement)valsparent).GetElementsByTagName("blrysfzjlxDm").Count > 0 ? ((XmlElement)valsparent).GetElementsByTagName("blrysfzjlxDm").Item(0).InnerText : ""; //办理人身份证件类型代码
                    // Writes the applicant's ID number into the header record.
                    loJBXXparent[0].blrysfzjhm = ((XmlElement)valsparent).GetElementsByTagName("blrysfzjhm").Count > 0 ? ((XmlElement)valsparent).GetElementsByTagName("blrysfzjhm").Item(0).InnerText : ""; //办理人身份证件号码

                    //表体信息
                    XmlNode valuesbparent = xmlsparent.GetElementsByTagName("sbxxGrid").Item(0);
                    // Placeholder, replaced for each grid row.
                    UnifiedFundPayment SKXXb = new UnifiedFundPayment();
                    // No break, so every child of sbxxGrid becomes a payment row.
                    for (int i = 0; i < valuesbparent.ChildNodes.Count; i++)
                    {
                        // Fourteen fields, all "" to begin with.
                        SKXXb = new UnifiedFundPayment
                        {
                            yssdl = string.Empty,
                            zsxmDm = string.Empty,
                            zspmDm = string.Empty,
                            sfkssqq = string.Empty,
                            sfkssqz = string.Empty,
                            ysx = string.Empty,
                            jcx = string.Empty,
                            jsfyj = string.Empty,
                            sflhdwse = string.Empty,
                            sskcs = string.Empty,
                            bqynsfe = string.Empty,
                            bqjmsfe = string.Empty,
                            bqyjsfe = string.Empty,
                            bqybtsfe = string.Empty
                        };
                        // Each read comes from the row's child element, with "" when the tag is
                        // missing.
                        SKXXb.yssdl = ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("yssdl").Count > 0 ? ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("yssdl").Item(0).InnerText : "";//应税税率
                        SKXXb.zsxmDm = ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("zsxmDm").Count > 0 ? ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("zsxmDm").Item(0).InnerText : "";//征收项目代码
                        SKXXb.zspmDm = ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("zspmDm").Count > 0 ? ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("zspmDm").Item(0).InnerText : "";//征收品目代码
                        // Period dates are parsed, so text that is not a date aborts the load.
                        SKXXb.sfkssqq = ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("sfkssqq").Count > 0 ? Convert.ToDateTime(((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("sfkssqq").Item(0).InnerText).ToString("yyyy-MM-dd") : ""; //实缴金额所属期起
                        SKXXb.sfkssqz = ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("sfkssqz").Count > 0 ? Convert.ToDateTime(((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("sfkssqz").Item(0).InnerText).ToString("yyyy-MM-dd") : ""; //实际金额所属期止
                        SKXXb.ysx = ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("ysx").Count > 0 ? ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("ysx").Item(0).InnerText : "";//应税销量
                        SKXXb.jcx = ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("jcx").Count > 0 ? ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("jcx").Item(0).InnerText : "";//减除项
                        SKXXb.jsfyj = ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("jsfyj").Count > 0 ? ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("jsfyj").Item(0).InnerText : "";//计算费用基数
                        SKXXb.sflhdwse = ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("sflhdwse").Count > 0 ? ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("sflhdwse").Item(0).InnerText : "";//实际录入的单位税额
                        SKXXb.sskcs = ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("sskcs").Count > 0 ? ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("sskcs").Item(0).InnerText : "";//税款缴纳次数
                        SKXXb.bqynsfe = ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("bqynsfe").Count > 0 ? ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("bqynsfe").Item(0).InnerText : "";//本期应纳税费
                        SKXXb.bqjmsfe = ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("bqjmsfe").Count > 0 ? ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("bqjmsfe").Item(0).InnerText : "";//本期减免税费
                        SKXXb.bqyjsfe = ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("bqyjsfe").Count > 0 ? ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("bqyjsfe").Item(0).InnerText : "";//本期已缴税费
                        SKXXb.bqybtsfe = ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("bqybtsfe").Count > 0 ? ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("bqybtsfe").Item(0).InnerText : "";//本期应补退税费
                        // Adds one row per grid child.
                        loSKXXparent.Add(SKXXb);
                    }
            }
            catch (Exception ex)
            {
                // Reports parse and date-conversion errors with the exception message.
                MessageEx.ShowWarnMsg("解析局端返回报文失败！" + ex.Message);
                return;
            }
            //跳转到更正页面
            GovFundReturnForm SBBfrmSBBparent = new GovFundReturnForm();
            // The voucher code for the shared form.
            SBBfrmSBBparent.VoucherTypeCode = pzzldm;
            // The form gets pzxh as CertificateNumber.
            SBBfrmSBBparent.CertificateNumber = pzxh;
            // The form gets sbuuid as DeclarationId.
            SBBfrmSBBparent.DeclarationId = sbuuid;
            // Header records, exactly one.
            SBBfrmSBBparent.CbjBasicInfoList = loJBXXparent;
            // Payment rows.
            SBBfrmSBBparent.CbjItemList = loSKXXparent;
            // TYSB_Sign 1 marks the CbjBasicInfoList/CbjItemList set. The sister method uses 2
            // with the Jjgf lists.
            SBBfrmSBBparent.TYSB_Sign = 1;
            // Blocks until the form closes. Then the double-click handler reruns the search.
            SBBfrmSBBparent.ShowDialog();
            }
            else
            {
                // A failed call logs the service text.
                Log.Error("HttpClient", new Exception(resultparent.Value));
                MessageEx.ShowWarnMsg("接收局端反馈信息失败\r\n请检查网络");
            }

            #endregion
        }
        /// <summary>
        /// Loads the government-fund correction data for every other levy item under BDA0610100. It
        /// sends the same template and service as the disability-fund loader, and fills UnifiedLevy
        /// lists passed through the Jjgf properties.
        /// </summary>
        private void Get_GZ_BDA0610100TYSB_info(string sqq, string sqz, string pzzldm, string pzxh, string sbuuid)
        {
            #region 六十-简易国防：2列表单、5税种、2品目（BDA0610100（BDA0610297））

            // Same template as the disability-fund loader.
            var docbparent = new XmlDocument();
            // Resolver off for the template.
            docbparent.XmlResolver = null;
            docbparent.Load(Path.Combine(Application.StartupPath, @"TaxService\SBMB\SBGZ\TaxMLBw_HXZG_SB_GZ_TYSB_CSH_Request_V1.0.xml"));

            // sbNsrxxJhVO holds eight positional fields.
            XmlNode nodebparent = SBBW_XmlOpr.GetNodeByPath(docbparent, "taxML/sbNsrxxJhVO");
            // Child 0 is the registration number.
            nodebparent.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh.ToString();                 //登记序号
            // The row's tax period fills children 1 and 2.
            nodebparent.ChildNodes.Item(1).InnerText = sqq;
            nodebparent.ChildNodes.Item(2).InnerText = sqz;
            // Fixed "11" in child 3.
            nodebparent.ChildNodes.Item(3).InnerText = "11";
            // Children 4 to 6 take the row's voucher code, pzxh and sbuuid.
            nodebparent.ChildNodes.Item(4).InnerText = pzzldm;
            nodebparent.ChildNodes.Item(5).InnerText = pzxh;
            nodebparent.ChildNodes.Item(6).InnerText = sbuuid;
            // Child 7 takes the same G3_scjydzxzqhszDm setting as the sister loader.
            nodebparent.ChildNodes.Item(7).InnerText = PublicInfo.Sys_Comp.G3_scjydzxzqhszDm.ToString();

            // The filled request, ready for compression.
            string xmlbparent = docbparent.InnerXml;

            XmlDocument xmlsparent = new XmlDocument();
            // Resolver off for the reply.
            xmlsparent.XmlResolver = null;

            // Same service name as the disability-fund loader.
            var resultparent = new DsSoap().Submit_Request("SJJZ.SB.sbInit.GZTYSBCWGZCSHQCS", SB_CompressStr.Compress(xmlbparent));
            // Only a returned reply leads to parsing and the form.
            if (resultparent.Flag)
            {

                // Exactly one header record after parsing.
                List<UnifiedLevyBasic> loJBXXparent = new List<UnifiedLevyBasic>();
                // One payment row per child of sbxxGrid.
                List<UnifiedLevyPayment> loSKXXparent = new List<UnifiedLevyPayment>();


                //解析查询返回结果
                try
                {
                    try
                    {
                        // Parses the service reply.
                        xmlsparent.LoadXml(resultparent.Value);
                    }
                    catch (Exception ex)
                    {
                        // Warns about a malformed reply before giving up.
                        MessageEx.ShowWarnMsg("查询失败 错误信息：局端返回报文格式错误！");
                        Log.Error("加载查询返回报文异常", ex);
                        // No form opens.
                        return;
                    }
                    //加载基本信息
                    var valsparent = xmlsparent.GetElementsByTagName("sbbhead").Item(0);
                    // Placeholder, replaced just below.
                    UnifiedLevyBasic JBXXparent = new UnifiedLevyBasic();
                    // Eight fields start as "" before sbbhead is read.
                    JBXXparent = new UnifiedLevyBasic
                    {
                        nsrsbh = string.Empty,
                        nsrmc = string.Empty,
                        skssqq = string.Empty,
                        skssqz = string.Empty,
                        sbsxDm1 = string.Empty,
                        sbrq1 = string.Empty,
                        blrysfzjhm = string.Empty,
                        blrysfzjlxDm = string.Empty

                    };

                    // A missing sbbhead makes the cast fail here, and the outer catch reports it.
                    JBXXparent.nsrsbh = ((XmlElement)valsparent).GetElementsByTagName("nsrsbh").Count > 0 ? ((XmlElement)valsparent).GetElementsByTagName("nsrsbh").Item(0).InnerText : ""; //纳税人识别号
                    JBXXparent.nsrmc = ((XmlElement)valsparent).GetElementsByTagName("nsrmc").Count > 0 ? ((XmlElement)valsparent).GetElementsByTagName("nsrmc").Item(0).InnerText : ""; //纳税人名称
                    // Dates are normalised to yyyy-MM-dd through Convert.ToDateTime.
                    JBXXparent.skssqq = ((XmlElement)valsparent).GetElementsByTagName("skssqq").Count > 0 ? Convert.ToDateTime(((XmlElement)valsparent).GetElementsByTagName("skssqq").Item(0).InnerText).ToString("yyyy-MM-dd") : ""; //税款所属期起
                    JBXXparent.skssqz = ((XmlElement)valsparent).GetElementsByTagName("skssqz").Count > 0 ? Convert.ToDateTime(((XmlElement)valsparent).GetElementsByTagName("skssqz").Item(0).InnerText).ToString("yyyy-MM-dd") : ""; //税款所属期止
                    JBXXparent.sbsxDm1 = ((XmlElement)valsparent).GetElementsByTagName("sbsxDm1").Count > 0 ? ((XmlElement)valsparent).GetElementsByTagName("sbsxDm1").Item(0).InnerText : ""; //申报方式
                    JBXXparent.sbrq1 = ((XmlElement)valsparent).GetElementsByTagName("sbrq1").Count > 0 ? Convert.ToDateTime(((XmlElement)valsparent).GetElementsByTagName("sbrq1").Item(0).InnerText).ToString("yyyy-MM-dd") : ""; //申报日期

                    // Adds the single header record, which index 0 below relies on.
                    loJBXXparent.Add(JBXXparent);


                    //加载申报人信息
                    valsparent = xmlsparent.GetElementsByTagName("slrxxForm").Item(0);
                    // Applicant ID fields from slrxxForm are merged into that header record.
                    loJBXXparent[0].blrysfzjlxDm = ((XmlElement)valsparent).GetElementsByTagName("blrysfzjlxDm").Count > 0 ? ((XmlElement)valsparent).GetElementsByTagName("blrysfzjlxDm").Item(0).InnerText : ""; //办理人身份证件类型代码
                    loJBXXparent[0].blrysfzjhm = ((XmlElement)valsparent).GetElementsByTagName("blrysfzjhm").Count > 0 ? ((XmlElement)valsparent).GetElementsByTagName("blrysfzjhm").Item(0).InnerText : ""; //办理人身份证件号码

                    //表体信息
                    XmlNode valuesbparent = xmlsparent.GetElementsByTagName("sbxxGrid").Item(0);
                    // Placeholder, replaced for each grid row.
                    UnifiedLevyPayment SKXXb = new UnifiedLevyPayment();
                    // No break, so every child of sbxxGrid becomes a payment row.
                    for (int i = 0; i < valuesbparent.ChildNodes.Count; i++)
                    {
                        // Fourteen fields, all "" to begin with.
                        SKXXb = new UnifiedLevyPayment
                        {
                            yssdl = string.Empty,
                            zsxmDm = string.Empty,
                            zspmDm = string.Empty,
                            sfkssqq = string.Empty,
                            sfkssqz = string.Empty,
                            ysx = string.Empty,
                            jcx = string.Empty,
                            jsfyj = string.Empty,
                            sflhdwse = string.Empty,
                            sskcs = string.Empty,
                            bqynsfe = string.Empty,
                            bqjmsfe = string.Empty,
                            bqyjsfe = string.Empty,
                            bqybtsfe = string.Empty
                        };
                        // Each read comes from the row's child element, with "" when the tag is
                        // missing.
                        SKXXb.yssdl = ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("yssdl").Count > 0 ? ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("yssdl").Item(0).InnerText : "";//应税税率
                        SKXXb.zsxmDm = ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("zsxmDm").Count > 0 ? ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("zsxmDm").Item(0).InnerText : "";//征收项目代码
                        SKXXb.zspmDm = ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("zspmDm").Count > 0 ? ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("zspmDm").Item(0).InnerText : "";//征收品目代码
                        // Period dates are parsed, so text that is not a date aborts the load.
                        SKXXb.sfkssqq = ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("sfkssqq").Count > 0 ? Convert.ToDateTime(((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("sfkssqq").Item(0).InnerText).ToString("yyyy-MM-dd") : ""; //实缴金额所属期起
                        SKXXb.sfkssqz = ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("sfkssqz").Count > 0 ? Convert.ToDateTime(((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("sfkssqz").Item(0).InnerText).ToString("yyyy-MM-dd") : ""; //实际金额所属期止
                        SKXXb.ysx = ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("ysx").Count > 0 ? ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("ysx").Item(0).InnerText : "";//应税销量
                        SKXXb.jcx = ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("jcx").Count > 0 ? ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("jcx").Item(0).InnerText : "";//减除项
                        SKXXb.jsfyj = ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("jsfyj").Count > 0 ? ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("jsfyj").Item(0).InnerText : "";//计算费用基数
                        SKXXb.sflhdwse = ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("sflhdwse").Count > 0 ? ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("sflhdwse").Item(0).InnerText : "";//实际录入的单位税额
                        SKXXb.sskcs = ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("sskcs").Count > 0 ? ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("sskcs").Item(0).InnerText : "";//税款缴纳次数
                        SKXXb.bqynsfe = ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("bqynsfe").Count > 0 ? ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("bqynsfe").Item(0).InnerText : "";//本期应纳税费
                        SKXXb.bqjmsfe = ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("bqjmsfe").Count > 0 ? ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("bqjmsfe").Item(0).InnerText : "";//本期减免税费
                        SKXXb.bqyjsfe = ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("bqyjsfe").Count > 0 ? ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("bqyjsfe").Item(0).InnerText : "";//本期已缴税费
                        SKXXb.bqybtsfe = ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("bqybtsfe").Count > 0 ? ((XmlElement)valuesbparent.ChildNodes[i]).GetElementsByTagName("bqybtsfe").Item(0).InnerText : "";//本期应补退税费
                        // Adds one row per grid child.
                        loSKXXparent.Add(SKXXb);
                    }
                }
                catch (Exception ex)
                {
                    // Reports parse and date-conversion errors with the exception message.
                    MessageEx.ShowWarnMsg("解析局端返回报文失败！" + ex.Message);
                    return;
                }
                //跳转到更正页面
                GovFundReturnForm SBBfrmSBBparent = new GovFundReturnForm();
                // The voucher code for the shared form.
                SBBfrmSBBparent.VoucherTypeCode = pzzldm;
                // The form gets pzxh as CertificateNumber.
                SBBfrmSBBparent.CertificateNumber = pzxh;
                // The form gets sbuuid as DeclarationId.
                SBBfrmSBBparent.DeclarationId = sbuuid;
                // Header records, exactly one.
                SBBfrmSBBparent.JjgfBasicInfoList = loJBXXparent;
                // Payment rows.
                SBBfrmSBBparent.JjgfItemList = loSKXXparent;
                // TYSB_Sign 2 marks the Jjgf list set, matching the properties filled just above.
                SBBfrmSBBparent.TYSB_Sign = 2;
                // Blocks until the form closes. Then the double-click handler reruns the search.
                SBBfrmSBBparent.ShowDialog();
            }
            else
            {
                // A failed call logs the service text.
                Log.Error("HttpClient", new Exception(resultparent.Value));
                MessageEx.ShowWarnMsg("接收局端反馈信息失败\r\n请检查网络");
            }

            #endregion
        }
        //*******************************报表实际更正操作****************************************
        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Click handler of the correction button, which is hidden in the designer. Corrections
        /// start from a double-click instead.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Standard Form disposal. It releases the components container when present, then the base
        /// form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only explicit disposal releases managed components, and components may be null.
            if (disposing && components != null)
            {
                // Releases the components in the container.
                components.Dispose();
            }
            // The base call disposes the controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. Field names here are used as grid column names and
        /// data-property keys elsewhere.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            this.toolStrip1 = new ToolStrip();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripButton2 = new ToolStripButton();
            this.panel1 = new Panel();
            this.panel8 = new Panel();
            this.comboBox1 = new ComboBox();
            this.label25 = new Label();
            this.label20 = new Label();
            this.panel3 = new Panel();
            this.panel7 = new Panel();
            this.label2 = new Label();
            this.numericUpDown1 = new NumericUpDown();
            this.numericUpDown2 = new NumericUpDown();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label6 = new Label();
            this.nudmonth_q = new NumericUpDown();
            this.nudYear_q = new NumericUpDown();
            this.label8 = new Label();
            this.label9 = new Label();
            this.panel6 = new Panel();
            this.label17 = new Label();
            this.sqmonth_z = new NumericUpDown();
            this.sqYear_z = new NumericUpDown();
            this.label18 = new Label();
            this.label16 = new Label();
            this.panel4 = new Panel();
            this.panel5 = new Panel();
            this.label10 = new Label();
            this.numericUpDown3 = new NumericUpDown();
            this.numericUpDown4 = new NumericUpDown();
            this.label11 = new Label();
            this.label12 = new Label();
            this.label13 = new Label();
            this.sqmonth_q = new NumericUpDown();
            this.sqYear_q = new NumericUpDown();
            this.label14 = new Label();
            this.label15 = new Label();
            this.label7 = new Label();
            this.panel2 = new Panel();
            this.label19 = new Label();
            this.label1 = new Label();
            this.nudmonth_z = new NumericUpDown();
            this.nudYear_z = new NumericUpDown();
            this.label5 = new Label();
            this.statusStrip1 = new StatusStrip();
            this.tsslInfo = new ToolStripStatusLabel();
            this.tspbInfo = new ToolStripProgressBar();
            this.sbuuid = new DataGridViewTextBoxColumn();
            this.pzxh = new DataGridViewTextBoxColumn();
            this.kkje = new DataGridViewTextBoxColumn();
            this.sqz = new DataGridViewTextBoxColumn();
            this.sqq = new DataGridViewTextBoxColumn();
            this.sbfsdm = new DataGridViewTextBoxColumn();
            this.SBRQ = new DataGridViewTextBoxColumn();
            this.pzzlmc = new DataGridViewTextBoxColumn();
            this.pzzldm = new DataGridViewTextBoxColumn();
            this.zsxmdm = new DataGridViewTextBoxColumn();
            this.xh = new DataGridViewTextBoxColumn();
            this.sfxz = new DataGridViewCheckBoxColumn();
            this.dgvBXX = new DataGridView();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudmonth_q)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYear_q)).BeginInit();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sqmonth_z)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqYear_z)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqmonth_q)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqYear_q)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudmonth_z)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYear_z)).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new Size(20, 20);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(1283, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = Properties.Resources._24;
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(56, 24);
            this.toolStripButton1.Text = "查询";
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = Properties.Resources._9;
            this.toolStripButton2.ImageTransparentColor = Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new Size(56, 24);
            this.toolStripButton2.Text = "更正";
            this.toolStripButton2.Visible = false;
            this.toolStripButton2.Click += new EventHandler(this.toolStripButton2_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel8);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1283, 112);
            this.panel1.TabIndex = 44;
            this.panel1.Paint += new PaintEventHandler(this.panel1_Paint);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.comboBox1);
            this.panel8.Controls.Add(this.label25);
            this.panel8.Location = new Point(11, 54);
            this.panel8.Name = "panel8";
            this.panel8.Size = new Size(786, 44);
            this.panel8.TabIndex = 67;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(71, 11);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(702, 20);
            this.comboBox1.TabIndex = 61;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new Point(10, 14);
            this.label25.Name = "label25";
            this.label25.Size = new Size(65, 12);
            this.label25.TabIndex = 52;
            this.label25.Text = "凭证种类：";
            this.label25.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = Color.Red;
            this.label20.Location = new Point(847, 71);
            this.label20.Name = "label20";
            this.label20.Size = new Size(485, 12);
            this.label20.TabIndex = 66;
            this.label20.Text = "双击查看申报表并更正操作；    备注：只能更正当期网络申报并且已经划款的申报信息。";
            this.label20.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel7);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.nudmonth_q);
            this.panel3.Controls.Add(this.nudYear_q);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.label9);
            this.panel3.Location = new Point(11, 13);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(269, 27);
            this.panel3.TabIndex = 65;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.label2);
            this.panel7.Controls.Add(this.numericUpDown1);
            this.panel7.Controls.Add(this.numericUpDown2);
            this.panel7.Controls.Add(this.label3);
            this.panel7.Controls.Add(this.label4);
            this.panel7.Location = new Point(4, 30);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(269, 27);
            this.panel7.TabIndex = 60;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(236, 7);
            this.label2.Name = "label2";
            this.label2.Size = new Size(17, 12);
            this.label2.TabIndex = 58;
            this.label2.Text = "月";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.AutoSize = true;
            this.numericUpDown1.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDown1.Location = new Point(170, 3);
            this.numericUpDown1.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.numericUpDown1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.ReadOnly = true;
            this.numericUpDown1.Size = new Size(60, 21);
            this.numericUpDown1.TabIndex = 57;
            this.numericUpDown1.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown2
            // 
            this.numericUpDown2.AutoSize = true;
            this.numericUpDown2.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDown2.Location = new Point(81, 3);
            this.numericUpDown2.Maximum = new decimal(new int[] { 2100, 0, 0, 0 });
            this.numericUpDown2.Minimum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.ReadOnly = true;
            this.numericUpDown2.Size = new Size(60, 21);
            this.numericUpDown2.TabIndex = 56;
            this.numericUpDown2.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown2.Value = new decimal(new int[] { 2000, 0, 0, 0 });
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(9, 7);
            this.label3.Name = "label3";
            this.label3.Size = new Size(65, 12);
            this.label3.TabIndex = 52;
            this.label3.Text = "申报日期：";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(147, 7);
            this.label4.Name = "label4";
            this.label4.Size = new Size(17, 12);
            this.label4.TabIndex = 53;
            this.label4.Text = "年";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(236, 7);
            this.label6.Name = "label6";
            this.label6.Size = new Size(17, 12);
            this.label6.TabIndex = 58;
            this.label6.Text = "月";
            this.label6.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // nudmonth_q
            // 
            this.nudmonth_q.AutoSize = true;
            this.nudmonth_q.BorderStyle = BorderStyle.FixedSingle;
            this.nudmonth_q.Enabled = false;
            this.nudmonth_q.Location = new Point(170, 3);
            this.nudmonth_q.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.nudmonth_q.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudmonth_q.Name = "nudmonth_q";
            this.nudmonth_q.ReadOnly = true;
            this.nudmonth_q.Size = new Size(60, 21);
            this.nudmonth_q.TabIndex = 57;
            this.nudmonth_q.TextAlign = HorizontalAlignment.Center;
            this.nudmonth_q.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nudYear_q
            // 
            this.nudYear_q.AutoSize = true;
            this.nudYear_q.BorderStyle = BorderStyle.FixedSingle;
            this.nudYear_q.Enabled = false;
            this.nudYear_q.Location = new Point(81, 3);
            this.nudYear_q.Maximum = new decimal(new int[] { 2100, 0, 0, 0 });
            this.nudYear_q.Minimum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.nudYear_q.Name = "nudYear_q";
            this.nudYear_q.ReadOnly = true;
            this.nudYear_q.Size = new Size(60, 21);
            this.nudYear_q.TabIndex = 56;
            this.nudYear_q.TextAlign = HorizontalAlignment.Center;
            this.nudYear_q.Value = new decimal(new int[] { 2000, 0, 0, 0 });
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(9, 7);
            this.label8.Name = "label8";
            this.label8.Size = new Size(65, 12);
            this.label8.TabIndex = 52;
            this.label8.Text = "申报日期：";
            this.label8.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(147, 7);
            this.label9.Name = "label9";
            this.label9.Size = new Size(17, 12);
            this.label9.TabIndex = 53;
            this.label9.Text = "年";
            this.label9.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label17);
            this.panel6.Controls.Add(this.sqmonth_z);
            this.panel6.Controls.Add(this.sqYear_z);
            this.panel6.Controls.Add(this.label18);
            this.panel6.Location = new Point(837, 13);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(189, 27);
            this.panel6.TabIndex = 64;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new Point(165, 7);
            this.label17.Name = "label17";
            this.label17.Size = new Size(17, 12);
            this.label17.TabIndex = 58;
            this.label17.Text = "月";
            this.label17.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // sqmonth_z
            // 
            this.sqmonth_z.AutoSize = true;
            this.sqmonth_z.BorderStyle = BorderStyle.FixedSingle;
            this.sqmonth_z.Location = new Point(99, 3);
            this.sqmonth_z.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.sqmonth_z.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.sqmonth_z.Name = "sqmonth_z";
            this.sqmonth_z.ReadOnly = true;
            this.sqmonth_z.Size = new Size(60, 21);
            this.sqmonth_z.TabIndex = 57;
            this.sqmonth_z.TextAlign = HorizontalAlignment.Center;
            this.sqmonth_z.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // sqYear_z
            // 
            this.sqYear_z.AutoSize = true;
            this.sqYear_z.BorderStyle = BorderStyle.FixedSingle;
            this.sqYear_z.Location = new Point(12, 3);
            this.sqYear_z.Maximum = new decimal(new int[] { 2100, 0, 0, 0 });
            this.sqYear_z.Minimum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.sqYear_z.Name = "sqYear_z";
            this.sqYear_z.ReadOnly = true;
            this.sqYear_z.Size = new Size(60, 21);
            this.sqYear_z.TabIndex = 56;
            this.sqYear_z.TextAlign = HorizontalAlignment.Center;
            this.sqYear_z.Value = new decimal(new int[] { 2000, 0, 0, 0 });
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new Point(76, 7);
            this.label18.Name = "label18";
            this.label18.Size = new Size(17, 12);
            this.label18.TabIndex = 53;
            this.label18.Text = "年";
            this.label18.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(802, 20);
            this.label16.Name = "label16";
            this.label16.Size = new Size(29, 12);
            this.label16.TabIndex = 63;
            this.label16.Text = "至：";
            this.label16.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Controls.Add(this.label13);
            this.panel4.Controls.Add(this.sqmonth_q);
            this.panel4.Controls.Add(this.sqYear_q);
            this.panel4.Controls.Add(this.label14);
            this.panel4.Controls.Add(this.label15);
            this.panel4.Location = new Point(527, 13);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(269, 27);
            this.panel4.TabIndex = 62;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label10);
            this.panel5.Controls.Add(this.numericUpDown3);
            this.panel5.Controls.Add(this.numericUpDown4);
            this.panel5.Controls.Add(this.label11);
            this.panel5.Controls.Add(this.label12);
            this.panel5.Location = new Point(4, 30);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(269, 27);
            this.panel5.TabIndex = 60;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(236, 7);
            this.label10.Name = "label10";
            this.label10.Size = new Size(17, 12);
            this.label10.TabIndex = 58;
            this.label10.Text = "月";
            this.label10.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // numericUpDown3
            // 
            this.numericUpDown3.AutoSize = true;
            this.numericUpDown3.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDown3.Location = new Point(170, 3);
            this.numericUpDown3.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.numericUpDown3.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown3.Name = "numericUpDown3";
            this.numericUpDown3.ReadOnly = true;
            this.numericUpDown3.Size = new Size(60, 21);
            this.numericUpDown3.TabIndex = 57;
            this.numericUpDown3.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown3.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown4
            // 
            this.numericUpDown4.AutoSize = true;
            this.numericUpDown4.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDown4.Location = new Point(81, 3);
            this.numericUpDown4.Maximum = new decimal(new int[] { 2100, 0, 0, 0 });
            this.numericUpDown4.Minimum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numericUpDown4.Name = "numericUpDown4";
            this.numericUpDown4.ReadOnly = true;
            this.numericUpDown4.Size = new Size(60, 21);
            this.numericUpDown4.TabIndex = 56;
            this.numericUpDown4.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown4.Value = new decimal(new int[] { 2000, 0, 0, 0 });
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(9, 7);
            this.label11.Name = "label11";
            this.label11.Size = new Size(65, 12);
            this.label11.TabIndex = 52;
            this.label11.Text = "申报日期：";
            this.label11.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(147, 7);
            this.label12.Name = "label12";
            this.label12.Size = new Size(17, 12);
            this.label12.TabIndex = 53;
            this.label12.Text = "年";
            this.label12.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(236, 7);
            this.label13.Name = "label13";
            this.label13.Size = new Size(17, 12);
            this.label13.TabIndex = 58;
            this.label13.Text = "月";
            this.label13.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // sqmonth_q
            // 
            this.sqmonth_q.AutoSize = true;
            this.sqmonth_q.BorderStyle = BorderStyle.FixedSingle;
            this.sqmonth_q.Location = new Point(170, 3);
            this.sqmonth_q.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.sqmonth_q.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.sqmonth_q.Name = "sqmonth_q";
            this.sqmonth_q.ReadOnly = true;
            this.sqmonth_q.Size = new Size(60, 21);
            this.sqmonth_q.TabIndex = 57;
            this.sqmonth_q.TextAlign = HorizontalAlignment.Center;
            this.sqmonth_q.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // sqYear_q
            // 
            this.sqYear_q.AutoSize = true;
            this.sqYear_q.BorderStyle = BorderStyle.FixedSingle;
            this.sqYear_q.Location = new Point(81, 3);
            this.sqYear_q.Maximum = new decimal(new int[] { 2100, 0, 0, 0 });
            this.sqYear_q.Minimum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.sqYear_q.Name = "sqYear_q";
            this.sqYear_q.ReadOnly = true;
            this.sqYear_q.Size = new Size(60, 21);
            this.sqYear_q.TabIndex = 56;
            this.sqYear_q.TextAlign = HorizontalAlignment.Center;
            this.sqYear_q.Value = new decimal(new int[] { 2000, 0, 0, 0 });
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(9, 7);
            this.label14.Name = "label14";
            this.label14.Size = new Size(65, 12);
            this.label14.TabIndex = 52;
            this.label14.Text = "税款属期：";
            this.label14.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(147, 7);
            this.label15.Name = "label15";
            this.label15.Size = new Size(17, 12);
            this.label15.TabIndex = 53;
            this.label15.Text = "年";
            this.label15.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(285, 20);
            this.label7.Name = "label7";
            this.label7.Size = new Size(29, 12);
            this.label7.TabIndex = 61;
            this.label7.Text = "至：";
            this.label7.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.nudmonth_z);
            this.panel2.Controls.Add(this.nudYear_z);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Location = new Point(314, 13);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(189, 27);
            this.panel2.TabIndex = 60;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new Point(165, 7);
            this.label19.Name = "label19";
            this.label19.Size = new Size(17, 12);
            this.label19.TabIndex = 59;
            this.label19.Text = "月";
            this.label19.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(167, -40);
            this.label1.Name = "label1";
            this.label1.Size = new Size(17, 12);
            this.label1.TabIndex = 58;
            this.label1.Text = "月";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // nudmonth_z
            // 
            this.nudmonth_z.AutoSize = true;
            this.nudmonth_z.BorderStyle = BorderStyle.FixedSingle;
            this.nudmonth_z.Enabled = false;
            this.nudmonth_z.Location = new Point(99, 3);
            this.nudmonth_z.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.nudmonth_z.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudmonth_z.Name = "nudmonth_z";
            this.nudmonth_z.ReadOnly = true;
            this.nudmonth_z.Size = new Size(60, 21);
            this.nudmonth_z.TabIndex = 57;
            this.nudmonth_z.TextAlign = HorizontalAlignment.Center;
            this.nudmonth_z.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nudYear_z
            // 
            this.nudYear_z.AutoSize = true;
            this.nudYear_z.BorderStyle = BorderStyle.FixedSingle;
            this.nudYear_z.Enabled = false;
            this.nudYear_z.Location = new Point(12, 3);
            this.nudYear_z.Maximum = new decimal(new int[] { 2100, 0, 0, 0 });
            this.nudYear_z.Minimum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.nudYear_z.Name = "nudYear_z";
            this.nudYear_z.ReadOnly = true;
            this.nudYear_z.Size = new Size(60, 21);
            this.nudYear_z.TabIndex = 56;
            this.nudYear_z.TextAlign = HorizontalAlignment.Center;
            this.nudYear_z.Value = new decimal(new int[] { 2000, 0, 0, 0 });
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(76, 7);
            this.label5.Name = "label5";
            this.label5.Size = new Size(17, 12);
            this.label5.TabIndex = 53;
            this.label5.Text = "年";
            this.label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.tsslInfo,
            this.tspbInfo});
            this.statusStrip1.Location = new Point(0, 466);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(1283, 22);
            this.statusStrip1.TabIndex = 45;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsslInfo
            // 
            this.tsslInfo.Name = "tsslInfo";
            this.tsslInfo.Size = new Size(766, 17);
            this.tsslInfo.Spring = true;
            this.tsslInfo.Text = "tsslInfo";
            this.tsslInfo.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tspbInfo
            // 
            this.tspbInfo.Name = "tspbInfo";
            this.tspbInfo.Size = new Size(500, 16);
            // 
            // sbuuid
            // 
            this.sbuuid.DataPropertyName = "sbuuid";
            this.sbuuid.HeaderText = "申报uuid";
            this.sbuuid.Name = "sbuuid";
            this.sbuuid.ReadOnly = true;
            this.sbuuid.Visible = false;
            // 
            // pzxh
            // 
            this.pzxh.DataPropertyName = "pzxh";
            this.pzxh.HeaderText = "凭证序号";
            this.pzxh.Name = "pzxh";
            this.pzxh.ReadOnly = true;
            this.pzxh.Visible = false;
            // 
            // kkje
            // 
            this.kkje.DataPropertyName = "kkje";
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N2";
            dataGridViewCellStyle1.NullValue = null;
            this.kkje.DefaultCellStyle = dataGridViewCellStyle1;
            this.kkje.HeaderText = "应补退税额";
            this.kkje.Name = "kkje";
            this.kkje.ReadOnly = true;
            this.kkje.Resizable = DataGridViewTriState.False;
            this.kkje.Width = 120;
            // 
            // sqz
            // 
            this.sqz.DataPropertyName = "sqz";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.sqz.DefaultCellStyle = dataGridViewCellStyle2;
            this.sqz.HeaderText = "申报属期止";
            this.sqz.Name = "sqz";
            this.sqz.ReadOnly = true;
            // 
            // sqq
            // 
            this.sqq.DataPropertyName = "sqq";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.sqq.DefaultCellStyle = dataGridViewCellStyle3;
            this.sqq.HeaderText = "申报属期起";
            this.sqq.Name = "sqq";
            this.sqq.ReadOnly = true;
            // 
            // sbfsdm
            // 
            this.sbfsdm.DataPropertyName = "sbfsdm";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.sbfsdm.DefaultCellStyle = dataGridViewCellStyle4;
            this.sbfsdm.HeaderText = "申报方式";
            this.sbfsdm.Name = "sbfsdm";
            this.sbfsdm.ReadOnly = true;
            this.sbfsdm.Resizable = DataGridViewTriState.False;
            // 
            // SBRQ
            // 
            this.SBRQ.DataPropertyName = "SBRQ";
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Format = "G";
            dataGridViewCellStyle5.NullValue = null;
            this.SBRQ.DefaultCellStyle = dataGridViewCellStyle5;
            this.SBRQ.HeaderText = "申报时间";
            this.SBRQ.Name = "SBRQ";
            this.SBRQ.ReadOnly = true;
            this.SBRQ.Resizable = DataGridViewTriState.False;
            this.SBRQ.Width = 120;
            // 
            // pzzlmc
            // 
            this.pzzlmc.DataPropertyName = "pzzlmc";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.pzzlmc.DefaultCellStyle = dataGridViewCellStyle6;
            this.pzzlmc.HeaderText = "凭证种类";
            this.pzzlmc.Name = "pzzlmc";
            this.pzzlmc.ReadOnly = true;
            this.pzzlmc.Width = 300;
            // 
            // pzzldm
            // 
            this.pzzldm.DataPropertyName = "pzzldm";
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.pzzldm.DefaultCellStyle = dataGridViewCellStyle7;
            this.pzzldm.HeaderText = "凭证种类代码";
            this.pzzldm.Name = "pzzldm";
            this.pzzldm.ReadOnly = true;
            this.pzzldm.Resizable = DataGridViewTriState.False;
            this.pzzldm.Visible = false;
            this.pzzldm.Width = 250;
            // 
            // zsxmdm
            // 
            this.zsxmdm.DataPropertyName = "zsxmdm";
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.zsxmdm.DefaultCellStyle = dataGridViewCellStyle8;
            this.zsxmdm.HeaderText = "征收项目";
            this.zsxmdm.Name = "zsxmdm";
            this.zsxmdm.ReadOnly = true;
            this.zsxmdm.Resizable = DataGridViewTriState.False;
            this.zsxmdm.Width = 120;
            // 
            // xh
            // 
            this.xh.DataPropertyName = "xh";
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.xh.DefaultCellStyle = dataGridViewCellStyle9;
            this.xh.HeaderText = "序号";
            this.xh.Name = "xh";
            this.xh.ReadOnly = true;
            this.xh.Width = 60;
            // 
            // sfxz
            // 
            this.sfxz.DataPropertyName = "sfxz";
            this.sfxz.FalseValue = "0";
            this.sfxz.HeaderText = "是否选择";
            this.sfxz.Name = "sfxz";
            this.sfxz.ReadOnly = true;
            this.sfxz.TrueValue = "1";
            this.sfxz.Visible = false;
            this.sfxz.Width = 60;
            // 
            // dgvBXX
            // 
            this.dgvBXX.AllowUserToAddRows = false;
            this.dgvBXX.AllowUserToDeleteRows = false;
            this.dgvBXX.BackgroundColor = Color.FromArgb(181, 203, 227);
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = SystemColors.Control;
            dataGridViewCellStyle10.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle10.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = DataGridViewTriState.True;
            this.dgvBXX.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvBXX.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBXX.Columns.AddRange(new DataGridViewColumn[] {
            this.sfxz,
            this.xh,
            this.zsxmdm,
            this.pzzldm,
            this.pzzlmc,
            this.SBRQ,
            this.sbfsdm,
            this.sqq,
            this.sqz,
            this.kkje,
            this.pzxh,
            this.sbuuid});
            this.dgvBXX.Dock = DockStyle.Fill;
            this.dgvBXX.Location = new Point(0, 139);
            this.dgvBXX.MultiSelect = false;
            this.dgvBXX.Name = "dgvBXX";
            this.dgvBXX.ReadOnly = true;
            this.dgvBXX.RowTemplate.Height = 23;
            this.dgvBXX.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvBXX.Size = new Size(1283, 349);
            this.dgvBXX.TabIndex = 30;
            this.dgvBXX.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvBXX_CellDoubleClick);
            this.dgvBXX.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvBXX_DataBindingComplete);
            // 
            // frmTS_SB_GZ
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1283, 488);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.dgvBXX);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTS_SB_GZ";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "申报查询";
            this.Load += new EventHandler(this.frmTS_SB_Result_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudmonth_q)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYear_q)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sqmonth_z)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqYear_z)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqmonth_q)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqYear_q)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudmonth_z)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYear_z)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Item type for the voucher combo. ValueID is the code and ShowName is the displayed form
        /// name.
        /// </summary>
        public class UnitModel
        {
            /// <summary>
            /// Must match the ValueMember string "ValueID" set in Load, or SelectedValue would not
            /// return the code.
            /// </summary>
            public string ValueID { get; set; }
            /// <summary>
            /// Must match the DisplayMember string "ShowName". The empty check in the search
            /// handler reads this text through comboBox1.Text.
            /// </summary>
            public string ShowName { get; set; }
        }
    }
}
