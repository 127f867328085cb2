/*
 * Reads and writes rows of table TS_YYS_20302001, whose rows are addressed by the pair BXH and LC,
 * and maps each row to a Model.TS_YYS_20302001 with fourteen fields. GetList and GetModel query
 * through DbHelperSQL, and GetModel hands the first row it gets to DataRowToModel. Writes replace
 * a whole BXH group at once: DeleteAddTran queues a delete of that group, then one insert per
 * model built by GetAddSql, and passes the queue to DbHelperSQL.ExecuteSqlTran. The class has no
 * fields, so every method builds its own SQL text and parameters.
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
    /// 数据访问类:TS_YYS_20302001
    /// </summary>
    public class TS_YYS_20302001
    {
        /// <summary>
        /// Passes the column name BXH and this table's name to DbHelperSQL.GetMaxID and returns
        /// that result unchanged.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_YYS_20302001");
        }
        /// <summary>
        /// A null row yields a model with every field left at its default. A database NULL arrives
        /// as DBNull, whose ToString is empty, so the empty-string checks leave NULL columns at
        /// their defaults too. The row must carry all fourteen columns, as the selects in GetList
        /// and GetModel do, because the DataRow indexer throws on a missing column name.
        /// </summary>
        public Model.TS_YYS_20302001 DataRowToModel(DataRow row)
        {
            Model.TS_YYS_20302001 model = new Model.TS_YYS_20302001();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    // int.Parse throws FormatException on text that is not a whole number, so BXH
                    // and LC must hold integers.
                    model.bxh = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.lc = int.Parse(row["LC"].ToString());
                }
                if ((row["XM"] != null) && (row["XM"].ToString() != ""))
                {
                    // XM is copied as text, and an empty XM leaves the model field at its default
                    // rather than setting an empty string.
                    model.xm = row["XM"].ToString();
                }
                if ((row["YSSR"] != null) && (row["YSSR"].ToString() != ""))
                {
                    model.yssr = decimal.Parse(row["YSSR"].ToString());
                }
                if ((row["YSJCE"] != null) && (row["YSJCE"].ToString() != ""))
                {
                    model.ysjce = decimal.Parse(row["YSJCE"].ToString());
                }
                if ((row["YSYYE"] != null) && (row["YSYYE"].ToString() != ""))
                {
                    model.ysyye = decimal.Parse(row["YSYYE"].ToString());
                }
                if ((row["MSSR"] != null) && (row["MSSR"].ToString() != ""))
                {
                    model.mssr = decimal.Parse(row["MSSR"].ToString());
                }
                if ((row["MSJCE"] != null) && (row["MSJCE"].ToString() != ""))
                {
                    model.msjce = decimal.Parse(row["MSJCE"].ToString());
                }
                if ((row["MSYYE"] != null) && (row["MSYYE"].ToString() != ""))
                {
                    model.msyye = decimal.Parse(row["MSYYE"].ToString());
                }
                if ((row["SL"] != null) && (row["SL"].ToString() != ""))
                {
                    model.sl = decimal.Parse(row["SL"].ToString());
                }
                if ((row["YNSE"] != null) && (row["YNSE"].ToString() != ""))
                {
                    model.ynse = decimal.Parse(row["YNSE"].ToString());
                }
                if ((row["JMSE"] != null) && (row["JMSE"].ToString() != ""))
                {
                    model.jmse = decimal.Parse(row["JMSE"].ToString());
                }
                if ((row["YJSE"] != null) && (row["YJSE"].ToString() != ""))
                {
                    model.yjse = decimal.Parse(row["YJSE"].ToString());
                }
                if ((row["YBSE"] != null) && (row["YBSE"].ToString() != ""))
                {
                    model.ybse = decimal.Parse(row["YBSE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Appends strWhere unchanged after "where", so the caller passes a full condition without
        /// the keyword. For example, "BXH=7" yields "... FROM TS_YYS_20302001  where BXH=7". A
        /// blank or whitespace-only strWhere returns the whole table, and a null one throws at
        /// Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,XM,YSSR,YSJCE,YSYYE,MSSR,MSJCE,MSYYE,SL,YNSE,JMSE,YJSE,YBSE ");
            builder.Append(" FROM TS_YYS_20302001 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Returns the insert text as the pair's key and the SqlParameter array, boxed as object,
        /// as its value, which is the shape DeleteAddTran queues. Values are assigned by array
        /// index, so the assignments below must follow the order in which the array is built, or a
        /// value lands under the wrong parameter name.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_YYS_20302001 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_YYS_20302001(");
            builder.Append("BXH,LC,XM,YSSR,YSJCE,YSYYE,MSSR,MSJCE,MSYYE,SL,YNSE,JMSE,YJSE,YBSE)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@XM,@YSSR,@YSJCE,@YSYYE,@MSSR,@MSJCE,@MSYYE,@SL,@YNSE,@JMSE,@YJSE,@YBSE)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@XM", SqlDbType.VarChar, 500), new SqlParameter("@YSSR", SqlDbType.Decimal, 9), new SqlParameter("@YSJCE", SqlDbType.Decimal, 9), new SqlParameter("@YSYYE", SqlDbType.Decimal, 9), new SqlParameter("@MSSR", SqlDbType.Decimal, 9), new SqlParameter("@MSJCE", SqlDbType.Decimal, 9), new SqlParameter("@MSYYE", SqlDbType.Decimal, 9), new SqlParameter("@SL", SqlDbType.Decimal, 9), new SqlParameter("@YNSE", SqlDbType.Decimal, 9), new SqlParameter("@JMSE", SqlDbType.Decimal, 9), new SqlParameter("@YJSE", SqlDbType.Decimal, 9), new SqlParameter("@YBSE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.xm;
            parameters[3].Value = model.yssr;
            parameters[4].Value = model.ysjce;
            parameters[5].Value = model.ysyye;
            parameters[6].Value = model.mssr;
            parameters[7].Value = model.msjce;
            parameters[8].Value = model.msyye;
            parameters[9].Value = model.sl;
            parameters[10].Value = model.ynse;
            parameters[11].Value = model.jmse;
            parameters[12].Value = model.yjse;
            parameters[13].Value = model.ybse;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Returns true only when ExecuteSql reports more than zero affected rows. A BXH/LC pair
        /// that matches nothing returns false and does not throw.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_YYS_20302001 ");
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
        /// Only the first row of the first table is mapped. When nothing matches, the method
        /// returns null, so callers must check the result before using it.
        /// </summary>
        public Model.TS_YYS_20302001 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,XM,YSSR,YSJCE,YSYYE,MSSR,MSJCE,MSYYE,SL,YNSE,JMSE,YJSE,YBSE from TS_YYS_20302001 ");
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
        /// The delete is queued before the inserts so it does not remove the rows they add. Each
        /// item keeps its own bxh, which is never compared with inBXH. An empty lst queues only the
        /// delete, and a null lst throws in the foreach before ExecuteSqlTran is reached.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_YYS_20302001> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_YYS_20302001 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_YYS_20302001 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
