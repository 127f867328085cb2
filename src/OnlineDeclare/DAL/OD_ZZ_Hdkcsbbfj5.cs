/*
 * Handles rows of table OD_ZZ_Hdkcsbbfj5, grouped by BXH, and runs all SQL through DbHelperSQL.
 * Saving happens all at once per BXH. DeleteAddTran collects a delete from GetDeleteSql and an
 * insert from GetAddSql for each model, in that order, and passes them to
 * DbHelperSQL.ExecuteSqlTran. Loading is GetList for a DataSet, followed by DataRowToModel on each
 * row the caller picks. Here XH comes third, and three columns are text: XH, CPMC and HYNCPMC.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_Hdkcsbbfj5
    {
        /// <summary>
        /// A list of n models gives n + 1 commands, so five models give six. The delete leads so
        /// the new rows survive it. If lst is empty only the delete is queued, and if lst is null
        /// the foreach throws and no command is sent. The BXH for each insert comes from the model.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hdkcsbbfj5> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hdkcsbbfj5 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Anything in strWhere is placed after " where " word for word, so passing "" reads the
        /// whole table. A null strWhere fails at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,XH,CPMC,HYNCPMC,DQHYNCPSL,QCKCNCPSL,QCPJMJ,DQGJNCPSL,DQMJ,NCPPJGMDJ,KCL,DQYXDKNCPJXSE ");
            strSql.Append(" FROM OD_ZZ_Hdkcsbbfj5 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// With a null row the model comes back as newly constructed. A column absent from the
        /// row's table makes the indexer throw. Numeric cells are converted through their text. A
        /// DBNull prints as empty and is skipped, and text that is not a valid number throws
        /// FormatException.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hdkcsbbfj5 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hdkcsbbfj5 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hdkcsbbfj5();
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
                // XH, CPMC and HYNCPMC check only for null, so a DBNull cell is stored as an empty
                // string.
                if (row["XH"] != null)
                {
                    model.XH = row["XH"].ToString();
                }
                if (row["CPMC"] != null)
                {
                    model.CPMC = row["CPMC"].ToString();
                }
                if (row["HYNCPMC"] != null)
                {
                    model.HYNCPMC = row["HYNCPMC"].ToString();
                }
                if ((row["DQHYNCPSL"] != null) && (row["DQHYNCPSL"].ToString() != ""))
                {
                    model.DQHYNCPSL = decimal.Parse(row["DQHYNCPSL"].ToString());
                }
                if ((row["QCKCNCPSL"] != null) && (row["QCKCNCPSL"].ToString() != ""))
                {
                    model.QCKCNCPSL = decimal.Parse(row["QCKCNCPSL"].ToString());
                }
                if ((row["QCPJMJ"] != null) && (row["QCPJMJ"].ToString() != ""))
                {
                    model.QCPJMJ = decimal.Parse(row["QCPJMJ"].ToString());
                }
                if ((row["DQGJNCPSL"] != null) && (row["DQGJNCPSL"].ToString() != ""))
                {
                    model.DQGJNCPSL = decimal.Parse(row["DQGJNCPSL"].ToString());
                }
                if ((row["DQMJ"] != null) && (row["DQMJ"].ToString() != ""))
                {
                    model.DQMJ = decimal.Parse(row["DQMJ"].ToString());
                }
                if ((row["NCPPJGMDJ"] != null) && (row["NCPPJGMDJ"].ToString() != ""))
                {
                    model.NCPPJGMDJ = decimal.Parse(row["NCPPJGMDJ"].ToString());
                }
                if ((row["KCL"] != null) && (row["KCL"].ToString() != ""))
                {
                    model.KCL = decimal.Parse(row["KCL"].ToString());
                }
                if ((row["DQYXDKNCPJXSE"] != null) && (row["DQYXDKNCPJXSE"].ToString() != ""))
                {
                    model.DQYXDKNCPJXSE = decimal.Parse(row["DQYXDKNCPJXSE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds, without running it, a delete of every row whose BXH equals inBXH. DeleteAddTran
        /// queues it ahead of the inserts.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_Hdkcsbbfj5 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hdkcsbbfj5 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_Hdkcsbbfj5(");
            strSql.Append("BXH,LC,XH,CPMC,HYNCPMC,DQHYNCPSL,QCKCNCPSL,QCPJMJ,DQGJNCPSL,DQMJ,NCPPJGMDJ,KCL,DQYXDKNCPJXSE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@XH,@CPMC,@HYNCPMC,@DQHYNCPSL,@QCKCNCPSL,@QCPJMJ,@DQGJNCPSL,@DQMJ,@NCPPJGMDJ,@KCL,@DQYXDKNCPJXSE)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@XH", SqlDbType.VarChar, 200), new SqlParameter("@CPMC", SqlDbType.VarChar, 200), new SqlParameter("@HYNCPMC", SqlDbType.VarChar, 200), new SqlParameter("@DQHYNCPSL", SqlDbType.Decimal, 9), new SqlParameter("@QCKCNCPSL", SqlDbType.Decimal, 9), new SqlParameter("@QCPJMJ", SqlDbType.Decimal, 9), new SqlParameter("@DQGJNCPSL", SqlDbType.Decimal, 9), new SqlParameter("@DQMJ", SqlDbType.Decimal, 9), new SqlParameter("@NCPPJGMDJ", SqlDbType.Decimal, 9), new SqlParameter("@KCL", SqlDbType.Decimal, 9), new SqlParameter("@DQYXDKNCPJXSE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.XH;
            parameters[3].Value = model.CPMC;
            parameters[4].Value = model.HYNCPMC;
            parameters[5].Value = model.DQHYNCPSL;
            parameters[6].Value = model.QCKCNCPSL;
            parameters[7].Value = model.QCPJMJ;
            parameters[8].Value = model.DQGJNCPSL;
            parameters[9].Value = model.DQMJ;
            parameters[10].Value = model.NCPPJGMDJ;
            parameters[11].Value = model.KCL;
            parameters[12].Value = model.DQYXDKNCPJXSE;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
