// Stand-in for AxXTXAppCOMLib.AxXTXApp, the Windows Forms host of the XTXApp (BJCA) USB-key
// control. Only its two events exist here: the multicaster in src/AxXTXAppCOMLib raises them through
// RaiseOnOnUsbkeyChange / RaiseOnOnUsbkeyInsert. No USB key is watched.
using System;
using System.Windows.Forms;

namespace AxXTXAppCOMLib
{
    public class AxXTXApp : Control
    {
        public event EventHandler OnUsbkeyChange;
        public event EventHandler OnUsbkeyInsert;

        public void RaiseOnOnUsbkeyChange(object sender, EventArgs e)
        {
            OnUsbkeyChange?.Invoke(sender, e);
        }

        public void RaiseOnOnUsbkeyInsert(object sender, EventArgs e)
        {
            OnUsbkeyInsert?.Invoke(sender, e);
        }
    }
}
