/*
 * Reads and writes rows of the TS_SD_A_N_FM0000 table, which pairs the integer keys BXH and LC
 * with text columns and three date columns. GetList and GetModel select the same fourteen columns
 * that DataRowToModel reads back into Model.TS_SD_A_N_FM0000. GetAddSql produces one parameterized
 * insert per model. DeleteAddTran puts a delete for one BXH ahead of those inserts and sends the
 * list to DbHelperSQL.ExecuteSqlTran in a single call. Any added column has to be changed in the
 * select lists, the mapper and the insert together.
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
    /// 数据访问类:TS_SD_A_N_FM0000
    /// </summary>
    public class TS_SD_A_N_FM0000
    {
        /// <summary>
        /// Forwards the BXH column and this table name to DbHelperSQL.GetMaxID and returns its
        /// value.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_SD_A_N_FM0000");
        }
        /// <summary>
        /// A null row yields an untouched model. Each column is copied only when its text is
        /// non-empty, so DBNull leaves the model's own default in place.
        /// </summary>
        public Model.TS_SD_A_N_FM0000 DataRowToModel(DataRow row)
        {
            Model.TS_SD_A_N_FM0000 model = new Model.TS_SD_A_N_FM0000();
            if (row != null)
            {
                // The integer keys go through int.Parse, so a non-integer value in either key
                // throws.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["CVALUE"] != null) && (row["CVALUE"].ToString() != ""))
                {
                    // The CVALUE column is stored in the property spelled CValue; text columns are
                    // copied as their ToString form.
                    model.CValue = row["CVALUE"].ToString();
                }
                if ((row["FDDBR"] != null) && (row["FDDBR"].ToString() != ""))
                {
                    model.FDDBR = row["FDDBR"].ToString();
                }
                if ((row["KJZG"] != null) && (row["KJZG"].ToString() != ""))
                {
                    model.KJZG = row["KJZG"].ToString();
                }
                if ((row["JBR"] != null) && (row["JBR"].ToString() != ""))
                {
                    model.JBR = row["JBR"].ToString();
                }
                if ((row["SLR"] != null) && (row["SLR"].ToString() != ""))
                {
                    model.SLR = row["SLR"].ToString();
                }
                if ((row["JBRZYZJHM"] != null) && (row["JBRZYZJHM"].ToString() != ""))
                {
                    model.JBRZYZJHM = row["JBRZYZJHM"].ToString();
                }
                // Each date column is turned into text and parsed back with DateTime.Parse, so the
                // text that ToString produces must parse under the current culture or an exception
                // is thrown.
                if ((row["TBRQ"] != null) && (row["TBRQ"].ToString() != ""))
                {
                    model.TBRQ = DateTime.Parse(row["TBRQ"].ToString());
                }
                if ((row["DLSBRQ"] != null) && (row["DLSBRQ"].ToString() != ""))
                {
                    model.DLSBRQ = DateTime.Parse(row["DLSBRQ"].ToString());
                }
                if ((row["SLRQ"] != null) && (row["SLRQ"].ToString() != ""))
                {
                    model.SLRQ = DateTime.Parse(row["SLRQ"].ToString());
                }
                if ((row["BY1"] != null) && (row["BY1"].ToString() != ""))
                {
                    model.BY1 = row["BY1"].ToString();
                }
                if ((row["BY2"] != null) && (row["BY2"].ToString() != ""))
                {
                    model.BY2 = row["BY2"].ToString();
                }
                if ((row["BY3"] != null) && (row["BY3"].ToString() != ""))
                {
                    model.BY3 = row["BY3"].ToString();
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            // Every column that DataRowToModel indexes must appear in this list, because indexing
            // a column absent from the row throws.
            builder.Append("select BXH,LC,CVALUE,FDDBR,KJZG,JBR,SLR,JBRZYZJHM,TBRQ,DLSBRQ,SLRQ,BY1,BY2,BY3 ");
            builder.Append(" FROM TS_SD_A_N_FM0000 ");
            // A null strWhere throws at Trim. Blank input returns all rows; otherwise the text is
            // appended verbatim after "where".
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_SD_A_N_FM0000 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SD_A_N_FM0000(");
            builder.Append("BXH,LC,CVALUE,FDDBR,KJZG,JBR,SLR,JBRZYZJHM,TBRQ,DLSBRQ,SLRQ,BY1,BY2,BY3)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@CVALUE,@FDDBR,@KJZG,@JBR,@SLR,@JBRZYZJHM,@TBRQ,@DLSBRQ,@SLRQ,@BY1,@BY2,@BY3)");
            // Fourteen parameters in column order: two Int of size 4, six VarChar of size 500,
            // three DateTime of size 8, then three VarChar of size 500. Each array index must
            // match its placeholder.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@CVALUE", SqlDbType.VarChar, 500), new SqlParameter("@FDDBR", SqlDbType.VarChar, 500), new SqlParameter("@KJZG", SqlDbType.VarChar, 500), new SqlParameter("@JBR", SqlDbType.VarChar, 500), new SqlParameter("@SLR", SqlDbType.VarChar, 500), new SqlParameter("@JBRZYZJHM", SqlDbType.VarChar, 500), new SqlParameter("@TBRQ", SqlDbType.DateTime, 8), new SqlParameter("@DLSBRQ", SqlDbType.DateTime, 8), new SqlParameter("@SLRQ", SqlDbType.DateTime, 8), new SqlParameter("@BY1", SqlDbType.VarChar, 500), new SqlParameter("@BY2", SqlDbType.VarChar, 500), new SqlParameter("@BY3", SqlDbType.VarChar, 500) };
            // Indexes 0 to 13 follow the placeholder list. For example, index 8 is @TBRQ and index
            // 11 is @BY1, so reordering one side without the other writes values into the wrong
            // columns.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.CValue;
            parameters[3].Value = model.FDDBR;
            parameters[4].Value = model.KJZG;
            parameters[5].Value = model.JBR;
            parameters[6].Value = model.SLR;
            parameters[7].Value = model.JBRZYZJHM;
            parameters[8].Value = model.TBRQ;
            parameters[9].Value = model.DLSBRQ;
            parameters[10].Value = model.SLRQ;
            parameters[11].Value = model.BY1;
            parameters[12].Value = model.BY2;
            parameters[13].Value = model.BY3;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_SD_A_N_FM0000 ");
            // Deletes all rows for the BXH whatever their LC.
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            // Gives true only for a helper result above zero, so an absent BXH returns false.
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        public Model.TS_SD_A_N_FM0000 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,CVALUE,FDDBR,KJZG,JBR,SLR,JBRZYZJHM,TBRQ,DLSBRQ,SLRQ,BY1,BY2,BY3 from TS_SD_A_N_FM0000 ");
            // Both keys are bound as parameters. Only the first row of the first table is mapped,
            // and no match returns null.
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
        public void DeleteAddTran(int inBXH, List<Model.TS_SD_A_N_FM0000> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_SD_A_N_FM0000 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Each insert uses the item's own BXH rather than inBXH. An empty lst runs only the
            // delete, and a null lst throws before ExecuteSqlTran is reached.
            foreach (Model.TS_SD_A_N_FM0000 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
