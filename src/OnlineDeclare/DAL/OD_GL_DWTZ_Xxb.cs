/*
 * Persists rows of the OD_GL_DWTZ_Xxb table, a record of 49 columns that is looked up by BXH
 * together with NSRSBH, and converts them to and from the matching Model class. GetModel and
 * GetList read rows, and DataRowToModel turns one DataRow into a model, column by column.
 * DeleteAddTran replaces a BXH group: it queues the SQL from GetDeleteSql ahead of one GetAddSql
 * insert per model and passes the list to DbHelperSQL.ExecuteSqlTran. The full column list is
 * written out separately in GetModel, GetList, DataRowToModel and GetAddSql, so a schema change
 * has to touch all four.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_GL_DWTZ_Xxb
    {
        /// <summary>
        /// Removes all rows for this BXH, whatever their NSRSBH. It returns true only when
        /// DbHelperSQL.ExecuteSql reports a count above zero, so an unknown BXH yields false rather
        /// than an exception from this method.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_DWTZ_Xxb ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Both keys are needed to find a single row. The method returns null when nothing matches.
        /// When several rows match, only the first row returned is mapped, and with no ORDER BY the
        /// query does not fix which row that is.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Xxb GetModel(int BXH, string NSRSBH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,CLSJ,DRMBHL,FDDBR,FDDBRDZ,ISDSGJ,ISGLR,JZBWHB,NSNDQ,NSNDZ,NSRSBH,QYMC,SYB_CB,SYB_CZZRSY,SYB_GXHLSR,SYB_KJBCZC,SYB_LXSR,SYB_LXZC,SYB_MLR,SYB_NDLRZE,SYB_QTKC,SYB_QTSR,SYB_SJ,SYB_SRZE,SYB_SYFSR,SYB_SYFZZC,SYB_ZJ,ZCDZ,ZCFZ_CH,ZCFZ_DK,ZCFZ_FSTZ,ZCFZ_GB,ZCFZ_LDFZ,ZCFZ_LDZJ,ZCFZ_QTCC,ZCFZ_QTFZ,ZCFZ_QTTZ,ZCFZ_TD,ZCFZ_WFPLR,ZCFZ_WXZC,ZCFZ_XDK,ZCFZ_XJ,ZCFZ_YFZK,ZCFZ_YSZK,ZCFZ_ZFZ,ZCFZ_ZJCC,ZCFZ_ZZC,ZYJYDZ,ZYYWFW from OD_GL_DWTZ_Xxb ");
            strSql.Append(" where BXH=@BXH and NSRSBH=@NSRSBH ");
            // NSRSBH is sent as a parameter and not spliced into the text, so the characters in it
            // are compared as data and never read as SQL.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200) };
            parameters[0].Value = BXH;
            parameters[1].Value = NSRSBH;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Replaces every row for inBXH with the models in lst. Nothing in this method makes a
        /// model's BXH or NSRSBH agree with inBXH, so each insert writes whatever its model holds.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Xxb> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // The delete has to be queued first. Queued after the inserts, it would remove the
            // rows just added for the same BXH.
            cmdList.Add(this.GetDeleteSql(inBXH));
            // With an empty list only the delete is queued, and the group is cleared. A null list
            // throws here, before any command reaches the database.
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Xxb g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            // Nothing is sent until this call. An exception while building the commands above
            // leaves the table as it was.
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Returns all 49 columns for the rows that match strWhere, or for the whole table when
        /// strWhere is blank or only whitespace. A null strWhere throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,CLSJ,DRMBHL,FDDBR,FDDBRDZ,ISDSGJ,ISGLR,JZBWHB,NSNDQ,NSNDZ,NSRSBH,QYMC,SYB_CB,SYB_CZZRSY,SYB_GXHLSR,SYB_KJBCZC,SYB_LXSR,SYB_LXZC,SYB_MLR,SYB_NDLRZE,SYB_QTKC,SYB_QTSR,SYB_SJ,SYB_SRZE,SYB_SYFSR,SYB_SYFZZC,SYB_ZJ,ZCDZ,ZCFZ_CH,ZCFZ_DK,ZCFZ_FSTZ,ZCFZ_GB,ZCFZ_LDFZ,ZCFZ_LDZJ,ZCFZ_QTCC,ZCFZ_QTFZ,ZCFZ_QTTZ,ZCFZ_TD,ZCFZ_WFPLR,ZCFZ_WXZC,ZCFZ_XDK,ZCFZ_XJ,ZCFZ_YFZK,ZCFZ_YSZK,ZCFZ_ZFZ,ZCFZ_ZJCC,ZCFZ_ZZC,ZYJYDZ,ZYYWFW ");
            strSql.Append(" FROM OD_GL_DWTZ_Xxb ");
            if (strWhere.Trim() != "")
            {
                // strWhere is pasted in as raw text, so its column names and literals must already
                // be valid SQL for this table.
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Every one of the 49 column names must exist in the row's table, because indexing a
        /// missing name throws ArgumentException. Values are converted by turning them into text
        /// and parsing that text back into the property's type.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Xxb DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Xxb model = new Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Xxb();
            if (row != null)
            {
                // Numeric and date columns use two tests. A database NULL arrives as DBNull.Value,
                // which passes the null test, but its ToString() is the empty string. The second
                // test is therefore what leaves the property at its default for a NULL column.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["CLSJ"] != null) && (row["CLSJ"].ToString() != ""))
                {
                    // The date goes through its text form and DateTime.Parse, both under the
                    // current culture.
                    model.CLSJ = DateTime.Parse(row["CLSJ"].ToString());
                }
                if ((row["DRMBHL"] != null) && (row["DRMBHL"].ToString() != ""))
                {
                    model.DRMBHL = decimal.Parse(row["DRMBHL"].ToString());
                }
                // String columns use only the null test, so a NULL FDDBR becomes the empty string
                // and not null.
                if (row["FDDBR"] != null)
                {
                    model.FDDBR = row["FDDBR"].ToString();
                }
                if (row["FDDBRDZ"] != null)
                {
                    model.FDDBRDZ = row["FDDBRDZ"].ToString();
                }
                // ISDSGJ and ISGLR go through int.Parse. Text that is not an integer throws
                // FormatException and aborts the whole conversion.
                if ((row["ISDSGJ"] != null) && (row["ISDSGJ"].ToString() != ""))
                {
                    model.ISDSGJ = int.Parse(row["ISDSGJ"].ToString());
                }
                if ((row["ISGLR"] != null) && (row["ISGLR"].ToString() != ""))
                {
                    model.ISGLR = int.Parse(row["ISGLR"].ToString());
                }
                // JZBWHB is a string and gets the null-only test, like FDDBR.
                if (row["JZBWHB"] != null)
                {
                    model.JZBWHB = row["JZBWHB"].ToString();
                }
                // NSNDQ and NSNDZ are dates handled like CLSJ.
                if ((row["NSNDQ"] != null) && (row["NSNDQ"].ToString() != ""))
                {
                    model.NSNDQ = DateTime.Parse(row["NSNDQ"].ToString());
                }
                if ((row["NSNDZ"] != null) && (row["NSNDZ"].ToString() != ""))
                {
                    model.NSNDZ = DateTime.Parse(row["NSNDZ"].ToString());
                }
                // NSRSBH is read back as a string. A NULL gives the empty string, which GetModel
                // could not then match with a null key.
                if (row["NSRSBH"] != null)
                {
                    model.NSRSBH = row["NSRSBH"].ToString();
                }
                if (row["QYMC"] != null)
                {
                    model.QYMC = row["QYMC"].ToString();
                }
                // Every SYB_ column from here through SYB_ZJ is a decimal read the same way, and a
                // NULL leaves the model default.
                if ((row["SYB_CB"] != null) && (row["SYB_CB"].ToString() != ""))
                {
                    model.SYB_CB = decimal.Parse(row["SYB_CB"].ToString());
                }
                if ((row["SYB_CZZRSY"] != null) && (row["SYB_CZZRSY"].ToString() != ""))
                {
                    model.SYB_CZZRSY = decimal.Parse(row["SYB_CZZRSY"].ToString());
                }
                if ((row["SYB_GXHLSR"] != null) && (row["SYB_GXHLSR"].ToString() != ""))
                {
                    model.SYB_GXHLSR = decimal.Parse(row["SYB_GXHLSR"].ToString());
                }
                if ((row["SYB_KJBCZC"] != null) && (row["SYB_KJBCZC"].ToString() != ""))
                {
                    model.SYB_KJBCZC = decimal.Parse(row["SYB_KJBCZC"].ToString());
                }
                if ((row["SYB_LXSR"] != null) && (row["SYB_LXSR"].ToString() != ""))
                {
                    model.SYB_LXSR = decimal.Parse(row["SYB_LXSR"].ToString());
                }
                if ((row["SYB_LXZC"] != null) && (row["SYB_LXZC"].ToString() != ""))
                {
                    model.SYB_LXZC = decimal.Parse(row["SYB_LXZC"].ToString());
                }
                if ((row["SYB_MLR"] != null) && (row["SYB_MLR"].ToString() != ""))
                {
                    model.SYB_MLR = decimal.Parse(row["SYB_MLR"].ToString());
                }
                if ((row["SYB_NDLRZE"] != null) && (row["SYB_NDLRZE"].ToString() != ""))
                {
                    model.SYB_NDLRZE = decimal.Parse(row["SYB_NDLRZE"].ToString());
                }
                if ((row["SYB_QTKC"] != null) && (row["SYB_QTKC"].ToString() != ""))
                {
                    model.SYB_QTKC = decimal.Parse(row["SYB_QTKC"].ToString());
                }
                if ((row["SYB_QTSR"] != null) && (row["SYB_QTSR"].ToString() != ""))
                {
                    model.SYB_QTSR = decimal.Parse(row["SYB_QTSR"].ToString());
                }
                if ((row["SYB_SJ"] != null) && (row["SYB_SJ"].ToString() != ""))
                {
                    model.SYB_SJ = decimal.Parse(row["SYB_SJ"].ToString());
                }
                if ((row["SYB_SRZE"] != null) && (row["SYB_SRZE"].ToString() != ""))
                {
                    model.SYB_SRZE = decimal.Parse(row["SYB_SRZE"].ToString());
                }
                if ((row["SYB_SYFSR"] != null) && (row["SYB_SYFSR"].ToString() != ""))
                {
                    model.SYB_SYFSR = decimal.Parse(row["SYB_SYFSR"].ToString());
                }
                if ((row["SYB_SYFZZC"] != null) && (row["SYB_SYFZZC"].ToString() != ""))
                {
                    model.SYB_SYFZZC = decimal.Parse(row["SYB_SYFZZC"].ToString());
                }
                if ((row["SYB_ZJ"] != null) && (row["SYB_ZJ"].ToString() != ""))
                {
                    model.SYB_ZJ = decimal.Parse(row["SYB_ZJ"].ToString());
                }
                // ZCDZ breaks the decimal run. It is a string and uses the null-only test.
                if (row["ZCDZ"] != null)
                {
                    model.ZCDZ = row["ZCDZ"].ToString();
                }
                // ZCFZ_CH through ZCFZ_ZZC are all decimals handled like the SYB_ group.
                if ((row["ZCFZ_CH"] != null) && (row["ZCFZ_CH"].ToString() != ""))
                {
                    model.ZCFZ_CH = decimal.Parse(row["ZCFZ_CH"].ToString());
                }
                if ((row["ZCFZ_DK"] != null) && (row["ZCFZ_DK"].ToString() != ""))
                {
                    model.ZCFZ_DK = decimal.Parse(row["ZCFZ_DK"].ToString());
                }
                if ((row["ZCFZ_FSTZ"] != null) && (row["ZCFZ_FSTZ"].ToString() != ""))
                {
                    model.ZCFZ_FSTZ = decimal.Parse(row["ZCFZ_FSTZ"].ToString());
                }
                if ((row["ZCFZ_GB"] != null) && (row["ZCFZ_GB"].ToString() != ""))
                {
                    model.ZCFZ_GB = decimal.Parse(row["ZCFZ_GB"].ToString());
                }
                if ((row["ZCFZ_LDFZ"] != null) && (row["ZCFZ_LDFZ"].ToString() != ""))
                {
                    model.ZCFZ_LDFZ = decimal.Parse(row["ZCFZ_LDFZ"].ToString());
                }
                if ((row["ZCFZ_LDZJ"] != null) && (row["ZCFZ_LDZJ"].ToString() != ""))
                {
                    model.ZCFZ_LDZJ = decimal.Parse(row["ZCFZ_LDZJ"].ToString());
                }
                if ((row["ZCFZ_QTCC"] != null) && (row["ZCFZ_QTCC"].ToString() != ""))
                {
                    model.ZCFZ_QTCC = decimal.Parse(row["ZCFZ_QTCC"].ToString());
                }
                if ((row["ZCFZ_QTFZ"] != null) && (row["ZCFZ_QTFZ"].ToString() != ""))
                {
                    model.ZCFZ_QTFZ = decimal.Parse(row["ZCFZ_QTFZ"].ToString());
                }
                if ((row["ZCFZ_QTTZ"] != null) && (row["ZCFZ_QTTZ"].ToString() != ""))
                {
                    model.ZCFZ_QTTZ = decimal.Parse(row["ZCFZ_QTTZ"].ToString());
                }
                if ((row["ZCFZ_TD"] != null) && (row["ZCFZ_TD"].ToString() != ""))
                {
                    model.ZCFZ_TD = decimal.Parse(row["ZCFZ_TD"].ToString());
                }
                if ((row["ZCFZ_WFPLR"] != null) && (row["ZCFZ_WFPLR"].ToString() != ""))
                {
                    model.ZCFZ_WFPLR = decimal.Parse(row["ZCFZ_WFPLR"].ToString());
                }
                if ((row["ZCFZ_WXZC"] != null) && (row["ZCFZ_WXZC"].ToString() != ""))
                {
                    model.ZCFZ_WXZC = decimal.Parse(row["ZCFZ_WXZC"].ToString());
                }
                if ((row["ZCFZ_XDK"] != null) && (row["ZCFZ_XDK"].ToString() != ""))
                {
                    model.ZCFZ_XDK = decimal.Parse(row["ZCFZ_XDK"].ToString());
                }
                if ((row["ZCFZ_XJ"] != null) && (row["ZCFZ_XJ"].ToString() != ""))
                {
                    model.ZCFZ_XJ = decimal.Parse(row["ZCFZ_XJ"].ToString());
                }
                if ((row["ZCFZ_YFZK"] != null) && (row["ZCFZ_YFZK"].ToString() != ""))
                {
                    model.ZCFZ_YFZK = decimal.Parse(row["ZCFZ_YFZK"].ToString());
                }
                if ((row["ZCFZ_YSZK"] != null) && (row["ZCFZ_YSZK"].ToString() != ""))
                {
                    model.ZCFZ_YSZK = decimal.Parse(row["ZCFZ_YSZK"].ToString());
                }
                if ((row["ZCFZ_ZFZ"] != null) && (row["ZCFZ_ZFZ"].ToString() != ""))
                {
                    model.ZCFZ_ZFZ = decimal.Parse(row["ZCFZ_ZFZ"].ToString());
                }
                if ((row["ZCFZ_ZJCC"] != null) && (row["ZCFZ_ZJCC"].ToString() != ""))
                {
                    model.ZCFZ_ZJCC = decimal.Parse(row["ZCFZ_ZJCC"].ToString());
                }
                if ((row["ZCFZ_ZZC"] != null) && (row["ZCFZ_ZZC"].ToString() != ""))
                {
                    model.ZCFZ_ZZC = decimal.Parse(row["ZCFZ_ZZC"].ToString());
                }
                // ZYJYDZ and ZYYWFW close the list as strings with the null-only test.
                if (row["ZYJYDZ"] != null)
                {
                    model.ZYJYDZ = row["ZYJYDZ"].ToString();
                }
                if (row["ZYYWFW"] != null)
                {
                    model.ZYYWFW = row["ZYYWFW"].ToString();
                }
            }
            // A null row skips every assignment and returns a model that holds only defaults.
            return model;
        }

        /// <summary>
        /// Builds the same delete as Delete without running it. The key is the SQL text and the
        /// value is the SqlParameter array boxed as object, ready to be queued by DeleteAddTran.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_DWTZ_Xxb ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds an unexecuted insert for one model, covering all 49 columns. The column list, the
        /// placeholder list, the parameter array and the index assignments below all follow the
        /// same order and must change together.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Xxb model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_DWTZ_Xxb(");
            strSql.Append("BXH,CLSJ,DRMBHL,FDDBR,FDDBRDZ,ISDSGJ,ISGLR,JZBWHB,NSNDQ,NSNDZ,NSRSBH,QYMC,SYB_CB,SYB_CZZRSY,SYB_GXHLSR,SYB_KJBCZC,SYB_LXSR,SYB_LXZC,SYB_MLR,SYB_NDLRZE,SYB_QTKC,SYB_QTSR,SYB_SJ,SYB_SRZE,SYB_SYFSR,SYB_SYFZZC,SYB_ZJ,ZCDZ,ZCFZ_CH,ZCFZ_DK,ZCFZ_FSTZ,ZCFZ_GB,ZCFZ_LDFZ,ZCFZ_LDZJ,ZCFZ_QTCC,ZCFZ_QTFZ,ZCFZ_QTTZ,ZCFZ_TD,ZCFZ_WFPLR,ZCFZ_WXZC,ZCFZ_XDK,ZCFZ_XJ,ZCFZ_YFZK,ZCFZ_YSZK,ZCFZ_ZFZ,ZCFZ_ZJCC,ZCFZ_ZZC,ZYJYDZ,ZYYWFW)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@CLSJ,@DRMBHL,@FDDBR,@FDDBRDZ,@ISDSGJ,@ISGLR,@JZBWHB,@NSNDQ,@NSNDZ,@NSRSBH,@QYMC,@SYB_CB,@SYB_CZZRSY,@SYB_GXHLSR,@SYB_KJBCZC,@SYB_LXSR,@SYB_LXZC,@SYB_MLR,@SYB_NDLRZE,@SYB_QTKC,@SYB_QTSR,@SYB_SJ,@SYB_SRZE,@SYB_SYFSR,@SYB_SYFZZC,@SYB_ZJ,@ZCDZ,@ZCFZ_CH,@ZCFZ_DK,@ZCFZ_FSTZ,@ZCFZ_GB,@ZCFZ_LDFZ,@ZCFZ_LDZJ,@ZCFZ_QTCC,@ZCFZ_QTFZ,@ZCFZ_QTTZ,@ZCFZ_TD,@ZCFZ_WFPLR,@ZCFZ_WXZC,@ZCFZ_XDK,@ZCFZ_XJ,@ZCFZ_YFZK,@ZCFZ_YSZK,@ZCFZ_ZFZ,@ZCFZ_ZJCC,@ZCFZ_ZZC,@ZYJYDZ,@ZYYWFW)");
            // Each VarChar parameter is given size 200, which caps what is sent for that string at
            // 200 characters. Dates use DateTime with no size.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@CLSJ", SqlDbType.DateTime), new SqlParameter("@DRMBHL", SqlDbType.Decimal, 9), new SqlParameter("@FDDBR", SqlDbType.VarChar, 200), new SqlParameter("@FDDBRDZ", SqlDbType.VarChar, 200), new SqlParameter("@ISDSGJ", SqlDbType.Int, 4), new SqlParameter("@ISGLR", SqlDbType.Int, 4), new SqlParameter("@JZBWHB", SqlDbType.VarChar, 200), new SqlParameter("@NSNDQ", SqlDbType.DateTime), new SqlParameter("@NSNDZ", SqlDbType.DateTime), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@QYMC", SqlDbType.VarChar, 200), new SqlParameter("@SYB_CB", SqlDbType.Decimal, 9), new SqlParameter("@SYB_CZZRSY", SqlDbType.Decimal, 9), new SqlParameter("@SYB_GXHLSR", SqlDbType.Decimal, 9), new SqlParameter("@SYB_KJBCZC", SqlDbType.Decimal, 9), new SqlParameter("@SYB_LXSR", SqlDbType.Decimal, 9), new SqlParameter("@SYB_LXZC", SqlDbType.Decimal, 9), new SqlParameter("@SYB_MLR", SqlDbType.Decimal, 9), new SqlParameter("@SYB_NDLRZE", SqlDbType.Decimal, 9), new SqlParameter("@SYB_QTKC", SqlDbType.Decimal, 9), new SqlParameter("@SYB_QTSR", SqlDbType.Decimal, 9), new SqlParameter("@SYB_SJ", SqlDbType.Decimal, 9), new SqlParameter("@SYB_SRZE", SqlDbType.Decimal, 9), new SqlParameter("@SYB_SYFSR", SqlDbType.Decimal, 9), new SqlParameter("@SYB_SYFZZC", SqlDbType.Decimal, 9), new SqlParameter("@SYB_ZJ", SqlDbType.Decimal, 9), new SqlParameter("@ZCDZ", SqlDbType.VarChar, 200), new SqlParameter("@ZCFZ_CH", SqlDbType.Decimal, 9), new SqlParameter("@ZCFZ_DK", SqlDbType.Decimal, 9), new SqlParameter("@ZCFZ_FSTZ", SqlDbType.Decimal, 9), new SqlParameter("@ZCFZ_GB", SqlDbType.Decimal, 9), new SqlParameter("@ZCFZ_LDFZ", SqlDbType.Decimal, 9), new SqlParameter("@ZCFZ_LDZJ", SqlDbType.Decimal, 9), new SqlParameter("@ZCFZ_QTCC", SqlDbType.Decimal, 9), new SqlParameter("@ZCFZ_QTFZ", SqlDbType.Decimal, 9), new SqlParameter("@ZCFZ_QTTZ", SqlDbType.Decimal, 9), new SqlParameter("@ZCFZ_TD", SqlDbType.Decimal, 9), new SqlParameter("@ZCFZ_WFPLR", SqlDbType.Decimal, 9), new SqlParameter("@ZCFZ_WXZC", SqlDbType.Decimal, 9), new SqlParameter("@ZCFZ_XDK", SqlDbType.Decimal, 9), new SqlParameter("@ZCFZ_XJ", SqlDbType.Decimal, 9), new SqlParameter("@ZCFZ_YFZK", SqlDbType.Decimal, 9), new SqlParameter("@ZCFZ_YSZK", SqlDbType.Decimal, 9), new SqlParameter("@ZCFZ_ZFZ", SqlDbType.Decimal, 9), new SqlParameter("@ZCFZ_ZJCC", SqlDbType.Decimal, 9), new SqlParameter("@ZCFZ_ZZC", SqlDbType.Decimal, 9), new SqlParameter("@ZYJYDZ", SqlDbType.VarChar, 200), new SqlParameter("@ZYYWFW", SqlDbType.VarChar, 200) };
            // Index n must be the nth column of the insert list. For example, index 10 is NSRSBH,
            // the eleventh column. A shifted index would put a value under the wrong column or
            // fail its type conversion.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.CLSJ;
            parameters[2].Value = model.DRMBHL;
            parameters[3].Value = model.FDDBR;
            parameters[4].Value = model.FDDBRDZ;
            parameters[5].Value = model.ISDSGJ;
            parameters[6].Value = model.ISGLR;
            parameters[7].Value = model.JZBWHB;
            parameters[8].Value = model.NSNDQ;
            parameters[9].Value = model.NSNDZ;
            parameters[10].Value = model.NSRSBH;
            parameters[11].Value = model.QYMC;
            parameters[12].Value = model.SYB_CB;
            parameters[13].Value = model.SYB_CZZRSY;
            parameters[14].Value = model.SYB_GXHLSR;
            parameters[15].Value = model.SYB_KJBCZC;
            parameters[16].Value = model.SYB_LXSR;
            parameters[17].Value = model.SYB_LXZC;
            parameters[18].Value = model.SYB_MLR;
            parameters[19].Value = model.SYB_NDLRZE;
            parameters[20].Value = model.SYB_QTKC;
            parameters[21].Value = model.SYB_QTSR;
            parameters[22].Value = model.SYB_SJ;
            parameters[23].Value = model.SYB_SRZE;
            parameters[24].Value = model.SYB_SYFSR;
            parameters[25].Value = model.SYB_SYFZZC;
            parameters[26].Value = model.SYB_ZJ;
            parameters[27].Value = model.ZCDZ;
            parameters[28].Value = model.ZCFZ_CH;
            parameters[29].Value = model.ZCFZ_DK;
            parameters[30].Value = model.ZCFZ_FSTZ;
            parameters[31].Value = model.ZCFZ_GB;
            parameters[32].Value = model.ZCFZ_LDFZ;
            parameters[33].Value = model.ZCFZ_LDZJ;
            parameters[34].Value = model.ZCFZ_QTCC;
            parameters[35].Value = model.ZCFZ_QTFZ;
            parameters[36].Value = model.ZCFZ_QTTZ;
            parameters[37].Value = model.ZCFZ_TD;
            parameters[38].Value = model.ZCFZ_WFPLR;
            parameters[39].Value = model.ZCFZ_WXZC;
            parameters[40].Value = model.ZCFZ_XDK;
            parameters[41].Value = model.ZCFZ_XJ;
            parameters[42].Value = model.ZCFZ_YFZK;
            parameters[43].Value = model.ZCFZ_YSZK;
            parameters[44].Value = model.ZCFZ_ZFZ;
            parameters[45].Value = model.ZCFZ_ZJCC;
            parameters[46].Value = model.ZCFZ_ZZC;
            parameters[47].Value = model.ZYJYDZ;
            parameters[48].Value = model.ZYYWFW;
            // The caller receives the SQL text and the parameter array as one pair and must keep
            // them together.
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
