/*
 * Maps table OD_SD_A_N_QYHBBGB1 to its model through DbHelperSQL, with the text fields HBQYMC,
 * HBQYNSSBH, HBQYSSZGSWJG and TBR and the date TBRQ. GetModel reads one row by BXH and LC through
 * DataRowToModel, the deletes remove every row of a BXH, and DeleteAddTran rebuilds a BXH group
 * from a list by chaining GetDeleteSql and GetAddSql.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_QYHBBGB1
    {
        /// <summary>
        /// True when DbHelperSQL.ExecuteSql reports any affected row; every LC under the BXH is
        /// removed, e.g. two rows with LC 1 and 2 both go.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_QYHBBGB1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYHBBGB1 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,HBQYMC,HBQYNSSBH,HBQYSSZGSWJG,TBR,TBRQ from OD_SD_A_N_QYHBBGB1 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Null signals no row for this BXH and LC; extra matching rows are ignored.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Builds the delete first and then an insert per item, so the group is emptied before it
        /// is refilled, and sends the whole list to DbHelperSQL.ExecuteSqlTran at once. Items keep
        /// their own BXH, so only those carrying inBXH land in the cleared group.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYHBBGB1> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYHBBGB1 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,HBQYMC,HBQYNSSBH,HBQYSSZGSWJG,TBR,TBRQ ");
            strSql.Append(" FROM OD_SD_A_N_QYHBBGB1 ");
            // strWhere is inserted as SQL text; blank means no filter, and null throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYHBBGB1 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYHBBGB1 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYHBBGB1();
            // A null row still returns a new model, left at its defaults.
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
                // HBQYMC is only null-checked, so a SQL NULL stored there becomes an empty string,
                // while the two columns below keep their model defaults because DBNull prints as
                // empty.
                if (row["HBQYMC"] != null)
                {
                    model.HBQYMC = row["HBQYMC"].ToString();
                }
                if ((row["HBQYNSSBH"] != null) && (row["HBQYNSSBH"].ToString() != ""))
                {
                    model.HBQYNSSBH = row["HBQYNSSBH"].ToString();
                }
                if ((row["HBQYSSZGSWJG"] != null) && (row["HBQYSSZGSWJG"].ToString() != ""))
                {
                    model.HBQYSSZGSWJG = row["HBQYSSZGSWJG"].ToString();
                }
                // TBR follows the HBQYMC rule: NULL turns into an empty string.
                if (row["TBR"] != null)
                {
                    model.TBR = row["TBR"].ToString();
                }
                if ((row["TBRQ"] != null) && (row["TBRQ"].ToString() != ""))
                {
                    // DateTime.Parse reads the current-culture text from ToString; milliseconds
                    // are lost because the default format prints only whole seconds.
                    model.TBRQ = DateTime.Parse(row["TBRQ"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Produces but does not execute the group delete, typed so it can sit in the same list as
        /// the inserts.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_QYHBBGB1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYHBBGB1 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_QYHBBGB1(");
            strSql.Append("BXH,LC,HBQYMC,HBQYNSSBH,HBQYSSZGSWJG,TBR,TBRQ)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@HBQYMC,@HBQYNSSBH,@HBQYSSZGSWJG,@TBR,@TBRQ)");
            // A new array per call lets several inserts share one batch, since a SqlParameter may
            // belong to one command at a time. TBRQ uses SqlDbType.DateTime, so a value below that
            // type's lower limit, such as DateTime.MinValue, fails on send.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@HBQYMC", SqlDbType.VarChar, 200), new SqlParameter("@HBQYNSSBH", SqlDbType.VarChar, 200), new SqlParameter("@HBQYSSZGSWJG", SqlDbType.VarChar, 200), new SqlParameter("@TBR", SqlDbType.VarChar, 200), new SqlParameter("@TBRQ", SqlDbType.DateTime) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.HBQYMC;
            parameters[3].Value = model.HBQYNSSBH;
            parameters[4].Value = model.HBQYSSZGSWJG;
            parameters[5].Value = model.TBR;
            parameters[6].Value = model.TBRQ;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
