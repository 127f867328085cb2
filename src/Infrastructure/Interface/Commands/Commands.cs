// The project's Smart Client layer names this namespace (the TaxManagement Module and InfoHostView import it);
// neither uses a type from it, so it is declared here without members.
namespace Pelbevio.eTax.Infrastructure.Interface.Commands
{
}
