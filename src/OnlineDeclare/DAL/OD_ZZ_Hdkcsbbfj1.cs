/*
 * Reads and replaces rows of table OD_ZZ_Hdkcsbbfj1 by BXH, converting each row to and from the
 * matching model. Apart from the keys, a row holds one decimal amount and one text field, BZ.
 * There is no standalone delete. DeleteAddTran queues the delete from GetDeleteSql ahead of one
 * GetAddSql insert per model, then sends them together to DbHelperSQL.ExecuteSqlTran.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_Hdkcsbbfj1
    {
        /// <summary>
        /// The delete comes first so it cannot remove the rows inserted after it. Each insert
        /// carries its own model's BXH. An empty list clears inBXH, and a null list throws at the
        /// foreach.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hdkcsbbfj1> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hdkcsbbfj1 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,DQYXDKNCPZZSJXSE,BZ ");
            strSql.Append(" FROM OD_ZZ_Hdkcsbbfj1 ");
            // strWhere is placed unchanged after " where ". Blank text returns the whole table,
            // and null throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hdkcsbbfj1 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hdkcsbbfj1 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hdkcsbbfj1();
            // A null row gives a model at its defaults.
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
                // A database null turns into empty text and is skipped, leaving the default. For
                // example, "88.5" becomes 88.5m.
                if ((row["DQYXDKNCPZZSJXSE"] != null) && (row["DQYXDKNCPZZSJXSE"].ToString() != ""))
                {
                    model.DQYXDKNCPZZSJXSE = decimal.Parse(row["DQYXDKNCPZZSJXSE"].ToString());
                }
                // BZ is tested only for null, so a DBNull value becomes an empty string.
                if (row["BZ"] != null)
                {
                    model.BZ = row["BZ"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the delete unexecuted, as SQL text paired with its parameter array, for batching
        /// by DeleteAddTran.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_Hdkcsbbfj1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hdkcsbbfj1 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_Hdkcsbbfj1(");
            strSql.Append("BXH,LC,DQYXDKNCPZZSJXSE,BZ)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@DQYXDKNCPZZSJXSE,@BZ)");
            // Four parameters in the same order as the column list. The index assignments below
            // rely on that order.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@DQYXDKNCPZZSJXSE", SqlDbType.Decimal, 9), new SqlParameter("@BZ", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.DQYXDKNCPZZSJXSE;
            parameters[3].Value = model.BZ;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
