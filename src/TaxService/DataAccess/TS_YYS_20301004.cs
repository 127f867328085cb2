/*
 * Reads and writes TS_YYS_20301004 rows, identified by the pair BXH and LC, by building SQL text
 * and SqlParameter arrays for DbHelperSQL. GetModel maps its single result row through
 * DataRowToModel. DeleteAddTran queues a delete of every row sharing one BXH, then one GetAddSql
 * insert per item, and passes the batch to ExecuteSqlTran.
 */
namespace Pelbevio.eTax.TaxService.DataAccess
{
    using Pelbevio.eTax.Common.DBUtility;
    using Pelbevio.eTax.TaxService.Model;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    /// <summary>
    /// 数据访问类:TS_YYS_20301004
    /// </summary>
    public class TS_YYS_20301004
    {
        /// <summary>
        /// Returns whatever DbHelperSQL.GetMaxID reports for column BXH of this table.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_YYS_20301004");
        }
        /// <summary>
        /// Fields are set only for non-empty cells. A DBNull cell prints as empty text, so it
        /// leaves the field at its initial value. A null row gives back an unset model rather than
        /// null.
        /// </summary>
        public Model.TS_YYS_20301004 DataRowToModel(DataRow row)
        {
            Model.TS_YYS_20301004 model = new Model.TS_YYS_20301004();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    // int.Parse throws FormatException on text such as "7.5".
                    model.bxh = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.lc = int.Parse(row["LC"].ToString());
                }
                if ((row["LB"] != null) && (row["LB"].ToString() != ""))
                {
                    model.lb = row["LB"].ToString();
                }
                if ((row["XM"] != null) && (row["XM"].ToString() != ""))
                {
                    model.xm = row["XM"].ToString();
                }
                if ((row["JCXM"] != null) && (row["JCXM"].ToString() != ""))
                {
                    model.jcxm = row["JCXM"].ToString();
                }
                if ((row["JE"] != null) && (row["JE"].ToString() != ""))
                {
                    // decimal.Parse reads the text with the current culture's number format.
                    model.je = decimal.Parse(row["JE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// A blank or empty strWhere returns all rows; otherwise the text is appended after "where"
        /// unchanged. A null strWhere throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,LB,XM,JCXM,JE ");
            builder.Append(" FROM TS_YYS_20301004 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// The pair's key is the insert text and its value is the SqlParameter array, the form that
        /// DeleteAddTran collects.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_YYS_20301004 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_YYS_20301004(");
            builder.Append("BXH,LC,LB,XM,JCXM,JE)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@LB,@XM,@JCXM,@JE)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@LB", SqlDbType.VarChar, 500), new SqlParameter("@XM", SqlDbType.VarChar, 500), new SqlParameter("@JCXM", SqlDbType.VarChar, 500), new SqlParameter("@JE", SqlDbType.Decimal, 9) };
            // Values go in by array index, so the column list, the placeholders and the parameter
            // order must stay aligned: index 5 is @JE.
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.lb;
            parameters[3].Value = model.xm;
            parameters[4].Value = model.jcxm;
            parameters[5].Value = model.je;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_YYS_20301004 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            // True only when ExecuteSql returns more than zero, e.g. false when no row has BXH 7
            // and LC 3.
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        public Model.TS_YYS_20301004 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,LB,XM,JCXM,JE from TS_YYS_20301004 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            // Only the first row is mapped; no match gives null.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Example: inBXH 7 with three items yields four commands, the BXH 7 delete first, then
        /// three inserts in list order. An empty list queues only the delete. Items keep their own
        /// bxh, which this method does not compare with inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_YYS_20301004> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_YYS_20301004 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_YYS_20301004 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
