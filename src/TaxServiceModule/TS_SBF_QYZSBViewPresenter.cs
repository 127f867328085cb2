using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Utility;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Infrastructure.Interface;
using Pelbevio.eTax.Infrastructure.Interface.Services;

namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    ///  Presenter类
    /// </summary>
    public class TS_SBF_QYZSBViewPresenter : Presenter<ITS_SBF_QYZSView>
    {

    }
}
