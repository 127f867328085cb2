namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 申报结果查询（与 TaxService.Forms.frmTS_SB_Result 相同）
    /// </summary>
    public class frmOD_SB_Result : Pelbevio.eTax.TaxService.Forms.frmTS_SB_Result
    {
    }
}
