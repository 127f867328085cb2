/*
 * Reads and writes rows of table TS_HBS_10121022, which are addressed by the pair BXH and LC,
 * through the shared DbHelperSQL helper. Reads go through GetList, which returns a raw DataSet, or
 * GetModel, which fetches one row by key and hands it to DataRowToModel to fill a
 * Model.TS_HBS_10121022. Writes go through Delete for one key, or DeleteAddTran, which queues a
 * delete of every row under one BXH and then one insert per model built by GetAddSql, and passes
 * the queue to ExecuteSqlTran in a single call. The class keeps no state, so each call builds its
 * own SQL text and parameters.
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
    /// 数据访问类:TS_HBS_10121022
    /// </summary>
    public class TS_HBS_10121022
    {
        /// <summary>
        /// Passes the column name BXH and this table's name to DbHelperSQL.GetMaxID and returns its
        /// result unchanged; how that number relates to the stored BXH values is decided by the
        /// helper.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_HBS_10121022");
        }
        /// <summary>
        /// Copies one DataRow into a new model column by column, parsing BXH and LC as int,
        /// XKPFNDXZ, BZPFXZ_BZNDZ and NUM1 to NUM4 as decimal, and taking the rest as strings. The
        /// row must carry every column named below, as the selects in GetList and GetModel do; a
        /// missing column makes the DataRow indexer throw ArgumentException.
        /// </summary>
        public Model.TS_HBS_10121022 DataRowToModel(DataRow row)
        {
            Model.TS_HBS_10121022 model = new Model.TS_HBS_10121022();
            // A null row still yields a new model with every property at its default, not null.
            if (row != null)
            {
                // A database NULL reads back as DBNull.Value, which is not null but whose ToString
                // is empty, so the second test is what skips NULL columns and leaves the property
                // at its default; a NULL BXH never reaches int.Parse.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    // Example: a stored 7 gives the string "7", which int.Parse turns back into 7.
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["PFKDL"] != null) && (row["PFKDL"].ToString() != ""))
                {
                    model.PFKDL = row["PFKDL"].ToString();
                }
                if ((row["SYBH"] != null) && (row["SYBH"].ToString() != ""))
                {
                    model.SYBH = row["SYBH"].ToString();
                }
                if ((row["PFKBH"] != null) && (row["PFKBH"].ToString() != ""))
                {
                    model.PFKBH = row["PFKBH"].ToString();
                }
                if ((row["PFKMC"] != null) && (row["PFKMC"].ToString() != ""))
                {
                    model.PFKMC = row["PFKMC"].ToString();
                }
                if ((row["ZSPM"] != null) && (row["ZSPM"].ToString() != ""))
                {
                    model.ZSPM = row["ZSPM"].ToString();
                }
                // Unlike the other columns, ZSZM has no empty-text test, so a NULL or empty ZSZM
                // sets the property to an empty string instead of leaving its default.
                if (row["ZSZM"] != null)
                {
                    model.ZSZM = row["ZSZM"].ToString();
                }
                if ((row["XKPFNDXZ"] != null) && (row["XKPFNDXZ"].ToString() != ""))
                {
                    // The value makes a round trip through its current-culture string form and
                    // current-culture parsing, so for example 12.50 becomes "12.50" and parses
                    // back to 12.50 with its scale kept.
                    model.XKPFNDXZ = decimal.Parse(row["XKPFNDXZ"].ToString());
                }
                if ((row["BZPFXZ_ZXBZ"] != null) && (row["BZPFXZ_ZXBZ"].ToString() != ""))
                {
                    model.BZPFXZ_ZXBZ = row["BZPFXZ_ZXBZ"].ToString();
                }
                if ((row["BZPFXZ_BZNDZ"] != null) && (row["BZPFXZ_BZNDZ"].ToString() != ""))
                {
                    model.BZPFXZ_BZNDZ = decimal.Parse(row["BZPFXZ_BZNDZ"].ToString());
                }
                if ((row["WRWPFLJSFF"] != null) && (row["WRWPFLJSFF"].ToString() != ""))
                {
                    model.WRWPFLJSFF = row["WRWPFLJSFF"].ToString();
                }
                if ((row["YL1"] != null) && (row["YL1"].ToString() != ""))
                {
                    model.YL1 = row["YL1"].ToString();
                }
                if ((row["YL2"] != null) && (row["YL2"].ToString() != ""))
                {
                    model.YL2 = row["YL2"].ToString();
                }
                if ((row["YL3"] != null) && (row["YL3"].ToString() != ""))
                {
                    model.YL3 = row["YL3"].ToString();
                }
                if ((row["YL4"] != null) && (row["YL4"].ToString() != ""))
                {
                    model.YL4 = row["YL4"].ToString();
                }
                if ((row["NUM1"] != null) && (row["NUM1"].ToString() != ""))
                {
                    model.NUM1 = decimal.Parse(row["NUM1"].ToString());
                }
                if ((row["NUM2"] != null) && (row["NUM2"].ToString() != ""))
                {
                    model.NUM2 = decimal.Parse(row["NUM2"].ToString());
                }
                if ((row["NUM3"] != null) && (row["NUM3"].ToString() != ""))
                {
                    model.NUM3 = decimal.Parse(row["NUM3"].ToString());
                }
                if ((row["NUM4"] != null) && (row["NUM4"].ToString() != ""))
                {
                    model.NUM4 = decimal.Parse(row["NUM4"].ToString());
                }
                // From this column on the model properties are lower-case while the columns are
                // upper-case; this mapping and the one in GetAddSql must change together when a
                // name changes.
                if ((row["DQSWRWJCXXUUID"] != null) && (row["DQSWRWJCXXUUID"].ToString() != ""))
                {
                    model.dqswrwjcxxuuid = row["DQSWRWJCXXUUID"].ToString();
                }
                if ((row["SYUUID"] != null) && (row["SYUUID"].ToString() != ""))
                {
                    model.syuuid = row["SYUUID"].ToString();
                }
                if ((row["CZFS"] != null) && (row["CZFS"].ToString() != ""))
                {
                    model.czfs = row["CZFS"].ToString();
                }
                if ((row["YXBZ"] != null) && (row["YXBZ"].ToString() != ""))
                {
                    model.yxbz = row["YXBZ"].ToString();
                }
                if ((row["SBBZ"] != null) && (row["SBBZ"].ToString() != ""))
                {
                    model.sbbz = row["SBBZ"].ToString();
                }
                if ((row["PFKWYBM"] != null) && (row["PFKWYBM"].ToString() != ""))
                {
                    model.pfkwybm = row["PFKWYBM"].ToString();
                }
                if ((row["PWXKZBH"] != null) && (row["PWXKZBH"].ToString() != ""))
                {
                    model.pwxkzbh = row["PWXKZBH"].ToString();
                }
                if ((row["XKXZUUID"] != null) && (row["XKXZUUID"].ToString() != ""))
                {
                    model.xkxzuuid = row["XKXZUUID"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Selects the same column list as GetModel, so every returned row can be passed to
        /// DataRowToModel.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,PFKDL,SYBH,PFKBH,PFKMC,ZSPM,ZSZM,XKPFNDXZ,BZPFXZ_ZXBZ,BZPFXZ_BZNDZ,WRWPFLJSFF,YL1,YL2,YL3,YL4,NUM1,NUM2,NUM3,NUM4,DQSWRWJCXXUUID,SYUUID,CZFS,YXBZ,SBBZ,PFKWYBM,PWXKZBH,XKXZUUID ");
            builder.Append(" FROM TS_HBS_10121022 ");
            // strWhere is appended as SQL text after the word where: "LC=1" gives "... FROM
            // TS_HBS_10121022  where LC=1", an empty or all-blank value adds no filter and returns
            // the whole table, and a null value throws NullReferenceException at Trim.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds, without running it, the insert for one model: the pair's key is the SQL text and
        /// its value is the SqlParameter array boxed as object, the shape DeleteAddTran queues for
        /// DbHelperSQL.ExecuteSqlTran.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_HBS_10121022 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_HBS_10121022(");
            builder.Append("BXH,LC,PFKDL,SYBH,PFKBH,PFKMC,ZSPM,ZSZM,XKPFNDXZ,BZPFXZ_ZXBZ,BZPFXZ_BZNDZ,WRWPFLJSFF,YL1,YL2,YL3,YL4,NUM1,NUM2,NUM3,NUM4,DQSWRWJCXXUUID,SYUUID,CZFS,YXBZ,SBBZ,PFKWYBM,PWXKZBH,XKXZUUID)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@PFKDL,@SYBH,@PFKBH,@PFKMC,@ZSPM,@ZSZM,@XKPFNDXZ,@BZPFXZ_ZXBZ,@BZPFXZ_BZNDZ,@WRWPFLJSFF,@YL1,@YL2,@YL3,@YL4,@NUM1,@NUM2,@NUM3,@NUM4,@DQSWRWJCXXUUID,@SYUUID,@CZFS,@YXBZ,@SBBZ,@PFKWYBM,@PWXKZBH,@XKXZUUID)");
            // The 28 parameters follow the column and placeholder lists above one for one, so a
            // column added there needs a parameter at the same position here and a Value line
            // below.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@PFKDL", SqlDbType.VarChar, 500), new SqlParameter("@SYBH", SqlDbType.VarChar, 500), new SqlParameter("@PFKBH", SqlDbType.VarChar, 500), new SqlParameter("@PFKMC", SqlDbType.VarChar, 500), new SqlParameter("@ZSPM", SqlDbType.VarChar, 500), new SqlParameter("@ZSZM", SqlDbType.VarChar, 500), new SqlParameter("@XKPFNDXZ", SqlDbType.Decimal, 9), new SqlParameter("@BZPFXZ_ZXBZ", SqlDbType.VarChar, 500), new SqlParameter("@BZPFXZ_BZNDZ", SqlDbType.Decimal, 9), new SqlParameter("@WRWPFLJSFF", SqlDbType.VarChar, 500), new SqlParameter("@YL1", SqlDbType.VarChar, 500), new SqlParameter("@YL2", SqlDbType.VarChar, 500), new SqlParameter("@YL3", SqlDbType.VarChar, 500), new SqlParameter("@YL4", SqlDbType.VarChar, 500), new SqlParameter("@NUM1", SqlDbType.Decimal, 9), new SqlParameter("@NUM2", SqlDbType.Decimal, 9), new SqlParameter("@NUM3", SqlDbType.Decimal, 9), new SqlParameter("@NUM4", SqlDbType.Decimal, 9), new SqlParameter("@DQSWRWJCXXUUID", SqlDbType.VarChar, 500), new SqlParameter("@SYUUID", SqlDbType.VarChar, 500), new SqlParameter("@CZFS", SqlDbType.VarChar, 500), new SqlParameter("@YXBZ", SqlDbType.VarChar, 500), new SqlParameter("@SBBZ", SqlDbType.VarChar, 500), new SqlParameter("@PFKWYBM", SqlDbType.VarChar, 500), new SqlParameter("@PWXKZBH", SqlDbType.VarChar, 500), new SqlParameter("@XKXZUUID", SqlDbType.VarChar, 500) };
            // Values are set by array index, so indexes 0 to 27 must keep the parameter order; a
            // string property left null sets Value to null, which SqlClient treats as an
            // unsupplied parameter rather than as SQL NULL.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.PFKDL;
            parameters[3].Value = model.SYBH;
            parameters[4].Value = model.PFKBH;
            parameters[5].Value = model.PFKMC;
            parameters[6].Value = model.ZSPM;
            parameters[7].Value = model.ZSZM;
            parameters[8].Value = model.XKPFNDXZ;
            parameters[9].Value = model.BZPFXZ_ZXBZ;
            parameters[10].Value = model.BZPFXZ_BZNDZ;
            parameters[11].Value = model.WRWPFLJSFF;
            parameters[12].Value = model.YL1;
            parameters[13].Value = model.YL2;
            parameters[14].Value = model.YL3;
            parameters[15].Value = model.YL4;
            parameters[16].Value = model.NUM1;
            parameters[17].Value = model.NUM2;
            parameters[18].Value = model.NUM3;
            parameters[19].Value = model.NUM4;
            parameters[20].Value = model.dqswrwjcxxuuid;
            parameters[21].Value = model.syuuid;
            parameters[22].Value = model.czfs;
            parameters[23].Value = model.yxbz;
            parameters[24].Value = model.sbbz;
            parameters[25].Value = model.pfkwybm;
            parameters[26].Value = model.pwxkzbh;
            parameters[27].Value = model.xkxzuuid;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes the row with this BXH and LC and returns true when the statement affected at
        /// least one row, false when nothing matched.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_HBS_10121022 ");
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
        /// Fetches by BXH and LC with typed parameters and converts through DataRowToModel,
        /// returning null when no row matches.
        /// </summary>
        public Model.TS_HBS_10121022 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,PFKDL,SYBH,PFKBH,PFKMC,ZSPM,ZSZM,XKPFNDXZ,BZPFXZ_ZXBZ,BZPFXZ_BZNDZ,WRWPFLJSFF,YL1,YL2,YL3,YL4,NUM1,NUM2,NUM3,NUM4,DQSWRWJCXXUUID,SYUUID,CZFS,YXBZ,SBBZ,PFKWYBM,PWXKZBH,XKXZUUID from TS_HBS_10121022 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            // Only the first row is converted; if several rows share the pair, the rest are
            // ignored.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Replaces the rows under inBXH with the models in lst: the delete filters on BXH alone,
        /// so rows of every LC go, and one insert per model follows in list order.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_HBS_10121022> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_HBS_10121022 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Each insert takes BXH from its own model, and nothing here sets it to inBXH. An
            // empty lst leaves only the delete; a null lst throws here before ExecuteSqlTran is
            // reached, so nothing is sent.
            foreach (Model.TS_HBS_10121022 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // The delete sits first in the list, so it is handed over ahead of every insert.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
