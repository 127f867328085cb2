using System.Runtime.InteropServices;
using System.Security;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// zip动态链接库
    /// </summary>
    public class OD_SB_Zipdll
    {
        /// <summary>
        /// These entry points share one open archive inside the native library. Create or open an
        /// archive first, then add or extract files, then close it. Each call returns true on
        /// success.
        /// </summary>
        [DllImport(@"OnlineDeclare\DLL\zipdll.dll")]
        public static extern bool ArchiveNew(string FileName);
        [DllImport(@"OnlineDeclare\DLL\zipdll.dll")]
        public static extern bool ArchiveOpen(string FileName);
        [DllImport(@"OnlineDeclare\DLL\zipdll.dll")]
        public static extern bool ArchiveClose();
        [DllImport(@"OnlineDeclare\DLL\zipdll.dll")]
        public static extern bool AddNewFile(string FileName);
        [DllImport(@"OnlineDeclare\DLL\zipdll.dll")]
        public static extern bool ActionExtract(string FilePath);
    }
}
