/*
 * Reads and writes rows of the OD_GL_GX_Gxdxxx table, which mixes int, text and decimal columns
 * and is filtered by BXH and LC. Single-row reads and GetList run through DbHelperSQL.Query, and
 * single rows map through DataRowToModel. GetDeleteSql and GetAddSql return SQL text with
 * parameters for this class's DeleteAddTran. The same pair is also used by the OD_GL_GX class,
 * which puts them into a larger command list.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_GL_GX_Gxdxxx
    {
        /// <summary>
        /// Deletes only the row with this BXH and LC, unlike GetDeleteSql, which removes every LC
        /// under a BXH. Returns true when at least one row was affected.
        /// </summary>
        public bool Delete(int BXH,int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_GX_Gxdxxx ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Looks up one BXH/LC pair and maps the first row, or returns null when absent.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxdxxx GetModel(int BXH,int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,ISGL,GXLB,GLFMC,GJDM,GJMC,JYJE,DJFF,BZ from OD_GL_GX_Gxdxxx ");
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
        /// Clears every row for inBXH, then inserts the given models in list order within one
        /// ExecuteSqlTran call. An empty list only clears the group, and a null list throws at the
        /// foreach.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxdxxx> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxdxxx g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Appends strWhere as the WHERE clause unless it is blank, so "" lists the whole table. A
        /// null strWhere throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,ISGL,GXLB,GLFMC,GJDM,GJMC,JYJE,DJFF,BZ ");
            strSql.Append(" FROM OD_GL_GX_Gxdxxx ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// ISGL, GXLB and DJFF are parsed as int, and JYJE as decimal, each only when its text is
        /// non-empty. So a NULL in any of them leaves the model's default. GLFMC, GJDM, GJMC and BZ
        /// are copied as text, giving "" for NULL. A null row returns a model holding only
        /// defaults.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxdxxx DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxdxxx model = new Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxdxxx();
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
                if ((row["ISGL"] != null) && (row["ISGL"].ToString() != ""))
                {
                    model.ISGL = int.Parse(row["ISGL"].ToString());
                }
                if ((row["GXLB"] != null) && (row["GXLB"].ToString() != ""))
                {
                    model.GXLB = int.Parse(row["GXLB"].ToString());
                }
                if (row["GLFMC"] != null)
                {
                    model.GLFMC = row["GLFMC"].ToString();
                }
                if (row["GJDM"] != null)
                {
                    model.GJDM = row["GJDM"].ToString();
                }
                if (row["GJMC"] != null)
                {
                    model.GJMC = row["GJMC"].ToString();
                }
                if ((row["JYJE"] != null) && (row["JYJE"].ToString() != ""))
                {
                    model.JYJE = decimal.Parse(row["JYJE"].ToString());
                }
                if ((row["DJFF"] != null) && (row["DJFF"].ToString() != ""))
                {
                    model.DJFF = int.Parse(row["DJFF"].ToString());
                }
                if (row["BZ"] != null)
                {
                    model.BZ = row["BZ"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Matches on BXH alone, so it removes all LC rows of that group. It is returned as a
        /// text/parameter pair and not run here.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_GX_Gxdxxx ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds the ten-column insert. Index 7 is JYJE, the only Decimal, and indexes 2, 3 and 8
        /// are the int columns ISGL, GXLB and DJFF. Keep array positions, placeholders and the
        /// column list aligned, because values are set by index.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxdxxx model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_GX_Gxdxxx(");
            strSql.Append("BXH,LC,ISGL,GXLB,GLFMC,GJDM,GJMC,JYJE,DJFF,BZ)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@ISGL,@GXLB,@GLFMC,@GJDM,@GJMC,@JYJE,@DJFF,@BZ)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@ISGL", SqlDbType.Int, 4), new SqlParameter("@GXLB", SqlDbType.Int, 4), new SqlParameter("@GLFMC", SqlDbType.VarChar, 200), new SqlParameter("@GJDM", SqlDbType.VarChar, 200), new SqlParameter("@GJMC", SqlDbType.VarChar, 200), new SqlParameter("@JYJE", SqlDbType.Decimal, 9), new SqlParameter("@DJFF", SqlDbType.Int, 4), new SqlParameter("@BZ", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.ISGL;
            parameters[3].Value = model.GXLB;
            parameters[4].Value = model.GLFMC;
            parameters[5].Value = model.GJDM;
            parameters[6].Value = model.GJMC;
            parameters[7].Value = model.JYJE;
            parameters[8].Value = model.DJFF;
            parameters[9].Value = model.BZ;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
