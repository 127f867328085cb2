/*
 * Moves rows of table TS_SD_FZJG_ND_FPB to and from Model.TS_SD_FZJG_ND_FPB through DbHelperSQL.
 * Each row has fifteen columns: the integers BXH and LC, ten decimal amounts, and four text
 * columns. GetList and GetModel select those same fifteen columns. GetModel maps its row through
 * DataRowToModel, so each query's column list must stay in step with the column names read there.
 * Writes either drop all rows of one BXH with Delete, or replace them with DeleteAddTran.
 * DeleteAddTran sends one delete followed by a GetAddSql insert per item to ExecuteSqlTran in a
 * single ordered list. The class keeps no fields.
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
    /// 数据访问类:TS_SD_FZJG_ND_FPB
    /// </summary>
    public class TS_SD_FZJG_ND_FPB
    {
        /// <summary>
        /// Passes the column BXH and this table name to the helper and returns its result
        /// unchanged.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_SD_FZJG_ND_FPB");
        }
        /// <summary>
        /// Returns a new model even when row is null. Each column is copied only when it is present
        /// and prints as non-empty text, so DBNull and empty strings leave the model's default.
        /// Reading a column the query did not select throws from the indexer.
        /// </summary>
        public Model.TS_SD_FZJG_ND_FPB DataRowToModel(DataRow row)
        {
            Model.TS_SD_FZJG_ND_FPB model = new Model.TS_SD_FZJG_ND_FPB();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    // int.Parse throws on text that is not an integer, which stops the whole
                    // mapping.
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["YNSSDE"] != null) && (row["YNSSDE"].ToString() != ""))
                {
                    // decimal.Parse reads text produced by ToString under the same current
                    // culture, so the decimal separator matches on both sides, for example 12.50
                    // or 12,50.
                    model.YNSSDE = decimal.Parse(row["YNSSDE"].ToString());
                }
                if ((row["ZJGFTSDSE"] != null) && (row["ZJGFTSDSE"].ToString() != ""))
                {
                    model.ZJGFTSDSE = decimal.Parse(row["ZJGFTSDSE"].ToString());
                }
                if ((row["ZJGCZJZFPSDSE"] != null) && (row["ZJGCZJZFPSDSE"].ToString() != ""))
                {
                    model.ZJGCZJZFPSDSE = decimal.Parse(row["ZJGCZJZFPSDSE"].ToString());
                }
                if ((row["FZJGFTSDSE"] != null) && (row["FZJGFTSDSE"].ToString() != ""))
                {
                    model.FZJGFTSDSE = decimal.Parse(row["FZJGFTSDSE"].ToString());
                }
                if ((row["NSRSBH"] != null) && (row["NSRSBH"].ToString() != ""))
                {
                    // Text columns are copied as strings without parsing, so any content is
                    // accepted.
                    model.NSRSBH = row["NSRSBH"].ToString();
                }
                if ((row["FZJGMC"] != null) && (row["FZJGMC"].ToString() != ""))
                {
                    model.FZJGMC = row["FZJGMC"].ToString();
                }
                if ((row["SRZE"] != null) && (row["SRZE"].ToString() != ""))
                {
                    model.SRZE = decimal.Parse(row["SRZE"].ToString());
                }
                if ((row["GZZE"] != null) && (row["GZZE"].ToString() != ""))
                {
                    model.GZZE = decimal.Parse(row["GZZE"].ToString());
                }
                if ((row["ZCZE"] != null) && (row["ZCZE"].ToString() != ""))
                {
                    model.ZCZE = decimal.Parse(row["ZCZE"].ToString());
                }
                if ((row["FPBL"] != null) && (row["FPBL"].ToString() != ""))
                {
                    model.FPBL = decimal.Parse(row["FPBL"].ToString());
                }
                if ((row["FPSE"] != null) && (row["FPSE"].ToString() != ""))
                {
                    model.FPSE = decimal.Parse(row["FPSE"].ToString());
                }
                if ((row["ZJGNSRSBH"] != null) && (row["ZJGNSRSBH"].ToString() != ""))
                {
                    model.ZJGNSRSBH = row["ZJGNSRSBH"].ToString();
                }
                if ((row["ZJGNSRMC"] != null) && (row["ZJGNSRMC"].ToString() != ""))
                {
                    model.ZJGNSRMC = row["ZJGNSRMC"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is appended as raw SQL after " where " and must not be null, because Trim is
        /// called on it. Blank or whitespace-only input returns every row. The select list names
        /// every column DataRowToModel reads, so a column removed here would make the mapping throw
        /// when it is given rows from this query.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,YNSSDE,ZJGFTSDSE,ZJGCZJZFPSDSE,FZJGFTSDSE,NSRSBH,FZJGMC,SRZE,GZZE,ZCZE,FPBL,FPSE,ZJGNSRSBH,ZJGNSRMC ");
            builder.Append(" FROM TS_SD_FZJG_ND_FPB ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds one insert for all fifteen columns and returns it as a pair of SQL text and
        /// SqlParameter array, with the array stored as object for the caller to cast back.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_SD_FZJG_ND_FPB model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SD_FZJG_ND_FPB(");
            builder.Append("BXH,LC,YNSSDE,ZJGFTSDSE,ZJGCZJZFPSDSE,FZJGFTSDSE,NSRSBH,FZJGMC,SRZE,GZZE,ZCZE,FPBL,FPSE,ZJGNSRSBH,ZJGNSRMC)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@YNSSDE,@ZJGFTSDSE,@ZJGCZJZFPSDSE,@FZJGFTSDSE,@NSRSBH,@FZJGMC,@SRZE,@GZZE,@ZCZE,@FPBL,@FPSE,@ZJGNSRSBH,@ZJGNSRMC)");
            // The Decimal parameters are declared with size 9 and the VarChar parameters with size
            // 500. The placeholders are matched by name, but the values below are assigned by
            // array index, so adding or moving a parameter means shifting every index after it.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@YNSSDE", SqlDbType.Decimal, 9), new SqlParameter("@ZJGFTSDSE", SqlDbType.Decimal, 9), new SqlParameter("@ZJGCZJZFPSDSE", SqlDbType.Decimal, 9), new SqlParameter("@FZJGFTSDSE", SqlDbType.Decimal, 9), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 500), new SqlParameter("@FZJGMC", SqlDbType.VarChar, 500), new SqlParameter("@SRZE", SqlDbType.Decimal, 9), new SqlParameter("@GZZE", SqlDbType.Decimal, 9), new SqlParameter("@ZCZE", SqlDbType.Decimal, 9), new SqlParameter("@FPBL", SqlDbType.Decimal, 9), new SqlParameter("@FPSE", SqlDbType.Decimal, 9), new SqlParameter("@ZJGNSRSBH", SqlDbType.VarChar, 500), new SqlParameter("@ZJGNSRMC", SqlDbType.VarChar, 500) };
            // Index 0 to 14 follow the array order above, for example index 6 is @NSRSBH and index
            // 13 is @ZJGNSRSBH.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.YNSSDE;
            parameters[3].Value = model.ZJGFTSDSE;
            parameters[4].Value = model.ZJGCZJZFPSDSE;
            parameters[5].Value = model.FZJGFTSDSE;
            parameters[6].Value = model.NSRSBH;
            parameters[7].Value = model.FZJGMC;
            parameters[8].Value = model.SRZE;
            parameters[9].Value = model.GZZE;
            parameters[10].Value = model.ZCZE;
            parameters[11].Value = model.FPBL;
            parameters[12].Value = model.FPSE;
            parameters[13].Value = model.ZJGNSRSBH;
            parameters[14].Value = model.ZJGNSRMC;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes every row with this BXH, across all LC values, and returns true when at least
        /// one row was affected.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_SD_FZJG_ND_FPB ");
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
        /// Both BXH and LC must match. Only the first row of the first table is mapped, and null
        /// means nothing was found.
        /// </summary>
        public Model.TS_SD_FZJG_ND_FPB GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,YNSSDE,ZJGFTSDSE,ZJGCZJZFPSDSE,FZJGFTSDSE,NSRSBH,FZJGMC,SRZE,GZZE,ZCZE,FPBL,FPSE,ZJGNSRSBH,ZJGNSRMC from TS_SD_FZJG_ND_FPB ");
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
        /// Replaces the rows of one BXH with the models in lst. The delete is queued before the
        /// inserts, so rows added in the same call are not removed. Each insert uses the item's own
        /// BXH, which is not checked against inBXH. An empty lst still runs the delete.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_SD_FZJG_ND_FPB> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_SD_FZJG_ND_FPB ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_SD_FZJG_ND_FPB item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // All commands go to the helper together, in the order built above.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
