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
        /// These entry points share one open archive inside the zip library. Create or open an
        /// archive first, then add or extract files, then close it. Each call returns true on
        /// success.
        /// </summary>
        public static bool ArchiveNew(string FileName) { return ZipDll.Archive.ArchiveNew(FileName); }
        public static bool ArchiveOpen(string FileName) { return ZipDll.Archive.ArchiveOpen(FileName); }
        public static bool ArchiveClose() { return ZipDll.Archive.ArchiveClose(); }
        public static bool AddNewFile(string FileName) { return ZipDll.Archive.AddNewFile(FileName); }
        public static bool ActionExtract(string FilePath) { return ZipDll.Archive.ActionExtract(FilePath); }
    }
}
