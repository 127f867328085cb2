/*
 * Persists rows of table OD_ZZ_Hdkcsbbfj4, fifteen columns grouped by BXH, through DbHelperSQL. A
 * caller replaces the rows for a BXH with DeleteAddTran. It lists the GetDeleteSql command first
 * and a GetAddSql command for each model after it, then hands the list to
 * DbHelperSQL.ExecuteSqlTran. Reading goes the other way: GetList fetches rows into a DataSet and
 * DataRowToModel maps one row to a model. The select and insert column lists match, so a row read
 * back has the same fields that were written.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_Hdkcsbbfj4
    {
        /// <summary>
        /// Nothing is sent until every command is built. With two models the list holds the delete
        /// and two inserts, in that order. Placing the delete first keeps it from wiping the new
        /// rows. An empty lst therefore just clears that BXH, and a null lst throws before any SQL
        /// runs. The inserted rows carry each model's BXH, which is not compared with inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hdkcsbbfj4> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hdkcsbbfj4 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// The filter text is joined to the query as given, so callers pass a finished condition,
        /// for example one on BXH. An empty or whitespace strWhere selects all rows, and a null one
        /// throws NullReferenceException.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,CPMC,DQGJNCPSL,DQMJ,DQXSNCPSL,DQYXDKNCPJXSE,KCL,NCPGJSL,NCPPJGMDJ,QCKCNCPSL,QCPJMJ,SHL,SHSL,XH ");
            strSql.Append(" FROM OD_ZZ_Hdkcsbbfj4 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Each row[...] lookup throws if the table lacks that column, so the DataSet must carry
        /// all fifteen. A null row returns the model untouched. Numeric fields go through int.Parse
        /// or decimal.Parse on the cell's text. That text is empty for DBNull, so such cells are
        /// skipped and the property keeps its initial value.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hdkcsbbfj4 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hdkcsbbfj4 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hdkcsbbfj4();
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
                // Only CPMC and XH are text. They are copied whenever the cell object exists, so
                // DBNull turns into an empty string instead of staying unset.
                if (row["CPMC"] != null)
                {
                    model.CPMC = row["CPMC"].ToString();
                }
                if ((row["DQGJNCPSL"] != null) && (row["DQGJNCPSL"].ToString() != ""))
                {
                    model.DQGJNCPSL = decimal.Parse(row["DQGJNCPSL"].ToString());
                }
                if ((row["DQMJ"] != null) && (row["DQMJ"].ToString() != ""))
                {
                    model.DQMJ = decimal.Parse(row["DQMJ"].ToString());
                }
                if ((row["DQXSNCPSL"] != null) && (row["DQXSNCPSL"].ToString() != ""))
                {
                    model.DQXSNCPSL = decimal.Parse(row["DQXSNCPSL"].ToString());
                }
                if ((row["DQYXDKNCPJXSE"] != null) && (row["DQYXDKNCPJXSE"].ToString() != ""))
                {
                    model.DQYXDKNCPJXSE = decimal.Parse(row["DQYXDKNCPJXSE"].ToString());
                }
                if ((row["KCL"] != null) && (row["KCL"].ToString() != ""))
                {
                    model.KCL = decimal.Parse(row["KCL"].ToString());
                }
                if ((row["NCPGJSL"] != null) && (row["NCPGJSL"].ToString() != ""))
                {
                    model.NCPGJSL = decimal.Parse(row["NCPGJSL"].ToString());
                }
                if ((row["NCPPJGMDJ"] != null) && (row["NCPPJGMDJ"].ToString() != ""))
                {
                    model.NCPPJGMDJ = decimal.Parse(row["NCPPJGMDJ"].ToString());
                }
                if ((row["QCKCNCPSL"] != null) && (row["QCKCNCPSL"].ToString() != ""))
                {
                    model.QCKCNCPSL = decimal.Parse(row["QCKCNCPSL"].ToString());
                }
                if ((row["QCPJMJ"] != null) && (row["QCPJMJ"].ToString() != ""))
                {
                    model.QCPJMJ = decimal.Parse(row["QCPJMJ"].ToString());
                }
                if ((row["SHL"] != null) && (row["SHL"].ToString() != ""))
                {
                    model.SHL = decimal.Parse(row["SHL"].ToString());
                }
                if ((row["SHSL"] != null) && (row["SHSL"].ToString() != ""))
                {
                    model.SHSL = decimal.Parse(row["SHSL"].ToString());
                }
                if (row["XH"] != null)
                {
                    model.XH = row["XH"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the SQL text paired with its one-element parameter array. The delete matches
        /// every row with that BXH, not a single one.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_Hdkcsbbfj4 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hdkcsbbfj4 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_Hdkcsbbfj4(");
            strSql.Append("BXH,LC,CPMC,DQGJNCPSL,DQMJ,DQXSNCPSL,DQYXDKNCPJXSE,KCL,NCPGJSL,NCPPJGMDJ,QCKCNCPSL,QCPJMJ,SHL,SHSL,XH)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@CPMC,@DQGJNCPSL,@DQMJ,@DQXSNCPSL,@DQYXDKNCPJXSE,@KCL,@NCPGJSL,@NCPPJGMDJ,@QCKCNCPSL,@QCPJMJ,@SHL,@SHSL,@XH)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@CPMC", SqlDbType.VarChar, 200), new SqlParameter("@DQGJNCPSL", SqlDbType.Decimal, 9), new SqlParameter("@DQMJ", SqlDbType.Decimal, 9), new SqlParameter("@DQXSNCPSL", SqlDbType.Decimal, 9), new SqlParameter("@DQYXDKNCPJXSE", SqlDbType.Decimal, 9), new SqlParameter("@KCL", SqlDbType.Decimal, 9), new SqlParameter("@NCPGJSL", SqlDbType.Decimal, 9), new SqlParameter("@NCPPJGMDJ", SqlDbType.Decimal, 9), new SqlParameter("@QCKCNCPSL", SqlDbType.Decimal, 9), new SqlParameter("@QCPJMJ", SqlDbType.Decimal, 9), new SqlParameter("@SHL", SqlDbType.Decimal, 9), new SqlParameter("@SHSL", SqlDbType.Decimal, 9), new SqlParameter("@XH", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.CPMC;
            parameters[3].Value = model.DQGJNCPSL;
            parameters[4].Value = model.DQMJ;
            parameters[5].Value = model.DQXSNCPSL;
            parameters[6].Value = model.DQYXDKNCPJXSE;
            parameters[7].Value = model.KCL;
            parameters[8].Value = model.NCPGJSL;
            parameters[9].Value = model.NCPPJGMDJ;
            parameters[10].Value = model.QCKCNCPSL;
            parameters[11].Value = model.QCPJMJ;
            parameters[12].Value = model.SHL;
            parameters[13].Value = model.SHSL;
            parameters[14].Value = model.XH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
