/*
 * Holds the idle countdown, where SecMax is the full period and SecCount is the time left. Feed
 * refills the count and, on its first call only, installs an application-wide message filter. That
 * filter refills the count again on every keyboard or mouse message.
 */
using System.Windows.Forms;

namespace Pelbevio.eTax.Infrastructure.Shell
{
    /// <summary>
    /// 空闲锁定计时：外壳的计时器每秒减一，键盘或鼠标操作时喂狗；SecMax 为 0 时不锁定（eTaxConfig.WatchDogSecMax）
    /// </summary>
    public static class WatchDog
    {
        private static bool _filterAdded = false;

        public static int SecMax { get; set; }

        public static int SecCount { get; set; }

        /// <summary>
        /// Enabled only for a positive SecMax; zero or a negative value means no locking.
        /// </summary>
        public static bool IsEnable
        {
            get { return SecMax > 0; }
        }

        public static void Feed()
        {
            SecCount = SecMax;
            // The flag ensures the filter is installed once, however often Feed is called.
            if (!_filterAdded)
            {
                _filterAdded = true;
                Application.AddMessageFilter(new ActivityFilter());
            }
        }

        private class ActivityFilter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                // WM_KEYDOWN..WM_KEYUP, WM_MOUSEMOVE..WM_MOUSEWHEEL
                if ((m.Msg >= 0x100 && m.Msg <= 0x101) || (m.Msg >= 0x200 && m.Msg <= 0x20A))
                {
                    SecCount = SecMax;
                }
                // Returning false lets every message continue on to its control; the filter only
                // watches.
                return false;
            }
        }
    }
}
