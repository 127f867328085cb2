/*
 * Smart part for 所得税-年报(A类) that embeds no form. Nothing is placed in pnlParent and there is no
 * Load handler, so loading only triggers the presenter's title step.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 所得税-年报(A类)：项目中没有承担此功能的窗体，视图只显示标题
    /// </summary>
    [SmartPart]
    public partial class TS_SD_A_NView : UserControl, ITS_SD_A_NView
    {
        public TS_SD_A_NView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        private TS_SD_A_NViewPresenter _presenter = null;
        [CreateNew]
        public TS_SD_A_NViewPresenter Presenter
        {
            set
            {
                // Giving the presenter this view is what lets it find the workspace to retitle.
                _presenter = value;
                _presenter.View = this;
            }
        }
    }
}
