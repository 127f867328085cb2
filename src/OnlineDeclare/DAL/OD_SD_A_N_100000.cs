/*
 * Loads and replaces rows of table OD_SD_A_N_100000, which pairs a BXH and LC with one decimal
 * amount JE, through the static DbHelperSQL helper. DeleteAddTran queues the GetDeleteSql
 * statement for a BXH, then a GetAddSql insert per model, and passes the list to ExecuteSqlTran.
 * GetModel and GetList query rows, which DataRowToModel maps to models.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_100000
    {
        /// <summary>
        /// With an empty list only the delete is queued, so every row for inBXH is removed. A null
        /// list throws in the loop before ExecuteSqlTran runs. Inserts take BXH from each model,
        /// not from inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_100000> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_100000 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_100000 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,JE from OD_SD_A_N_100000 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Null when nothing matches BXH and LC. Any further matching rows are ignored.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,JE ");
            strSql.Append(" FROM OD_SD_A_N_100000 ");
            // strWhere is placed after " where " exactly as given. Blank text returns all rows,
            // and null throws.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_100000 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_100000 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_100000();
            // A null row gives a model left at its defaults.
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                // NULL columns come back as DBNull, whose ToString is "", so they are skipped and
                // keep their defaults.
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["JE"] != null) && (row["JE"].ToString() != ""))
                {
                    // JE goes through its string form, so 2500.75 is read as "2500.75" and parsed
                    // to 2500.75 again.
                    model.JE = decimal.Parse(row["JE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returned unexecuted, with the SQL text as the key and the SqlParameter array as the
        /// value, for use in DeleteAddTran.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_100000 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_100000 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_100000(");
            // Unlike the other two tables' inserts, LC is written here, so each row keeps the
            // model's LC.
            strSql.Append("BXH,LC,JE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@JE)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@JE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.JE;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
