using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Pelbevio.eTax.TaxService.ClassLib
{
    public class TS_SB_Zipdll
    {
        [DllImport(@"TaxService\DLL\zipdll.dll")]
        public static extern bool ArchiveNew(string FileName);

        [DllImport(@"TaxService\DLL\zipdll.dll")]
        public static extern bool ArchiveOpen(string FileName);

        [DllImport(@"TaxService\DLL\zipdll.dll")]
        public static extern bool ArchiveClose();

        [DllImport(@"TaxService\DLL\zipdll.dll")]
        public static extern bool AddNewFile(string FileName);

        [DllImport(@"TaxService\DLL\zipdll.dll")]
        public static extern bool ActionExtract(string FilePath);
    }
}
