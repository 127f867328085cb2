namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using System;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// A table that UpdateTool's step 1148 drops from the database (OD_BB_BXX, OD_BB_CheckRule, OD_BB_DM_Country,
    /// OD_BB_DM_HYDMMX, OD_BB_ExtractRule, OD_BB_TBSM), read from its file OnlineDeclare\XMLDB\XML_&lt;table&gt;.xml as the
    /// other XMLDB readers read theirs: the root element holds one element a row and the row's columns are its
    /// attributes. Comments between the rows are skipped.
    /// </summary>
    internal static class XmlDbTable
    {
        /// <summary>
        /// The rows of the file that <paramref name="where"/> keeps (all when null), as a DataSet with one table whose
        /// columns are <paramref name="columns"/> ("COL" or "COL=Attribute" where the file names the column otherwise; names compare without case, so IsMust answers ISMUST).
        /// </summary>
        public static DataSet Query(string table, string columns, Func<DataRow, bool> where = null)
        {
            DataTable dt = new DataTable(table);
            string[][] map = columns.Split(',').Select(c => c.Trim().Split('=')).ToArray();
            foreach (string[] c in map) dt.Columns.Add(c[0]);
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\XMLDB\XML_" + table + ".xml"));
            foreach (XmlElement e in doc.DocumentElement.ChildNodes.OfType<XmlElement>())
            {
                DataRow row = dt.NewRow();
                foreach (string[] c in map)
                {
                    XmlAttribute a = e.Attributes.Cast<XmlAttribute>().FirstOrDefault(x => string.Equals(x.Name, c.Length > 1 ? c[1] : c[0], StringComparison.OrdinalIgnoreCase));
                    row[c[0]] = a == null ? (object)DBNull.Value : a.Value.Trim();
                }
                if (where == null || where(row)) dt.Rows.Add(row);
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            return ds;
        }

        /// <summary>true when the row's column holds the value (compared as text)</summary>
        public static bool Is(DataRow row, string column, object value)
        {
            return Convert.ToString(row[column]) == Convert.ToString(value);
        }
    }
}
