/*
 * Reads and writes rows of the OD_SDSAN2017_A000000_1 table with DbHelperSQL, and maps them to the
 * Model class of the same name. GetModel runs a parameterized select on BXH and LC and hands the
 * first row to DataRowToModel. GetList runs a select with a filter written by the caller. For
 * saving, GetDeleteSql and GetAddSql build SQL-and-parameter pairs that DeleteAddTran queues,
 * delete first, for one ExecuteSqlTran call. The standalone Delete runs at once instead.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SDSAN2017_A000000_1
    {
        /// <summary>
        /// Deletes every row with this BXH. Returns false when no row matched.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SDSAN2017_A000000_1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// LC is matched as an Int but is not among the selected columns, so the returned model
        /// never carries it. Only the first matching row is mapped, and null means no match.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A000000_1 GetModel(int BXH,int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,CYRS104,GJXZJZHY105,SSHYMXDM102,ZCZE103 from OD_SDSAN2017_A000000_1 ");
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
        /// Example: inBXH 3 and two models queue three commands, the delete for 3 followed by two
        /// inserts. An empty list only clears BXH 3. Inserts use each model's own BXH, not inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH,List<Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A000000_1> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A000000_1 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,CYRS104,GJXZJZHY105,SSHYMXDM102,ZCZE103 ");
            strSql.Append(" FROM OD_SDSAN2017_A000000_1 ");
            // strWhere goes in unchanged after " where ". An empty or blank filter selects all
            // rows, and a null filter throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Three of the four data columns are parsed as int. A DBNull reads back as an empty string
        /// and is skipped, so that field keeps the new model's initial value.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A000000_1 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A000000_1 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A000000_1();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["CYRS104"] != null) && (row["CYRS104"].ToString() != ""))
                {
                    model.CYRS104 = int.Parse(row["CYRS104"].ToString());
                }
                if ((row["GJXZJZHY105"] != null) && (row["GJXZJZHY105"].ToString() != ""))
                {
                    model.GJXZJZHY105 = int.Parse(row["GJXZJZHY105"].ToString());
                }
                // SSHYMXDM102 is text and only null-checked, so a database NULL becomes an empty
                // string here.
                if (row["SSHYMXDM102"] != null)
                {
                    model.SSHYMXDM102 = row["SSHYMXDM102"].ToString();
                }
                if ((row["ZCZE103"] != null) && (row["ZCZE103"].ToString() != ""))
                {
                    model.ZCZE103 = int.Parse(row["ZCZE103"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the delete unexecuted: the key is the SQL text and the value is the SqlParameter
        /// array, for DeleteAddTran.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SDSAN2017_A000000_1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Parameter order in the array must line up with the index assignments below. BXH,
        /// CYRS104, GJXZJZHY105 and ZCZE103 go out as Int, matching how DataRowToModel parses them
        /// back.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A000000_1 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SDSAN2017_A000000_1(");
            strSql.Append("BXH,CYRS104,GJXZJZHY105,SSHYMXDM102,ZCZE103)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@CYRS104,@GJXZJZHY105,@SSHYMXDM102,@ZCZE103)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@CYRS104", SqlDbType.Int, 4), new SqlParameter("@GJXZJZHY105", SqlDbType.Int, 4), new SqlParameter("@SSHYMXDM102", SqlDbType.VarChar, 200), new SqlParameter("@ZCZE103", SqlDbType.Int, 4) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.CYRS104;
            parameters[2].Value = model.GJXZJZHY105;
            parameters[3].Value = model.SSHYMXDM102;
            parameters[4].Value = model.ZCZE103;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
