/*
 * Reads and rewrites rows of the SQL Server table TS_YYS_20303001 through DbHelperSQL, whose
 * columns are written in upper case while the model's fields are lower case. A row is picked by
 * BXH and LC. GetModel feeds the first matching row to DataRowToModel. DeleteAddTran queues one
 * delete for a BXH and one GetAddSql insert per item, then passes the list to ExecuteSqlTran in a
 * single call. No fields are kept, so calls share no state.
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

    /// <summary>
    /// 数据访问类:TS_YYS_20303001
    /// </summary>
    public class TS_YYS_20303001
    {
        /// <summary>
        /// Returns DbHelperSQL.GetMaxID for column BXH of this table without change; how it
        /// computes the value is up to that helper.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_YYS_20303001");
        }
        /// <summary>
        /// Upper-case column names are looked up in the row and copied into lower-case model
        /// fields; DataTable column lookup ignores case unless two names differ only by case. Every
        /// named column must exist or the indexer throws. A null row gives a default model, and
        /// DBNull values read as empty text, so they are skipped. Text fields such as BZ are copied
        /// as strings, while JMSSR, SL and JMSE are parsed, e.g. 0.13 to 0.13m in the current
        /// culture.
        /// </summary>
        public Model.TS_YYS_20303001 DataRowToModel(DataRow row)
        {
            Model.TS_YYS_20303001 model = new Model.TS_YYS_20303001();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.lc = int.Parse(row["LC"].ToString());
                }
                if ((row["ZSPM"] != null) && (row["ZSPM"].ToString() != ""))
                {
                    model.zspm = row["ZSPM"].ToString();
                }
                if ((row["JMXZDM"] != null) && (row["JMXZDM"].ToString() != ""))
                {
                    model.jmxzdm = row["JMXZDM"].ToString();
                }
                if ((row["JMXZMC"] != null) && (row["JMXZMC"].ToString() != ""))
                {
                    model.jmxzmc = row["JMXZMC"].ToString();
                }
                if ((row["JMSSR"] != null) && (row["JMSSR"].ToString() != ""))
                {
                    model.jmssr = decimal.Parse(row["JMSSR"].ToString());
                }
                if ((row["SL"] != null) && (row["SL"].ToString() != ""))
                {
                    model.sl = decimal.Parse(row["SL"].ToString());
                }
                if ((row["JMSE"] != null) && (row["JMSE"].ToString() != ""))
                {
                    model.jmse = decimal.Parse(row["JMSE"].ToString());
                }
                if ((row["BZ"] != null) && (row["BZ"].ToString() != ""))
                {
                    model.bz = row["BZ"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere goes in verbatim after where as SQL text; an empty or whitespace value returns
        /// all rows and a null one throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,ZSPM,JMXZDM,JMXZMC,JMSSR,SL,JMSE,BZ ");
            builder.Append(" FROM TS_YYS_20303001 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds the insert but does not run it, returning the text with its parameters boxed as
        /// object for the command list.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_YYS_20303001 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_YYS_20303001(");
            builder.Append("BXH,LC,ZSPM,JMXZDM,JMXZMC,JMSSR,SL,JMSE,BZ)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@ZSPM,@JMXZDM,@JMXZMC,@JMSSR,@SL,@JMSE,@BZ)");
            // The four VarChar parameters have Size 500, and SqlParameter truncates longer string
            // values to that size when it sends them. The indexed assignments below follow this
            // array order, so columns, array and indices must change together.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@ZSPM", SqlDbType.VarChar, 500), new SqlParameter("@JMXZDM", SqlDbType.VarChar, 500), new SqlParameter("@JMXZMC", SqlDbType.VarChar, 500), new SqlParameter("@JMSSR", SqlDbType.Decimal, 9), new SqlParameter("@SL", SqlDbType.Decimal, 9), new SqlParameter("@JMSE", SqlDbType.Decimal, 9), new SqlParameter("@BZ", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.zspm;
            parameters[3].Value = model.jmxzdm;
            parameters[4].Value = model.jmxzmc;
            parameters[5].Value = model.jmssr;
            parameters[6].Value = model.sl;
            parameters[7].Value = model.jmse;
            parameters[8].Value = model.bz;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Returns true if ExecuteSql reports any row removed for this BXH and LC, and false if
        /// none matched.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_YYS_20303001 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Gives null when no row matches; otherwise only the first returned row is turned into a
        /// model.
        /// </summary>
        public Model.TS_YYS_20303001 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,ZSPM,JMXZDM,JMXZMC,JMSSR,SL,JMSE,BZ from TS_YYS_20303001 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// The BXH-only delete comes first in the list, so in list order every row for inBXH,
        /// whatever its LC, is removed before the items are inserted. An empty lst leaves just the
        /// delete. Each item is inserted with its own bxh, which is not compared with inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_YYS_20303001> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_YYS_20303001 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_YYS_20303001 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
