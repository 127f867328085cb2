/*
 * Reads, deletes and bulk-replaces OD_GL_LW_Jwlwjy rows. Single rows are keyed by BXH and LC, and
 * bulk writes by BXH alone. GetModel maps the first result row with DataRowToModel, while GetList
 * returns the raw DataSet. GetDeleteSql and GetAddSql only build (SQL, SqlParameter[]) pairs.
 * DeleteAddTran here, or OD_GL_LW.DeleteAddTran, queues those pairs and passes them to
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

    public class OD_GL_LW_Jwlwjy
    {
        /// <summary>
        /// Returns true when at least one row matched both BXH and LC, and false when none did.
        /// </summary>
        public bool Delete(int BXH,int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_LW_Jwlwjy ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// LC is only a filter and is not among the selected columns, so the returned model is
        /// built without it. No match returns null, and with several matches only the first row is
        /// mapped.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Jwlwjy GetModel(int BXH,int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,BZ,GJMC,GLFMC,ISGL,JYJE,LWZL from OD_GL_LW_Jwlwjy ");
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
        /// Queues the delete of every row for inBXH, then one insert per list item, and runs them
        /// in a single ExecuteSqlTran call. An empty list leaves only the delete, so the BXH ends
        /// with no rows. Each insert uses its own model's BXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Jwlwjy> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Jwlwjy g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is appended as SQL text after WHERE. Blank or whitespace-only text returns the
        /// whole table, and a null string throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,BZ,GJMC,GLFMC,ISGL,JYJE,LWZL ");
            strSql.Append(" FROM OD_GL_LW_Jwlwjy ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row gives a model with default values. DBNull.ToString() is "", so the numeric
        /// checks skip NULL columns and keep their defaults. The string columns BZ, GJMC and GLFMC
        /// become "" rather than null. A column missing from the row makes the DataRow indexer
        /// throw.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Jwlwjy DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Jwlwjy model = new Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Jwlwjy();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if (row["BZ"] != null)
                {
                    model.BZ = row["BZ"].ToString();
                }
                if (row["GJMC"] != null)
                {
                    model.GJMC = row["GJMC"].ToString();
                }
                if (row["GLFMC"] != null)
                {
                    model.GLFMC = row["GLFMC"].ToString();
                }
                if ((row["ISGL"] != null) && (row["ISGL"].ToString() != ""))
                {
                    model.ISGL = int.Parse(row["ISGL"].ToString());
                }
                if ((row["JYJE"] != null) && (row["JYJE"].ToString() != ""))
                {
                    // The value makes a text round trip through ToString and decimal.Parse, both
                    // under the current culture; for example 1234.50 becomes "1234.50" and is
                    // parsed back to 1234.50.
                    model.JYJE = decimal.Parse(row["JYJE"].ToString());
                }
                if ((row["LWZL"] != null) && (row["LWZL"].ToString() != ""))
                {
                    model.LWZL = int.Parse(row["LWZL"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Matches on BXH only, so every LC for that BXH is removed. The pair is returned and not
        /// run.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_LW_Jwlwjy ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Values are set by array index, so index i must stay the parameter for the i-th listed
        /// column whenever columns are added or reordered.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Jwlwjy model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_LW_Jwlwjy(");
            strSql.Append("BXH,BZ,GJMC,GLFMC,ISGL,JYJE,LWZL)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@BZ,@GJMC,@GLFMC,@ISGL,@JYJE,@LWZL)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@BZ", SqlDbType.VarChar, 200), new SqlParameter("@GJMC", SqlDbType.VarChar, 200), new SqlParameter("@GLFMC", SqlDbType.VarChar, 200), new SqlParameter("@ISGL", SqlDbType.Int, 4), new SqlParameter("@JYJE", SqlDbType.Decimal, 9), new SqlParameter("@LWZL", SqlDbType.Int, 4) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.BZ;
            parameters[2].Value = model.GJMC;
            parameters[3].Value = model.GLFMC;
            parameters[4].Value = model.ISGL;
            parameters[5].Value = model.JYJE;
            parameters[6].Value = model.LWZL;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
