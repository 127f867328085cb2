/*
 * Reads and writes rows of the OD_FJMQYSDS_HDZS_NB_NSSBB2 table through DbHelperSQL, keyed by BXH
 * for groups and by BXH with LC for single rows. The fields are three decimal amounts (SRE,
 * JSWJGHDDLRL and YNSSDE), text fields including BY1 to BY5, and the two integer keys. Reads map
 * each DataRow onto the matching model in DataRowToModel. For writes, GetDeleteSql and GetAddSql
 * build unrun commands, and DeleteAddTran sends one delete for the BXH, followed by an insert per
 * model, to ExecuteSqlTran in that order.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_FJMQYSDS_HDZS_NB_NSSBB2
    {
        /// <summary>
        /// Deletes all rows whose BXH matches, whatever their LC. The result is true only when
        /// ExecuteSql reports a count above zero.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_FJMQYSDS_HDZS_NB_NSSBB2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Returns the row for this BXH and LC as a model, or null when the query finds none.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_HDZS_NB_NSSBB2 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,XMMC,SRE,JSWJGHDDLRL,YNSSDE,YHBAHTXX,XMBH,BY1,BY2,BY3,BY4,BY5 from OD_FJMQYSDS_HDZS_NB_NSSBB2 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // When more than one row shares BXH and LC, only the first returned row is mapped.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Clears the inBXH group and inserts lst in its place, all as one list passed to
        /// ExecuteSqlTran. Inserts use each model's own BXH, not inBXH. With an empty lst, only the
        /// delete is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_HDZS_NB_NSSBB2> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // The delete has to stay ahead of the inserts in the list, or it would remove the new
            // rows that share its BXH.
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_HDZS_NB_NSSBB2 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is appended after the where keyword word for word, so it must be a bare
        /// condition with column names from this table.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,XMMC,SRE,JSWJGHDDLRL,YNSSDE,YHBAHTXX,XMBH,BY1,BY2,BY3,BY4,BY5 ");
            strSql.Append(" FROM OD_FJMQYSDS_HDZS_NB_NSSBB2 ");
            // A whitespace-only strWhere returns every row; a null strWhere fails at Trim with
            // NullReferenceException.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Fills a new model from one row. Every column read here must exist in the row, or the
        /// indexer throws ArgumentException. A null row returns a model with nothing set.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_HDZS_NB_NSSBB2 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_HDZS_NB_NSSBB2 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_HDZS_NB_NSSBB2();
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
                if (row["XMMC"] != null)
                {
                    model.XMMC = row["XMMC"].ToString();
                }
                // A NULL amount arrives as DBNull.Value, whose text is empty, so it is skipped and
                // SRE keeps its starting value. Example: a cell holding 1234.50 becomes the text
                // 1234.50 and is parsed back to 1234.50. ToString and decimal.Parse both use the
                // current culture, so the decimal separator matches on this round trip.
                if ((row["SRE"] != null) && (row["SRE"].ToString() != ""))
                {
                    model.SRE = decimal.Parse(row["SRE"].ToString());
                }
                if ((row["JSWJGHDDLRL"] != null) && (row["JSWJGHDDLRL"].ToString() != ""))
                {
                    model.JSWJGHDDLRL = decimal.Parse(row["JSWJGHDDLRL"].ToString());
                }
                if ((row["YNSSDE"] != null) && (row["YNSSDE"].ToString() != ""))
                {
                    model.YNSSDE = decimal.Parse(row["YNSSDE"].ToString());
                }
                // Text fields are not tested for empty text, so a NULL cell becomes an empty
                // string.
                if (row["YHBAHTXX"] != null)
                {
                    model.YHBAHTXX = row["YHBAHTXX"].ToString();
                }
                if (row["XMBH"] != null)
                {
                    model.XMBH = row["XMBH"].ToString();
                }
                // BY1 to BY5 are copied the same way as the other text columns.
                if (row["BY1"] != null)
                {
                    model.BY1 = row["BY1"].ToString();
                }
                if (row["BY2"] != null)
                {
                    model.BY2 = row["BY2"].ToString();
                }
                if (row["BY3"] != null)
                {
                    model.BY3 = row["BY3"].ToString();
                }
                if (row["BY4"] != null)
                {
                    model.BY4 = row["BY4"].ToString();
                }
                if (row["BY5"] != null)
                {
                    model.BY5 = row["BY5"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the delete by BXH unrun, as SQL text paired with its parameter array, for
        /// DeleteAddTran to batch.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_FJMQYSDS_HDZS_NB_NSSBB2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds the insert for one model without running it. The column list, the @-name list and
        /// the parameter array all cover the same thirteen fields, and any change to one has to be
        /// made in the other two and in the index assignments.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_HDZS_NB_NSSBB2 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_FJMQYSDS_HDZS_NB_NSSBB2(");
            strSql.Append("BXH,LC,XMMC,SRE,JSWJGHDDLRL,YNSSDE,YHBAHTXX,XMBH,BY1,BY2,BY3,BY4,BY5)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@XMMC,@SRE,@JSWJGHDDLRL,@YNSSDE,@YHBAHTXX,@XMBH,@BY1,@BY2,@BY3,@BY4,@BY5)");
            // The three amounts are declared as Decimal with size 9, the keys as Int with size 4,
            // and the text fields as VarChar with size 200.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@XMMC", SqlDbType.VarChar, 200), new SqlParameter("@SRE", SqlDbType.Decimal, 9), new SqlParameter("@JSWJGHDDLRL", SqlDbType.Decimal, 9), new SqlParameter("@YNSSDE", SqlDbType.Decimal, 9), new SqlParameter("@YHBAHTXX", SqlDbType.VarChar, 200), new SqlParameter("@XMBH", SqlDbType.VarChar, 200), new SqlParameter("@BY1", SqlDbType.VarChar, 200), new SqlParameter("@BY2", SqlDbType.VarChar, 200), new SqlParameter("@BY3", SqlDbType.VarChar, 200), new SqlParameter("@BY4", SqlDbType.VarChar, 200), new SqlParameter("@BY5", SqlDbType.VarChar, 200) };
            // Each index must match the position of the same-named parameter in the array above. A
            // shift would send, for example, an amount into a VarChar parameter.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.XMMC;
            parameters[3].Value = model.SRE;
            parameters[4].Value = model.JSWJGHDDLRL;
            parameters[5].Value = model.YNSSDE;
            parameters[6].Value = model.YHBAHTXX;
            parameters[7].Value = model.XMBH;
            parameters[8].Value = model.BY1;
            parameters[9].Value = model.BY2;
            parameters[10].Value = model.BY3;
            parameters[11].Value = model.BY4;
            parameters[12].Value = model.BY5;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
