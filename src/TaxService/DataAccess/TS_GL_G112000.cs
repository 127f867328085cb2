/*
 * Moves rows of the 25-column TS_GL_G112000 table between SQL Server and Model.TS_GL_G112000
 * objects via DbHelperSQL. GetModel loads one row by BXH and LC and turns it into a model with
 * DataRowToModel, while GetList hands back the raw DataSet for a caller-written filter.
 * DeleteAddTran rewrites the data for one BXH: it queues a delete followed by one insert per model
 * from GetAddSql, then passes the whole ordered list to ExecuteSqlTran. Each call builds fresh SQL
 * and parameters, and the class keeps no fields.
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
    /// 数据访问类:TS_GL_G112000
    /// </summary>
    public class TS_GL_G112000
    {
        /// <summary>
        /// Uses this table's name with column BXH; the result comes entirely from
        /// DbHelperSQL.GetMaxID.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_GL_G112000");
        }
        /// <summary>
        /// Fills a fresh model from a row holding all 25 columns named in GetList. A column is
        /// copied only when its text is non-empty, so DBNull and empty strings leave the model's
        /// default in place. A null row gives back an untouched model instead of null.
        /// </summary>
        public Model.TS_GL_G112000 DataRowToModel(DataRow row)
        {
            Model.TS_GL_G112000 model = new Model.TS_GL_G112000();
            if (row != null)
            {
                // Six columns here are integers (BXH, BZGBCWBB, DLFR, DLHS, LC, SSGS) and go
                // through int.Parse of their text. A stored 0 survives as 0, because the test is
                // on empty text, not on zero.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["BZGBCWBB"] != null) && (row["BZGBCWBB"].ToString() != ""))
                {
                    model.BZGBCWBB = int.Parse(row["BZGBCWBB"].ToString());
                }
                if ((row["DLFR"] != null) && (row["DLFR"].ToString() != ""))
                {
                    model.DLFR = int.Parse(row["DLFR"].ToString());
                }
                if ((row["DLHS"] != null) && (row["DLHS"].ToString() != ""))
                {
                    model.DLHS = int.Parse(row["DLHS"].ToString());
                }
                // Text columns are copied straight from ToString with no trimming, so any
                // surrounding spaces stored in the database stay in the model.
                if ((row["FDDBRHFZR"] != null) && (row["FDDBRHFZR"].ToString() != ""))
                {
                    model.FDDBRHFZR = row["FDDBRHFZR"].ToString();
                }
                if ((row["JYDZGJ"] != null) && (row["JYDZGJ"].ToString() != ""))
                {
                    model.JYDZGJ = row["JYDZGJ"].ToString();
                }
                if ((row["JYFW"] != null) && (row["JYFW"].ToString() != ""))
                {
                    model.JYFW = row["JYFW"].ToString();
                }
                if ((row["JZBWB"] != null) && (row["JZBWB"].ToString() != ""))
                {
                    model.JZBWB = row["JZBWB"].ToString();
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["NSRMC"] != null) && (row["NSRMC"].ToString() != ""))
                {
                    model.NSRMC = row["NSRMC"].ToString();
                }
                if ((row["NSRSBH"] != null) && (row["NSRSBH"].ToString() != ""))
                {
                    model.NSRSBH = row["NSRSBH"].ToString();
                }
                // SJSF, TZZEJE and ZCZBJE are the decimal columns. decimal.Parse keeps the text's
                // scale, e.g. "100.00" becomes 100.00m.
                if ((row["SJSF"] != null) && (row["SJSF"].ToString() != ""))
                {
                    model.SJSF = decimal.Parse(row["SJSF"].ToString());
                }
                if ((row["SSGPDM"] != null) && (row["SSGPDM"].ToString() != ""))
                {
                    model.SSGPDM = row["SSGPDM"].ToString();
                }
                if ((row["SSGS"] != null) && (row["SSGS"].ToString() != ""))
                {
                    model.SSGS = int.Parse(row["SSGS"].ToString());
                }
                if ((row["SSHY"] != null) && (row["SSHY"].ToString() != ""))
                {
                    model.SSHY = row["SSHY"].ToString();
                }
                if ((row["SSJYS"] != null) && (row["SSJYS"].ToString() != ""))
                {
                    model.SSJYS = row["SSJYS"].ToString();
                }
                if ((row["SYSDSXZDSZMC"] != null) && (row["SYSDSXZDSZMC"].ToString() != ""))
                {
                    model.SYSDSXZDSZMC = row["SYSDSXZDSZMC"].ToString();
                }
                // SZGNSNDJZRQ and SZGNSNDQSRQ are the only date columns. Each is formatted to text
                // and read back with DateTime.Parse under the current culture.
                if ((row["SZGNSNDJZRQ"] != null) && (row["SZGNSNDJZRQ"].ToString() != ""))
                {
                    model.SZGNSNDJZRQ = DateTime.Parse(row["SZGNSNDJZRQ"].ToString());
                }
                if ((row["SZGNSNDQSRQ"] != null) && (row["SZGNSNDQSRQ"].ToString() != ""))
                {
                    model.SZGNSNDQSRQ = DateTime.Parse(row["SZGNSNDQSRQ"].ToString());
                }
                if ((row["TZZEBZ"] != null) && (row["TZZEBZ"].ToString() != ""))
                {
                    model.TZZEBZ = row["TZZEBZ"].ToString();
                }
                if ((row["TZZEJE"] != null) && (row["TZZEJE"].ToString() != ""))
                {
                    model.TZZEJE = decimal.Parse(row["TZZEJE"].ToString());
                }
                if ((row["XSSDSXZDSZDSSYH"] != null) && (row["XSSDSXZDSZDSSYH"].ToString() != ""))
                {
                    model.XSSDSXZDSZDSSYH = row["XSSDSXZDSZDSSYH"].ToString();
                }
                if ((row["ZCDZGJ"] != null) && (row["ZCDZGJ"].ToString() != ""))
                {
                    model.ZCDZGJ = row["ZCDZGJ"].ToString();
                }
                if ((row["ZCZBBZ"] != null) && (row["ZCZBBZ"].ToString() != ""))
                {
                    model.ZCZBBZ = row["ZCZBBZ"].ToString();
                }
                if ((row["ZCZBJE"] != null) && (row["ZCZBJE"].ToString() != ""))
                {
                    model.ZCZBJE = decimal.Parse(row["ZCZBJE"].ToString());
                }
            }
            // This return is reached for a null row as well as a filled one, so callers get a
            // model either way.
            return model;
        }

        /// <summary>
        /// Builds SELECT ... FROM TS_GL_G112000 and appends strWhere after WHERE verbatim. The
        /// query is sent without parameters, so quoting and values in the filter are the caller's
        /// job.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,BZGBCWBB,DLFR,DLHS,FDDBRHFZR,JYDZGJ,JYFW,JZBWB,LC,NSRMC,NSRSBH,SJSF,SSGPDM,SSGS,SSHY,SSJYS,SYSDSXZDSZMC,SZGNSNDJZRQ,SZGNSNDQSRQ,TZZEBZ,TZZEJE,XSSDSXZDSZDSSYH,ZCDZGJ,ZCZBBZ,ZCZBJE ");
            builder.Append(" FROM TS_GL_G112000 ");
            // Whitespace-only filters count as empty and return the whole table; a null filter
            // throws NullReferenceException here.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Produces the INSERT for one model as a text and parameter-array pair without executing
        /// it; DeleteAddTran collects these pairs.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_GL_G112000 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_GL_G112000(");
            builder.Append("BXH,BZGBCWBB,DLFR,DLHS,FDDBRHFZR,JYDZGJ,JYFW,JZBWB,LC,NSRMC,NSRSBH,SJSF,SSGPDM,SSGS,SSHY,SSJYS,SYSDSXZDSZMC,SZGNSNDJZRQ,SZGNSNDQSRQ,TZZEBZ,TZZEJE,XSSDSXZDSZDSSYH,ZCDZGJ,ZCZBBZ,ZCZBJE)");
            builder.Append(" values (");
            builder.Append("@BXH,@BZGBCWBB,@DLFR,@DLHS,@FDDBRHFZR,@JYDZGJ,@JYFW,@JZBWB,@LC,@NSRMC,@NSRSBH,@SJSF,@SSGPDM,@SSGS,@SSHY,@SSJYS,@SYSDSXZDSZMC,@SZGNSNDJZRQ,@SZGNSNDQSRQ,@TZZEBZ,@TZZEJE,@XSSDSXZDSZDSSYH,@ZCDZGJ,@ZCZBBZ,@ZCZBJE)");
            // There are twenty-five parameters, one per column, in the same order as the column
            // list. Strings are declared VarChar 500, dates DateTime, amounts Decimal and counts
            // Int.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@BZGBCWBB", SqlDbType.Int, 4), new SqlParameter("@DLFR", SqlDbType.Int, 4), new SqlParameter("@DLHS", SqlDbType.Int, 4), new SqlParameter("@FDDBRHFZR", SqlDbType.VarChar, 500), new SqlParameter("@JYDZGJ", SqlDbType.VarChar, 500), new SqlParameter("@JYFW", SqlDbType.VarChar, 500), new SqlParameter("@JZBWB", SqlDbType.VarChar, 500), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@NSRMC", SqlDbType.VarChar, 500), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 500), new SqlParameter("@SJSF", SqlDbType.Decimal, 9), new SqlParameter("@SSGPDM", SqlDbType.VarChar, 500), new SqlParameter("@SSGS", SqlDbType.Int, 4), new SqlParameter("@SSHY", SqlDbType.VarChar, 500), new SqlParameter("@SSJYS", SqlDbType.VarChar, 500), new SqlParameter("@SYSDSXZDSZMC", SqlDbType.VarChar, 500), new SqlParameter("@SZGNSNDJZRQ", SqlDbType.DateTime, 8), new SqlParameter("@SZGNSNDQSRQ", SqlDbType.DateTime, 8), new SqlParameter("@TZZEBZ", SqlDbType.VarChar, 500), new SqlParameter("@TZZEJE", SqlDbType.Decimal, 9), new SqlParameter("@XSSDSXZDSZDSSYH", SqlDbType.VarChar, 500), new SqlParameter("@ZCDZGJ", SqlDbType.VarChar, 500), new SqlParameter("@ZCZBBZ", SqlDbType.VarChar, 500), new SqlParameter("@ZCZBJE", SqlDbType.Decimal, 9) };
            // Each index below must match its array position above; for example, index 8 is @LC
            // and index 11 is @SJSF. Inserting a column in the middle shifts every later index.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.BZGBCWBB;
            parameters[2].Value = model.DLFR;
            parameters[3].Value = model.DLHS;
            parameters[4].Value = model.FDDBRHFZR;
            parameters[5].Value = model.JYDZGJ;
            parameters[6].Value = model.JYFW;
            parameters[7].Value = model.JZBWB;
            parameters[8].Value = model.LC;
            parameters[9].Value = model.NSRMC;
            parameters[10].Value = model.NSRSBH;
            parameters[11].Value = model.SJSF;
            parameters[12].Value = model.SSGPDM;
            parameters[13].Value = model.SSGS;
            parameters[14].Value = model.SSHY;
            parameters[15].Value = model.SSJYS;
            parameters[16].Value = model.SYSDSXZDSZMC;
            parameters[17].Value = model.SZGNSNDJZRQ;
            parameters[18].Value = model.SZGNSNDQSRQ;
            parameters[19].Value = model.TZZEBZ;
            parameters[20].Value = model.TZZEJE;
            parameters[21].Value = model.XSSDSXZDSZDSSYH;
            parameters[22].Value = model.ZCDZGJ;
            parameters[23].Value = model.ZCZBBZ;
            parameters[24].Value = model.ZCZBJE;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Deletes by BXH alone, so all LC values under it go. Returns true only if ExecuteSql
        /// reports more than zero affected rows.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_GL_G112000 ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Reads one row for the BXH and LC pair; the first table of the DataSet that
        /// DbHelperSQL.Query returns is checked for rows.
        /// </summary>
        public Model.TS_GL_G112000 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,BZGBCWBB,DLFR,DLHS,FDDBRHFZR,JYDZGJ,JYFW,JZBWB,LC,NSRMC,NSRSBH,SJSF,SSGPDM,SSGS,SSHY,SSJYS,SYSDSXZDSZMC,SZGNSNDJZRQ,SZGNSNDQSRQ,TZZEBZ,TZZEJE,XSSDSXZDSZDSSYH,ZCDZGJ,ZCZBBZ,ZCZBJE from TS_GL_G112000 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            // No match yields null, so callers must check before use; with several matches, the
            // first row returned wins.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Swaps the stored rows for inBXH with the given models: a delete command first, then one
        /// insert per item, all sent together. Items keep their own BXH values, which this method
        /// does not overwrite with inBXH. An empty list just clears that BXH; a null list throws
        /// before any command is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_GL_G112000> lst)
        {
            // Commands run in list order, so the delete sits at index 0 and the inserts follow it.
            // Putting the delete last would wipe the new rows that share inBXH.
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_GL_G112000 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // GetAddSql gives each item its own new parameter array, so no SqlParameter object is
            // shared between two commands.
            foreach (Model.TS_GL_G112000 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // Whether the batch commits or rolls back as a unit is decided inside ExecuteSqlTran;
            // this method returns nothing and reports no row counts.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
