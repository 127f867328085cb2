namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 跨区域涉税事项报验注销初始化：选要注销的跨区域涉税事项（外出经营活动税收管理证明），与外埠经营地报验登记的初始化
    /// （StartupDialog2）相同，只是列出的是已报验登记的证明（报验登记的初始化列出的是未报验登记的）。ItemUuid / CrossRegionItemNo
    /// 为所选事项的 UUID 和编号（未选为空串）；ls_ycts 为 "yc" 时注销停止，这里选事项不设它
    /// </summary>
    public class CrossRegionCancelInitForm : StartupDialog2
    {
        public string ItemUuid { get { return lss_uuid; } }
        public string CrossRegionItemNo { get { return lss_wcjyhdssglzmbh; } }
        public string ls_ycts = "";

        public CrossRegionCancelInitForm()
        {
            bool_ybydj = true;
        }
    }
}
