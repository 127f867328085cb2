/*
 * Reads and replaces rows of table TS_CW_SYDWKJZD_CH_Jzcbdb through sixteen columns: BXH and LC as
 * integers, XM as text, and thirteen decimal amounts. GetList runs a select over those columns and
 * returns a DataSet, and DataRowToModel turns one of its rows into a model object. Writes go
 * through DeleteAddTran. It queues a delete of every row with a given BXH, then one parameterized
 * insert per model built by GetAddSql, and passes the whole queue to DbHelperSQL.ExecuteSqlTran in
 * one call.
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
    /// 数据访问类:TS_CW_SYDWKJZD_CH_Jzcbdb
    /// </summary>
    public class TS_CW_SYDWKJZD_CH_Jzcbdb
    {
        /// <summary>
        /// Returns whatever int DbHelperSQL.GetMaxID gives for column BXH of this table; no other
        /// method in this class calls it.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_CW_SYDWKJZD_CH_Jzcbdb");
        }
        /// <summary>
        /// Copies one DataRow, such as a row of GetList's DataSet, into a new model. A null row
        /// gives back the freshly created model with no column applied. The row must contain every
        /// column named below, or the indexer throws.
        /// </summary>
        public Model.TS_CW_SYDWKJZD_CH_Jzcbdb DataRowToModel(DataRow row)
        {
            Model.TS_CW_SYDWKJZD_CH_Jzcbdb model = new Model.TS_CW_SYDWKJZD_CH_Jzcbdb();
            if (row != null)
            {
                // A column is copied only when its text is non-empty. A database NULL arrives as
                // DBNull, whose ToString is empty, so that property keeps the value the model was
                // created with.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    // int.Parse reads the text with the current culture and throws FormatException
                    // on non-numeric text.
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["XM"] != null) && (row["XM"].ToString() != ""))
                {
                    model.XM = row["XM"].ToString();
                }
                if ((row["HJ"] != null) && (row["HJ"].ToString() != ""))
                {
                    // The decimal columns follow the same rule: "12.50" becomes 12.50m, while text
                    // such as "n/a" throws instead of being skipped.
                    model.HJ = decimal.Parse(row["HJ"].ToString());
                }
                if ((row["GDJJ"] != null) && (row["GDJJ"].ToString() != ""))
                {
                    model.GDJJ = decimal.Parse(row["GDJJ"].ToString());
                }
                if ((row["SYJJ_XJ"] != null) && (row["SYJJ_XJ"].ToString() != ""))
                {
                    model.SYJJ_XJ = decimal.Parse(row["SYJJ_XJ"].ToString());
                }
                if ((row["SYJJ_YBJJ"] != null) && (row["SYJJ_YBJJ"].ToString() != ""))
                {
                    model.SYJJ_YBJJ = decimal.Parse(row["SYJJ_YBJJ"].ToString());
                }
                if ((row["SYJJ_TZJJ"] != null) && (row["SYJJ_TZJJ"].ToString() != ""))
                {
                    model.SYJJ_TZJJ = decimal.Parse(row["SYJJ_TZJJ"].ToString());
                }
                if ((row["ZYJJ_XJ"] != null) && (row["ZYJJ_XJ"].ToString() != ""))
                {
                    model.ZYJJ_XJ = decimal.Parse(row["ZYJJ_XJ"].ToString());
                }
                if ((row["ZYJJ_XGJJ"] != null) && (row["ZYJJ_XGJJ"].ToString() != ""))
                {
                    model.ZYJJ_XGJJ = decimal.Parse(row["ZYJJ_XGJJ"].ToString());
                }
                if ((row["ZYJJ_FLJJ"] != null) && (row["ZYJJ_FLJJ"].ToString() != ""))
                {
                    model.ZYJJ_FLJJ = decimal.Parse(row["ZYJJ_FLJJ"].ToString());
                }
                if ((row["ZYJJ_YLJJ"] != null) && (row["ZYJJ_YLJJ"].ToString() != ""))
                {
                    model.ZYJJ_YLJJ = decimal.Parse(row["ZYJJ_YLJJ"].ToString());
                }
                if ((row["ZYJJ_ZFJJ"] != null) && (row["ZYJJ_ZFJJ"].ToString() != ""))
                {
                    model.ZYJJ_ZFJJ = decimal.Parse(row["ZYJJ_ZFJJ"].ToString());
                }
                if ((row["ZYJJ_QTJJ"] != null) && (row["ZYJJ_QTJJ"].ToString() != ""))
                {
                    model.ZYJJ_QTJJ = decimal.Parse(row["ZYJJ_QTJJ"].ToString());
                }
                if ((row["CZBTJZ"] != null) && (row["CZBTJZ"].ToString() != ""))
                {
                    model.CZBTJZ = decimal.Parse(row["CZBTJZ"].ToString());
                }
                if ((row["ZKJC"] != null) && (row["ZKJC"].ToString() != ""))
                {
                    model.ZKJC = decimal.Parse(row["ZKJC"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is appended as raw SQL after " where ", so it must be a valid predicate over
        /// this table. For example, "BXH=7" yields "... FROM TS_CW_SYDWKJZD_CH_Jzcbdb  where
        /// BXH=7". A blank string returns every row, and null throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,XM,HJ,GDJJ,SYJJ_XJ,SYJJ_YBJJ,SYJJ_TZJJ,ZYJJ_XJ,ZYJJ_XGJJ,ZYJJ_FLJJ,ZYJJ_YLJJ,ZYJJ_ZFJJ,ZYJJ_QTJJ,CZBTJZ,ZKJC ");
            builder.Append(" FROM TS_CW_SYDWKJZD_CH_Jzcbdb ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds, without executing, the insert for one model as a pair of SQL text and
        /// SqlParameter array boxed as object, which is the shape DeleteAddTran collects for
        /// ExecuteSqlTran.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_CW_SYDWKJZD_CH_Jzcbdb model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CW_SYDWKJZD_CH_Jzcbdb(");
            builder.Append("BXH,LC,XM,HJ,GDJJ,SYJJ_XJ,SYJJ_YBJJ,SYJJ_TZJJ,ZYJJ_XJ,ZYJJ_XGJJ,ZYJJ_FLJJ,ZYJJ_YLJJ,ZYJJ_ZFJJ,ZYJJ_QTJJ,CZBTJZ,ZKJC)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@XM,@HJ,@GDJJ,@SYJJ_XJ,@SYJJ_YBJJ,@SYJJ_TZJJ,@ZYJJ_XJ,@ZYJJ_XGJJ,@ZYJJ_FLJJ,@ZYJJ_YLJJ,@ZYJJ_ZFJJ,@ZYJJ_QTJJ,@CZBTJZ,@ZKJC)");
            // Array positions must line up with the index assignments below: 0 is @BXH, 1 is @LC,
            // 2 is @XM, and 3 to 15 are the decimals in column order. Adding a column means
            // changing the column list, the placeholders, this array and the assignments together.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@XM", SqlDbType.VarChar, 500), new SqlParameter("@HJ", SqlDbType.Decimal, 9), new SqlParameter("@GDJJ", SqlDbType.Decimal, 9), new SqlParameter("@SYJJ_XJ", SqlDbType.Decimal, 9), new SqlParameter("@SYJJ_YBJJ", SqlDbType.Decimal, 9), new SqlParameter("@SYJJ_TZJJ", SqlDbType.Decimal, 9), new SqlParameter("@ZYJJ_XJ", SqlDbType.Decimal, 9), new SqlParameter("@ZYJJ_XGJJ", SqlDbType.Decimal, 9), new SqlParameter("@ZYJJ_FLJJ", SqlDbType.Decimal, 9), new SqlParameter("@ZYJJ_YLJJ", SqlDbType.Decimal, 9), new SqlParameter("@ZYJJ_ZFJJ", SqlDbType.Decimal, 9), new SqlParameter("@ZYJJ_QTJJ", SqlDbType.Decimal, 9), new SqlParameter("@CZBTJZ", SqlDbType.Decimal, 9), new SqlParameter("@ZKJC", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.XM;
            parameters[3].Value = model.HJ;
            parameters[4].Value = model.GDJJ;
            parameters[5].Value = model.SYJJ_XJ;
            parameters[6].Value = model.SYJJ_YBJJ;
            parameters[7].Value = model.SYJJ_TZJJ;
            parameters[8].Value = model.ZYJJ_XJ;
            parameters[9].Value = model.ZYJJ_XGJJ;
            parameters[10].Value = model.ZYJJ_FLJJ;
            parameters[11].Value = model.ZYJJ_YLJJ;
            parameters[12].Value = model.ZYJJ_ZFJJ;
            parameters[13].Value = model.ZYJJ_QTJJ;
            parameters[14].Value = model.CZBTJZ;
            parameters[15].Value = model.ZKJC;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Replaces the rows stored under one BXH. The delete is queued first so it cannot remove
        /// the inserts queued after it. An empty list leaves only the delete. A null list throws in
        /// the foreach before anything reaches the database. Each insert uses the model's own BXH,
        /// which is never compared with inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_CW_SYDWKJZD_CH_Jzcbdb> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CW_SYDWKJZD_CH_Jzcbdb ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_CW_SYDWKJZD_CH_Jzcbdb item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // The helper receives the delete and all inserts together, in the order they were
            // queued.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
