/*
 * Reads and writes table TS_ZYS_20701001 through DbHelperSQL, with each row keyed by the pair BXH
 * and LC and mapped to Model.TS_ZYS_20701001. GetList and GetModel select the same fourteen
 * columns that DataRowToModel reads, so those lists must change together. Delete removes one
 * BXH/LC row, while DeleteAddTran clears every row of a BXH and re-inserts a list built through
 * GetAddSql. The class keeps no state between calls.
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
    /// 数据访问类:TS_ZYS_20701001
    /// </summary>
    public class TS_ZYS_20701001
    {
        /// <summary>
        /// Passes column BXH and this table to DbHelperSQL.GetMaxID and returns its answer
        /// unchanged; LC plays no part.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_ZYS_20701001");
        }
        /// <summary>
        /// A null row gives a model with every field at its default. Each column is copied only
        /// when its text is non-empty, and a DBNull cell prints as "", so a database NULL leaves
        /// the field at its default rather than failing in Parse. A column missing from the row
        /// throws, as DataRow indexing does for unknown names.
        /// </summary>
        public Model.TS_ZYS_20701001 DataRowToModel(DataRow row)
        {
            Model.TS_ZYS_20701001 model = new Model.TS_ZYS_20701001();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.lc = int.Parse(row["LC"].ToString());
                }
                if ((row["ZSPM"] != null) && (row["ZSPM"].ToString() != ""))
                {
                    model.zspm = row["ZSPM"].ToString();
                }
                if ((row["ZSZM"] != null) && (row["ZSZM"].ToString() != ""))
                {
                    model.zszm = row["ZSZM"].ToString();
                }
                if ((row["XSL"] != null) && (row["XSL"].ToString() != ""))
                {
                    // decimal.Parse reads the text that ToString wrote under the same current
                    // culture, so 12.50 comes back as 12.50.
                    model.xsl = decimal.Parse(row["XSL"].ToString());
                }
                if ((row["XSE"] != null) && (row["XSE"].ToString() != ""))
                {
                    model.xse = decimal.Parse(row["XSE"].ToString());
                }
                if ((row["ZSL"] != null) && (row["ZSL"].ToString() != ""))
                {
                    model.zsl = decimal.Parse(row["ZSL"].ToString());
                }
                if ((row["SL"] != null) && (row["SL"].ToString() != ""))
                {
                    model.sl = decimal.Parse(row["SL"].ToString());
                }
                if ((row["BQYNSE"] != null) && (row["BQYNSE"].ToString() != ""))
                {
                    model.bqynse = decimal.Parse(row["BQYNSE"].ToString());
                }
                if ((row["JZBL"] != null) && (row["JZBL"].ToString() != ""))
                {
                    model.jzbl = decimal.Parse(row["JZBL"].ToString());
                }
                if ((row["BQJMSE"] != null) && (row["BQJMSE"].ToString() != ""))
                {
                    model.bqjmse = decimal.Parse(row["BQJMSE"].ToString());
                }
                if ((row["JMXZDM"] != null) && (row["JMXZDM"].ToString() != ""))
                {
                    model.jmxzdm = row["JMXZDM"].ToString();
                }
                if ((row["BQYJSE"] != null) && (row["BQYJSE"].ToString() != ""))
                {
                    model.bqyjse = decimal.Parse(row["BQYJSE"].ToString());
                }
                if ((row["BQYBSE"] != null) && (row["BQYBSE"].ToString() != ""))
                {
                    model.bqybse = decimal.Parse(row["BQYBSE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// An empty or blank strWhere returns the whole table. Otherwise the text is appended after
        /// where as raw SQL, so "BXH=5" gives ... where BXH=5. A null strWhere throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,ZSPM,ZSZM,XSL,XSE,ZSL,SL,BQYNSE,JZBL,BQJMSE,JMXZDM,BQYJSE,BQYBSE ");
            builder.Append(" FROM TS_ZYS_20701001 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds an insert without running it. The key is the SQL text and the value is the
        /// SqlParameter array, typed as object to fit the command list passed to ExecuteSqlTran.
        /// Each array index set below must match the parameter's place in the array.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_ZYS_20701001 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_ZYS_20701001(");
            builder.Append("BXH,LC,ZSPM,ZSZM,XSL,XSE,ZSL,SL,BQYNSE,JZBL,BQJMSE,JMXZDM,BQYJSE,BQYBSE)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@ZSPM,@ZSZM,@XSL,@XSE,@ZSL,@SL,@BQYNSE,@JZBL,@BQJMSE,@JMXZDM,@BQYJSE,@BQYBSE)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@ZSPM", SqlDbType.VarChar, 500), new SqlParameter("@ZSZM", SqlDbType.VarChar, 500), new SqlParameter("@XSL", SqlDbType.Decimal, 9), new SqlParameter("@XSE", SqlDbType.Decimal, 9), new SqlParameter("@ZSL", SqlDbType.Decimal, 9), new SqlParameter("@SL", SqlDbType.Decimal, 9), new SqlParameter("@BQYNSE", SqlDbType.Decimal, 9), new SqlParameter("@JZBL", SqlDbType.Decimal, 9), new SqlParameter("@BQJMSE", SqlDbType.Decimal, 9), new SqlParameter("@JMXZDM", SqlDbType.VarChar, 500), new SqlParameter("@BQYJSE", SqlDbType.Decimal, 9), new SqlParameter("@BQYBSE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            // ADO.NET treats a null Value as a parameter not supplied, so zspm, zszm and jmxzdm
            // need a string; an empty one is stored as "".
            parameters[2].Value = model.zspm;
            parameters[3].Value = model.zszm;
            parameters[4].Value = model.xsl;
            parameters[5].Value = model.xse;
            parameters[6].Value = model.zsl;
            parameters[7].Value = model.sl;
            parameters[8].Value = model.bqynse;
            parameters[9].Value = model.jzbl;
            parameters[10].Value = model.bqjmse;
            parameters[11].Value = model.jmxzdm;
            parameters[12].Value = model.bqyjse;
            parameters[13].Value = model.bqybse;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// True when at least one row with this BXH/LC pair was removed, false when none matched.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_ZYS_20701001 ");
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
        /// Returns null when no row matches. If several rows share the pair, only the first row of
        /// the first table is mapped.
        /// </summary>
        public Model.TS_ZYS_20701001 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,ZSPM,ZSZM,XSL,XSE,ZSL,SL,BQYNSE,JZBL,BQJMSE,JMXZDM,BQYJSE,BQYBSE from TS_ZYS_20701001 ");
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
        /// Replaces the rows of one BXH. The delete of every row with BXH = inBXH goes first in the
        /// command list, then one insert per item in list order, and all are handed to
        /// ExecuteSqlTran in a single call. If the delete came after the inserts, it would remove
        /// them too.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_ZYS_20701001> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_ZYS_20701001 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Items keep their own bxh, so only those equal to inBXH replace the cleared rows. An
            // empty lst leaves just the delete, and a null lst throws here, before anything is
            // sent.
            foreach (Model.TS_ZYS_20701001 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
