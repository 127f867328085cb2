/*
 * Reads and rewrites the rows of table OD_ZDSY_ZDSYQYZYCPYSSXXB_BY, which has 22 columns: the int
 * keys BXH and LC, the text columns CPMCDM and JLDW, and 18 decimal columns. These are the same
 * columns as the first 22 of OD_ZDSY_2019ZYCPYSSXXB_LJ, but after the keys they are listed in
 * alphabetical order. GetList and DataRowToModel handle reads. DeleteAddTran writes a delete by
 * BXH followed by one insert per model through a single DbHelperSQL.ExecuteSqlTran call.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    /// <summary>
    /// The class has no fields, so each method depends only on its arguments.
    /// </summary>
    public class OD_ZDSY_ZDSYQYZYCPYSSXXB_BY
    {
        /// <summary>
        /// Replaces the rows whose BXH equals inBXH with the rows in lst. For inBXH 4 and five
        /// models, six commands are queued: the delete, then five inserts. The delete goes first so
        /// that it cannot remove the new rows. lst must not be null.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYZYCPYSSXXB_BY> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // Only this delete uses inBXH. The inserted rows take each model's own BXH, so a model
            // with a different BXH lands under that key without clearing it.
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYZYCPYSSXXB_BY g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            // The commands are passed in the order they were added.
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BQCPCLBN,BQCPCLSN,BQCPXLBN,BQCPXLSN,CKXSSRBN,CKXSSRSN,CPMCDM,CPXSJGBN,CPXSJGSN,JLDW,MSXSSRBN,MSXSSRSN,QCCPKCLBN,QCCPKCLSN,QMCPKCLBN,QMCPKCLSN,XSSRBN,XSSRSN,YNSSSRBN,YNSSSRSN ");
            strSql.Append(" FROM OD_ZDSY_ZDSYQYZYCPYSSXXB_BY ");
            // strWhere must not be null. Blank or whitespace-only text returns every row.
            if (strWhere.Trim() != "")
            {
                // The text goes after WHERE exactly as given, so it must be a full condition, such
                // as BXH=4 and LC=1.
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Converts one row into a new model. A null row returns a default model rather than null.
        /// A non-null row must contain every column read below, because indexing a missing column
        /// throws. Each numeric cell is turned into text and parsed back with the current culture.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYZYCPYSSXXB_BY DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYZYCPYSSXXB_BY model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYZYCPYSSXXB_BY();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // Empty text, which is what a DBNull cell gives, skips the field and leaves the
                // model's default. Otherwise the text is parsed, so 0.5 becomes 0.5m.
                if ((row["BQCPCLBN"] != null) && (row["BQCPCLBN"].ToString() != ""))
                {
                    model.BQCPCLBN = decimal.Parse(row["BQCPCLBN"].ToString());
                }
                if ((row["BQCPCLSN"] != null) && (row["BQCPCLSN"].ToString() != ""))
                {
                    model.BQCPCLSN = decimal.Parse(row["BQCPCLSN"].ToString());
                }
                if ((row["BQCPXLBN"] != null) && (row["BQCPXLBN"].ToString() != ""))
                {
                    model.BQCPXLBN = decimal.Parse(row["BQCPXLBN"].ToString());
                }
                if ((row["BQCPXLSN"] != null) && (row["BQCPXLSN"].ToString() != ""))
                {
                    model.BQCPXLSN = decimal.Parse(row["BQCPXLSN"].ToString());
                }
                if ((row["CKXSSRBN"] != null) && (row["CKXSSRBN"].ToString() != ""))
                {
                    model.CKXSSRBN = decimal.Parse(row["CKXSSRBN"].ToString());
                }
                if ((row["CKXSSRSN"] != null) && (row["CKXSSRSN"].ToString() != ""))
                {
                    model.CKXSSRSN = decimal.Parse(row["CKXSSRSN"].ToString());
                }
                // CPMCDM and JLDW, the two text columns, are copied even when empty, so a DBNull
                // cell becomes an empty string rather than null.
                if (row["CPMCDM"] != null)
                {
                    model.CPMCDM = row["CPMCDM"].ToString();
                }
                if ((row["CPXSJGBN"] != null) && (row["CPXSJGBN"].ToString() != ""))
                {
                    model.CPXSJGBN = decimal.Parse(row["CPXSJGBN"].ToString());
                }
                if ((row["CPXSJGSN"] != null) && (row["CPXSJGSN"].ToString() != ""))
                {
                    model.CPXSJGSN = decimal.Parse(row["CPXSJGSN"].ToString());
                }
                // JLDW sits among the decimal columns because of the alphabetical order; it gets
                // the text handling, not the decimal parsing.
                if (row["JLDW"] != null)
                {
                    model.JLDW = row["JLDW"].ToString();
                }
                if ((row["MSXSSRBN"] != null) && (row["MSXSSRBN"].ToString() != ""))
                {
                    model.MSXSSRBN = decimal.Parse(row["MSXSSRBN"].ToString());
                }
                if ((row["MSXSSRSN"] != null) && (row["MSXSSRSN"].ToString() != ""))
                {
                    model.MSXSSRSN = decimal.Parse(row["MSXSSRSN"].ToString());
                }
                if ((row["QCCPKCLBN"] != null) && (row["QCCPKCLBN"].ToString() != ""))
                {
                    model.QCCPKCLBN = decimal.Parse(row["QCCPKCLBN"].ToString());
                }
                if ((row["QCCPKCLSN"] != null) && (row["QCCPKCLSN"].ToString() != ""))
                {
                    model.QCCPKCLSN = decimal.Parse(row["QCCPKCLSN"].ToString());
                }
                if ((row["QMCPKCLBN"] != null) && (row["QMCPKCLBN"].ToString() != ""))
                {
                    model.QMCPKCLBN = decimal.Parse(row["QMCPKCLBN"].ToString());
                }
                if ((row["QMCPKCLSN"] != null) && (row["QMCPKCLSN"].ToString() != ""))
                {
                    model.QMCPKCLSN = decimal.Parse(row["QMCPKCLSN"].ToString());
                }
                if ((row["XSSRBN"] != null) && (row["XSSRBN"].ToString() != ""))
                {
                    model.XSSRBN = decimal.Parse(row["XSSRBN"].ToString());
                }
                if ((row["XSSRSN"] != null) && (row["XSSRSN"].ToString() != ""))
                {
                    model.XSSRSN = decimal.Parse(row["XSSRSN"].ToString());
                }
                if ((row["YNSSSRBN"] != null) && (row["YNSSSRBN"].ToString() != ""))
                {
                    model.YNSSSRBN = decimal.Parse(row["YNSSSRBN"].ToString());
                }
                if ((row["YNSSSRSN"] != null) && (row["YNSSSRSN"].ToString() != ""))
                {
                    model.YNSSSRSN = decimal.Parse(row["YNSSSRSN"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds the delete of all rows with the given BXH as an unexecuted pair: the SQL text as
        /// key and the parameter array, boxed as object, as value.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZDSY_ZDSYQYZYCPYSSXXB_BY ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds one insert carrying the model's 22 fields, in the same pair shape as
        /// GetDeleteSql.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_ZDSYQYZYCPYSSXXB_BY model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZDSY_ZDSYQYZYCPYSSXXB_BY(");
            // VALUES pairs each column with the placeholder in the same position, so this list and
            // the placeholder list must match position by position. The order itself differs from
            // OD_ZDSY_2019ZYCPYSSXXB_LJ and does not need to match it.
            strSql.Append("BXH,LC,BQCPCLBN,BQCPCLSN,BQCPXLBN,BQCPXLSN,CKXSSRBN,CKXSSRSN,CPMCDM,CPXSJGBN,CPXSJGSN,JLDW,MSXSSRBN,MSXSSRSN,QCCPKCLBN,QCCPKCLSN,QMCPKCLBN,QMCPKCLSN,XSSRBN,XSSRSN,YNSSSRBN,YNSSSRSN)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BQCPCLBN,@BQCPCLSN,@BQCPXLBN,@BQCPXLSN,@CKXSSRBN,@CKXSSRSN,@CPMCDM,@CPXSJGBN,@CPXSJGSN,@JLDW,@MSXSSRBN,@MSXSSRSN,@QCCPKCLBN,@QCCPKCLSN,@QMCPKCLBN,@QMCPKCLSN,@XSSRBN,@XSSRSN,@YNSSSRBN,@YNSSSRSN)");
            // The array follows the same alphabetical order. Text parameters are declared VarChar
            // with size 200, and decimal parameters with size 9.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BQCPCLBN", SqlDbType.Decimal, 9), new SqlParameter("@BQCPCLSN", SqlDbType.Decimal, 9), new SqlParameter("@BQCPXLBN", SqlDbType.Decimal, 9), new SqlParameter("@BQCPXLSN", SqlDbType.Decimal, 9), new SqlParameter("@CKXSSRBN", SqlDbType.Decimal, 9), new SqlParameter("@CKXSSRSN", SqlDbType.Decimal, 9), new SqlParameter("@CPMCDM", SqlDbType.VarChar, 200), new SqlParameter("@CPXSJGBN", SqlDbType.Decimal, 9), new SqlParameter("@CPXSJGSN", SqlDbType.Decimal, 9), new SqlParameter("@JLDW", SqlDbType.VarChar, 200), new SqlParameter("@MSXSSRBN", SqlDbType.Decimal, 9), new SqlParameter("@MSXSSRSN", SqlDbType.Decimal, 9), new SqlParameter("@QCCPKCLBN", SqlDbType.Decimal, 9), new SqlParameter("@QCCPKCLSN", SqlDbType.Decimal, 9), new SqlParameter("@QMCPKCLBN", SqlDbType.Decimal, 9), new SqlParameter("@QMCPKCLSN", SqlDbType.Decimal, 9), new SqlParameter("@XSSRBN", SqlDbType.Decimal, 9), new SqlParameter("@XSSRSN", SqlDbType.Decimal, 9), new SqlParameter("@YNSSSRBN", SqlDbType.Decimal, 9), new SqlParameter("@YNSSSRSN", SqlDbType.Decimal, 9) };
            // Indexes follow the array, not the column types. Index 8 is @CPMCDM and index 11 is
            // @JLDW, the text fields placed between decimals, so adding a parameter mid-array
            // shifts every later assignment.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BQCPCLBN;
            parameters[3].Value = model.BQCPCLSN;
            parameters[4].Value = model.BQCPXLBN;
            parameters[5].Value = model.BQCPXLSN;
            parameters[6].Value = model.CKXSSRBN;
            parameters[7].Value = model.CKXSSRSN;
            parameters[8].Value = model.CPMCDM;
            parameters[9].Value = model.CPXSJGBN;
            parameters[10].Value = model.CPXSJGSN;
            parameters[11].Value = model.JLDW;
            parameters[12].Value = model.MSXSSRBN;
            parameters[13].Value = model.MSXSSRSN;
            parameters[14].Value = model.QCCPKCLBN;
            parameters[15].Value = model.QCCPKCLSN;
            parameters[16].Value = model.QMCPKCLBN;
            parameters[17].Value = model.QMCPKCLSN;
            parameters[18].Value = model.XSSRBN;
            parameters[19].Value = model.XSSRSN;
            parameters[20].Value = model.YNSSSRBN;
            parameters[21].Value = model.YNSSSRSN;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
