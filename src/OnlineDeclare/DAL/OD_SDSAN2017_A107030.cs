/*
 * Saves and reads rows of the OD_SDSAN2017_A107030 table, which are grouped by BXH, using the
 * shared DbHelperSQL helper. DeleteAddTran puts the delete from GetDeleteSql ahead of one insert
 * per model from GetAddSql and hands the list to ExecuteSqlTran. GetList fetches rows as a
 * DataSet, and DataRowToModel maps one row back into a model.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SDSAN2017_A107030
    {
        /// <summary>
        /// Replaces the BXH group with lst. The delete is queued first so the new rows are not
        /// removed by it. An empty lst only deletes, and a null lst throws before any SQL is sent.
        /// For example, inBXH 3 with one model gives two commands, delete then insert. The inserted
        /// BXH comes from each model, not from inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107030> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107030 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SDSAN2017_A107030 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// The columns, placeholders and parameter array must list the same five fields. Binding is
        /// by parameter name, so each Value assignment only has to match its own array index.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107030 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SDSAN2017_A107030(");
            strSql.Append("BXH,LC,HJJE,TZYWSSZXGXJSQY,TZYZZQCCQKJXQY)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@HJJE,@TZYWSSZXGXJSQY,@TZYZZQCCQKJXQY)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@HJJE", SqlDbType.Decimal, 9), new SqlParameter("@TZYWSSZXGXJSQY", SqlDbType.Decimal, 9), new SqlParameter("@TZYZZQCCQKJXQY", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.HJJE;
            parameters[3].Value = model.TZYWSSZXGXJSQY;
            parameters[4].Value = model.TZYZZQCCQKJXQY;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// A blank or whitespace strWhere returns all rows. Any other text is appended as the WHERE
        /// clause exactly as given. A null strWhere throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,HJJE,TZYWSSZXGXJSQY,TZYZZQCCQKJXQY ");
            strSql.Append(" FROM OD_SDSAN2017_A107030 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row returns a default model. DBNull values turn into "" through ToString and are
        /// skipped, so those fields keep their defaults. Number text is parsed in the current
        /// culture.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107030 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107030 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107030();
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
                if ((row["HJJE"] != null) && (row["HJJE"].ToString() != ""))
                {
                    model.HJJE = decimal.Parse(row["HJJE"].ToString());
                }
                if ((row["TZYWSSZXGXJSQY"] != null) && (row["TZYWSSZXGXJSQY"].ToString() != ""))
                {
                    model.TZYWSSZXGXJSQY = decimal.Parse(row["TZYWSSZXGXJSQY"].ToString());
                }
                if ((row["TZYZZQCCQKJXQY"] != null) && (row["TZYZZQCCQKJXQY"].ToString() != ""))
                {
                    model.TZYZZQCCQKJXQY = decimal.Parse(row["TZYZZQCCQKJXQY"].ToString());
                }
            }
            return model;
        }
    }
}
