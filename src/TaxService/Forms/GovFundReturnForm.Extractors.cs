/*
 * Two static helpers read single values from declaration records: the payable tax of a land tax
 * declaration as a decimal, and the QJLSH serial of declaration info.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.Common.Security;
using FarPoint.Win;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Http4J;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class GovFundReturnForm : Form
    {
        /// <summary>
        /// Convert.ToDecimal yields 0 when ybtse is null and throws when ybtse holds text that is
        /// not a number.
        /// </summary>
        private static decimal ExtractPayableTax(LandTaxDeclaration t) => Convert.ToDecimal(t.ybtse);
        private static string ExtractSerialNumber(DeclarationInfo o) => o.QJLSH;
    }
}
