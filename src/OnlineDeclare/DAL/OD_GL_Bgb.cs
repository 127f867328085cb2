/*
 * Reads, deletes and rewrites rows of the OD_GL_Bgb table keyed by BXH, with every database call
 * going through the static DbHelperSQL helper. GetModel runs a parameterised select and maps the
 * first row through DataRowToModel. DeleteAddTran gathers the statement pairs built by
 * GetDeleteSql and GetAddSql, each SQL text with its SqlParameter array, and hands them to
 * DbHelperSQL.ExecuteSqlTran with the delete first, so the rows for one BXH are replaced by the
 * given list. No state is kept between calls.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_GL_Bgb
    {
        /// <summary>
        /// Returns true when the count ExecuteSql reports is above zero, so a BXH with no rows
        /// gives false rather than an error.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_Bgb ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Only the first row of the first result table is mapped; an empty result returns null,
        /// which callers must check before use.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Bgb GetModel(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,FDDBR,NSRLXDH,NSRMC,NSRSBH,NSRSBRQ,SLDH,SLSBRQ,SLSWRY,SWJGMC from OD_GL_Bgb ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// The delete is queued before the inserts, which keep list order; an empty list queues
        /// only the delete and so clears every row for inBXH. A null list throws in the foreach
        /// before ExecuteSqlTran is reached, so nothing is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Bgb> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Bgb g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is appended as raw SQL text after the word where, without parameters; a blank
        /// or whitespace value returns the whole table and a null value throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,FDDBR,NSRLXDH,NSRMC,NSRSBH,NSRSBRQ,SLDH,SLSBRQ,SLSWRY,SWJGMC ");
            strSql.Append(" FROM OD_GL_Bgb ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// The DataRow indexer returns DBNull.Value for a SQL NULL, and DBNull prints as an empty
        /// string, so the empty-string checks skip NULL numbers and dates and leave the model's
        /// defaults. A null row gives an all-default model.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Bgb DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Bgb model = new Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Bgb();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if (row["FDDBR"] != null)
                {
                    // Text columns have no empty check, so a NULL here becomes an empty string,
                    // not null.
                    model.FDDBR = row["FDDBR"].ToString();
                }
                if (row["NSRLXDH"] != null)
                {
                    model.NSRLXDH = row["NSRLXDH"].ToString();
                }
                if (row["NSRMC"] != null)
                {
                    model.NSRMC = row["NSRMC"].ToString();
                }
                if (row["NSRSBH"] != null)
                {
                    model.NSRSBH = row["NSRSBH"].ToString();
                }
                if ((row["NSRSBRQ"] != null) && (row["NSRSBRQ"].ToString() != ""))
                {
                    model.NSRSBRQ = DateTime.Parse(row["NSRSBRQ"].ToString());
                }
                if (row["SLDH"] != null)
                {
                    model.SLDH = row["SLDH"].ToString();
                }
                if ((row["SLSBRQ"] != null) && (row["SLSBRQ"].ToString() != ""))
                {
                    model.SLSBRQ = DateTime.Parse(row["SLSBRQ"].ToString());
                }
                if (row["SLSWRY"] != null)
                {
                    model.SLSWRY = row["SLSWRY"].ToString();
                }
                if (row["SWJGMC"] != null)
                {
                    model.SWJGMC = row["SWJGMC"].ToString();
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_Bgb ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Bgb model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_Bgb(");
            strSql.Append("BXH,FDDBR,NSRLXDH,NSRMC,NSRSBH,NSRSBRQ,SLDH,SLSBRQ,SLSWRY,SWJGMC)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@FDDBR,@NSRLXDH,@NSRMC,@NSRSBH,@NSRSBRQ,@SLDH,@SLSBRQ,@SLSWRY,@SWJGMC)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@FDDBR", SqlDbType.VarChar, 200), new SqlParameter("@NSRLXDH", SqlDbType.VarChar, 200), new SqlParameter("@NSRMC", SqlDbType.VarChar, 200), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@NSRSBRQ", SqlDbType.DateTime), new SqlParameter("@SLDH", SqlDbType.VarChar, 200), new SqlParameter("@SLSBRQ", SqlDbType.DateTime), new SqlParameter("@SLSWRY", SqlDbType.VarChar, 200), new SqlParameter("@SWJGMC", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.FDDBR;
            parameters[2].Value = model.NSRLXDH;
            parameters[3].Value = model.NSRMC;
            parameters[4].Value = model.NSRSBH;
            parameters[5].Value = model.NSRSBRQ;
            parameters[6].Value = model.SLDH;
            parameters[7].Value = model.SLSBRQ;
            parameters[8].Value = model.SLSWRY;
            parameters[9].Value = model.SWJGMC;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
