/*
 * Reads, bulk-replaces and deletes rows of table OD_GL_G109000_2 through the static DbHelperSQL
 * helper. Rows are keyed on BXH and LC, and five numeric columns follow: GXHLJE, JNFGNFGD,
 * JNGNFGD, JWFGNFGD and JWGNFGD. The two GetModel overloads query into a DataSet and pass the
 * first row to DataRowToModel, returning null on an empty result. DeleteAddTran sends
 * GetDeleteSql's pair, followed by one GetAddSql pair per model, to DbHelperSQL.ExecuteSqlTran.
 * The pair builders are public and can feed other command lists.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_GL_G109000_2
    {
        /// <summary>
        /// Deletes all rows for the BXH, whatever their LC; false when the helper reports nothing
        /// affected.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_G109000_2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Without TOP or ORDER BY, only the first of possibly several matching rows is mapped, and
        /// SQL Server picks which one that is.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G109000_2 GetModel(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,GXHLJE,JNFGNFGD,JNGNFGD,JWFGNFGD,JWGNFGD from OD_GL_G109000_2 ");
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
        /// The delete is the first entry and every insert follows it. Run in that order, rows
        /// carrying the same BXH survive, and an empty lst leaves the BXH with no rows. Each insert
        /// uses the model's own BXH, which is not checked against inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH,List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G109000_2> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G109000_2 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Looks up a single BXH and LC pair, returning null when it is absent.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G109000_2 GetModel(int BXH,int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,GXHLJE,JNFGNFGD,JNGNFGD,JWFGNFGD,JWGNFGD from OD_GL_G109000_2 ");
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
        /// A non-blank strWhere becomes raw SQL after where; passing null throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,GXHLJE,JNFGNFGD,JNGNFGD,JWFGNFGD,JWGNFGD ");
            strSql.Append(" FROM OD_GL_G109000_2 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// All seven columns are parsed from their text form, and any DBNull cell, which ToString
        /// makes empty, is skipped so the field keeps the model's default. For example, a row with
        /// GXHLJE NULL and JNGNFGD 5 sets only JNGNFGD among those two. A null row gives a default
        /// model.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G109000_2 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G109000_2 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G109000_2();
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
                if ((row["GXHLJE"] != null) && (row["GXHLJE"].ToString() != ""))
                {
                    model.GXHLJE = decimal.Parse(row["GXHLJE"].ToString());
                }
                if ((row["JNFGNFGD"] != null) && (row["JNFGNFGD"].ToString() != ""))
                {
                    model.JNFGNFGD = decimal.Parse(row["JNFGNFGD"].ToString());
                }
                if ((row["JNGNFGD"] != null) && (row["JNGNFGD"].ToString() != ""))
                {
                    model.JNGNFGD = decimal.Parse(row["JNGNFGD"].ToString());
                }
                if ((row["JWFGNFGD"] != null) && (row["JWFGNFGD"].ToString() != ""))
                {
                    model.JWFGNFGD = decimal.Parse(row["JWFGNFGD"].ToString());
                }
                if ((row["JWGNFGD"] != null) && (row["JWGNFGD"].ToString() != ""))
                {
                    model.JWGNFGD = decimal.Parse(row["JWGNFGD"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the unexecuted delete as a pair of SQL text and boxed SqlParameter array.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_G109000_2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Insert pair for all seven columns; array slots and the value assignments below are
        /// matched by index, so they must move together.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G109000_2 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_G109000_2(");
            strSql.Append("BXH,LC,GXHLJE,JNFGNFGD,JNGNFGD,JWFGNFGD,JWGNFGD)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@GXHLJE,@JNFGNFGD,@JNGNFGD,@JWFGNFGD,@JWGNFGD)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@GXHLJE", SqlDbType.Decimal, 9), new SqlParameter("@JNFGNFGD", SqlDbType.Decimal, 9), new SqlParameter("@JNGNFGD", SqlDbType.Decimal, 9), new SqlParameter("@JWFGNFGD", SqlDbType.Decimal, 9), new SqlParameter("@JWGNFGD", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.GXHLJE;
            parameters[3].Value = model.JNFGNFGD;
            parameters[4].Value = model.JNGNFGD;
            parameters[5].Value = model.JWFGNFGD;
            parameters[6].Value = model.JWGNFGD;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
