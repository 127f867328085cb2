/*
 * Maps table TS_CW_DB_Zcfzb, with columns BXH, LC, NCYE and QMYE, to and from its model class.
 * Reading goes through GetList, which returns a DataSet, or through GetModel, which fetches one
 * BXH and LC pair and converts the first row with DataRowToModel. Writing either removes a BXH
 * group with Delete or replaces it with DeleteAddTran, which puts one delete and then one
 * GetAddSql insert per model into a single list for DbHelperSQL.ExecuteSqlTran. Every call builds
 * its own SQL and parameters, so the instance carries no shared state.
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
    /// 数据访问类:TS_CW_DB_Zcfzb
    /// </summary>
    public class TS_CW_DB_Zcfzb
    {
        /// <summary>
        /// Hands column BXH and the table name to DbHelperSQL.GetMaxID and returns whatever it
        /// gives back.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_CW_DB_Zcfzb");
        }
        /// <summary>
        /// A null row is not an error: a fresh model is returned with its properties untouched.
        /// </summary>
        public Model.TS_CW_DB_Zcfzb DataRowToModel(DataRow row)
        {
            Model.TS_CW_DB_Zcfzb model = new Model.TS_CW_DB_Zcfzb();
            if (row != null)
            {
                // Columns holding DBNull turn into an empty string through ToString(), so those
                // properties keep the model's defaults.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["NCYE"] != null) && (row["NCYE"].ToString() != ""))
                {
                    // decimal values are written out and parsed back with the current culture on
                    // both sides, so a stored amount round-trips through text unchanged.
                    model.NCYE = decimal.Parse(row["NCYE"].ToString());
                }
                if ((row["QMYE"] != null) && (row["QMYE"].ToString() != ""))
                {
                    model.QMYE = decimal.Parse(row["QMYE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Trim is called on strWhere, so null throws; blank text leaves off the where clause and
        /// returns the whole table.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,NCYE,QMYE ");
            builder.Append(" FROM TS_CW_DB_Zcfzb ");
            if (strWhere.Trim() != "")
            {
                // For strWhere "BXH=10" the final text is "select BXH,LC,NCYE,QMYE  FROM
                // TS_CW_DB_Zcfzb  where BXH=10".
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Returns the insert text as the pair's key and the SqlParameter array as its value; the
        /// four indexes below follow the order in which the parameters are created.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_CW_DB_Zcfzb model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CW_DB_Zcfzb(");
            builder.Append("BXH,LC,NCYE,QMYE)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@NCYE,@QMYE)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@NCYE", SqlDbType.Decimal, 9), new SqlParameter("@QMYE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.NCYE;
            parameters[3].Value = model.QMYE;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Matches on BXH alone, so every LC row in that group is removed; the result is true only
        /// if the count of affected rows is above zero.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_CW_DB_Zcfzb ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Unlike Delete, this needs both BXH and LC; when no row matches, null is returned instead
        /// of an empty model.
        /// </summary>
        public Model.TS_CW_DB_Zcfzb GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,NCYE,QMYE from TS_CW_DB_Zcfzb ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Commands are queued in a fixed order: first the delete of all rows for inBXH, then one
        /// insert per item in list order. Each insert uses the item's own BXH, not inBXH. With an
        /// empty list only the delete is queued; a null list throws in the foreach.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_CW_DB_Zcfzb> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CW_DB_Zcfzb ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_CW_DB_Zcfzb item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
