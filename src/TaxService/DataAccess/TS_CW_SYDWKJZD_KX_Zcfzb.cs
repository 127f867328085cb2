/*
 * Reads and rewrites table TS_CW_SYDWKJZD_KX_Zcfzb, whose rows hold an item text XM, decimal
 * amounts QMYE and NCYE, and integers BXH and LC. GetList queries the table with an optional
 * filter, and DataRowToModel maps each resulting row to a model. DeleteAddTran deletes the rows of
 * one BXH and inserts new ones built by GetAddSql, passing every command to
 * DbHelperSQL.ExecuteSqlTran in one list.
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
    /// 数据访问类:TS_CW_SYDWKJZD_KX_Zcfzb
    /// </summary>
    public class TS_CW_SYDWKJZD_KX_Zcfzb
    {
        /// <summary>
        /// Forwards column BXH and this table name to DbHelperSQL.GetMaxID.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_CW_SYDWKJZD_KX_Zcfzb");
        }
        /// <summary>
        /// Looks up each of the five columns by name; a column missing from the row's table makes
        /// the indexer throw ArgumentException.
        /// </summary>
        public Model.TS_CW_SYDWKJZD_KX_Zcfzb DataRowToModel(DataRow row)
        {
            Model.TS_CW_SYDWKJZD_KX_Zcfzb model = new Model.TS_CW_SYDWKJZD_KX_Zcfzb();
            // Null input produces a default model rather than an error.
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
                if ((row["XM"] != null) && (row["XM"].ToString() != ""))
                {
                    model.XM = row["XM"].ToString();
                }
                // QMYE and NCYE are set only for non-empty text, since DBNull prints as empty;
                // decimal.Parse reads "0.00" as 0.00 and throws on non-numeric text.
                if ((row["QMYE"] != null) && (row["QMYE"].ToString() != ""))
                {
                    model.QMYE = decimal.Parse(row["QMYE"].ToString());
                }
                if ((row["NCYE"] != null) && (row["NCYE"].ToString() != ""))
                {
                    model.NCYE = decimal.Parse(row["NCYE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Blank strWhere selects the whole table; a null one throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,XM,QMYE,NCYE ");
            builder.Append(" FROM TS_CW_SYDWKJZD_KX_Zcfzb ");
            if (strWhere.Trim() != "")
            {
                // The text is added as an SQL condition, so "BXH=9 and LC>0" filters on both
                // columns.
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Makes one insert and its parameter array for a model, returned as a Key/Value pair that
        /// DeleteAddTran adds to its list.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_CW_SYDWKJZD_KX_Zcfzb model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CW_SYDWKJZD_KX_Zcfzb(");
            builder.Append("BXH,LC,XM,QMYE,NCYE)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@XM,@QMYE,@NCYE)");
            // Here BXH leads the column list, and the index assignments below follow that order;
            // QMYE and NCYE are Decimal with size 9.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@XM", SqlDbType.VarChar, 500), new SqlParameter("@QMYE", SqlDbType.Decimal, 9), new SqlParameter("@NCYE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.XM;
            parameters[3].Value = model.QMYE;
            parameters[4].Value = model.NCYE;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Replaces all rows for inBXH with lst, giving one delete and then an insert per model,
        /// e.g. three commands for two models. Inserted rows take BXH from their models.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_CW_SYDWKJZD_KX_Zcfzb> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CW_SYDWKJZD_KX_Zcfzb ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // With an empty lst only the delete remains; a null lst throws here, before any
            // command runs.
            foreach (Model.TS_CW_SYDWKJZD_KX_Zcfzb item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // Because the delete comes first, the rows inserted by this call survive it.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
