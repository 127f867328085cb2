/*
 * Subclasses the infrastructure CommandNames constants class, adding only an empty public
 * constructor.
 */
namespace Pelbevio.eTax.TaxManagementModule
{
    public class CommandNames : Pelbevio.eTax.Infrastructure.Interface.Constants.CommandNames
    {
        public CommandNames()
        {
        }
    }
}
