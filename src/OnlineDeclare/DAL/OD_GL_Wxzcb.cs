/*
 * Reads, deletes and bulk-replaces OD_GL_Wxzcb rows, each holding BXH and ten decimal amount
 * columns. Delete and GetDeleteSql address rows by BXH alone, while GetModel uses BXH and LC.
 * DeleteAddTran queues the delete, then one insert per model, and passes them to
 * DbHelperSQL.ExecuteSqlTran. Reads map rows through DataRowToModel.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_GL_Wxzcb
    {
        /// <summary>
        /// Deletes every row for this BXH. Returns true if any existed.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_Wxzcb ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Takes LC as a second filter, which Delete does not. LC is not selected, so only the
        /// listed columns are set. No match returns null, and otherwise the first row is mapped.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Wxzcb GetModel(int BXH,int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,CRJNFGLJE,CRJNGLJE,CRJWFGLJE,CRJWGLJE,CRZJE,SRJNFGLJE,SRJNGLJE,SRJWFGLJE,SRJWGLJE,SRZJE from OD_GL_Wxzcb ");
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
        /// The delete is queued first, so the inserts replace the BXH's rows. An empty list clears
        /// the BXH. Each insert uses its own model's BXH, not inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Wxzcb> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Wxzcb g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is appended as SQL text after WHERE. Whitespace-only text selects every row,
        /// and a null string throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,CRJNFGLJE,CRJNGLJE,CRJWFGLJE,CRJWGLJE,CRZJE,SRJNFGLJE,SRJNGLJE,SRJWFGLJE,SRJWGLJE,SRZJE ");
            strSql.Append(" FROM OD_GL_Wxzcb ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Each amount is skipped when it is DBNull, because DBNull's ToString gives "", so the
        /// model keeps its default. A null row yields an all-default model.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Wxzcb DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Wxzcb model = new Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Wxzcb();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["CRJNFGLJE"] != null) && (row["CRJNFGLJE"].ToString() != ""))
                {
                    model.CRJNFGLJE = decimal.Parse(row["CRJNFGLJE"].ToString());
                }
                if ((row["CRJNGLJE"] != null) && (row["CRJNGLJE"].ToString() != ""))
                {
                    model.CRJNGLJE = decimal.Parse(row["CRJNGLJE"].ToString());
                }
                if ((row["CRJWFGLJE"] != null) && (row["CRJWFGLJE"].ToString() != ""))
                {
                    model.CRJWFGLJE = decimal.Parse(row["CRJWFGLJE"].ToString());
                }
                if ((row["CRJWGLJE"] != null) && (row["CRJWGLJE"].ToString() != ""))
                {
                    model.CRJWGLJE = decimal.Parse(row["CRJWGLJE"].ToString());
                }
                if ((row["CRZJE"] != null) && (row["CRZJE"].ToString() != ""))
                {
                    // CRZJE is read as stored. Nothing here sums the other CR amounts into it.
                    model.CRZJE = decimal.Parse(row["CRZJE"].ToString());
                }
                if ((row["SRJNFGLJE"] != null) && (row["SRJNFGLJE"].ToString() != ""))
                {
                    model.SRJNFGLJE = decimal.Parse(row["SRJNFGLJE"].ToString());
                }
                if ((row["SRJNGLJE"] != null) && (row["SRJNGLJE"].ToString() != ""))
                {
                    model.SRJNGLJE = decimal.Parse(row["SRJNGLJE"].ToString());
                }
                if ((row["SRJWFGLJE"] != null) && (row["SRJWFGLJE"].ToString() != ""))
                {
                    // The column SRJWFGLJE maps to the property SRJwFGLJE. The same property feeds
                    // @SRJWFGLJE in GetAddSql, so the two stay in step.
                    model.SRJwFGLJE = decimal.Parse(row["SRJWFGLJE"].ToString());
                }
                if ((row["SRJWGLJE"] != null) && (row["SRJWGLJE"].ToString() != ""))
                {
                    model.SRJWGLJE = decimal.Parse(row["SRJWGLJE"].ToString());
                }
                if ((row["SRZJE"] != null) && (row["SRZJE"].ToString() != ""))
                {
                    // SRZJE is likewise taken from the row and not computed from the SR amounts.
                    model.SRZJE = decimal.Parse(row["SRZJE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Uses the same WHERE as Delete. The pair is returned unrun so it can head a command list.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_Wxzcb ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Parameter i gets the model value for the i-th column of the insert. Renaming a column
        /// means changing the column list, the placeholder, the array entry and the index
        /// assignment together.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_Wxzcb model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_Wxzcb(");
            strSql.Append("BXH,CRJNFGLJE,CRJNGLJE,CRJWFGLJE,CRJWGLJE,CRZJE,SRJNFGLJE,SRJNGLJE,SRJWFGLJE,SRJWGLJE,SRZJE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@CRJNFGLJE,@CRJNGLJE,@CRJWFGLJE,@CRJWGLJE,@CRZJE,@SRJNFGLJE,@SRJNGLJE,@SRJWFGLJE,@SRJWGLJE,@SRZJE)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@CRJNFGLJE", SqlDbType.Decimal, 9), new SqlParameter("@CRJNGLJE", SqlDbType.Decimal, 9), new SqlParameter("@CRJWFGLJE", SqlDbType.Decimal, 9), new SqlParameter("@CRJWGLJE", SqlDbType.Decimal, 9), new SqlParameter("@CRZJE", SqlDbType.Decimal, 9), new SqlParameter("@SRJNFGLJE", SqlDbType.Decimal, 9), new SqlParameter("@SRJNGLJE", SqlDbType.Decimal, 9), new SqlParameter("@SRJWFGLJE", SqlDbType.Decimal, 9), new SqlParameter("@SRJWGLJE", SqlDbType.Decimal, 9), new SqlParameter("@SRZJE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.CRJNFGLJE;
            parameters[2].Value = model.CRJNGLJE;
            parameters[3].Value = model.CRJWFGLJE;
            parameters[4].Value = model.CRJWGLJE;
            parameters[5].Value = model.CRZJE;
            parameters[6].Value = model.SRJNFGLJE;
            parameters[7].Value = model.SRJNGLJE;
            parameters[8].Value = model.SRJwFGLJE;
            parameters[9].Value = model.SRJWGLJE;
            parameters[10].Value = model.SRZJE;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
