/*
 * Maps table TS_SDSAN2017_A107010, holding a name XMMC, an amount JE and five text fields per BXH
 * and LC, to the model of the same name. Queries go through DbHelperSQL.Query in GetList and
 * GetModel, and DataRowToModel converts a result row. DeleteAddTran rewrites a BXH group as one
 * delete followed by the inserts from GetAddSql, all passed to ExecuteSqlTran. Columns are listed
 * in GetList, GetModel, GetAddSql and DataRowToModel, and all four must change together.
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
    /// 数据访问类:TS_SDSAN2017_A107010
    /// </summary>
    public class TS_SDSAN2017_A107010
    {
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_SDSAN2017_A107010");
        }
        /// <summary>
        /// Expects all nine columns in the row, since the DataRow indexer throws ArgumentException
        /// for a missing one. A null row returns a new model with constructor defaults.
        /// </summary>
        public Model.TS_SDSAN2017_A107010 DataRowToModel(DataRow row)
        {
            Model.TS_SDSAN2017_A107010 model = new Model.TS_SDSAN2017_A107010();
            if (row != null)
            {
                // DBNull.Value is not null and prints as "", so this second test is what keeps
                // NULL columns from being parsed.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["XMMC"] != null) && (row["XMMC"].ToString() != ""))
                {
                    model.XMMC = row["XMMC"].ToString();
                }
                // JE goes through decimal.Parse under the current culture. A NULL JE leaves the
                // property at its default, and unreadable text throws.
                if ((row["JE"] != null) && (row["JE"].ToString() != ""))
                {
                    model.JE = decimal.Parse(row["JE"].ToString());
                }
                if ((row["BY1"] != null) && (row["BY1"].ToString() != ""))
                {
                    model.BY1 = row["BY1"].ToString();
                }
                if ((row["BY2"] != null) && (row["BY2"].ToString() != ""))
                {
                    model.BY2 = row["BY2"].ToString();
                }
                if ((row["BY3"] != null) && (row["BY3"].ToString() != ""))
                {
                    model.BY3 = row["BY3"].ToString();
                }
                if ((row["BY4"] != null) && (row["BY4"].ToString() != ""))
                {
                    model.BY4 = row["BY4"].ToString();
                }
                if ((row["BY5"] != null) && (row["BY5"].ToString() != ""))
                {
                    model.BY5 = row["BY5"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// For an empty or whitespace strWhere every row is returned. Otherwise the string follows
        /// where as written, so "BXH=3 and LC=1" narrows the rows to that pair. A null strWhere
        /// throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,XMMC,JE,BY1,BY2,BY3,BY4,BY5 ");
            builder.Append(" FROM TS_SDSAN2017_A107010 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds, but does not run, one insert. It returns the SQL text paired with the
        /// nine-element parameter array typed as object, for DeleteAddTran.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_SDSAN2017_A107010 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SDSAN2017_A107010(");
            builder.Append("BXH,LC,XMMC,JE,BY1,BY2,BY3,BY4,BY5)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@XMMC,@JE,@BY1,@BY2,@BY3,@BY4,@BY5)");
            // Array slots 0 to 8 follow the insert's column order, and the Value lines below rely
            // on those slots.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@XMMC", SqlDbType.VarChar, 500), new SqlParameter("@JE", SqlDbType.Decimal, 9), new SqlParameter("@BY1", SqlDbType.VarChar, 500), new SqlParameter("@BY2", SqlDbType.VarChar, 500), new SqlParameter("@BY3", SqlDbType.VarChar, 500), new SqlParameter("@BY4", SqlDbType.VarChar, 500), new SqlParameter("@BY5", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.XMMC;
            parameters[3].Value = model.JE;
            parameters[4].Value = model.BY1;
            parameters[5].Value = model.BY2;
            parameters[6].Value = model.BY3;
            parameters[7].Value = model.BY4;
            parameters[8].Value = model.BY5;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes every row with this BXH, whatever its LC. It returns true only when ExecuteSql
        /// reports a count above zero.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_SDSAN2017_A107010 ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Looks up the row keyed by BXH and LC. It returns null when none exists, so callers must
        /// test the result.
        /// </summary>
        public Model.TS_SDSAN2017_A107010 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,XMMC,JE,BY1,BY2,BY3,BY4,BY5 from TS_SDSAN2017_A107010 ");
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
        /// Replaces group inBXH with lst. The delete goes first, so it cannot remove the rows
        /// inserted after it, and an empty lst just clears the group. Each model is inserted under
        /// its own BXH, which is not checked against inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_SDSAN2017_A107010> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_SDSAN2017_A107010 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_SDSAN2017_A107010 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // The delete and all inserts reach ExecuteSqlTran together, in the order they were
            // queued.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
