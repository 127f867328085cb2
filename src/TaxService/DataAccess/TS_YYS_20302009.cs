/*
 * Reads and rewrites rows of the SQL Server table TS_YYS_20302009 through the shared DbHelperSQL
 * helper, turning DataRow values into Model.TS_YYS_20302009 objects and model fields into
 * SqlParameter values. Single rows are addressed by the pair bxh and lc, while DeleteAddTran works
 * on every row sharing one bxh. GetModel runs a parameterized select and hands the first row to
 * DataRowToModel. DeleteAddTran builds one delete for a bxh, then one insert per item through the
 * private GetAddSql, and submits the whole list in a single ExecuteSqlTran call. The class holds
 * no fields, so calls share no state and need no set order.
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
    /// 数据访问类:TS_YYS_20302009
    /// </summary>
    public class TS_YYS_20302009
    {
        /// <summary>
        /// Passes the column name BXH and this table's name to DbHelperSQL.GetMaxID and returns its
        /// result unchanged; how that number is worked out is decided inside the helper.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_YYS_20302009");
        }
        /// <summary>
        /// Needs a row holding all eleven columns read below, because the DataRow indexer throws
        /// for a missing column. A null row gives back a model left as its constructor made it,
        /// never null. A database NULL reads as DBNull, whose ToString is empty, so the
        /// empty-string test skips it and the field keeps its default. Numbers pass through
        /// ToString and Parse in the current culture, so a jc of 12.50 becomes the text 12.50 and
        /// parses back to 12.50m.
        /// </summary>
        public Model.TS_YYS_20302009 DataRowToModel(DataRow row)
        {
            Model.TS_YYS_20302009 model = new Model.TS_YYS_20302009();
            if (row != null)
            {
                if ((row["bxh"] != null) && (row["bxh"].ToString() != ""))
                {
                    // int.Parse throws FormatException on non-integer text and OverflowException
                    // outside the Int32 range, and either one leaves this method.
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                if ((row["dm"] != null) && (row["dm"].ToString() != ""))
                {
                    model.dm = row["dm"].ToString();
                }
                if ((row["hbmc"] != null) && (row["hbmc"].ToString() != ""))
                {
                    model.hbmc = row["hbmc"].ToString();
                }
                if ((row["jc"] != null) && (row["jc"].ToString() != ""))
                {
                    model.jc = decimal.Parse(row["jc"].ToString());
                }
                if ((row["jcye"] != null) && (row["jcye"].ToString() != ""))
                {
                    model.jcye = decimal.Parse(row["jcye"].ToString());
                }
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                if ((row["sqzrfc"] != null) && (row["sqzrfc"].ToString() != ""))
                {
                    model.sqzrfc = decimal.Parse(row["sqzrfc"].ToString());
                }
                if ((row["zhl"] != null) && (row["zhl"].ToString() != ""))
                {
                    model.zhl = decimal.Parse(row["zhl"].ToString());
                }
                if ((row["zmcj"] != null) && (row["zmcj"].ToString() != ""))
                {
                    model.zmcj = decimal.Parse(row["zmcj"].ToString());
                }
                if ((row["zmrj"] != null) && (row["zmrj"].ToString() != ""))
                {
                    model.zmrj = decimal.Parse(row["zmrj"].ToString());
                }
                if ((row["zrmbjc"] != null) && (row["zrmbjc"].ToString() != ""))
                {
                    model.zrmbjc = decimal.Parse(row["zrmbjc"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// The condition is appended verbatim after where, with no parameters, so the caller writes
        /// it as finished SQL; for example bxh=5 yields a select ending in where bxh=5. A blank or
        /// all-whitespace condition returns every row, and a null one throws NullReferenceException
        /// at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,dm,hbmc,jc,jcye,lc,sqzrfc,zhl,zmcj,zmrj,zrmbjc ");
            builder.Append(" FROM TS_YYS_20302009 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Only builds the command: the insert text is paired with its SqlParameter array, boxed as
        /// object so it fits the list that DeleteAddTran hands to ExecuteSqlTran.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_YYS_20302009 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_YYS_20302009(");
            builder.Append("bxh,dm,hbmc,jc,jcye,lc,sqzrfc,zhl,zmcj,zmrj,zrmbjc)");
            builder.Append(" values (");
            builder.Append("@bxh,@dm,@hbmc,@jc,@jcye,@lc,@sqzrfc,@zhl,@zmcj,@zmrj,@zrmbjc)");
            // The assignments below fill this array by index, so its order must follow the column
            // list above, with parameters[5] staying @lc. Adding or moving a column means changing
            // the text, this array and the indexed assignments together.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@dm", SqlDbType.VarChar, 500), new SqlParameter("@hbmc", SqlDbType.VarChar, 500), new SqlParameter("@jc", SqlDbType.Decimal, 9), new SqlParameter("@jcye", SqlDbType.Decimal, 9), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@sqzrfc", SqlDbType.Decimal, 9), new SqlParameter("@zhl", SqlDbType.Decimal, 9), new SqlParameter("@zmcj", SqlDbType.Decimal, 9), new SqlParameter("@zmrj", SqlDbType.Decimal, 9), new SqlParameter("@zrmbjc", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.dm;
            parameters[2].Value = model.hbmc;
            parameters[3].Value = model.jc;
            parameters[4].Value = model.jcye;
            parameters[5].Value = model.lc;
            parameters[6].Value = model.sqzrfc;
            parameters[7].Value = model.zhl;
            parameters[8].Value = model.zmcj;
            parameters[9].Value = model.zmrj;
            parameters[10].Value = model.zrmbjc;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Returns true when ExecuteSql reports at least one affected row and false when no row had
        /// both values, such as a pair already deleted.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_YYS_20302009 ");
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
        /// Returns null when no row has this bxh and lc; when several match, only the first row in
        /// the result is mapped.
        /// </summary>
        public Model.TS_YYS_20302009 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,dm,hbmc,jc,jcye,lc,sqzrfc,zhl,zmcj,zmrj,zrmbjc from TS_YYS_20302009 ");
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
        /// Replaces a group: the delete keyed on bxh alone goes first in the command list, ahead of
        /// every insert, so in list order all rows with inBXH, whatever their lc, are gone before
        /// the new ones are added. An empty lst leaves only the delete. Each item is inserted with
        /// its own bxh, which is not compared with inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_YYS_20302009> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_YYS_20302009 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_YYS_20302009 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
