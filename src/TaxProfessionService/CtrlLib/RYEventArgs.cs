/*
 * Event arguments whose dictionary carries the tag-to-text pairs of the tree nodes ticked when a
 * selection is confirmed.
 */
namespace Pelbevio.eTax.TaxProfessionService.CtrlLib
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class RYEventArgs : EventArgs
    {
        public Dictionary<string, string> dic = new Dictionary<string, string>();
    }
}
