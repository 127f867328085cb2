/*
 * Lists the invoice deletion entries written to the log files under the Logs folder beside the
 * executable, choosing OVYS entries for transport invoices and OVZZ entries otherwise. On load the
 * form picks the tag from Flag and calls ReadRecords, which does all the file parsing and can also
 * be called without the form. Each matching entry is shown as its timestamp line followed by its
 * content lines, in a read-only text box.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Pelbevio.eTax.OnlineVerify.ClassLib;

namespace Pelbevio.eTax.OnlineVerify.Forms
{
    /// <summary>
    /// 删除数据记录：列出查询界面删除数据时写入日志（Logs\*.log 中标记 OVZZ / OVYS 的条目）的删除时间、条数和发票代码号码
    /// </summary>
    public class frmOV_DeleteDataDisplay : Form
    {
        /// <summary>
        /// Marks the first line of a log entry: a timestamp, a space and an opening bracket. Any
        /// line that does not match belongs to the entry above it.
        /// </summary>
        private static readonly Regex EntryStart = new Regex(@"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2} \[");
        private TextBox txtRecords;
        private Button btnClose;

        /// <summary>
        /// 发票种类：增值税专用发票显示 OVZZ 记录，货物运输发票显示 OVYS 记录
        /// </summary>
        public OV_Enum_Invoice Flag { get; set; }

        public frmOV_DeleteDataDisplay()
        {
            InitializeComponent();
        }

        private void frmOV_DeleteDataDisplay_Load(object sender, EventArgs e)
        {
            // Any Flag value other than HWYS selects OVZZ, so a form shown without setting Flag
            // lists the VAT special invoice records.
            string tag = Flag == OV_Enum_Invoice.HWYS ? "OVYS" : "OVZZ";
            this.Text = Flag == OV_Enum_Invoice.HWYS ? "货物运输发票删除记录" : "增值税专用发票删除记录";
            List<string> records = ReadRecords(Path.Combine(Application.StartupPath, "Logs"), tag);
            // Records are joined with CRLF because a multiline TextBox only breaks lines on
            // "\r\n".
            txtRecords.Text = records.Count == 0 ? "没有删除记录。" : string.Join("\r\n", records.ToArray());
        }

        /// <summary>
        /// 读出日志中指定标记的条目（时间 + 记录内容），按时间先后
        /// </summary>
        public static List<string> ReadRecords(string logFolder, string tag)
        {
            List<string> records = new List<string>();
            if (!Directory.Exists(logFolder)) return records;
            string[] files = Directory.GetFiles(logFolder, "*.log");
            // Files are read in ordinal file-name order, and entries within a file in line order,
            // so the list order follows the file names.
            Array.Sort(files, StringComparer.Ordinal);
            foreach (string file in files)
            {
                string[] lines = File.ReadAllLines(file, Encoding.UTF8);
                StringBuilder current = null;
                for (int i = 0; i < lines.Length; i++)
                {
                    if (EntryStart.IsMatch(lines[i]))
                    {
                        // Any new header closes the entry being collected, even when the new
                        // header carries another tag, so foreign entries never merge into a
                        // record.
                        if (current != null) records.Add(current.ToString().TrimEnd());
                        current = null;
                        // 条目首行形如 “yyyy-MM-dd HH:mm:ss [ERROR] OVZZ”，记录内容在下一行起
                        if (lines[i].EndsWith("] " + tag))
                        {
                            current = new StringBuilder();
                            // Keeps only the first 19 characters, the "yyyy-MM-dd HH:mm:ss"
                            // timestamp (10 + 1 + 8), and drops the level and tag.
                            current.AppendLine(lines[i].Substring(0, 19));
                        }
                    }
                    else if (current != null)
                    {
                        // Continuation lines lose the "System.Exception: " prefix, so only the
                        // logged message text is shown.
                        current.AppendLine(lines[i].Replace("System.Exception: ", string.Empty));
                    }
                }
                // The last entry of a file has no following header to close it, so it is flushed
                // here; current is reset per file, so entries never span files.
                if (current != null) records.Add(current.ToString().TrimEnd());
            }
            return records;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.txtRecords = new TextBox();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.txtRecords.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtRecords.Location = new System.Drawing.Point(12, 12);
            this.txtRecords.Multiline = true;
            this.txtRecords.Name = "txtRecords";
            this.txtRecords.ReadOnly = true;
            this.txtRecords.ScrollBars = ScrollBars.Both;
            this.txtRecords.Size = new System.Drawing.Size(560, 380);
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.Location = new System.Drawing.Point(497, 400);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(584, 437);
            this.Controls.Add(this.txtRecords);
            this.Controls.Add(this.btnClose);
            this.Name = "frmOV_DeleteDataDisplay";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "删除记录";
            this.Load += new EventHandler(this.frmOV_DeleteDataDisplay_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
