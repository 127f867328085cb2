/*
 * Loads and saves rows of the twenty-one-column OD_FSSRSB_SYTBSYJSBB table through DbHelperSQL,
 * where BXH selects a group of rows and LC selects one row within it. Reads run a select and
 * either return the DataSet as is (GetList) or map its first row through DataRowToModel
 * (GetModel). DeleteAddTran rewrites a whole BXH group by queuing the delete from GetDeleteSql
 * ahead of one insert per model from GetAddSql, then handing the queue to ExecuteSqlTran. Every
 * column list, placeholder list and parameter array here keeps the same column order.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_FSSRSB_SYTBSYJSBB
    {
        /// <summary>
        /// Removes the whole BXH group, every LC included, in one statement. It returns true if any
        /// row was affected.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_FSSRSB_SYTBSYJSBB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Yields null when nothing matches this BXH and LC. With several matches, only the first
        /// row the server returns is mapped, since the select has no ORDER BY.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_SYTBSYJSBB GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BKJHXSQYMC,BKJHXSQYSBM,BQYBTFE,BQYJFE,BQYNFE,DLJGQZ,DYJQPJXSJG,JBRQZ,JBRSFZH,JFRMC,JFRSBH,JMFE,JMXZDM,JMXZMC,SSKCS,XSSL,YF1,YPJMYHL,ZSBZ from OD_FSSRSB_SYTBSYJSBB ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Queues the group delete ahead of the inserts so that the fresh rows survive it. For
        /// inBXH 12 and four models, five commands go to ExecuteSqlTran, and an empty list only
        /// deletes group 12. Inserts take BXH from each model, not from inBXH. lst must not be
        /// null.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_SYTBSYJSBB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_SYTBSYJSBB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Blank or whitespace-only strWhere returns every row. Otherwise the text follows ' where
        /// ' verbatim, with no parameters, so it must be a whole condition. A null value throws on
        /// Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BKJHXSQYMC,BKJHXSQYSBM,BQYBTFE,BQYJFE,BQYNFE,DLJGQZ,DYJQPJXSJG,JBRQZ,JBRSFZH,JFRMC,JFRSBH,JMFE,JMXZDM,JMXZMC,SSKCS,XSSL,YF1,YPJMYHL,ZSBZ ");
            strSql.Append(" FROM OD_FSSRSB_SYTBSYJSBB ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row produces a model holding only its initial values, not null. The indexer
        /// throws for a missing column, so the row must carry all twenty-one columns, as the two
        /// select lists do.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_SYTBSYJSBB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_SYTBSYJSBB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_SYTBSYJSBB();
            if (row != null)
            {
                // A NULL value reaches the row as DBNull, whose text is empty, so it fails this
                // test and BXH stays at the model's initial value.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // BKJHXSQYMC is only compared with null, which DBNull never equals, so a NULL
                // becomes an empty string. JFRMC, JMXZDM and JMXZMC work the same way.
                if (row["BKJHXSQYMC"] != null)
                {
                    model.BKJHXSQYMC = row["BKJHXSQYMC"].ToString();
                }
                // Here the empty-text test means a NULL BKJHXSQYSBM leaves the field at its
                // initial value rather than an empty string. DLJGQZ, JBRQZ, JBRSFZH, JFRSBH and
                // YF1 follow this rule too.
                if ((row["BKJHXSQYSBM"] != null) && (row["BKJHXSQYSBM"].ToString() != ""))
                {
                    model.BKJHXSQYSBM = row["BKJHXSQYSBM"].ToString();
                }
                // Decimal columns are parsed from their text only when it is non-empty. A stored
                // 88.5 becomes 88.5 on the model, and a NULL leaves the field as it was.
                if ((row["BQYBTFE"] != null) && (row["BQYBTFE"].ToString() != ""))
                {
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
                if ((row["DLJGQZ"] != null) && (row["DLJGQZ"].ToString() != ""))
                {
                    model.DLJGQZ = row["DLJGQZ"].ToString();
                }
                if ((row["DYJQPJXSJG"] != null) && (row["DYJQPJXSJG"].ToString() != ""))
                {
                    model.DYJQPJXSJG = decimal.Parse(row["DYJQPJXSJG"].ToString());
                }
                if ((row["JBRQZ"] != null) && (row["JBRQZ"].ToString() != ""))
                {
                    model.JBRQZ = row["JBRQZ"].ToString();
                }
                if ((row["JBRSFZH"] != null) && (row["JBRSFZH"].ToString() != ""))
                {
                    model.JBRSFZH = row["JBRSFZH"].ToString();
                }
                if (row["JFRMC"] != null)
                {
                    model.JFRMC = row["JFRMC"].ToString();
                }
                if ((row["JFRSBH"] != null) && (row["JFRSBH"].ToString() != ""))
                {
                    model.JFRSBH = row["JFRSBH"].ToString();
                }
                if ((row["JMFE"] != null) && (row["JMFE"].ToString() != ""))
                {
                    model.JMFE = decimal.Parse(row["JMFE"].ToString());
                }
                if (row["JMXZDM"] != null)
                {
                    model.JMXZDM = row["JMXZDM"].ToString();
                }
                if (row["JMXZMC"] != null)
                {
                    model.JMXZMC = row["JMXZMC"].ToString();
                }
                if ((row["SSKCS"] != null) && (row["SSKCS"].ToString() != ""))
                {
                    model.SSKCS = decimal.Parse(row["SSKCS"].ToString());
                }
                if ((row["XSSL"] != null) && (row["XSSL"].ToString() != ""))
                {
                    model.XSSL = decimal.Parse(row["XSSL"].ToString());
                }
                // YF1 is kept as text, not parsed, even though it has the empty-text test like the
                // numeric columns.
                if ((row["YF1"] != null) && (row["YF1"].ToString() != ""))
                {
                    model.YF1 = row["YF1"].ToString();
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
        /// Builds the group delete as a (SQL text, SqlParameter array) pair without running it, for
        /// use as the first entry of DeleteAddTran's queue.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_FSSRSB_SYTBSYJSBB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds one insert pair for all twenty-one columns and runs nothing. The VarChar
        /// parameters send at most 200 characters of each string.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_FSSRSB_SYTBSYJSBB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_FSSRSB_SYTBSYJSBB(");
            strSql.Append("BXH,LC,BKJHXSQYMC,BKJHXSQYSBM,BQYBTFE,BQYJFE,BQYNFE,DLJGQZ,DYJQPJXSJG,JBRQZ,JBRSFZH,JFRMC,JFRSBH,JMFE,JMXZDM,JMXZMC,SSKCS,XSSL,YF1,YPJMYHL,ZSBZ)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BKJHXSQYMC,@BKJHXSQYSBM,@BQYBTFE,@BQYJFE,@BQYNFE,@DLJGQZ,@DYJQPJXSJG,@JBRQZ,@JBRSFZH,@JFRMC,@JFRSBH,@JMFE,@JMXZDM,@JMXZMC,@SSKCS,@XSSL,@YF1,@YPJMYHL,@ZSBZ)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BKJHXSQYMC", SqlDbType.VarChar, 200), new SqlParameter("@BKJHXSQYSBM", SqlDbType.VarChar, 200), new SqlParameter("@BQYBTFE", SqlDbType.Decimal, 9), new SqlParameter("@BQYJFE", SqlDbType.Decimal, 9), new SqlParameter("@BQYNFE", SqlDbType.Decimal, 9), new SqlParameter("@DLJGQZ", SqlDbType.VarChar, 200), new SqlParameter("@DYJQPJXSJG", SqlDbType.Decimal, 9), new SqlParameter("@JBRQZ", SqlDbType.VarChar, 200), new SqlParameter("@JBRSFZH", SqlDbType.VarChar, 200), new SqlParameter("@JFRMC", SqlDbType.VarChar, 200), new SqlParameter("@JFRSBH", SqlDbType.VarChar, 200), new SqlParameter("@JMFE", SqlDbType.Decimal, 9), new SqlParameter("@JMXZDM", SqlDbType.VarChar, 200), new SqlParameter("@JMXZMC", SqlDbType.VarChar, 200), new SqlParameter("@SSKCS", SqlDbType.Decimal, 9), new SqlParameter("@XSSL", SqlDbType.Decimal, 9), new SqlParameter("@YF1", SqlDbType.VarChar, 200), new SqlParameter("@YPJMYHL", SqlDbType.Decimal, 9), new SqlParameter("@ZSBZ", SqlDbType.Decimal, 9) };
            // Values are set by position in the array, so index 8 must stay DYJQPJXSJG and index
            // 20 must stay ZSBZ. Adding a column means changing the column list, the placeholders,
            // the array and these indices together, while the SQL text binds by name.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BKJHXSQYMC;
            parameters[3].Value = model.BKJHXSQYSBM;
            parameters[4].Value = model.BQYBTFE;
            parameters[5].Value = model.BQYJFE;
            parameters[6].Value = model.BQYNFE;
            parameters[7].Value = model.DLJGQZ;
            parameters[8].Value = model.DYJQPJXSJG;
            parameters[9].Value = model.JBRQZ;
            parameters[10].Value = model.JBRSFZH;
            parameters[11].Value = model.JFRMC;
            parameters[12].Value = model.JFRSBH;
            parameters[13].Value = model.JMFE;
            parameters[14].Value = model.JMXZDM;
            parameters[15].Value = model.JMXZMC;
            parameters[16].Value = model.SSKCS;
            parameters[17].Value = model.XSSL;
            parameters[18].Value = model.YF1;
            parameters[19].Value = model.YPJMYHL;
            parameters[20].Value = model.ZSBZ;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
