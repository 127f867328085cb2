/*
 * Maps rows of the SQL Server table TS_SD_A_N_108000 to and from Model.TS_SD_A_N_108000 objects
 * through the static DbHelperSQL helper. Single-row operations address a row by the pair BXH and
 * LC. Delete(int) and DeleteAddTran act on every row that shares one BXH. Keyed commands pass
 * values as named SqlParameters, while the list, count and paging queries place caller-supplied
 * filter and ordering text directly into the SQL. DeleteAddTran collects one delete command and
 * one insert per model from the private builders GetDeleteSql and GetAddSql, then hands the
 * ordered list to DbHelperSQL.ExecuteSqlTran.
 */
namespace Pelbevio.eTax.TaxService.DataAccess
{
    using System;
    using System.Data;
    using Pelbevio.eTax.Common.DBUtility;
    using Pelbevio.eTax.TaxService.Model;
    using System.Data.SqlClient;
    using System.Text;
    using System.Collections.Generic;

    /// <summary>
    /// Holds no fields, so each call builds its own SQL text and parameter array, and no state
    /// carries over from one call to the next.
    /// </summary>
    public class TS_SD_A_N_108000
    {
        /// <summary>
        /// Delegates to DbHelperSQL.GetMaxID with column BXH and this table's name; what comes back
        /// for an empty table is decided by that helper.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_SD_A_N_108000");
        }

        /// <summary>
        /// True when DbHelperSQL.Exists reports a row for the exact BXH and LC pair; a row matching
        /// only one of the two values does not count.
        /// </summary>
        public bool Exists(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from TS_SD_A_N_108000");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameterValues[0].Value = BXH;
            parameterValues[1].Value = LC;
            return DbHelperSQL.Exists(builder.ToString(), parameterValues);
        }

        /// <summary>
        /// Inserts one row holding all 21 columns of the model, BXH and LC included, so the caller
        /// supplies the key pair. Returns true when the helper reports at least one affected row.
        /// </summary>
        public bool Add(Pelbevio.eTax.TaxService.Model.TS_SD_A_N_108000 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SD_A_N_108000(");
            // The column list, the VALUES list and the parameter array below share one order.
            // Values are then assigned by array index, so adding a column means changing all three
            // and the assignments.
            builder.Append("BXH,LC,GJDQ,JWSQSD,JWSDNS,MBJWYQ,JWYNSSD,DJJNKS,DJJNKSHD,SL,JWSDYNSE,JWSDKD,JWSDDMXE,BNKDMJW,WCGJWSD,BNGJW,AJAD,AJA1,AJA2,AJX,JWSDDMHJ)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@GJDQ,@JWSQSD,@JWSDNS,@MBJWYQ,@JWYNSSD,@DJJNKS,@DJJNKSHD,@SL,@JWSDYNSE,@JWSDKD,@JWSDDMXE,@BNKDMJW,@WCGJWSD,@BNGJW,@AJAD,@AJA1,@AJA2,@AJX,@JWSDDMHJ)");
            // SQL Server binds these by @name, so array position matters only for the index-based
            // assignments that follow. GJDQ is declared VarChar(50) and every amount is declared
            // Decimal.
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@GJDQ", SqlDbType.VarChar, 50), new SqlParameter("@JWSQSD", SqlDbType.Decimal, 9), new SqlParameter("@JWSDNS", SqlDbType.Decimal, 9), new SqlParameter("@MBJWYQ", SqlDbType.Decimal, 9), new SqlParameter("@JWYNSSD", SqlDbType.Decimal, 9), new SqlParameter("@DJJNKS", SqlDbType.Decimal, 9), new SqlParameter("@DJJNKSHD", SqlDbType.Decimal, 9), new SqlParameter("@SL", SqlDbType.Decimal, 9), new SqlParameter("@JWSDYNSE", SqlDbType.Decimal, 9), new SqlParameter("@JWSDKD", SqlDbType.Decimal, 9), new SqlParameter("@JWSDDMXE", SqlDbType.Decimal, 9), new SqlParameter("@BNKDMJW", SqlDbType.Decimal, 9), new SqlParameter("@WCGJWSD", SqlDbType.Decimal, 9), new SqlParameter("@BNGJW", SqlDbType.Decimal, 9), new SqlParameter("@AJAD", SqlDbType.Decimal, 9), new SqlParameter("@AJA1", SqlDbType.Decimal, 9), new SqlParameter("@AJA2", SqlDbType.Decimal, 9), new SqlParameter("@AJX", SqlDbType.Decimal, 9), new SqlParameter("@JWSDDMHJ", SqlDbType.Decimal, 9)
             };
            parameterValues[0].Value = model.BXH;
            parameterValues[1].Value = model.LC;
            parameterValues[2].Value = model.GJDQ;
            parameterValues[3].Value = model.JWSQSD;
            parameterValues[4].Value = model.JWSDNS;
            parameterValues[5].Value = model.MBJWYQ;
            parameterValues[6].Value = model.JWYNSSD;
            parameterValues[7].Value = model.DJJNKS;
            parameterValues[8].Value = model.DJJNKSHD;
            parameterValues[9].Value = model.SL;
            parameterValues[10].Value = model.JWSDYNSE;
            parameterValues[11].Value = model.JWSDKD;
            parameterValues[12].Value = model.JWSDDMXE;
            parameterValues[13].Value = model.BNKDMJW;
            parameterValues[14].Value = model.WCGJWSD;
            parameterValues[15].Value = model.BNGJW;
            // Hex indexes 0x10 to 0x13 are 16 to 19, which continues the sequence between 15 and
            // 20.
            parameterValues[0x10].Value = model.AJAD;
            parameterValues[0x11].Value = model.AJA1;
            parameterValues[0x12].Value = model.AJA2;
            parameterValues[0x13].Value = model.AJX;
            parameterValues[20].Value = model.JWSDDMHJ;
            // The return is treated as an affected-row count: 1 for a single successful insert
            // gives true, and 0 gives false.
            int rows = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (rows > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Overwrites every non-key column of the row matched by BXH and LC with the model's
        /// values; the key columns themselves are never changed. When no row has that pair, nothing
        /// is inserted and the method returns false.
        /// </summary>
        public bool Update(Pelbevio.eTax.TaxService.Model.TS_SD_A_N_108000 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update TS_SD_A_N_108000 set ");
            builder.Append("GJDQ=@GJDQ,");
            builder.Append("JWSQSD=@JWSQSD,");
            builder.Append("JWSDNS=@JWSDNS,");
            builder.Append("MBJWYQ=@MBJWYQ,");
            builder.Append("JWYNSSD=@JWYNSSD,");
            builder.Append("DJJNKS=@DJJNKS,");
            builder.Append("DJJNKSHD=@DJJNKSHD,");
            builder.Append("SL=@SL,");
            builder.Append("JWSDYNSE=@JWSDYNSE,");
            builder.Append("JWSDKD=@JWSDKD,");
            builder.Append("JWSDDMXE=@JWSDDMXE,");
            builder.Append("BNKDMJW=@BNKDMJW,");
            builder.Append("WCGJWSD=@WCGJWSD,");
            builder.Append("BNGJW=@BNGJW,");
            builder.Append("AJAD=@AJAD,");
            builder.Append("AJA1=@AJA1,");
            builder.Append("AJA2=@AJA2,");
            builder.Append("AJX=@AJX,");
            builder.Append("JWSDDMHJ=@JWSDDMHJ");
            // Only the key pair selects the row, so every other field of the model must hold its
            // intended value, not just the fields being changed.
            builder.Append(" where BXH=@BXH and LC=@LC ");
            // The key parameters come last here, at indexes 19 and 20, because they belong to the
            // WHERE clause. The assignments below follow this shifted order, unlike Add, where BXH
            // and LC lead.
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@GJDQ", SqlDbType.VarChar, 50), new SqlParameter("@JWSQSD", SqlDbType.Decimal, 9), new SqlParameter("@JWSDNS", SqlDbType.Decimal, 9), new SqlParameter("@MBJWYQ", SqlDbType.Decimal, 9), new SqlParameter("@JWYNSSD", SqlDbType.Decimal, 9), new SqlParameter("@DJJNKS", SqlDbType.Decimal, 9), new SqlParameter("@DJJNKSHD", SqlDbType.Decimal, 9), new SqlParameter("@SL", SqlDbType.Decimal, 9), new SqlParameter("@JWSDYNSE", SqlDbType.Decimal, 9), new SqlParameter("@JWSDKD", SqlDbType.Decimal, 9), new SqlParameter("@JWSDDMXE", SqlDbType.Decimal, 9), new SqlParameter("@BNKDMJW", SqlDbType.Decimal, 9), new SqlParameter("@WCGJWSD", SqlDbType.Decimal, 9), new SqlParameter("@BNGJW", SqlDbType.Decimal, 9), new SqlParameter("@AJAD", SqlDbType.Decimal, 9), new SqlParameter("@AJA1", SqlDbType.Decimal, 9), new SqlParameter("@AJA2", SqlDbType.Decimal, 9), new SqlParameter("@AJX", SqlDbType.Decimal, 9), new SqlParameter("@JWSDDMHJ", SqlDbType.Decimal, 9), new SqlParameter("@BXH", SqlDbType.Int, 4),
                new SqlParameter("@LC", SqlDbType.Int, 4)
             };
            parameterValues[0].Value = model.GJDQ;
            parameterValues[1].Value = model.JWSQSD;
            parameterValues[2].Value = model.JWSDNS;
            parameterValues[3].Value = model.MBJWYQ;
            parameterValues[4].Value = model.JWYNSSD;
            parameterValues[5].Value = model.DJJNKS;
            parameterValues[6].Value = model.DJJNKSHD;
            parameterValues[7].Value = model.SL;
            parameterValues[8].Value = model.JWSDYNSE;
            parameterValues[9].Value = model.JWSDKD;
            parameterValues[10].Value = model.JWSDDMXE;
            parameterValues[11].Value = model.BNKDMJW;
            parameterValues[12].Value = model.WCGJWSD;
            parameterValues[13].Value = model.BNGJW;
            parameterValues[14].Value = model.AJAD;
            parameterValues[15].Value = model.AJA1;
            parameterValues[0x10].Value = model.AJA2;
            parameterValues[0x11].Value = model.AJX;
            parameterValues[0x12].Value = model.JWSDDMHJ;
            parameterValues[0x13].Value = model.BXH;
            parameterValues[20].Value = model.LC;
            int rows = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (rows > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes the single row with this BXH and LC. Returns true when at least one row was
        /// deleted and false when the pair did not exist.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_SD_A_N_108000 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameterValues[0].Value = BXH;
            parameterValues[1].Value = LC;
            int rows = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (rows > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Loads the row for the BXH and LC pair and converts it with DataRowToModel. Only the
        /// first row of the first table is read, and the method returns null rather than an empty
        /// model when no row matches.
        /// </summary>
        public Pelbevio.eTax.TaxService.Model.TS_SD_A_N_108000 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select        BXH,LC,GJDQ,JWSQSD,JWSDNS,MBJWYQ,JWYNSSD,DJJNKS,DJJNKSHD,SL,JWSDYNSE,JWSDKD,JWSDDMXE,BNKDMJW,WCGJWSD,BNGJW,AJAD,AJA1,AJA2,AJX,JWSDDMHJ from TS_SD_A_N_108000 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameterValues[0].Value = BXH;
            parameterValues[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameterValues);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Builds a model from any DataRow that carries all 21 column names, such as rows from
        /// GetList or GetListByPage; a missing column makes the DataRow indexer throw. A null row
        /// yields a fresh model with its constructor defaults rather than null.
        /// </summary>
        public Pelbevio.eTax.TaxService.Model.TS_SD_A_N_108000 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.TaxService.Model.TS_SD_A_N_108000 ts_sd_a_n_108000 = new Pelbevio.eTax.TaxService.Model.TS_SD_A_N_108000();
            if (row != null)
            {
                // A database NULL arrives as DBNull, whose ToString() is empty. The empty-string
                // test therefore skips NULL columns and leaves the property at its default instead
                // of passing an empty string to int.Parse.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    ts_sd_a_n_108000.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    ts_sd_a_n_108000.LC = int.Parse(row["LC"].ToString());
                }
                // GJDQ has no empty check, so a NULL column becomes the empty string rather than
                // keeping the model's default.
                if (row["GJDQ"] != null)
                {
                    ts_sd_a_n_108000.GJDQ = row["GJDQ"].ToString();
                }
                // Amounts round-trip through text: a stored 1234.50 prints as "1234.50", and
                // decimal.Parse gives back 1234.50. Both steps use the current culture.
                if ((row["JWSQSD"] != null) && (row["JWSQSD"].ToString() != ""))
                {
                    ts_sd_a_n_108000.JWSQSD = decimal.Parse(row["JWSQSD"].ToString());
                }
                if ((row["JWSDNS"] != null) && (row["JWSDNS"].ToString() != ""))
                {
                    ts_sd_a_n_108000.JWSDNS = decimal.Parse(row["JWSDNS"].ToString());
                }
                if ((row["MBJWYQ"] != null) && (row["MBJWYQ"].ToString() != ""))
                {
                    ts_sd_a_n_108000.MBJWYQ = decimal.Parse(row["MBJWYQ"].ToString());
                }
                if ((row["JWYNSSD"] != null) && (row["JWYNSSD"].ToString() != ""))
                {
                    ts_sd_a_n_108000.JWYNSSD = decimal.Parse(row["JWYNSSD"].ToString());
                }
                if ((row["DJJNKS"] != null) && (row["DJJNKS"].ToString() != ""))
                {
                    ts_sd_a_n_108000.DJJNKS = decimal.Parse(row["DJJNKS"].ToString());
                }
                if ((row["DJJNKSHD"] != null) && (row["DJJNKSHD"].ToString() != ""))
                {
                    ts_sd_a_n_108000.DJJNKSHD = decimal.Parse(row["DJJNKSHD"].ToString());
                }
                if ((row["SL"] != null) && (row["SL"].ToString() != ""))
                {
                    ts_sd_a_n_108000.SL = decimal.Parse(row["SL"].ToString());
                }
                if ((row["JWSDYNSE"] != null) && (row["JWSDYNSE"].ToString() != ""))
                {
                    ts_sd_a_n_108000.JWSDYNSE = decimal.Parse(row["JWSDYNSE"].ToString());
                }
                if ((row["JWSDKD"] != null) && (row["JWSDKD"].ToString() != ""))
                {
                    ts_sd_a_n_108000.JWSDKD = decimal.Parse(row["JWSDKD"].ToString());
                }
                if ((row["JWSDDMXE"] != null) && (row["JWSDDMXE"].ToString() != ""))
                {
                    ts_sd_a_n_108000.JWSDDMXE = decimal.Parse(row["JWSDDMXE"].ToString());
                }
                if ((row["BNKDMJW"] != null) && (row["BNKDMJW"].ToString() != ""))
                {
                    ts_sd_a_n_108000.BNKDMJW = decimal.Parse(row["BNKDMJW"].ToString());
                }
                if ((row["WCGJWSD"] != null) && (row["WCGJWSD"].ToString() != ""))
                {
                    ts_sd_a_n_108000.WCGJWSD = decimal.Parse(row["WCGJWSD"].ToString());
                }
                if ((row["BNGJW"] != null) && (row["BNGJW"].ToString() != ""))
                {
                    ts_sd_a_n_108000.BNGJW = decimal.Parse(row["BNGJW"].ToString());
                }
                if ((row["AJAD"] != null) && (row["AJAD"].ToString() != ""))
                {
                    ts_sd_a_n_108000.AJAD = decimal.Parse(row["AJAD"].ToString());
                }
                if ((row["AJA1"] != null) && (row["AJA1"].ToString() != ""))
                {
                    ts_sd_a_n_108000.AJA1 = decimal.Parse(row["AJA1"].ToString());
                }
                if ((row["AJA2"] != null) && (row["AJA2"].ToString() != ""))
                {
                    ts_sd_a_n_108000.AJA2 = decimal.Parse(row["AJA2"].ToString());
                }
                if ((row["AJX"] != null) && (row["AJX"].ToString() != ""))
                {
                    ts_sd_a_n_108000.AJX = decimal.Parse(row["AJX"].ToString());
                }
                if ((row["JWSDDMHJ"] != null) && (row["JWSDDMHJ"].ToString() != ""))
                {
                    ts_sd_a_n_108000.JWSDDMHJ = decimal.Parse(row["JWSDDMHJ"].ToString());
                }
            }
            return ts_sd_a_n_108000;
        }

        /// <summary>
        /// Returns every column for rows matching strWhere, which is appended as given after WHERE,
        /// for example "BXH=5". An empty or all-blank string returns the whole table, and null
        /// throws at Trim().
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,GJDQ,JWSQSD,JWSDNS,MBJWYQ,JWYNSSD,DJJNKS,DJJNKSHD,SL,JWSDYNSE,JWSDKD,JWSDDMXE,BNKDMJW,WCGJWSD,BNGJW,AJAD,AJA1,AJA2,AJX,JWSDDMHJ ");
            builder.Append(" FROM TS_SD_A_N_108000 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Works like GetList(string), with an optional row cap and a required sort. Top of zero or
        /// less omits the TOP clause. For example, Top=10, strWhere "LC&gt;0" and filedOrder "LC
        /// desc" give select top 10 ... where LC&gt;0 order by LC desc.
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" BXH,LC,GJDQ,JWSQSD,JWSDNS,MBJWYQ,JWYNSSD,DJJNKS,DJJNKSHD,SL,JWSDYNSE,JWSDKD,JWSDDMXE,BNKDMJW,WCGJWSD,BNGJW,AJAD,AJA1,AJA2,AJX,JWSDDMHJ ");
            builder.Append(" FROM TS_SD_A_N_108000 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            // filedOrder is always appended after ORDER BY, so it must name at least one sort
            // column.
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Counts the rows matching strWhere, under the same rules as GetList. A null scalar from
        /// the helper is reported as 0; any other value goes through Convert.ToInt32.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM TS_SD_A_N_108000 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            object single = DbHelperSQL.GetSingle(builder.ToString());
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Returns one page of rows. ROW_NUMBER numbers the filtered rows in the requested order
        /// starting at 1, and BETWEEN keeps startIndex to endIndex inclusive, so 11 and 20 give the
        /// second page of ten. The result carries an extra Row column alongside all table columns.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby and strWhere must be non-null, because both are trimmed before they are
            // tested.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // The caller's text is prefixed with T., so orderby must begin with a column name,
                // such as "BXH asc". A blank value falls back to LC descending.
                builder.Append("order by T." + orderby);
            }
            else
            {
                builder.Append("order by T.LC desc");
            }
            builder.Append(")AS Row, T.*  from TS_SD_A_N_108000 T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            // The bounds are formatted into the text as integers. If startIndex is greater than
            // endIndex, no rows match.
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Removes every row that shares this BXH, whatever its LC. Returns true when at least one
        /// row was removed.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_SD_A_N_108000 ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameterValues[0].Value = BXH;
            int rows = DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (rows > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Replaces the whole set of rows for inBXH. The delete command goes first, then one insert
        /// per model in list order, and the full list goes to DbHelperSQL.ExecuteSqlTran in a
        /// single call. The delete must lead: run after the inserts, it would also remove any new
        /// rows whose BXH equals inBXH. The models' own BXH values are not checked against inBXH.
        /// An empty list leaves only the delete, and a null list throws in the foreach before
        /// anything is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_SD_A_N_108000> inLst)
        {
            List<KeyValuePair<string, object>> lstAll = new List<KeyValuePair<string, object>>();
            lstAll.Add(GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.TaxService.Model.TS_SD_A_N_108000 model in inLst)
            {
                lstAll.Add(GetAddSql(model));
            }
            DbHelperSQL.ExecuteSqlTran(lstAll);
        }

        /// <summary>
        /// Builds the delete-by-BXH command without executing it. It returns a pair whose key is
        /// the SQL text and whose value is the SqlParameter array typed as object, which is the
        /// shape ExecuteSqlTran receives.
        /// </summary>
        private KeyValuePair<string, object> GetDeleteSql(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_SD_A_N_108000 ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameterValues[0].Value = BXH;
            return new KeyValuePair<string, object>( builder.ToString(),parameterValues);
        }

        /// <summary>
        /// Uses the same statement and parameter layout as Add, but returns the text and parameters
        /// as a pair instead of running them, so the insert can join DeleteAddTran's list. Keep the
        /// two methods in step when columns change.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.TaxService.Model.TS_SD_A_N_108000 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SD_A_N_108000(");
            builder.Append("BXH,LC,GJDQ,JWSQSD,JWSDNS,MBJWYQ,JWYNSSD,DJJNKS,DJJNKSHD,SL,JWSDYNSE,JWSDKD,JWSDDMXE,BNKDMJW,WCGJWSD,BNGJW,AJAD,AJA1,AJA2,AJX,JWSDDMHJ)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@GJDQ,@JWSQSD,@JWSDNS,@MBJWYQ,@JWYNSSD,@DJJNKS,@DJJNKSHD,@SL,@JWSDYNSE,@JWSDKD,@JWSDDMXE,@BNKDMJW,@WCGJWSD,@BNGJW,@AJAD,@AJA1,@AJA2,@AJX,@JWSDDMHJ)");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@GJDQ", SqlDbType.VarChar, 50), new SqlParameter("@JWSQSD", SqlDbType.Decimal, 9), new SqlParameter("@JWSDNS", SqlDbType.Decimal, 9), new SqlParameter("@MBJWYQ", SqlDbType.Decimal, 9), new SqlParameter("@JWYNSSD", SqlDbType.Decimal, 9), new SqlParameter("@DJJNKS", SqlDbType.Decimal, 9), new SqlParameter("@DJJNKSHD", SqlDbType.Decimal, 9), new SqlParameter("@SL", SqlDbType.Decimal, 9), new SqlParameter("@JWSDYNSE", SqlDbType.Decimal, 9), new SqlParameter("@JWSDKD", SqlDbType.Decimal, 9), new SqlParameter("@JWSDDMXE", SqlDbType.Decimal, 9), new SqlParameter("@BNKDMJW", SqlDbType.Decimal, 9), new SqlParameter("@WCGJWSD", SqlDbType.Decimal, 9), new SqlParameter("@BNGJW", SqlDbType.Decimal, 9), new SqlParameter("@AJAD", SqlDbType.Decimal, 9), new SqlParameter("@AJA1", SqlDbType.Decimal, 9), new SqlParameter("@AJA2", SqlDbType.Decimal, 9), new SqlParameter("@AJX", SqlDbType.Decimal, 9), new SqlParameter("@JWSDDMHJ", SqlDbType.Decimal, 9)
             };
            parameterValues[0].Value = model.BXH;
            parameterValues[1].Value = model.LC;
            parameterValues[2].Value = model.GJDQ;
            parameterValues[3].Value = model.JWSQSD;
            parameterValues[4].Value = model.JWSDNS;
            parameterValues[5].Value = model.MBJWYQ;
            parameterValues[6].Value = model.JWYNSSD;
            parameterValues[7].Value = model.DJJNKS;
            parameterValues[8].Value = model.DJJNKSHD;
            parameterValues[9].Value = model.SL;
            parameterValues[10].Value = model.JWSDYNSE;
            parameterValues[11].Value = model.JWSDKD;
            parameterValues[12].Value = model.JWSDDMXE;
            parameterValues[13].Value = model.BNKDMJW;
            parameterValues[14].Value = model.WCGJWSD;
            parameterValues[15].Value = model.BNGJW;
            parameterValues[0x10].Value = model.AJAD;
            parameterValues[0x11].Value = model.AJA1;
            parameterValues[0x12].Value = model.AJA2;
            parameterValues[0x13].Value = model.AJX;
            parameterValues[20].Value = model.JWSDDMHJ;
            return new KeyValuePair<string, object>(builder.ToString(), parameterValues);
        }
    }
}
