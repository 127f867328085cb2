/*
 * Stores and fetches rows of the OD_SD_A_N_ZWCZBGB2 table: nine columns, with LC listed first and
 * BXH last in every select and insert. GetModel and GetList feed rows to DataRowToModel.
 * DeleteAddTran joins the pairs from GetDeleteSql and GetAddSql into one list for
 * DbHelperSQL.ExecuteSqlTran, and nothing is kept between calls.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_ZWCZBGB2
    {
        /// <summary>
        /// Removes all rows with this BXH; the result is true only when ExecuteSql returns more
        /// than zero.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_ZWCZBGB2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Although LC comes first in the select, both keys filter. The first row found is mapped,
        /// and no row gives null.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_ZWCZBGB2 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select LC,ZQRMC,ZQRNSSBH,ZQRSSZGSWJG,BY1,BY2,BY3,BY4,BXH from OD_SD_A_N_ZWCZBGB2 ");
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
        /// cmdList holds the delete first and then the inserts; with the delete last, rows just
        /// inserted under inBXH would be removed too. An empty lst only clears the BXH, and the
        /// inserts use each model's BXH without checking it against inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_ZWCZBGB2> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_ZWCZBGB2 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// A non-blank strWhere is placed after where unchanged; a blank one returns every row, and
        /// a null one throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select LC,ZQRMC,ZQRNSSBH,ZQRSSZGSWJG,BY1,BY2,BY3,BY4,BXH ");
            strSql.Append(" FROM OD_SD_A_N_ZWCZBGB2 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Only LC and BXH are parsed, and only when their text is non-empty; a row missing any of
        /// the nine columns throws at the indexer.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_ZWCZBGB2 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_ZWCZBGB2 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_ZWCZBGB2();
            if (row != null)
            {
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // The seven text columns, ZQRMC through BY4, are tested only for null, so each
                // database NULL becomes an empty string rather than staying unset.
                if (row["ZQRMC"] != null)
                {
                    model.ZQRMC = row["ZQRMC"].ToString();
                }
                if (row["ZQRNSSBH"] != null)
                {
                    model.ZQRNSSBH = row["ZQRNSSBH"].ToString();
                }
                if (row["ZQRSSZGSWJG"] != null)
                {
                    model.ZQRSSZGSWJG = row["ZQRSSZGSWJG"].ToString();
                }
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
                // int.Parse throws on text that is not a whole number, so a failure here discards
                // the model even though the earlier properties were already filled.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_ZWCZBGB2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Parameters are declared in column order, with LC at index 0 and BXH at index 8, and are
        /// bound by name; every VarChar parameter carries size 200.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_ZWCZBGB2 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_ZWCZBGB2(");
            strSql.Append("LC,ZQRMC,ZQRNSSBH,ZQRSSZGSWJG,BY1,BY2,BY3,BY4,BXH)");
            strSql.Append(" values (");
            strSql.Append("@LC,@ZQRMC,@ZQRNSSBH,@ZQRSSZGSWJG,@BY1,@BY2,@BY3,@BY4,@BXH)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@ZQRMC", SqlDbType.VarChar, 200), new SqlParameter("@ZQRNSSBH", SqlDbType.VarChar, 200), new SqlParameter("@ZQRSSZGSWJG", SqlDbType.VarChar, 200), new SqlParameter("@BY1", SqlDbType.VarChar, 200), new SqlParameter("@BY2", SqlDbType.VarChar, 200), new SqlParameter("@BY3", SqlDbType.VarChar, 200), new SqlParameter("@BY4", SqlDbType.VarChar, 200), new SqlParameter("@BXH", SqlDbType.Int, 4) };
            // These indexes must match the array above. Swapping 0 and 8 would put LC's value into
            // @BXH and BXH's value into @LC.
            parameters[0].Value = model.LC;
            parameters[1].Value = model.ZQRMC;
            parameters[2].Value = model.ZQRNSSBH;
            parameters[3].Value = model.ZQRSSZGSWJG;
            parameters[4].Value = model.BY1;
            parameters[5].Value = model.BY2;
            parameters[6].Value = model.BY3;
            parameters[7].Value = model.BY4;
            parameters[8].Value = model.BXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
