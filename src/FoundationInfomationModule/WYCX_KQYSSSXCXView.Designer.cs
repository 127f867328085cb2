using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.FoundationInfomation.Forms;

namespace Pelbevio.eTax.FoundationInfomationModule
{
    [Microsoft.Practices.CompositeUI.SmartParts.SmartPart]
    public class WYCX_KQYSSSXCXView : System.Windows.Forms.UserControl, IWYCX_KQYSSSXCXView
    {
        private WYCX_KQYSSSXCXViewPresenter _presenter = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlParent;
        private frmOC_GYCmd frm = new frmOC_GYCmd(PublicModel.Url);

        /// <summary>
        /// 基础信息查询查询模块presenter
        /// </summary>
        [Microsoft.Practices.ObjectBuilder.CreateNew]
        public WYCX_KQYSSSXCXViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = (IWYCX_KQYSSSXCXView)this;
            }
        }

        #region 构造和初始化
        /// <summary>
        /// 基础信息查询查询模块构造
        /// </summary>
        public WYCX_KQYSSSXCXView()
        {
            InitializeComponent();

        }
        #endregion

        #region 窗体事件


        protected override void OnLoad(System.EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
        }
        #endregion


        private void FP_InfoView_Load(object sender, System.EventArgs e)
        {
            ShowForm.ShowInPanel(pnlParent, this.frm);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null)
                    _presenter.Dispose();

                if (components != null)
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
            this.pnlParent = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlParent
            // 
            this.pnlParent.AutoScroll = true;
            this.pnlParent.BackColor = System.Drawing.Color.White;
            this.pnlParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlParent.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlParent.Location = new System.Drawing.Point(0, 0);
            this.pnlParent.Name = "pnlParent";
            this.pnlParent.Size = new System.Drawing.Size(892, 500);
            this.pnlParent.TabIndex = 1;
            // 
            // FP_InfoView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlParent);
            this.Name = "WYCX_KQYSSSXCXView";
            this.Size = new System.Drawing.Size(892, 500);
            this.Load += new System.EventHandler(this.FP_InfoView_Load);
            this.ResumeLayout(false);

        }
        #endregion


    }
}
