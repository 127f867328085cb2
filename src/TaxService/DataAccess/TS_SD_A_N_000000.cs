/*
 * Rewrites the rows for one BXH across three tables, TS_SD_A_N_000000_1, _2 and _3, each with int
 * columns BXH and LC. GetList, DataRowToModel and GetAddSql deal only with table _1. DeleteAddTran
 * works through the tables in turn, queuing a delete by BXH and then that table's inserts. It
 * hands every command to DbHelperSQL.ExecuteSqlTran in one call.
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
    /// 数据访问类:TS_SD_A_N_000000_1
    /// </summary>
    public class TS_SD_A_N_000000
    {
        /// <summary>
        /// The table passed is TS_SD_A_N_000000_1, not one named after the class.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_SD_A_N_000000_1");
        }
        /// <summary>
        /// A null row gives a model with untouched properties. NULL columns come back as DBNull
        /// with an empty ToString and are skipped, and non-integer text makes int.Parse throw.
        /// </summary>
        public Model.TS_SD_A_N_000000_1 DataRowToModel(DataRow row)
        {
            Model.TS_SD_A_N_000000_1 model = new Model.TS_SD_A_N_000000_1();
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
        /// strWhere is appended as written after " where ". Blank text returns all of table _1, and
        /// null throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC ");
            builder.Append(" FROM TS_SD_A_N_000000_1 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds inserts for table _1 only; the _2 and _3 inserts in DeleteAddTran are written
        /// inline with the same two columns.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_SD_A_N_000000_1 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SD_A_N_000000_1(");
            builder.Append("BXH,LC)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// The three lists feed tables _1, _2 and _3 in that order. Each table's delete is queued
        /// before its own inserts, so the new rows survive, and inserts use each item's BXH rather
        /// than inBXH. An empty list just clears that table for inBXH. A null list throws while
        /// commands are being built, before anything reaches the helper.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_SD_A_N_000000_1> inLstGdxx, List<Model.TS_SD_A_N_000000_2> inLstGfxx, List<Model.TS_SD_A_N_000000_3> inLstGxqk)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_SD_A_N_000000_1 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_SD_A_N_000000_1 item in inLstGdxx)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            {
                // The bare block scopes builder and parameters so the same names can be declared
                // again for the next table.
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_SD_A_N_000000_2 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_SD_A_N_000000_2 item in inLstGfxx)
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("insert into TS_SD_A_N_000000_2(");
                builder.Append("BXH,LC)");
                builder.Append(" values (");
                builder.Append("@BXH,@LC)");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
                parameters[0].Value = item.BXH;
                parameters[1].Value = item.LC;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_SD_A_N_000000_3 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_SD_A_N_000000_3 item in inLstGxqk)
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("insert into TS_SD_A_N_000000_3(");
                builder.Append("BXH,LC)");
                builder.Append(" values (");
                builder.Append("@BXH,@LC)");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
                parameters[0].Value = item.BXH;
                parameters[1].Value = item.LC;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // The commands reach the helper in queued order: delete from _1 and insert into _1,
            // then the same for _2, then for _3.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
