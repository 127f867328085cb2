/*
 * Rewrites, in a single command list, the two child tables OD_GL_GX_Gxdxxx and OD_GL_GX_Gxjyb for
 * one BXH. It borrows each table's GetDeleteSql and GetAddSql and hands the result to
 * DbHelperSQL.ExecuteSqlTran. GetAddSql builds a one-column insert into OD_GL_GX.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_GL_GX
    {
        /// <summary>
        /// The list runs Gxdxxx delete, Gxdxxx inserts, Gxjyb delete, then Gxjyb inserts. Each
        /// table's delete comes before its own inserts, and both groups go in one ExecuteSqlTran
        /// call. Empty lists just clear that table for inBXH, and a null list throws before
        /// anything is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxdxxx> inLstGxdxxx, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxjyb> inLstGxjyb)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(new OD_GL_GX_Gxdxxx().GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxdxxx g in inLstGxdxxx)
            {
                cmdList.Add(new OD_GL_GX_Gxdxxx().GetAddSql(g));
            }
            cmdList.Add(new OD_GL_GX_Gxjyb().GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX_Gxjyb g in inLstGxjyb)
            {
                cmdList.Add(new OD_GL_GX_Gxjyb().GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Returns an insert that sets only BXH in OD_GL_GX, as a text/parameter pair for a command
        /// list.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_GX model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_GX(");
            strSql.Append("BXH)");
            strSql.Append(" values (");
            strSql.Append("@BXH)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = model.BXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
