/*
 * Maps rows of table TS_WTDZMX_29902002, which has 27 columns, to and from
 * Model.TS_WTDZMX_29902002 through DbHelperSQL. GetModel looks a row up by the BXH and LC pair and
 * hands the first result to DataRowToModel, while GetList returns a raw DataSet for any
 * caller-written filter. Delete removes one BXH/LC row. DeleteAddTran builds a command list that
 * deletes every row of one BXH and then inserts each model through GetAddSql, and passes that list
 * to DbHelperSQL.ExecuteSqlTran. No fields are kept, so each call stands alone.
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
    /// 数据访问类:TS_WTDZMX_29902002
    /// </summary>
    public class TS_WTDZMX_29902002
    {
        /// <summary>
        /// Hands the column name BXH and this table's name to DbHelperSQL.GetMaxID; the number
        /// returned is whatever that helper computes.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_WTDZMX_29902002");
        }
        /// <summary>
        /// Of the 27 columns, BXH, LC and DZHS are parsed as int, eight are parsed as decimal and
        /// the other sixteen are copied as text, so the column types in the database must stay
        /// compatible with these parses.
        /// </summary>
        public Model.TS_WTDZMX_29902002 DataRowToModel(DataRow row)
        {
            Model.TS_WTDZMX_29902002 model = new Model.TS_WTDZMX_29902002();
            // With a null row nothing is read, and a model with only default values is returned
            // rather than null.
            if (row != null)
            {
                // DBNull.ToString yields an empty string, so this test skips both null cells and
                // empty text, and the field keeps its model default.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    // int.Parse throws FormatException on any text that is not a whole number,
                    // which stops the whole mapping part way through.
                    model.lc = int.Parse(row["LC"].ToString());
                }
                if ((row["BDZNSRSBH"] != null) && (row["BDZNSRSBH"].ToString() != ""))
                {
                    model.bdznsrsbh = row["BDZNSRSBH"].ToString();
                }
                if ((row["BDZNSRMC"] != null) && (row["BDZNSRMC"].ToString() != ""))
                {
                    model.bdznsrmc = row["BDZNSRMC"].ToString();
                }
                if ((row["BDZCBMC"] != null) && (row["BDZCBMC"].ToString() != ""))
                {
                    model.bdzcbmc = row["BDZCBMC"].ToString();
                }
                if ((row["BDZCBSBH"] != null) && (row["BDZCBSBH"].ToString() != ""))
                {
                    model.bdzcbsbh = row["BDZCBSBH"].ToString();
                }
                if ((row["SSHY"] != null) && (row["SSHY"].ToString() != ""))
                {
                    model.sshy = row["SSHY"].ToString();
                }
                if ((row["ZSXM"] != null) && (row["ZSXM"].ToString() != ""))
                {
                    model.zsxm = row["ZSXM"].ToString();
                }
                if ((row["ZSPM"] != null) && (row["ZSPM"].ToString() != ""))
                {
                    model.zspm = row["ZSPM"].ToString();
                }
                if ((row["ZSZM"] != null) && (row["ZSZM"].ToString() != ""))
                {
                    model.zszm = row["ZSZM"].ToString();
                }
                // SQQ and SQZ are kept as raw text with no date parsing, so their format is
                // whatever the database cell turns into through ToString.
                if ((row["SQQ"] != null) && (row["SQQ"].ToString() != ""))
                {
                    model.sqq = row["SQQ"].ToString();
                }
                if ((row["SQZ"] != null) && (row["SQZ"].ToString() != ""))
                {
                    model.sqz = row["SQZ"].ToString();
                }
                // The cell is turned into text and then parsed back with the current culture; for
                // example, 1000.25 becomes "1000.25" and then 1000.25m.
                if ((row["JSYJ"] != null) && (row["JSYJ"].ToString() != ""))
                {
                    model.jsyj = decimal.Parse(row["JSYJ"].ToString());
                }
                if ((row["SL"] != null) && (row["SL"].ToString() != ""))
                {
                    model.sl = decimal.Parse(row["SL"].ToString());
                }
                if ((row["DWSE"] != null) && (row["DWSE"].ToString() != ""))
                {
                    model.dwse = decimal.Parse(row["DWSE"].ToString());
                }
                if ((row["YNSE"] != null) && (row["YNSE"].ToString() != ""))
                {
                    model.ynse = decimal.Parse(row["YNSE"].ToString());
                }
                if ((row["JMXZDM"] != null) && (row["JMXZDM"].ToString() != ""))
                {
                    model.jmxzdm = row["JMXZDM"].ToString();
                }
                if ((row["JMXZMC"] != null) && (row["JMXZMC"].ToString() != ""))
                {
                    model.jmxzmc = row["JMXZMC"].ToString();
                }
                if ((row["JMSE"] != null) && (row["JMSE"].ToString() != ""))
                {
                    model.jmse = decimal.Parse(row["JMSE"].ToString());
                }
                if ((row["YJSE"] != null) && (row["YJSE"].ToString() != ""))
                {
                    model.yjse = decimal.Parse(row["YJSE"].ToString());
                }
                if ((row["YDZSE"] != null) && (row["YDZSE"].ToString() != ""))
                {
                    model.ydzse = decimal.Parse(row["YDZSE"].ToString());
                }
                if ((row["YIDZSE"] != null) && (row["YIDZSE"].ToString() != ""))
                {
                    model.yidzse = decimal.Parse(row["YIDZSE"].ToString());
                }
                // DZHS is the only int among the columns after LC, so it fails on fractional text
                // where the decimal columns would not.
                if ((row["DZHS"] != null) && (row["DZHS"].ToString() != ""))
                {
                    model.dzhs = int.Parse(row["DZHS"].ToString());
                }
                if ((row["SYBZ"] != null) && (row["SYBZ"].ToString() != ""))
                {
                    model.sybz = row["SYBZ"].ToString();
                }
                if ((row["SYBH"] != null) && (row["SYBH"].ToString() != ""))
                {
                    model.sybh = row["SYBH"].ToString();
                }
                if ((row["SYZL"] != null) && (row["SYZL"].ToString() != ""))
                {
                    model.syzl = row["SYZL"].ToString();
                }
                if ((row["DJXH"] != null) && (row["DJXH"].ToString() != ""))
                {
                    model.djxh = row["DJXH"].ToString();
                }
            }
            // The model is returned even when some cells were skipped, so callers see defaults
            // rather than an error for missing values.
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            // This select list must keep naming every column that DataRowToModel reads, or the
            // mapping throws on the first missing name.
            builder.Append("select BXH,LC,BDZNSRSBH,BDZNSRMC,BDZCBMC,BDZCBSBH,SSHY,ZSXM,ZSPM,ZSZM,SQQ,SQZ,JSYJ,SL,DWSE,YNSE,JMXZDM,JMXZMC,JMSE,YJSE,YDZSE,YIDZSE,DZHS,SYBZ,SYBH,SYZL,DJXH ");
            builder.Append(" FROM TS_WTDZMX_29902002 ");
            if (strWhere.Trim() != "")
            {
                // strWhere goes in verbatim, so it must be a full SQL condition; whitespace-only
                // text returns every row, and a null argument throws at Trim.
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds the insert without running it, so that DeleteAddTran can queue many inserts
        /// behind one delete.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_WTDZMX_29902002 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_WTDZMX_29902002(");
            builder.Append("BXH,LC,BDZNSRSBH,BDZNSRMC,BDZCBMC,BDZCBSBH,SSHY,ZSXM,ZSPM,ZSZM,SQQ,SQZ,JSYJ,SL,DWSE,YNSE,JMXZDM,JMXZMC,JMSE,YJSE,YDZSE,YIDZSE,DZHS,SYBZ,SYBH,SYZL,DJXH)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@BDZNSRSBH,@BDZNSRMC,@BDZCBMC,@BDZCBSBH,@SSHY,@ZSXM,@ZSPM,@ZSZM,@SQQ,@SQZ,@JSYJ,@SL,@DWSE,@YNSE,@JMXZDM,@JMXZMC,@JMSE,@YJSE,@YDZSE,@YIDZSE,@DZHS,@SYBZ,@SYBH,@SYZL,@DJXH)");
            // Position in this array is the index used in the assignments below, and the order
            // matches the column list above; a new column needs its name, placeholder, parameter
            // and assignment added in step.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BDZNSRSBH", SqlDbType.VarChar, 500), new SqlParameter("@BDZNSRMC", SqlDbType.VarChar, 500), new SqlParameter("@BDZCBMC", SqlDbType.VarChar, 500), new SqlParameter("@BDZCBSBH", SqlDbType.VarChar, 500), new SqlParameter("@SSHY", SqlDbType.VarChar, 500), new SqlParameter("@ZSXM", SqlDbType.VarChar, 500), new SqlParameter("@ZSPM", SqlDbType.VarChar, 500), new SqlParameter("@ZSZM", SqlDbType.VarChar, 500), new SqlParameter("@SQQ", SqlDbType.VarChar, 500), new SqlParameter("@SQZ", SqlDbType.VarChar, 500), new SqlParameter("@JSYJ", SqlDbType.Decimal, 9), new SqlParameter("@SL", SqlDbType.Decimal, 9), new SqlParameter("@DWSE", SqlDbType.Decimal, 9), new SqlParameter("@YNSE", SqlDbType.Decimal, 9), new SqlParameter("@JMXZDM", SqlDbType.VarChar, 500), new SqlParameter("@JMXZMC", SqlDbType.VarChar, 500), new SqlParameter("@JMSE", SqlDbType.Decimal, 9), new SqlParameter("@YJSE", SqlDbType.Decimal, 9), new SqlParameter("@YDZSE", SqlDbType.Decimal, 9), new SqlParameter("@YIDZSE", SqlDbType.Decimal, 9), new SqlParameter("@DZHS", SqlDbType.Int, 4), new SqlParameter("@SYBZ", SqlDbType.VarChar, 500), new SqlParameter("@SYBH", SqlDbType.VarChar, 500), new SqlParameter("@SYZL", SqlDbType.VarChar, 500), new SqlParameter("@DJXH", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.bdznsrsbh;
            parameters[3].Value = model.bdznsrmc;
            parameters[4].Value = model.bdzcbmc;
            parameters[5].Value = model.bdzcbsbh;
            parameters[6].Value = model.sshy;
            parameters[7].Value = model.zsxm;
            parameters[8].Value = model.zspm;
            parameters[9].Value = model.zszm;
            parameters[10].Value = model.sqq;
            parameters[11].Value = model.sqz;
            parameters[12].Value = model.jsyj;
            parameters[13].Value = model.sl;
            parameters[14].Value = model.dwse;
            parameters[15].Value = model.ynse;
            parameters[16].Value = model.jmxzdm;
            parameters[17].Value = model.jmxzmc;
            parameters[18].Value = model.jmse;
            parameters[19].Value = model.yjse;
            parameters[20].Value = model.ydzse;
            parameters[21].Value = model.yidzse;
            parameters[22].Value = model.dzhs;
            parameters[23].Value = model.sybz;
            parameters[24].Value = model.sybh;
            parameters[25].Value = model.syzl;
            parameters[26].Value = model.djxh;
            // The key is the SQL text and the value is the SqlParameter array typed as object,
            // which is the pair shape the command list uses.
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes only the row that matches both BXH and LC, and reports true when ExecuteSql
        /// returns a count above zero.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_WTDZMX_29902002 ");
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
        /// Returns null when no row matches the pair, and otherwise maps only the first row
        /// returned.
        /// </summary>
        public Model.TS_WTDZMX_29902002 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,BDZNSRSBH,BDZNSRMC,BDZCBMC,BDZCBSBH,SSHY,ZSXM,ZSPM,ZSZM,SQQ,SQZ,JSYJ,SL,DWSE,YNSE,JMXZDM,JMXZMC,JMSE,YJSE,YDZSE,YIDZSE,DZHS,SYBZ,SYBH,SYZL,DJXH from TS_WTDZMX_29902002 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            // Only the first table of the DataSet is inspected, since the query selects from one
            // table.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Replaces every row of inBXH with the models in lst, and each insert keeps the BXH value
        /// already set on its model.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_WTDZMX_29902002> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_WTDZMX_29902002 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // An empty lst leaves just the delete in the list, and a null lst throws here before
            // anything is sent.
            foreach (Model.TS_WTDZMX_29902002 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // The delete and the inserts go to ExecuteSqlTran in this order as one list, and it
            // returns nothing, so any failure shows up only as an exception from that helper.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
