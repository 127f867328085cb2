/*
 * Reads and writes rows of table OD_GL_G106000, grouped by BXH with LC distinguishing rows of one
 * group. The select methods run through DbHelperSQL and map rows with DataRowToModel, and Delete
 * clears one BXH. GetDeleteSql and GetAddSql each return SQL text plus a SqlParameter array
 * without executing, and DeleteAddTran places one delete and then an insert per model in a list
 * for DbHelperSQL.ExecuteSqlTran, so the BXH's stored rows become the supplied list.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_GL_G106000
    {
        /// <summary>
        /// Clears every LC row under the BXH at once; true means the affected count was greater
        /// than zero, so deleting an absent BXH gives false.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_G106000 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Only BXH is filtered, so the model is built from the first row the query yields, which
        /// is not fixed among several LC rows as there is no ORDER BY; returns null if none match.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G106000 GetModel(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BL,GLFMC,GLJYNR,JYJE from OD_GL_G106000 ");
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
        /// Delete comes first so the inserted rows survive it, and the inserts run in list order.
        /// With an empty list the BXH is simply cleared; a null list throws in the foreach before
        /// any SQL is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G106000> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G106000 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G106000 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BL,GLFMC,GLJYNR,JYJE from OD_GL_G106000 ");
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
        /// strWhere is inserted after where as-is and must be a whole condition such as LC=2; empty
        /// or space-only input returns the full table, and null throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BL,GLFMC,GLJYNR,JYJE ");
            strSql.Append(" FROM OD_GL_G106000 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row returns the new model untouched. ToString turns a database null into an empty
        /// string, so BXH, LC, BL and JYJE skip it and keep the model's values, whereas GLFMC and
        /// GLJYNR are set to empty.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G106000 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G106000 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G106000();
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
                if ((row["BL"] != null) && (row["BL"].ToString() != ""))
                {
                    model.BL = decimal.Parse(row["BL"].ToString());
                }
                if (row["GLFMC"] != null)
                {
                    model.GLFMC = row["GLFMC"].ToString();
                }
                if (row["GLJYNR"] != null)
                {
                    model.GLJYNR = row["GLJYNR"].ToString();
                }
                if ((row["JYJE"] != null) && (row["JYJE"].ToString() != ""))
                {
                    model.JYJE = decimal.Parse(row["JYJE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the delete statement and its SqlParameter array, the latter held as object, for
        /// queuing; it does not run anything.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_G106000 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Each parameter index must match the position of its column in the insert text; the text
        /// parameters are VarChar of size 200.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G106000 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_G106000(");
            strSql.Append("BXH,LC,BL,GLFMC,GLJYNR,JYJE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BL,@GLFMC,@GLJYNR,@JYJE)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BL", SqlDbType.Decimal, 9), new SqlParameter("@GLFMC", SqlDbType.VarChar, 200), new SqlParameter("@GLJYNR", SqlDbType.VarChar, 200), new SqlParameter("@JYJE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BL;
            parameters[3].Value = model.GLFMC;
            parameters[4].Value = model.GLJYNR;
            parameters[5].Value = model.JYJE;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
