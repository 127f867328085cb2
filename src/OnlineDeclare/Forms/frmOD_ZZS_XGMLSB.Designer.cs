namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    partial class frmOD_ZZS_XGMLSB
    {
    }
}
