/*
 * Reads and writes rows of the TS_SD_YJ_A_LJ table, whose rows hold LC, LJJE1, LB and DJXH.
 * GetList returns matching rows as a raw DataSet. GetModel maps the first row found for a DJXH, LB
 * and LC through DataRowToModel. DeleteAddTran is the only write path: it queues a delete of every
 * row with one DJXH, then one insert per model built by GetAddSql, and hands that ordered queue to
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
    /// 数据访问类:TS_SD_YJ_A_LJ
    /// </summary>
    public class TS_SD_YJ_A_LJ
    {
        /// <summary>
        /// A column whose value prints as empty, as DBNull does, is skipped, and its field keeps
        /// the value the new model started with. A null row gives back an unfilled model, not null.
        /// All four columns must be present in the row, because the DataRow indexer throws on an
        /// unknown column name.
        /// </summary>
        public Model.TS_SD_YJ_A_LJ DataRowToModel(DataRow row)
        {
            Model.TS_SD_YJ_A_LJ model = new Model.TS_SD_YJ_A_LJ();
            if (row != null)
            {
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["LJJE1"] != null) && (row["LJJE1"].ToString() != ""))
                {
                    model.LJJE1 = decimal.Parse(row["LJJE1"].ToString());
                }
                if ((row["LB"] != null) && (row["LB"].ToString() != ""))
                {
                    model.LB = row["LB"].ToString();
                }
                if ((row["DJXH"] != null) && (row["DJXH"].ToString() != ""))
                {
                    model.DJXH = row["DJXH"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is appended after " where " exactly as given and must not be null. A blank
        /// value such as "  " trims to empty, so every row is returned.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select LC,LJJE1,LB,DJXH ");
            builder.Append(" FROM TS_SD_YJ_A_LJ ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Pairs the insert text with its SqlParameter array, boxed as object, which is the shape
        /// DeleteAddTran queues for ExecuteSqlTran.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_SD_YJ_A_LJ model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SD_YJ_A_LJ(");
            builder.Append("LC,LJJE1,LB,DJXH)");
            builder.Append(" values (");
            builder.Append("@LC,@LJJE1,@LB,@DJXH)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@LJJE1", SqlDbType.Decimal, 9), new SqlParameter("@LB", SqlDbType.VarChar, 500), new SqlParameter("@DJXH", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.LC;
            parameters[1].Value = model.LJJE1;
            parameters[2].Value = model.LB;
            parameters[3].Value = model.DJXH;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public Model.TS_SD_YJ_A_LJ GetModel(string DJXH, string LB, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select LC,LJJE1,LB,DJXH from TS_SD_YJ_A_LJ ");
            builder.Append(" where DJXH=@DJXH and LB=@LB and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@DJXH", SqlDbType.VarChar, 500), new SqlParameter("@LB", SqlDbType.VarChar, 500), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = DJXH;
            parameters[1].Value = LB;
            parameters[2].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            // Only the first matching row is mapped; when nothing matches, null is returned.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// The delete by DJXH is queued ahead of the inserts, so rows just inserted with that DJXH
        /// are not removed by it. With two items the queue holds three commands. An empty list
        /// queues only the delete, which clears that DJXH. A null list throws inside the loop
        /// before anything is sent.
        /// </summary>
        public void DeleteAddTran(string DJXH, List<Model.TS_SD_YJ_A_LJ> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_SD_YJ_A_LJ ");
                builder.Append(" where DJXH=@DJXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@DJXH", SqlDbType.VarChar, 500) };
                parameters[0].Value = DJXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_SD_YJ_A_LJ item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
