/*
 * Declares RefreshHander, a delegate type that takes no parameters and returns nothing.
 */
using System.Windows.Forms;

namespace Pelbevio.eTax.OnlineVerify.Forms
{
    public delegate void RefreshHander();
}
