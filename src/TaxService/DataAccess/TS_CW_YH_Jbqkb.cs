/*
 * Reads and writes rows of the TS_CW_YH_Jbqkb table, whose columns are BXH, LC and JE, and maps
 * result rows onto the model class of the same name. A row is addressed by the pair BXH and LC,
 * and only JE is ever updated. Single-row methods send typed SqlParameters through DbHelperSQL.
 * The list, count and paging methods paste caller-supplied filter and order text straight into the
 * SQL. DeleteAddTran replaces every row under one BXH by building delete and insert commands with
 * the two private builders and handing them together to ExecuteSqlTran.
 */
namespace Pelbevio.eTax.TaxService.DataAccess
{
    using Pelbevio.eTax.Common.DBUtility;
    using Pelbevio.eTax.TaxService.Model;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class TS_CW_YH_Jbqkb
    {
        public int GetMaxId()
        {
            // Passes the key column and table name to the shared helper and returns whatever
            // number it produces.
            return DbHelperSQL.GetMaxID("BXH", "TS_CW_YH_Jbqkb");
        }

        public bool Exists(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            // Counts rows matching both key parts, so the answer is about one BXH and LC pair, not
            // about BXH alone.
            builder.Append("select count(1) from TS_CW_YH_Jbqkb");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameterArray = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameterArray[0].Value = BXH;
            parameterArray[1].Value = LC;
            return DbHelperSQL.Exists(builder.ToString(), parameterArray);
        }

        public bool Add(Model.TS_CW_YH_Jbqkb model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CW_YH_Jbqkb(");
            builder.Append("BXH,LC,JE)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@JE)");
            SqlParameter[] parameterArray = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@JE", SqlDbType.Decimal, 9) };
            parameterArray[0].Value = model.BXH;
            parameterArray[1].Value = model.LC;
            parameterArray[2].Value = model.JE;
            // Reports success when the count returned by ExecuteSql is above zero; any other
            // result gives false rather than an exception.
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameterArray) > 0)
            {
                return true;
            }
            return false;
        }

        public bool Update(Model.TS_CW_YH_Jbqkb model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update TS_CW_YH_Jbqkb set ");
            builder.Append("JE=@JE");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            // The array order differs from the order in the SQL text, which does not matter
            // because SqlClient binds parameters by name.
            SqlParameter[] parameterArray = new SqlParameter[] { new SqlParameter("@JE", SqlDbType.Decimal, 9), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameterArray[0].Value = model.JE;
            parameterArray[1].Value = model.BXH;
            parameterArray[2].Value = model.LC;
            // Returns false when no row has this BXH and LC pair, since nothing is inserted in
            // that case.
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameterArray) > 0)
            {
                return true;
            }
            return false;
        }

        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_CW_YH_Jbqkb ");
            // Filters on BXH only, so every row under this BXH is removed whatever its LC.
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameterArray = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameterArray[0].Value = BXH;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameterArray) > 0)
            {
                return true;
            }
            return false;
        }

        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_CW_YH_Jbqkb ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameterArray = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameterArray[0].Value = BXH;
            parameterArray[1].Value = LC;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameterArray) > 0)
            {
                return true;
            }
            return false;
        }

        public Model.TS_CW_YH_Jbqkb GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 BXH,LC,JE from TS_CW_YH_Jbqkb ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameterArray = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameterArray[0].Value = BXH;
            parameterArray[1].Value = LC;
            Model.TS_CW_YH_Jbqkb model = new Model.TS_CW_YH_Jbqkb();
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameterArray);
            // Returns null when no row matches; otherwise only the first row is mapped.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }

        public Model.TS_CW_YH_Jbqkb DataRowToModel(DataRow row)
        {
            Model.TS_CW_YH_Jbqkb ts_cw_yh_jbqkb = new Model.TS_CW_YH_Jbqkb();
            // A null row yields a model with all fields left at their defaults.
            if (row != null)
            {
                // A database NULL prints as an empty string, so such a column is skipped and the
                // field keeps its default of 0.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    ts_cw_yh_jbqkb.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    ts_cw_yh_jbqkb.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["JE"] != null) && (row["JE"].ToString() != ""))
                {
                    ts_cw_yh_jbqkb.JE = decimal.Parse(row["JE"].ToString());
                }
            }
            return ts_cw_yh_jbqkb;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,JE ");
            builder.Append(" FROM TS_CW_YH_Jbqkb ");
            // strWhere must not be null because Trim is called on it; blank or whitespace text
            // means no filter.
            if (strWhere.Trim() != "")
            {
                // The filter text is appended as written, so it must be a valid SQL condition over
                // BXH, LC and JE.
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            // A Top of zero or less returns all rows; for example Top = 5 gives "select  top 5
            // BXH,LC,JE ...".
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" BXH,LC,JE ");
            builder.Append(" FROM TS_CW_YH_Jbqkb ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            // The order by clause is always added, so filedOrder must hold at least one sort
            // expression.
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM TS_CW_YH_Jbqkb ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            object single = DbHelperSQL.GetSingle(builder.ToString());
            // A null scalar from the helper is reported as a count of 0.
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // The "T." prefix is placed only before the start of orderby, so a single column
                // name of the table is expected here.
                builder.Append("order by T." + orderby);
            }
            else
            {
                // With no ordering given, rows are numbered by LC from highest to lowest.
                builder.Append("order by T.LC desc");
            }
            builder.Append(")AS Row, T.*  from TS_CW_YH_Jbqkb T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            // ROW_NUMBER starts at 1 and both bounds are inclusive; for example startIndex 11 and
            // endIndex 20 return the second page of ten. Each result row also carries the extra
            // Row column.
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }

        public void DeleteAddTran(int inBXH, List<Model.TS_CW_YH_Jbqkb> inLst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            // The delete comes first so that the inserts that follow are not wiped out by it; with
            // an empty list only the delete runs.
            cmdLst.Add(this.GetDeleteSql(inBXH));
            foreach (Model.TS_CW_YH_Jbqkb tjb in inLst)
            {
                // Each insert uses the model's own BXH, not inBXH, so callers must set matching
                // values for the rows to land under inBXH.
                cmdLst.Add(this.GetAddSql(tjb));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }

        /// <summary>
        /// Builds the same statement as Delete(int) but returns it unexecuted, pairing the SQL text
        /// with its parameter array so a batch can be run later.
        /// </summary>
        private KeyValuePair<string, object> GetDeleteSql(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_CW_YH_Jbqkb ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }

        /// <summary>
        /// Same insert as Add, returned as text plus parameters for DeleteAddTran to batch.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_CW_YH_Jbqkb model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CW_YH_Jbqkb(");
            builder.Append("BXH,LC,JE)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@JE)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@JE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.JE;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
    }
}
