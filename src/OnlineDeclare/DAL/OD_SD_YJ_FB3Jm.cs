/*
 * Handles table OD_SD_YJ_FB3Jm, whose rows are found by BXH and LC and hold BQJE, LJJE, JMCODE and
 * JMNAME. Single rows come back through GetModel, which maps them with DataRowToModel. To replace
 * the rows of one BXH, DeleteAddTran queues the command from GetDeleteSql, then one insert per
 * model from GetAddSql. It sends that ordered list in a single DbHelperSQL.ExecuteSqlTran call,
 * while Delete and GetList run at once.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_YJ_FB3Jm
    {
        /// <summary>
        /// Clears all rows sharing this BXH, across every LC. The method reports true when
        /// ExecuteSql returns a count above zero and false when no row had that BXH.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_YJ_FB3Jm ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// A missing BXH and LC pair yields null. If several rows match, the first returned row
        /// decides the result.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_FB3Jm GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BQJE,JMCODE,JMNAME,LJJE from OD_SD_YJ_FB3Jm ");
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
        /// Because the delete is queued before the inserts, the new rows survive it. For inBXH 3
        /// and an empty list, only the delete is sent and the BXH ends with no rows.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_FB3Jm> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_FB3Jm g in lst)
            {
                // The insert writes g.BXH, which need not equal inBXH. Rows of any other BXH
                // already in the table are kept next to it.
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// A null strWhere fails at Trim. Whitespace alone selects the whole table, and any other
        /// text follows "where" verbatim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BQJE,JMCODE,JMNAME,LJJE ");
            strSql.Append(" FROM OD_SD_YJ_FB3Jm ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row produces an empty model rather than null. Missing columns throw, and NULL
        /// numeric columns, whose DBNull ToString is empty, are left at the model's starting value.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_FB3Jm DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_FB3Jm model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_FB3Jm();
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
                if ((row["BQJE"] != null) && (row["BQJE"].ToString() != ""))
                {
                    model.BQJE = decimal.Parse(row["BQJE"].ToString());
                }
                // Only a null check guards the text columns, so a database NULL here turns into an
                // empty string.
                if (row["JMCODE"] != null)
                {
                    model.JmCode = row["JMCODE"].ToString();
                }
                if (row["JMNAME"] != null)
                {
                    model.JmName = row["JMNAME"].ToString();
                }
                // A non-empty LJJE is reparsed from its culture-formatted ToString, which
                // decimal.Parse reads back under the same culture.
                if ((row["LJJE"] != null) && (row["LJJE"].ToString() != ""))
                {
                    model.LJJE = decimal.Parse(row["LJJE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns this delete unexecuted, its SQL paired with the SqlParameter array, so
        /// DeleteAddTran can run it together with the inserts.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_YJ_FB3Jm ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Four columns and six parameters are not possible here: the column list, the values list,
        /// the array and the index assignments each cover the same six names in the same order and
        /// must change together.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_FB3Jm model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_YJ_FB3Jm(");
            strSql.Append("BXH,LC,BQJE,JMCODE,JMNAME,LJJE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BQJE,@JMCODE,@JMNAME,@LJJE)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BQJE", SqlDbType.Decimal, 9), new SqlParameter("@JMCODE", SqlDbType.VarChar, 200), new SqlParameter("@JMNAME", SqlDbType.VarChar, 200), new SqlParameter("@LJJE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BQJE;
            parameters[3].Value = model.JmCode;
            parameters[4].Value = model.JmName;
            parameters[5].Value = model.LJJE;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
