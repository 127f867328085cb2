/*
 * Title-only smart part with no hosted form: the injected presenter is linked back through the
 * Presenter setter, OnLoad has it set the workspace title before the base Load event, and the
 * designer's Dispose disposes that presenter.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 征收信息查询：项目中没有承担此功能的窗体，视图只显示标题
    /// </summary>
    [SmartPart]
    public partial class TS_ZS_CXView : UserControl, ITS_ZS_CXView
    {
        public TS_ZS_CXView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        private TS_ZS_CXViewPresenter _presenter = null;
        [CreateNew]
        public TS_ZS_CXViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }
    }
}
