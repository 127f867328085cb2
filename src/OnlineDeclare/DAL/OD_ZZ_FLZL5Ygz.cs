/*
 * Reads and replaces rows of table OD_ZZ_FLZL5Ygz by BXH, converting each row to and from the
 * matching model. Every column other than BXH and LC holds a decimal amount, so the mapping is
 * numeric throughout. There is no standalone Delete. Removal happens only through DeleteAddTran,
 * which queues the command from GetDeleteSql ahead of one GetAddSql insert per model and passes
 * the list to DbHelperSQL.ExecuteSqlTran.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_FLZL5Ygz
    {
        /// <summary>
        /// The delete for inBXH is queued before the inserts so it removes only the old rows. The
        /// inserts use each model's own BXH. An empty list results in a pure delete.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL5Ygz> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL5Ygz g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BQJXZJ,BQKDK,BQZCDDK,BQZRDDK,QCDDK,QMDDK ");
            strSql.Append(" FROM OD_ZZ_FLZL5Ygz ");
            // strWhere is raw SQL placed after " where ". Blank text returns the whole table, and
            // null throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL5Ygz DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL5Ygz model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL5Ygz();
            // A null row yields a default model.
            if (row != null)
            {
                // Every column here goes through the same guard: DBNull turns into empty text and
                // is skipped, leaving the default. For example, a null QMDDK keeps its default,
                // while "0" parses to 0m.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["BQJXZJ"] != null) && (row["BQJXZJ"].ToString() != ""))
                {
                    model.BQJXZJ = decimal.Parse(row["BQJXZJ"].ToString());
                }
                if ((row["BQKDK"] != null) && (row["BQKDK"].ToString() != ""))
                {
                    model.BQKDK = decimal.Parse(row["BQKDK"].ToString());
                }
                if ((row["BQZCDDK"] != null) && (row["BQZCDDK"].ToString() != ""))
                {
                    model.BQZCDDK = decimal.Parse(row["BQZCDDK"].ToString());
                }
                if ((row["BQZRDDK"] != null) && (row["BQZRDDK"].ToString() != ""))
                {
                    model.BQZRDDK = decimal.Parse(row["BQZRDDK"].ToString());
                }
                if ((row["QCDDK"] != null) && (row["QCDDK"].ToString() != ""))
                {
                    model.QCDDK = decimal.Parse(row["QCDDK"].ToString());
                }
                if ((row["QMDDK"] != null) && (row["QMDDK"].ToString() != ""))
                {
                    model.QMDDK = decimal.Parse(row["QMDDK"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the delete statement unexecuted, as SQL text paired with its parameter array,
        /// for use in the batch built by DeleteAddTran.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_FLZL5Ygz ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL5Ygz model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_FLZL5Ygz(");
            strSql.Append("BXH,LC,BQJXZJ,BQKDK,BQZCDDK,BQZRDDK,QCDDK,QMDDK)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BQJXZJ,@BQKDK,@BQZCDDK,@BQZRDDK,@QCDDK,@QMDDK)");
            // The eight parameters follow the column order of the insert, and indexes 0 to 7 below
            // must keep to that order.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BQJXZJ", SqlDbType.Decimal, 9), new SqlParameter("@BQKDK", SqlDbType.Decimal, 9), new SqlParameter("@BQZCDDK", SqlDbType.Decimal, 9), new SqlParameter("@BQZRDDK", SqlDbType.Decimal, 9), new SqlParameter("@QCDDK", SqlDbType.Decimal, 9), new SqlParameter("@QMDDK", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BQJXZJ;
            parameters[3].Value = model.BQKDK;
            parameters[4].Value = model.BQZCDDK;
            parameters[5].Value = model.BQZRDDK;
            parameters[6].Value = model.QCDDK;
            parameters[7].Value = model.QMDDK;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
