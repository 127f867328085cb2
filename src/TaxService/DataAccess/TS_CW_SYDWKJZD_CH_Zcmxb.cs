/*
 * Reads and rewrites rows of table TS_CW_SYDWKJZD_CH_Zcmxb. Each row has an integer BXH and LC,
 * text XM and BZ, and fourteen decimal columns, HJ through QTFY. GetList selects all seventeen
 * columns, and DataRowToModel maps one returned row onto a model. DeleteAddTran replaces the rows
 * sharing one BXH. It queues a delete for that BXH and then one insert per model built by
 * GetAddSql, and passes the queue to DbHelperSQL.ExecuteSqlTran as a single call. The column order
 * is the same in the select, the insert and the parameter array.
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
    /// 数据访问类:TS_CW_SYDWKJZD_CH_Zcmxb
    /// </summary>
    public class TS_CW_SYDWKJZD_CH_Zcmxb
    {
        /// <summary>
        /// Hands column BXH and this table's name to DbHelperSQL.GetMaxID and returns whatever it
        /// gives back.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_CW_SYDWKJZD_CH_Zcmxb");
        }
        /// <summary>
        /// Requires a row that has every column named below, such as a row from GetList. A missing
        /// column makes the DataRow indexer throw.
        /// </summary>
        public Model.TS_CW_SYDWKJZD_CH_Zcmxb DataRowToModel(DataRow row)
        {
            // If row is null, this fresh model is returned with no property set.
            Model.TS_CW_SYDWKJZD_CH_Zcmxb model = new Model.TS_CW_SYDWKJZD_CH_Zcmxb();
            if (row != null)
            {
                // DBNull converts to an empty string, so null cells are skipped and the property
                // keeps its default. Each column below is guarded this way.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    // "12" becomes 12. Text that is not a whole number, or lies outside the int
                    // range, makes int.Parse throw.
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // XM is copied as text. An empty string is treated like DBNull and leaves XM at
                // its default.
                if ((row["XM"] != null) && (row["XM"].ToString() != ""))
                {
                    model.XM = row["XM"].ToString();
                }
                if ((row["HJ"] != null) && (row["HJ"].ToString() != ""))
                {
                    // HJ is the first of fourteen decimal columns. Each one goes through
                    // decimal.Parse, so "3000.50" becomes 3000.50m and non-numeric text throws.
                    model.HJ = decimal.Parse(row["HJ"].ToString());
                }
                if ((row["JBGZ"] != null) && (row["JBGZ"].ToString() != ""))
                {
                    model.JBGZ = decimal.Parse(row["JBGZ"].ToString());
                }
                if ((row["BZGZ"] != null) && (row["BZGZ"].ToString() != ""))
                {
                    model.BZGZ = decimal.Parse(row["BZGZ"].ToString());
                }
                if ((row["QTGZ"] != null) && (row["QTGZ"].ToString() != ""))
                {
                    model.QTGZ = decimal.Parse(row["QTGZ"].ToString());
                }
                if ((row["ZGFLF"] != null) && (row["ZGFLF"].ToString() != ""))
                {
                    model.ZGFLF = decimal.Parse(row["ZGFLF"].ToString());
                }
                if ((row["SHBZF"] != null) && (row["SHBZF"].ToString() != ""))
                {
                    model.SHBZF = decimal.Parse(row["SHBZF"].ToString());
                }
                if ((row["ZXJ"] != null) && (row["ZXJ"].ToString() != ""))
                {
                    model.ZXJ = decimal.Parse(row["ZXJ"].ToString());
                }
                if ((row["GWF"] != null) && (row["GWF"].ToString() != ""))
                {
                    model.GWF = decimal.Parse(row["GWF"].ToString());
                }
                if ((row["SBGZF"] != null) && (row["SBGZF"].ToString() != ""))
                {
                    model.SBGZF = decimal.Parse(row["SBGZF"].ToString());
                }
                if ((row["XSF"] != null) && (row["XSF"].ToString() != ""))
                {
                    model.XSF = decimal.Parse(row["XSF"].ToString());
                }
                if ((row["YWF"] != null) && (row["YWF"].ToString() != ""))
                {
                    model.YWF = decimal.Parse(row["YWF"].ToString());
                }
                if ((row["YWZDF"] != null) && (row["YWZDF"].ToString() != ""))
                {
                    model.YWZDF = decimal.Parse(row["YWZDF"].ToString());
                }
                if ((row["QTFY"] != null) && (row["QTFY"].ToString() != ""))
                {
                    model.QTFY = decimal.Parse(row["QTFY"].ToString());
                }
                // BZ is the only text column after the decimals and is copied without parsing.
                if ((row["BZ"] != null) && (row["BZ"].ToString() != ""))
                {
                    model.BZ = row["BZ"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Selects the seventeen columns in the same order that GetAddSql inserts them.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,XM,HJ,JBGZ,BZGZ,QTGZ,ZGFLF,SHBZF,ZXJ,GWF,SBGZF,XSF,YWF,YWZDF,QTFY,BZ ");
            builder.Append(" FROM TS_CW_SYDWKJZD_CH_Zcmxb ");
            // A blank strWhere returns every row in the table. A null strWhere throws at Trim.
            if (strWhere.Trim() != "")
            {
                // The condition text is placed after " where " unchanged, so the caller must write
                // valid SQL, for example BXH=5 and LC>2.
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds one insert command for one model. The pair's key is the SQL text and its value is
        /// the parameter array, so DeleteAddTran can queue it next to the delete.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_CW_SYDWKJZD_CH_Zcmxb model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CW_SYDWKJZD_CH_Zcmxb(");
            builder.Append("BXH,LC,XM,HJ,JBGZ,BZGZ,QTGZ,ZGFLF,SHBZF,ZXJ,GWF,SBGZF,XSF,YWF,YWZDF,QTFY,BZ)");
            builder.Append(" values (");
            // The placeholders follow the column list one for one. Adding or moving a column means
            // changing both lists and the array below.
            builder.Append("@BXH,@LC,@XM,@HJ,@JBGZ,@BZGZ,@QTGZ,@ZGFLF,@SHBZF,@ZXJ,@GWF,@SBGZF,@XSF,@YWF,@YWZDF,@QTFY,@BZ)");
            // The types follow the model: Int with size 4 for BXH and LC, Decimal with size 9 for
            // the fourteen amounts, and VarChar with size 500 for XM and BZ.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@XM", SqlDbType.VarChar, 500), new SqlParameter("@HJ", SqlDbType.Decimal, 9), new SqlParameter("@JBGZ", SqlDbType.Decimal, 9), new SqlParameter("@BZGZ", SqlDbType.Decimal, 9), new SqlParameter("@QTGZ", SqlDbType.Decimal, 9), new SqlParameter("@ZGFLF", SqlDbType.Decimal, 9), new SqlParameter("@SHBZF", SqlDbType.Decimal, 9), new SqlParameter("@ZXJ", SqlDbType.Decimal, 9), new SqlParameter("@GWF", SqlDbType.Decimal, 9), new SqlParameter("@SBGZF", SqlDbType.Decimal, 9), new SqlParameter("@XSF", SqlDbType.Decimal, 9), new SqlParameter("@YWF", SqlDbType.Decimal, 9), new SqlParameter("@YWZDF", SqlDbType.Decimal, 9), new SqlParameter("@QTFY", SqlDbType.Decimal, 9), new SqlParameter("@BZ", SqlDbType.VarChar, 500) };
            // Values are assigned by position, so parameters[2] must stay XM and parameters[3]
            // must stay HJ to match the placeholder order.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.XM;
            parameters[3].Value = model.HJ;
            parameters[4].Value = model.JBGZ;
            parameters[5].Value = model.BZGZ;
            parameters[6].Value = model.QTGZ;
            parameters[7].Value = model.ZGFLF;
            parameters[8].Value = model.SHBZF;
            parameters[9].Value = model.ZXJ;
            parameters[10].Value = model.GWF;
            parameters[11].Value = model.SBGZF;
            parameters[12].Value = model.XSF;
            parameters[13].Value = model.YWF;
            parameters[14].Value = model.YWZDF;
            parameters[15].Value = model.QTFY;
            // Index 16 is the last of seventeen parameters and matches the final placeholder @BZ.
            parameters[16].Value = model.BZ;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Replaces the group for inBXH with the rows in lst. An empty lst only deletes, and a null
        /// lst throws in the foreach before any command is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_CW_SYDWKJZD_CH_Zcmxb> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CW_SYDWKJZD_CH_Zcmxb ");
                // Only rows whose BXH equals inBXH are deleted, and the value is passed as a
                // parameter.
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Inserts are queued after the delete so the delete cannot remove them. Each one
            // carries the item's own BXH, which is not checked against inBXH.
            foreach (Model.TS_CW_SYDWKJZD_CH_Zcmxb item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // The delete and all inserts are handed over together, in queue order, as one call.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
