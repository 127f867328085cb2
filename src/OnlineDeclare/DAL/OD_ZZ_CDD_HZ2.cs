/*
 * Reads and rewrites rows of the OD_ZZ_CDD_HZ2 table, which are grouped by the integer BXH.
 * GetDeleteSql and GetAddSql run nothing. Each one only pairs SQL text with its SqlParameter array
 * in a KeyValuePair. DeleteAddTran gathers one delete for a BXH, followed by one insert per model,
 * and passes the whole list to DbHelperSQL.ExecuteSqlTran in a single call. GetList returns raw
 * rows as a DataSet, and DataRowToModel turns one of those rows into a model.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_CDD_HZ2
    {
        /// <summary>
        /// Replaces the rows of one BXH. With inBXH 7 and three models, the list holds four
        /// commands: the delete first, then the three inserts in list order. Each insert takes BXH
        /// from its own model, not from inBXH, so the models must carry the same BXH to land in the
        /// cleared set. An empty list sends only the delete. A null list throws in the foreach
        /// before the helper is called.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_HZ2> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_HZ2 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,YSXM,YSXMDM,YSXSSR,YNSE,FPSK,YJSK,YZL ");
            strSql.Append(" FROM OD_ZZ_CDD_HZ2 ");
            // strWhere must not be null, because Trim is called on it. An empty or blank string
            // returns every row. Any other text is appended verbatim after " where ", for example
            // "BXH=7".
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_HZ2 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_HZ2 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_HZ2();
            // A null row gives a model with every property at its default, so the result is never
            // null. A database NULL arrives as DBNull, whose ToString is "". Numeric columns
            // holding NULL are therefore skipped and keep their defaults, while the two text
            // columns get "" instead of null.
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
                if (row["YSXM"] != null)
                {
                    model.YSXM = row["YSXM"].ToString();
                }
                if (row["YSXMDM"] != null)
                {
                    model.YSXMDM = row["YSXMDM"].ToString();
                }
                if ((row["YSXSSR"] != null) && (row["YSXSSR"].ToString() != ""))
                {
                    model.YSXSSR = decimal.Parse(row["YSXSSR"].ToString());
                }
                if ((row["YNSE"] != null) && (row["YNSE"].ToString() != ""))
                {
                    model.YNSE = decimal.Parse(row["YNSE"].ToString());
                }
                if ((row["FPSK"] != null) && (row["FPSK"].ToString() != ""))
                {
                    model.FPSK = decimal.Parse(row["FPSK"].ToString());
                }
                if ((row["YJSK"] != null) && (row["YJSK"].ToString() != ""))
                {
                    model.YJSK = decimal.Parse(row["YJSK"].ToString());
                }
                if ((row["YZL"] != null) && (row["YZL"].ToString() != ""))
                {
                    model.YZL = decimal.Parse(row["YZL"].ToString());
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_CDD_HZ2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_HZ2 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_CDD_HZ2(");
            strSql.Append("BXH,LC,YSXM,YSXMDM,YSXSSR,YNSE,FPSK,YJSK,YZL)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@YSXM,@YSXMDM,@YSXSSR,@YNSE,@FPSK,@YJSK,@YZL)");
            // The SQL binds parameters by name, so each array index must match the assignments
            // below. Indexes 0 and 1 are the ints, 2 and 3 the text columns, and 4 to 8 the five
            // decimals.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@YSXM", SqlDbType.VarChar, 200), new SqlParameter("@YSXMDM", SqlDbType.VarChar, 200), new SqlParameter("@YSXSSR", SqlDbType.Decimal, 9), new SqlParameter("@YNSE", SqlDbType.Decimal, 9), new SqlParameter("@FPSK", SqlDbType.Decimal, 9), new SqlParameter("@YJSK", SqlDbType.Decimal, 9), new SqlParameter("@YZL", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.YSXM;
            parameters[3].Value = model.YSXMDM;
            parameters[4].Value = model.YSXSSR;
            parameters[5].Value = model.YNSE;
            parameters[6].Value = model.FPSK;
            parameters[7].Value = model.YJSK;
            parameters[8].Value = model.YZL;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
