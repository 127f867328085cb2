/*
 * Coordinates the child tables OD_SD_A_N_000000_1, _2 and _3 for one BXH, and builds an insert for
 * the parent table OD_SD_A_N_000000.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_000000
    {
        /// <summary>
        /// Rebuilds all three child tables for inBXH in one ExecuteSqlTran call. For each table in
        /// turn, it queues a delete of that BXH's rows and then one insert per model from the
        /// matching list. Each delete must precede its own table's inserts so it cannot remove
        /// them. An empty list just clears that table for the BXH. The three lists are handled in
        /// the fixed order _1, _2, _3.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_1> inLstGdxx, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_2> inLstGfxx, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_3> inLstGxqk)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(new OD_SD_A_N_000000_1().GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_1 g in inLstGdxx)
            {
                cmdList.Add(new OD_SD_A_N_000000_1().GetAddSql(g));
            }
            cmdList.Add(new OD_SD_A_N_000000_2().GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_2 g in inLstGfxx)
            {
                cmdList.Add(new OD_SD_A_N_000000_2().GetAddSql(g));
            }
            cmdList.Add(new OD_SD_A_N_000000_3().GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000_3 g in inLstGxqk)
            {
                cmdList.Add(new OD_SD_A_N_000000_3().GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Builds, without running it, an insert of only the BXH into OD_SD_A_N_000000. It returns
        /// a SQL-and-parameter pair of the same shape the batch above queues.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_000000 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_000000(");
            strSql.Append("BXH)");
            strSql.Append(" values (");
            strSql.Append("@BXH)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = model.BXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
