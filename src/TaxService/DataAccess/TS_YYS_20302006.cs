/*
 * Maps table TS_YYS_20302006 to Model.TS_YYS_20302006, with single rows addressed by bxh and lc.
 * GetModel queries through DbHelperSQL.Query and maps the first row with DataRowToModel, or
 * returns null. GetList returns an unmapped DataSet filtered by caller text. DeleteAddTran swaps
 * all rows of one bxh for a new list by sending a delete and one GetAddSql insert per model to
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
    /// 数据访问类:TS_YYS_20302006
    /// </summary>
    public class TS_YYS_20302006
    {
        /// <summary>
        /// Passes BXH and this table's name to DbHelperSQL.GetMaxID and returns its value without
        /// interpreting it.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_YYS_20302006");
        }
        /// <summary>
        /// A null row gives a model with default fields. Each of the nine columns must exist in the
        /// row's table, or the indexer throws. A NULL column reads as an empty string through
        /// DBNull.ToString() and is skipped, so the text fields hbmc and xm stay at their default
        /// rather than becoming an empty string.
        /// </summary>
        public Model.TS_YYS_20302006 DataRowToModel(DataRow row)
        {
            Model.TS_YYS_20302006 model = new Model.TS_YYS_20302006();
            if (row != null)
            {
                if ((row["hbmc"] != null) && (row["hbmc"].ToString() != ""))
                {
                    model.hbmc = row["hbmc"].ToString();
                }
                if ((row["mssr"] != null) && (row["mssr"].ToString() != ""))
                {
                    // decimal.Parse uses the current culture, as does ToString() on a decimal
                    // value, so the text round-trips; anything non-numeric throws FormatException.
                    model.mssr = decimal.Parse(row["mssr"].ToString());
                }
                if ((row["rmbmssr"] != null) && (row["rmbmssr"].ToString() != ""))
                {
                    model.rmbmssr = decimal.Parse(row["rmbmssr"].ToString());
                }
                if ((row["rmbyssr"] != null) && (row["rmbyssr"].ToString() != ""))
                {
                    model.rmbyssr = decimal.Parse(row["rmbyssr"].ToString());
                }
                if ((row["xm"] != null) && (row["xm"].ToString() != ""))
                {
                    model.xm = row["xm"].ToString();
                }
                if ((row["yssr"] != null) && (row["yssr"].ToString() != ""))
                {
                    model.yssr = decimal.Parse(row["yssr"].ToString());
                }
                if ((row["zhl"] != null) && (row["zhl"].ToString() != ""))
                {
                    model.zhl = decimal.Parse(row["zhl"].ToString());
                }
                if ((row["bxh"] != null) && (row["bxh"].ToString() != ""))
                {
                    // The key columns are read by name, so their place at the end of the select
                    // list has no effect on mapping.
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    model.lc = int.Parse(row["lc"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is spliced in after " where " as raw SQL, for example "bxh=3 and lc=1". Blank
        /// text returns the whole table, and null throws at Trim().
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select hbmc,mssr,rmbmssr,rmbyssr,xm,yssr,zhl,bxh,lc ");
            builder.Append(" FROM TS_YYS_20302006 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Produces the insert as a text/parameters pair for the batch in DeleteAddTran and does
        /// not execute it. Parameters are filled by index, so the array and the Value lines must
        /// stay in step, with index 7 as bxh and index 8 as lc.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_YYS_20302006 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_YYS_20302006(");
            builder.Append("hbmc,mssr,rmbmssr,rmbyssr,xm,yssr,zhl,bxh,lc)");
            builder.Append(" values (");
            builder.Append("@hbmc,@mssr,@rmbmssr,@rmbyssr,@xm,@yssr,@zhl,@bxh,@lc)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@hbmc", SqlDbType.VarChar, 500), new SqlParameter("@mssr", SqlDbType.Decimal, 9), new SqlParameter("@rmbmssr", SqlDbType.Decimal, 9), new SqlParameter("@rmbyssr", SqlDbType.Decimal, 9), new SqlParameter("@xm", SqlDbType.VarChar, 500), new SqlParameter("@yssr", SqlDbType.Decimal, 9), new SqlParameter("@zhl", SqlDbType.Decimal, 9), new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            parameters[0].Value = model.hbmc;
            parameters[1].Value = model.mssr;
            parameters[2].Value = model.rmbmssr;
            parameters[3].Value = model.rmbyssr;
            parameters[4].Value = model.xm;
            parameters[5].Value = model.yssr;
            parameters[6].Value = model.zhl;
            parameters[7].Value = model.bxh;
            parameters[8].Value = model.lc;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_YYS_20302006 ");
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
        /// Only the first row of the first result table is mapped; no match returns null, so
        /// callers must test before use.
        /// </summary>
        public Model.TS_YYS_20302006 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select hbmc,mssr,rmbmssr,rmbyssr,xm,yssr,zhl,bxh,lc from TS_YYS_20302006 ");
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
        /// Lists the delete by inBXH first, then an insert per item from GetAddSql, and passes the
        /// list to ExecuteSqlTran in one call. Each insert keeps its item's own bxh, so an item
        /// whose bxh differs from inBXH is added without its earlier rows being removed. An empty
        /// lst reduces the call to the delete alone. A null lst throws in the foreach before
        /// anything runs.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_YYS_20302006> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_YYS_20302006 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_YYS_20302006 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
