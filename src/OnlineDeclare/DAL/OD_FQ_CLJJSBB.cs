/*
 * Reads and writes rows of the OD_FQ_CLJJSBB table through the shared DbHelperSQL helper, with BXH
 * picking a group of rows and LC picking one row inside it. Single-row reads go from GetModel into
 * DataRowToModel, while GetList returns an unmapped DataSet. DeleteAddTran gathers one delete from
 * GetDeleteSql and one insert per model from GetAddSql as (SQL text, SqlParameter array) pairs,
 * and hands them in that order to ExecuteSqlTran. The class keeps no state between calls.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_FQ_CLJJSBB
    {
        /// <summary>
        /// Removes every row with this BXH, whatever its LC. It returns true when at least one row
        /// was affected and false when none matched.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_FQ_CLJJSBB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Returns null when no row matches. If several rows match, only the first one the server
        /// returns is mapped.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_FQ_CLJJSBB GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,CPZL1,CPZL2,CPZL3,CPZL4,CPZL5,HJ from OD_FQ_CLJJSBB ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// The delete comes first so that the new rows replace the old ones. For inBXH 5 and three
        /// models, four commands are sent, and an empty list only clears BXH 5. Each insert uses
        /// its model's own BXH, not inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_FQ_CLJJSBB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_FQ_CLJJSBB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// A blank strWhere returns the whole table. Otherwise the text is appended after ' where '
        /// as written, so it must be a complete condition. It must not be null, because Trim is
        /// called on it.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,CPZL1,CPZL2,CPZL3,CPZL4,CPZL5,HJ ");
            strSql.Append(" FROM OD_FQ_CLJJSBB ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row yields a model left at its default values, not null. The row must hold every
        /// column read below, as both select lists do.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_FQ_CLJJSBB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_FQ_CLJJSBB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_FQ_CLJJSBB();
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
                // A stored NULL arrives as DBNull rather than null, so a NULL CPZL1 passes this
                // check and becomes an empty string. The empty-text checks on BXH and LC leave
                // those fields unset instead.
                if (row["CPZL1"] != null)
                {
                    model.CPZL1 = row["CPZL1"].ToString();
                }
                if (row["CPZL2"] != null)
                {
                    model.CPZL2 = row["CPZL2"].ToString();
                }
                if (row["CPZL3"] != null)
                {
                    model.CPZL3 = row["CPZL3"].ToString();
                }
                if (row["CPZL4"] != null)
                {
                    model.CPZL4 = row["CPZL4"].ToString();
                }
                if (row["CPZL5"] != null)
                {
                    model.CPZL5 = row["CPZL5"].ToString();
                }
                if (row["HJ"] != null)
                {
                    model.HJ = row["HJ"].ToString();
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_FQ_CLJJSBB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Only builds the pair and runs nothing. The VarChar parameters send at most 200
        /// characters of each string. Values are set by array index, so each index must line up
        /// with the same-named parameter in the array, while the SQL text binds them by name.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_FQ_CLJJSBB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_FQ_CLJJSBB(");
            strSql.Append("BXH,LC,CPZL1,CPZL2,CPZL3,CPZL4,CPZL5,HJ)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@CPZL1,@CPZL2,@CPZL3,@CPZL4,@CPZL5,@HJ)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@CPZL1", SqlDbType.VarChar, 200), new SqlParameter("@CPZL2", SqlDbType.VarChar, 200), new SqlParameter("@CPZL3", SqlDbType.VarChar, 200), new SqlParameter("@CPZL4", SqlDbType.VarChar, 200), new SqlParameter("@CPZL5", SqlDbType.VarChar, 200), new SqlParameter("@HJ", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.CPZL1;
            parameters[3].Value = model.CPZL2;
            parameters[4].Value = model.CPZL3;
            parameters[5].Value = model.CPZL4;
            parameters[6].Value = model.CPZL5;
            parameters[7].Value = model.HJ;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
