/*
 * Walks a control tree depth-first and has every control implementing IOD_SB_DeclareState refresh
 * its state. An empty collection does nothing.
 */
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.Infrastructure.Interface.Parameter
{
    /// <summary>
    /// 参数同步：把申报状态的变化同步到一组控件（及其子控件）中承载申报状态的控件
    /// </summary>
    public class OD_ParamSync
    {
        /// <summary>
        /// 更新状态：逐个控件（含子控件）调用实现 IOD_SB_DeclareState 的 UpdateSBState
        /// </summary>
        public void UpdataZt(Control.ControlCollection inControls)
        {
            foreach (Control ctl in inControls)
            {
                IOD_SB_DeclareState state = ctl as IOD_SB_DeclareState;
                // A control that implements the interface is not descended into, so its children
                // are left to it. Other controls with children are searched recursively.
                if (state != null)
                {
                    state.UpdateSBState();
                }
                else if (ctl.HasChildren)
                {
                    UpdataZt(ctl.Controls);
                }
            }
        }
    }
}
