/*
 * Hands the forms named static resources: workbook templates as byte arrays, bitmaps, and one XML
 * string. Every property read calls a ResourcePlaceholder method again or returns a literal.
 * Nothing is cached in this class, so whether two reads give the same object is decided by
 * ResourcePlaceholder.
 */
using System.Drawing;
using Pelbevio.eTax.Common;

namespace Pelbevio.eTax.TaxService.Forms.Properties
{
    /// <summary>
    /// Resources of this part: images are blank placeholders and Excel templates empty workbooks (no image or
    /// template file of the project exists); XML templates are the plainest documents the code reads.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Each byte-array property from here through Cwbb2013ZqlZcfzb has the same body and goes
        /// through ExcelWorkbook(), so their contents match. Only the property name tells one
        /// template from another.
        /// </summary>
        internal static byte[] Cwbb2013BxlBdb { get { return ResourcePlaceholder.ExcelWorkbook(); } }
        internal static byte[] Cwbb2013BxlLrb { get { return ResourcePlaceholder.ExcelWorkbook(); } }
        internal static byte[] Cwbb2013BxlXjllb { get { return ResourcePlaceholder.ExcelWorkbook(); } }
        internal static byte[] Cwbb2013DblBdb { get { return ResourcePlaceholder.ExcelWorkbook(); } }
        internal static byte[] Cwbb2013DblLrb { get { return ResourcePlaceholder.ExcelWorkbook(); } }
        internal static byte[] Cwbb2013DblZcfzb { get { return ResourcePlaceholder.ExcelWorkbook(); } }
        internal static byte[] Cwbb2013XqyLrb { get { return ResourcePlaceholder.ExcelWorkbook(); } }
        internal static byte[] Cwbb2013XqyXjllb { get { return ResourcePlaceholder.ExcelWorkbook(); } }
        internal static byte[] Cwbb2013XqyZcfzb { get { return ResourcePlaceholder.ExcelWorkbook(); } }
        internal static byte[] Cwbb2013XqyfzChpl { get { return ResourcePlaceholder.ExcelWorkbook(); } }
        internal static byte[] Cwbb2013XqyfzDqtzpl { get { return ResourcePlaceholder.ExcelWorkbook(); } }
        internal static byte[] Cwbb2013XqyfzGdzcpl { get { return ResourcePlaceholder.ExcelWorkbook(); } }
        internal static byte[] Cwbb2013XqyfzLrfpb { get { return ResourcePlaceholder.ExcelWorkbook(); } }
        internal static byte[] Cwbb2013XqyfzYfzgxcmx { get { return ResourcePlaceholder.ExcelWorkbook(); } }
        internal static byte[] Cwbb2013XqyfzYjsfmx { get { return ResourcePlaceholder.ExcelWorkbook(); } }
        internal static byte[] Cwbb2013XqyfzYszknzljgpl { get { return ResourcePlaceholder.ExcelWorkbook(); } }
        internal static byte[] Cwbb2013YbqyBdb { get { return ResourcePlaceholder.ExcelWorkbook(); } }
        internal static byte[] Cwbb2013YbqyLrb { get { return ResourcePlaceholder.ExcelWorkbook(); } }
        internal static byte[] Cwbb2013YbqyXjllb { get { return ResourcePlaceholder.ExcelWorkbook(); } }
        internal static byte[] Cwbb2013YbqyZcfzb { get { return ResourcePlaceholder.ExcelWorkbook(); } }
        internal static byte[] Cwbb2013YhlBdb { get { return ResourcePlaceholder.ExcelWorkbook(); } }
        internal static byte[] Cwbb2013YhlLrb { get { return ResourcePlaceholder.ExcelWorkbook(); } }
        internal static byte[] Cwbb2013YhlXjllb { get { return ResourcePlaceholder.ExcelWorkbook(); } }
        internal static byte[] Cwbb2013YhlZcfzb { get { return ResourcePlaceholder.ExcelWorkbook(); } }
        internal static byte[] Cwbb2013ZqlBdb { get { return ResourcePlaceholder.ExcelWorkbook(); } }
        internal static byte[] Cwbb2013ZqlLrb { get { return ResourcePlaceholder.ExcelWorkbook(); } }
        internal static byte[] Cwbb2013ZqlXjllb { get { return ResourcePlaceholder.ExcelWorkbook(); } }
        internal static byte[] Cwbb2013ZqlZcfzb { get { return ResourcePlaceholder.ExcelWorkbook(); } }
        /// <summary>
        /// Bitmap properties call Image() on every read, and this class keeps no reference to the
        /// result. A caller that needs the same bitmap later should hold on to it.
        /// </summary>
        internal static Bitmap Excel { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap Formula { get { return ResourcePlaceholder.Image(); } }
        /// <summary>
        /// GL_G107000 sits among the bitmaps only because of name order. It is another workbook
        /// byte array, like the Cwbb2013 properties.
        /// </summary>
        internal static byte[] GL_G107000 { get { return ResourcePlaceholder.ExcelWorkbook(); } }
        internal static Bitmap SAVE { get { return ResourcePlaceholder.Image(); } }
        /// <summary>
        /// A verbatim literal: a root element with five empty children. A reader that selects any
        /// of these children finds the node with empty text, not a missing node. String literals
        /// are interned, so every read returns the same string instance.
        /// </summary>
        internal static string SD_B_YJN_XW { get { return @"<root><ynssde /><qycyrs /><zcze /><sshylx /><xzhjzhy /></root>"; } }
        /// <summary>
        /// The underscore-numbered properties are plain bitmaps built the same way as Excel,
        /// Formula and SAVE.
        /// </summary>
        internal static Bitmap _11 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap _12 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap _13 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap _14 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap _15 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap _151 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap _16 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap _24 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap _25 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap _29 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap _30 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap _32 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap _34 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap _40 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap _8 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap _9 { get { return ResourcePlaceholder.Image(); } }
    }
}
