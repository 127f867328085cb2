using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_SD_A_YJ : Form, Pelbevio.eTax.Common.Interface.IFormState, Pelbevio.eTax.TaxService.ClassLib.ITS_SB_DeclareState
    {

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
