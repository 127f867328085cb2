/*
 * Maps table OD_GL_G000000_3 to Model.OD_GL_G000000_3, with two date columns and, apart from BXH
 * and LC, text columns. Lookups run through DbHelperSQL.Query and become models via
 * DataRowToModel. Writes run either directly through ExecuteSql or, for replacing a BXH's rows, as
 * a list of prepared commands passed to ExecuteSqlTran. GetDeleteSql and GetAddSql supply that
 * list, and DeleteAddTran fixes its order.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_GL_G000000_3
    {
        /// <summary>
        /// The bool is true only when ExecuteSql returns more than zero. Rows for every LC under
        /// this BXH go together.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_G000000_3 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Returns the first row for BXH as a model, or null when the table has none; other rows
        /// under the same BXH are ignored.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G000000_3 GetModel(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,GJ303,RZJZRQ307,RZQSRQ306,SFZJHM305,SFZJMC304,WRFMC308,XM302,ZWMC301 from OD_GL_G000000_3 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Checking the count before reading Rows[0] keeps a miss from throwing and turns it
            // into a null result.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// With lst holding, say, three models, the command list holds four entries: the delete for
        /// inBXH followed by three inserts in lst's order. Nothing is sent to the database until
        /// ExecuteSqlTran receives the full list.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G000000_3> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G000000_3 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Narrows the lookup to one BXH and LC pair and returns null when that pair has no row.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G000000_3 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,GJ303,RZJZRQ307,RZQSRQ306,SFZJHM305,SFZJMC304,WRFMC308,XM302,ZWMC301 from OD_GL_G000000_3 ");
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
        /// Returns a DataSet whose first table holds the ten columns for every row that strWhere
        /// admits; strWhere is placed in the SQL as given.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,GJ303,RZJZRQ307,RZQSRQ306,SFZJHM305,SFZJMC304,WRFMC308,XM302,ZWMC301 ");
            strSql.Append(" FROM OD_GL_G000000_3 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Builds a fresh model from row; a null row gives a model holding only defaults rather
        /// than null, and a row lacking any of the ten columns throws from the DataRow indexer.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G000000_3 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G000000_3 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G000000_3();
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
                // Text columns have no empty-string test, so a NULL here becomes the empty string
                // in the model instead of staying unset.
                if (row["GJ303"] != null)
                {
                    model.GJ303 = row["GJ303"].ToString();
                }
                // Dates go through text: the column value is turned into a string and read back by
                // DateTime.Parse, both under the current culture. A NULL has an empty string form,
                // so it skips the parse and leaves the property at its default.
                if ((row["RZJZRQ307"] != null) && (row["RZJZRQ307"].ToString() != ""))
                {
                    model.RZJZRQ307 = DateTime.Parse(row["RZJZRQ307"].ToString());
                }
                if ((row["RZQSRQ306"] != null) && (row["RZQSRQ306"].ToString() != ""))
                {
                    model.RZQSRQ306 = DateTime.Parse(row["RZQSRQ306"].ToString());
                }
                if (row["SFZJHM305"] != null)
                {
                    model.SFZJHM305 = row["SFZJHM305"].ToString();
                }
                if (row["SFZJMC304"] != null)
                {
                    model.SFZJMC304 = row["SFZJMC304"].ToString();
                }
                if (row["WRFMC308"] != null)
                {
                    model.WRFMC308 = row["WRFMC308"].ToString();
                }
                if (row["XM302"] != null)
                {
                    model.XM302 = row["XM302"].ToString();
                }
                if (row["ZWMC301"] != null)
                {
                    model.ZWMC301 = row["ZWMC301"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Builds the same delete that Delete runs but does not execute it. The key is the SQL
        /// text, and the value is the SqlParameter[] stored as object, the pair shape that
        /// DeleteAddTran passes to ExecuteSqlTran.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_G000000_3 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G000000_3 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_G000000_3(");
            strSql.Append("BXH,LC,GJ303,RZJZRQ307,RZQSRQ306,SFZJHM305,SFZJMC304,WRFMC308,XM302,ZWMC301)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@GJ303,@RZJZRQ307,@RZQSRQ306,@SFZJHM305,@SFZJMC304,@WRFMC308,@XM302,@ZWMC301)");
            // The two date parameters are declared as SqlDbType.DateTime with no size; the text
            // parameters are VarChar with size 200.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@GJ303", SqlDbType.VarChar, 200), new SqlParameter("@RZJZRQ307", SqlDbType.DateTime), new SqlParameter("@RZQSRQ306", SqlDbType.DateTime), new SqlParameter("@SFZJHM305", SqlDbType.VarChar, 200), new SqlParameter("@SFZJMC304", SqlDbType.VarChar, 200), new SqlParameter("@WRFMC308", SqlDbType.VarChar, 200), new SqlParameter("@XM302", SqlDbType.VarChar, 200), new SqlParameter("@ZWMC301", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.GJ303;
            parameters[3].Value = model.RZJZRQ307;
            parameters[4].Value = model.RZQSRQ306;
            parameters[5].Value = model.SFZJHM305;
            parameters[6].Value = model.SFZJMC304;
            parameters[7].Value = model.WRFMC308;
            parameters[8].Value = model.XM302;
            parameters[9].Value = model.ZWMC301;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
