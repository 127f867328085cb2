/*
 * Replaces every detail record tied to one BXH value across five related tables. For each table it
 * queues a delete for that BXH, then one add per supplied item, and passes the whole ordered list
 * to DbHelperSQL.ExecuteSqlTran in a single call.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.DBUtility;

namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    public class OD_GL_DWTZ
    {
        public OD_GL_DWTZ()
        { }


        /// <summary>
        /// Each list must be non-null, since foreach over a null list throws before anything runs;
        /// an empty list just leaves that table's rows for inBXH deleted.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.OD_GL_DWTZ_Gdxx> inLstGdxx, List<Model.OD_GL_DWTZ_Gfxx> inLstGfxx, List<Model.OD_GL_DWTZ_Gxqk> inLstGxqk, List<Model.OD_GL_DWTZ_Sfxx> inLstSfxx, List<Model.OD_GL_DWTZ_Xxb> inLstXxb)
        {
            List<KeyValuePair<string, object>> sqlList = new List<KeyValuePair<string, object>>();
            // Each table's delete is queued ahead of its adds, so the old rows for inBXH are
            // removed before the new ones are written rather than after.
            sqlList.Add(new OD_GL_DWTZ_Gdxx().GetDeleteSql(inBXH));
            foreach (var item in inLstGdxx)
            {
                sqlList.Add(new OD_GL_DWTZ_Gdxx().GetAddSql(item));
            }
            sqlList.Add(new OD_GL_DWTZ_Gfxx().GetDeleteSql(inBXH));
            foreach (var item in inLstGfxx)
            {
                sqlList.Add(new OD_GL_DWTZ_Gfxx().GetAddSql(item));
            }
            sqlList.Add(new OD_GL_DWTZ_Gxqk().GetDeleteSql(inBXH));
            foreach (var item in inLstGxqk)
            {
                sqlList.Add(new OD_GL_DWTZ_Gxqk().GetAddSql(item));
            }
            sqlList.Add(new OD_GL_DWTZ_Sfxx().GetDeleteSql(inBXH));
            foreach (var item in inLstSfxx)
            {
                sqlList.Add(new OD_GL_DWTZ_Sfxx().GetAddSql(item));
            }
            sqlList.Add(new OD_GL_DWTZ_Xxb().GetDeleteSql(inBXH));
            foreach (var item in inLstXxb)
            {
                sqlList.Add(new OD_GL_DWTZ_Xxb().GetAddSql(item));
            }
            // Nothing reaches the database until this point, after every statement has been
            // queued.
            DbHelperSQL.ExecuteSqlTran(sqlList);
        }

    }
}
