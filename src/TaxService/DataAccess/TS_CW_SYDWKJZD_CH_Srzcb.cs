/*
 * Reads and replaces rows of table TS_CW_SYDWKJZD_CH_Srzcb over thirteen columns. After BXH, LC
 * and XM, each row carries three groups prefixed SR_, ZC_ and JY_, and each group pairs a text
 * column with an integer and decimal columns. GetList returns a DataSet over these columns, and
 * DataRowToModel maps a row to a model. DeleteAddTran swaps all rows of one BXH for the given
 * models by queuing a delete and GetAddSql inserts for DbHelperSQL.ExecuteSqlTran.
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
    /// 数据访问类:TS_CW_SYDWKJZD_CH_Srzcb
    /// </summary>
    public class TS_CW_SYDWKJZD_CH_Srzcb
    {
        /// <summary>
        /// Returns the int that DbHelperSQL.GetMaxID yields for column BXH in this table.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_CW_SYDWKJZD_CH_Srzcb");
        }
        /// <summary>
        /// Fills a new model from one row; a null row returns it unfilled, and every listed column
        /// must exist in the row.
        /// </summary>
        public Model.TS_CW_SYDWKJZD_CH_Srzcb DataRowToModel(DataRow row)
        {
            Model.TS_CW_SYDWKJZD_CH_Srzcb model = new Model.TS_CW_SYDWKJZD_CH_Srzcb();
            if (row != null)
            {
                // Empty or DBNull values are skipped, leaving the property as created; present
                // values must parse or the call throws.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["XM"] != null) && (row["XM"].ToString() != ""))
                {
                    model.XM = row["XM"].ToString();
                }
                if ((row["SRXM"] != null) && (row["SRXM"].ToString() != ""))
                {
                    model.SRXM = row["SRXM"].ToString();
                }
                // SR_LC, ZC_LC and JY_LC use int.Parse like BXH and LC, so "12" becomes 12 but
                // "1.5" throws FormatException.
                if ((row["SR_LC"] != null) && (row["SR_LC"].ToString() != ""))
                {
                    model.SR_LC = int.Parse(row["SR_LC"].ToString());
                }
                if ((row["SR_QMLJS"] != null) && (row["SR_QMLJS"].ToString() != ""))
                {
                    // The SR_QMLJS, ZC_QMLJS, JY_BYS and JY_QMLJS values go through decimal.Parse
                    // with the current culture.
                    model.SR_QMLJS = decimal.Parse(row["SR_QMLJS"].ToString());
                }
                if ((row["ZCXM"] != null) && (row["ZCXM"].ToString() != ""))
                {
                    model.ZCXM = row["ZCXM"].ToString();
                }
                if ((row["ZC_LC"] != null) && (row["ZC_LC"].ToString() != ""))
                {
                    model.ZC_LC = int.Parse(row["ZC_LC"].ToString());
                }
                if ((row["ZC_QMLJS"] != null) && (row["ZC_QMLJS"].ToString() != ""))
                {
                    model.ZC_QMLJS = decimal.Parse(row["ZC_QMLJS"].ToString());
                }
                if ((row["JYXM"] != null) && (row["JYXM"].ToString() != ""))
                {
                    model.JYXM = row["JYXM"].ToString();
                }
                if ((row["JY_LC"] != null) && (row["JY_LC"].ToString() != ""))
                {
                    model.JY_LC = int.Parse(row["JY_LC"].ToString());
                }
                if ((row["JY_BYS"] != null) && (row["JY_BYS"].ToString() != ""))
                {
                    model.JY_BYS = decimal.Parse(row["JY_BYS"].ToString());
                }
                if ((row["JY_QMLJS"] != null) && (row["JY_QMLJS"].ToString() != ""))
                {
                    model.JY_QMLJS = decimal.Parse(row["JY_QMLJS"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere becomes raw SQL after " where ". For example, "BXH=2 and LC&lt;10" filters on
        /// both columns, a blank string returns every row, and null throws.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,XM,SRXM,SR_LC,SR_QMLJS,ZCXM,ZC_LC,ZC_QMLJS,JYXM,JY_LC,JY_BYS,JY_QMLJS ");
            builder.Append(" FROM TS_CW_SYDWKJZD_CH_Srzcb ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Returns the insert SQL and its thirteen parameters as one pair, without executing
        /// anything.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_CW_SYDWKJZD_CH_Srzcb model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CW_SYDWKJZD_CH_Srzcb(");
            builder.Append("BXH,LC,XM,SRXM,SR_LC,SR_QMLJS,ZCXM,ZC_LC,ZC_QMLJS,JYXM,JY_LC,JY_BYS,JY_QMLJS)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@XM,@SRXM,@SR_LC,@SR_QMLJS,@ZCXM,@ZC_LC,@ZC_QMLJS,@JYXM,@JY_LC,@JY_BYS,@JY_QMLJS)");
            // Types follow the columns: Int for BXH, LC and the three *_LC columns, Decimal for
            // the four amounts, and VarChar of size 500 for the four text columns. Index order
            // must match the assignments below.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@XM", SqlDbType.VarChar, 500), new SqlParameter("@SRXM", SqlDbType.VarChar, 500), new SqlParameter("@SR_LC", SqlDbType.Int, 4), new SqlParameter("@SR_QMLJS", SqlDbType.Decimal, 9), new SqlParameter("@ZCXM", SqlDbType.VarChar, 500), new SqlParameter("@ZC_LC", SqlDbType.Int, 4), new SqlParameter("@ZC_QMLJS", SqlDbType.Decimal, 9), new SqlParameter("@JYXM", SqlDbType.VarChar, 500), new SqlParameter("@JY_LC", SqlDbType.Int, 4), new SqlParameter("@JY_BYS", SqlDbType.Decimal, 9), new SqlParameter("@JY_QMLJS", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.XM;
            parameters[3].Value = model.SRXM;
            parameters[4].Value = model.SR_LC;
            parameters[5].Value = model.SR_QMLJS;
            parameters[6].Value = model.ZCXM;
            parameters[7].Value = model.ZC_LC;
            parameters[8].Value = model.ZC_QMLJS;
            parameters[9].Value = model.JYXM;
            parameters[10].Value = model.JY_LC;
            parameters[11].Value = model.JY_BYS;
            parameters[12].Value = model.JY_QMLJS;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Deletes all rows for inBXH and then inserts each model, in that order, so the fresh rows
        /// aren't removed. An empty list just deletes. A null list throws before the helper runs.
        /// Models may carry a BXH other than inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_CW_SYDWKJZD_CH_Srzcb> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CW_SYDWKJZD_CH_Srzcb ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_CW_SYDWKJZD_CH_Srzcb item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // The delete and inserts reach DbHelperSQL.ExecuteSqlTran as one ordered list.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
