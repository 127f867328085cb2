/*
 * Reads and writes rows of the OD_FJMQYSDS_HDZS_YJB_NSSBB1 table through DbHelperSQL. It carries
 * the same fields as the NB_NSSBB1 table in a different column order, plus text fields BY1 to BY5,
 * seventeen columns in all. BXH identifies a group of rows and LC one row within it. Reads go
 * through a select and DataRowToModel. Writes replace a group in DeleteAddTran, which builds a
 * delete with GetDeleteSql and an insert per model with GetAddSql, then hands the ordered list to
 * ExecuteSqlTran.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_FJMQYSDS_HDZS_YJB_NSSBB1
    {
        /// <summary>
        /// Deletes the whole BXH group at once. Returns true when the count from ExecuteSql is
        /// above zero, so an already empty group gives false.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_FJMQYSDS_HDZS_YJB_NSSBB1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Selects the row for BXH and LC and returns it as a model, or null when the query returns
        /// no rows.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_HDZS_YJB_NSSBB1 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,NSRMC,JMGDQMC,JMGDQDM,HYHLX,XMMC,XMBH,SFXSXDDY_S,SFXSXDDY_XDLX,SFXSXDDY_F,XDMC,BY1,BY2,BY3,BY4,BY5 from OD_FJMQYSDS_HDZS_YJB_NSSBB1 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Reads only Tables[0] and, within it, only the first row, so duplicate BXH and LC
            // pairs are silently narrowed to one.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Clears the inBXH group and inserts each model in lst, in one list for ExecuteSqlTran.
        /// Each insert takes BXH from its model, so rows carrying another BXH fall outside the
        /// cleared group. An empty lst sends only the delete.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_HDZS_YJB_NSSBB1> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // The delete must precede the inserts, because a delete by BXH placed later would wipe
            // out the rows just inserted with the same BXH.
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_HDZS_YJB_NSSBB1 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Returns the seventeen columns for rows matching strWhere. The condition text is appended
        /// after the where keyword verbatim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,NSRMC,JMGDQMC,JMGDQDM,HYHLX,XMMC,XMBH,SFXSXDDY_S,SFXSXDDY_XDLX,SFXSXDDY_F,XDMC,BY1,BY2,BY3,BY4,BY5 ");
            strSql.Append(" FROM OD_FJMQYSDS_HDZS_YJB_NSSBB1 ");
            // Whitespace or empty strWhere means no filter and every row is returned. A null
            // strWhere makes Trim throw NullReferenceException.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Copies a DataRow into a new model. Each of the seventeen columns must be present in the
        /// row, or the indexer throws ArgumentException. A null row yields a model with nothing
        /// set, not null.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_HDZS_YJB_NSSBB1 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_HDZS_YJB_NSSBB1 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_HDZS_YJB_NSSBB1();
            if (row != null)
            {
                // DBNull.Value is not null but its text is empty, so the empty-string check skips
                // NULL integers and the field keeps its starting value. Example: a cell holding 3
                // gives the text 3, and int.Parse turns it into 3.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // String fields have no empty-text check, so a NULL in NSRMC becomes an empty
                // string.
                if (row["NSRMC"] != null)
                {
                    model.NSRMC = row["NSRMC"].ToString();
                }
                if (row["JMGDQMC"] != null)
                {
                    model.JMGDQMC = row["JMGDQMC"].ToString();
                }
                if (row["JMGDQDM"] != null)
                {
                    model.JMGDQDM = row["JMGDQDM"].ToString();
                }
                // Non-numeric, non-empty text in an integer column makes int.Parse throw
                // FormatException and ends the mapping.
                if ((row["HYHLX"] != null) && (row["HYHLX"].ToString() != ""))
                {
                    model.HYHLX = int.Parse(row["HYHLX"].ToString());
                }
                if (row["XMMC"] != null)
                {
                    model.XMMC = row["XMMC"].ToString();
                }
                if (row["XMBH"] != null)
                {
                    model.XMBH = row["XMBH"].ToString();
                }
                if ((row["SFXSXDDY_S"] != null) && (row["SFXSXDDY_S"].ToString() != ""))
                {
                    model.SFXSXDDY_S = int.Parse(row["SFXSXDDY_S"].ToString());
                }
                if ((row["SFXSXDDY_XDLX"] != null) && (row["SFXSXDDY_XDLX"].ToString() != ""))
                {
                    model.SFXSXDDY_XDLX = int.Parse(row["SFXSXDDY_XDLX"].ToString());
                }
                if ((row["SFXSXDDY_F"] != null) && (row["SFXSXDDY_F"].ToString() != ""))
                {
                    model.SFXSXDDY_F = int.Parse(row["SFXSXDDY_F"].ToString());
                }
                if (row["XDMC"] != null)
                {
                    model.XDMC = row["XDMC"].ToString();
                }
                // BY1 to BY5 follow the same rule as the other text columns, mapping NULL to an
                // empty string.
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
        /// Returns the unrun delete for inBXH as SQL text paired with its parameter array, ready to
        /// be placed first in DeleteAddTran's list.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_FJMQYSDS_HDZS_YJB_NSSBB1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds an insert for one model without executing it. The column list, the @-name list
        /// and the parameter array each hold the same seventeen fields in the same order, and they
        /// must stay matched when a column changes.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_HDZS_YJB_NSSBB1 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_FJMQYSDS_HDZS_YJB_NSSBB1(");
            strSql.Append("BXH,LC,NSRMC,JMGDQMC,JMGDQDM,HYHLX,XMMC,XMBH,SFXSXDDY_S,SFXSXDDY_XDLX,SFXSXDDY_F,XDMC,BY1,BY2,BY3,BY4,BY5)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@NSRMC,@JMGDQMC,@JMGDQDM,@HYHLX,@XMMC,@XMBH,@SFXSXDDY_S,@SFXSXDDY_XDLX,@SFXSXDDY_F,@XDMC,@BY1,@BY2,@BY3,@BY4,@BY5)");
            // Integer fields are declared as Int with size 4, and text fields as VarChar with size
            // 200. The order here follows this table's column list, not the NB_NSSBB1 order.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@NSRMC", SqlDbType.VarChar, 200), new SqlParameter("@JMGDQMC", SqlDbType.VarChar, 200), new SqlParameter("@JMGDQDM", SqlDbType.VarChar, 200), new SqlParameter("@HYHLX", SqlDbType.Int, 4), new SqlParameter("@XMMC", SqlDbType.VarChar, 200), new SqlParameter("@XMBH", SqlDbType.VarChar, 200), new SqlParameter("@SFXSXDDY_S", SqlDbType.Int, 4), new SqlParameter("@SFXSXDDY_XDLX", SqlDbType.Int, 4), new SqlParameter("@SFXSXDDY_F", SqlDbType.Int, 4), new SqlParameter("@XDMC", SqlDbType.VarChar, 200), new SqlParameter("@BY1", SqlDbType.VarChar, 200), new SqlParameter("@BY2", SqlDbType.VarChar, 200), new SqlParameter("@BY3", SqlDbType.VarChar, 200), new SqlParameter("@BY4", SqlDbType.VarChar, 200), new SqlParameter("@BY5", SqlDbType.VarChar, 200) };
            // Each index must line up with its parameter's position in the array. For example,
            // index 5 is @HYHLX, so model.HYHLX has to be written there.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.NSRMC;
            parameters[3].Value = model.JMGDQMC;
            parameters[4].Value = model.JMGDQDM;
            parameters[5].Value = model.HYHLX;
            parameters[6].Value = model.XMMC;
            parameters[7].Value = model.XMBH;
            parameters[8].Value = model.SFXSXDDY_S;
            parameters[9].Value = model.SFXSXDDY_XDLX;
            parameters[10].Value = model.SFXSXDDY_F;
            parameters[11].Value = model.XDMC;
            parameters[12].Value = model.BY1;
            parameters[13].Value = model.BY2;
            parameters[14].Value = model.BY3;
            parameters[15].Value = model.BY4;
            parameters[16].Value = model.BY5;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
