// The project's Smart Client layer names this namespace (the TaxManagement views and presenters import it);
// none of them uses a type from it, so it is declared here without members.
namespace Pelbevio.eTax.Infrastructure.Interface.UIElementAction
{
}
