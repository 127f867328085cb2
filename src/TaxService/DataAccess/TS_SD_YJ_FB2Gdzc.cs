/*
 * Reads and writes rows of the TS_SD_YJ_FB2Gdzc table, whose rows pair a BXH with an LC. GetList
 * hands back matching rows as a raw DataSet. GetModel looks up one BXH and LC and maps the first
 * hit through DataRowToModel. Delete clears a BXH on its own. DeleteAddTran queues that same
 * delete ahead of one GetAddSql insert per model and passes the list, in order, to
 * DbHelperSQL.ExecuteSqlTran.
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
    /// 数据访问类:TS_SD_YJ_FB2Gdzc
    /// </summary>
    public class TS_SD_YJ_FB2Gdzc
    {
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_SD_YJ_FB2Gdzc");
        }
        /// <summary>
        /// A column whose text is empty, which includes DBNull, is left out, and the field keeps
        /// the value the new model starts with. A null row still returns a model. BXH and LC must
        /// both exist in the row, because the DataRow indexer throws for an unknown name.
        /// </summary>
        public Model.TS_SD_YJ_FB2Gdzc DataRowToModel(DataRow row)
        {
            Model.TS_SD_YJ_FB2Gdzc model = new Model.TS_SD_YJ_FB2Gdzc();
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
            }
            return model;
        }

        /// <summary>
        /// strWhere must not be null and is appended after " where " unchanged. For example,
        /// "BXH=7" selects that BXH, and an empty or blank string returns the whole table.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC ");
            builder.Append(" FROM TS_SD_YJ_FB2Gdzc ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Returns the insert statement with its SqlParameter array boxed as object, as
        /// DeleteAddTran expects.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_SD_YJ_FB2Gdzc model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SD_YJ_FB2Gdzc(");
            builder.Append("BXH,LC)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Returns true only if ExecuteSql reports at least one affected row. For example, deleting
        /// a BXH that has three LC rows gives true, and deleting an absent BXH gives false.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_SD_YJ_FB2Gdzc ");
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
        /// Maps only the first matching row and returns null when there is none.
        /// </summary>
        public Model.TS_SD_YJ_FB2Gdzc GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC from TS_SD_YJ_FB2Gdzc ");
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
        /// The delete is queued first, so the inserts that follow are not removed by it. Items
        /// carry their own BXH, so an item whose BXH differs from inBXH is added without clearing
        /// that BXH. With no items only the delete runs. A null list throws in the loop before
        /// ExecuteSqlTran is reached.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_SD_YJ_FB2Gdzc> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_SD_YJ_FB2Gdzc ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_SD_YJ_FB2Gdzc item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
