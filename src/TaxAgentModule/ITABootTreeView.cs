namespace Pelbevio.eTax.TaxAgentModule
{
    /// <summary>
    /// Contract for the navigation tree view: show a view chosen by command name.
    /// </summary>
    public interface ITABootTreeView
    {
        /// <summary>Shows the view by CMD name.</summary>
        /// <param name="inCmdName">Name of the in CMD.</param>
        /// <remarks></remarks>
        void ShowViewByCmdName(string inCmdName);
    }
}
