/*
 * Holds a static reference to the running shell form so other code can reach it.
 */
using System.Windows.Forms;

namespace Pelbevio.eTax.Infrastructure.Shell
{
    /// <summary>
    /// 运行中的外壳窗体
    /// </summary>
    public static class FormTemp
    {
        public static Form ShellForm { get; set; }
    }
}
