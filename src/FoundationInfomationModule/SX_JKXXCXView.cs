/*
 * Smart part that hosts an frmCX_JKXX form inside a panel that fills the control. ObjectBuilder
 * injects a new presenter through the Presenter setter, which links the presenter back to this
 * view. When the control loads, the presenter's OnViewReady runs first. Then base.OnLoad raises
 * Load, whose handler embeds the form in the panel with ShowForm.ShowInPanel. Disposing the view
 * also disposes its presenter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Infrastructure.Interface;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.Utility;
using Microsoft.Practices.CompositeUI.Services;
using Microsoft.Practices.CompositeUI.EventBroker;
using Pelbevio.eTax.TaxManagement.Forms;


namespace Pelbevio.eTax.FoundationInfomationModule
{
    [SmartPart]
    public class SX_JKXXCXView : System.Windows.Forms.UserControl, ISX_JKXXCXView 
    {
        private SX_JKXXCXViewPresenter _presenter = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlParent;

        /// <summary>
        /// The form is created together with the view, so each view instance embeds its own form.
        /// </summary>
        private frmCX_JKXX frm = new frmCX_JKXX();
        /// <summary>
        /// 基础信息查询查询模块presenter
        /// </summary>
        [Microsoft.Practices.ObjectBuilder.CreateNew]
        public SX_JKXXCXViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = (ISX_JKXXCXView)this;
            }
        }

        #region 构造和初始化
        /// <summary>
        /// 基础信息查询查询模块构造
        /// </summary>
        public SX_JKXXCXView()
        {
            InitializeComponent();
            
        }
        #endregion

        #region 窗体事件


        protected override void OnLoad(System.EventArgs e)
        {
            // _presenter stays null until the setter runs, so the view must be built through
            // ObjectBuilder before it loads. OnViewReady runs ahead of the Load handler and
            // therefore before the form is embedded.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }
        #endregion


        private void FP_InfoView_Load(object sender, System.EventArgs e)
        {
            ShowForm.ShowInPanel(pnlParent,this.frm);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null check covers a view that is disposed without a presenter ever having
                // been injected.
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
            this.Name = "SX_JKXXCXView";
            this.Size = new System.Drawing.Size(892, 500);
            this.Load += new System.EventHandler(this.FP_InfoView_Load);
            this.ResumeLayout(false);

        }
        #endregion


    }
}
