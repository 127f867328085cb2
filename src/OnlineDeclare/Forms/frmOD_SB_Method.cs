namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 申报方式设置（与 TaxService.Forms.frmTS_SB_Method 相同：当前企业的 Sys_Comp.OD_SB_SBFS）
    /// </summary>
    public class frmOD_SB_Method : Pelbevio.eTax.TaxService.Forms.frmTS_SB_Method
    {
    }
}
