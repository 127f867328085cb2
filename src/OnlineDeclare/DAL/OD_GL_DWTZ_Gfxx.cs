/*
 * Reads, deletes and rewrites rows of OD_GL_DWTZ_Gfxx, where BXH and LC together pick one row and
 * BXH alone groups them, with all database work passed to the static DbHelperSQL helper. GetModel
 * maps its first result row through DataRowToModel. DeleteAddTran queues the BXH-wide delete from
 * GetDeleteSql ahead of one GetAddSql insert per model and hands the batch to
 * DbHelperSQL.ExecuteSqlTran, so the stored rows for a BXH end up as the given list. LC is
 * selected, mapped and inserted, so a row read back keeps its LC.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_GL_DWTZ_Gfxx
    {
        /// <summary>
        /// Both BXH and LC must match; true means ExecuteSql reported at least one affected row,
        /// false that nothing matched.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_DWTZ_Gfxx ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Returns the first matching row as a model, or null when the select finds none.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Gfxx GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,NSRSBH,ZGFL,ZSTARTIME,ZENDTIME,GFZL,ZYSTARTIME,ZYENDTIME,ZYNUM,ZGBL from OD_GL_DWTZ_Gfxx ");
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
        /// The delete is queued first and inserts follow in list order; an empty list only clears
        /// the rows for inBXH. A null list throws in the foreach before ExecuteSqlTran runs, so
        /// nothing reaches the database.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Gfxx> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Gfxx g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is appended as raw SQL after the word where; blank text returns the whole table
        /// and a null value throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,NSRSBH,ZGFL,ZSTARTIME,ZENDTIME,GFZL,ZYSTARTIME,ZYENDTIME,ZYNUM,ZGBL ");
            strSql.Append(" FROM OD_GL_DWTZ_Gfxx ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Each value goes through its text form: a ZYNUM of 3 reads as "3" and parses back to 3,
        /// while a NULL ZYNUM is DBNull, prints as an empty string and is skipped, leaving the
        /// model's default. A null row gives an all-default model.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Gfxx DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Gfxx model = new Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Gfxx();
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
                if (row["NSRSBH"] != null)
                {
                    model.NSRSBH = row["NSRSBH"].ToString();
                }
                if ((row["ZGFL"] != null) && (row["ZGFL"].ToString() != ""))
                {
                    model.ZGFL = int.Parse(row["ZGFL"].ToString());
                }
                // DateTime.Parse follows the current culture, so the same culture must format and
                // parse these dates.
                if ((row["ZSTARTIME"] != null) && (row["ZSTARTIME"].ToString() != ""))
                {
                    model.ZStarTime = DateTime.Parse(row["ZSTARTIME"].ToString());
                }
                if ((row["ZENDTIME"] != null) && (row["ZENDTIME"].ToString() != ""))
                {
                    model.ZEndTime = DateTime.Parse(row["ZENDTIME"].ToString());
                }
                if ((row["GFZL"] != null) && (row["GFZL"].ToString() != ""))
                {
                    model.GFZL = int.Parse(row["GFZL"].ToString());
                }
                if ((row["ZYSTARTIME"] != null) && (row["ZYSTARTIME"].ToString() != ""))
                {
                    model.ZYStarTime = DateTime.Parse(row["ZYSTARTIME"].ToString());
                }
                if ((row["ZYENDTIME"] != null) && (row["ZYENDTIME"].ToString() != ""))
                {
                    model.ZYEndTime = DateTime.Parse(row["ZYENDTIME"].ToString());
                }
                if ((row["ZYNUM"] != null) && (row["ZYNUM"].ToString() != ""))
                {
                    model.ZYNum = int.Parse(row["ZYNUM"].ToString());
                }
                if ((row["ZGBL"] != null) && (row["ZGBL"].ToString() != ""))
                {
                    // ZGBL uses decimal.Parse, so 0.35 reads as "0.35" and returns 0.35 without
                    // float rounding.
                    model.ZGBL = decimal.Parse(row["ZGBL"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Matches on BXH only, so all LC rows under that BXH are removed; the pair is returned for
        /// DeleteAddTran to queue rather than run.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_DWTZ_Gfxx ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Gfxx model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_DWTZ_Gfxx(");
            strSql.Append("BXH,LC,NSRSBH,ZGFL,ZSTARTIME,ZENDTIME,GFZL,ZYSTARTIME,ZYENDTIME,ZYNUM,ZGBL)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@NSRSBH,@ZGFL,@ZSTARTIME,@ZENDTIME,@GFZL,@ZYSTARTIME,@ZYENDTIME,@ZYNUM,@ZGBL)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@ZGFL", SqlDbType.Int, 4), new SqlParameter("@ZSTARTIME", SqlDbType.DateTime), new SqlParameter("@ZENDTIME", SqlDbType.DateTime), new SqlParameter("@GFZL", SqlDbType.Int, 4), new SqlParameter("@ZYSTARTIME", SqlDbType.DateTime), new SqlParameter("@ZYENDTIME", SqlDbType.DateTime), new SqlParameter("@ZYNUM", SqlDbType.Int, 4), new SqlParameter("@ZGBL", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.NSRSBH;
            parameters[3].Value = model.ZGFL;
            parameters[4].Value = model.ZStarTime;
            parameters[5].Value = model.ZEndTime;
            parameters[6].Value = model.GFZL;
            parameters[7].Value = model.ZYStarTime;
            parameters[8].Value = model.ZYEndTime;
            parameters[9].Value = model.ZYNum;
            parameters[10].Value = model.ZGBL;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
