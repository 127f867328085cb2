/*
 * Exposes ZipDll.Archive operations as static methods, each forwarding its argument and returning
 * that call's bool result unchanged.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Pelbevio.eTax.TaxService.ClassLib
{
    public class TS_SB_Zipdll
    {
        public static bool ArchiveNew(string FileName) { return ZipDll.Archive.ArchiveNew(FileName); }

        public static bool ArchiveOpen(string FileName) { return ZipDll.Archive.ArchiveOpen(FileName); }

        /// <summary>
        /// Takes no file name, so it acts on whatever archive state ZipDll.Archive keeps itself.
        /// </summary>
        public static bool ArchiveClose() { return ZipDll.Archive.ArchiveClose(); }

        public static bool AddNewFile(string FileName) { return ZipDll.Archive.AddNewFile(FileName); }

        public static bool ActionExtract(string FilePath) { return ZipDll.Archive.ActionExtract(FilePath); }
    }
}
