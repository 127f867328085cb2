/*
 * Reads and writes rows of the OD_GL_Glgxb table, where each row holds BXH and six text fields.
 * Delete and GetModel act on one BXH and LC pair, while GetDeleteSql, and so DeleteAddTran, clears
 * every row for a BXH before inserting the new list. DataRowToModel maps a row from GetModel or
 * GetList into the model. The write builders return (SQL text, SqlParameter[]) pairs for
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

    public class OD_GL_Glgxb
    {
        /// <summary>
        /// Removes only rows that match both BXH and LC, which is narrower than GetDeleteSql. It
        /// returns true only when ExecuteSql reports more than zero, so an unmatched pair gives
        /// false.
        /// </summary>
        public bool Delete(int BXH,int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_Glgxb ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// LC is used only in the filter and is not selected, so the model gets no LC from this
        /// query. No match returns null, and when several rows match only the first is mapped.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Glgxb GetModel(int BXH,int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,DZ,FDDBR,GJMC,GLFMC,GLGXLX,NSRSBH from OD_GL_Glgxb ");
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
        /// Sends the delete pair first, then one insert per model. An empty lst just clears the
        /// BXH. Inserts use each model's own BXH, not inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Glgxb> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Glgxb g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is appended after WHERE as written. Blank text returns all rows, and null
        /// throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,DZ,FDDBR,GJMC,GLFMC,GLGXLX,NSRSBH ");
            strSql.Append(" FROM OD_GL_Glgxb ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Glgxb DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Glgxb model = new Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Glgxb();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                // Text columns are checked only for null, and a DBNull cell prints as an empty
                // string. A NULL DZ therefore arrives in the model as "" rather than null, and the
                // same holds for the other text fields below.
                if (row["DZ"] != null)
                {
                    model.DZ = row["DZ"].ToString();
                }
                if (row["FDDBR"] != null)
                {
                    model.FDDBR = row["FDDBR"].ToString();
                }
                if (row["GJMC"] != null)
                {
                    model.GJMC = row["GJMC"].ToString();
                }
                if (row["GLFMC"] != null)
                {
                    model.GLFMC = row["GLFMC"].ToString();
                }
                if (row["GLGXLX"] != null)
                {
                    model.GLGXLX = row["GLGXLX"].ToString();
                }
                if (row["NSRSBH"] != null)
                {
                    model.NSRSBH = row["NSRSBH"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Matches on BXH only, so inside DeleteAddTran it removes every LC under that BXH. This is
        /// wider than Delete, which also requires LC.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_Glgxb ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Writes BXH and the six text fields but no LC column. A null string property leaves its
        /// parameter without a value, which SqlClient reports as a missing parameter when the
        /// command runs.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Glgxb model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_Glgxb(");
            strSql.Append("BXH,DZ,FDDBR,GJMC,GLFMC,GLGXLX,NSRSBH)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@DZ,@FDDBR,@GJMC,@GLFMC,@GLGXLX,@NSRSBH)");
            // Each text parameter is declared as VarChar with size 200, and index 0 is BXH
            // followed by the six fields in the column order of the text.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@DZ", SqlDbType.VarChar, 200), new SqlParameter("@FDDBR", SqlDbType.VarChar, 200), new SqlParameter("@GJMC", SqlDbType.VarChar, 200), new SqlParameter("@GLFMC", SqlDbType.VarChar, 200), new SqlParameter("@GLGXLX", SqlDbType.VarChar, 200), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.DZ;
            parameters[2].Value = model.FDDBR;
            parameters[3].Value = model.GJMC;
            parameters[4].Value = model.GLFMC;
            parameters[5].Value = model.GLGXLX;
            parameters[6].Value = model.NSRSBH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
