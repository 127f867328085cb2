/*
 * Stores and reads rows of table OD_XF_JJJJ_BJZBSBB, keyed by the integer BXH, with ten columns of
 * integers, decimals and strings. To save, DeleteAddTran asks GetDeleteSql for a delete on one BXH
 * and GetAddSql for one insert per model, then passes the whole list to DbHelperSQL.ExecuteSqlTran
 * in one call. To read, GetList returns a raw DataSet for an optional filter, and DataRowToModel
 * turns one of its rows back into a model. The class holds no state, so each call builds new SQL
 * text and parameters.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_XF_JJJJ_BJZBSBB
    {
        /// <summary>
        /// Replaces the rows stored under inBXH with lst. The delete goes into the list first,
        /// ahead of every insert. With an empty lst only the delete is queued, so the key is left
        /// with no rows. Each insert takes BXH from its own model, not from inBXH. A null lst
        /// throws at the foreach before ExecuteSqlTran is reached, so nothing is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_BJZBSBB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_BJZBSBB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Builds the command but does not run it: the SQL text paired with its SqlParameter array
        /// boxed as object, which is the shape cmdList in DeleteAddTran holds.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_JJJJ_BJZBSBB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_BJZBSBB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_XF_JJJJ_BJZBSBB(");
            strSql.Append("BXH,LC,BZ,CCJG,DWMC,GG,LYL,PM,XSJG,XSSR)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BZ,@CCJG,@DWMC,@GG,@LYL,@PM,@XSJG,@XSSR)");
            // The values below are set by array index, so each index must match a position in this
            // array. SqlClient binds them to the SQL by their @ names, not by order.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BZ", SqlDbType.VarChar, 200), new SqlParameter("@CCJG", SqlDbType.Decimal, 9), new SqlParameter("@DWMC", SqlDbType.VarChar, 200), new SqlParameter("@GG", SqlDbType.VarChar, 200), new SqlParameter("@LYL", SqlDbType.Decimal, 9), new SqlParameter("@PM", SqlDbType.VarChar, 200), new SqlParameter("@XSJG", SqlDbType.Decimal, 9), new SqlParameter("@XSSR", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BZ;
            parameters[3].Value = model.CCJG;
            parameters[4].Value = model.DWMC;
            parameters[5].Value = model.GG;
            parameters[6].Value = model.LYL;
            parameters[7].Value = model.PM;
            parameters[8].Value = model.XSJG;
            parameters[9].Value = model.XSSR;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// strWhere is appended verbatim after " where ". An empty or whitespace-only string
        /// returns every row, and a null one throws NullReferenceException at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BZ,CCJG,DWMC,GG,LYL,PM,XSJG,XSSR ");
            strSql.Append(" FROM OD_XF_JJJJ_BJZBSBB ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_BJZBSBB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_BJZBSBB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JJJJ_BJZBSBB();
            if (row != null)
            {
                // A database NULL arrives as DBNull.Value, whose ToString is empty, so this test
                // skips NULL columns and leaves the model default. A column name absent from the
                // row throws from the DataRow indexer.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["BZ"] != null) && (row["BZ"].ToString() != ""))
                {
                    model.BZ = row["BZ"].ToString();
                }
                // Decimals round-trip through text in the current culture: 12.50 becomes "12.50"
                // and decimal.Parse turns it back into 12.50.
                if ((row["CCJG"] != null) && (row["CCJG"].ToString() != ""))
                {
                    model.CCJG = decimal.Parse(row["CCJG"].ToString());
                }
                if ((row["DWMC"] != null) && (row["DWMC"].ToString() != ""))
                {
                    model.DWMC = row["DWMC"].ToString();
                }
                if ((row["GG"] != null) && (row["GG"].ToString() != ""))
                {
                    model.GG = row["GG"].ToString();
                }
                if ((row["LYL"] != null) && (row["LYL"].ToString() != ""))
                {
                    model.LYL = decimal.Parse(row["LYL"].ToString());
                }
                if ((row["PM"] != null) && (row["PM"].ToString() != ""))
                {
                    model.PM = row["PM"].ToString();
                }
                if ((row["XSJG"] != null) && (row["XSJG"].ToString() != ""))
                {
                    model.XSJG = decimal.Parse(row["XSJG"].ToString());
                }
                if ((row["XSSR"] != null) && (row["XSSR"].ToString() != ""))
                {
                    model.XSSR = decimal.Parse(row["XSSR"].ToString());
                }
            }
            return model;
        }
    }
}
