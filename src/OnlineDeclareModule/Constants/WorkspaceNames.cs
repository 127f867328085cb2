using Microsoft.Practices.CompositeUI;

namespace Pelbevio.eTax.OnlineDeclareModule.Constants {
    /// <summary>
    /// This class defines named constants for workspace names
    /// </summary>
    public class WorkspaceNames : Pelbevio.eTax.Infrastructure.Interface.Constants.WorkspaceNames {
    }
}
