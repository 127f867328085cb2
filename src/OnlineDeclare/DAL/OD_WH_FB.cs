/*
 * Maps OD_WH_FB rows to Model.OD_WH_FB objects and back, sending its statements through
 * DbHelperSQL. GetModel matches one row by BXH and LC, while Delete and GetDeleteSql act on every
 * row that shares a BXH. DeleteAddTran replaces the rows of one BXH by queuing the GetDeleteSql
 * command ahead of one GetAddSql insert per model. DataRowToModel turns each row read back into a
 * model.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_WH_FB
    {
        /// <summary>
        /// Removes every row with this BXH whatever its LC, so for BXH 7 holding LC 1 and 2 both
        /// rows match. It returns true when DbHelperSQL.ExecuteSql reports more than zero affected
        /// rows, and false otherwise.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_WH_FB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Maps only the first matching row. With no match it returns null, not an empty model.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_WH_FB GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,KPFNSRSBH,KPFDWMC,FWXMMC,PZZLMC,PZZLDM,PZHM,JE from OD_WH_FB ");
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
        /// The delete comes first in the list so it cannot remove the rows being inserted. Each
        /// model keeps its own BXH, which is not checked against inBXH. An empty list queues only
        /// the delete, and a null list throws in the foreach before any SQL is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_WH_FB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_WH_FB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is appended verbatim after " where ", so it must be a full SQL condition. A
        /// blank string returns every row, and null throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,KPFNSRSBH,KPFDWMC,FWXMMC,PZZLMC,PZZLDM,PZHM,JE ");
            strSql.Append(" FROM OD_WH_FB ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row yields a model left at its defaults. A row missing any of the nine columns
        /// throws when it is indexed.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_WH_FB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_WH_FB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_WH_FB();
            if (row != null)
            {
                // A database NULL arrives as DBNull, whose ToString() is empty. This test
                // therefore keeps NULL numbers away from Parse and leaves them at their defaults.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // Text columns lack the empty test, so a NULL becomes an empty string on the
                // model.
                if (row["KPFNSRSBH"] != null)
                {
                    model.KPFNSRSBH = row["KPFNSRSBH"].ToString();
                }
                if (row["KPFDWMC"] != null)
                {
                    model.KPFDWMC = row["KPFDWMC"].ToString();
                }
                if (row["FWXMMC"] != null)
                {
                    model.FWXMMC = row["FWXMMC"].ToString();
                }
                if (row["PZZLMC"] != null)
                {
                    model.PZZLMC = row["PZZLMC"].ToString();
                }
                if (row["PZZLDM"] != null)
                {
                    model.PZZLDM = row["PZZLDM"].ToString();
                }
                if (row["PZHM"] != null)
                {
                    model.PZHM = row["PZHM"].ToString();
                }
                if ((row["JE"] != null) && (row["JE"].ToString() != ""))
                {
                    model.JE = decimal.Parse(row["JE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds the same statement as Delete but does not run it. It returns the SQL text plus
        /// its SqlParameter array, boxed as object, for DeleteAddTran to batch.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_WH_FB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Values are set by index in column-list order, so a new column needs matching entries in
        /// both lists, the array and the assignments. VarChar values longer than the 200-character
        /// Size are truncated when sent.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_WH_FB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_WH_FB(");
            strSql.Append("BXH,LC,KPFNSRSBH,KPFDWMC,FWXMMC,PZZLMC,PZZLDM,PZHM,JE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@KPFNSRSBH,@KPFDWMC,@FWXMMC,@PZZLMC,@PZZLDM,@PZHM,@JE)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@KPFNSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@KPFDWMC", SqlDbType.VarChar, 200), new SqlParameter("@FWXMMC", SqlDbType.VarChar, 200), new SqlParameter("@PZZLMC", SqlDbType.VarChar, 200), new SqlParameter("@PZZLDM", SqlDbType.VarChar, 200), new SqlParameter("@PZHM", SqlDbType.VarChar, 200), new SqlParameter("@JE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.KPFNSRSBH;
            parameters[3].Value = model.KPFDWMC;
            parameters[4].Value = model.FWXMMC;
            parameters[5].Value = model.PZZLMC;
            parameters[6].Value = model.PZZLDM;
            parameters[7].Value = model.PZHM;
            parameters[8].Value = model.JE;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
