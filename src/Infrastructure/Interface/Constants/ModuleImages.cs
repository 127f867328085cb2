/*
 * Supplies toolbar images from one shared bitmap, so every property returns the same instance.
 */
using System.Drawing;

namespace Pelbevio.eTax.Infrastructure.Interface.Constants
{
    /// <summary>
    /// 主工具栏模块按钮的图片（均为空白占位图）
    /// </summary>
    public class ModuleImages
    {
        /// <summary>
        /// Created once, when the class is first used, at the same 32 by 32 size as the main
        /// toolbar's ImageScalingSize. Disposing or drawing on any returned image affects every
        /// property.
        /// </summary>
        private static readonly Image _blank = new Bitmap(32, 32);

        public static Image FoundationInfomationImg1 { get { return _blank; } }
        public static Image OnlineDeclareImg1 { get { return _blank; } }
        public static Image M9FreeOnlineDeclare1 { get { return _blank; } }
        public static Image OnlineVerifyImg { get { return _blank; } }
        public static Image SystemSettingImg { get { return _blank; } }
        public static Image M9FreeSystemSetting1 { get { return _blank; } }
        public static Image TaxAgentImg { get { return _blank; } }
        public static Image M9TaxAgentImg { get { return _blank; } }
        public static Image TaxManagementImg1 { get { return _blank; } }
    }
}
