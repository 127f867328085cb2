/*
 * Reads, deletes and bulk-replaces OD_GL_Rtzjb rows, which hold text, decimal, int and two
 * DateTime fields per entry. Single rows are addressed by BXH and LC, while GetDeleteSql clears
 * all rows of a BXH. DeleteAddTran queues that delete, then one insert per model, and passes the
 * list to DbHelperSQL.ExecuteSqlTran. Reads go through DbHelperSQL.Query and DataRowToModel.
 * GetAddSql and GetDeleteSql return (SQL, SqlParameter[]) pairs without running them.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_GL_Rtzjb
    {
        /// <summary>
        /// Returns true when a row matching both keys was deleted. Other rows of the same BXH are
        /// kept.
        /// </summary>
        public bool Delete(int BXH,int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_Rtzjb ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// LC filters the rows but is not selected, so it is not set on the returned model. No
        /// match gives null, and several matches give the first row.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Rtzjb GetModel(int BXH,int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,BZ,DBF,DBFL,DBFMC,GJMC,GLFMC,JWORJN,LL,LXSR,LXZC,RCJE,RRJE,RZENDTIME,RZSTRATIME from OD_GL_Rtzjb ");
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
        /// Deletes, then inserts, for one BXH. An empty list leaves the BXH with no rows. Inserts
        /// take BXH from each model, so a model holding another BXH is stored under that key.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Rtzjb> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Rtzjb g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is appended as SQL text after WHERE. Blank text returns every row, and a null
        /// string throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,BZ,DBF,DBFL,DBFMC,GJMC,GLFMC,JWORJN,LL,LXSR,LXZC,RCJE,RRJE,RZENDTIME,RZSTRATIME ");
            strSql.Append(" FROM OD_GL_Rtzjb ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// DBNull.ToString() is "", so numeric and date columns that are NULL keep their defaults.
        /// BZ, DBFMC, GJMC and GLFMC become empty strings instead. A null row returns an
        /// all-default model.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Rtzjb DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Rtzjb model = new Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Rtzjb();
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
                if ((row["DBF"] != null) && (row["DBF"].ToString() != ""))
                {
                    model.DBF = decimal.Parse(row["DBF"].ToString());
                }
                if ((row["DBFL"] != null) && (row["DBFL"].ToString() != ""))
                {
                    model.DBFL = decimal.Parse(row["DBFL"].ToString());
                }
                if (row["DBFMC"] != null)
                {
                    model.DBFMC = row["DBFMC"].ToString();
                }
                if (row["GJMC"] != null)
                {
                    model.GJMC = row["GJMC"].ToString();
                }
                if (row["GLFMC"] != null)
                {
                    model.GLFMC = row["GLFMC"].ToString();
                }
                if ((row["JWORJN"] != null) && (row["JWORJN"].ToString() != ""))
                {
                    // The column JWORJN maps to the property JwOrJn. The same property feeds
                    // @JWORJN in GetAddSql.
                    model.JwOrJn = int.Parse(row["JWORJN"].ToString());
                }
                if ((row["LL"] != null) && (row["LL"].ToString() != ""))
                {
                    model.LL = decimal.Parse(row["LL"].ToString());
                }
                if ((row["LXSR"] != null) && (row["LXSR"].ToString() != ""))
                {
                    model.LXSR = decimal.Parse(row["LXSR"].ToString());
                }
                if ((row["LXZC"] != null) && (row["LXZC"].ToString() != ""))
                {
                    model.LXZC = decimal.Parse(row["LXZC"].ToString());
                }
                if ((row["RCJE"] != null) && (row["RCJE"].ToString() != ""))
                {
                    model.RCJE = decimal.Parse(row["RCJE"].ToString());
                }
                if ((row["RRJE"] != null) && (row["RRJE"].ToString() != ""))
                {
                    model.RRJE = decimal.Parse(row["RRJE"].ToString());
                }
                if ((row["RZENDTIME"] != null) && (row["RZENDTIME"].ToString() != ""))
                {
                    // The DateTime makes a text round trip through ToString and DateTime.Parse
                    // under the current culture. The default format prints whole seconds, so a
                    // time with 15.5 seconds comes back with 15.
                    model.RZEndTime = DateTime.Parse(row["RZENDTIME"].ToString());
                }
                if ((row["RZSTRATIME"] != null) && (row["RZSTRATIME"].ToString() != ""))
                {
                    // The column RZSTRATIME maps to RZStraTime and is parsed the same way as
                    // RZENDTIME.
                    model.RZStraTime = DateTime.Parse(row["RZSTRATIME"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Unlike Delete, this matches on BXH only, so it removes every LC for that BXH.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_Rtzjb ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Values are assigned by index in the column order of the insert. The two DateTime
        /// parameters are declared without a size.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Rtzjb model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_Rtzjb(");
            strSql.Append("BXH,BZ,DBF,DBFL,DBFMC,GJMC,GLFMC,JWORJN,LL,LXSR,LXZC,RCJE,RRJE,RZENDTIME,RZSTRATIME)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@BZ,@DBF,@DBFL,@DBFMC,@GJMC,@GLFMC,@JWORJN,@LL,@LXSR,@LXZC,@RCJE,@RRJE,@RZENDTIME,@RZSTRATIME)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@BZ", SqlDbType.VarChar, 200), new SqlParameter("@DBF", SqlDbType.Decimal, 9), new SqlParameter("@DBFL", SqlDbType.Decimal, 9), new SqlParameter("@DBFMC", SqlDbType.VarChar, 200), new SqlParameter("@GJMC", SqlDbType.VarChar, 200), new SqlParameter("@GLFMC", SqlDbType.VarChar, 200), new SqlParameter("@JWORJN", SqlDbType.Int, 4), new SqlParameter("@LL", SqlDbType.Decimal, 9), new SqlParameter("@LXSR", SqlDbType.Decimal, 9), new SqlParameter("@LXZC", SqlDbType.Decimal, 9), new SqlParameter("@RCJE", SqlDbType.Decimal, 9), new SqlParameter("@RRJE", SqlDbType.Decimal, 9), new SqlParameter("@RZENDTIME", SqlDbType.DateTime), new SqlParameter("@RZSTRATIME", SqlDbType.DateTime) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.BZ;
            parameters[2].Value = model.DBF;
            parameters[3].Value = model.DBFL;
            parameters[4].Value = model.DBFMC;
            parameters[5].Value = model.GJMC;
            parameters[6].Value = model.GLFMC;
            parameters[7].Value = model.JwOrJn;
            parameters[8].Value = model.LL;
            parameters[9].Value = model.LXSR;
            parameters[10].Value = model.LXZC;
            parameters[11].Value = model.RCJE;
            parameters[12].Value = model.RRJE;
            parameters[13].Value = model.RZEndTime;
            parameters[14].Value = model.RZStraTime;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
