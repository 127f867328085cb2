/*
 * Combines a text box with a pop-up check-box list for editing a spread cell. Focusing or typing
 * in the box shows an RYFWInfoListCtrl as a sibling in this control's parent, placed just under
 * the cell given by ParentCellRec, or above it when there is not enough room. Confirming in the
 * list writes the chosen texts back, hands the args to ParentCellType and stops editing.
 * ParentCellType and ParentCellRec must be set before the box gets focus, since ShowDropDown reads
 * both. PopContainer, below, is a ToolStripDropDown that hosts one control, fades in, and
 * repositions itself to stay on screen.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Threading;

namespace Pelbevio.eTax.TaxProfessionService.CtrlLib
{
	public class RYFWInfoListReferCtrl : UserControl
	{
		#region Events
		//
		public event EventHandler DropDown;
		public event EventHandler DropDownClosed;
        public event EventHandler DeleteRow;//删除行
		#endregion
	
		#region Private Members
		public TextBox m_TextBox;

		private PopContainer m_PopContainer;
		public RYFWInfoListCtrl m_KmList;
        
        
		/// <summary>
		/// Trimmed text of the box, refreshed on every focus and text change.
		/// </summary>
		private string m_selectedkmcode = string.Empty;
		/// <summary>
		/// True from ShowDropDown until HideDropDown or the list's ReturnClicked. The Down key only
		/// moves into the list while it is set.
		/// </summary>
		private bool b_Dropdown = false;

		private System.ComponentModel.IContainer components = null;

        //控件的父窗体
        private Control _ZoomInParentForm;
        //控件的坐标
        private Rectangle _parentcellrec;

        private htCustomTextSpreadCellType _ParentCellType;
		
        /// <summary>
        /// 建立此类型的对象，用于弹出科目选择对话框
        /// </summary>
        public RYFWInfoListReferCtrl()
		{
            InitControls();
            LayoutControls();
		}
		#endregion

        public void LoadAcct()
        {
            ShowDropDown();
        }
		#region Layout members

		/// <summary>
		/// Makes the multiline text box cover the whole control; it reruns on every resize so the
		/// box keeps matching.
		/// </summary>
		private void LayoutControls()
		{
            m_TextBox.Width = this.Width;
            m_TextBox.Height = this.Height;
		}

		#endregion
        public Control ZoomInParentForm
        {
            get { return this._ZoomInParentForm; }
            set { _ZoomInParentForm = value; }
        }
        /// <summary>
        /// Rectangle of the edited cell in the coordinates of this control's parent; ShowDropDown
        /// places the list from its X and Y.
        /// </summary>
        public Rectangle ParentCellRec
        {
            get { return this._parentcellrec; }
            set { _parentcellrec = value; }
        }


        public htCustomTextSpreadCellType ParentCellType
        {
            get { return this._ParentCellType; }
            set { _ParentCellType = value; }
        }



		#region Private Members

		/// <summary>
		/// The list is created once and reused. It is handed to a PopContainer, and its SureEvent
		/// and ReturnClicked are wired back here.
		/// </summary>
		private void InitControls()
		{
			this.m_TextBox = new System.Windows.Forms.TextBox ();
			this.m_TextBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_TextBox_PreviewKeyDown);
			this.m_TextBox.TextChanged += new System.EventHandler(this.m_TextBox_TextChanged);
			this.m_TextBox.GotFocus += new System.EventHandler(this.m_TextBox_GotFocus);
			this.m_TextBox.LostFocus += new System.EventHandler(this.m_TextBox_LostFocus);
			this.m_TextBox.Multiline = true;
			this.m_TextBox.Parent = this;
            
            this.m_KmList = new RYFWInfoListCtrl ();
            this.m_KmList.RefText = m_TextBox;
			this.m_KmList.Parent = this;

            this.m_PopContainer = new PopContainer (this.m_KmList);

            this.m_KmList.SureEvent += new EventHandler(m_KmList_SureEvent);
            this.m_KmList.ReturnClicked += new EventHandler(m_KmList_ReturnClicked);
		}

        /// <summary>
        /// Order matters: TextChanged is unhooked while the joined text is written, or the
        /// assignment would call ShowDropDown again. With ticked texts A and B the box reads "A,B".
        /// The list raises ReturnClicked after this handler returns, which clears b_Dropdown again.
        /// </summary>
        void m_KmList_SureEvent(object sender, EventArgs e)
        {
            ParentCellType.IsDropDown = false;
            m_TextBox.TextChanged -= new EventHandler(m_TextBox_TextChanged);
            m_TextBox.Text = string.Join(",", ((RYEventArgs)e).dic.Values);
           m_TextBox.TextChanged += new EventHandler(m_TextBox_TextChanged);
           ParentCellType.SetValue(e);
            ParentCellType.StopEditing();
		    HideDropDown();
        }

        void m_TextBox_LostFocus(object sender, EventArgs e)
        {
        }

        void m_TextBox_TextChanged(object sender, EventArgs e)
        {
            ShowDropDown();
            this.m_selectedkmcode = m_TextBox.Text.Trim();
        }

        void m_TextBox_GotFocus(object sender, EventArgs e)
        {
            ShowDropDown();
            this.m_selectedkmcode = m_TextBox.Text.Trim();
        }

        /// <summary>
        /// Escape and Return both close the list. Down, only while the list is open, disables the
        /// box so focus can move into the list's tree; HideDropDown enables the box again.
        /// </summary>
        void m_TextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {

            if (e.KeyCode == Keys.Escape)
            {
                ParentCellType.IsDropDown = false;
                HideDropDown();
            }

            if (e.KeyCode == Keys.Return)
            {
                ParentCellType.IsDropDown = false;
                HideDropDown();
            }

            if (e.KeyCode == Keys.Down && b_Dropdown)
            {
                m_TextBox.Enabled = false;
                m_KmList.BringToFront();
                m_KmList.Focus();
                  m_KmList.ActiveControl = m_KmList.treeView1;
            }
        }

        /// <summary>
        /// The list hid itself through ZoomOut, so the flag is brought back in line.
        /// </summary>
        void m_KmList_ReturnClicked(object sender, EventArgs e)
        {
            b_Dropdown = false;
        }

		/// <summary>
		/// Toggles the list: hides it when open, shows it otherwise.
		/// </summary>
		private void m_ReferButton_Click ( object sender, System.EventArgs e )
		{			
			if ( b_Dropdown )
				HideDropDown( );
			else
				ShowDropDown( );
		}

		protected override void OnResize(EventArgs e)
		{
			
			base.OnResize(e);
			LayoutControls();
		}
		protected override void OnSizeChanged(EventArgs e)
		{

            base.OnSizeChanged(e);
            LayoutControls();
            
		}
		/// <summary>
		/// The list starts 2 pixels left of the cell, at the cell's Y plus this control's height
		/// minus 2. If it would reach more than 100 pixels past the spread's height, it is flipped
		/// above the cell. Example: with the cell at Y 400, this control 20 high, the list 231 high
		/// and a spread 500 high, Y starts at 418. Since 418 + 231 = 649 exceeds 600, Y becomes 167
		/// and the list ends 2 pixels above the cell. If even that is negative, Y falls back to the
		/// cell top minus the list height.
		/// </summary>
		public void ShowDropDown( )
		{
            Rectangle pr = ParentCellRec;
            System.Drawing.Point p = new System.Drawing.Point(pr.X-2, pr.Y +this.Height -2);
                
            if (p.Y + m_KmList.Height > ParentCellType.Spread.Height + 100 )
            {
                p.Y -= (this.Height + m_KmList.Height);
                if (p.Y < 0)
                {
                    p.Y = pr.Y - m_KmList.Height;
                }
            }
            m_KmList.Location = p;
            // Saved so the list's ZoomOut can put it back here after a zoom-in.
            m_KmList.OldLocation = p;


            m_KmList.Visible = true;

            m_KmList.ZoomInParentForm = ZoomInParentForm;
            m_KmList.ZoomOutParentForm = this.Parent;


            // The list becomes a sibling of this control, which is why ParentCellRec has to be in
            // the parent's coordinates.
            m_KmList.Parent = this.Parent;

            m_KmList.BringToFront();

            b_Dropdown = true;
            // fire user event
            if ( DropDown != null ) DropDown ( this, EventArgs.Empty );
		}

	    /// <summary>
	    /// DropDownClosed is raised before the list is detached and hidden. The text box is enabled
	    /// again in case the Down key disabled it.
	    /// </summary>
	    public void HideDropDown( )
		{
			// fire user event
			if ( DropDownClosed != null ) DropDownClosed ( this, EventArgs.Empty );
            m_KmList.Parent = null;
			m_KmList.Visible = false;
			b_Dropdown = false;
			if (!this.m_TextBox.Enabled)
			{
			    m_TextBox.Enabled = true;
			}

		}

		#endregion

		#region Override Methods

		private void htKmListReferCtrl_Load(object sender, System.EventArgs e)
		{
			m_KmList.TabIndex =1;
		}

		// ##优化：控件不会产生资源泄漏
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// htKmListReferCtrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "htKmListReferCtrl";
			this.Load += new System.EventHandler(this.htKmListReferCtrl_Load);
			this.ResumeLayout(false);

		}
		#endregion

	}

	#region PopContainer
	/// <summary>
    /// This class opens a container for any
    /// user controls / controls you want to 
    /// have in drop down form.
    /// You should only use this for controls
    /// that have form-style border.
    /// </summary>
    public class PopContainer : ToolStripDropDown
    {
        #region Finalization
        /// <summary>
        /// Creates new instance of PopContainer
        /// </summary>
        public PopContainer()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Creates new instance of PopContainer, for
        /// the given control popedControl.
        /// </summary>
        /// <param name="popedControl">Control to pop up.</param>
        public PopContainer(Control popedControl)
        {
            InitializeComponent();
            if(popedControl == null) throw new ArgumentNullException("content");
            m_popedContainer = popedControl;
            // Fading is on only when the system has both menu animation and menu fade turned on.
            m_fade = SystemInformation.IsMenuAnimationEnabled && SystemInformation.IsMenuFadeEnabled;
            m_host = new ToolStripControlHost(popedControl);
            // Automatic sizing is off and all margins and padding are zeroed, so the drop-down
            // adds no space around the hosted control.
            m_host.AutoSize = false;
            m_host.Margin = m_host.Padding = Padding = Margin = Padding.Empty;
            popedControl.Location = Point.Empty;
            Items.Add(m_host);
            // Disposing the hosted control also disposes this drop-down.
            popedControl.Disposed += delegate(object sender, EventArgs e)
            {
                popedControl = null;
                Dispose(true);
            };
        }
        #endregion

        #region MessageFilter
        /// <summary>
        /// Ignore alt
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Any key combination that includes Alt is reported as not handled instead of being
            // passed to the base dialog-key handling.
            if ((keyData & Keys.Alt) == Keys.Alt)
                return false;
            else
                return base.ProcessDialogKey(keyData);
        }
        #endregion

        #region Public methods
        /// <summary>
        /// This opens PopContainer and sets control which is hosted.
        /// </summary>        
        /// <param name="control">Control which is hosted in PopContainer at the moment of execution.</param>        
        public void Show(Control control)
        {
            if (control == null) throw new ArgumentNullException("control");
            this.Show(control, control.ClientRectangle);
        }
        /// <summary>
        /// Opens at a point by treating it as an empty area, so the drop-down starts exactly there.
        /// </summary>
        public void Show(Form f, Point p)
        {
            this.Show(f,new Rectangle(p,new Size(0,0)));
        }

        /// <summary>
        /// This opens PopContainer and sets control which is hosted.
        /// Also you are able to specify part of the control where
        /// you don't want control to overlap.
        /// </summary>        
        /// <param name="control">Control which is hosted in PopContainer at the moment of execution.</param>
        /// <param name="area">Area of the specified control where PopContainer shouldn't overlap</param>
        private void Show(Control control, Rectangle area)
        {
            // Starts just below the area in screen coordinates, then keeps inside the working
            // area. Example: with a working area from X 0 to 1920, a 300-wide drop-down at X 1800
            // is pulled back to 1620; one that would run off the bottom is flipped above the area.
            // The point is converted back to client coordinates because the base Show takes a
            // point relative to the control.
            if (control == null) throw new ArgumentNullException("control");

            Point p = control.PointToScreen(new Point(area.Left, area.Top + area.Height));
            Rectangle scr = Screen.FromControl(control).WorkingArea;
            if (p.X + this.Size.Width > scr.Left + scr.Width)
                p.X = scr.Left + scr.Width - this.Size.Width;
            if (p.Y + this.Size.Height > scr.Top + scr.Height)
                p.Y = p.Y - (this.Size.Height + area.Height);
            p = control.PointToClient(p);
            base.Show(control, p, ToolStripDropDownDirection.BelowRight);
            if (this.m_popedContainer.GetType().Name == "RYFWInfoListCtrl")
            {
                ((RYFWInfoListCtrl)m_popedContainer).Showed();
            }
        }

        /// <summary>
        /// Only showing is animated. Opacity starts at 0 and rises in five steps to its former
        /// value, for instance 0.2, 0.4 up to 1.0. A 20 ms sleep between steps blocks the UI thread
        /// for about 80 ms. Hiding, or showing with fading off, just calls the base.
        /// </summary>
        protected override void SetVisibleCore(bool visible)
        {
            double opacity = this.Opacity;
            if (visible && m_fade)
                this.Opacity = 0;
            base.SetVisibleCore(visible);
            if (!visible || !m_fade)
                return;
            for (int i = 1; i <= frames; i++)
            {
                if (i > 1)
                    Thread.Sleep(frameduration);
                this.Opacity = opacity * i / frames;
            }
            this.Opacity = opacity;
        }
        #endregion

        #region Dispose & Component Designer generated code
        /// <summary>
        /// The field is cleared before the hosted control is disposed. When that control's Disposed
        /// handler calls back into Dispose, the control is therefore not disposed a second time.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
                if (m_popedContainer != null)
                {
                    Control c = m_popedContainer;
                    m_popedContainer = null;
                    c.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
		}
 
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Private-members
        //Animation properties
        const int frames = 5;
        const int totalduration = 100;
        const int frameduration = 20;

        private Control m_popedContainer;
        private ToolStripControlHost m_host;
        /// <summary>
        /// Stays true only with the parameterless constructor; the other constructor sets it from
        /// the system settings.
        /// </summary>
        private bool m_fade = true;
        #endregion
    }
	#endregion
}
