/*
 * Moves rows of table TS_YYS_20302005 between SQL Server and Model.TS_YYS_20302005, with single
 * rows addressed by the pair BXH and LC. Reads go through DbHelperSQL.Query. GetModel maps the
 * first returned row with DataRowToModel, while GetList hands back the raw DataSet. Writes happen
 * one key at a time through Delete, or as a batch in DeleteAddTran. That batch puts one delete for
 * a BXH ahead of one GetAddSql insert per model and passes the whole list to
 * DbHelperSQL.ExecuteSqlTran. The class keeps no fields, so each call stands alone.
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
    /// 数据访问类:TS_YYS_20302005
    /// </summary>
    public class TS_YYS_20302005
    {
        /// <summary>
        /// Passes the column name BXH and this table's name to DbHelperSQL.GetMaxID and returns its
        /// result unchanged.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_YYS_20302005");
        }
        /// <summary>
        /// Builds a model from a row whose table must contain all fourteen columns that GetList and
        /// GetModel select, because the DataRow indexer throws ArgumentException for a missing
        /// name. A null row returns a model with every field left at its default. A database NULL
        /// arrives as DBNull, whose ToString() is empty, so the empty-string test skips it and the
        /// field keeps its default instead of reaching Parse.
        /// </summary>
        public Model.TS_YYS_20302005 DataRowToModel(DataRow row)
        {
            Model.TS_YYS_20302005 model = new Model.TS_YYS_20302005();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    // int.Parse works on the column's text, so a value that is not a whole number
                    // throws FormatException and the whole mapping stops.
                    model.bxh = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.lc = int.Parse(row["LC"].ToString());
                }
                if ((row["YF"] != null) && (row["YF"].ToString() != ""))
                {
                    model.yf = row["YF"].ToString();
                }
                if ((row["WTYW"] != null) && (row["WTYW"].ToString() != ""))
                {
                    // decimal.Parse and the ToString() of a decimal value both use the current
                    // culture, so a stored 1234.50 comes back as 1234.50; non-numeric text throws
                    // FormatException.
                    model.wtyw = decimal.Parse(row["WTYW"].ToString());
                }
                if ((row["DLFX"] != null) && (row["DLFX"].ToString() != ""))
                {
                    model.dlfx = decimal.Parse(row["DLFX"].ToString());
                }
                if ((row["DLBD"] != null) && (row["DLBD"].ToString() != ""))
                {
                    model.dlbd = decimal.Parse(row["DLBD"].ToString());
                }
                if ((row["DLSJ"] != null) && (row["DLSJ"].ToString() != ""))
                {
                    model.dlsj = decimal.Parse(row["DLSJ"].ToString());
                }
                if ((row["QTDL"] != null) && (row["QTDL"].ToString() != ""))
                {
                    model.qtdl = decimal.Parse(row["QTDL"].ToString());
                }
                if ((row["ZXYW"] != null) && (row["ZXYW"].ToString() != ""))
                {
                    model.zxyw = decimal.Parse(row["ZXYW"].ToString());
                }
                if ((row["CLW"] != null) && (row["CLW"].ToString() != ""))
                {
                    model.clw = decimal.Parse(row["CLW"].ToString());
                }
                if ((row["YDF"] != null) && (row["YDF"].ToString() != ""))
                {
                    model.ydf = decimal.Parse(row["YDF"].ToString());
                }
                if ((row["GBF"] != null) && (row["GBF"].ToString() != ""))
                {
                    model.gbf = decimal.Parse(row["GBF"].ToString());
                }
                if ((row["QTYW"] != null) && (row["QTYW"].ToString() != ""))
                {
                    model.qtyw = decimal.Parse(row["QTYW"].ToString());
                }
                if ((row["XJ"] != null) && (row["XJ"].ToString() != ""))
                {
                    model.xj = decimal.Parse(row["XJ"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is appended verbatim after " where ", so it must be a complete SQL condition:
        /// "BXH=5" gives "... FROM TS_YYS_20302005  where BXH=5". Blank or whitespace-only text
        /// returns the whole table, and a null strWhere throws NullReferenceException at Trim().
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,YF,WTYW,DLFX,DLBD,DLSJ,QTDL,ZXYW,CLW,YDF,GBF,QTYW,XJ ");
            builder.Append(" FROM TS_YYS_20302005 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds the insert for one model without running it. The key is the SQL text and the
        /// value is the SqlParameter array boxed as object, which is the pair shape DeleteAddTran
        /// collects. Values are set by array index, so a new column needs its SqlParameter and its
        /// Value line at the same position.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_YYS_20302005 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_YYS_20302005(");
            builder.Append("BXH,LC,YF,WTYW,DLFX,DLBD,DLSJ,QTDL,ZXYW,CLW,YDF,GBF,QTYW,XJ)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@YF,@WTYW,@DLFX,@DLBD,@DLSJ,@QTDL,@ZXYW,@CLW,@YDF,@GBF,@QTYW,@XJ)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@YF", SqlDbType.VarChar, 500), new SqlParameter("@WTYW", SqlDbType.Decimal, 9), new SqlParameter("@DLFX", SqlDbType.Decimal, 9), new SqlParameter("@DLBD", SqlDbType.Decimal, 9), new SqlParameter("@DLSJ", SqlDbType.Decimal, 9), new SqlParameter("@QTDL", SqlDbType.Decimal, 9), new SqlParameter("@ZXYW", SqlDbType.Decimal, 9), new SqlParameter("@CLW", SqlDbType.Decimal, 9), new SqlParameter("@YDF", SqlDbType.Decimal, 9), new SqlParameter("@GBF", SqlDbType.Decimal, 9), new SqlParameter("@QTYW", SqlDbType.Decimal, 9), new SqlParameter("@XJ", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.yf;
            parameters[3].Value = model.wtyw;
            parameters[4].Value = model.dlfx;
            parameters[5].Value = model.dlbd;
            parameters[6].Value = model.dlsj;
            parameters[7].Value = model.qtdl;
            parameters[8].Value = model.zxyw;
            parameters[9].Value = model.clw;
            parameters[10].Value = model.ydf;
            parameters[11].Value = model.gbf;
            parameters[12].Value = model.qtyw;
            parameters[13].Value = model.xj;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Deletes rows matching both BXH and LC. Returns true only when DbHelperSQL.ExecuteSql
        /// reports a count above zero, so a key with no row yields false rather than an exception.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_YYS_20302005 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// No TOP is applied, so if several rows share BXH and LC the first one in the returned
        /// table is mapped. An empty result gives null, not an empty model.
        /// </summary>
        public Model.TS_YYS_20302005 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,YF,WTYW,DLFX,DLBD,DLSJ,QTDL,ZXYW,CLW,YDF,GBF,QTYW,XJ from TS_YYS_20302005 ");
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
        /// Replaces the stored rows of one BXH with lst and sends everything to ExecuteSqlTran in
        /// one call. The delete is keyed by inBXH, but each insert uses the item's own bxh. Items
        /// are therefore expected to carry inBXH, because an item with another bxh is inserted
        /// while its old rows stay. An empty lst leaves only the delete. A null lst throws in the
        /// foreach before anything is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_YYS_20302005> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                // The delete is added first so that, with the list run in order, old rows are
                // cleared before the inserts. Placed after them, it would also remove the rows
                // just added under the same BXH.
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_YYS_20302005 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_YYS_20302005 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
