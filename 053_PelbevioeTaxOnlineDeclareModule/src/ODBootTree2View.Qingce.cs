using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.Forms;

namespace Pelbevio.eTax.OnlineDeclareModule
{
    public partial class ODBootTree2View
    {
        /// <summary>
        /// 生成申报清册：与欢迎页（frmODWelcome）相同。
        /// </summary>
        public void ConstructFxQingce()
        {
            new frmODWelcome().ConstructFxQingce();
        }
    }
}
