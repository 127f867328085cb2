/*
 * Reads and writes rows of the OD_SD_FZJG_YJ_FPB table and maps them to and from the model class
 * of the same name, with every database call going through DbHelperSQL. A row is addressed by the
 * pair BXH and LC. The single-row methods bind these values as Int parameters, while the list,
 * count and paging methods splice caller-supplied where and order text straight into the SQL.
 * GetModel fetches the first matching row and converts it through DataRowToModel. DataRowToModel
 * is public, so rows from the DataSets returned by the list methods can be converted the same way.
 * DeleteAddTran replaces all rows under one BXH by building one delete followed by one insert per
 * model, each as a pair of SQL text and parameters, and passing that list to ExecuteSqlTran in a
 * single call.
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
    /// Holds no state, so each method builds its SQL and parameters afresh and instances can be
    /// shared freely.
    /// </summary>
    public class OD_SD_FZJG_YJ_FPB
    {
        /// <summary>
        /// Passes the key column name and table name to DbHelperSQL.GetMaxID; how the returned
        /// number is derived is decided there.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "OD_SD_FZJG_YJ_FPB");
        }

        /// <summary>
        /// Counts rows matching both BXH and LC; the true or false answer comes from
        /// DbHelperSQL.Exists reading that count.
        /// </summary>
        public bool Exists(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from OD_SD_FZJG_YJ_FPB");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            // Int parameters are sized 4, the byte width of a C# int.
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameterValues[0].Value = BXH;
            parameterValues[1].Value = LC;
            return DbHelperSQL.Exists(builder.ToString(), parameterValues);
        }

        /// <summary>
        /// Inserts all fifteen columns, keys included, and returns true when ExecuteSql reports at
        /// least one affected row.
        /// </summary>
        public bool Add(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FZJG_YJ_FPB model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into OD_SD_FZJG_YJ_FPB(");
            builder.Append("BXH,LC,YNSSDE,ZJGFTSDSE,ZJGCZJZFPSDSE,FZJGFTSDSE,NSRSBH,FZJGMC,SRZE,GZZE,ZCZE,FPBL,FPSE,ZJGNSRSBH,ZJGNSRMC)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@YNSSDE,@ZJGFTSDSE,@ZJGCZJZFPSDSE,@FZJGFTSDSE,@NSRSBH,@FZJGMC,@SRZE,@GZZE,@ZCZE,@FPBL,@FPSE,@ZJGNSRSBH,@ZJGNSRMC)");
            // The Decimal parameters are sized 9 with no precision or scale set on them, and the
            // string lengths are 50, except ZJGNSRMC at 100.
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@YNSSDE", SqlDbType.Decimal, 9), new SqlParameter("@ZJGFTSDSE", SqlDbType.Decimal, 9), new SqlParameter("@ZJGCZJZFPSDSE", SqlDbType.Decimal, 9), new SqlParameter("@FZJGFTSDSE", SqlDbType.Decimal, 9), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 50), new SqlParameter("@FZJGMC", SqlDbType.VarChar, 50), new SqlParameter("@SRZE", SqlDbType.Decimal, 9), new SqlParameter("@GZZE", SqlDbType.Decimal, 9), new SqlParameter("@ZCZE", SqlDbType.Decimal, 9), new SqlParameter("@FPBL", SqlDbType.Decimal, 9), new SqlParameter("@FPSE", SqlDbType.Decimal, 9), new SqlParameter("@ZJGNSRSBH", SqlDbType.VarChar, 50), new SqlParameter("@ZJGNSRMC", SqlDbType.VarChar, 100) };
            // Each index points at the parameter in that position of the array above, so adding or
            // moving a parameter there means shifting every later index here.
            parameterValues[0].Value = model.BXH;
            parameterValues[1].Value = model.LC;
            parameterValues[2].Value = model.YNSSDE;
            parameterValues[3].Value = model.ZJGFTSDSE;
            parameterValues[4].Value = model.ZJGCZJZFPSDSE;
            parameterValues[5].Value = model.FZJGFTSDSE;
            parameterValues[6].Value = model.NSRSBH;
            parameterValues[7].Value = model.FZJGMC;
            parameterValues[8].Value = model.SRZE;
            parameterValues[9].Value = model.GZZE;
            parameterValues[10].Value = model.ZCZE;
            parameterValues[11].Value = model.FPBL;
            parameterValues[12].Value = model.FPSE;
            parameterValues[13].Value = model.ZJGNSRSBH;
            parameterValues[14].Value = model.ZJGNSRMC;
            return (DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues) > 0);
        }

        /// <summary>
        /// Overwrites the thirteen non-key columns of the row matching BXH and LC; the keys are
        /// only used to find the row and cannot be changed here. Returns false when no row matches.
        /// </summary>
        public bool Update(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FZJG_YJ_FPB model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update OD_SD_FZJG_YJ_FPB set ");
            builder.Append("YNSSDE=@YNSSDE,");
            builder.Append("ZJGFTSDSE=@ZJGFTSDSE,");
            builder.Append("ZJGCZJZFPSDSE=@ZJGCZJZFPSDSE,");
            builder.Append("FZJGFTSDSE=@FZJGFTSDSE,");
            builder.Append("NSRSBH=@NSRSBH,");
            builder.Append("FZJGMC=@FZJGMC,");
            builder.Append("SRZE=@SRZE,");
            builder.Append("GZZE=@GZZE,");
            builder.Append("ZCZE=@ZCZE,");
            builder.Append("FPBL=@FPBL,");
            builder.Append("FPSE=@FPSE,");
            builder.Append("ZJGNSRSBH=@ZJGNSRSBH,");
            builder.Append("ZJGNSRMC=@ZJGNSRMC");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            // Unlike Add, the key parameters come last in this array, so BXH and LC sit at indexes
            // 13 and 14.
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@YNSSDE", SqlDbType.Decimal, 9), new SqlParameter("@ZJGFTSDSE", SqlDbType.Decimal, 9), new SqlParameter("@ZJGCZJZFPSDSE", SqlDbType.Decimal, 9), new SqlParameter("@FZJGFTSDSE", SqlDbType.Decimal, 9), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 50), new SqlParameter("@FZJGMC", SqlDbType.VarChar, 50), new SqlParameter("@SRZE", SqlDbType.Decimal, 9), new SqlParameter("@GZZE", SqlDbType.Decimal, 9), new SqlParameter("@ZCZE", SqlDbType.Decimal, 9), new SqlParameter("@FPBL", SqlDbType.Decimal, 9), new SqlParameter("@FPSE", SqlDbType.Decimal, 9), new SqlParameter("@ZJGNSRSBH", SqlDbType.VarChar, 50), new SqlParameter("@ZJGNSRMC", SqlDbType.VarChar, 100), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameterValues[0].Value = model.YNSSDE;
            parameterValues[1].Value = model.ZJGFTSDSE;
            parameterValues[2].Value = model.ZJGCZJZFPSDSE;
            parameterValues[3].Value = model.FZJGFTSDSE;
            parameterValues[4].Value = model.NSRSBH;
            parameterValues[5].Value = model.FZJGMC;
            parameterValues[6].Value = model.SRZE;
            parameterValues[7].Value = model.GZZE;
            parameterValues[8].Value = model.ZCZE;
            parameterValues[9].Value = model.FPBL;
            parameterValues[10].Value = model.FPSE;
            parameterValues[11].Value = model.ZJGNSRSBH;
            parameterValues[12].Value = model.ZJGNSRMC;
            parameterValues[13].Value = model.BXH;
            parameterValues[14].Value = model.LC;
            return (DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues) > 0);
        }

        /// <summary>
        /// Removes the row matching both keys and returns false when nothing matched.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from OD_SD_FZJG_YJ_FPB ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameterValues[0].Value = BXH;
            parameterValues[1].Value = LC;
            return (DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues) > 0);
        }

        /// <summary>
        /// Returns null when no row matches; if several rows share the same BXH and LC, only the
        /// first returned row is used.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FZJG_YJ_FPB GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select        BXH,LC,YNSSDE,ZJGFTSDSE,ZJGCZJZFPSDSE,FZJGFTSDSE,NSRSBH,FZJGMC,SRZE,GZZE,ZCZE,FPBL,FPSE,ZJGNSRSBH,ZJGNSRMC from OD_SD_FZJG_YJ_FPB ");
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
        /// Copies each column of the row into a new model. A null row gives a model left at its
        /// default values. A numeric column is skipped when its string form is empty, which is what
        /// DBNull.ToString returns, so a NULL value keeps the model's default. Every column named
        /// here must exist in the row, or the indexer throws.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FZJG_YJ_FPB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FZJG_YJ_FPB ob_sd_fzjg_yj_fpb = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FZJG_YJ_FPB();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    // Parsing the ToString text uses the current culture on both sides, so the
                    // value round-trips as long as the culture does not change in between.
                    ob_sd_fzjg_yj_fpb.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    ob_sd_fzjg_yj_fpb.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["YNSSDE"] != null) && (row["YNSSDE"].ToString() != ""))
                {
                    ob_sd_fzjg_yj_fpb.YNSSDE = decimal.Parse(row["YNSSDE"].ToString());
                }
                if ((row["ZJGFTSDSE"] != null) && (row["ZJGFTSDSE"].ToString() != ""))
                {
                    ob_sd_fzjg_yj_fpb.ZJGFTSDSE = decimal.Parse(row["ZJGFTSDSE"].ToString());
                }
                if ((row["ZJGCZJZFPSDSE"] != null) && (row["ZJGCZJZFPSDSE"].ToString() != ""))
                {
                    ob_sd_fzjg_yj_fpb.ZJGCZJZFPSDSE = decimal.Parse(row["ZJGCZJZFPSDSE"].ToString());
                }
                if ((row["FZJGFTSDSE"] != null) && (row["FZJGFTSDSE"].ToString() != ""))
                {
                    ob_sd_fzjg_yj_fpb.FZJGFTSDSE = decimal.Parse(row["FZJGFTSDSE"].ToString());
                }
                // String columns only check for null, so a database NULL arrives as DBNull and
                // becomes an empty string, not null.
                if (row["NSRSBH"] != null)
                {
                    ob_sd_fzjg_yj_fpb.NSRSBH = row["NSRSBH"].ToString();
                }
                if (row["FZJGMC"] != null)
                {
                    ob_sd_fzjg_yj_fpb.FZJGMC = row["FZJGMC"].ToString();
                }
                if ((row["SRZE"] != null) && (row["SRZE"].ToString() != ""))
                {
                    ob_sd_fzjg_yj_fpb.SRZE = decimal.Parse(row["SRZE"].ToString());
                }
                if ((row["GZZE"] != null) && (row["GZZE"].ToString() != ""))
                {
                    ob_sd_fzjg_yj_fpb.GZZE = decimal.Parse(row["GZZE"].ToString());
                }
                if ((row["ZCZE"] != null) && (row["ZCZE"].ToString() != ""))
                {
                    ob_sd_fzjg_yj_fpb.ZCZE = decimal.Parse(row["ZCZE"].ToString());
                }
                if ((row["FPBL"] != null) && (row["FPBL"].ToString() != ""))
                {
                    // FPBL goes through double before decimal, unlike the other amounts. A stored
                    // 0.25 becomes 0.25d and then 0.25m, but Convert.ToDecimal(double) keeps only
                    // 15 significant digits, so longer values come back rounded.
                    ob_sd_fzjg_yj_fpb.FPBL = Convert.ToDecimal(double.Parse(row["FPBL"].ToString()));
                }
                if ((row["FPSE"] != null) && (row["FPSE"].ToString() != ""))
                {
                    ob_sd_fzjg_yj_fpb.FPSE = decimal.Parse(row["FPSE"].ToString());
                }
                if (row["ZJGNSRSBH"] != null)
                {
                    ob_sd_fzjg_yj_fpb.ZJGNSRSBH = row["ZJGNSRSBH"].ToString();
                }
                if (row["ZJGNSRMC"] != null)
                {
                    ob_sd_fzjg_yj_fpb.ZJGNSRMC = row["ZJGNSRMC"].ToString();
                }
            }
            return ob_sd_fzjg_yj_fpb;
        }

        /// <summary>
        /// Appends strWhere verbatim after " where ". An empty or whitespace-only string returns
        /// every row. strWhere must not be null, because Trim is called on it.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,YNSSDE,ZJGFTSDSE,ZJGCZJZFPSDSE,FZJGFTSDSE,NSRSBH,FZJGMC,SRZE,GZZE,ZCZE,FPBL,FPSE,ZJGNSRSBH,ZJGNSRMC ");
            builder.Append(" FROM OD_SD_FZJG_YJ_FPB ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// When Top is zero or negative, TOP is left out and all matches are returned. filedOrder
        /// is always appended after "order by", so it must be a non-empty column list. For example,
        /// Top 10, strWhere "LC=1" and filedOrder "BXH desc" give "select  top 10 BXH,... FROM
        /// OD_SD_FZJG_YJ_FPB  where LC=1 order by BXH desc".
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" BXH,LC,YNSSDE,ZJGFTSDSE,ZJGCZJZFPSDSE,FZJGFTSDSE,NSRSBH,FZJGMC,SRZE,GZZE,ZCZE,FPBL,FPSE,ZJGNSRSBH,ZJGNSRMC ");
            builder.Append(" FROM OD_SD_FZJG_YJ_FPB ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Uses the same where handling as GetList and maps a null result from GetSingle to 0.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM OD_SD_FZJG_YJ_FPB ");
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
        /// Numbers the filtered rows with ROW_NUMBER and keeps those whose number falls between
        /// startIndex and endIndex. Both strings must be non-null because Trim is called on them.
        /// The result carries an extra Row column ahead of all table columns.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // The text is prefixed with "T.", so orderby must start with a column name of the
                // aliased table, for example "BXH desc" becomes "order by T.BXH desc".
                builder.Append("order by T." + orderby);
            }
            else
            {
                // With no ordering given, rows are numbered by LC from highest to lowest.
                builder.Append("order by T.LC desc");
            }
            builder.Append(")AS Row, T.*  from OD_SD_FZJG_YJ_FPB T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            // ROW_NUMBER starts at 1 and between includes both ends. With a page size of 10, page
            // 2 is startIndex 11 and endIndex 20, and a start of 0 behaves like 1.
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Removes every row with this BXH, whatever its LC, and returns true if at least one row
        /// went.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from OD_SD_FZJG_YJ_FPB ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameterValues[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues) > 0);
        }

        /// <summary>
        /// The delete is queued before the inserts, so the list replaces whatever rows the BXH
        /// held. inBXH only selects what is deleted. Each model is inserted with its own BXH, so
        /// models whose BXH differs from inBXH land under other keys. An empty list leaves only the
        /// delete. Nothing is returned, so callers learn of a failure only through whatever
        /// ExecuteSqlTran throws.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FZJG_YJ_FPB> inLst)
        {
            List<KeyValuePair<string, object>> cmds = new List<KeyValuePair<string, object>>();
            cmds.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FZJG_YJ_FPB ob_sd_fzjg_yj_fpb in inLst)
            {
                cmds.Add(this.GetAddSql(ob_sd_fzjg_yj_fpb));
            }
            DbHelperSQL.ExecuteSqlTran(cmds);
        }

        /// <summary>
        /// Builds the same statement as Delete(int) but returns it unexecuted, with the
        /// SqlParameter array boxed as the pair's object value for ExecuteSqlTran.
        /// </summary>
        private KeyValuePair<string, object> GetDeleteSql(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from OD_SD_FZJG_YJ_FPB ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameterValues[0].Value = BXH;
            return new KeyValuePair<string, object>(builder.ToString(), parameterValues);
        }

        /// <summary>
        /// Mirrors Add column for column but returns the SQL and parameters instead of running
        /// them. The column list, parameter types and indexes here must be kept in step with Add,
        /// or rows written through DeleteAddTran will differ from rows written through Add.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FZJG_YJ_FPB model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into OD_SD_FZJG_YJ_FPB(");
            builder.Append("BXH,LC,YNSSDE,ZJGFTSDSE,ZJGCZJZFPSDSE,FZJGFTSDSE,NSRSBH,FZJGMC,SRZE,GZZE,ZCZE,FPBL,FPSE,ZJGNSRSBH,ZJGNSRMC)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@YNSSDE,@ZJGFTSDSE,@ZJGCZJZFPSDSE,@FZJGFTSDSE,@NSRSBH,@FZJGMC,@SRZE,@GZZE,@ZCZE,@FPBL,@FPSE,@ZJGNSRSBH,@ZJGNSRMC)");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@YNSSDE", SqlDbType.Decimal, 9), new SqlParameter("@ZJGFTSDSE", SqlDbType.Decimal, 9), new SqlParameter("@ZJGCZJZFPSDSE", SqlDbType.Decimal, 9), new SqlParameter("@FZJGFTSDSE", SqlDbType.Decimal, 9), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 50), new SqlParameter("@FZJGMC", SqlDbType.VarChar, 50), new SqlParameter("@SRZE", SqlDbType.Decimal, 9), new SqlParameter("@GZZE", SqlDbType.Decimal, 9), new SqlParameter("@ZCZE", SqlDbType.Decimal, 9), new SqlParameter("@FPBL", SqlDbType.Decimal, 9), new SqlParameter("@FPSE", SqlDbType.Decimal, 9), new SqlParameter("@ZJGNSRSBH", SqlDbType.VarChar, 50), new SqlParameter("@ZJGNSRMC", SqlDbType.VarChar, 100) };
            parameterValues[0].Value = model.BXH;
            parameterValues[1].Value = model.LC;
            parameterValues[2].Value = model.YNSSDE;
            parameterValues[3].Value = model.ZJGFTSDSE;
            parameterValues[4].Value = model.ZJGCZJZFPSDSE;
            parameterValues[5].Value = model.FZJGFTSDSE;
            parameterValues[6].Value = model.NSRSBH;
            parameterValues[7].Value = model.FZJGMC;
            parameterValues[8].Value = model.SRZE;
            parameterValues[9].Value = model.GZZE;
            parameterValues[10].Value = model.ZCZE;
            parameterValues[11].Value = model.FPBL;
            parameterValues[12].Value = model.FPSE;
            parameterValues[13].Value = model.ZJGNSRSBH;
            parameterValues[14].Value = model.ZJGNSRMC;
            return new KeyValuePair<string, object>(builder.ToString(), parameterValues);
        }
    }
}
