/*
 * Hosts a frmTS_TYSB form as a smart part by filling a docked, auto-scrolling panel with it.
 * Presenter injection wires up the view back-reference. OnLoad signals the presenter before the
 * Load event embeds the form, and DeclareChange broadcasts ask the form to update its state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.UIElements;
using Microsoft.Practices.CompositeUI.Utility;
using Microsoft.Practices.CompositeUI.WinForms;
using Microsoft.Practices.ObjectBuilder;

using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.Common.Utility;
namespace Pelbevio.eTax.TaxServiceModule
{
    [SmartPart]
    public class TS_TYSBView : UserControl, ITS_TYSBView,IFormState
    {
        private Panel pnlParent;

        TS_TYSBViewPresenter _presenter = null;

        private System.ComponentModel.IContainer components = null;
        [CreateNew]
        public TS_TYSBViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        /// <summary>
        /// Created with the control, so the form exists before Load places it in the panel and
        /// before any broadcast arrives.
        /// </summary>
        frmTS_TYSB frm = new frmTS_TYSB();
        public TS_TYSBView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // _presenter must already be set by injection; calling it ahead of base.OnLoad means
            // presenter setup comes before the form is embedded.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        [EventSubscription("topic://TS/DeclareChange", Thread = ThreadOption.UserInterface)]
        public void Started(object sender, DataEventArgs<string> e)
        {
            if (frm != null)
                frm.UpdateSBState();
        }
        #region 事件
        private void TS_TYSBView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(pnlParent, frm);
        }
        #endregion
        /// <summary>
        /// 判定是否在正在编辑
        /// </summary>
        public bool IsEditing()
        {
            // Delegates entirely to the hosted form, so the answer reflects the form's current
            // edit state.
            return frm.IsEditing();
        }

        /// <summary> 清理所有正在使用的资源。 </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null) _presenter.Dispose();
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlParent = new Panel();
            this.SuspendLayout();
            this.pnlParent.AutoScroll = true;
            this.pnlParent.Dock = DockStyle.Fill;
            this.pnlParent.Location = new Point(0, 0);
            this.pnlParent.Name = "pnlParent";
            this.pnlParent.Size = new Size(800, 500);
            this.pnlParent.TabIndex = 1;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlParent);
            this.Name = "TS_TYSBView";
            this.Size = new Size(800, 500);
            this.Load += new EventHandler(this.TS_TYSBView_Load);
            this.ResumeLayout(false);
        }

    }
}
