/*
 * Declares an empty class with no state and a constructor that does nothing.
 */
using System.Windows.Forms;

namespace Pelbevio.eTax.TaxManagement.CtrlLib
{
    public class Placeholder
    {
        public Placeholder()
        {

        }
    }
}
