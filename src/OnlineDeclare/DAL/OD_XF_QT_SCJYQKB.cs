/*
 * Reads and writes rows of OD_XF_QT_SCJYQKB, grouped by BXH and holding LC, two text columns and
 * six decimal quantities and amounts. GetList pulls rows into a DataSet using a caller-written
 * filter, and DataRowToModel maps one row to a model. Delete removes a BXH group at once.
 * GetDeleteSql and GetAddSql build deferred commands, which DeleteAddTran lists as one delete
 * followed by one insert per model and passes to DbHelperSQL.ExecuteSqlTran to rewrite that group.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_XF_QT_SCJYQKB
    {
        /// <summary>
        /// Deletes by BXH only, so all rows in the group go. The result is true when one or more
        /// rows were affected.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_QT_SCJYQKB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// The delete must stay ahead of the inserts. If it came after them, it would also remove
        /// the freshly inserted rows whose BXH equals inBXH. An empty lst just clears the group.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_SCJYQKB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_SCJYQKB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,YSXFPMC,YSXFPDM,SCSL,XSSL,WTJGSHXSSL,WTJGSHXSE,CKMSXSSL,CKMSXSE ");
            strSql.Append(" FROM OD_XF_QT_SCJYQKB ");
            // A null strWhere throws at Trim. An empty or whitespace-only value leaves the query
            // unfiltered.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Each decimal column is parsed only when its string form is non-empty. For example, an
        /// SCSL cell of 250 becomes 250m, and a DBNull cell leaves SCSL at its default.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_SCJYQKB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_SCJYQKB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_SCJYQKB();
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
                // DBNull in a text column becomes "", since only null is tested.
                if (row["YSXFPMC"] != null)
                {
                    model.YSXFPMC = row["YSXFPMC"].ToString();
                }
                if (row["YSXFPDM"] != null)
                {
                    model.YSXFPDM = row["YSXFPDM"].ToString();
                }
                if ((row["SCSL"] != null) && (row["SCSL"].ToString() != ""))
                {
                    model.SCSL = decimal.Parse(row["SCSL"].ToString());
                }
                if ((row["XSSL"] != null) && (row["XSSL"].ToString() != ""))
                {
                    model.XSSL = decimal.Parse(row["XSSL"].ToString());
                }
                if ((row["WTJGSHXSSL"] != null) && (row["WTJGSHXSSL"].ToString() != ""))
                {
                    model.WTJGSHXSSL = decimal.Parse(row["WTJGSHXSSL"].ToString());
                }
                if ((row["WTJGSHXSE"] != null) && (row["WTJGSHXSE"].ToString() != ""))
                {
                    model.WTJGSHXSE = decimal.Parse(row["WTJGSHXSE"].ToString());
                }
                if ((row["CKMSXSSL"] != null) && (row["CKMSXSSL"].ToString() != ""))
                {
                    model.CKMSXSSL = decimal.Parse(row["CKMSXSSL"].ToString());
                }
                if ((row["CKMSXSE"] != null) && (row["CKMSXSE"].ToString() != ""))
                {
                    model.CKMSXSE = decimal.Parse(row["CKMSXSE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Produces the same delete text and BXH parameter as Delete, returned as a key and value
        /// pair so it can run in the same list as the inserts.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_QT_SCJYQKB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_SCJYQKB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_XF_QT_SCJYQKB(");
            strSql.Append("BXH,LC,YSXFPMC,YSXFPDM,SCSL,XSSL,WTJGSHXSSL,WTJGSHXSE,CKMSXSSL,CKMSXSE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@YSXFPMC,@YSXFPDM,@SCSL,@XSSL,@WTJGSHXSSL,@WTJGSHXSE,@CKMSXSSL,@CKMSXSE)");
            // Ten parameters, indexed 0 to 9, match the ten columns in order: two Int, two VarChar
            // of 200 and six Decimal. Each assignment below depends on that index mapping.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@YSXFPMC", SqlDbType.VarChar, 200), new SqlParameter("@YSXFPDM", SqlDbType.VarChar, 200), new SqlParameter("@SCSL", SqlDbType.Decimal, 9), new SqlParameter("@XSSL", SqlDbType.Decimal, 9), new SqlParameter("@WTJGSHXSSL", SqlDbType.Decimal, 9), new SqlParameter("@WTJGSHXSE", SqlDbType.Decimal, 9), new SqlParameter("@CKMSXSSL", SqlDbType.Decimal, 9), new SqlParameter("@CKMSXSE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.YSXFPMC;
            parameters[3].Value = model.YSXFPDM;
            parameters[4].Value = model.SCSL;
            parameters[5].Value = model.XSSL;
            parameters[6].Value = model.WTJGSHXSSL;
            parameters[7].Value = model.WTJGSHXSE;
            parameters[8].Value = model.CKMSXSSL;
            parameters[9].Value = model.CKMSXSE;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
