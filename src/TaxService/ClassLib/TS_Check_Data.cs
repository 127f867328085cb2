/*
 * Validates values entered on declaration forms. IsValid reloads the code-table XML from the
 * application folder on every call and accepts a code if any entry with that Code has a validity
 * window covering the period. IsNumber and IsTen are pure string tests.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 申报表数据项的合法性检查
    /// </summary>
    public static class TS_Check_Data
    {
        /// <summary>
        /// 减免性质代码的有效期（代码表XML_TS_BB_ComLst.xml中该代码的YXQQ/YXQZ，yyyy-MM-dd）须覆盖申报属期[start, end]；
        /// 代码表中没有该代码为不合法，没有起或止的一端不限
        /// </summary>
        public static bool IsValid(string code, string start, string end)
        {
            if (string.IsNullOrEmpty(code))
                return false;
            string xmlPath = Path.Combine(Application.StartupPath, @"TaxService\XMLDB\XML_TS_BB_ComLst.xml");
            // A missing table file makes every code invalid.
            if (!File.Exists(xmlPath))
                return false;
            XmlDocument xmlDoc = new XmlDocument();
            // A null XmlResolver stops the loader from fetching external DTDs or entities.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(xmlPath);
            foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
            {
                // Codes are trimmed on both sides before comparing. Duplicate entries are each
                // tried, and any one that covers the period is enough.
                if (node.Attributes == null || node.Attributes["Code"] == null || node.Attributes["Code"].Value.Trim() != code.Trim())
                    continue;
                XmlAttribute yxqq = node.Attributes["YXQQ"];
                XmlAttribute yxqz = node.Attributes["YXQZ"];
                // Dates compare as ordinal strings, which orders correctly only when all of them
                // are yyyy-MM-dd. For example, YXQQ 2016-05-01 against start 2016-04-01 skips the
                // entry. start and end are not trimmed.
                if (yxqq != null && yxqq.Value.Trim() != "" && string.CompareOrdinal(yxqq.Value.Trim(), start) > 0)
                    continue;
                if (yxqz != null && yxqz.Value.Trim() != "" && string.CompareOrdinal(yxqz.Value.Trim(), end) < 0)
                    continue;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是数值（空为否）
        /// </summary>
        public static bool IsNumber(string text)
        {
            decimal d;
            // TryParse uses the current culture, so which separators are accepted depends on the
            // machine settings.
            return !string.IsNullOrEmpty(text) && decimal.TryParse(text.Trim(), out d);
        }

        /// <summary>
        /// 10位代码且第3-4位为mark
        /// </summary>
        public static bool IsTen(string code, string mark)
        {
            // Substring(2, 2) takes the third and fourth characters. For example, "ab12cdefgh"
            // with mark "12" passes.
            return code != null && code.Length == 10 && code.Substring(2, 2) == mark;
        }
    }
}
