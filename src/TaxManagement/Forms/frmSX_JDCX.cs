/*
 * Queries the progress of submitted matters for the registration number in
 * PublicInfo.Sys_Comp.FxDjxh within a chosen date range, and shows them in dgvBXX. The search
 * handler builds SQL text, compresses it with SB_CompressStr, sends it through
 * SxSoapClient.Submit_Request, then parses the XML reply under jdcxGrid into SX_JDCX objects that
 * are bound to the grid. The status combo cb_zt then filters those objects on the client by their
 * progress text. The load and reset handlers set the filter controls to their start state, which
 * the search reads, and clicks in grid columns 5 and 8 (zero-based) show a picture or open further
 * forms.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Forms.Properties;
using Pelbevio.eTax.TaxManagement.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Pelbevio.eTax.TaxManagement.Forms
{
  public class frmSX_JDCX : Form
  {
    private IContainer components = null;
    private ToolStrip toolStrip1;
    private ToolStripButton tsb_search;
    private StatusStrip statusStrip1;
    private ToolStripStatusLabel tsslInfo;
    private ToolStripProgressBar tspbInfo;
    private Panel panel1;
    private Label label1;
    private ComboBox cb_ssdl;
    private Label label7;
    private ComboBox cb_ssxl;
    private Label label3;
    private ToolStripButton tsb_reset;
    private ComboBox cb_zt;
    private Label label4;
    private Label label5;
    private DateTimePicker dt_start;
    private DateTimePicker dt_end;
    private Label label6;
    /// <summary>
    /// Code reads cells by index (4 is blxx, 5 zhjs, 8 cz), so the column order set in
    /// InitializeComponent must not change.
    /// </summary>
    private DataGridView dgvBXX;
    private DataGridViewTextBoxColumn xh;
    private DataGridViewTextBoxColumn sxdl;
    private DataGridViewTextBoxColumn sxxl;
    private DataGridViewTextBoxColumn sqrq;
    private DataGridViewTextBoxColumn blxx;
    private DataGridViewTextBoxColumn zhjs;
    private DataGridViewTextBoxColumn blhj;
    private DataGridViewTextBoxColumn zzyy;
    private DataGridViewTextBoxColumn cz;
    /// <summary>
    /// Stays hidden until a click in column 5 loads an image into it; a click in any other column
    /// hides it again.
    /// </summary>
    private PictureBox pictureBox1;

    public frmSX_JDCX()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// Setting cb_ssdl.SelectedIndex to 0 raises cb_ssdl_SelectedIndexChanged, which fills cb_ssxl.
    /// Because the pickers use the yyyy-MM-dd custom format, assigning Text sets the range from the
    /// first day of the current month to today.
    /// </summary>
    private void frmTS_SB_Result_Load(object sender, EventArgs e)
    {
      this.tsslInfo.Text = string.Empty;
      this.tspbInfo.Value = 0;
      Application.DoEvents();
      this.cb_ssdl.SelectedIndex = 0;
      this.cb_zt.SelectedIndex = 0;
      this.dt_start.Text = DateTime.Now.ToString("yyyy-MM") + "-01";
      this.dt_end.Text = DateTime.Now.ToString("yyyy-MM-dd");
      // Without this, binding a list would add columns for every property beside the nine designer
      // columns.
      this.dgvBXX.AutoGenerateColumns = false;
    }

    private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
    {
      try
      {
      }
      catch
      {
        MessageEx.ShowWarnMsg("系统提示：\r\n\r\n数据绑定出现异常");
      }
    }

    /// <summary>
    /// Runs on the UI thread and blocks during the service call, so Application.DoEvents after each
    /// status change lets the label and the progress bar (40, 70, 100) repaint.
    /// </summary>
    private void toolStripButton1_Click(object sender, EventArgs e)
    {
      string ssdl = this.cb_ssdl.Text;
      string ssxl = this.cb_ssxl.Text;
      // cb_ssxl is hidden, so its text is normally empty; % is then passed through
      // TS_SX_TextToCode.TS_DM_SSXL to build the LIKE pattern at the end of the query.
      if (ssxl == "" || ssxl == null)
        ssxl = "%";
      string zt = this.cb_zt.Text;
      zt = "'05','06','07','08','09','10','11'";
      string startDate = this.dt_start.Text;
      string endDate = this.dt_end.Text;
      // Both strings are zero-padded yyyy-MM-dd, so text order matches date order: day 09 sorts
      // before day 10 because each has two digits.
      if (string.Compare(endDate, startDate) < 0)
      {
        MessageEx.ShowWarnMsg("系统提示：\r\n\r\n【申请期起】不能大于【申请期止】");
      }
      else
      {
        this.tsslInfo.Text = "开始查询...";
        this.tspbInfo.Value = 40;
        Application.DoEvents();
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("select rownum as XH,a.djxh,a.gdsbz,c.mc as dlmc,'' as zlmc,b.swsxmc,a.tjsj,e.ztmc, '' as zs from sw_sx_bsy a,dm_dzswj_swsx b,dm_dzswj_swsxdl c,dm_dzswj_zt e");
        stringBuilder.Append(" where a.swsxdm = b.swsxdm and b.ssdl = c.dm  and a.clzt = e.ztdm");
        // Both ends are inclusive and compared by whole day, since tjsj is formatted to the same
        // yyyy-MM-dd text as the pickers.
        stringBuilder.Append(" and to_char(tjsj,'yyyy-MM-dd') >='" + startDate + "' and to_char(tjsj,'yyyy-MM-dd') <='" + endDate + "'");
        stringBuilder.Append(" and a.clzt in (" + zt + ")");
        stringBuilder.Append(" and a.djxh =" + PublicInfo.Sys_Comp.FxDjxh);
        stringBuilder.Append(" and a.swsxdm in (select swsxdm from dm_dzswj_swsx where swsxdm like '" + TS_SX_TextToCode.TS_DM_SSXL(ssxl) + "') order by a.tjsj");
        SxParm.GetTranSeq("JDCX");
        // The reply's Flag marks success; Value then holds the XML to parse, and otherwise holds
        // the message shown in the else branch.
        SxResult sxResult = new SxSoapClient().Submit_Request("SJJZ.TY.SDSXJDCX.Commom", SB_CompressStr.Compress(stringBuilder.ToString()));
        this.tspbInfo.Value = 70;
        Application.DoEvents();
        if (sxResult.Flag)
        {
          XmlDocument xmlDocument = new XmlDocument();
          xmlDocument.LoadXml(sxResult.Value);
          List<SX_JDCX> source = new List<SX_JDCX>();
          // Each child of jdcxGrid is expected to hold xh, dlmc, zlmc, swsxmc, tjsj and ztmc
          // elements, and only the first of each is read.
          XmlNode nodeByPath = SBBW_XmlOpr.GetNodeByPath(xmlDocument, "jdcxGrid");
          int nodeIndex = 0;
          while (nodeIndex < nodeByPath.ChildNodes.Count)
          {
            SX_JDCX sx_jdcx = new SX_JDCX()
            {
              XH = string.Empty,
              SXDL = string.Empty,
              SXZL = string.Empty,
              SXXL = string.Empty,
              SQRQ = string.Empty,
              BLXX = string.Empty
            };
            // XH is taken as-is, while the other fields pass through
            // TS_DataConvert.GetStringFromCellText.
            sx_jdcx.XH = ((XmlElement) nodeByPath.ChildNodes[nodeIndex]).GetElementsByTagName("xh").Item(0).InnerText.ToString();
            sx_jdcx.SXDL = TS_DataConvert.GetStringFromCellText(((XmlElement) nodeByPath.ChildNodes[nodeIndex]).GetElementsByTagName("dlmc").Item(0).InnerText.ToString());
            sx_jdcx.SXZL = TS_DataConvert.GetStringFromCellText(((XmlElement) nodeByPath.ChildNodes[nodeIndex]).GetElementsByTagName("zlmc").Item(0).InnerText.ToString());
            sx_jdcx.SXXL = TS_DataConvert.GetStringFromCellText(((XmlElement) nodeByPath.ChildNodes[nodeIndex]).GetElementsByTagName("swsxmc").Item(0).InnerText.ToString());
            sx_jdcx.SQRQ = TS_DataConvert.GetStringFromCellText(((XmlElement) nodeByPath.ChildNodes[nodeIndex]).GetElementsByTagName("tjsj").Item(0).InnerText.ToString());
            sx_jdcx.BLXX = TS_DataConvert.GetStringFromCellText(((XmlElement) nodeByPath.ChildNodes[nodeIndex]).GetElementsByTagName("ztmc").Item(0).InnerText.ToString());
            source.Add(sx_jdcx);
            checked { ++nodeIndex; }
          }
          // XH is ordered as a string, so a record numbered 10 comes before one numbered 2.
          List<SX_JDCX> list = source.OrderBy<SX_JDCX, string>((Func<SX_JDCX, string>) (P => P.XH)).ToList<SX_JDCX>();
          // The three choices split the list by BLXX: 办结事项 keeps 办结(审核通过), 非正常终结事项 keeps 待补齐补正,
          // and 在办事项 keeps everything else; 全部 binds the whole list.
          if (this.cb_zt.Text != "全部")
          {
            if (this.cb_zt.Text == "办结事项")
            {
              List<SX_JDCX> all = list.FindAll((Predicate<SX_JDCX>) (o => o.BLXX == "办结(审核通过)"));
              this.dgvBXX.DataSource = all;
            }
            if (this.cb_zt.Text == "非正常终结事项")
            {
              List<SX_JDCX> all = list.FindAll((Predicate<SX_JDCX>) (o => o.BLXX == "待补齐补正"));
              this.dgvBXX.DataSource = all;
            }
            if (this.cb_zt.Text == "在办事项")
            {
              List<SX_JDCX> all = list.FindAll((Predicate<SX_JDCX>) (o => o.BLXX != "待补齐补正" && o.BLXX != "办结(审核通过)"));
              this.dgvBXX.DataSource = all;
            }
          }
          else
            this.dgvBXX.DataSource = list;
          this.tsslInfo.Text = "查询完成...";
          this.tspbInfo.Value = 100;
          Application.DoEvents();
          int rowIndex = 0;
          while (rowIndex < this.dgvBXX.RowCount)
          {
            if (PublicInfo.Sys_Comp.NSRSBH == "91000000MA00000001" && PublicInfo.Sys_Comp.NSRSBH == "91000000MA00000002" && (PublicInfo.Sys_Comp.NSRSBH == "91000000MA00000003" && PublicInfo.Sys_Comp.NSRSBH == "91000000MA00000004"))
            {
              // The texts written to column 8 here, 打印 and 补齐补正, are the values
              // dgvBXX_CellContentClick compares to pick the form to open; columns 5 and 8 turn
              // blue to mark them as clickable.
              if (this.dgvBXX.Rows[rowIndex].Cells["sxxl"].Value.ToString() == "跨区域涉税事项报告")
              {
                this.dgvBXX.Rows[rowIndex].Cells[5].Value = "6";
                this.dgvBXX.Rows[rowIndex].Cells[6].Value = "1个工作日内";
                this.dgvBXX.Rows[rowIndex].Cells[7].Value = "无";
                this.dgvBXX.Rows[rowIndex].Cells[8].Value = "打印";
                this.dgvBXX.Rows[rowIndex].Cells[5].Style.ForeColor = Color.Blue;
                this.dgvBXX.Rows[rowIndex].Cells[8].Style.ForeColor = Color.Blue;
              }
              if (this.dgvBXX.Rows[rowIndex].Cells["sxxl"].Value.ToString() == "存款账户账号报告")
              {
                this.dgvBXX.Rows[rowIndex].Cells[5].Value = "6";
                this.dgvBXX.Rows[rowIndex].Cells[6].Value = "1个工作日内";
                this.dgvBXX.Rows[rowIndex].Cells[7].Value = "资料不清晰，请重新上传";
                this.dgvBXX.Rows[rowIndex].Cells[8].Value = "补齐补正";
                this.dgvBXX.Rows[rowIndex].Cells[5].Style.ForeColor = Color.Blue;
                this.dgvBXX.Rows[rowIndex].Cells[8].Style.ForeColor = Color.Blue;
              }
            }
            checked { ++rowIndex; }
          }
        }
        else
        {
          // Clearing DataSource empties the grid, so rows from an earlier search are not left
          // beside the failure message.
          this.dgvBXX.DataSource = null;
          this.tsslInfo.Text = "查询失败...";
          this.tspbInfo.Value = 100;
          Application.DoEvents();
          MessageEx.ShowWarnMsg(sxResult.Value);
        }
      }
    }

    /// <summary>
    /// Rebuilds cb_ssxl for the chosen major category: TS_DM_SSDL turns the visible text into the
    /// code that GetModelList receives along with DM_SXXL.
    /// </summary>
    private void cb_ssdl_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.cb_ssxl.Items.Clear();
      string ssdl = TS_SX_TextToCode.TS_DM_SSDL(this.cb_ssdl.Text);
      List<Pelbevio.eTax.TaxManagement.Model.TS_SX_ComLst> modelList = new Pelbevio.eTax.TaxManagement.BLL.TS_SX_ComLst().GetModelList("DM_SXXL", ssdl);
      int index = 0;
      while (index < modelList.Count)
      {
        this.cb_ssxl.Items.Add(modelList[index].Name.ToString());
        checked { ++index; }
      }
    }

    /// <summary>
    /// If cb_ssdl is already at index 0, setting it again raises no SelectedIndexChanged, so
    /// cb_ssxl stays empty after this Clear and the next search falls back to %.
    /// </summary>
    private void tsb_reset_Click(object sender, EventArgs e)
    {
      this.cb_ssxl.Items.Clear();
      this.cb_ssdl.SelectedIndex = 0;
      this.cb_zt.SelectedIndex = 0;
      this.dt_start.Text = DateTime.Now.ToString("yyyy-MM") + "-01";
      this.dt_end.Text = DateTime.Now.ToString("yyyy-MM-dd");
    }

    /// <summary>
    /// Column 8 opens a follow-up form chosen by the cell's text, but only for one taxpayer number;
    /// column 5 shows a picture chosen by the progress text in column 4, leaving it unchanged when
    /// neither text matches, and a click in any other column hides it.
    /// </summary>
    private void dgvBXX_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
      if (e.ColumnIndex == 8 && PublicInfo.Sys_Comp.NSRSBH.ToString() == "91000000MA00000004")
      {
        if (this.dgvBXX.Rows[e.RowIndex].Cells[8].Value.ToString() == "打印")
        {
          new frmSX_TZTX_MM()
          {
            ywlsh = "999999"
          }.Show();
        }
        if (this.dgvBXX.Rows[e.RowIndex].Cells[8].Value.ToString() == "补齐补正")
        {
          new frmSX_CKZHBNew()
          {
            WindowState = FormWindowState.Maximized
          }.ShowDialog();
        }
      }
      if (e.ColumnIndex == 5)
      {
        if (this.dgvBXX.Rows[e.RowIndex].Cells[4].Value.ToString() == "办结(审核通过)")
        {
          this.pictureBox1.Load(Application.StartupPath + "\\11111.png");
          this.pictureBox1.Visible = true;
        }
        if (this.dgvBXX.Rows[e.RowIndex].Cells[4].Value.ToString() == "待补齐补正")
        {
          this.pictureBox1.Load(Application.StartupPath + "\\22222.png");
          this.pictureBox1.Visible = true;
        }
      }
      else
        this.pictureBox1.Visible = false;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Column order here fixes the indexes 0 to 8 used in code, and each column binds by
    /// DataPropertyName to a property of the bound objects. The category combos and their labels
    /// stay hidden. pictureBox1 is added to Controls first, so it sits above the grid in z-order.
    /// </summary>
    private void InitializeComponent()
    {
      DataGridViewCellStyle gridViewCellStyle1 = new DataGridViewCellStyle();
      DataGridViewCellStyle gridViewCellStyle2 = new DataGridViewCellStyle();
      DataGridViewCellStyle gridViewCellStyle3 = new DataGridViewCellStyle();
      DataGridViewCellStyle gridViewCellStyle4 = new DataGridViewCellStyle();
      DataGridViewCellStyle gridViewCellStyle5 = new DataGridViewCellStyle();
      DataGridViewCellStyle gridViewCellStyle6 = new DataGridViewCellStyle();
      DataGridViewCellStyle gridViewCellStyle7 = new DataGridViewCellStyle();
      DataGridViewCellStyle gridViewCellStyle8 = new DataGridViewCellStyle();
      DataGridViewCellStyle gridViewCellStyle9 = new DataGridViewCellStyle();
      DataGridViewCellStyle gridViewCellStyle10 = new DataGridViewCellStyle();
      this.toolStrip1 = new ToolStrip();
      this.tsb_search = new ToolStripButton();
      this.tsb_reset = new ToolStripButton();
      this.statusStrip1 = new StatusStrip();
      this.tsslInfo = new ToolStripStatusLabel();
      this.tspbInfo = new ToolStripProgressBar();
      this.panel1 = new Panel();
      this.dt_end = new DateTimePicker();
      this.label6 = new Label();
      this.dt_start = new DateTimePicker();
      this.label5 = new Label();
      this.cb_zt = new ComboBox();
      this.label4 = new Label();
      this.cb_ssxl = new ComboBox();
      this.label3 = new Label();
      this.label1 = new Label();
      this.cb_ssdl = new ComboBox();
      this.label7 = new Label();
      this.dgvBXX = new DataGridView();
      this.xh = new DataGridViewTextBoxColumn();
      this.sxdl = new DataGridViewTextBoxColumn();
      this.sxxl = new DataGridViewTextBoxColumn();
      this.sqrq = new DataGridViewTextBoxColumn();
      this.blxx = new DataGridViewTextBoxColumn();
      this.zhjs = new DataGridViewTextBoxColumn();
      this.blhj = new DataGridViewTextBoxColumn();
      this.zzyy = new DataGridViewTextBoxColumn();
      this.cz = new DataGridViewTextBoxColumn();
      this.pictureBox1 = new PictureBox();
      this.toolStrip1.SuspendLayout();
      this.statusStrip1.SuspendLayout();
      this.panel1.SuspendLayout();
      ((ISupportInitialize) this.dgvBXX).BeginInit();
      ((ISupportInitialize) this.pictureBox1).BeginInit();
      this.SuspendLayout();
      this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
      this.toolStrip1.ImageScalingSize = new Size(20, 20);
      this.toolStrip1.Items.AddRange(new ToolStripItem[2]
      {
        (ToolStripItem) this.tsb_search,
        (ToolStripItem) this.tsb_reset
      });
      this.toolStrip1.Location = new Point(0, 0);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.Size = new Size(1259, 27);
      this.toolStrip1.TabIndex = 0;
      this.toolStrip1.Text = "toolStrip1";
      this.tsb_search.Image = (Image) Resources.Search;
      this.tsb_search.ImageTransparentColor = Color.Magenta;
      this.tsb_search.Name = "tsb_search";
      this.tsb_search.Size = new Size(56, 24);
      this.tsb_search.Text = "查询";
      this.tsb_search.Click += new EventHandler(this.toolStripButton1_Click);
      this.tsb_reset.Image = (Image) Resources.Picture40;
      this.tsb_reset.ImageTransparentColor = Color.Magenta;
      this.tsb_reset.Name = "tsb_reset";
      this.tsb_reset.Size = new Size(56, 24);
      this.tsb_reset.Text = "重置";
      this.tsb_reset.Click += new EventHandler(this.tsb_reset_Click);
      this.statusStrip1.Items.AddRange(new ToolStripItem[2]
      {
        (ToolStripItem) this.tsslInfo,
        (ToolStripItem) this.tspbInfo
      });
      this.statusStrip1.Location = new Point(0, 517);
      this.statusStrip1.Name = "statusStrip1";
      this.statusStrip1.Size = new Size(1259, 22);
      this.statusStrip1.TabIndex = 45;
      this.statusStrip1.Text = "statusStrip1";
      this.tsslInfo.Name = "tsslInfo";
      this.tsslInfo.Size = new Size(742, 17);
      this.tsslInfo.Spring = true;
      this.tsslInfo.Text = "tsslInfo";
      this.tsslInfo.TextAlign = ContentAlignment.MiddleRight;
      this.tspbInfo.Name = "tspbInfo";
      this.tspbInfo.Size = new Size(500, 16);
      this.panel1.BackColor = SystemColors.Window;
      this.panel1.Controls.Add((Control) this.dt_end);
      this.panel1.Controls.Add((Control) this.label6);
      this.panel1.Controls.Add((Control) this.dt_start);
      this.panel1.Controls.Add((Control) this.label5);
      this.panel1.Controls.Add((Control) this.cb_zt);
      this.panel1.Controls.Add((Control) this.label4);
      this.panel1.Controls.Add((Control) this.cb_ssxl);
      this.panel1.Controls.Add((Control) this.label3);
      this.panel1.Controls.Add((Control) this.label1);
      this.panel1.Controls.Add((Control) this.cb_ssdl);
      this.panel1.Controls.Add((Control) this.label7);
      this.panel1.Dock = DockStyle.Top;
      this.panel1.Location = new Point(0, 27);
      this.panel1.Name = "panel1";
      this.panel1.Size = new Size(1259, 113);
      this.panel1.TabIndex = 44;
      this.dt_end.CustomFormat = "yyyy-MM-dd";
      this.dt_end.Format = DateTimePickerFormat.Custom;
      this.dt_end.Location = new Point(320, 28);
      this.dt_end.Name = "dt_end";
      this.dt_end.Size = new Size(105, 21);
      this.dt_end.TabIndex = 78;
      this.dt_end.Value = new DateTime(2017, 3, 9, 8, 34, 39, 0);
      this.label6.AutoSize = true;
      this.label6.Location = new Point(252, 32);
      this.label6.Name = "label6";
      this.label6.Size = new Size(65, 12);
      this.label6.TabIndex = 77;
      this.label6.Text = "办理日期止";
      this.label6.TextAlign = ContentAlignment.MiddleRight;
      this.dt_start.CustomFormat = "yyyy-MM-dd";
      this.dt_start.Format = DateTimePickerFormat.Custom;
      this.dt_start.Location = new Point(89, 28);
      this.dt_start.Name = "dt_start";
      this.dt_start.Size = new Size(115, 21);
      this.dt_start.TabIndex = 76;
      this.dt_start.Value = new DateTime(2017, 3, 9, 8, 34, 43, 0);
      this.label5.AutoSize = true;
      this.label5.Location = new Point(22, 32);
      this.label5.Name = "label5";
      this.label5.Size = new Size(65, 12);
      this.label5.TabIndex = 75;
      this.label5.Text = "办理日期起";
      this.label5.TextAlign = ContentAlignment.MiddleRight;
      this.cb_zt.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cb_zt.FormattingEnabled = true;
      this.cb_zt.Items.AddRange(new object[4]
      {
        "全部",
        "在办事项",
        "办结事项",
        "非正常终结事项"
      });
      this.cb_zt.Location = new Point(89, 66);
      this.cb_zt.Name = "cb_zt";
      this.cb_zt.Size = new Size(121, 20);
      this.cb_zt.TabIndex = 74;
      this.label4.AutoSize = true;
      this.label4.Location = new Point(23, 70);
      this.label4.Name = "label4";
      this.label4.Size = new Size(53, 12);
      this.label4.TabIndex = 73;
      this.label4.Text = "办理状态";
      this.label4.TextAlign = ContentAlignment.MiddleRight;
      this.cb_ssxl.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cb_ssxl.FormattingEnabled = true;
      this.cb_ssxl.Location = new Point(496, 71);
      this.cb_ssxl.Name = "cb_ssxl";
      this.cb_ssxl.Size = new Size(336, 20);
      this.cb_ssxl.TabIndex = 72;
      this.cb_ssxl.Visible = false;
      this.label3.AutoSize = true;
      this.label3.Location = new Point(437, 74);
      this.label3.Name = "label3";
      this.label3.Size = new Size(53, 12);
      this.label3.TabIndex = 71;
      this.label3.Text = "事项小类";
      this.label3.TextAlign = ContentAlignment.MiddleRight;
      this.label3.Visible = false;
      this.label1.AutoSize = true;
      this.label1.ForeColor = Color.Red;
      this.label1.Location = new Point(604, 28);
      this.label1.Name = "label1";
      this.label1.Size = new Size(11, 12);
      this.label1.TabIndex = 68;
      this.label1.Text = "*";
      this.label1.TextAlign = ContentAlignment.MiddleRight;
      this.label1.Visible = false;
      this.cb_ssdl.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cb_ssdl.FormattingEnabled = true;
      this.cb_ssdl.ImeMode = ImeMode.NoControl;
      this.cb_ssdl.Items.AddRange(new object[8]
      {
        "登记",
        "发票",
        "优惠",
        "认定",
        "申报",
        "征收",
        "实名认证",
        "网签三方协议"
      });
      this.cb_ssdl.Location = new Point(621, 23);
      this.cb_ssdl.Name = "cb_ssdl";
      this.cb_ssdl.Size = new Size(121, 20);
      this.cb_ssdl.TabIndex = 67;
      this.cb_ssdl.Visible = false;
      this.cb_ssdl.SelectedIndexChanged += new EventHandler(this.cb_ssdl_SelectedIndexChanged);
      this.label7.AutoSize = true;
      this.label7.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 134);
      this.label7.Location = new Point(550, 28);
      this.label7.Name = "label7";
      this.label7.Size = new Size(53, 12);
      this.label7.TabIndex = 61;
      this.label7.Text = "事项大类";
      this.label7.TextAlign = ContentAlignment.MiddleRight;
      this.label7.Visible = false;
      this.dgvBXX.AllowUserToAddRows = false;
      this.dgvBXX.AllowUserToDeleteRows = false;
      this.dgvBXX.BackgroundColor = Color.FromArgb(181, 203, 227);
      gridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
      gridViewCellStyle1.BackColor = SystemColors.Control;
      gridViewCellStyle1.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 134);
      gridViewCellStyle1.ForeColor = SystemColors.WindowText;
      gridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
      gridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
      gridViewCellStyle1.WrapMode = DataGridViewTriState.True;
      this.dgvBXX.ColumnHeadersDefaultCellStyle = gridViewCellStyle1;
      this.dgvBXX.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvBXX.Columns.AddRange(new DataGridViewColumn[9]
      {
        (DataGridViewColumn) this.xh,
        (DataGridViewColumn) this.sxdl,
        (DataGridViewColumn) this.sxxl,
        (DataGridViewColumn) this.sqrq,
        (DataGridViewColumn) this.blxx,
        (DataGridViewColumn) this.zhjs,
        (DataGridViewColumn) this.blhj,
        (DataGridViewColumn) this.zzyy,
        (DataGridViewColumn) this.cz
      });
      this.dgvBXX.Dock = DockStyle.Fill;
      this.dgvBXX.Location = new Point(0, 140);
      this.dgvBXX.MultiSelect = false;
      this.dgvBXX.Name = "dgvBXX";
      this.dgvBXX.ReadOnly = true;
      this.dgvBXX.RowTemplate.Height = 23;
      this.dgvBXX.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      this.dgvBXX.Size = new Size(1259, 377);
      this.dgvBXX.TabIndex = 46;
      this.dgvBXX.CellContentClick += new DataGridViewCellEventHandler(this.dgvBXX_CellContentClick);
      this.dgvBXX.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvBXX_DataBindingComplete);
      this.xh.DataPropertyName = "XH";
      gridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
      this.xh.DefaultCellStyle = gridViewCellStyle2;
      this.xh.HeaderText = "序号";
      this.xh.Name = "xh";
      this.xh.ReadOnly = true;
      this.xh.Resizable = DataGridViewTriState.False;
      this.xh.Width = 80;
      this.sxdl.DataPropertyName = "SXDL";
      gridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
      this.sxdl.DefaultCellStyle = gridViewCellStyle3;
      this.sxdl.HeaderText = "事项大类";
      this.sxdl.Name = "sxdl";
      this.sxdl.ReadOnly = true;
      this.sxdl.Resizable = DataGridViewTriState.False;
      this.sxdl.Width = 150;
      this.sxxl.DataPropertyName = "SXXL";
      gridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
      this.sxxl.DefaultCellStyle = gridViewCellStyle4;
      this.sxxl.HeaderText = "事项小类";
      this.sxxl.Name = "sxxl";
      this.sxxl.ReadOnly = true;
      this.sxxl.Width = 250;
      this.sqrq.DataPropertyName = "SQRQ";
      gridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
      gridViewCellStyle5.Format = "G";
      gridViewCellStyle5.NullValue = null;
      this.sqrq.DefaultCellStyle = gridViewCellStyle5;
      this.sqrq.HeaderText = "申请日期";
      this.sqrq.Name = "sqrq";
      this.sqrq.ReadOnly = true;
      this.sqrq.Resizable = DataGridViewTriState.False;
      this.sqrq.Width = 150;
      this.blxx.DataPropertyName = "BLXX";
      gridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
      this.blxx.DefaultCellStyle = gridViewCellStyle6;
      this.blxx.HeaderText = "所处办理环节";
      this.blxx.Name = "blxx";
      this.blxx.ReadOnly = true;
      this.blxx.Resizable = DataGridViewTriState.False;
      this.blxx.Width = 150;
      this.zhjs.DataPropertyName = "ZHJS";
      gridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
      this.zhjs.DefaultCellStyle = gridViewCellStyle7;
      this.zhjs.HeaderText = "事项总环节数";
      this.zhjs.Name = "zhjs";
      this.zhjs.ReadOnly = true;
      this.zhjs.Resizable = DataGridViewTriState.False;
      this.blhj.DataPropertyName = "BLHJ";
      gridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
      this.blhj.DefaultCellStyle = gridViewCellStyle8;
      this.blhj.HeaderText = "办结期限";
      this.blhj.Name = "blhj";
      this.blhj.ReadOnly = true;
      this.blhj.Resizable = DataGridViewTriState.False;
      this.zzyy.DataPropertyName = "ZZYY";
      gridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleCenter;
      this.zzyy.DefaultCellStyle = gridViewCellStyle9;
      this.zzyy.HeaderText = "终止原因";
      this.zzyy.Name = "zzyy";
      this.zzyy.ReadOnly = true;
      this.zzyy.Width = 200;
      this.cz.DataPropertyName = "CZ";
      gridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleCenter;
      this.cz.DefaultCellStyle = gridViewCellStyle10;
      this.cz.HeaderText = "操作";
      this.cz.Name = "cz";
      this.cz.ReadOnly = true;
      this.cz.Resizable = DataGridViewTriState.False;
      this.pictureBox1.Location = new Point(275, 202);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new Size(619, 174);
      this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
      this.pictureBox1.TabIndex = 47;
      this.pictureBox1.TabStop = false;
      this.pictureBox1.Visible = false;
      this.AutoScaleDimensions = new SizeF(6f, 12f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = Color.White;
      this.ClientSize = new Size(1259, 539);
      this.Controls.Add((Control) this.pictureBox1);
      this.Controls.Add((Control) this.dgvBXX);
      this.Controls.Add((Control) this.statusStrip1);
      this.Controls.Add((Control) this.panel1);
      this.Controls.Add((Control) this.toolStrip1);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmSX_JDCX";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.SizeGripStyle = SizeGripStyle.Hide;
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "进度查询";
      this.Load += new EventHandler(this.frmTS_SB_Result_Load);
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.statusStrip1.ResumeLayout(false);
      this.statusStrip1.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      ((ISupportInitialize) this.dgvBXX).EndInit();
      ((ISupportInitialize) this.pictureBox1).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
