/*
 * Reads and writes table TS_ZYS_20703004 through DbHelperSQL as Model.TS_ZYS_20703004 objects, one
 * row per bxh/lc pair, over twelve columns named in lowercase. GetList and GetModel fetch rows
 * that DataRowToModel maps, DeleteAddTran replaces all rows of a bxh with a list, taking each
 * insert from GetAddSql, and Delete drops one row. The select lists, the insert and DataRowToModel
 * must name the same columns.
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
    /// 数据访问类:TS_ZYS_20703004
    /// </summary>
    public class TS_ZYS_20703004
    {
        /// <summary>
        /// Returns DbHelperSQL.GetMaxID's result for column BXH; lc is not considered.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_ZYS_20703004");
        }
        /// <summary>
        /// Numeric columns and zspm are copied only when their text is non-empty, so a NULL keeps
        /// the model default. A null row gives an untouched new model.
        /// </summary>
        public Model.TS_ZYS_20703004 DataRowToModel(DataRow row)
        {
            Model.TS_ZYS_20703004 model = new Model.TS_ZYS_20703004();
            if (row != null)
            {
                if ((row["bqjmse"] != null) && (row["bqjmse"].ToString() != ""))
                {
                    model.bqjmse = decimal.Parse(row["bqjmse"].ToString());
                }
                if ((row["bxh"] != null) && (row["bxh"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                // an empty 减免项目名称 is read as "" (LoadZYS20703004 shows it again)
                model.jmxm = row["jmxm"].ToString();
                if ((row["jmxse"] != null) && (row["jmxse"].ToString() != ""))
                {
                    // decimal.Parse and the cell's ToString both follow the current culture, so a
                    // value such as 0.5 round-trips unchanged.
                    model.jmxse = decimal.Parse(row["jmxse"].ToString());
                }
                if ((row["jmxsl"] != null) && (row["jmxsl"].ToString() != ""))
                {
                    model.jmxsl = decimal.Parse(row["jmxsl"].ToString());
                }
                // an empty 减免性质代码 is read as "" (LoadZYS20703004 shows it again)
                model.jmxzdm = row["jmxzdm"].ToString();
                // an empty 计量单位 is read as "" (LoadZYS20703004 shows it again)
                model.jsdw = row["jsdw"].ToString();
                if ((row["jzbl"] != null) && (row["jzbl"].ToString() != ""))
                {
                    model.jzbl = decimal.Parse(row["jzbl"].ToString());
                }
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                if ((row["sl"] != null) && (row["sl"].ToString() != ""))
                {
                    model.sl = decimal.Parse(row["sl"].ToString());
                }
                if ((row["zspm"] != null) && (row["zspm"].ToString() != ""))
                {
                    model.zspm = row["zspm"].ToString();
                }
                // an empty zszm (a 品目 with no 子目) is read as "" (LoadZYS20703004 shows it again)
                model.zszm = row["zszm"].ToString();
            }
            return model;
        }

        /// <summary>
        /// A blank strWhere lists the whole table; otherwise the text is appended after where
        /// unchanged, so "bxh=2" gives ... where bxh=2. A null strWhere throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bqjmse,bxh,jmxm,jmxse,jmxsl,jmxzdm,jsdw,jzbl,lc,sl,zspm,zszm ");
            builder.Append(" FROM TS_ZYS_20703004 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Returns the insert text with its twelve parameters, boxed as object for the command list
        /// that DeleteAddTran sends; nothing is executed here.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_ZYS_20703004 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_ZYS_20703004(");
            builder.Append("bqjmse,bxh,jmxm,jmxse,jmxsl,jmxzdm,jsdw,jzbl,lc,sl,zspm,zszm)");
            builder.Append(" values (");
            builder.Append("@bqjmse,@bxh,@jmxm,@jmxse,@jmxsl,@jmxzdm,@jsdw,@jzbl,@lc,@sl,@zspm,@zszm)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bqjmse", SqlDbType.Decimal, 9), new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@jmxm", SqlDbType.VarChar, 500), new SqlParameter("@jmxse", SqlDbType.Decimal, 9), new SqlParameter("@jmxsl", SqlDbType.Decimal, 9), new SqlParameter("@jmxzdm", SqlDbType.VarChar, 500), new SqlParameter("@jsdw", SqlDbType.VarChar, 500), new SqlParameter("@jzbl", SqlDbType.Decimal, 9), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@sl", SqlDbType.Decimal, 9), new SqlParameter("@zspm", SqlDbType.VarChar, 500), new SqlParameter("@zszm", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.bqjmse;
            parameters[1].Value = model.bxh;
            // Strings pass through unchanged. ADO.NET counts a null Value as a parameter not
            // supplied, while the "" that DataRowToModel gives for an empty jmxm, jmxzdm, jsdw or
            // zszm is stored as an empty string.
            parameters[2].Value = model.jmxm;
            parameters[3].Value = model.jmxse;
            parameters[4].Value = model.jmxsl;
            parameters[5].Value = model.jmxzdm;
            parameters[6].Value = model.jsdw;
            parameters[7].Value = model.jzbl;
            parameters[8].Value = model.lc;
            parameters[9].Value = model.sl;
            parameters[10].Value = model.zspm;
            parameters[11].Value = model.zszm;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// True when ExecuteSql reports at least one row removed for this bxh/lc pair, false when
        /// none matched.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_ZYS_20703004 ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Null when no row has the pair; with several matches only the first row of the first
        /// table is mapped.
        /// </summary>
        public Model.TS_ZYS_20703004 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bqjmse,bxh,jmxm,jmxse,jmxsl,jmxzdm,jsdw,jzbl,lc,sl,zspm,zszm from TS_ZYS_20703004 ");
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
        /// Queues a delete of every row with bxh = inBXH ahead of one insert per item, then sends
        /// the whole list to ExecuteSqlTran in one call. If the delete came last, it would also
        /// remove the inserted rows.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_ZYS_20703004> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_ZYS_20703004 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Items are inserted with their own bxh, so only those equal to inBXH take the cleared
            // rows' place. An empty lst only clears, and a null lst throws before any command is
            // sent.
            foreach (Model.TS_ZYS_20703004 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
