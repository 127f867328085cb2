/*
 * Picker dialog that lists code and name pairs of one type from an XML code table, optionally
 * narrowed by parent code, and hands back the chosen row. The list is filled on Load from the
 * virtual ReadItems. OK or a double-click stores the selected row in CodeName, calls the
 * OnCodeChosen hook, then closes with DialogResult.OK. One subclass only swaps the file through
 * ComLstFile, and another replaces ReadItems to read a per-type file with a different row layout.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Pelbevio.eTax.TaxManagement.ClassLib
{
    /// <summary>
    /// 涉税事项代码选择：列出XMLDB\XML_TS_SX_ComLst.xml中指定类别（及上级代码）的代码和名称，确定后CodeName为所选项
    /// </summary>
    public class frmTS_SX_ComLst : Form
    {
        /// <summary>
        /// This is trimmed and never null. An empty type matches only nodes whose Type attribute is
        /// missing or blank, since Attr turns both into an empty string.
        /// </summary>
        private string _Type;
        /// <summary>
        /// Null means no parent filter. Any other value, even an empty string, keeps only nodes
        /// whose trimmed CodeParent equals it.
        /// </summary>
        private string _CodeParent;
        private ListView lvItems;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Stays null unless OK succeeds with a selected row, so a cancelled dialog leaves CodeName
        /// null.
        /// </summary>
        private TS_SX_ComLstCodeName _CodeName;
        /// <summary>
        /// 所选的代码和名称
        /// </summary>
        public TS_SX_ComLstCodeName CodeName
        {
            get { return _CodeName; }
        }

        /// <param name="inType">代码类别（XML节点的Type属性）</param>
        public frmTS_SX_ComLst(string inType)
            : this(inType, null)
        {
        }

        /// <param name="inType">代码类别（XML节点的Type属性）</param>
        /// <param name="inCodeParent">上级代码（XML节点的CodeParent属性）</param>
        public frmTS_SX_ComLst(string inType, string inCodeParent)
        {
            _Type = inType == null ? string.Empty : inType.Trim();
            _CodeParent = inCodeParent == null ? null : inCodeParent.Trim();
            InitializeComponent();
        }

        /// <summary>
        /// 代码表文件（相对程序目录）
        /// </summary>
        protected virtual string ComLstFile
        {
            // Resolved against Application.StartupPath in ReadItems. Subclasses override it to
            // read another table with the same node layout.
            get { return @"TaxManagement\XMLDB\XML_TS_SX_ComLst.xml"; }
        }

        /// <summary>
        /// Double-click and OK share btnOK_Click. Cancel needs no handler because its DialogResult
        /// closes the form when it is shown with ShowDialog, and AcceptButton and CancelButton map
        /// Enter and Esc to the two buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            lvItems = new ListView() { Location = new Point(8, 8), Size = new Size(464, 320), View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, GridLines = true };
            lvItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lvItems.Columns.Add("代码", 140);
            lvItems.Columns.Add("名称", 300);
            lvItems.DoubleClick += new EventHandler(btnOK_Click);
            btnOK = new Button() { Text = "确定", Location = new Point(316, 336), Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btnCancel = new Button() { Text = "取消", Location = new Point(397, 336), Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            btnOK.Click += new EventHandler(btnOK_Click);
            this.Controls.Add(lvItems);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 368);
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmTS_SX_ComLst";
            this.Text = "代码选择";
            this.Load += new EventHandler(frmTS_SX_ComLst_Load);
            this.ResumeLayout(false);
        }

        private static string Attr(XmlNode node, string name)
        {
            // A missing attribute yields an empty string, and values are trimmed so padding in the
            // file does not affect matching. The caller must make sure node.Attributes is not
            // null.
            return node.Attributes[name] == null ? string.Empty : node.Attributes[name].Value.Trim();
        }

        /// <summary>
        /// 代码类别
        /// </summary>
        protected string Type
        {
            get { return _Type; }
        }

        /// <summary>
        /// 读出可选的代码：代码表文件中指定类别（及上级代码）的节点
        /// </summary>
        protected virtual System.Collections.Generic.List<TS_SX_ComLstCodeName> ReadItems()
        {
            System.Collections.Generic.List<TS_SX_ComLstCodeName> items = new System.Collections.Generic.List<TS_SX_ComLstCodeName>();
            string xmlPath = Path.Combine(Application.StartupPath, ComLstFile);
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(xmlPath);
            foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
            {
                // The null check runs first, so Attr is never handed a node without attributes,
                // such as a comment or text node.
                if (node.Attributes == null || Attr(node, "Type") != _Type)
                {
                    continue;
                }
                if (_CodeParent != null && Attr(node, "CodeParent") != _CodeParent)
                {
                    continue;
                }
                TS_SX_ComLstCodeName item = new TS_SX_ComLstCodeName();
                item.Code = Attr(node, "Code");
                item.Code1 = Attr(node, "Code1");
                item.Name = Attr(node, "Name");
                item.DM = Attr(node, "DM");
                item.EditType = Attr(node, "EditType");
                item.Yxqq = Attr(node, "Yxqq");
                item.Yxqz = Attr(node, "Yxqz");
                items.Add(item);
            }
            return items;
        }

        private void frmTS_SX_ComLst_Load(object sender, EventArgs e)
        {
            foreach (TS_SX_ComLstCodeName item in ReadItems())
            {
                ListViewItem lvi = new ListViewItem(item.Code);
                lvi.SubItems.Add(item.Name);
                lvi.Tag = item;
                lvItems.Items.Add(lvi);
            }
            if (lvItems.Items.Count > 0)
            {
                // Preselecting the first row lets Enter confirm it straight away through
                // AcceptButton. With no rows, OK has nothing to take.
                lvItems.Items[0].Selected = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lvItems.SelectedItems.Count == 0)
            {
                return;
            }
            _CodeName = (TS_SX_ComLstCodeName)lvItems.SelectedItems[0].Tag;
            // The hook runs after CodeName is set but before DialogResult and Close, so an
            // override can read the choice while the form is still open.
            OnCodeChosen();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 选定代码后（CodeName已设置）
        /// </summary>
        protected virtual void OnCodeChosen()
        {
        }
    }

    /// <summary>
    /// 代码选择窗体所选的一项（代码表节点的属性）
    /// </summary>
    public class TS_SX_ComLstCodeName
    {
        /// <summary>代码</summary>
        public string Code { get; set; }
        /// <summary>代码的第二部分（如区县在市代码后的两位、街道乡镇的完整代码）</summary>
        public string Code1 { get; set; }
        /// <summary>名称</summary>
        public string Name { get; set; }
        /// <summary>对应的下级代码表类别</summary>
        public string DM { get; set; }
        /// <summary>编辑方式</summary>
        public string EditType { get; set; }
        /// <summary>有效期起</summary>
        public string Yxqq { get; set; }
        /// <summary>有效期止</summary>
        public string Yxqz { get; set; }
    }

    /// <summary>
    /// 税种、品目代码选择：代码取自XMLDB\XML_TS_SX_ComLst_ZS.xml
    /// </summary>
    public class frmTS_SX_ComLst_SZ : frmTS_SX_ComLst
    {
        public frmTS_SX_ComLst_SZ(string inType)
            : base(inType)
        {
        }

        public frmTS_SX_ComLst_SZ(string inType, string inCodeParent)
            : base(inType, inCodeParent)
        {
        }

        protected override string ComLstFile
        {
            get { return @"TaxManagement\XMLDB\XML_TS_SX_ComLst_ZS.xml"; }
        }
    }

    /// <summary>
    /// 减免性质代码选择：所选项带有效期起止
    /// </summary>
    public class frmTS_SX_ComLst_JMBA : frmTS_SX_ComLst
    {
        public frmTS_SX_ComLst_JMBA(string inType)
            : base(inType)
        {
        }

        /// <summary>
        /// 减免税备案初始化按所选受理事项下载的代码表 TaxManagement\&lt;类别&gt;.XML（jmbaGridlb：aa 代码、bb 名称、cc/dd 有效期起止）
        /// </summary>
        protected override System.Collections.Generic.List<TS_SX_ComLstCodeName> ReadItems()
        {
            System.Collections.Generic.List<TS_SX_ComLstCodeName> items = new System.Collections.Generic.List<TS_SX_ComLstCodeName>();
            // Type is the trimmed constructor value, so type "X" reads TaxManagement\X.XML. This
            // override ignores ComLstFile.
            string xmlPath = Path.Combine(Application.StartupPath, @"TaxManagement\" + Type + ".XML");
            if (!File.Exists(xmlPath))
            {
                // A missing file gives an empty list, so the form opens empty instead of throwing.
                return items;
            }
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(xmlPath);
            // GetElementsByTagName matches jmbaGridlb rows at any depth, and row["aa"] takes the
            // first child element with that name.
            foreach (XmlElement row in xmlDoc.DocumentElement.GetElementsByTagName("jmbaGridlb"))
            {
                TS_SX_ComLstCodeName item = new TS_SX_ComLstCodeName();
                item.Code = row["aa"] == null ? string.Empty : row["aa"].InnerText.Trim();
                item.Name = row["bb"] == null ? string.Empty : row["bb"].InnerText.Trim();
                item.Yxqq = row["cc"] == null ? string.Empty : row["cc"].InnerText.Trim();
                item.Yxqz = row["dd"] == null ? string.Empty : row["dd"].InnerText.Trim();
                // Code1, DM and EditType are not set here and stay null, unlike the base reader,
                // which fills them with strings.
                items.Add(item);
            }
            return items;
        }
    }
}
