/*
 * Stores and loads rows of OD_XF_QT_BQZYKCSEJSB, grouped by BXH, each with LC, two text columns
 * and ten decimal amounts. GetList returns a DataSet filtered by caller-supplied text, and
 * DataRowToModel converts one row into a model, skipping empty numeric cells. Delete executes
 * immediately and reports whether any row went away. GetDeleteSql and GetAddSql return unexecuted
 * SQL and parameter pairs, which DeleteAddTran orders as one delete then one insert per model
 * before passing the list to DbHelperSQL.ExecuteSqlTran.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_XF_QT_BQZYKCSEJSB
    {
        /// <summary>
        /// Matching is on BXH alone, so every row in that group is removed. The result is true when
        /// the affected row count is above zero.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_QT_BQZYKCSEJSB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Nothing is executed while the list is built. Only the final ExecuteSqlTran call touches
        /// the database, so an exception in the loop, such as a null lst, leaves the table
        /// unchanged. With two models in lst, the list holds three commands: the delete, then the
        /// two inserts.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_BQZYKCSEJSB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_BQZYKCSEJSB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// The selected columns match the names DataRowToModel reads. Removing one here makes that
        /// method throw when it indexes the row.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,YSXFPMC,YSXFPDM,QCKCWTJGSK,DQSHWTJGSK,QMKCWTJGSK,DQZYKCWTJGSK,QCKCWGMJ,DQGJMJ,QMKCWGMJ,WGSL,DQZYKCWGSK,BQZYKCSKHJ ");
            strSql.Append(" FROM OD_XF_QT_BQZYKCSEJSB ");
            // Trim is used only for the emptiness test. A filter such as "  BXH=7" is appended
            // with its spaces intact, which the SQL text tolerates.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Returns a new model even for a null row, in which case every property keeps its default.
        /// Numeric cells are parsed with decimal.Parse or int.Parse on their string form, so a
        /// non-numeric text value throws FormatException.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_BQZYKCSEJSB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_BQZYKCSEJSB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_BQZYKCSEJSB();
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
                // Null is the only check here. A DBNull cell becomes an empty string, so text
                // properties never keep their default when the column exists.
                if (row["YSXFPMC"] != null)
                {
                    model.YSXFPMC = row["YSXFPMC"].ToString();
                }
                if (row["YSXFPDM"] != null)
                {
                    model.YSXFPDM = row["YSXFPDM"].ToString();
                }
                // The empty-string test is what skips DBNull. Without it, decimal.Parse("") would
                // throw for every null amount.
                if ((row["QCKCWTJGSK"] != null) && (row["QCKCWTJGSK"].ToString() != ""))
                {
                    model.QCKCWTJGSK = decimal.Parse(row["QCKCWTJGSK"].ToString());
                }
                if ((row["DQSHWTJGSK"] != null) && (row["DQSHWTJGSK"].ToString() != ""))
                {
                    model.DQSHWTJGSK = decimal.Parse(row["DQSHWTJGSK"].ToString());
                }
                if ((row["QMKCWTJGSK"] != null) && (row["QMKCWTJGSK"].ToString() != ""))
                {
                    model.QMKCWTJGSK = decimal.Parse(row["QMKCWTJGSK"].ToString());
                }
                if ((row["DQZYKCWTJGSK"] != null) && (row["DQZYKCWTJGSK"].ToString() != ""))
                {
                    model.DQZYKCWTJGSK = decimal.Parse(row["DQZYKCWTJGSK"].ToString());
                }
                if ((row["QCKCWGMJ"] != null) && (row["QCKCWGMJ"].ToString() != ""))
                {
                    model.QCKCWGMJ = decimal.Parse(row["QCKCWGMJ"].ToString());
                }
                if ((row["DQGJMJ"] != null) && (row["DQGJMJ"].ToString() != ""))
                {
                    model.DQGJMJ = decimal.Parse(row["DQGJMJ"].ToString());
                }
                if ((row["QMKCWGMJ"] != null) && (row["QMKCWGMJ"].ToString() != ""))
                {
                    model.QMKCWGMJ = decimal.Parse(row["QMKCWGMJ"].ToString());
                }
                if ((row["WGSL"] != null) && (row["WGSL"].ToString() != ""))
                {
                    model.WGSL = decimal.Parse(row["WGSL"].ToString());
                }
                if ((row["DQZYKCWGSK"] != null) && (row["DQZYKCWGSK"].ToString() != ""))
                {
                    model.DQZYKCWGSK = decimal.Parse(row["DQZYKCWGSK"].ToString());
                }
                if ((row["BQZYKCSKHJ"] != null) && (row["BQZYKCSKHJ"].ToString() != ""))
                {
                    model.BQZYKCSKHJ = decimal.Parse(row["BQZYKCSKHJ"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Mirrors Delete but returns the command instead of running it, so it can share one call
        /// to ExecuteSqlTran with the inserts.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_QT_BQZYKCSEJSB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_BQZYKCSEJSB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_XF_QT_BQZYKCSEJSB(");
            strSql.Append("BXH,LC,YSXFPMC,YSXFPDM,QCKCWTJGSK,DQSHWTJGSK,QMKCWTJGSK,DQZYKCWTJGSK,QCKCWGMJ,DQGJMJ,QMKCWGMJ,WGSL,DQZYKCWGSK,BQZYKCSKHJ)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@YSXFPMC,@YSXFPDM,@QCKCWTJGSK,@DQSHWTJGSK,@QMKCWTJGSK,@DQZYKCWTJGSK,@QCKCWGMJ,@DQGJMJ,@QMKCWGMJ,@WGSL,@DQZYKCWGSK,@BQZYKCSKHJ)");
            // Fourteen parameters, indexed 0 to 13, follow the column order exactly: BXH and LC as
            // Int, the two text columns as VarChar of 200, and the ten amounts as Decimal. The
            // assignments below rely on these indexes.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@YSXFPMC", SqlDbType.VarChar, 200), new SqlParameter("@YSXFPDM", SqlDbType.VarChar, 200), new SqlParameter("@QCKCWTJGSK", SqlDbType.Decimal, 9), new SqlParameter("@DQSHWTJGSK", SqlDbType.Decimal, 9), new SqlParameter("@QMKCWTJGSK", SqlDbType.Decimal, 9), new SqlParameter("@DQZYKCWTJGSK", SqlDbType.Decimal, 9), new SqlParameter("@QCKCWGMJ", SqlDbType.Decimal, 9), new SqlParameter("@DQGJMJ", SqlDbType.Decimal, 9), new SqlParameter("@QMKCWGMJ", SqlDbType.Decimal, 9), new SqlParameter("@WGSL", SqlDbType.Decimal, 9), new SqlParameter("@DQZYKCWGSK", SqlDbType.Decimal, 9), new SqlParameter("@BQZYKCSKHJ", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.YSXFPMC;
            parameters[3].Value = model.YSXFPDM;
            parameters[4].Value = model.QCKCWTJGSK;
            parameters[5].Value = model.DQSHWTJGSK;
            parameters[6].Value = model.QMKCWTJGSK;
            parameters[7].Value = model.DQZYKCWTJGSK;
            parameters[8].Value = model.QCKCWGMJ;
            parameters[9].Value = model.DQGJMJ;
            parameters[10].Value = model.QMKCWGMJ;
            parameters[11].Value = model.WGSL;
            parameters[12].Value = model.DQZYKCWGSK;
            parameters[13].Value = model.BQZYKCSKHJ;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
