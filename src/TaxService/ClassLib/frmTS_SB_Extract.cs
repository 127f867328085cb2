/*
 * Extracts financial-report data for declaration grids. A zip package under inPath\TaxService\CWSQ
 * is unpacked into inPath\TaxService\Temp_CWSQ\CW_ plus the current month string. A report file
 * there is then chosen by name and period, and one table of its XML is copied into grid cells.
 * Every temp path is built from TempRoot and get_sq, so unpacking and reading must happen while
 * OD_SB_Date.MonthString holds the same value. init_str_model and stop_data_edit snapshot and
 * restore edited text, and init_model with js_lj derives and recomputes year-to-date totals.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using FarPoint.Win.Spread;
using Ionic.Zip;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 财务报表取数：申请数据包（程序目录 TaxService\CWSQ 下的 zip）解压到 TaxService\Temp_CWSQ\CW_所属月，
    /// 按报表名称和所属期取报表文件，把报表数据装入表格；以及表格数据的快照、恢复和本年累计计算。
    /// 报表文件是 XML：以表名（lrb、xjllb、zcfzb …）为元素，其下每个子元素是一行，行下各子元素依次是各金额列。
    /// </summary>
    public static class frmTS_SB_Extract
    {
        private static string TempRoot(string inPath)
        {
            return Path.Combine(Path.Combine(inPath, "TaxService"), "Temp_CWSQ");
        }

        /// <summary>
        /// 创建临时解压目录
        /// </summary>
        public static bool Create_Temp(string inPath)
        {
            try
            {
                // CreateDirectory also succeeds when the folder already exists, so repeated calls
                // return true. Any IO or permission error becomes false.
                Directory.CreateDirectory(TempRoot(inPath));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 申请数据包（zip）文件名列表，没有时为空列表
        /// </summary>
        public static List<string> getzipname(string inPath)
        {
            List<string> names = new List<string>();
            string dir = Path.Combine(Path.Combine(inPath, "TaxService"), "CWSQ");
            // A missing CWSQ folder yields an empty list instead of an exception.
            if (!Directory.Exists(dir)) return names;
            foreach (string f in Directory.GetFiles(dir, "*.zip"))
            {
                names.Add(Path.GetFileName(f));
            }
            // Names are sorted ignoring case so the order does not depend on the file system
            // listing.
            names.Sort(StringComparer.OrdinalIgnoreCase);
            return names;
        }

        /// <summary>
        /// 当前所属月（临时目录名 CW_ 后的部分）
        /// </summary>
        public static string get_sq()
        {
            return OD_SB_Date.MonthString;
        }

        /// <summary>
        /// 把数据包解压到 Temp_CWSQ\CW_所属月
        /// </summary>
        public static bool EX_ZIP(string inPath, string inZipName)
        {
            try
            {
                string zip = Path.Combine(Path.Combine(Path.Combine(inPath, "TaxService"), "CWSQ"), inZipName);
                string dest = Path.Combine(TempRoot(inPath), "CW_" + get_sq());
                Directory.CreateDirectory(dest);
                using (ZipFile zf = ZipFile.Read(zip))
                {
                    // Packages unpacked under the same month share one folder, and a later package
                    // silently replaces files with the same names.
                    zf.ExtractAll(dest, ExtractExistingFileAction.OverwriteSilently);
                }
                return true;
            }
            catch (Exception)
            {
                // Any failure, including a missing or unreadable zip, returns false with no
                // detail.
                return false;
            }
        }

        /// <summary>
        /// 解压目录中名称含报表名称、所属期起和止（yyyyMMdd 或 yyyy-MM-dd）的报表文件名；没有时为空串
        /// </summary>
        public static string CW_PD(string inPath, string inSqStart, string inSqStop, string inReportName)
        {
            string dir = Path.Combine(TempRoot(inPath), "CW_" + get_sq());
            if (!Directory.Exists(dir)) return string.Empty;
            string q1 = inSqStart ?? string.Empty, z1 = inSqStop ?? string.Empty;
            // Both the given and the dash-free forms are tried, so a yyyy-MM-dd period also
            // matches a name containing yyyyMMdd. A null or empty period matches every name,
            // because Contains of an empty string is true.
            string q2 = q1.Replace("-", string.Empty), z2 = z1.Replace("-", string.Empty);
            foreach (string f in Directory.GetFiles(dir))
            {
                string name = Path.GetFileName(f);
                // A null report name makes IndexOf throw, and an empty one matches every file.
                if (name.IndexOf(inReportName, StringComparison.OrdinalIgnoreCase) < 0) continue;
                bool hasStart = name.Contains(q1) || name.Contains(q2);
                bool hasStop = name.Contains(z1) || name.Contains(z2);
                // The first file in listing order that contains both dates wins, and this listing
                // is not sorted.
                if (hasStart && hasStop) return name;
            }
            return string.Empty;
        }

        /// <summary>
        /// 把报表文件中表 inTable 的第 inFileRow 行起的各行装入表格：文件第 i 行对应表格第 inSheetRow+i 行（到 inRowEnd 行为止），
        /// 第一个金额装入 inColA 列，inColCount 为 2 时第二个金额装入 inColB 列；空金额不装
        /// </summary>
        public static bool CW_ADD_DATA(SheetView sv, string inPath, string inFileName, int inFileRow, int inSheetRow, int inRowEnd, int inColA, int inColB, int inColCount, string inTable)
        {
            string file = Path.Combine(Path.Combine(TempRoot(inPath), "CW_" + get_sq()), inFileName);
            // A missing file returns false before any cell is written. XML that fails to parse
            // throws from Load instead.
            if (!File.Exists(file)) return false;
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            // The whole document is searched, and only the first element with this name is used.
            XmlNodeList tables = doc.GetElementsByTagName(inTable);
            if (tables.Count == 0) return false;
            List<XmlNode> rows = new List<XmlNode>();
            foreach (XmlNode n in tables[0].ChildNodes)
            {
                // Only element children count as rows, so whitespace and comment nodes do not
                // shift row numbers.
                if (n.NodeType == XmlNodeType.Element) rows.Add(n);
            }
            for (int i = inFileRow; i < rows.Count; i++)
            {
                // File row i lands on sheet row inSheetRow + i. For example, with inFileRow 2 and
                // inSheetRow 5 the first row written is 7, and the loop stops once that sum passes
                // inRowEnd or the sheet's RowCount.
                int r = inSheetRow + i;
                if (r > inRowEnd || r >= sv.RowCount) break;
                List<string> values = new List<string>();
                foreach (XmlNode v in rows[i].ChildNodes)
                {
                    if (v.NodeType == XmlNodeType.Element) values.Add(v.InnerText.Trim());
                }
                // Empty amounts leave the cell's current text in place, so a partly filled file
                // does not blank cells.
                if (values.Count > 0 && values[0] != string.Empty) sv.Cells[r, inColA].Text = values[0];
                // inColB is written only when inColCount is exactly 2.
                if (inColCount == 2 && values.Count > 1 && values[1] != string.Empty) sv.Cells[r, inColB].Text = values[1];
            }
            return true;
        }

        /// <summary>
        /// 删除文件或目录
        /// </summary>
        public static bool Del_file(string inPath)
        {
            try
            {
                // A path that is neither a file nor a directory still counts as success. A
                // directory is removed together with its contents.
                if (File.Exists(inPath)) File.Delete(inPath);
                else if (Directory.Exists(inPath)) Directory.Delete(inPath, true);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 表格文字快照：第 0 行到 inRowEnd 行 inColA 列的文字；inColB 大于 0 时每行依次存 inColA、inColB 两列
        /// </summary>
        public static string[] init_str_model(SheetView sv, int inColA, int inColB, int inRowEnd)
        {
            int width = inColB > 0 ? 2 : 1;
            // The array covers inRowEnd + 1 rows even when the sheet is shorter. For example, with
            // inColB above 0 and inRowEnd 3 it holds 8 entries, with row 2 at indices 4 and 5, and
            // entries for rows past RowCount stay null.
            string[] values = new string[(inRowEnd + 1) * width];
            for (int r = 0; r <= inRowEnd && r < sv.RowCount; r++)
            {
                values[r * width] = sv.Cells[r, inColA].Text;
                if (inColB > 0) values[r * width + 1] = sv.Cells[r, inColB].Text;
            }
            return values;
        }

        /// <summary>
        /// 放弃修改：按 init_str_model 的快照恢复第 0 行到 inRowEnd 行 inColA（和 inColB）列的文字
        /// </summary>
        public static void stop_data_edit(SheetView sv, int inColA, int inColB, string[] inValues, int inRowEnd)
        {
            int width = inColB > 0 ? 2 : 1;
            // The loop also stops when the snapshot has no slot for a row, and null entries are
            // skipped. The inColB sign must match the one used for the snapshot, or the width and
            // indices shift.
            for (int r = 0; r <= inRowEnd && r < sv.RowCount && (r + 1) * width <= inValues.Length; r++)
            {
                if (inValues[r * width] != null) sv.Cells[r, inColA].Text = inValues[r * width];
                if (inColB > 0 && inValues[r * width + 1] != null) sv.Cells[r, inColB].Text = inValues[r * width + 1];
            }
        }

        /// <summary>
        /// 上期累计：第 inRowStart 行到 inRowEnd 行 本年累计（inColLj 列）减本期（inColBq 列）
        /// </summary>
        public static decimal[] init_model(SheetView sv, int inRowStart, int inRowOffset, int inColBq, int inColLj, int inReserved1, int inReserved2, int inRowEnd)
        {
            // Results are indexed by r, so entries below inRowStart stay 0, while cells are read
            // from row r + inRowOffset.
            decimal[] values = new decimal[inRowEnd + 1];
            for (int r = inRowStart; r <= inRowEnd && r < sv.RowCount; r++)
            {
                // For example, a year-to-date of 150 and a current amount of 40 store a prior
                // total of 110.
                values[r] = OD_DataConvert.GetDecimalFromCellText(sv.Cells[r + inRowOffset, inColLj].Text)
                    - OD_DataConvert.GetDecimalFromCellText(sv.Cells[r + inRowOffset, inColBq].Text);
            }
            return values;
        }

        /// <summary>
        /// 计算本年累计：上期累计（init_model 的结果）加本期
        /// </summary>
        public static void js_lj(SheetView sv, int inRowStart, int inRowOffset, int inColBq, int inColLj, int inReserved1, int inReserved2, int inRowEnd, decimal[] inLastValues)
        {
            // inLastValues must come from init_model with the same rows, offset and columns. Rows
            // beyond its length are left alone.
            for (int r = inRowStart; r <= inRowEnd && r < sv.RowCount && r < inLastValues.Length; r++)
            {
                decimal bq = OD_DataConvert.GetDecimalFromCellText(sv.Cells[r + inRowOffset, inColBq].Text);
                // Continuing the example, editing the current amount to 55 sets the year-to-date
                // cell to 110 + 55 = 165, stored as a decimal Value rather than as Text.
                sv.Cells[r + inRowOffset, inColLj].Value = inLastValues[r] + bq;
            }
        }
    }
}
