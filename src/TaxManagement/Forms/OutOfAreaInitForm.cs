namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 外出经营活动税收管理证明缴销初始化：选要缴销的外出经营活动税收管理证明，与外埠经营地报验登记的初始化（StartupDialog2）
    /// 相同（未选证明关闭时它也以“外出经营证明缴销”相询）。ls_ycts 为 "yc" 时缴销停止；这里选证明不设它
    /// </summary>
    public class OutOfAreaInitForm : StartupDialog2
    {
        public string ls_ycts = "";
    }
}
