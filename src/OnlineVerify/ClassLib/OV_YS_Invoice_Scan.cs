/*
 * Adds nothing to OV_Ivoice_Scan; it uses the inherited totals logic.
 */
using System.Windows.Forms;

namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    public class OV_YS_Invoice_Scan : OV_Ivoice_Scan
    {
        
    }
}
