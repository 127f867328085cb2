// Stand-in for Spire.Xls (e-iceblue's spreadsheet library): Workbook.LoadFromFile and SaveToFile,
// the one use the code makes of it (the TaxManagement form frmCX_WKWSZ). The work is handed on to NPOI's HSSF: a
// 97-2003 .xls is read and written again in that format.
using System;
using System.IO;
using NPOI.HSSF.UserModel;

namespace Spire.Xls
{
    public enum FileFormat
    {
        Version97to2003
    }

    public class Workbook
    {
        private HSSFWorkbook book;

        public void LoadFromFile(string fileName)
        {
            using (FileStream fs = new FileStream(LocalPath(fileName), FileMode.Open, FileAccess.Read))
            {
                book = new HSSFWorkbook(fs);
            }
        }

        public void SaveToFile(string fileName, FileFormat fileFormat)
        {
            if (fileFormat != FileFormat.Version97to2003)
            {
                throw new NotSupportedException(fileFormat.ToString());
            }
            if (book == null)
            {
                book = new HSSFWorkbook();
                book.CreateSheet();
            }
            using (FileStream fs = new FileStream(LocalPath(fileName), FileMode.Create, FileAccess.Write))
            {
                book.Write(fs);
            }
        }

        private static string LocalPath(string path)
        {
            if (Path.DirectorySeparatorChar == '\\' || string.IsNullOrEmpty(path))
            {
                return path;
            }
            path = path.Replace('\\', '/');
            if (path.Length >= 2 && path[1] == ':' && char.IsLetter(path[0]))
            {
                path = path.Substring(2);
            }
            return path;
        }
    }
}
