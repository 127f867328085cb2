/*
 * Reads and writes rows of the TS_SB_FSSRSB_SY table through the shared DbHelperSQL helper,
 * converting between DataRow objects and Model.TS_SB_FSSRSB_SY instances. GetModel runs a keyed
 * select and hands its first row to DataRowToModel. GetAddSql only prepares an insert as SQL text
 * plus parameters. DeleteAddTran queues those inserts behind a delete and submits the whole list
 * in one ExecuteSqlTran call. The class keeps no state between calls.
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
    /// 数据访问类:TS_SB_FSSRSB_SY
    /// </summary>
    public class TS_SB_FSSRSB_SY
    {
        /// <summary>
        /// Returns DbHelperSQL.GetMaxID's result for column BXH of this table; nothing is written
        /// here.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_SB_FSSRSB_SY");
        }
        /// <summary>
        /// Copies all fifteen selected columns into a new model by name. A column whose value
        /// prints as an empty string, DBNull included, is skipped, and the property keeps the
        /// model's default. A null row gives an all-default model rather than null. The DataRow
        /// indexer throws for an unknown column name, so the row must come from a query returning
        /// every one of these columns.
        /// </summary>
        public Model.TS_SB_FSSRSB_SY DataRowToModel(DataRow row)
        {
            Model.TS_SB_FSSRSB_SY model = new Model.TS_SB_FSSRSB_SY();
            if (row != null)
            {
                if ((row["BKJXSMC"] != null) && (row["BKJXSMC"].ToString() != ""))
                {
                    model.BKJXSMC = row["BKJXSMC"].ToString();
                }
                if ((row["BKJXSSBH"] != null) && (row["BKJXSSBH"].ToString() != ""))
                {
                    model.BKJXSSBH = row["BKJXSSBH"].ToString();
                }
                if ((row["BQYBTFE"] != null) && (row["BQYBTFE"].ToString() != ""))
                {
                    // Numbers take a round trip through text. The value is printed, then parsed
                    // with the current culture, so a stored 12.50 becomes decimal 12.50. Text that
                    // does not parse throws FormatException.
                    model.BQYBTFE = decimal.Parse(row["BQYBTFE"].ToString());
                }
                if ((row["BQYJFE"] != null) && (row["BQYJFE"].ToString() != ""))
                {
                    model.BQYJFE = decimal.Parse(row["BQYJFE"].ToString());
                }
                if ((row["BQYNFE"] != null) && (row["BQYNFE"].ToString() != ""))
                {
                    model.BQYNFE = decimal.Parse(row["BQYNFE"].ToString());
                }
                if ((row["bxh"] != null) && (row["bxh"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                if ((row["DYPJXSDJ"] != null) && (row["DYPJXSDJ"].ToString() != ""))
                {
                    model.DYPJXSDJ = decimal.Parse(row["DYPJXSDJ"].ToString());
                }
                if ((row["JMFE"] != null) && (row["JMFE"].ToString() != ""))
                {
                    model.JMFE = decimal.Parse(row["JMFE"].ToString());
                }
                if ((row["JMXZ"] != null) && (row["JMXZ"].ToString() != ""))
                {
                    model.JMXZ = row["JMXZ"].ToString();
                }
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                if ((row["SSKCS"] != null) && (row["SSKCS"].ToString() != ""))
                {
                    model.SSKCS = decimal.Parse(row["SSKCS"].ToString());
                }
                if ((row["XSSL"] != null) && (row["XSSL"].ToString() != ""))
                {
                    model.XSSL = decimal.Parse(row["XSSL"].ToString());
                }
                if ((row["YF"] != null) && (row["YF"].ToString() != ""))
                {
                    model.YF = row["YF"].ToString();
                }
                if ((row["YPJMYHL"] != null) && (row["YPJMYHL"].ToString() != ""))
                {
                    model.YPJMYHL = decimal.Parse(row["YPJMYHL"].ToString());
                }
                if ((row["ZSBZ"] != null) && (row["ZSBZ"].ToString() != ""))
                {
                    model.ZSBZ = decimal.Parse(row["ZSBZ"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Selects the same column list DataRowToModel reads. strWhere is appended verbatim after
        /// "where", so it must be a complete SQL condition. A blank or whitespace-only string
        /// returns the whole table, and a null string throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BKJXSMC,BKJXSSBH,BQYBTFE,BQYJFE,BQYNFE,bxh,DYPJXSDJ,JMFE,JMXZ,lc,SSKCS,XSSL,YF,YPJMYHL,ZSBZ ");
            builder.Append(" FROM TS_SB_FSSRSB_SY ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds an insert without running it. The key is the SQL text and the value is the
        /// SqlParameter array, typed as object to fit ExecuteSqlTran's command list, so callers
        /// must cast it back. Index 0 to 14 follow the column order, so a new column goes at the
        /// same position in the column list, the value list, the array and the assignments.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_SB_FSSRSB_SY model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SB_FSSRSB_SY(");
            builder.Append("BKJXSMC,BKJXSSBH,BQYBTFE,BQYJFE,BQYNFE,bxh,DYPJXSDJ,JMFE,JMXZ,lc,SSKCS,XSSL,YF,YPJMYHL,ZSBZ)");
            builder.Append(" values (");
            builder.Append("@BKJXSMC,@BKJXSSBH,@BQYBTFE,@BQYJFE,@BQYNFE,@bxh,@DYPJXSDJ,@JMFE,@JMXZ,@lc,@SSKCS,@XSSL,@YF,@YPJMYHL,@ZSBZ)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BKJXSMC", SqlDbType.VarChar, 500), new SqlParameter("@BKJXSSBH", SqlDbType.VarChar, 500), new SqlParameter("@BQYBTFE", SqlDbType.Decimal, 9), new SqlParameter("@BQYJFE", SqlDbType.Decimal, 9), new SqlParameter("@BQYNFE", SqlDbType.Decimal, 9), new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@DYPJXSDJ", SqlDbType.Decimal, 9), new SqlParameter("@JMFE", SqlDbType.Decimal, 9), new SqlParameter("@JMXZ", SqlDbType.VarChar, 500), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@SSKCS", SqlDbType.Decimal, 9), new SqlParameter("@XSSL", SqlDbType.Decimal, 9), new SqlParameter("@YF", SqlDbType.VarChar, 500), new SqlParameter("@YPJMYHL", SqlDbType.Decimal, 9), new SqlParameter("@ZSBZ", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BKJXSMC;
            parameters[1].Value = model.BKJXSSBH;
            parameters[2].Value = model.BQYBTFE;
            parameters[3].Value = model.BQYJFE;
            parameters[4].Value = model.BQYNFE;
            parameters[5].Value = model.bxh;
            parameters[6].Value = model.DYPJXSDJ;
            parameters[7].Value = model.JMFE;
            parameters[8].Value = model.JMXZ;
            parameters[9].Value = model.lc;
            parameters[10].Value = model.SSKCS;
            parameters[11].Value = model.XSSL;
            parameters[12].Value = model.YF;
            parameters[13].Value = model.YPJMYHL;
            parameters[14].Value = model.ZSBZ;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes every row with this bxh, not just one. Returns true only when ExecuteSql reports
        /// a count above zero.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_SB_FSSRSB_SY ");
            builder.Append(" where bxh=@bxh ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Matches on both bxh and lc. Only the first returned row is converted, and no match gives
        /// null.
        /// </summary>
        public Model.TS_SB_FSSRSB_SY GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BKJXSMC,BKJXSSBH,BQYBTFE,BQYJFE,BQYNFE,bxh,DYPJXSDJ,JMFE,JMXZ,lc,SSKCS,XSSL,YF,YPJMYHL,ZSBZ from TS_SB_FSSRSB_SY ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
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
        /// The delete is queued before the inserts, so new rows are not removed even when they
        /// carry the same bxh. Inserted rows keep the bxh each model already holds, because inBXH
        /// is not copied into them. For example, inBXH 7 with two models sends one delete and then
        /// two inserts. An empty list sends only the delete.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_SB_FSSRSB_SY> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_SB_FSSRSB_SY ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_SB_FSSRSB_SY item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
