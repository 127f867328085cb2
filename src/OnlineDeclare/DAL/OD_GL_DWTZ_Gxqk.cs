/*
 * Reads, deletes and rewrites rows of OD_GL_DWTZ_Gxqk, whose mapped columns are BXH and three
 * decimals, through the static DbHelperSQL helper. Delete and GetModel filter on BXH and LC, but
 * GetDeleteSql on BXH alone. DeleteAddTran queues that BXH-wide delete ahead of one insert per
 * model, each statement as SQL text paired with its SqlParameter array, and hands the batch to
 * DbHelperSQL.ExecuteSqlTran.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_GL_DWTZ_Gxqk
    {
        /// <summary>
        /// Both keys must match; true means ExecuteSql reported at least one affected row.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_DWTZ_Gxqk ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// LC only filters and is not selected; the first matching row is mapped and no match
        /// returns null.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Gxqk GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,BL,BNSJGX,BNYDGX from OD_GL_DWTZ_Gxqk ");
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
        /// The delete precedes the inserts, which keep list order; an empty list only clears the
        /// rows for inBXH, and a null list throws in the foreach before anything is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Gxqk> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Gxqk g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is appended as raw SQL after the word where; blank text returns every row and
        /// null throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,BL,BNSJGX,BNYDGX ");
            strSql.Append(" FROM OD_GL_DWTZ_Gxqk ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A NULL decimal arrives as DBNull, whose text is empty, so it is skipped and keeps the
        /// model's default; a BL of 0.25 reads as "0.25" and parses back to 0.25. A null row gives
        /// an all-default model.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Gxqk DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Gxqk model = new Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Gxqk();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["BL"] != null) && (row["BL"].ToString() != ""))
                {
                    model.BL = decimal.Parse(row["BL"].ToString());
                }
                if ((row["BNSJGX"] != null) && (row["BNSJGX"].ToString() != ""))
                {
                    model.BNSJGX = decimal.Parse(row["BNSJGX"].ToString());
                }
                if ((row["BNYDGX"] != null) && (row["BNYDGX"].ToString() != ""))
                {
                    model.BNYDGX = decimal.Parse(row["BNYDGX"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Matches on BXH only, so every LC under that BXH is removed; the pair is returned for
        /// queuing rather than run.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_DWTZ_Gxqk ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Inserts BXH and the three decimals, each decimal declared Decimal with size 9; LC is not
        /// among the inserted columns, and placeholders bind to parameters by name.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Gxqk model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_DWTZ_Gxqk(");
            strSql.Append("BXH,BL,BNSJGX,BNYDGX)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@BL,@BNSJGX,@BNYDGX)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@BL", SqlDbType.Decimal, 9), new SqlParameter("@BNSJGX", SqlDbType.Decimal, 9), new SqlParameter("@BNYDGX", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.BL;
            parameters[2].Value = model.BNSJGX;
            parameters[3].Value = model.BNYDGX;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
