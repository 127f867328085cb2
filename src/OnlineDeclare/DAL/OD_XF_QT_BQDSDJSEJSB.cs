/*
 * Handles the OD_XF_QT_BQDSDJSEJSB table, whose rows are grouped by BXH and hold two text columns
 * (YSXFPMC, YSXFPDM) and seven decimal amounts. Reading goes from GetList, which returns a
 * DataSet, through DataRowToModel, which fills a model from one row. Writing either runs Delete at
 * once or builds deferred commands. GetDeleteSql and GetAddSql each return SQL text as a key with
 * its parameters as the value. DeleteAddTran chains one delete and one insert per model into a
 * single list for DbHelperSQL.ExecuteSqlTran.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_XF_QT_BQDSDJSEJSB
    {
        /// <summary>
        /// Deletes all rows with this BXH and reports whether at least one row was affected. A BXH
        /// with no rows gives false rather than an exception.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_QT_BQDSDJSEJSB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// The list order matters: the delete for inBXH comes first, then the inserts in lst order,
        /// so the stored rows for that BXH end up as exactly what lst holds. An empty lst clears
        /// the BXH and adds nothing.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_BQDSDJSEJSB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_BQDSDJSEJSB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,YSXFPMC,YSXFPDM,SYSL,STJGSL,TLCPXSJG,CLCB,JGF,ZCJSJG,BQDSDJSK ");
            strSql.Append(" FROM OD_XF_QT_BQDSDJSEJSB ");
            // The filter is raw SQL text appended after " where ". For example, "BXH=5" selects
            // only the rows of BXH 5, and "" returns every row.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Each numeric column is parsed from its string form only when the cell is not empty. For
        /// example, a SYSL cell of 0.10 becomes 0.10m, while a DBNull cell keeps the model default.
        /// A column missing from the row throws from the DataRow indexer.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_BQDSDJSEJSB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_BQDSDJSEJSB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_BQDSDJSEJSB();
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
                // Text columns check only for null. Because DBNull converts to an empty string, a
                // null cell sets the property to "" instead of leaving its default.
                if (row["YSXFPMC"] != null)
                {
                    model.YSXFPMC = row["YSXFPMC"].ToString();
                }
                if (row["YSXFPDM"] != null)
                {
                    model.YSXFPDM = row["YSXFPDM"].ToString();
                }
                if ((row["SYSL"] != null) && (row["SYSL"].ToString() != ""))
                {
                    model.SYSL = decimal.Parse(row["SYSL"].ToString());
                }
                if ((row["STJGSL"] != null) && (row["STJGSL"].ToString() != ""))
                {
                    model.STJGSL = decimal.Parse(row["STJGSL"].ToString());
                }
                if ((row["TLCPXSJG"] != null) && (row["TLCPXSJG"].ToString() != ""))
                {
                    model.TLCPXSJG = decimal.Parse(row["TLCPXSJG"].ToString());
                }
                if ((row["CLCB"] != null) && (row["CLCB"].ToString() != ""))
                {
                    model.CLCB = decimal.Parse(row["CLCB"].ToString());
                }
                if ((row["JGF"] != null) && (row["JGF"].ToString() != ""))
                {
                    model.JGF = decimal.Parse(row["JGF"].ToString());
                }
                if ((row["ZCJSJG"] != null) && (row["ZCJSJG"].ToString() != ""))
                {
                    model.ZCJSJG = decimal.Parse(row["ZCJSJG"].ToString());
                }
                if ((row["BQDSDJSK"] != null) && (row["BQDSDJSK"].ToString() != ""))
                {
                    model.BQDSDJSK = decimal.Parse(row["BQDSDJSK"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds the same delete that Delete runs, but without executing it. The key is the SQL
        /// text and the value is the SqlParameter array typed as object, which is the pair shape
        /// DeleteAddTran collects.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_QT_BQDSDJSEJSB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_XF_QT_BQDSDJSEJSB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_XF_QT_BQDSDJSEJSB(");
            strSql.Append("BXH,LC,YSXFPMC,YSXFPDM,SYSL,STJGSL,TLCPXSJG,CLCB,JGF,ZCJSJG,BQDSDJSK)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@YSXFPMC,@YSXFPDM,@SYSL,@STJGSL,@TLCPXSJG,@CLCB,@JGF,@ZCJSJG,@BQDSDJSK)");
            // There are eleven parameters, indexed 0 to 10 in the order of the column list. The
            // two text columns go as VarChar of 200 and the rest as Int or Decimal. Adding a
            // column means updating the column list, the placeholders, this array and the index
            // assignments together.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@YSXFPMC", SqlDbType.VarChar, 200), new SqlParameter("@YSXFPDM", SqlDbType.VarChar, 200), new SqlParameter("@SYSL", SqlDbType.Decimal, 9), new SqlParameter("@STJGSL", SqlDbType.Decimal, 9), new SqlParameter("@TLCPXSJG", SqlDbType.Decimal, 9), new SqlParameter("@CLCB", SqlDbType.Decimal, 9), new SqlParameter("@JGF", SqlDbType.Decimal, 9), new SqlParameter("@ZCJSJG", SqlDbType.Decimal, 9), new SqlParameter("@BQDSDJSK", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.YSXFPMC;
            parameters[3].Value = model.YSXFPDM;
            parameters[4].Value = model.SYSL;
            parameters[5].Value = model.STJGSL;
            parameters[6].Value = model.TLCPXSJG;
            parameters[7].Value = model.CLCB;
            parameters[8].Value = model.JGF;
            parameters[9].Value = model.ZCJSJG;
            parameters[10].Value = model.BQDSDJSK;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
