/*
 * A check-box tree panel with a toolstrip, used to tick items and confirm them. On load it fills
 * the tree with ten root nodes. The zoom-in button moves the panel into ZoomInParentForm and docks
 * it to fill. The return and confirm buttons both go through ZoomOut, which detaches, resizes and
 * hides the panel and then raises ReturnClicked. Confirm first packs the ticked nodes into an
 * RYEventArgs and raises SureEvent, so listeners see SureEvent before ReturnClicked. The host is
 * expected to set OldLocation and ZoomInParentForm before the buttons are used.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using FarPoint.Win.Spread;

namespace Pelbevio.eTax.TaxProfessionService.CtrlLib
{
	public class RYFWInfoListCtrl : UserControl
	{
		#region Events
		public event EventHandler ReturnClicked;
        public event EventHandler SureEvent;
		public event EventHandler DropDown;
		public event EventHandler DropDownClosed;
		#endregion
		
		#region Private Data

		private bool b_Dropdown = false;

        //
        private Control _reftext = null;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tslBtnZoomIn;
        private System.Windows.Forms.ToolStripButton tslBtnZoomOut;
        public System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ToolStripButton tsbSure;
        private System.Windows.Forms.ToolStripButton tsbCancel;

        private System.ComponentModel.IContainer components = null;
        
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public RYFWInfoListCtrl()
        {
            InitializeComponent();
        }
        #endregion

        #region Override Methods

        /// <summary>
        /// Draws a 2-pixel solid LightSeaGreen line on all four edges of the client area.
        /// BorderStyle is forced to None on each paint so only this drawn border shows.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            this.BorderStyle = BorderStyle.None;
            Rectangle borderRectangle = new Rectangle(0,0,this.Width,this.Height);
            ControlPaint.DrawBorder(e.Graphics, borderRectangle,
                                     Color.LightSeaGreen, 2, ButtonBorderStyle.Solid,
                                    Color.LightSeaGreen, 2, ButtonBorderStyle.Solid,
                                    Color.LightSeaGreen, 2, ButtonBorderStyle.Solid,
                                    Color.LightSeaGreen, 2, ButtonBorderStyle.Solid);



        }
        private void RYFWInfoListCtrl_Load(object sender, System.EventArgs e)
        {
            LoadTree();
        }

        /// <summary>
        /// Rebuilds the tree from scratch with ten root nodes whose Tag is the index as text, "0"
        /// to "9". These tags become dictionary keys in tsbSure_Click, so they must stay unique.
        /// </summary>
        private void LoadTree()
        {
            treeView1.Nodes.Clear();
            for (int i = 0; i < 10; i++)
            {
                TreeNode tn = new TreeNode();
                tn.Tag = i.ToString();
                tn.Text = string.Format("第{0}个节点",i);
                treeView1.Nodes.Add(tn);
            }
            treeView1.ExpandAll();

        }
		#endregion

        private void tslBtnZoomIn_Click(object sender, EventArgs e)
        {
            ZoomIn();
        }

        private void tslBtnZoomOut_Click(object sender, EventArgs e)
        {
            ZoomOut();
        }


        /// <summary>
        /// 放大按钮执行 ： 放到父控件中
        /// ===>this.parent(z 是control)
        /// ===>control.parent = z
        /// ===> add to z,
        /// ===> this.dock = fill
        /// </summary>
        /// <remarks>
        /// default is null,
        /// only when we call showdropdown
        /// we assign its value
        /// </remarks>
        private Control _ZoomInParentForm;
        /// <summary>
        /// Container that ZoomIn moves this panel into. When it is null, ZoomIn just removes the
        /// panel from its current parent.
        /// </summary>
        public Control ZoomInParentForm
        {
            get { return this._ZoomInParentForm; }
            set { _ZoomInParentForm = value; }
        }
        private Control _ZoomOutParentForm;
        public Control ZoomOutParentForm
        {
            get { return _ZoomOutParentForm; }
            set { _ZoomOutParentForm = value; }
        }
        private void ZoomIn()
        {
            this.Parent = ZoomInParentForm;
            this.Dock = DockStyle.Fill;
            this.BringToFront();
        }


        private Point _OldLocation;

        /// <summary>
        /// Position that ZoomOut puts the panel back to. The host stores the drop-down location
        /// here each time it shows the list.
        /// </summary>
        public Point OldLocation
        {
            get { return _OldLocation; }
            set { _OldLocation = value; }
        }
        /// <summary>
        /// Detaching from the parent and hiding leaves the panel off screen until a host reparents
        /// it. The size is reset to a fixed 600 by 300, not the designer size of 320 by 231.
        /// ReturnClicked is raised last, after the panel is already hidden.
        /// </summary>
        public void ZoomOut()
        {
            this.Parent = null;
            this.Dock = DockStyle.None;
            this.Location = OldLocation;
            this.Width = 600;
            this.Height = 300;
            this.BringToFront();//放在前面

            this.Visible = false;

            if (ReturnClicked != null) ReturnClicked(this, EventArgs.Empty);
        }

        /// <summary>
        /// Only root nodes are checked, and Dictionary.Add throws on a repeated tag. For example,
        /// with nodes 2 and 5 ticked the args hold keys "2" and "5" mapped to their texts;
        /// SureEvent is raised with them and then ZoomOut closes the panel.
        /// </summary>
        private void tsbSure_Click(object sender, EventArgs e)
        {
            RYEventArgs rr = new RYEventArgs();
            
            foreach (TreeNode tn in treeView1.Nodes)
            {
                if (tn.Checked)
                {
                    rr.dic.Add( tn.Tag.ToString(),tn.Text);
                }
            }
            if (SureEvent != null) SureEvent(this, rr);
            ZoomOut();
        }

        private void tsbCancel_Click(object sender, EventArgs e)
        {

        }


        public Control RefText
        {
            get { return _reftext; }
            set { _reftext = value; }
        }
        internal void Showed()
        {
        }

        #region Component Designer generated code
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RYFWInfoListCtrl));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tslBtnZoomIn = new System.Windows.Forms.ToolStripButton();
            this.tslBtnZoomOut = new System.Windows.Forms.ToolStripButton();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.tsbSure = new System.Windows.Forms.ToolStripButton();
            this.tsbCancel = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslBtnZoomIn,
            this.tslBtnZoomOut,
            this.tsbSure,
            this.tsbCancel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(320, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tslBtnZoomIn
            // 
            this.tslBtnZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("tslBtnZoomIn.Image")));
            this.tslBtnZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tslBtnZoomIn.Name = "tslBtnZoomIn";
            this.tslBtnZoomIn.Size = new System.Drawing.Size(52, 22);
            this.tslBtnZoomIn.Text = "放大";
            this.tslBtnZoomIn.Click += new System.EventHandler(this.tslBtnZoomIn_Click);
            // 
            // tslBtnZoomOut
            // 
            this.tslBtnZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("tslBtnZoomOut.Image")));
            this.tslBtnZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tslBtnZoomOut.Name = "tslBtnZoomOut";
            this.tslBtnZoomOut.Size = new System.Drawing.Size(52, 22);
            this.tslBtnZoomOut.Text = "返回";
            this.tslBtnZoomOut.Click += new System.EventHandler(this.tslBtnZoomOut_Click);
            // 
            // treeView1
            // 
            this.treeView1.CheckBoxes = true;
            this.treeView1.Location = new System.Drawing.Point(4, 29);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(313, 202);
            this.treeView1.TabIndex = 1;
            // 
            // tsbSure
            // 
            this.tsbSure.Image = ((System.Drawing.Image)(resources.GetObject("tsbSure.Image")));
            this.tsbSure.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSure.Name = "tsbSure";
            this.tsbSure.Size = new System.Drawing.Size(52, 22);
            this.tsbSure.Text = "确定";
            this.tsbSure.Click += new System.EventHandler(this.tsbSure_Click);
            // 
            // tsbCancel
            // 
            this.tsbCancel.Image = ((System.Drawing.Image)(resources.GetObject("tsbCancel.Image")));
            this.tsbCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCancel.Name = "tsbCancel";
            this.tsbCancel.Size = new System.Drawing.Size(52, 22);
            this.tsbCancel.Text = "取消";
            this.tsbCancel.Click += new System.EventHandler(this.tsbCancel_Click);
            // 
            // RYFWInfoListCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "RYFWInfoListCtrl";
            this.Size = new System.Drawing.Size(320, 231);
            this.Load += new System.EventHandler(this.RYFWInfoListCtrl_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
	}
}
