/*
 * Reads and writes rows of the OD_FJMQYSDS_HDZS_NB_NSSBB1 table through DbHelperSQL. BXH groups
 * rows, and BXH together with LC picks one row. Reads run a select and turn a DataRow into the
 * matching Model class through DataRowToModel. Writes replace a whole BXH group: GetDeleteSql and
 * GetAddSql only build SQL text with its parameters, and DeleteAddTran lists the delete first,
 * then one insert per model, and hands the list to ExecuteSqlTran. Delete runs the same delete at
 * once.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_FJMQYSDS_HDZS_NB_NSSBB1
    {
        /// <summary>
        /// Removes every row with this BXH, whatever its LC. Returns true when the count from
        /// DbHelperSQL.ExecuteSql is above zero, so a BXH with no rows gives false.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_FJMQYSDS_HDZS_NB_NSSBB1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Looks up one row by BXH and LC and maps it to a model. Returns null when no row matches.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_HDZS_NB_NSSBB1 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,HYHLX,JMGDQDM,JMGDQMC,NSRMC,SFXSXDDY_F,SFXSXDDY_S,SFXSXDDY_XDLX,XDMC,XMBH,XMMC from OD_FJMQYSDS_HDZS_NB_NSSBB1 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Only Tables[0], the first result table, is read. If several rows share BXH and LC,
            // the first row returned is mapped and the others are ignored.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Replaces the rows for inBXH with the models in lst. The delete uses inBXH, but each
        /// insert takes BXH from its own model, so a model whose BXH differs from inBXH lands
        /// outside the group that was cleared. An empty lst leaves only the delete in the list,
        /// which clears the group.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_HDZS_NB_NSSBB1> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // The delete is placed at the head of the list, ahead of every insert. If it came
            // after them, deleting by BXH would also remove the new rows that carry the same BXH.
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_HDZS_NB_NSSBB1 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            // Each pair holds the SQL text as Key and its SqlParameter[] as Value, boxed as
            // object. The whole list goes to ExecuteSqlTran in one call, and nothing is returned
            // to the caller.
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Returns the selected columns of every row matching strWhere. The text is appended after
        /// the where keyword exactly as given, so it must be a bare SQL condition.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,HYHLX,JMGDQDM,JMGDQMC,NSRMC,SFXSXDDY_F,SFXSXDDY_S,SFXSXDDY_XDLX,XDMC,XMBH,XMMC ");
            strSql.Append(" FROM OD_FJMQYSDS_HDZS_NB_NSSBB1 ");
            // A blank or whitespace-only strWhere drops the where clause and returns the whole
            // table. A null strWhere throws NullReferenceException at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Copies one DataRow into a new model. The row must have every column read below, because
        /// the DataRow indexer throws ArgumentException for an unknown column name; the selects in
        /// GetModel and GetList supply them all. A null row gives back a new model with nothing
        /// set, not null.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_HDZS_NB_NSSBB1 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_HDZS_NB_NSSBB1 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_HDZS_NB_NSSBB1();
            if (row != null)
            {
                // A database NULL arrives as DBNull.Value. That value passes the null test but
                // turns into an empty string, so the empty-string check is what skips NULLs, and
                // the field keeps its starting value. Example: a cell holding 15 becomes the text
                // 15 and is parsed back to 15.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["HYHLX"] != null) && (row["HYHLX"].ToString() != ""))
                {
                    model.HYHLX = int.Parse(row["HYHLX"].ToString());
                }
                // Text columns have only the null test, so a NULL cell is stored as an empty
                // string rather than left unset.
                if (row["JMGDQDM"] != null)
                {
                    model.JMGDQDM = row["JMGDQDM"].ToString();
                }
                if (row["JMGDQMC"] != null)
                {
                    model.JMGDQMC = row["JMGDQMC"].ToString();
                }
                if (row["NSRMC"] != null)
                {
                    model.NSRMC = row["NSRMC"].ToString();
                }
                // int.Parse throws FormatException if non-empty cell text is not an integer, which
                // stops the mapping of the whole row.
                if ((row["SFXSXDDY_F"] != null) && (row["SFXSXDDY_F"].ToString() != ""))
                {
                    model.SFXSXDDY_F = int.Parse(row["SFXSXDDY_F"].ToString());
                }
                if ((row["SFXSXDDY_S"] != null) && (row["SFXSXDDY_S"].ToString() != ""))
                {
                    model.SFXSXDDY_S = int.Parse(row["SFXSXDDY_S"].ToString());
                }
                if ((row["SFXSXDDY_XDLX"] != null) && (row["SFXSXDDY_XDLX"].ToString() != ""))
                {
                    model.SFXSXDDY_XDLX = int.Parse(row["SFXSXDDY_XDLX"].ToString());
                }
                if (row["XDMC"] != null)
                {
                    model.XDMC = row["XDMC"].ToString();
                }
                if (row["XMBH"] != null)
                {
                    model.XMBH = row["XMBH"].ToString();
                }
                if (row["XMMC"] != null)
                {
                    model.XMMC = row["XMMC"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Builds the same delete as Delete but does not run it. It returns the SQL text paired
        /// with its parameter array, for batching in DeleteAddTran.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_FJMQYSDS_HDZS_NB_NSSBB1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds an insert for one model without running it. The column list, the values list and
        /// the parameter array name the same twelve fields, so a new column has to be added to all
        /// three and to the index assignments below.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_HDZS_NB_NSSBB1 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_FJMQYSDS_HDZS_NB_NSSBB1(");
            strSql.Append("BXH,LC,HYHLX,JMGDQDM,JMGDQMC,NSRMC,SFXSXDDY_F,SFXSXDDY_S,SFXSXDDY_XDLX,XDMC,XMBH,XMMC)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@HYHLX,@JMGDQDM,@JMGDQMC,@NSRMC,@SFXSXDDY_F,@SFXSXDDY_S,@SFXSXDDY_XDLX,@XDMC,@XMBH,@XMMC)");
            // Integer fields are declared as Int with size 4, and text fields as VarChar with size
            // 200.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@HYHLX", SqlDbType.Int, 4), new SqlParameter("@JMGDQDM", SqlDbType.VarChar, 200), new SqlParameter("@JMGDQMC", SqlDbType.VarChar, 200), new SqlParameter("@NSRMC", SqlDbType.VarChar, 200), new SqlParameter("@SFXSXDDY_F", SqlDbType.Int, 4), new SqlParameter("@SFXSXDDY_S", SqlDbType.Int, 4), new SqlParameter("@SFXSXDDY_XDLX", SqlDbType.Int, 4), new SqlParameter("@XDMC", SqlDbType.VarChar, 200), new SqlParameter("@XMBH", SqlDbType.VarChar, 200), new SqlParameter("@XMMC", SqlDbType.VarChar, 200) };
            // Values are set by array index. Each index must match the position of the parameter
            // with that name in the array above, or a value is bound to the wrong column and type.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.HYHLX;
            parameters[3].Value = model.JMGDQDM;
            parameters[4].Value = model.JMGDQMC;
            parameters[5].Value = model.NSRMC;
            parameters[6].Value = model.SFXSXDDY_F;
            parameters[7].Value = model.SFXSXDDY_S;
            parameters[8].Value = model.SFXSXDDY_XDLX;
            parameters[9].Value = model.XDMC;
            parameters[10].Value = model.XMBH;
            parameters[11].Value = model.XMMC;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
