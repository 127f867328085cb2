/*
 * Moves rows of table TS_CW_DB_Zcjzzb between the database and its model class across nine
 * columns: BXH and LC as integers and NQYE, BNJT, HXHS, CXZC, JZHS, QTBH and NMYE as decimals.
 * GetList returns raw rows in a DataSet, while GetModel looks up one BXH and LC pair and turns the
 * first hit into a model with DataRowToModel. Delete drops a whole BXH group, and DeleteAddTran
 * replaces one by queuing the delete and then a GetAddSql insert per model for
 * DbHelperSQL.ExecuteSqlTran. No fields are kept; each method builds its own SQL text and
 * parameters.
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
    /// 数据访问类:TS_CW_DB_Zcjzzb
    /// </summary>
    public class TS_CW_DB_Zcjzzb
    {
        /// <summary>
        /// Returns DbHelperSQL.GetMaxID's result for column BXH of this table, without changing it.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_CW_DB_Zcjzzb");
        }
        /// <summary>
        /// Each of the nine columns is read on its own, so a row with some NULL columns still fills
        /// the rest; a null row returns an all-default model.
        /// </summary>
        public Model.TS_CW_DB_Zcjzzb DataRowToModel(DataRow row)
        {
            Model.TS_CW_DB_Zcjzzb model = new Model.TS_CW_DB_Zcjzzb();
            if (row != null)
            {
                // DBNull.ToString() is empty, which is how a database NULL is told apart from a
                // real value here.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    // int.Parse throws a FormatException for text that is not an integer; a row
                    // missing any of the nine columns throws at its indexer.
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["NQYE"] != null) && (row["NQYE"].ToString() != ""))
                {
                    // The decimal is turned into text and parsed back, both with the current
                    // culture, so the value round-trips unchanged.
                    model.NQYE = decimal.Parse(row["NQYE"].ToString());
                }
                if ((row["BNJT"] != null) && (row["BNJT"].ToString() != ""))
                {
                    model.BNJT = decimal.Parse(row["BNJT"].ToString());
                }
                if ((row["HXHS"] != null) && (row["HXHS"].ToString() != ""))
                {
                    model.HXHS = decimal.Parse(row["HXHS"].ToString());
                }
                if ((row["CXZC"] != null) && (row["CXZC"].ToString() != ""))
                {
                    model.CXZC = decimal.Parse(row["CXZC"].ToString());
                }
                if ((row["JZHS"] != null) && (row["JZHS"].ToString() != ""))
                {
                    model.JZHS = decimal.Parse(row["JZHS"].ToString());
                }
                if ((row["QTBH"] != null) && (row["QTBH"].ToString() != ""))
                {
                    model.QTBH = decimal.Parse(row["QTBH"].ToString());
                }
                if ((row["NMYE"] != null) && (row["NMYE"].ToString() != ""))
                {
                    model.NMYE = decimal.Parse(row["NMYE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// The column list here must stay in step with GetModel's and with DataRowToModel, or
        /// converted models would lose or fail on a column.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,NQYE,BNJT,HXHS,CXZC,JZHS,QTBH,NMYE ");
            builder.Append(" FROM TS_CW_DB_Zcjzzb ");
            // strWhere must be non-null because of Trim; blank or empty text returns every row.
            if (strWhere.Trim() != "")
            {
                // Example: strWhere "LC=3" gives "select BXH,LC,NQYE,BNJT,HXHS,CXZC,JZHS,QTBH,NMYE
                // FROM TS_CW_DB_Zcjzzb  where LC=3", with the condition added as plain text.
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Packs the insert as a pair, with the SQL text as key and a nine-entry SqlParameter array
        /// as value, ready for the list DeleteAddTran builds.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_CW_DB_Zcjzzb model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CW_DB_Zcjzzb(");
            builder.Append("BXH,LC,NQYE,BNJT,HXHS,CXZC,JZHS,QTBH,NMYE)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@NQYE,@BNJT,@HXHS,@CXZC,@JZHS,@QTBH,@NMYE)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@NQYE", SqlDbType.Decimal, 9), new SqlParameter("@BNJT", SqlDbType.Decimal, 9), new SqlParameter("@HXHS", SqlDbType.Decimal, 9), new SqlParameter("@CXZC", SqlDbType.Decimal, 9), new SqlParameter("@JZHS", SqlDbType.Decimal, 9), new SqlParameter("@QTBH", SqlDbType.Decimal, 9), new SqlParameter("@NMYE", SqlDbType.Decimal, 9) };
            // Indexes 0 to 8 must follow the order of the array above; a shift would put a value
            // into the wrong named parameter.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.NQYE;
            parameters[3].Value = model.BNJT;
            parameters[4].Value = model.HXHS;
            parameters[5].Value = model.CXZC;
            parameters[6].Value = model.JZHS;
            parameters[7].Value = model.QTBH;
            parameters[8].Value = model.NMYE;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Only BXH is matched: if BXH 7 has rows with LC 1, 2 and 3, all three go and the result
        /// is true.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_CW_DB_Zcjzzb ");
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
        /// With the same data, GetModel(7, 2) returns just the LC 2 row, and null when the pair
        /// does not exist.
        /// </summary>
        public Model.TS_CW_DB_Zcjzzb GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,NQYE,BNJT,HXHS,CXZC,JZHS,QTBH,NMYE from TS_CW_DB_Zcjzzb ");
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
        /// The delete for inBXH is the first command in the list and the inserts follow in list
        /// order. Inserted rows carry each item's own BXH, which is not forced to inBXH. An empty
        /// list leaves only the delete; a null list throws at the foreach.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_CW_DB_Zcjzzb> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CW_DB_Zcjzzb ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_CW_DB_Zcjzzb item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
