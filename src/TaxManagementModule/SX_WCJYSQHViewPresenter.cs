/*
 * Presenter for an IUntitledFormView that declares no members, so all of its behaviour comes from
 * the inherited Presenter base.
 */
using Pelbevio.eTax.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Infrastructure.Interface.Services;
using System.Windows.Forms;


namespace Pelbevio.eTax.TaxManagementModule
{
    public class SX_WCJYSQHViewPresenter : Presenter<IUntitledFormView>
    {
    }
}
