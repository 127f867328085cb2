/*
 * A ListView that turns on optimized double buffering and all-painting-in-WM_PAINT in its
 * constructor, so each redraw is drawn off-screen in one pass and flicker drops when items change.
 */
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineVerify.Model;
using Pelbevio.eTax.OnlineVerify.BLLFactory;

using System.Security.Cryptography;
using System.Windows.Forms;
using System.IO.Ports;
using Microsoft.Win32;

namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    /// <summary>
    /// 重写ListView
    /// </summary>
    public class DBListView : System.Windows.Forms.ListView
    {
        public DBListView()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

    }
}
