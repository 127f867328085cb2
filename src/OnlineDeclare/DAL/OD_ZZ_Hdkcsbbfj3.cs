/*
 * Reads and writes rows of table OD_ZZ_Hdkcsbbfj3, grouped by the BXH column, and sends every
 * database call through DbHelperSQL. DeleteAddTran replaces all rows for one BXH. It queues the
 * command from GetDeleteSql, then one command from GetAddSql per model, and passes the ordered
 * list to DbHelperSQL.ExecuteSqlTran in a single call. GetList returns rows as a DataSet, and
 * DataRowToModel turns one such row back into a model. The class keeps no state between calls.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_Hdkcsbbfj3
    {
        /// <summary>
        /// Three models give four commands: the delete, then three inserts. The delete goes first
        /// so it cannot remove the rows just inserted under the same BXH. An empty list leaves only
        /// the delete. A null list throws in the foreach before ExecuteSqlTran runs. Each insert
        /// takes the model's own BXH, not inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hdkcsbbfj3> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hdkcsbbfj3 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is appended word for word after " where ", so it must be a complete SQL
        /// condition. Blank text returns every row, and null throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,CPMC,DQYXDLNCPJXSE,DQZYYWCB,KCL,NCPHYL,XH ");
            strSql.Append(" FROM OD_ZZ_Hdkcsbbfj3 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row yields a model with only its initial values. Numbers are parsed from their
        /// string form. A DBNull, whose text is empty, is skipped, and text that is not a number
        /// throws FormatException.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hdkcsbbfj3 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hdkcsbbfj3 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hdkcsbbfj3();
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
                // Text columns test only for null, so a DBNull here becomes an empty string.
                if (row["CPMC"] != null)
                {
                    model.CPMC = row["CPMC"].ToString();
                }
                if ((row["DQYXDLNCPJXSE"] != null) && (row["DQYXDLNCPJXSE"].ToString() != ""))
                {
                    model.DQYXDLNCPJXSE = decimal.Parse(row["DQYXDLNCPJXSE"].ToString());
                }
                if ((row["DQZYYWCB"] != null) && (row["DQZYYWCB"].ToString() != ""))
                {
                    model.DQZYYWCB = decimal.Parse(row["DQZYYWCB"].ToString());
                }
                if ((row["KCL"] != null) && (row["KCL"].ToString() != ""))
                {
                    model.KCL = decimal.Parse(row["KCL"].ToString());
                }
                if ((row["NCPHYL"] != null) && (row["NCPHYL"].ToString() != ""))
                {
                    model.NCPHYL = decimal.Parse(row["NCPHYL"].ToString());
                }
                if (row["XH"] != null)
                {
                    model.XH = row["XH"].ToString();
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_Hdkcsbbfj3 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hdkcsbbfj3 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_Hdkcsbbfj3(");
            strSql.Append("BXH,LC,CPMC,DQYXDLNCPJXSE,DQZYYWCB,KCL,NCPHYL,XH)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@CPMC,@DQYXDLNCPJXSE,@DQZYYWCB,@KCL,@NCPHYL,@XH)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@CPMC", SqlDbType.VarChar, 200), new SqlParameter("@DQYXDLNCPJXSE", SqlDbType.Decimal, 9), new SqlParameter("@DQZYYWCB", SqlDbType.Decimal, 9), new SqlParameter("@KCL", SqlDbType.Decimal, 9), new SqlParameter("@NCPHYL", SqlDbType.Decimal, 9), new SqlParameter("@XH", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.CPMC;
            parameters[3].Value = model.DQYXDLNCPJXSE;
            parameters[4].Value = model.DQZYYWCB;
            parameters[5].Value = model.KCL;
            parameters[6].Value = model.NCPHYL;
            parameters[7].Value = model.XH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
