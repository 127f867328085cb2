/*
 * Shows the overdue-declaration form inside a docked, scrolling panel as a workspace smart part.
 * When the control loads, the injected presenter first sets the workspace title. The Load handler
 * then embeds the form and has it refresh its declaration list.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.Utility;
using Microsoft.Practices.ObjectBuilder;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.Common.Interface;
using Microsoft.Practices.CompositeUI.EventBroker;
using Pelbevio.eTax.Common.Utility;


namespace Pelbevio.eTax.OnlineDeclareModule
{
    [SmartPart]
    public partial class ODFxQingceView : UserControl, IODFxQingceView
    {
        public ODFxQingceView()
        {
            InitializeComponent();
        }

        private OverdueDeclarationForm frm = new OverdueDeclarationForm();

        protected override void OnLoad(System.EventArgs e)
        {
            // Runs before base.OnLoad raises Load, so the title is set before the form is
            // embedded; a missing presenter makes this throw NullReferenceException.
            _presenter.OnViewReady();

            base.OnLoad(e);
        }

        private void ODFxQingceView_Load(object sender, EventArgs e)
        {
            // Embeds the form before RefreshQc runs, so the refreshed list is shown inside the
            // panel.
            ShowForm.ShowInPanel(pnlParent, frm);
            // 显示导航页生成的申报清册
            frm.RefreshQc();
        }


        private ODFxQingceViewPresenter _presenter = null;
        /// <summary>
        /// The object builder injects a fresh presenter here; the setter links it back to this
        /// view, which OnLoad and Dispose then use.
        /// </summary>
        [CreateNew]
        public ODFxQingceViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }
    }
}
