/*
 * Converts a spreadsheet file to PDF by driving an Excel instance through COM interop.
 * XLSConvertToPDF opens the workbook, exports it as PDF to targetPath and returns true only when
 * the export finishes; any exception yields false. The finally block always closes the workbook
 * and quits Excel, whether the conversion succeeded or not. It then runs two garbage-collection
 * rounds to release the COM wrappers.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel;  //引入Excel命名空间

namespace Pelbevio.eTax.TaxManagement.ClassLib
{
    public class Sx_XlsConvetPdf
    {
        public static bool XLSConvertToPDF(string sourcePath, string targetPath)
        {
            bool result = false;
            Excel.XlFixedFormatType targetType = Excel.XlFixedFormatType.xlTypePDF;
            object missing = Type.Missing;
            Excel.Application application = null;
            Excel.Workbook workBook = null;
            try
            {
                application = new Excel.Application();
                // While Interactive is false, Excel ignores user input during the open; it is
                // switched back on before the export.
                application.Interactive = false;
                object target = targetPath;
                object type = targetType;
                workBook = application.Workbooks.Open(sourcePath, missing, missing, missing, missing,
                            missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
                application.Interactive = true;
                // Uses standard quality. IncludeDocProperties is true, and IgnorePrintAreas is
                // false, so print areas defined in the workbook limit what is exported.
                workBook.ExportAsFixedFormat(targetType, target, Excel.XlFixedFormatQuality.xlQualityStandard, true, false, missing, missing, missing, missing);
                result = true;
            }
            catch (Exception)
            {
                result = false;
            }
            finally
            {
                if (workBook != null)
                {
                    // SaveChanges is false: only the PDF is written, sourcePath is left as it was.
                    workBook.Close(false, missing, missing);
                    workBook = null;
                }
                if (application != null)
                {
                    application.Quit();

                    application = null;
                }
                // Each collection lets finalizers release COM references. The second round
                // collects objects that the first round's finalizers freed.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            return result;
        }
    }
}
