/*
 * Reads and writes rows of table OD_SD_A_N_ZCSGBGB1 as Model.OD_SD_A_N_ZCSGBGB1 objects through
 * DbHelperSQL. BXH selects a group of rows, and BXH plus LC selects one row. GetModel turns its
 * single row into a model through DataRowToModel, while GetList hands back the raw DataSet.
 * DeleteAddTran rewrites a group by queuing the command from GetDeleteSql ahead of one GetAddSql
 * command per model, then passing them together to ExecuteSqlTran. The class keeps no state, so
 * each call builds fresh SQL and parameters.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_ZCSGBGB1
    {
        /// <summary>
        /// Removes every row with this BXH, whatever its LC, and runs at once, unlike the same
        /// statement from GetDeleteSql. It returns true only if ExecuteSql reports a row affected:
        /// deleting 3 rows gives true, and an absent BXH gives false rather than an error.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_ZCSGBGB1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Fetches the row for one BXH and LC pair and converts it with DataRowToModel. It returns
        /// null when nothing matches, and uses only the first row if the pair is not unique.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_ZCSGBGB1 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,FGQZFE,GQZFJEZJYZFZEDBL,QZGQZFE,SZRZCZQBZCDBL,TBR,TBRQ,ZCSGJYZFZE,ZCSRFMC,ZCSRFNSSBH,ZCSRFSSZGSWJG,ZCZRFMC,ZCZRFNSSBH,ZCZRFQBZCDGYJZ,ZCZRFSSZGSWJG,ZCZRFSZRZCDGYJZ from OD_SD_A_N_ZCSGBGB1 ");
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
        /// Replaces a whole BXH group. The delete goes first in the list so it cannot remove the
        /// new rows, then one insert follows per model in lst order; inBXH 7 with 3 models gives 4
        /// commands. An empty lst just clears the group, and a null lst throws before anything is
        /// sent. inBXH drives only the delete, since each insert takes BXH from its own model.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_ZCSGBGB1> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_ZCSGBGB1 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is appended verbatim after " where ", so "LC=2" filters by LC, a blank or
        /// whitespace-only string returns the whole table, and null throws on Trim. Rows come back
        /// unconverted; pass each to DataRowToModel.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,FGQZFE,GQZFJEZJYZFZEDBL,QZGQZFE,SZRZCZQBZCDBL,TBR,TBRQ,ZCSGJYZFZE,ZCSRFMC,ZCSRFNSSBH,ZCSRFSSZGSWJG,ZCZRFMC,ZCZRFNSSBH,ZCZRFQBZCDGYJZ,ZCZRFSSZGSWJG,ZCZRFSZRZCDGYJZ ");
            strSql.Append(" FROM OD_SD_A_N_ZCSGBGB1 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A database NULL reaches the indexer as DBNull, which is not null but prints as "". So
        /// the empty-string tests are what leave numeric and date properties at their defaults.
        /// Text columns tested only for null, such as TBR, ZCSRFMC and ZCZRFMC, get "" instead. A
        /// null row yields a model with all defaults.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_ZCSGBGB1 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_ZCSGBGB1 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_ZCSGBGB1();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    // Values are parsed back from their current-culture text, so text that does
                    // not fit the target type throws rather than being skipped.
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["FGQZFE"] != null) && (row["FGQZFE"].ToString() != ""))
                {
                    model.FGQZFE = decimal.Parse(row["FGQZFE"].ToString());
                }
                if ((row["GQZFJEZJYZFZEDBL"] != null) && (row["GQZFJEZJYZFZEDBL"].ToString() != ""))
                {
                    model.GQZFJEZJYZFZEDBL = decimal.Parse(row["GQZFJEZJYZFZEDBL"].ToString());
                }
                if ((row["QZGQZFE"] != null) && (row["QZGQZFE"].ToString() != ""))
                {
                    model.QZGQZFE = decimal.Parse(row["QZGQZFE"].ToString());
                }
                if ((row["SZRZCZQBZCDBL"] != null) && (row["SZRZCZQBZCDBL"].ToString() != ""))
                {
                    model.SZRZCZQBZCDBL = decimal.Parse(row["SZRZCZQBZCDBL"].ToString());
                }
                if (row["TBR"] != null)
                {
                    model.TBR = row["TBR"].ToString();
                }
                if ((row["TBRQ"] != null) && (row["TBRQ"].ToString() != ""))
                {
                    model.TBRQ = DateTime.Parse(row["TBRQ"].ToString());
                }
                if ((row["ZCSGJYZFZE"] != null) && (row["ZCSGJYZFZE"].ToString() != ""))
                {
                    model.ZCSGJYZFZE = decimal.Parse(row["ZCSGJYZFZE"].ToString());
                }
                if (row["ZCSRFMC"] != null)
                {
                    model.ZCSRFMC = row["ZCSRFMC"].ToString();
                }
                // Because of the empty test, a NULL leaves this property at its default rather
                // than setting "", unlike ZCSRFMC above.
                if ((row["ZCSRFNSSBH"] != null) && (row["ZCSRFNSSBH"].ToString() != ""))
                {
                    model.ZCSRFNSSBH = row["ZCSRFNSSBH"].ToString();
                }
                if ((row["ZCSRFSSZGSWJG"] != null) && (row["ZCSRFSSZGSWJG"].ToString() != ""))
                {
                    model.ZCSRFSSZGSWJG = row["ZCSRFSSZGSWJG"].ToString();
                }
                if (row["ZCZRFMC"] != null)
                {
                    model.ZCZRFMC = row["ZCZRFMC"].ToString();
                }
                if ((row["ZCZRFNSSBH"] != null) && (row["ZCZRFNSSBH"].ToString() != ""))
                {
                    model.ZCZRFNSSBH = row["ZCZRFNSSBH"].ToString();
                }
                if ((row["ZCZRFQBZCDGYJZ"] != null) && (row["ZCZRFQBZCDGYJZ"].ToString() != ""))
                {
                    model.ZCZRFQBZCDGYJZ = decimal.Parse(row["ZCZRFQBZCDGYJZ"].ToString());
                }
                if ((row["ZCZRFSSZGSWJG"] != null) && (row["ZCZRFSSZGSWJG"].ToString() != ""))
                {
                    model.ZCZRFSSZGSWJG = row["ZCZRFSSZGSWJG"].ToString();
                }
                if ((row["ZCZRFSZRZCDGYJZ"] != null) && (row["ZCZRFSZRZCDGYJZ"].ToString() != ""))
                {
                    model.ZCZRFSZRZCDGYJZ = decimal.Parse(row["ZCZRFSZRZCDGYJZ"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the SQL text as Key and the SqlParameter array, boxed as object, as Value. This
        /// is the pair shape DeleteAddTran queues for ExecuteSqlTran. Nothing runs here.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_ZCSGBGB1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_ZCSGBGB1 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_ZCSGBGB1(");
            strSql.Append("BXH,LC,FGQZFE,GQZFJEZJYZFZEDBL,QZGQZFE,SZRZCZQBZCDBL,TBR,TBRQ,ZCSGJYZFZE,ZCSRFMC,ZCSRFNSSBH,ZCSRFSSZGSWJG,ZCZRFMC,ZCZRFNSSBH,ZCZRFQBZCDGYJZ,ZCZRFSSZGSWJG,ZCZRFSZRZCDGYJZ)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@FGQZFE,@GQZFJEZJYZFZEDBL,@QZGQZFE,@SZRZCZQBZCDBL,@TBR,@TBRQ,@ZCSGJYZFZE,@ZCSRFMC,@ZCSRFNSSBH,@ZCSRFSSZGSWJG,@ZCZRFMC,@ZCZRFNSSBH,@ZCZRFQBZCDGYJZ,@ZCZRFSSZGSWJG,@ZCZRFSZRZCDGYJZ)");
            // VarChar parameters have Size 200, and SqlParameter sends at most Size characters, so
            // longer text is cut to 200 on insert.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@FGQZFE", SqlDbType.Decimal, 9), new SqlParameter("@GQZFJEZJYZFZEDBL", SqlDbType.Decimal, 9), new SqlParameter("@QZGQZFE", SqlDbType.Decimal, 9), new SqlParameter("@SZRZCZQBZCDBL", SqlDbType.Decimal, 9), new SqlParameter("@TBR", SqlDbType.VarChar, 200), new SqlParameter("@TBRQ", SqlDbType.DateTime), new SqlParameter("@ZCSGJYZFZE", SqlDbType.Decimal, 9), new SqlParameter("@ZCSRFMC", SqlDbType.VarChar, 200), new SqlParameter("@ZCSRFNSSBH", SqlDbType.VarChar, 200), new SqlParameter("@ZCSRFSSZGSWJG", SqlDbType.VarChar, 200), new SqlParameter("@ZCZRFMC", SqlDbType.VarChar, 200), new SqlParameter("@ZCZRFNSSBH", SqlDbType.VarChar, 200), new SqlParameter("@ZCZRFQBZCDGYJZ", SqlDbType.Decimal, 9), new SqlParameter("@ZCZRFSSZGSWJG", SqlDbType.VarChar, 200), new SqlParameter("@ZCZRFSZRZCDGYJZ", SqlDbType.Decimal, 9) };
            // A new column needs an entry in the column list, the values list, this array and an
            // index assignment here, all at the same position.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.FGQZFE;
            parameters[3].Value = model.GQZFJEZJYZFZEDBL;
            parameters[4].Value = model.QZGQZFE;
            parameters[5].Value = model.SZRZCZQBZCDBL;
            parameters[6].Value = model.TBR;
            parameters[7].Value = model.TBRQ;
            parameters[8].Value = model.ZCSGJYZFZE;
            parameters[9].Value = model.ZCSRFMC;
            parameters[10].Value = model.ZCSRFNSSBH;
            parameters[11].Value = model.ZCSRFSSZGSWJG;
            parameters[12].Value = model.ZCZRFMC;
            parameters[13].Value = model.ZCZRFNSSBH;
            parameters[14].Value = model.ZCZRFQBZCDGYJZ;
            parameters[15].Value = model.ZCZRFSSZGSWJG;
            parameters[16].Value = model.ZCZRFSZRZCDGYJZ;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
