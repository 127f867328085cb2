/*
 * Reads, deletes and rewrites rows of OD_GL_DWTZ_Gdxx through the static DbHelperSQL helper.
 * Delete and GetModel pick rows by both BXH and LC, while GetDeleteSql matches on BXH alone, so
 * DeleteAddTran first drops every row for a BXH, whatever its LC, then queues one insert per
 * model. Each statement travels as a pair of SQL text and a SqlParameter array, and DataRowToModel
 * turns a result row back into a model.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_GL_DWTZ_Gdxx
    {
        /// <summary>
        /// Both keys must match; true means ExecuteSql reported at least one affected row.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_DWTZ_Gdxx ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// LC only filters here; it is not in the select list and DataRowToModel reads no LC
        /// column. Only the first matching row is used, and no match returns null.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Gdxx GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,CGZL,ENDTIME,GDMC,GJMC,NSRSBH,STRATIME,ZGBL from OD_GL_DWTZ_Gdxx ");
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
        /// The delete comes first and the inserts follow in list order; an empty list only clears
        /// the rows for inBXH, and a null list throws in the foreach before anything is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Gdxx> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Gdxx g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is pasted in as raw SQL after the word where; blank text selects the whole
        /// table and null throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,CGZL,ENDTIME,GDMC,GJMC,NSRSBH,STRATIME,ZGBL ");
            strSql.Append(" FROM OD_GL_DWTZ_Gdxx ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// NULL columns arrive as DBNull, whose text is empty, so numbers and dates are skipped and
        /// keep their defaults while text columns become empty strings; a null row gives an
        /// all-default model.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Gdxx DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Gdxx model = new Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Gdxx();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["CGZL"] != null) && (row["CGZL"].ToString() != ""))
                {
                    model.CGZL = int.Parse(row["CGZL"].ToString());
                }
                if ((row["ENDTIME"] != null) && (row["ENDTIME"].ToString() != ""))
                {
                    // Dates go to text and back through DateTime.Parse, which uses the current
                    // culture, so formatting and parsing must happen under the same culture.
                    model.EndTime = DateTime.Parse(row["ENDTIME"].ToString());
                }
                if (row["GDMC"] != null)
                {
                    model.GDMC = row["GDMC"].ToString();
                }
                if (row["GJMC"] != null)
                {
                    model.GJMC = row["GJMC"].ToString();
                }
                if (row["NSRSBH"] != null)
                {
                    model.NSRSBH = row["NSRSBH"].ToString();
                }
                if ((row["STRATIME"] != null) && (row["STRATIME"].ToString() != ""))
                {
                    model.StraTime = DateTime.Parse(row["STRATIME"].ToString());
                }
                if ((row["ZGBL"] != null) && (row["ZGBL"].ToString() != ""))
                {
                    // ZGBL is parsed from its text form, so a stored 12.50 reads as "12.50" and
                    // comes back as 12.50.
                    model.ZGBL = decimal.Parse(row["ZGBL"].ToString());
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
            strSql.Append("delete from OD_GL_DWTZ_Gdxx ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Gdxx model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_DWTZ_Gdxx(");
            strSql.Append("BXH,CGZL,ENDTIME,GDMC,GJMC,NSRSBH,STRATIME,ZGBL)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@CGZL,@ENDTIME,@GDMC,@GJMC,@NSRSBH,@STRATIME,@ZGBL)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@CGZL", SqlDbType.Int, 4), new SqlParameter("@ENDTIME", SqlDbType.DateTime), new SqlParameter("@GDMC", SqlDbType.VarChar, 200), new SqlParameter("@GJMC", SqlDbType.VarChar, 200), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@STRATIME", SqlDbType.DateTime), new SqlParameter("@ZGBL", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.CGZL;
            parameters[2].Value = model.EndTime;
            parameters[3].Value = model.GDMC;
            parameters[4].Value = model.GJMC;
            parameters[5].Value = model.NSRSBH;
            parameters[6].Value = model.StraTime;
            parameters[7].Value = model.ZGBL;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
