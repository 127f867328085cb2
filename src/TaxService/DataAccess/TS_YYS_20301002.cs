/*
 * Maps table TS_YYS_20301002 to Model.TS_YYS_20301002 using the static DbHelperSQL helper. The
 * column set has two text columns, lb and xm, and eighteen numeric ones. GetModel and Delete
 * address one row by bxh and lc. GetList takes a raw where-clause and returns a DataSet.
 * DeleteAddTran queues a delete of every row with a given bxh, then an insert per model from
 * GetAddSql, and passes the ordered list to DbHelperSQL.ExecuteSqlTran in one call. No fields are
 * kept between calls.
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
    /// 数据访问类:TS_YYS_20301002
    /// </summary>
    public class TS_YYS_20301002
    {
        /// <summary>
        /// Returns the result of DbHelperSQL.GetMaxID for column "BXH" of this table; the
        /// calculation is inside that helper.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_YYS_20301002");
        }
        /// <summary>
        /// Fills a new model from a row that must carry every listed column, because the DataRow
        /// indexer throws on an unknown name. Integers and decimals are parsed from their string
        /// form.
        /// </summary>
        public Model.TS_YYS_20301002 DataRowToModel(DataRow row)
        {
            Model.TS_YYS_20301002 model = new Model.TS_YYS_20301002();
            // Given a null row, the method returns a model left entirely at default values.
            if (row != null)
            {
                // DBNull.ToString() gives "", so a NULL bxh skips the parse and model.bxh stays at
                // its default. Without this guard, int.Parse("") would throw.
                if ((row["bxh"] != null) && (row["bxh"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                if ((row["jmse"] != null) && (row["jmse"].ToString() != ""))
                {
                    model.jmse = decimal.Parse(row["jmse"].ToString());
                }
                // lb is a text column and is copied as a string, like xm further down.
                if ((row["lb"] != null) && (row["lb"].ToString() != ""))
                {
                    model.lb = row["lb"].ToString();
                }
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                if ((row["msr"] != null) && (row["msr"].ToString() != ""))
                {
                    model.msr = decimal.Parse(row["msr"].ToString());
                }
                if ((row["qcqjse"] != null) && (row["qcqjse"].ToString() != ""))
                {
                    model.qcqjse = decimal.Parse(row["qcqjse"].ToString());
                }
                if ((row["qqdjse"] != null) && (row["qqdjse"].ToString() != ""))
                {
                    model.qqdjse = decimal.Parse(row["qqdjse"].ToString());
                }
                if ((row["skxj"] != null) && (row["skxj"].ToString() != ""))
                {
                    model.skxj = decimal.Parse(row["skxj"].ToString());
                }
                if ((row["sl"] != null) && (row["sl"].ToString() != ""))
                {
                    model.sl = decimal.Parse(row["sl"].ToString());
                }
                if ((row["xm"] != null) && (row["xm"].ToString() != ""))
                {
                    model.xm = row["xm"].ToString();
                }
                if ((row["ybqjse"] != null) && (row["ybqjse"].ToString() != ""))
                {
                    model.ybqjse = decimal.Parse(row["ybqjse"].ToString());
                }
                if ((row["ybse"] != null) && (row["ybse"].ToString() != ""))
                {
                    model.ybse = decimal.Parse(row["ybse"].ToString());
                }
                if ((row["ybxj"] != null) && (row["ybxj"].ToString() != ""))
                {
                    model.ybxj = decimal.Parse(row["ybxj"].ToString());
                }
                if ((row["yjqjse"] != null) && (row["yjqjse"].ToString() != ""))
                {
                    model.yjqjse = decimal.Parse(row["yjqjse"].ToString());
                }
                if ((row["yjse"] != null) && (row["yjse"].ToString() != ""))
                {
                    model.yjse = decimal.Parse(row["yjse"].ToString());
                }
                if ((row["yjxj"] != null) && (row["yjxj"].ToString() != ""))
                {
                    model.yjxj = decimal.Parse(row["yjxj"].ToString());
                }
                if ((row["ynse"] != null) && (row["ynse"].ToString() != ""))
                {
                    model.ynse = decimal.Parse(row["ynse"].ToString());
                }
                if ((row["ysjce"] != null) && (row["ysjce"].ToString() != ""))
                {
                    model.ysjce = decimal.Parse(row["ysjce"].ToString());
                }
                if ((row["yssr"] != null) && (row["yssr"].ToString() != ""))
                {
                    model.yssr = decimal.Parse(row["yssr"].ToString());
                }
                if ((row["ysyye"] != null) && (row["ysyye"].ToString() != ""))
                {
                    model.ysyye = decimal.Parse(row["ysyye"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// The caller's strWhere is appended as raw SQL after " where ". A whitespace-only value
        /// selects every row, and null throws at Trim().
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,jmse,lb,lc,msr,qcqjse,qqdjse,skxj,sl,xm,ybqjse,ybse,ybxj,yjqjse,yjse,yjxj,ynse,ysjce,yssr,ysyye ");
            builder.Append(" FROM TS_YYS_20301002 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Produces an insert statement plus its parameter array, boxed as object, without running
        /// it. DeleteAddTran gathers these pairs into its batch.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_YYS_20301002 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_YYS_20301002(");
            builder.Append("bxh,jmse,lb,lc,msr,qcqjse,qqdjse,skxj,sl,xm,ybqjse,ybse,ybxj,yjqjse,yjse,yjxj,ynse,ysjce,yssr,ysyye)");
            builder.Append(" values (");
            builder.Append("@bxh,@jmse,@lb,@lc,@msr,@qcqjse,@qqdjse,@skxj,@sl,@xm,@ybqjse,@ybse,@ybxj,@yjqjse,@yjse,@yjxj,@ynse,@ysjce,@yssr,@ysyye)");
            // The assignments below index this array by position, so its order, the column list
            // and the placeholder list must all change together. Here index 2 is @lb and index 9
            // is @xm.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@jmse", SqlDbType.Decimal, 9), new SqlParameter("@lb", SqlDbType.VarChar, 500), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@msr", SqlDbType.Decimal, 9), new SqlParameter("@qcqjse", SqlDbType.Decimal, 9), new SqlParameter("@qqdjse", SqlDbType.Decimal, 9), new SqlParameter("@skxj", SqlDbType.Decimal, 9), new SqlParameter("@sl", SqlDbType.Decimal, 9), new SqlParameter("@xm", SqlDbType.VarChar, 500), new SqlParameter("@ybqjse", SqlDbType.Decimal, 9), new SqlParameter("@ybse", SqlDbType.Decimal, 9), new SqlParameter("@ybxj", SqlDbType.Decimal, 9), new SqlParameter("@yjqjse", SqlDbType.Decimal, 9), new SqlParameter("@yjse", SqlDbType.Decimal, 9), new SqlParameter("@yjxj", SqlDbType.Decimal, 9), new SqlParameter("@ynse", SqlDbType.Decimal, 9), new SqlParameter("@ysjce", SqlDbType.Decimal, 9), new SqlParameter("@yssr", SqlDbType.Decimal, 9), new SqlParameter("@ysyye", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.jmse;
            parameters[2].Value = model.lb;
            parameters[3].Value = model.lc;
            parameters[4].Value = model.msr;
            parameters[5].Value = model.qcqjse;
            parameters[6].Value = model.qqdjse;
            parameters[7].Value = model.skxj;
            parameters[8].Value = model.sl;
            parameters[9].Value = model.xm;
            parameters[10].Value = model.ybqjse;
            parameters[11].Value = model.ybse;
            parameters[12].Value = model.ybxj;
            parameters[13].Value = model.yjqjse;
            parameters[14].Value = model.yjse;
            parameters[15].Value = model.yjxj;
            parameters[16].Value = model.ynse;
            parameters[17].Value = model.ysjce;
            parameters[18].Value = model.yssr;
            parameters[19].Value = model.ysyye;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Deletes by bxh and lc. It returns true if DbHelperSQL.ExecuteSql reports a positive
        /// count and false otherwise, including when no row matched.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_YYS_20301002 ");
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
        /// Returns the first row matching bxh and lc, mapped by DataRowToModel, or null when the
        /// first table is empty.
        /// </summary>
        public Model.TS_YYS_20301002 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,jmse,lb,lc,msr,qcqjse,qqdjse,skxj,sl,xm,ybqjse,ybse,ybxj,yjqjse,yjse,yjxj,ynse,ysjce,yssr,ysyye from TS_YYS_20301002 ");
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
        /// Replaces all rows for inBXH in one call to ExecuteSqlTran. The delete comes first in the
        /// list; placed after the inserts, it would remove any inserted rows whose bxh equals
        /// inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_YYS_20301002> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_YYS_20301002 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // Each model becomes one insert, in list order. With an empty list, the batch only
            // deletes.
            foreach (Model.TS_YYS_20301002 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
