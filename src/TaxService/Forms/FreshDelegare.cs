/*
 * Declares a void callback type taking a TaxSourceRecord and an int index.
 */
using Pelbevio.eTax.TaxService.Model;


namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// Nothing here checks ActiveIndex's range; handlers must validate it themselves.
    /// </summary>
    public delegate void FreshDelegare(TaxSourceRecord objModel, int ActiveIndex);
}
