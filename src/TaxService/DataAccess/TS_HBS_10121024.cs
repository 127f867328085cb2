/*
 * Moves rows of table TS_HBS_10121024 to and from Model.TS_HBS_10121024 objects through the static
 * DbHelperSQL helper. Reads go through GetList or GetModel, and GetModel converts its row with
 * DataRowToModel. Writes are keyed by the BXH and LC columns. Delete removes one (BXH, LC) pair.
 * DeleteAddTran replaces all rows of one BXH: it builds a delete command, adds one GetAddSql
 * insert per model, and hands the whole list to DbHelperSQL.ExecuteSqlTran. The class holds no
 * fields, so no state carries over between calls.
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
    /// 数据访问类:TS_HBS_10121024
    /// </summary>
    public class TS_HBS_10121024
    {
        public int GetMaxId()
        {
            // Passes the BXH column and the table name to the helper and returns whatever
            // DbHelperSQL.GetMaxID computes from them.
            return DbHelperSQL.GetMaxID("BXH", "TS_HBS_10121024");
        }
        /// <summary>
        /// A column is copied only when its text form is non-empty. DBNull converts to "", so a
        /// null column leaves the property at whatever the Model class starts it with. A row
        /// lacking any of the 14 named columns makes the indexer throw.
        /// </summary>
        public Model.TS_HBS_10121024 DataRowToModel(DataRow row)
        {
            Model.TS_HBS_10121024 model = new Model.TS_HBS_10121024();
            if (row != null)
            {
                if ((row["BH"] != null) && (row["BH"].ToString() != ""))
                {
                    model.BH = row["BH"].ToString();
                }
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    // BXH and LC travel as text and are parsed back, e.g. a stored 7 becomes "7"
                    // and then 7; int.Parse throws on non-integer text.
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["BZXZ_YJ"] != null) && (row["BZXZ_YJ"].ToString() != ""))
                {
                    model.BZXZ_YJ = row["BZXZ_YJ"].ToString();
                }
                if ((row["BZXZ_ZY"] != null) && (row["BZXZ_ZY"].ToString() != ""))
                {
                    model.BZXZ_ZY = row["BZXZ_ZY"].ToString();
                }
                if ((row["GNQLX"] != null) && (row["GNQLX"].ToString() != ""))
                {
                    model.GNQLX = row["GNQLX"].ToString();
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["SFZYCS"] != null) && (row["SFZYCS"].ToString() != ""))
                {
                    model.SFZYCS = row["SFZYCS"].ToString();
                }
                if ((row["YL1"] != null) && (row["YL1"].ToString() != ""))
                {
                    model.YL1 = row["YL1"].ToString();
                }
                if ((row["YL2"] != null) && (row["YL2"].ToString() != ""))
                {
                    model.YL2 = row["YL2"].ToString();
                }
                if ((row["ZSLB"] != null) && (row["ZSLB"].ToString() != ""))
                {
                    model.ZSLB = row["ZSLB"].ToString();
                }
                if ((row["ZSYMC"] != null) && (row["ZSYMC"].ToString() != ""))
                {
                    model.ZSYMC = row["ZSYMC"].ToString();
                }
                if ((row["ZSYSYBH"] != null) && (row["ZSYSYBH"].ToString() != ""))
                {
                    model.ZSYSYBH = row["ZSYSYBH"].ToString();
                }
                if ((row["ZSYWZ"] != null) && (row["ZSYWZ"].ToString() != ""))
                {
                    model.ZSYWZ = row["ZSYWZ"].ToString();
                }
                if ((row["ZXBZ"] != null) && (row["ZXBZ"].ToString() != ""))
                {
                    model.ZXBZ = row["ZXBZ"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is appended verbatim after " where ", so it must be a complete SQL condition.
        /// An empty or whitespace-only string returns the whole table, and null throws at Trim. The
        /// selected columns are the ones DataRowToModel reads by name.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BH,BXH,BZXZ_YJ,BZXZ_ZY,GNQLX,LC,SFZYCS,YL1,YL2,ZSLB,ZSYMC,ZSYSYBH,ZSYWZ,ZXBZ ");
            builder.Append(" FROM TS_HBS_10121024 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds an insert without running it. The key is the SQL text and the value is the
        /// SqlParameter array boxed as object, which is the pair shape DeleteAddTran collects.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_HBS_10121024 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_HBS_10121024(");
            builder.Append("BH,BXH,BZXZ_YJ,BZXZ_ZY,GNQLX,LC,SFZYCS,YL1,YL2,ZSLB,ZSYMC,ZSYSYBH,ZSYWZ,ZXBZ)");
            builder.Append(" values (");
            builder.Append("@BH,@BXH,@BZXZ_YJ,@BZXZ_ZY,@GNQLX,@LC,@SFZYCS,@YL1,@YL2,@ZSLB,@ZSYMC,@ZSYSYBH,@ZSYWZ,@ZXBZ)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BH", SqlDbType.VarChar, 500), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@BZXZ_YJ", SqlDbType.VarChar, 500), new SqlParameter("@BZXZ_ZY", SqlDbType.VarChar, 500), new SqlParameter("@GNQLX", SqlDbType.VarChar, 500), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@SFZYCS", SqlDbType.VarChar, 500), new SqlParameter("@YL1", SqlDbType.VarChar, 500), new SqlParameter("@YL2", SqlDbType.VarChar, 500), new SqlParameter("@ZSLB", SqlDbType.VarChar, 500), new SqlParameter("@ZSYMC", SqlDbType.VarChar, 500), new SqlParameter("@ZSYSYBH", SqlDbType.VarChar, 500), new SqlParameter("@ZSYWZ", SqlDbType.VarChar, 500), new SqlParameter("@ZXBZ", SqlDbType.VarChar, 500) };
            // Values are matched to parameters by array index, so these 14 assignments must stay
            // in the same order as the parameters array.
            parameters[0].Value = model.BH;
            parameters[1].Value = model.BXH;
            parameters[2].Value = model.BZXZ_YJ;
            parameters[3].Value = model.BZXZ_ZY;
            parameters[4].Value = model.GNQLX;
            parameters[5].Value = model.LC;
            parameters[6].Value = model.SFZYCS;
            parameters[7].Value = model.YL1;
            parameters[8].Value = model.YL2;
            parameters[9].Value = model.ZSLB;
            parameters[10].Value = model.ZSYMC;
            parameters[11].Value = model.ZSYSYBH;
            parameters[12].Value = model.ZSYWZ;
            parameters[13].Value = model.ZXBZ;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Only rows matching both BXH and LC are removed. Returns true only when ExecuteSql
        /// reports a count above zero, so a pair that does not exist gives false.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_HBS_10121024 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns null when nothing matches; if several rows share the pair, only the first row of
        /// the first table is converted.
        /// </summary>
        public Model.TS_HBS_10121024 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BH,BXH,BZXZ_YJ,BZXZ_ZY,GNQLX,LC,SFZYCS,YL1,YL2,ZSLB,ZSYMC,ZSYSYBH,ZSYWZ,ZXBZ from TS_HBS_10121024 ");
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
        /// Replaces every row whose BXH equals inBXH with the models in lst. Each model's own BXH
        /// is inserted unchanged and is never compared with inBXH. An empty lst still sends the
        /// delete, which clears that BXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_HBS_10121024> lst)
        {
            // The delete is queued first. When the commands run in list order, it clears the old
            // rows before the inserts; queued last, it would also remove the new rows sharing
            // inBXH.
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_HBS_10121024 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_HBS_10121024 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
