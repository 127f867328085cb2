namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 跨区域涉税事项报告初始化：选外出经营地（省、市、区县、街道乡镇），与委托付款备案的行政区划选择（frmSX_DWZFBA_XZQH）
    /// 相同。确定后 ls_wcjycsh 为外出经营地全称，ls_xhqh_* 为区县、ls_jdxz_* 为街道乡镇的名称和代码；取消时 ls_wcjycsh 为空串
    /// </summary>
    public class frmSX_KQYSXBG_CSH : frmSX_DWZFBA_XZQH
    {
        public string ls_wcjycsh { get { return Qutes ? ls_xzqhmc1 + ls_jdxzmc : ""; } }
        public string ls_xhqh_mc { get { return ls_xzqhmc; } }
        public string ls_xhqh_dm { get { return ls_xzqhdm; } }
        public string ls_jdxz_mc { get { return ls_jdxzmc; } }
        public string ls_jdxz_dm { get { return ls_jdxzdm; } }
        public string ls_ycts = "";
    }
}
