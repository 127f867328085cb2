/*
 * A modal dialog that edits a FarPoint PrintInfo: orientation, four margins, zoom and grid lines.
 * Setting PrintInfo copies its values into the controls. Pressing OK writes the control values
 * back into that same object, or into a new one if none was set. Cancel leaves the object
 * untouched. SheetView only changes the caption.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;

namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// FarPoint表格的打印设置：纸张方向、页边距、缩放比例、网格线
    /// </summary>
    public class frmFP_PrintSetDlg : Form
    {
        #region 公共属性
        private PrintInfo _PrintInfo;
        /// <summary>
        /// 打印设置，确定后写回所选的值
        /// </summary>
        public PrintInfo PrintInfo
        {
            get { return _PrintInfo; }
            // LoadPrintInfo writes straight into the controls, so this setter relies on the
            // constructor having already built them.
            set { _PrintInfo = value; LoadPrintInfo(); }
        }

        private SheetView _SheetView;
        /// <summary>
        /// 要打印的表
        /// </summary>
        public SheetView SheetView
        {
            get { return _SheetView; }
            set { _SheetView = value; this.Text = value == null ? "打印设置" : "打印设置 - " + value.SheetName; }
        }
        #endregion

        #region 控件
        private RadioButton rbPortrait;
        private RadioButton rbLandscape;
        private NumericUpDown nudLeft;
        private NumericUpDown nudRight;
        private NumericUpDown nudTop;
        private NumericUpDown nudBottom;
        private NumericUpDown nudZoom;
        private CheckBox chkShowGrid;
        private Button btnOK;
        private Button btnCancel;
        #endregion

        #region 构造函数
        public frmFP_PrintSetDlg()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Builds every control in code. OK's DialogResult closes the dialog only after its Click
        /// handler has run, so the values are written back before ShowDialog returns OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            GroupBox gbOrientation = new GroupBox() { Text = "纸张方向", Location = new Point(12, 12), Size = new Size(296, 52) };
            rbPortrait = new RadioButton() { Text = "纵向", Location = new Point(16, 20), AutoSize = true, Checked = true };
            rbLandscape = new RadioButton() { Text = "横向", Location = new Point(140, 20), AutoSize = true };
            gbOrientation.Controls.Add(rbPortrait);
            gbOrientation.Controls.Add(rbLandscape);

            GroupBox gbMargin = new GroupBox() { Text = "页边距（百分之一英寸）", Location = new Point(12, 72), Size = new Size(296, 84) };
            nudLeft = AddMargin(gbMargin, "左", 16, 22);
            nudRight = AddMargin(gbMargin, "右", 156, 22);
            nudTop = AddMargin(gbMargin, "上", 16, 52);
            nudBottom = AddMargin(gbMargin, "下", 156, 52);

            Label lblZoom = new Label() { Text = "缩放比例(%)", Location = new Point(14, 170), AutoSize = true };
            nudZoom = new NumericUpDown() { Location = new Point(100, 166), Width = 70, Minimum = 10, Maximum = 400, Value = 100 };
            chkShowGrid = new CheckBox() { Text = "打印网格线", Location = new Point(190, 168), AutoSize = true };

            btnOK = new Button() { Text = "确定", Location = new Point(140, 204), Size = new Size(75, 23), DialogResult = DialogResult.OK };
            btnCancel = new Button() { Text = "取消", Location = new Point(230, 204), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            btnOK.Click += new EventHandler(btnOK_Click);

            this.Controls.Add(gbOrientation);
            this.Controls.Add(gbMargin);
            this.Controls.Add(lblZoom);
            this.Controls.Add(nudZoom);
            this.Controls.Add(chkShowGrid);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 240);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmFP_PrintSetDlg";
            this.Text = "打印设置";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Places a label and a 0 to 500 spin box 24 pixels to its right inside the group, then
        /// returns the box.
        /// </summary>
        private NumericUpDown AddMargin(GroupBox inGroup, string inText, int inX, int inY)
        {
            inGroup.Controls.Add(new Label() { Text = inText, Location = new Point(inX, inY + 4), AutoSize = true });
            NumericUpDown nud = new NumericUpDown() { Location = new Point(inX + 24, inY), Width = 80, Minimum = 0, Maximum = 500 };
            inGroup.Controls.Add(nud);
            return nud;
        }

        /// <summary>
        /// Clamps the value to the control's range, because assigning an out-of-range Value throws.
        /// For example, a margin of 600 becomes 500.
        /// </summary>
        private static decimal InRange(NumericUpDown inNud, decimal inValue)
        {
            return Math.Max(inNud.Minimum, Math.Min(inNud.Maximum, inValue));
        }

        private void LoadPrintInfo()
        {
            if (_PrintInfo == null)
            {
                return;
            }
            rbLandscape.Checked = _PrintInfo.Orientation == PrintOrientation.Landscape;
            // Any orientation other than Landscape shows as portrait.
            rbPortrait.Checked = !rbLandscape.Checked;
            nudLeft.Value = InRange(nudLeft, _PrintInfo.Margin.Left);
            nudRight.Value = InRange(nudRight, _PrintInfo.Margin.Right);
            nudTop.Value = InRange(nudTop, _PrintInfo.Margin.Top);
            nudBottom.Value = InRange(nudBottom, _PrintInfo.Margin.Bottom);
            // ZoomFactor is a fraction: 1.25 shows as 125, and anything below 0.1 clamps to 10.
            nudZoom.Value = InRange(nudZoom, (decimal)Math.Round(_PrintInfo.ZoomFactor * 100));
            chkShowGrid.Checked = _PrintInfo.ShowGrid;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (_PrintInfo == null)
            {
                // With no PrintInfo supplied, the result exists only in this property, so callers
                // must read it back.
                _PrintInfo = new PrintInfo();
            }
            _PrintInfo.Orientation = rbLandscape.Checked ? PrintOrientation.Landscape : PrintOrientation.Portrait;
            _PrintInfo.Margin.Left = (int)nudLeft.Value;
            _PrintInfo.Margin.Right = (int)nudRight.Value;
            _PrintInfo.Margin.Top = (int)nudTop.Value;
            _PrintInfo.Margin.Bottom = (int)nudBottom.Value;
            // Percent goes back to a fraction: 125 becomes 1.25.
            _PrintInfo.ZoomFactor = (float)nudZoom.Value / 100f;
            _PrintInfo.ShowGrid = chkShowGrid.Checked;
        }
    }
}
