/*
 * A WinForms user control marked as a smart part, acting as the view for an
 * FLZZYJJSX_XZJJViewPresenter. The presenter is injected as a new instance through the write-only
 * Presenter property, which also points the presenter's View back at this control. On load the
 * control calls the presenter's OnViewReady before the base OnLoad raises the Load event, whose
 * designer-wired handler is empty.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Infrastructure.Interface.Commands;
using Microsoft.Practices.CompositeUI.UIElements;
using Microsoft.Practices.ObjectBuilder;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Infrastructure.Interface.Services;
using Microsoft.Practices.CompositeUI.EventBroker;
using Pelbevio.eTax.Infrastructure.Interface;
using Pelbevio.eTax.TaxManagement.CtrlLib;

namespace Pelbevio.eTax.TaxManagementModule
{
    [SmartPart]
    public partial class InfoHostView : UserControl, IInfoHostView
    {
        FLZZYJJSX_XZJJViewPresenter _presenter = null;
        public InfoHostView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Precondition: the Presenter property must have been set before the control loads,
            // because _presenter starts as null and is assigned nowhere else.
            _presenter.OnViewReady();

            base.OnLoad(e);
        }

        [CreateNew]
        public FLZZYJJSX_XZJJViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // Linking View here lets the presenter reach this control when OnViewReady runs
                // during OnLoad.
                _presenter.View = this;
            }
        }

        private void FP_InfoView_Load(object sender, EventArgs e)
        {
            
        }
    }
}
