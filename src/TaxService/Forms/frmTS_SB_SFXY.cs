/*
 * Shows the payment agreements stored for the current company (filtered by
 * PublicInfo.Sys_Comp.G3_djxh), lets the user download them again from a remote service, tick the
 * dssz and dssbf flags, and save. On load, stored TS_SB_SFXY rows are read and bound to the grid.
 * The download button calls UpdateFKXXALL, which fills an XML template, sends it compressed
 * through DsSoap and turns each reply entry into a new row with all flags "0". Save commits the
 * grid edit, checks that each flag is set on at most one row, and hands copies of the rows to
 * DeleteAddTran. The grid's DataSource is the state shared by all three steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.TaxService.Forms
{
    public class frmTS_SB_SFXY : System.Windows.Forms.Form, ClassLib.ITS_SB_DeclareState
    {
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSearch;
        /// <summary>
        /// Save reads DataSource back with an "as List&lt;TS_SB_SFXY&gt;" cast, so both the load
        /// and the download path bind a List&lt;TS_SB_SFXY&gt; here.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvBXX;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbExit;
        /// <summary>
        /// The three text columns are read-only and filled by DataPropertyName from the bound rows;
        /// only the two check columns can be edited.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn sfxyh;
        private System.Windows.Forms.DataGridViewTextBoxColumn jkzh;
        private System.Windows.Forms.DataGridViewTextBoxColumn jkzhmc;
        /// <summary>
        /// Check columns map to the strings "1" and "0", which are the values the save checks
        /// compare against.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn dssz;
        /// <summary>
        /// dsqt has no column, so on screen it cannot be changed: it keeps its stored value after
        /// load and is "0" after a download, yet Save still validates and copies it.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn dssbf;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.dgvBXX = new System.Windows.Forms.DataGridView();
            this.sfxyh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jkzh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jkzhmc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dssz = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dssbf = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSearch,
            this.tsbSave,
            this.tsbExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(839, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSearch
            // 
            this.tsbSearch.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources._30;
            this.tsbSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSearch.Name = "tsbSearch";
            this.tsbSearch.Size = new System.Drawing.Size(128, 24);
            this.tsbSearch.Text = "下载三方协议信息";
            this.tsbSearch.Click += new System.EventHandler(this.tsbSearch_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources._11;
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(56, 24);
            this.tsbSave.Text = "保存";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbExit
            // 
            this.tsbExit.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources._12;
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(56, 24);
            this.tsbExit.Text = "退出";
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            // 
            // dgvBXX
            // 
            this.dgvBXX.AllowUserToAddRows = false;
            this.dgvBXX.AllowUserToDeleteRows = false;
            this.dgvBXX.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(203)))), ((int)(((byte)(227)))));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBXX.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvBXX.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBXX.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sfxyh,
            this.jkzh,
            this.jkzhmc,
            this.dssz,
            this.dssbf});
            this.dgvBXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBXX.Location = new System.Drawing.Point(0, 27);
            this.dgvBXX.MultiSelect = false;
            this.dgvBXX.Name = "dgvBXX";
            this.dgvBXX.RowTemplate.Height = 23;
            this.dgvBXX.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBXX.Size = new System.Drawing.Size(839, 371);
            this.dgvBXX.TabIndex = 30;
            // 
            // sfxyh
            // 
            this.sfxyh.DataPropertyName = "sfxyh";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sfxyh.DefaultCellStyle = dataGridViewCellStyle3;
            this.sfxyh.HeaderText = "三方协议号";
            this.sfxyh.Name = "sfxyh";
            this.sfxyh.ReadOnly = true;
            this.sfxyh.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.sfxyh.Width = 150;
            // 
            // jkzh
            // 
            this.jkzh.DataPropertyName = "jkzh";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.jkzh.DefaultCellStyle = dataGridViewCellStyle4;
            this.jkzh.HeaderText = "缴款帐号";
            this.jkzh.Name = "jkzh";
            this.jkzh.ReadOnly = true;
            this.jkzh.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.jkzh.Width = 180;
            // 
            // jkzhmc
            // 
            this.jkzhmc.DataPropertyName = "jkzhmc";
            dataGridViewCellStyle5.Format = "G";
            dataGridViewCellStyle5.NullValue = null;
            this.jkzhmc.DefaultCellStyle = dataGridViewCellStyle5;
            this.jkzhmc.HeaderText = "缴款账户名称";
            this.jkzhmc.Name = "jkzhmc";
            this.jkzhmc.ReadOnly = true;
            this.jkzhmc.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.jkzhmc.Width = 230;
            // 
            // dssz
            // 
            this.dssz.CellTemplate = new FlagCell();
            this.dssz.DataPropertyName = "dssz";
            this.dssz.FalseValue = "0";
            this.dssz.HeaderText = "税种划款适用";
            this.dssz.Name = "dssz";
            this.dssz.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dssz.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dssz.TrueValue = "1";
            this.dssz.Width = 120;
            // 
            // dssbf
            // 
            this.dssbf.CellTemplate = new FlagCell();
            this.dssbf.DataPropertyName = "dssbf";
            this.dssbf.FalseValue = "0";
            this.dssbf.HeaderText = "社保费划款适用";
            this.dssbf.Name = "dssbf";
            this.dssbf.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dssbf.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dssbf.TrueValue = "1";
            this.dssbf.Width = 115;
            // 
            // frmTS_SB_SFXY
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(839, 398);
            this.Controls.Add(this.dgvBXX);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTS_SB_SFXY";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "三方协议设置";
            this.Load += new System.EventHandler(this.frmTS_SB_Result_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// InitializeComponent adds nothing to this container, so it stays null and Dispose skips
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Mono's check box cell paints only a bool value and reads no TrueValue, so the bound flag "1"/"0"
        /// is handed to it as the bool it stands for (a ticked box's bool is stored back as "1"/"0" by the model).
        /// </summary>
        private class FlagCell : System.Windows.Forms.DataGridViewCheckBoxCell
        {
            protected override object GetValue(int rowIndex)
            {
                object value = base.GetValue(rowIndex);
                // Example: a bound "1" equals TrueValue "1" and is returned as true, and "0" gives
                // false; values that are not strings, such as null, pass through unchanged.
                return value is string ? (object)Equals(value, TrueValue) : value;
            }
        }

        public frmTS_SB_SFXY()
        {
            // Builds the toolbar and grid and wires the button and Load handlers; no data is read
            // until Load runs.
            InitializeComponent();
        }

        private void tsbSearch_Click(object sender, EventArgs e)
        {
            // The djxh is put straight into a filter string, so single quotes are doubled; a null
            // djxh becomes an empty match.
            List<TS_SB_SFXY> list = BLLFactory.BLLInstance.CreateTS_SB_SFXY().GetModelList("djxh='" + (PublicInfo.Sys_Comp.G3_djxh ?? string.Empty).Replace("'", "''") + "'");
            // A stored row for this djxh means a download would replace what the user saved
            // before, so the user is asked first.
            if (list.Count > 0)
            {
                // Only Cancel keeps the current list; any other answer downloads again.
                if (MessageEx.ShowAskMsg("已经设置过三方协议，是否重新下载？") == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }
            }

            try
            {
                try
                {
                    // UpdateFKXXALL shows its own messages; false means the grid was not replaced.
                    if (!UpdateFKXXALL()) return;
                }
                catch
                {
                    // Any exception from UpdateFKXXALL (missing template, request failure, and so
                    // on) ends here with one generic warning and is not logged.
                    MessageEx.ShowWarnMsg("同步反馈过程出错！");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("下载三方协议时出错。\r\n" + ex.Message);
                Log.Error(ex);
            }
        }

        private void frmTS_SB_Result_Load(object sender, EventArgs e)
        {
            // Must be set before DataSource so only the designer columns, matched by
            // DataPropertyName, appear.
            dgvBXX.AutoGenerateColumns = false;
            // Uses the same escaped djxh filter as the download check; with no stored rows the
            // grid is bound to an empty list and shows no rows.
            List<TS_SB_SFXY> list = BLLFactory.BLLInstance.CreateTS_SB_SFXY().GetModelList("djxh='" + (PublicInfo.Sys_Comp.G3_djxh ?? string.Empty).Replace("'", "''") + "'");
            dgvBXX.DataSource = list;

        }

        /// <summary>
        /// Declared by ITS_SB_DeclareState; this form does no work when it is called.
        /// </summary>
        public void UpdateSBState()
        {

        }

        /// <summary>
        /// Runs the same download-and-warn sequence as the search button's inner block, but without
        /// the confirmation prompt.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            try
            {
                if (!UpdateFKXXALL()) return;
            }
            catch
            {
                MessageEx.ShowWarnMsg("同步反馈过程出错！");
            }
        }

        /// <summary>
        /// 更新反馈信息(全部)
        /// </summary>
        /// <returns></returns>
        public bool UpdateFKXXALL()
        {
            string errInfo = "";
            XmlDocument xmlDoc = new XmlDocument();
            // The template is read from beneath the application's startup folder; if the file is
            // missing or malformed, Load throws to the caller.
            xmlDoc.Load(Path.Combine(Application.StartupPath, @"TaxService\SBMB\TaxMLBw_HXZG_ZS_SFXY.xml"));
            XmlNode xNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML");
            // The company's djxh goes into the first child of taxML before InnerXml is read, so
            // the request always carries it.
            xNode.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh;

            string sTaxML = xmlDoc.InnerXml;

            string sequerce = DsParm.GetTranSeq("SFXY");
            DsSoap ds = new DsSoap();
            // The request body is the compressed template text.
            DsResult result = ds.Submit_Request("SJJZ.ZS.CXSFXYXXBYDJXH.Commom", SB_CompressStr.Compress(sTaxML));


            // When Flag is false, the code skips to the logging and message lines at the end of
            // the method.
            if (result.Flag)
            {
                try
                {

                    try
                    {
                        // Reuses the same document, so the reply replaces the loaded template.
                        xmlDoc.LoadXml(result.Value);
                    }
                    catch (Exception ex)
                    {
                        MessageEx.ShowWarnMsg("三方协议查询失败 错误信息：局端返回报文格式错误！");
                        Log.Error("加载三方协议返回报文异常", ex);
                        return false;
                    }
                    // Uses the first sfxyxxGrid element; each child element is one agreement. A
                    // child without sfxyh, jkzh or jkzhmc throws and ends in the outer catch.
                    XmlNode nodes = xmlDoc.GetElementsByTagName("sfxyxxGrid").Item(0);
                    // If the reply has no sfxyxxGrid element, Item(0) returns null and this access
                    // throws into the catch below, which shows the receive failure message.
                    if (nodes.ChildNodes.Count > 0)
                    {
                        List<TS_SB_SFXY> items = new List<TS_SB_SFXY>();
                        TS_SB_SFXY item = new TS_SB_SFXY();
                        for (int i = 0; i < nodes.ChildNodes.Count; i++)
                        {
                            // Every field starts as an empty string, so no property is null. djxh
                            // stays empty on downloaded rows because Save fills it from the
                            // company.
                            item = new TS_SB_SFXY()
                            {
                                djxh=string.Empty,
                                sfxyh=string.Empty,
                                jkzh=string.Empty,
                                jkzhmc=string.Empty,
                                dssz=string.Empty,
                                dssbf=string.Empty,
                                dsqt=string.Empty
                            };
                            item.sfxyh=((XmlElement)nodes.ChildNodes[i]).GetElementsByTagName("sfxyh").Item(0).InnerText.ToString();
                            item.jkzh=((XmlElement)nodes.ChildNodes[i]).GetElementsByTagName("jkzh").Item(0).InnerText.ToString();
                            item.jkzhmc=((XmlElement)nodes.ChildNodes[i]).GetElementsByTagName("jkzhmc").Item(0).InnerText.ToString();
                            // Downloaded rows start with every flag at "0", so earlier choices are
                            // not carried over and must be set again and saved.
                            item.dssz="0";
                            item.dssbf="0";
                            item.dsqt="0";
                            items.Add(item);
                        }
                        // The grid shows the downloaded list but nothing is stored until Save is
                        // pressed.
                        dgvBXX.DataSource=items; 
                        return true;
                    }
                    // With an empty sfxyxxGrid the grid keeps its current rows and false tells the
                    // caller nothing was replaced.
                    MessageEx.ShowWarnMsg(" 没有三方协议信息，请到所属税务机关签定三方协议！");
                    return false;
                }
                catch
                {
                    MessageEx.ShowWarnMsg("接收三方协议信息失败！");
                    return false;
                }
            }
            // On a failed request result.Value holds the error text, which is both logged and
            // shown.
            Log.Error("HttpClient", new Exception(result.Value));
            MessageEx.ShowWarnMsg("接收三方协议信息失败\r\n" + result.Value);
            return false;
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            List<TS_SB_SFXY> list = dgvBXX.DataSource as List<TS_SB_SFXY>;
            // These trackers record whether a "1" has already been seen for each flag during the
            // validation pass.
            string dssz = "0";
            string dssbf = "0";
            string dsqt = "0";
            // Commits any pending checkbox edit into the bound list first; otherwise the last
            // click may not be in the list when it is checked and copied.
            dgvBXX.EndEdit();
            #region 验证
            // Each flag may be "1" on at most one row, and zero rows is allowed. The first "1" of
            // a kind is remembered and a second one stops the save with a warning. Rows are
            // compared as strings, so only exactly "1" counts as set.
            for (int i = 0; i < list.Count; i++)
            {
                // Example: dssz values "1", "0", "1" on three rows. Row 0 sets the tracker, row 1
                // is skipped, and row 2 hits this branch, so the warning is shown and nothing is
                // saved.
                if (dssz == "1")
                {
                    if (list[i].dssz.ToString() == "1")
                    {
                        MessageEx.ShowWarnMsg("税种划款只能用1个三方协议号！");
                        return;
                    }
                }
                else
                {
                    if (list[i].dssz.ToString() == "1")
                    {
                        dssz = "1";
                    }
                }
                if (dssbf == "1")
                {
                    if (list[i].dssbf.ToString() == "1")
                    {
                        MessageEx.ShowWarnMsg("社保费划款只能用1个三方协议号！");
                        return;
                    }
                }
                else
                {
                    if (list[i].dssbf.ToString() == "1")
                    {
                        dssbf = "1";
                    }
                }
                if (dsqt == "1")
                {
                    if (list[i].dsqt.ToString() == "1")
                    {
                        MessageEx.ShowWarnMsg("其他划款只能用1个三方协议号！");
                        return;
                    }
                }
                else
                {
                    if (list[i].dsqt.ToString() == "1")
                    {
                        dsqt = "1";
                    }
                }
            } 
            #endregion
            // Copies are built rather than saving the bound objects, so the company's djxh and
            // NSRSBH are stamped on every row, including downloaded rows whose djxh was empty.
            List<TS_SB_SFXY> itmes = new List<TS_SB_SFXY>();
            for (int i = 0; i < list.Count; i++)
            {
                // ToString on each field needs a non-null value; downloaded rows meet this because
                // every field is initialised.
                TS_SB_SFXY item = new TS_SB_SFXY();
                // gsqt stores the row's position in the grid as text, for example "2" for the
                // third row; gssz is always stored empty.
                item = new TS_SB_SFXY()
                {
                    djxh=PublicInfo.Sys_Comp.G3_djxh,
                    nsrsbh=PublicInfo.Sys_Comp.NSRSBH,
                    sfxyh=list[i].sfxyh.ToString(),
                    jkzh=list[i].jkzh.ToString(),
                    jkzhmc=list[i].jkzhmc.ToString(),
                    dssz=list[i].dssz.ToString(),
                    dssbf=list[i].dssbf.ToString(),
                    dsqt=list[i].dsqt.ToString(),
                    gssz=string.Empty,
                    gsqt=i.ToString()
                };
                itmes.Add(item);
            }
            try
            {
                // The success message is shown only if this call returns without throwing; on an
                // exception nothing else runs after the warning and log entry.
                BLLFactory.BLLInstance.CreateTS_SB_SFXY().DeleteAddTran(PublicInfo.Sys_Comp.G3_djxh, itmes);
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg("保存失败！\r\n\r\n三方协议信息存在问题！");
                Log.Error("三方协议保存失败", ex);
                return;
            }
            // Reached only after DeleteAddTran returns without throwing; the grid keeps showing
            // the same rows.
            MessageEx.ShowOkMsg("三方协议信息保存成功！");
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            // Closes without checking for unsaved ticks, so any change made since the last save is
            // dropped.
            Close();
        }
    }
}
