/*
 * Reads and writes table TS_YYS_20302007 through DbHelperSQL, converting rows to
 * Model.TS_YYS_20302007 in DataRowToModel. Exists, Update, Delete and GetModel address one row by
 * the pair bxh and lc with SQL parameters, and Add inserts a single model at once. The list, count
 * and paging methods splice caller-supplied where and order text directly into the query.
 * DeleteAddTran combines GetDeleteSql and GetAddSql to replace all rows of one bxh with a new list
 * in a single call to DbHelperSQL.ExecuteSqlTran. The model's nullable decimal fields let NULL
 * numeric columns stay unset when read back.
 */
namespace Pelbevio.eTax.TaxService.DataAccess
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class TS_YYS_20302007
    {
        /// <summary>
        /// Passes bxh and this table's name to DbHelperSQL.GetMaxID and returns its result as is.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("bxh", "TS_YYS_20302007");
        }

        /// <summary>
        /// Sends a count(1) filtered on both bxh and lc and lets DbHelperSQL.Exists turn the result
        /// into a bool; no row is read or mapped.
        /// </summary>
        public bool Exists(int bxh, int lc)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from TS_YYS_20302007");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            parameters[0].Value = bxh;
            parameters[1].Value = lc;
            return DbHelperSQL.Exists(builder.ToString(), parameters);
        }

        /// <summary>
        /// Inserts one model immediately, whereas GetAddSql only builds the same insert for a
        /// batch. Values are assigned by array index, so parameters[i] must line up with the i-th
        /// SqlParameter. True means ExecuteSql reported at least one affected row.
        /// </summary>
        public bool Add(Pelbevio.eTax.TaxService.Model.TS_YYS_20302007 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_YYS_20302007(");
            builder.Append("bxh,lc,xm,hbmc,zhl,qccjye,qmcjye,yll,yssr,rmbyssr,mssr,rmbmssr)");
            builder.Append(" values (");
            builder.Append("@bxh,@lc,@xm,@hbmc,@zhl,@qccjye,@qmcjye,@yll,@yssr,@rmbyssr,@mssr,@rmbmssr)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@xm", SqlDbType.Char, 30), new SqlParameter("@hbmc", SqlDbType.Char, 30), new SqlParameter("@zhl", SqlDbType.Decimal, 0x12), new SqlParameter("@qccjye", SqlDbType.Decimal, 0x12), new SqlParameter("@qmcjye", SqlDbType.Decimal, 0x12), new SqlParameter("@yll", SqlDbType.Decimal, 0x12), new SqlParameter("@yssr", SqlDbType.Decimal, 0x12), new SqlParameter("@rmbyssr", SqlDbType.Decimal, 0x12), new SqlParameter("@mssr", SqlDbType.Decimal, 0x12), new SqlParameter("@rmbmssr", SqlDbType.Decimal, 0x12) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.xm;
            parameters[3].Value = model.hbmc;
            parameters[4].Value = model.zhl;
            parameters[5].Value = model.qccjye;
            parameters[6].Value = model.qmcjye;
            parameters[7].Value = model.yll;
            parameters[8].Value = model.yssr;
            parameters[9].Value = model.rmbyssr;
            parameters[10].Value = model.mssr;
            parameters[11].Value = model.rmbmssr;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rewrites the ten non-key columns of the row matched by model.bxh and model.lc. The key
        /// columns appear only in the where clause, so this cannot move a row to another key. A
        /// model whose key matches nothing returns false and changes nothing.
        /// </summary>
        public bool Update(Pelbevio.eTax.TaxService.Model.TS_YYS_20302007 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update TS_YYS_20302007 set ");
            builder.Append("xm=@xm,");
            builder.Append("hbmc=@hbmc,");
            builder.Append("zhl=@zhl,");
            builder.Append("qccjye=@qccjye,");
            builder.Append("qmcjye=@qmcjye,");
            builder.Append("yll=@yll,");
            builder.Append("yssr=@yssr,");
            builder.Append("rmbyssr=@rmbyssr,");
            builder.Append("mssr=@mssr,");
            builder.Append("rmbmssr=@rmbmssr");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            // @bxh and @lc sit last, at indexes 10 and 11, matching the Value assignments below
            // rather than the column order in Add.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@xm", SqlDbType.Char, 30), new SqlParameter("@hbmc", SqlDbType.Char, 30), new SqlParameter("@zhl", SqlDbType.Decimal, 0x12), new SqlParameter("@qccjye", SqlDbType.Decimal, 0x12), new SqlParameter("@qmcjye", SqlDbType.Decimal, 0x12), new SqlParameter("@yll", SqlDbType.Decimal, 0x12), new SqlParameter("@yssr", SqlDbType.Decimal, 0x12), new SqlParameter("@rmbyssr", SqlDbType.Decimal, 0x12), new SqlParameter("@mssr", SqlDbType.Decimal, 0x12), new SqlParameter("@rmbmssr", SqlDbType.Decimal, 0x12), new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            parameters[0].Value = model.xm;
            parameters[1].Value = model.hbmc;
            parameters[2].Value = model.zhl;
            parameters[3].Value = model.qccjye;
            parameters[4].Value = model.qmcjye;
            parameters[5].Value = model.yll;
            parameters[6].Value = model.yssr;
            parameters[7].Value = model.rmbyssr;
            parameters[8].Value = model.mssr;
            parameters[9].Value = model.rmbmssr;
            parameters[10].Value = model.bxh;
            parameters[11].Value = model.lc;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes the row matching bxh and lc and returns true only when ExecuteSql reports more
        /// than zero rows affected.
        /// </summary>
        public bool Delete(int bxh, int lc)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_YYS_20302007 ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            parameters[0].Value = bxh;
            parameters[1].Value = lc;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// top 1 limits the result to a single row, which DataRowToModel maps; with no match the
        /// method returns null.
        /// </summary>
        public Pelbevio.eTax.TaxService.Model.TS_YYS_20302007 GetModel(int bxh, int lc)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 bxh,lc,xm,hbmc,zhl,qccjye,qmcjye,yll,yssr,rmbyssr,mssr,rmbmssr from TS_YYS_20302007 ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            parameters[0].Value = bxh;
            parameters[1].Value = lc;
            Pelbevio.eTax.TaxService.Model.TS_YYS_20302007 model = new Pelbevio.eTax.TaxService.Model.TS_YYS_20302007();
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// A null row returns a fresh model. xm and hbmc are copied whenever the indexer is not
        /// null, so a database NULL becomes an empty string through DBNull.ToString() instead of
        /// leaving the field unset. The numeric columns skip NULL and empty text and otherwise wrap
        /// the parsed value in decimal?. For example, a yll of 3.5 becomes 3.5m, while a NULL yll
        /// leaves the field as the model initialises it.
        /// </summary>
        public Pelbevio.eTax.TaxService.Model.TS_YYS_20302007 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.TaxService.Model.TS_YYS_20302007 ts_yys_ = new Pelbevio.eTax.TaxService.Model.TS_YYS_20302007();
            if (row != null)
            {
                if ((row["bxh"] != null) && (row["bxh"].ToString() != ""))
                {
                    ts_yys_.bxh = int.Parse(row["bxh"].ToString());
                }
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    ts_yys_.lc = int.Parse(row["lc"].ToString());
                }
                if (row["xm"] != null)
                {
                    ts_yys_.xm = row["xm"].ToString();
                }
                if (row["hbmc"] != null)
                {
                    ts_yys_.hbmc = row["hbmc"].ToString();
                }
                if ((row["zhl"] != null) && (row["zhl"].ToString() != ""))
                {
                    ts_yys_.zhl = new decimal?(decimal.Parse(row["zhl"].ToString()));
                }
                if ((row["qccjye"] != null) && (row["qccjye"].ToString() != ""))
                {
                    ts_yys_.qccjye = new decimal?(decimal.Parse(row["qccjye"].ToString()));
                }
                if ((row["qmcjye"] != null) && (row["qmcjye"].ToString() != ""))
                {
                    ts_yys_.qmcjye = new decimal?(decimal.Parse(row["qmcjye"].ToString()));
                }
                if ((row["yll"] != null) && (row["yll"].ToString() != ""))
                {
                    ts_yys_.yll = new decimal?(decimal.Parse(row["yll"].ToString()));
                }
                if ((row["yssr"] != null) && (row["yssr"].ToString() != ""))
                {
                    ts_yys_.yssr = new decimal?(decimal.Parse(row["yssr"].ToString()));
                }
                if ((row["rmbyssr"] != null) && (row["rmbyssr"].ToString() != ""))
                {
                    ts_yys_.rmbyssr = new decimal?(decimal.Parse(row["rmbyssr"].ToString()));
                }
                if ((row["mssr"] != null) && (row["mssr"].ToString() != ""))
                {
                    ts_yys_.mssr = new decimal?(decimal.Parse(row["mssr"].ToString()));
                }
                if ((row["rmbmssr"] != null) && (row["rmbmssr"].ToString() != ""))
                {
                    ts_yys_.rmbmssr = new decimal?(decimal.Parse(row["rmbmssr"].ToString()));
                }
            }
            return ts_yys_;
        }

        /// <summary>
        /// strWhere is appended raw after " where ". Blank text returns the whole table, and null
        /// throws at Trim().
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,xm,hbmc,zhl,qccjye,qmcjye,yll,yssr,rmbyssr,mssr,rmbmssr ");
            builder.Append(" FROM TS_YYS_20302007 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// A Top above zero adds "top N", so Top 10 gives "select  top 10 bxh,..."; zero or less
        /// returns all matches. filedOrder is appended after " order by " in every case, so it must
        /// name at least one column, such as "lc desc". strWhere follows the same rule as the
        /// single-argument GetList.
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" bxh,lc,xm,hbmc,zhl,qccjye,qmcjye,yll,yssr,rmbyssr,mssr,rmbmssr ");
            builder.Append(" FROM TS_YYS_20302007 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Counts rows under the optional raw where clause. A null from GetSingle is reported as 0,
        /// and any other result goes through Convert.ToInt32.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            object single;
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM TS_YYS_20302007 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            single = DbHelperSQL.GetSingle(builder.ToString());
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Numbers the filtered rows with ROW_NUMBER in the requested order and keeps those whose
        /// number lies between startIndex and endIndex, both inclusive and counted from 1. For
        /// example, startIndex 11 and endIndex 20 return the eleventh to twentieth rows. Each
        /// returned row carries an extra Row column besides T.*. A null strWhere or orderby throws
        /// at Trim().
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // Only the first column receives the T. prefix, so "lc desc" becomes "order by
                // T.lc desc". A blank orderby falls back to lc descending.
                builder.Append("order by T." + orderby);
            }
            else
            {
                builder.Append("order by T.lc desc");
            }
            builder.Append(")AS Row, T.*  from TS_YYS_20302007 T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            // The indexes are ints formatted straight into the text. Because BETWEEN needs the
            // lower bound first, a startIndex greater than endIndex matches no rows.
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Replaces all rows of inBXH by adding GetDeleteSql first, then one GetAddSql insert per
        /// model, and passing the list to ExecuteSqlTran in one call. With the list run in order,
        /// the leading delete clears old rows before the inserts. The delete is keyed by inBXH
        /// while the inserts use each model's own bxh, so the models are expected to carry inBXH. A
        /// null inLst throws in the foreach before anything is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_YYS_20302007> inLst)
        {
            List<KeyValuePair<string, object>> list = new List<KeyValuePair<string, object>>();
            list.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.TaxService.Model.TS_YYS_20302007 qzqk in inLst)
            {
                list.Add(this.GetAddSql(qzqk));
            }
            DbHelperSQL.ExecuteSqlTran(list);
        }

        /// <summary>
        /// Builds, without running, a delete of every row with the given BXH regardless of lc, in
        /// the text/parameters pair form that ExecuteSqlTran takes.
        /// </summary>
        private KeyValuePair<string, object> GetDeleteSql(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_YYS_20302007 ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }

        /// <summary>
        /// Builds the same insert as Add but returns it as a pair of SQL text and the boxed
        /// SqlParameter array instead of executing it. Index order must match the array, as in Add.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.TaxService.Model.TS_YYS_20302007 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_YYS_20302007(");
            builder.Append("bxh,lc,xm,hbmc,zhl,qccjye,qmcjye,yll,yssr,rmbyssr,mssr,rmbmssr)");
            builder.Append(" values (");
            builder.Append("@bxh,@lc,@xm,@hbmc,@zhl,@qccjye,@qmcjye,@yll,@yssr,@rmbyssr,@mssr,@rmbmssr)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@xm", SqlDbType.VarChar, 30), new SqlParameter("@hbmc", SqlDbType.VarChar, 30), new SqlParameter("@zhl", SqlDbType.Decimal, 0x12), new SqlParameter("@qccjye", SqlDbType.Decimal, 0x12), new SqlParameter("@qmcjye", SqlDbType.Decimal, 0x12), new SqlParameter("@yll", SqlDbType.Decimal, 0x12), new SqlParameter("@yssr", SqlDbType.Decimal, 0x12), new SqlParameter("@rmbyssr", SqlDbType.Decimal, 0x12), new SqlParameter("@mssr", SqlDbType.Decimal, 0x12), new SqlParameter("@rmbmssr", SqlDbType.Decimal, 0x12) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.xm;
            parameters[3].Value = model.hbmc;
            parameters[4].Value = model.zhl;
            parameters[5].Value = model.qccjye;
            parameters[6].Value = model.qmcjye;
            parameters[7].Value = model.yll;
            parameters[8].Value = model.yssr;
            parameters[9].Value = model.rmbyssr;
            parameters[10].Value = model.mssr;
            parameters[11].Value = model.rmbmssr;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
    }
}
