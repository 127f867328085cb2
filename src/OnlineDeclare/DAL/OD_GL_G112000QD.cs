/*
 * Reads and writes rows of table OD_GL_G112000QD and maps them to the Model class of the same
 * name, selecting by BXH alone or by BXH and LC. Delete and the GetModel overloads run their
 * parameterized SQL at once through DbHelperSQL. GetDeleteSql and GetAddSql only return SQL text
 * paired with its parameters, so DeleteAddTran can queue a delete followed by inserts and submit
 * them in one call. Both GetModel overloads turn their row into a model through DataRowToModel.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_GL_G112000QD
    {
        /// <summary>
        /// Removes every row with this BXH, whatever its LC. The result is true only when
        /// DbHelperSQL reports at least one affected row, so an unknown BXH gives false.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_G112000QD ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// The query has no ORDER BY, so if several LC rows share the BXH the model comes from
        /// whichever row the server returns first. No matching row gives null.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G112000QD GetModel(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BJXH,NSRSBH,NSRSMC from OD_GL_G112000QD ");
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
        /// Replaces all rows of inBXH. The delete is listed first so it cannot remove the inserts
        /// queued after it, and an empty lst simply clears the BXH. Each model's own BXH is
        /// inserted as given and is not checked against inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH,List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G112000QD> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G112000QD g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G112000QD GetModel(int BXH,int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BJXH,NSRSBH,NSRSMC from OD_GL_G112000QD ");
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
        /// strWhere goes in verbatim after WHERE. Blank or whitespace-only text returns the whole
        /// table, and null throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BJXH,NSRSBH,NSRSMC ");
            strSql.Append(" FROM OD_GL_G112000QD ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row gives a model holding only constructor defaults. DBNull cells become ""
        /// through ToString, so the int fields skip them and keep their defaults while string
        /// fields get "". The row must carry all five columns, since the name indexer throws on a
        /// missing one.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G112000QD DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G112000QD model = new Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G112000QD();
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
                if (row["BJXH"] != null)
                {
                    model.BJXH = row["BJXH"].ToString();
                }
                if (row["NSRSBH"] != null)
                {
                    model.NSRSBH = row["NSRSBH"].ToString();
                }
                if (row["NSRSMC"] != null)
                {
                    model.NSRSMC = row["NSRSMC"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Builds the same delete as Delete but does not execute it. The SqlParameter array is
        /// returned typed as object, which is the pair shape DeleteAddTran collects for
        /// ExecuteSqlTran.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_G112000QD ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G112000QD model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_G112000QD(");
            strSql.Append("BXH,LC,BJXH,NSRSBH,NSRSMC)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BJXH,@NSRSBH,@NSRSMC)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BJXH", SqlDbType.VarChar, 200), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@NSRSMC", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BJXH;
            parameters[3].Value = model.NSRSBH;
            parameters[4].Value = model.NSRSMC;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
