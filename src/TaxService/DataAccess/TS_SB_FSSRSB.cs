/*
 * Reads and rewrites rows of table TS_SB_FSSRSB, nineteen columns of which only bxh and lc are
 * integers, through DbHelperSQL. GetModel finds one row by the bxh and lc pair. GetList returns a
 * raw DataSet for a caller-written filter. DataRowToModel converts a row into Model.TS_SB_FSSRSB.
 * Writes either delete everything for one bxh, in Delete, or delete then re-insert a list of
 * models for one bxh through GetAddSql and ExecuteSqlTran, in DeleteAddTran. The column list
 * appears in two selects, the insert and the parameter array, and all of them must match.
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
    /// 数据访问类:TS_SB_FSSRSB
    /// </summary>
    public class TS_SB_FSSRSB
    {
        /// <summary>
        /// Passes column BXH and this table's name to DbHelperSQL.GetMaxID and returns its result
        /// unchanged.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_SB_FSSRSB");
        }
        /// <summary>
        /// Fills a new model column by column. Text that is empty, which is also what DBNull gives,
        /// leaves the member at its default. A null row yields a default model. A missing column
        /// throws.
        /// </summary>
        public Model.TS_SB_FSSRSB DataRowToModel(DataRow row)
        {
            Model.TS_SB_FSSRSB model = new Model.TS_SB_FSSRSB();
            if (row != null)
            {
                // Eleven columns are parsed with decimal.Parse under the current culture. A value
                // whose text the culture cannot read throws FormatException and aborts the whole
                // conversion.
                if ((row["BQYBTSE"] != null) && (row["BQYBTSE"].ToString() != ""))
                {
                    model.BQYBTSE = decimal.Parse(row["BQYBTSE"].ToString());
                }
                if ((row["BQYJE"] != null) && (row["BQYJE"].ToString() != ""))
                {
                    model.BQYJE = decimal.Parse(row["BQYJE"].ToString());
                }
                if ((row["BQYNSE"] != null) && (row["BQYNSE"].ToString() != ""))
                {
                    model.BQYNSE = decimal.Parse(row["BQYNSE"].ToString());
                }
                // bxh and lc are the only integer columns. int.Parse throws on non-integer text or
                // on values outside the Int32 range.
                if ((row["bxh"] != null) && (row["bxh"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                if ((row["JFYJ"] != null) && (row["JFYJ"].ToString() != ""))
                {
                    model.JFYJ = decimal.Parse(row["JFYJ"].ToString());
                }
                if ((row["JMFE"] != null) && (row["JMFE"].ToString() != ""))
                {
                    model.JMFE = decimal.Parse(row["JMFE"].ToString());
                }
                if ((row["JMXZ"] != null) && (row["JMXZ"].ToString() != ""))
                {
                    model.JMXZ = row["JMXZ"].ToString();
                }
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                if ((row["SKSQZ"] != null) && (row["SKSQZ"].ToString() != ""))
                {
                    // SKSQZ and SKSSQ are kept as plain strings in whatever text form the row
                    // yields, with no date parsing.
                    model.SKSQZ = row["SKSQZ"].ToString();
                }
                if ((row["SKSSQ"] != null) && (row["SKSSQ"].ToString() != ""))
                {
                    model.SKSSQ = row["SKSSQ"].ToString();
                }
                if ((row["SL"] != null) && (row["SL"].ToString() != ""))
                {
                    model.SL = decimal.Parse(row["SL"].ToString());
                }
                if ((row["SSKCS"] != null) && (row["SSKCS"].ToString() != ""))
                {
                    model.SSKCS = decimal.Parse(row["SSKCS"].ToString());
                }
                if ((row["YJFJS"] != null) && (row["YJFJS"].ToString() != ""))
                {
                    model.YJFJS = decimal.Parse(row["YJFJS"].ToString());
                }
                if ((row["YJFJSJCE"] != null) && (row["YJFJSJCE"].ToString() != ""))
                {
                    model.YJFJSJCE = decimal.Parse(row["YJFJSJCE"].ToString());
                }
                if ((row["ZPPMMC"] != null) && (row["ZPPMMC"].ToString() != ""))
                {
                    model.ZPPMMC = row["ZPPMMC"].ToString();
                }
                if ((row["ZSBL"] != null) && (row["ZSBL"].ToString() != ""))
                {
                    model.ZSBL = decimal.Parse(row["ZSBL"].ToString());
                }
                if ((row["ZSPM"] != null) && (row["ZSPM"].ToString() != ""))
                {
                    model.ZSPM = row["ZSPM"].ToString();
                }
                if ((row["ZSXM"] != null) && (row["ZSXM"].ToString() != ""))
                {
                    model.ZSXM = row["ZSXM"].ToString();
                }
                if ((row["ZSXMMC"] != null) && (row["ZSXMMC"].ToString() != ""))
                {
                    model.ZSXMMC = row["ZSXMMC"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// A null strWhere throws on Trim. A blank one returns every row. Otherwise the text is
        /// placed after where verbatim and must be a complete condition using this table's column
        /// names.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BQYBTSE,BQYJE,BQYNSE,bxh,JFYJ,JMFE,JMXZ,lc,SKSQZ,SKSSQ,SL,SSKCS,YJFJS,YJFJSJCE,ZPPMMC,ZSBL,ZSPM,ZSXM,ZSXMMC ");
            builder.Append(" FROM TS_SB_FSSRSB ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds the insert SQL and its parameters as a Key and Value pair without running it.
        /// DeleteAddTran is the only caller here.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_SB_FSSRSB model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SB_FSSRSB(");
            builder.Append("BQYBTSE,BQYJE,BQYNSE,bxh,JFYJ,JMFE,JMXZ,lc,SKSQZ,SKSSQ,SL,SSKCS,YJFJS,YJFJSJCE,ZPPMMC,ZSBL,ZSPM,ZSXM,ZSXMMC)");
            builder.Append(" values (");
            builder.Append("@BQYBTSE,@BQYJE,@BQYNSE,@bxh,@JFYJ,@JMFE,@JMXZ,@lc,@SKSQZ,@SKSSQ,@SL,@SSKCS,@YJFJS,@YJFJSJCE,@ZPPMMC,@ZSBL,@ZSPM,@ZSXM,@ZSXMMC)");
            // The assignments below use array indexes 0 to 18, so each entry's position must match
            // the model member written to that index. For example, index 3 is bxh and index 7 is
            // lc.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BQYBTSE", SqlDbType.Decimal, 9), new SqlParameter("@BQYJE", SqlDbType.Decimal, 9), new SqlParameter("@BQYNSE", SqlDbType.Decimal, 9), new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@JFYJ", SqlDbType.Decimal, 9), new SqlParameter("@JMFE", SqlDbType.Decimal, 9), new SqlParameter("@JMXZ", SqlDbType.VarChar, 500), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@SKSQZ", SqlDbType.VarChar, 500), new SqlParameter("@SKSSQ", SqlDbType.VarChar, 500), new SqlParameter("@SL", SqlDbType.Decimal, 9), new SqlParameter("@SSKCS", SqlDbType.Decimal, 9), new SqlParameter("@YJFJS", SqlDbType.Decimal, 9), new SqlParameter("@YJFJSJCE", SqlDbType.Decimal, 9), new SqlParameter("@ZPPMMC", SqlDbType.VarChar, 500), new SqlParameter("@ZSBL", SqlDbType.Decimal, 9), new SqlParameter("@ZSPM", SqlDbType.VarChar, 500), new SqlParameter("@ZSXM", SqlDbType.VarChar, 500), new SqlParameter("@ZSXMMC", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.BQYBTSE;
            parameters[1].Value = model.BQYJE;
            parameters[2].Value = model.BQYNSE;
            parameters[3].Value = model.bxh;
            parameters[4].Value = model.JFYJ;
            parameters[5].Value = model.JMFE;
            parameters[6].Value = model.JMXZ;
            parameters[7].Value = model.lc;
            parameters[8].Value = model.SKSQZ;
            parameters[9].Value = model.SKSSQ;
            parameters[10].Value = model.SL;
            parameters[11].Value = model.SSKCS;
            parameters[12].Value = model.YJFJS;
            parameters[13].Value = model.YJFJSJCE;
            parameters[14].Value = model.ZPPMMC;
            parameters[15].Value = model.ZSBL;
            parameters[16].Value = model.ZSPM;
            parameters[17].Value = model.ZSXM;
            parameters[18].Value = model.ZSXMMC;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Deletes every row with that bxh, across all lc values. It returns true only when
        /// ExecuteSql reports a count above zero, so it gives false when there was nothing to
        /// delete.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_SB_FSSRSB ");
            builder.Append(" where bxh=@bxh ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Looks up one row by the bxh and lc pair and converts the first match. It returns null
        /// when no row matches, so callers must test for null.
        /// </summary>
        public Model.TS_SB_FSSRSB GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BQYBTSE,BQYJE,BQYNSE,bxh,JFYJ,JMFE,JMXZ,lc,SKSQZ,SKSSQ,SL,SSKCS,YJFJS,YJFJSJCE,ZPPMMC,ZSBL,ZSPM,ZSXM,ZSXMMC from TS_SB_FSSRSB ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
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
        /// Replaces all rows for inBXH with the models in lst. The commands are one delete first,
        /// then one insert per item. With two models the list holds three commands. An empty lst
        /// leaves just the delete, wiping that bxh. A null lst throws at the foreach before
        /// anything runs.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_SB_FSSRSB> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_SB_FSSRSB ");
                builder.Append(" where bxh=@bxh ");
                // Filtering on bxh alone clears every lc under that bxh, so lst must carry all the
                // lines that should remain.
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Items are inserted with their own bxh, which is not compared with inBXH.
            foreach (Model.TS_SB_FSSRSB item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // The delete and all inserts reach DbHelperSQL.ExecuteSqlTran as one list in one call.
            // Commit and rollback behaviour is decided inside that helper.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
