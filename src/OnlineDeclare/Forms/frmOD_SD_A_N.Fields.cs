/*
 * Adds one static string field to the partial form class frmOD_SD_A_N.
 */
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.Model;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Public;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_N : Form, IOD_SB_DeclareState, IFinalGetData, IFormState
    {
        /// <summary>
        /// Being static, one value is shared by every instance of this form for the life of the
        /// process; it starts as an empty string.
        /// </summary>
        private static string zfnsrnum = "";
    }
}
