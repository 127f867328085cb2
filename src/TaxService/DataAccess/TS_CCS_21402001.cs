/*
 * Reads and writes rows of table TS_CCS_21402001 through the static DbHelperSQL helper; rows are
 * found by BXH alone or by the BXH and LC pair. GetList returns a DataSet for a caller-written
 * condition, and DataRowToModel turns one row of the 52-column select into a
 * Model.TS_CCS_21402001. GetModel uses DataRowToModel for a single lookup by BXH and LC. Writes
 * are either a delete by BXH or by the pair, or DeleteAddTran. DeleteAddTran queues a delete for
 * one BXH and then one insert per model built by GetAddSql, and sends the whole ordered list to
 * DbHelperSQL.ExecuteSqlTran. The class keeps no state between calls.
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
    /// 数据访问类:TS_CCS_21402001
    /// </summary>
    public class TS_CCS_21402001
    {
        /// <summary>
        /// Passes the column name BXH and this table's name to DbHelperSQL.GetMaxID and returns
        /// that helper's result unchanged.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_CCS_21402001");
        }
        /// <summary>
        /// Builds a model from one row whose columns carry the names used in the select lists of
        /// GetList and GetModel; a row lacking any of these columns makes the DataRow indexer throw
        /// ArgumentException, and a null row yields a model with every field at its default.
        /// </summary>
        public Model.TS_CCS_21402001 DataRowToModel(DataRow row)
        {
            Model.TS_CCS_21402001 model = new Model.TS_CCS_21402001();
            if (row != null)
            {
                // A database NULL reaches the row as DBNull.Value, whose ToString is an empty
                // string, so integer and decimal columns are parsed only when that text is
                // non-empty and otherwise keep the model's default; non-numeric text makes
                // int.Parse or decimal.Parse throw FormatException.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.lc = int.Parse(row["LC"].ToString());
                }
                // Text columns have no empty check, so a NULL MC arrives as an empty string rather
                // than as the model's default; the same holds for every text column below.
                if (row["MC"] != null)
                {
                    model.mc = row["MC"].ToString();
                }
                if (row["SFZJLX"] != null)
                {
                    model.sfzjlx = row["SFZJLX"].ToString();
                }
                if (row["SFZJHM"] != null)
                {
                    model.sfzjhm = row["SFZJHM"].ToString();
                }
                if (row["BXDH"] != null)
                {
                    model.bxdh = row["BXDH"].ToString();
                }
                if (row["BXQQ"] != null)
                {
                    model.bxqq = row["BXQQ"].ToString();
                }
                if (row["BXQZ"] != null)
                {
                    model.bxqz = row["BXQZ"].ToString();
                }
                if (row["QDRQ"] != null)
                {
                    model.qdrq = row["QDRQ"].ToString();
                }
                if (row["HPHM"] != null)
                {
                    model.hphm = row["HPHM"].ToString();
                }
                if (row["CLSBH"] != null)
                {
                    model.clsbh = row["CLSBH"].ToString();
                }
                if (row["FDJHM"] != null)
                {
                    model.fdjhm = row["FDJHM"].ToString();
                }
                if (row["PPXH"] != null)
                {
                    model.ppxh = row["PPXH"].ToString();
                }
                if (row["JDCZL"] != null)
                {
                    model.jdczl = row["JDCZL"].ToString();
                }
                if (row["DJRQ"] != null)
                {
                    model.djrq = row["DJRQ"].ToString();
                }
                if (row["SYXZ"] != null)
                {
                    model.syxz = row["SYXZ"].ToString();
                }
                if (row["RLZL"] != null)
                {
                    model.rlzl = row["RLZL"].ToString();
                }
                // ToString and decimal.Parse both use the current culture, so a stored 1.6 becomes
                // the text "1.6" and then 1.6m again.
                if ((row["PQL"] != null) && (row["PQL"].ToString() != ""))
                {
                    model.pql = decimal.Parse(row["PQL"].ToString());
                }
                if ((row["HDZK"] != null) && (row["HDZK"].ToString() != ""))
                {
                    model.hdzk = decimal.Parse(row["HDZK"].ToString());
                }
                if ((row["ZBZL"] != null) && (row["ZBZL"].ToString() != ""))
                {
                    model.zbzl = decimal.Parse(row["ZBZL"].ToString());
                }
                if (row["ZSPM"] != null)
                {
                    model.zspm = row["ZSPM"].ToString();
                }
                if (row["JSDW"] != null)
                {
                    model.jsdw = row["JSDW"].ToString();
                }
                if ((row["JSDWSL"] != null) && (row["JSDWSL"].ToString() != ""))
                {
                    model.jsdwsl = decimal.Parse(row["JSDWSL"].ToString());
                }
                if ((row["DWSE"] != null) && (row["DWSE"].ToString() != ""))
                {
                    model.dwse = decimal.Parse(row["DWSE"].ToString());
                }
                if ((row["NYNSE"] != null) && (row["NYNSE"].ToString() != ""))
                {
                    model.nynse = decimal.Parse(row["NYNSE"].ToString());
                }
                if ((row["BNJMSE"] != null) && (row["BNJMSE"].ToString() != ""))
                {
                    model.bnjmse = decimal.Parse(row["BNJMSE"].ToString());
                }
                if (row["JMZMH"] != null)
                {
                    model.jmzmh = row["JMZMH"].ToString();
                }
                if (row["JMXZDM"] != null)
                {
                    model.jmxzdm = row["JMXZDM"].ToString();
                }
                if (row["WSZH"] != null)
                {
                    model.wszh = row["WSZH"].ToString();
                }
                if (row["KJSWJG"] != null)
                {
                    model.kjswjg = row["KJSWJG"].ToString();
                }
                if (row["JJXX"] != null)
                {
                    model.jjxx = row["JJXX"].ToString();
                }
                if ((row["DNYNSE"] != null) && (row["DNYNSE"].ToString() != ""))
                {
                    model.dnynse = decimal.Parse(row["DNYNSE"].ToString());
                }
                if ((row["WNBJSE"] != null) && (row["WNBJSE"].ToString() != ""))
                {
                    model.wnbjse = decimal.Parse(row["WNBJSE"].ToString());
                }
                if ((row["ZNJ"] != null) && (row["ZNJ"].ToString() != ""))
                {
                    model.znj = decimal.Parse(row["ZNJ"].ToString());
                }
                if ((row["HJ"] != null) && (row["HJ"].ToString() != ""))
                {
                    model.hj = decimal.Parse(row["HJ"].ToString());
                }
                if (row["ZSZM"] != null)
                {
                    model.zszm = row["ZSZM"].ToString();
                }
                if (row["BDKNSRSBH"] != null)
                {
                    model.bdknsrsbh = row["BDKNSRSBH"].ToString();
                }
                if (row["GJ"] != null)
                {
                    model.gj = row["GJ"].ToString();
                }
                if (row["DJXH"] != null)
                {
                    model.djxh = row["DJXH"].ToString();
                }
                if (row["DM"] != null)
                {
                    model.dm = row["DM"].ToString();
                }
                if (row["YY"] != null)
                {
                    model.yy = row["YY"].ToString();
                }
                if ((row["BNJMSE1"] != null) && (row["BNJMSE1"].ToString() != ""))
                {
                    model.bnjmse1 = decimal.Parse(row["BNJMSE1"].ToString());
                }
                if (row["JMZMH1"] != null)
                {
                    model.jmzmh1 = row["JMZMH1"].ToString();
                }
                if (row["JMXZDM1"] != null)
                {
                    model.jmxzdm1 = row["JMXZDM1"].ToString();
                }
                if (row["SSND"] != null)
                {
                    model.ssnd = row["SSND"].ToString();
                }
                if (row["NYNYF"] != null)
                {
                    model.nynyf = row["NYNYF"].ToString();
                }
                if (row["BJSKSSQ"] != null)
                {
                    model.bjskssq = row["BJSKSSQ"].ToString();
                }
                if (row["BJSKSSZ"] != null)
                {
                    model.bjskssz = row["BJSKSSZ"].ToString();
                }
                if (row["ZNJSSQ"] != null)
                {
                    model.znjssq = row["ZNJSSQ"].ToString();
                }
                if (row["ZNJSSZ"] != null)
                {
                    model.znjssz = row["ZNJSSZ"].ToString();
                }
                // BZ and BZ1 are the only model members here named in upper case; every other
                // column maps to the lower-case form of its name.
                if (row["BZ"] != null)
                {
                    model.BZ = row["BZ"].ToString();
                }
                if (row["BZ1"] != null)
                {
                    model.BZ1 = row["BZ1"].ToString();
                }
            }
            // A model is returned whether or not the row had data, so whether a record exists has
            // to be checked before calling, as GetModel does.
            return model;
        }

        /// <summary>
        /// Selects all 52 columns and adds a WHERE clause only when strWhere has non-whitespace
        /// text, which is appended verbatim; for example "BXH=5" gives "... FROM TS_CCS_21402001
        /// where BXH=5". strWhere must not be null, since Trim on null throws
        /// NullReferenceException.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,MC,SFZJLX,SFZJHM,BXDH,BXQQ,BXQZ,QDRQ,HPHM,CLSBH,FDJHM,PPXH,JDCZL,DJRQ,SYXZ,RLZL,PQL,HDZK,ZBZL,ZSPM,JSDW,JSDWSL,DWSE,NYNSE,BNJMSE,JMZMH,JMXZDM,WSZH,KJSWJG,JJXX,DNYNSE,WNBJSE,ZNJ,HJ,ZSZM,BDKNSRSBH,GJ,DJXH,DM,YY,BNJMSE1,JMZMH1,JMXZDM1,SSND,NYNYF,BJSKSSQ,BJSKSSZ,ZNJSSQ,ZNJSSZ,BZ,BZ1 ");
            builder.Append(" FROM TS_CCS_21402001 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Prepares, but does not run, an insert of every column of one model: the key is the SQL
        /// text and the value is the SqlParameter array boxed as object, the pair shape
        /// DeleteAddTran collects. A column added or moved needs matching changes in the column
        /// list, the placeholder list, the array and the index assignments.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_CCS_21402001 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CCS_21402001(");
            builder.Append("BXH,LC,MC,SFZJLX,SFZJHM,BXDH,BXQQ,BXQZ,QDRQ,HPHM,CLSBH,FDJHM,PPXH,JDCZL,DJRQ,SYXZ,RLZL,PQL,HDZK,ZBZL,ZSPM,JSDW,JSDWSL,DWSE,NYNSE,BNJMSE,JMZMH,JMXZDM,WSZH,KJSWJG,JJXX,DNYNSE,WNBJSE,ZNJ,HJ,ZSZM,BDKNSRSBH,GJ,DJXH,DM,YY,BNJMSE1,JMZMH1,JMXZDM1,SSND,NYNYF,BJSKSSQ,BJSKSSZ,ZNJSSQ,ZNJSSZ,BZ,BZ1)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@MC,@SFZJLX,@SFZJHM,@BXDH,@BXQQ,@BXQZ,@QDRQ,@HPHM,@CLSBH,@FDJHM,@PPXH,@JDCZL,@DJRQ,@SYXZ,@RLZL,@PQL,@HDZK,@ZBZL,@ZSPM,@JSDW,@JSDWSL,@DWSE,@NYNSE,@BNJMSE,@JMZMH,@JMXZDM,@WSZH,@KJSWJG,@JJXX,@DNYNSE,@WNBJSE,@ZNJ,@HJ,@ZSZM,@BDKNSRSBH,@GJ,@DJXH,@DM,@YY,@BNJMSE1,@JMZMH1,@JMXZDM1,@SSND,@NYNYF,@BJSKSSQ,@BJSKSSZ,@ZNJSSQ,@ZNJSSZ,@BZ,@BZ1)");
            // A new array is built on each call because one SqlParameter can belong to only one
            // command's parameter collection, and DeleteAddTran sends many of these inserts at
            // once.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@MC", SqlDbType.VarChar, 500), new SqlParameter("@SFZJLX", SqlDbType.VarChar, 500), new SqlParameter("@SFZJHM", SqlDbType.VarChar, 500), new SqlParameter("@BXDH", SqlDbType.VarChar, 500), new SqlParameter("@BXQQ", SqlDbType.VarChar, 500), new SqlParameter("@BXQZ", SqlDbType.VarChar, 500), new SqlParameter("@QDRQ", SqlDbType.VarChar, 500), new SqlParameter("@HPHM", SqlDbType.VarChar, 500), new SqlParameter("@CLSBH", SqlDbType.VarChar, 500), new SqlParameter("@FDJHM", SqlDbType.VarChar, 500), new SqlParameter("@PPXH", SqlDbType.VarChar, 500), new SqlParameter("@JDCZL", SqlDbType.VarChar, 500), new SqlParameter("@DJRQ", SqlDbType.VarChar, 500), new SqlParameter("@SYXZ", SqlDbType.VarChar, 500), new SqlParameter("@RLZL", SqlDbType.VarChar, 500), new SqlParameter("@PQL", SqlDbType.Decimal, 9), new SqlParameter("@HDZK", SqlDbType.Decimal, 9), new SqlParameter("@ZBZL", SqlDbType.Decimal, 9), new SqlParameter("@ZSPM", SqlDbType.VarChar, 500), new SqlParameter("@JSDW", SqlDbType.VarChar, 500), new SqlParameter("@JSDWSL", SqlDbType.Decimal, 9), new SqlParameter("@DWSE", SqlDbType.Decimal, 9), new SqlParameter("@NYNSE", SqlDbType.Decimal, 9), new SqlParameter("@BNJMSE", SqlDbType.Decimal, 9), new SqlParameter("@JMZMH", SqlDbType.VarChar, 500), new SqlParameter("@JMXZDM", SqlDbType.VarChar, 500), new SqlParameter("@WSZH", SqlDbType.VarChar, 500), new SqlParameter("@KJSWJG", SqlDbType.VarChar, 500), new SqlParameter("@JJXX", SqlDbType.VarChar, 500), new SqlParameter("@DNYNSE", SqlDbType.Decimal, 9), new SqlParameter("@WNBJSE", SqlDbType.Decimal, 9), new SqlParameter("@ZNJ", SqlDbType.Decimal, 9), new SqlParameter("@HJ", SqlDbType.Decimal, 9), new SqlParameter("@ZSZM", SqlDbType.VarChar, 500), new SqlParameter("@BDKNSRSBH", SqlDbType.VarChar, 500), new SqlParameter("@GJ", SqlDbType.VarChar, 500), new SqlParameter("@DJXH", SqlDbType.VarChar, 500), new SqlParameter("@DM", SqlDbType.VarChar, 500), new SqlParameter("@YY", SqlDbType.VarChar, 500), new SqlParameter("@BNJMSE1", SqlDbType.Decimal, 9), new SqlParameter("@JMZMH1", SqlDbType.VarChar, 500), new SqlParameter("@JMXZDM1", SqlDbType.VarChar, 500), new SqlParameter("@SSND", SqlDbType.VarChar, 500), new SqlParameter("@NYNYF", SqlDbType.VarChar, 500), new SqlParameter("@BJSKSSQ", SqlDbType.VarChar, 500), new SqlParameter("@BJSKSSZ", SqlDbType.VarChar, 500), new SqlParameter("@ZNJSSQ", SqlDbType.VarChar, 500), new SqlParameter("@ZNJSSZ", SqlDbType.VarChar, 500), new SqlParameter("@BZ", SqlDbType.VarChar, 500), new SqlParameter("@BZ1", SqlDbType.VarChar, 500) };
            // Values are copied by position and must follow the insert's column order; for example
            // index 17 is PQL, 34 is HJ and 51 is BZ1.
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.mc;
            parameters[3].Value = model.sfzjlx;
            parameters[4].Value = model.sfzjhm;
            parameters[5].Value = model.bxdh;
            parameters[6].Value = model.bxqq;
            parameters[7].Value = model.bxqz;
            parameters[8].Value = model.qdrq;
            parameters[9].Value = model.hphm;
            parameters[10].Value = model.clsbh;
            parameters[11].Value = model.fdjhm;
            parameters[12].Value = model.ppxh;
            parameters[13].Value = model.jdczl;
            parameters[14].Value = model.djrq;
            parameters[15].Value = model.syxz;
            parameters[16].Value = model.rlzl;
            parameters[17].Value = model.pql;
            parameters[18].Value = model.hdzk;
            parameters[19].Value = model.zbzl;
            parameters[20].Value = model.zspm;
            parameters[21].Value = model.jsdw;
            parameters[22].Value = model.jsdwsl;
            parameters[23].Value = model.dwse;
            parameters[24].Value = model.nynse;
            parameters[25].Value = model.bnjmse;
            parameters[26].Value = model.jmzmh;
            parameters[27].Value = model.jmxzdm;
            parameters[28].Value = model.wszh;
            parameters[29].Value = model.kjswjg;
            parameters[30].Value = model.jjxx;
            parameters[31].Value = model.dnynse;
            parameters[32].Value = model.wnbjse;
            parameters[33].Value = model.znj;
            parameters[34].Value = model.hj;
            parameters[35].Value = model.zszm;
            parameters[36].Value = model.bdknsrsbh;
            parameters[37].Value = model.gj;
            parameters[38].Value = model.djxh;
            parameters[39].Value = model.dm;
            parameters[40].Value = model.yy;
            parameters[41].Value = model.bnjmse1;
            parameters[42].Value = model.jmzmh1;
            parameters[43].Value = model.jmxzdm1;
            parameters[44].Value = model.ssnd;
            parameters[45].Value = model.nynyf;
            parameters[46].Value = model.bjskssq;
            parameters[47].Value = model.bjskssz;
            parameters[48].Value = model.znjssq;
            parameters[49].Value = model.znjssz;
            parameters[50].Value = model.BZ;
            parameters[51].Value = model.BZ1;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes every row with this BXH whatever its LC, returning true only when
        /// DbHelperSQL.ExecuteSql reports a count above zero; false means no row matched.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_CCS_21402001 ");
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
        /// Removes only rows matching both BXH and LC, with the same true-when-count-above-zero
        /// result.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_CCS_21402001 ");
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
        /// Returns the first row matching the BXH and LC pair as a model, or null when none
        /// matches; if several rows match, the rest are ignored.
        /// </summary>
        public Model.TS_CCS_21402001 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,MC,SFZJLX,SFZJHM,BXDH,BXQQ,BXQZ,QDRQ,HPHM,CLSBH,FDJHM,PPXH,JDCZL,DJRQ,SYXZ,RLZL,PQL,HDZK,ZBZL,ZSPM,JSDW,JSDWSL,DWSE,NYNSE,BNJMSE,JMZMH,JMXZDM,WSZH,KJSWJG,JJXX,DNYNSE,WNBJSE,ZNJ,HJ,ZSZM,BDKNSRSBH,GJ,DJXH,DM,YY,BNJMSE1,JMZMH1,JMXZDM1,SSND,NYNYF,BJSKSSQ,BJSKSSZ,ZNJSSQ,ZNJSSZ,BZ,BZ1 from TS_CCS_21402001 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            // An empty result gives null here, whereas DataRowToModel would have returned a model
            // with default values.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Replaces all rows for inBXH with the models in lst. The delete is queued first and must
        /// stay first, or it would remove the rows just inserted. The items' own bxh values are
        /// inserted as set and are not forced to inBXH. An empty lst leaves only the delete, and a
        /// null lst makes foreach throw NullReferenceException before anything is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_CCS_21402001> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CCS_21402001 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Inserts are queued in the order of lst, each with its own fresh parameter array from
            // GetAddSql.
            foreach (Model.TS_CCS_21402001 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // The delete and all inserts are handed to DbHelperSQL.ExecuteSqlTran together in one
            // call, in the order queued above.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
