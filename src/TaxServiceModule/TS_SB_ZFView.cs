/*
 * Smart part for 申报作废 that hosts no form. Its panel stays empty and no Load handler is wired, so
 * the view only receives a title.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 申报作废：项目中没有承担此功能的窗体，视图只显示标题
    /// </summary>
    [SmartPart]
    public partial class TS_SB_ZFView : UserControl, ITS_SB_ZFView
    {
        public TS_SB_ZFView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // The presenter, injected through the [CreateNew] setter, must be present here or this
            // call throws.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        private TS_SB_ZFViewPresenter _presenter = null;
        [CreateNew]
        public TS_SB_ZFViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }
    }
}
