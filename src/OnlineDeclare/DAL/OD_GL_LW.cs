/*
 * Builds commands for the OD_GL_LW header row and bundles the replacement of both OD_GL_LW_Jwlwjy
 * and OD_GL_LW_Lwjyb rows for one BXH into a single command list. Each command is a pair of SQL
 * text and a SqlParameter array. Only DeleteAddTran hands them to DbHelperSQL.ExecuteSqlTran, in
 * one call.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_GL_LW
    {
        /// <summary>
        /// Each table's delete is queued before that table's inserts, so the new rows replace the
        /// old ones. Inserts take BXH from each model, not from inBXH, so every model should
        /// already carry inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Jwlwjy> inLstJwlwjy, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Lwjyb> inLstLwjyb)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(new OD_GL_LW_Jwlwjy().GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Jwlwjy g in inLstJwlwjy)
            {
                cmdList.Add(new OD_GL_LW_Jwlwjy().GetAddSql(g));
            }
            cmdList.Add(new OD_GL_LW_Lwjyb().GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Lwjyb g in inLstLwjyb)
            {
                cmdList.Add(new OD_GL_LW_Lwjyb().GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Returns the insert without running it, so a caller can add it to a command list.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_LW(");
            strSql.Append("BXH)");
            strSql.Append(" values (");
            strSql.Append("@BXH)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = model.BXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
