/*
 * Handles the TS_SD_YJA_FZJG_HZNSFZJGFPB1 table, whose rows hold integer BXH and LC, the text
 * fields ZJGMC, ZJGNSRSBH and BY1 to BY3, and four decimal amounts, and moves them in and out of
 * Model.TS_SD_YJA_FZJG_HZNSFZJGFPB1 through DbHelperSQL. GetModel fetches the row matching both
 * BXH and LC, GetList returns a DataSet for any condition the caller supplies, and DataRowToModel
 * copies a row's columns into a new model by name. DeleteAddTran replaces all rows of one BXH by
 * queueing a delete and then one GetAddSql insert per model for DbHelperSQL.ExecuteSqlTran.
 * Nothing is cached between calls.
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
    /// 数据访问类:TS_SD_YJA_FZJG_HZNSFZJGFPB1
    /// </summary>
    public class TS_SD_YJA_FZJG_HZNSFZJGFPB1
    {
        /// <summary>
        /// Returns whatever DbHelperSQL.GetMaxID gives for the BXH column of this table.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_SD_YJA_FZJG_HZNSFZJGFPB1");
        }
        public Model.TS_SD_YJA_FZJG_HZNSFZJGFPB1 DataRowToModel(DataRow row)
        {
            Model.TS_SD_YJA_FZJG_HZNSFZJGFPB1 model = new Model.TS_SD_YJA_FZJG_HZNSFZJGFPB1();
            // Each column below is read by name, so the row must carry all eleven of these columns
            // or the DataRow indexer throws.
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
                // For text columns the emptiness test also skips a stored empty string, so '' and
                // NULL both leave ZJGMC as the model had it.
                if ((row["ZJGMC"] != null) && (row["ZJGMC"].ToString() != ""))
                {
                    model.ZJGMC = row["ZJGMC"].ToString();
                }
                if ((row["ZJGNSRSBH"] != null) && (row["ZJGNSRSBH"].ToString() != ""))
                {
                    model.ZJGNSRSBH = row["ZJGNSRSBH"].ToString();
                }
                // Decimal columns go through ToString and decimal.Parse in the current culture; a
                // NULL amount leaves YNSSDE unassigned.
                if ((row["YNSSDE"] != null) && (row["YNSSDE"].ToString() != ""))
                {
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
            // This list names the same eleven columns DataRowToModel reads, so rows from GetList
            // can be passed to it directly; adding a column means changing both.
            builder.Append("select BXH,LC,ZJGMC,ZJGNSRSBH,YNSSDE,ZJGFTSDSE,ZJGCZJZFPSDSE,FZJGFTSDSE,BY1,BY2,BY3 ");
            builder.Append(" FROM TS_SD_YJA_FZJG_HZNSFZJGFPB1 ");
            // Skipping the where clause on blank input returns the whole table; null input throws
            // from Trim.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_SD_YJA_FZJG_HZNSFZJGFPB1 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SD_YJA_FZJG_HZNSFZJGFPB1(");
            builder.Append("BXH,LC,ZJGMC,ZJGNSRSBH,YNSSDE,ZJGFTSDSE,ZJGCZJZFPSDSE,FZJGFTSDSE,BY1,BY2,BY3)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@ZJGMC,@ZJGNSRSBH,@YNSSDE,@ZJGFTSDSE,@ZJGCZJZFPSDSE,@FZJGFTSDSE,@BY1,@BY2,@BY3)");
            // Each SqlParameter's position matches its column in the insert text, and the Value
            // lines below assign by that same index, so inserting a column means shifting every
            // later index.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@ZJGMC", SqlDbType.VarChar, 500), new SqlParameter("@ZJGNSRSBH", SqlDbType.VarChar, 500), new SqlParameter("@YNSSDE", SqlDbType.Decimal, 9), new SqlParameter("@ZJGFTSDSE", SqlDbType.Decimal, 9), new SqlParameter("@ZJGCZJZFPSDSE", SqlDbType.Decimal, 9), new SqlParameter("@FZJGFTSDSE", SqlDbType.Decimal, 9), new SqlParameter("@BY1", SqlDbType.VarChar, 500), new SqlParameter("@BY2", SqlDbType.VarChar, 500), new SqlParameter("@BY3", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.ZJGMC;
            parameters[3].Value = model.ZJGNSRSBH;
            parameters[4].Value = model.YNSSDE;
            parameters[5].Value = model.ZJGFTSDSE;
            parameters[6].Value = model.ZJGCZJZFPSDSE;
            parameters[7].Value = model.FZJGFTSDSE;
            parameters[8].Value = model.BY1;
            parameters[9].Value = model.BY2;
            parameters[10].Value = model.BY3;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_SD_YJA_FZJG_HZNSFZJGFPB1 ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            // Removes all rows with this BXH whatever their LC, and returns true if the count from
            // ExecuteSql is above zero.
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        public Model.TS_SD_YJA_FZJG_HZNSFZJGFPB1 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,ZJGMC,ZJGNSRSBH,YNSSDE,ZJGFTSDSE,ZJGCZJZFPSDSE,FZJGFTSDSE,BY1,BY2,BY3 from TS_SD_YJA_FZJG_HZNSFZJGFPB1 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            // If several rows match BXH and LC, only the first returned is mapped; none gives
            // null.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// The delete carries inBXH while each insert carries the item's own BXH, so an item with a
        /// different BXH is added under that value and the old rows of inBXH are still removed.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_SD_YJA_FZJG_HZNSFZJGFPB1> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_SD_YJA_FZJG_HZNSFZJGFPB1 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Models are queued in lst order after the delete; an empty list leaves only the
            // delete, and a null list throws before ExecuteSqlTran is called.
            foreach (Model.TS_SD_YJA_FZJG_HZNSFZJGFPB1 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
