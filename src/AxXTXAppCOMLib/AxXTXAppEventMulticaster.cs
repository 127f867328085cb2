/*
 * Receives COM event callbacks through the _IXTXAppEvents interface and forwards each one as a
 * .NET event raised on the owning AxXTXApp, with that wrapper as the sender.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Security.Permissions;
using XTXAppCOMLib;

namespace AxXTXAppCOMLib
{
    /// <summary>
    /// ClassInterfaceType.None stops COM from getting a generated class interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxXTXAppEventMulticaster : _IXTXAppEvents
    {
        private AxXTXApp parent;

        public AxXTXAppEventMulticaster(AxXTXApp parent)
        {
            this.parent = parent;
        }

        public virtual void OnUsbkeyChange()
        {
            // The COM callback has no arguments, so an empty EventArgs is passed on.
            EventArgs e = new EventArgs();
            parent.RaiseOnOnUsbkeyChange(parent, e);
        }

        public virtual void OnUsbkeyInsert()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnOnUsbkeyInsert(parent, e);
        }

    }
}
