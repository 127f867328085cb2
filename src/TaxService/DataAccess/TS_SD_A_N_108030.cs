/*
 * Maps the table TS_SD_A_N_108030 to Model.TS_SD_A_N_108030 through DbHelperSQL. Besides the BXH
 * and LC pair and the text column GJDQ, each row carries eighteen decimal amounts. GetModel
 * fetches one pair and GetList returns rows for a raw filter, both with the same 21 columns, while
 * Delete clears one BXH. DeleteAddTran swaps a BXH's rows for a new list by queuing a delete and
 * then one GetAddSql insert per model for a single DbHelperSQL.ExecuteSqlTran call.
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
    /// 数据访问类:TS_SD_A_N_108030
    /// </summary>
    public class TS_SD_A_N_108030
    {
        /// <summary>
        /// Delegates to DbHelperSQL.GetMaxID on column BXH of this table.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_SD_A_N_108030");
        }
        /// <summary>
        /// Reads all 21 columns by name, so the row must come from a query that selects them, such
        /// as GetList or GetModel; a missing column throws in the DataRow indexer. A null row
        /// returns an empty model.
        /// </summary>
        public Model.TS_SD_A_N_108030 DataRowToModel(DataRow row)
        {
            Model.TS_SD_A_N_108030 model = new Model.TS_SD_A_N_108030();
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
                // GJDQ is copied as text rather than parsed, but it also skips NULL and empty
                // values, which leaves the model's default in place.
                if ((row["GJDQ"] != null) && (row["GJDQ"].ToString() != ""))
                {
                    model.GJDQ = row["GJDQ"].ToString();
                }
                // Each amount converts through text in the current culture: a stored 250.00 prints
                // as "250.00", and decimal.Parse returns 250.00. DBNull prints as empty and is
                // skipped.
                if ((row["QWU"] != null) && (row["QWU"].ToString() != ""))
                {
                    model.QWU = decimal.Parse(row["QWU"].ToString());
                }
                if ((row["QSI"] != null) && (row["QSI"].ToString() != ""))
                {
                    model.QSI = decimal.Parse(row["QSI"].ToString());
                }
                if ((row["QSAN"] != null) && (row["QSAN"].ToString() != ""))
                {
                    model.QSAN = decimal.Parse(row["QSAN"].ToString());
                }
                if ((row["QER"] != null) && (row["QER"].ToString() != ""))
                {
                    model.QER = decimal.Parse(row["QER"].ToString());
                }
                if ((row["QYI"] != null) && (row["QYI"].ToString() != ""))
                {
                    model.QYI = decimal.Parse(row["QYI"].ToString());
                }
                if ((row["QXJ"] != null) && (row["QXJ"].ToString() != ""))
                {
                    model.QXJ = decimal.Parse(row["QXJ"].ToString());
                }
                if ((row["BWU"] != null) && (row["BWU"].ToString() != ""))
                {
                    model.BWU = decimal.Parse(row["BWU"].ToString());
                }
                if ((row["BSI"] != null) && (row["BSI"].ToString() != ""))
                {
                    model.BSI = decimal.Parse(row["BSI"].ToString());
                }
                if ((row["BSAN"] != null) && (row["BSAN"].ToString() != ""))
                {
                    model.BSAN = decimal.Parse(row["BSAN"].ToString());
                }
                if ((row["BER"] != null) && (row["BER"].ToString() != ""))
                {
                    model.BER = decimal.Parse(row["BER"].ToString());
                }
                if ((row["BYI"] != null) && (row["BYI"].ToString() != ""))
                {
                    model.BYI = decimal.Parse(row["BYI"].ToString());
                }
                if ((row["BXJ"] != null) && (row["BXJ"].ToString() != ""))
                {
                    model.BXJ = decimal.Parse(row["BXJ"].ToString());
                }
                if ((row["JSI"] != null) && (row["JSI"].ToString() != ""))
                {
                    model.JSI = decimal.Parse(row["JSI"].ToString());
                }
                if ((row["JSAN"] != null) && (row["JSAN"].ToString() != ""))
                {
                    model.JSAN = decimal.Parse(row["JSAN"].ToString());
                }
                if ((row["JER"] != null) && (row["JER"].ToString() != ""))
                {
                    model.JER = decimal.Parse(row["JER"].ToString());
                }
                if ((row["JYI"] != null) && (row["JYI"].ToString() != ""))
                {
                    model.JYI = decimal.Parse(row["JYI"].ToString());
                }
                if ((row["JBN"] != null) && (row["JBN"].ToString() != ""))
                {
                    model.JBN = decimal.Parse(row["JBN"].ToString());
                }
                if ((row["JXJ"] != null) && (row["JXJ"].ToString() != ""))
                {
                    model.JXJ = decimal.Parse(row["JXJ"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the full column set for rows matching strWhere, appended as given after WHERE. A
        /// blank filter means the whole table, and null throws at Trim().
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,GJDQ,QWU,QSI,QSAN,QER,QYI,QXJ,BWU,BSI,BSAN,BER,BYI,BXJ,JSI,JSAN,JER,JYI,JBN,JXJ ");
            builder.Append(" FROM TS_SD_A_N_108030 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds the insert as a pair of text and parameters without running it, for DeleteAddTran
        /// to queue.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_SD_A_N_108030 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SD_A_N_108030(");
            builder.Append("BXH,LC,GJDQ,QWU,QSI,QSAN,QER,QYI,QXJ,BWU,BSI,BSAN,BER,BYI,BXJ,JSI,JSAN,JER,JYI,JBN,JXJ)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@GJDQ,@QWU,@QSI,@QSAN,@QER,@QYI,@QXJ,@BWU,@BSI,@BSAN,@BER,@BYI,@BXJ,@JSI,@JSAN,@JER,@JYI,@JBN,@JXJ)");
            // The column list, the VALUES list and this array share one order, indexes 0 to 20,
            // and the assignments below rely on it. GJDQ is declared VarChar(500), and the
            // eighteen amounts are declared Decimal.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@GJDQ", SqlDbType.VarChar, 500), new SqlParameter("@QWU", SqlDbType.Decimal, 9), new SqlParameter("@QSI", SqlDbType.Decimal, 9), new SqlParameter("@QSAN", SqlDbType.Decimal, 9), new SqlParameter("@QER", SqlDbType.Decimal, 9), new SqlParameter("@QYI", SqlDbType.Decimal, 9), new SqlParameter("@QXJ", SqlDbType.Decimal, 9), new SqlParameter("@BWU", SqlDbType.Decimal, 9), new SqlParameter("@BSI", SqlDbType.Decimal, 9), new SqlParameter("@BSAN", SqlDbType.Decimal, 9), new SqlParameter("@BER", SqlDbType.Decimal, 9), new SqlParameter("@BYI", SqlDbType.Decimal, 9), new SqlParameter("@BXJ", SqlDbType.Decimal, 9), new SqlParameter("@JSI", SqlDbType.Decimal, 9), new SqlParameter("@JSAN", SqlDbType.Decimal, 9), new SqlParameter("@JER", SqlDbType.Decimal, 9), new SqlParameter("@JYI", SqlDbType.Decimal, 9), new SqlParameter("@JBN", SqlDbType.Decimal, 9), new SqlParameter("@JXJ", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.GJDQ;
            parameters[3].Value = model.QWU;
            parameters[4].Value = model.QSI;
            parameters[5].Value = model.QSAN;
            parameters[6].Value = model.QER;
            parameters[7].Value = model.QYI;
            parameters[8].Value = model.QXJ;
            parameters[9].Value = model.BWU;
            parameters[10].Value = model.BSI;
            parameters[11].Value = model.BSAN;
            parameters[12].Value = model.BER;
            parameters[13].Value = model.BYI;
            parameters[14].Value = model.BXJ;
            parameters[15].Value = model.JSI;
            parameters[16].Value = model.JSAN;
            parameters[17].Value = model.JER;
            parameters[18].Value = model.JYI;
            parameters[19].Value = model.JBN;
            parameters[20].Value = model.JXJ;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes every row with this BXH regardless of LC. Returns false when none existed.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_SD_A_N_108030 ");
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
        /// Returns the first row for the BXH and LC pair via DataRowToModel, or null when there is
        /// none.
        /// </summary>
        public Model.TS_SD_A_N_108030 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,GJDQ,QWU,QSI,QSAN,QER,QYI,QXJ,BWU,BSI,BSAN,BER,BYI,BXJ,JSI,JSAN,JER,JYI,JBN,JXJ from TS_SD_A_N_108030 ");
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
        /// The delete goes first so that inserted rows sharing inBXH survive. An empty list just
        /// clears the BXH, while a null list throws in the foreach before the helper is called.
        /// Item BXH values are not compared with inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_SD_A_N_108030> lst)
        {
            // The inner block only limits the scope of the delete's builder and parameters.
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_SD_A_N_108030 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_SD_A_N_108030 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
