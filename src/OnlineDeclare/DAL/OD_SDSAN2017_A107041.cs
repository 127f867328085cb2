/*
 * Saves and reads rows of the OD_SDSAN2017_A107041 table, which are grouped by BXH, through
 * DbHelperSQL. DeleteAddTran puts the delete from GetDeleteSql ahead of one insert per model from
 * GetAddSql and runs the list with ExecuteSqlTran. GetList returns matching rows as a DataSet, and
 * DataRowToModel converts one row into a model, leaving database NULLs at the model's defaults.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SDSAN2017_A107041
    {
        /// <summary>
        /// Replaces the whole BXH group with lst. The delete comes first, so it cannot remove the
        /// new rows. An empty list only deletes, and a null list throws while the commands are
        /// being built. For example, inBXH 12 with three models gives four commands. The BXH
        /// written for each row is the model's own value.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107041> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107041 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// When strWhere has only whitespace or nothing, there is no WHERE clause and every row
        /// comes back. Otherwise the text is appended after " where " unchanged. A null strWhere
        /// throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BND,ERJLY,HJ,QEND,QYND,SJLY,YJLY ");
            strSql.Append(" FROM OD_SDSAN2017_A107041 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row returns a default model. Each column is read only when its text is non-empty,
        /// so DBNull leaves the field at its default. The three text fields ERJLY, SJLY and YJLY
        /// are copied as strings, and the other fields are parsed in the current culture.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107041 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107041 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107041();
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
                if ((row["BND"] != null) && (row["BND"].ToString() != ""))
                {
                    model.BND = decimal.Parse(row["BND"].ToString());
                }
                if ((row["ERJLY"] != null) && (row["ERJLY"].ToString() != ""))
                {
                    model.ERJLY = row["ERJLY"].ToString();
                }
                if ((row["HJ"] != null) && (row["HJ"].ToString() != ""))
                {
                    model.HJ = decimal.Parse(row["HJ"].ToString());
                }
                if ((row["QEND"] != null) && (row["QEND"].ToString() != ""))
                {
                    model.QEND = decimal.Parse(row["QEND"].ToString());
                }
                if ((row["QYND"] != null) && (row["QYND"].ToString() != ""))
                {
                    model.QYND = decimal.Parse(row["QYND"].ToString());
                }
                if ((row["SJLY"] != null) && (row["SJLY"].ToString() != ""))
                {
                    model.SJLY = row["SJLY"].ToString();
                }
                if ((row["YJLY"] != null) && (row["YJLY"].ToString() != ""))
                {
                    model.YJLY = row["YJLY"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Builds, but does not run, the delete for one BXH group. The pair's value is the
        /// SqlParameter array that belongs to the SQL text.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SDSAN2017_A107041 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// The nine columns, nine placeholders and nine parameters must stay in step. Parameters
        /// bind by name, so each Value assignment only needs the index of its matching array entry.
        /// A new column must also be added to GetList and DataRowToModel.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107041 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SDSAN2017_A107041(");
            strSql.Append("BXH,LC,BND,ERJLY,HJ,QEND,QYND,SJLY,YJLY)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BND,@ERJLY,@HJ,@QEND,@QYND,@SJLY,@YJLY)");
            // The VarChar parameters ERJLY, SJLY and YJLY send at most 200 characters each. The
            // other parameters are Int or Decimal.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BND", SqlDbType.Decimal, 9), new SqlParameter("@ERJLY", SqlDbType.VarChar, 200), new SqlParameter("@HJ", SqlDbType.Decimal, 9), new SqlParameter("@QEND", SqlDbType.Decimal, 9), new SqlParameter("@QYND", SqlDbType.Decimal, 9), new SqlParameter("@SJLY", SqlDbType.VarChar, 200), new SqlParameter("@YJLY", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BND;
            parameters[3].Value = model.ERJLY;
            parameters[4].Value = model.HJ;
            parameters[5].Value = model.QEND;
            parameters[6].Value = model.QYND;
            parameters[7].Value = model.SJLY;
            parameters[8].Value = model.YJLY;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
