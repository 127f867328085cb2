using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Utility;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.Infrastructure.Interface;
using Pelbevio.eTax.Infrastructure.Interface.Services;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 这里为什么要实现ITS_SBSBView接口呢？
    /// 因为在Presenter类中只列出表示层的接口，与表示层的具体实现类无关，符合面向接口编程的思想。
    /// 通常情况下，如果表示层与Presenter之间，要打交道，都应该定义一个表示层的接口。
    /// </summary>
    [SmartPart]
    public partial class TS_SBSBView : UserControl, ITS_SBSBView
    {
        /// <summary>
        /// Created with the view, so it exists before Load embeds it.
        /// </summary>
        frmTS_SBSB frm = new frmTS_SBSB();

        #region 构造函数
        public TS_SBSBView()
        {
            InitializeComponent();
        }
        private TS_SBSBViewPresenter _presenter = null;
        /// <summary>
        /// The builder sets this write-only property; the setter also assigns View, so the
        /// presenter can reach this control.
        /// </summary>
        [CreateNew]
        public TS_SBSBViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        #endregion

        #region 界面加载事件
        // <summary>
        /// 重写基类的加载方法，会通过presenter在OnViewReady中通知业务逻辑层
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // Called before base.OnLoad, so the presenter runs before Load handlers embed the
            // form; _presenter must have been injected by now.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }
        #endregion

        /// <summary>
        /// 响应接受的消息
        /// </summary>
        [EventSubscription("topic://TS/DeclareChange", ThreadOption.UserInterface)]
        public void Started(object sender, DataEventArgs<string> e)
        {
            //我要想刷新界面，可如何是好呢？ 其实可以把sbfrm取出来，把它的一些方法公开出来，我们调用这个方法，让它自己去刷新界面上的赛区
            if (frm != null)
                frm.UpdateSBState();
        }

        private void TS_CJSView_Load(object sender, EventArgs e)
        {
            // Wired to the Load event in the designer despite its name.
            ShowForm.ShowInPanel(this.pnlParent, frm);
        }

        #region 范例方法
        // <summary>
        /// 当View窗口关闭时，对presenter的资源进行释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Managed objects are released only when disposing is true.
            if (disposing)
            {
                if (_presenter != null)
                    _presenter.Dispose();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

    }
}
