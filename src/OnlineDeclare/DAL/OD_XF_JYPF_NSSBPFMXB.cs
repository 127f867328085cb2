/*
 * Reads and writes rows of table OD_XF_JYPF_NSSBPFMXB for the model class of the same name, with
 * each row addressed by the pair BXH and LC. Each method builds its SQL text in a StringBuilder
 * and hands it to DbHelperSQL, which runs it; the class keeps no fields or state between calls.
 * Single-row methods bind values as SqlParameters, while the list, count and paging queries splice
 * caller-supplied where and order text into the SQL verbatim. DeleteAddTran queues the output of
 * GetDeleteSql and GetAddSql as one list for DbHelperSQL.ExecuteSqlTran, and DataRowToModel turns
 * the rows returned by the select queries back into models.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using Pelbevio.eTax.OnlineDeclare.Model;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Runtime.CompilerServices;
    using System.Text;

    public class OD_XF_JYPF_NSSBPFMXB
    {
        /// <summary>
        /// Inserts one row from the model's thirteen properties and returns true only when
        /// DbHelperSQL.ExecuteSql reports at least one affected row. The SQL and parameters here
        /// duplicate GetAddSql, so a column change must be made in both places.
        /// </summary>
        public bool Add(Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JYPF_NSSBPFMXB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_XF_JYPF_NSSBPFMXB(");
            strSql.Append("BXH,LC,XH,JYLXMC,JYLXDM,SPTM,JYPHGG,JYLBMC,JYLBDM,XSJG,XSSL,XSE,BZ)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@XH,@JYLXMC,@JYLXDM,@SPTM,@JYPHGG,@JYLBMC,@JYLBDM,@XSJG,@XSSL,@XSE,@BZ)");
            // Indexes 0 to 12 in this array follow the column order of the insert list, and the
            // assignments below rely on that order.
            SqlParameter[] parameters = new SqlParameter[]{ new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@XH", SqlDbType.VarChar, 50), new SqlParameter("@JYLXMC", SqlDbType.VarChar, 50), new SqlParameter("@JYLXDM", SqlDbType.VarChar, 50), new SqlParameter("@SPTM", SqlDbType.VarChar, 50), new SqlParameter("@JYPHGG", SqlDbType.VarChar, 50), new SqlParameter("@JYLBMC", SqlDbType.VarChar, 50), new SqlParameter("@JYLBDM", SqlDbType.VarChar, 50), new SqlParameter("@XSJG", SqlDbType.Decimal, 9), new SqlParameter("@XSSL", SqlDbType.Decimal, 9), new SqlParameter("@XSE", SqlDbType.Decimal, 9), new SqlParameter("@BZ", SqlDbType.VarChar, 50) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.XH;
            parameters[3].Value = model.JYLXMC;
            parameters[4].Value = model.JYLXDM;
            parameters[5].Value = model.SPTM;
            parameters[6].Value = model.JYPHGG;
            parameters[7].Value = model.JYLBMC;
            parameters[8].Value = model.JYLBDM;
            parameters[9].Value = model.XSJG;
            parameters[10].Value = model.XSSL;
            parameters[11].Value = model.XSE;
            parameters[12].Value = model.BZ;
            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Replaces every row stored under inBXH with the rows in inLst. The delete is queued first
        /// so that the inserts that follow cannot be removed by it. An empty inLst leaves only the
        /// delete. Each inserted row takes its BXH from its own model, not from inBXH, so callers
        /// should set the models' BXH to match.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JYPF_NSSBPFMXB> inLst)
        {
            List<KeyValuePair<string, object>> lstCmdTxt = new List<KeyValuePair<string, object>>();
            lstCmdTxt.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JYPF_NSSBPFMXB model in inLst)
            {
                lstCmdTxt.Add(this.GetAddSql(model));
            }
            // Each queued pair carries SQL text as the key and a SqlParameter array as its value,
            // boxed as object.
            DbHelperSQL.ExecuteSqlTran(lstCmdTxt);
        }

        /// <summary>
        /// Builds the same insert as Add without running it, returning the SQL text paired with its
        /// bound parameters for batch execution by DeleteAddTran.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JYPF_NSSBPFMXB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_XF_JYPF_NSSBPFMXB(");
            strSql.Append("BXH,LC,XH,JYLXMC,JYLXDM,SPTM,JYPHGG,JYLBMC,JYLBDM,XSJG,XSSL,XSE,BZ)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@XH,@JYLXMC,@JYLXDM,@SPTM,@JYPHGG,@JYLBMC,@JYLBDM,@XSJG,@XSSL,@XSE,@BZ)");
            SqlParameter[] parameters = new SqlParameter[]{ new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@XH", SqlDbType.VarChar, 50), new SqlParameter("@JYLXMC", SqlDbType.VarChar, 50), new SqlParameter("@JYLXDM", SqlDbType.VarChar, 50), new SqlParameter("@SPTM", SqlDbType.VarChar, 50), new SqlParameter("@JYPHGG", SqlDbType.VarChar, 50), new SqlParameter("@JYLBMC", SqlDbType.VarChar, 50), new SqlParameter("@JYLBDM", SqlDbType.VarChar, 50), new SqlParameter("@XSJG", SqlDbType.Decimal, 9), new SqlParameter("@XSSL", SqlDbType.Decimal, 9), new SqlParameter("@XSE", SqlDbType.Decimal, 9), new SqlParameter("@BZ", SqlDbType.VarChar, 50) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.XH;
            parameters[3].Value = model.JYLXMC;
            parameters[4].Value = model.JYLXDM;
            parameters[5].Value = model.SPTM;
            parameters[6].Value = model.JYPHGG;
            parameters[7].Value = model.JYLBMC;
            parameters[8].Value = model.JYLBDM;
            parameters[9].Value = model.XSJG;
            parameters[10].Value = model.XSSL;
            parameters[11].Value = model.XSE;
            parameters[12].Value = model.BZ;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Deletes every row with this BXH, whatever its LC. It returns false when nothing matched,
        /// so false does not signal an error.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_JYPF_NSSBPFMXB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[]{ new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Deletes at most the one row matching both key columns and returns whether any row was
        /// removed.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_JYPF_NSSBPFMXB ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[]{ new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the same delete as Delete(int) for deferred execution; the parameter array
        /// travels with the text so the batch can bind it later.
        /// </summary>
        private KeyValuePair<string, object> GetDeleteSql(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_JYPF_NSSBPFMXB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[]{ new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Counts rows matching both key columns and lets DbHelperSQL.Exists turn that count into a
        /// bool.
        /// </summary>
        public bool Exists(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from OD_XF_JYPF_NSSBPFMXB");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[]{ new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Returns the first row matching BXH and LC, mapped through DataRowToModel, or null when
        /// the query finds no row.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JYPF_NSSBPFMXB GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select   BXH,LC,XH,JYLXMC,JYLXDM,SPTM,JYPHGG,JYLBMC,JYLBDM,XSJG,XSSL,XSE,BZ from OD_XF_JYPF_NSSBPFMXB ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[]{ new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JYPF_NSSBPFMXB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JYPF_NSSBPFMXB();
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Passes the BXH column and table name to DbHelperSQL.GetMaxID; the value returned is
        /// whatever that helper computes from them.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "OD_XF_JYPF_NSSBPFMXB");
        }

        /// <summary>
        /// strWhere is appended after "where" exactly as given; blank or whitespace-only text
        /// counts the whole table, and a null strWhere throws at Trim.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM OD_XF_JYPF_NSSBPFMXB ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // A null scalar is reported as zero rows rather than passed to Convert.ToInt32.
            object obj = DbHelperSQL.GetSingle(strSql.ToString());
            if (obj == null)
            {
                return 0;
            }
            return Convert.ToInt32(obj);
        }

        /// <summary>
        /// A null row gives a model with no properties set. Any other row must contain all thirteen
        /// columns, because indexing a missing column throws.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JYPF_NSSBPFMXB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JYPF_NSSBPFMXB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JYPF_NSSBPFMXB();
            if (row == null)
            {
                return model;
            }
            // DBNull converts to an empty string, so numeric columns are parsed only when their
            // text is non-empty; a null BXH leaves the property unchanged instead of failing
            // int.Parse.
            if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
            {
                model.BXH = int.Parse(row["BXH"].ToString());
            }
            if ((row["LC"] != null) && (row["LC"].ToString() != ""))
            {
                model.LC = int.Parse(row["LC"].ToString());
            }
            // String columns have no empty-text check, so a DBNull value becomes an empty string
            // rather than staying unset.
            if (row["XH"] != null)
            {
                model.XH = row["XH"].ToString();
            }
            if (row["JYLXMC"] != null)
            {
                model.JYLXMC = row["JYLXMC"].ToString();
            }
            if (row["JYLXDM"] != null)
            {
                model.JYLXDM = row["JYLXDM"].ToString();
            }
            if (row["SPTM"] != null)
            {
                model.SPTM = row["SPTM"].ToString();
            }
            if (row["JYPHGG"] != null)
            {
                model.JYPHGG = row["JYPHGG"].ToString();
            }
            if (row["JYLBMC"] != null)
            {
                model.JYLBMC = row["JYLBMC"].ToString();
            }
            if (row["JYLBDM"] != null)
            {
                model.JYLBDM = row["JYLBDM"].ToString();
            }
            // Decimal columns follow the same rule as BXH and LC: a DBNull XSJG produces "", the
            // branch is skipped, and XSJG keeps its previous value.
            if ((row["XSJG"] != null) && (row["XSJG"].ToString() != ""))
            {
                model.XSJG = new decimal?(decimal.Parse(row["XSJG"].ToString()));
            }
            if ((row["XSSL"] != null) && (row["XSSL"].ToString() != ""))
            {
                model.XSSL = new decimal?(decimal.Parse(row["XSSL"].ToString()));
            }
            if ((row["XSE"] != null) && (row["XSE"].ToString() != ""))
            {
                model.XSE = new decimal?(decimal.Parse(row["XSE"].ToString()));
            }
            if (row["BZ"] != null)
            {
                model.BZ = row["BZ"].ToString();
            }
            return model;
        }

        /// <summary>
        /// Returns all thirteen columns, filtered by the raw strWhere text when it is not blank;
        /// the rows can be passed to DataRowToModel.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,XH,JYLXMC,JYLXDM,SPTM,JYPHGG,JYLBMC,JYLBDM,XSJG,XSSL,XSE,BZ ");
            strSql.Append(" FROM OD_XF_JYPF_NSSBPFMXB ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Top of zero or less omits the TOP clause and returns every matching row. Because "order
        /// by" is always appended, filedOrder must hold a non-empty column list.
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            if (Top > 0)
            {
                strSql.Append(" top " + Top);
            }
            strSql.Append(" BXH,LC,XH,JYLXMC,JYLXDM,SPTM,JYPHGG,JYLBMC,JYLBDM,XSJG,XSSL,XSE,BZ ");
            strSql.Append(" FROM OD_XF_JYPF_NSSBPFMXB ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Numbers the filtered rows with ROW_NUMBER, counting from 1, in the requested order and
        /// keeps those whose number lies between startIndex and endIndex inclusive. For example,
        /// startIndex 11 and endIndex 20 return rows 11 through 20, ten rows. Each result row also
        /// carries the extra Row column.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby is prefixed with "T.", so only its first column name gets the alias. When it
            // is blank, rows are ordered by LC descending. A null orderby throws at Trim.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.LC desc");
            }
            strSql.Append(")AS Row, T.*  from OD_XF_JYPF_NSSBPFMXB T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // The bounds are formatted into the text as integers rather than bound as parameters.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Overwrites the eleven non-key columns of the row matching model.BXH and model.LC; the
        /// key columns themselves are never changed. It returns false when no row has that key, so
        /// it cannot be used to insert.
        /// </summary>
        public bool Update(Pelbevio.eTax.OnlineDeclare.Model.OD_XF_JYPF_NSSBPFMXB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update OD_XF_JYPF_NSSBPFMXB set ");
            strSql.Append("XH=@XH,");
            strSql.Append("JYLXMC=@JYLXMC,");
            strSql.Append("JYLXDM=@JYLXDM,");
            strSql.Append("SPTM=@SPTM,");
            strSql.Append("JYPHGG=@JYPHGG,");
            strSql.Append("JYLBMC=@JYLBMC,");
            strSql.Append("JYLBDM=@JYLBDM,");
            strSql.Append("XSJG=@XSJG,");
            strSql.Append("XSSL=@XSSL,");
            strSql.Append("XSE=@XSE,");
            strSql.Append("BZ=@BZ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            // Here the two key parameters come last, unlike in Add. The index assignments below
            // must follow this array's order even though SqlClient binds parameters by name.
            SqlParameter[] parameters = new SqlParameter[]{ new SqlParameter("@XH", SqlDbType.VarChar, 50), new SqlParameter("@JYLXMC", SqlDbType.VarChar, 50), new SqlParameter("@JYLXDM", SqlDbType.VarChar, 50), new SqlParameter("@SPTM", SqlDbType.VarChar, 50), new SqlParameter("@JYPHGG", SqlDbType.VarChar, 50), new SqlParameter("@JYLBMC", SqlDbType.VarChar, 50), new SqlParameter("@JYLBDM", SqlDbType.VarChar, 50), new SqlParameter("@XSJG", SqlDbType.Decimal, 9), new SqlParameter("@XSSL", SqlDbType.Decimal, 9), new SqlParameter("@XSE", SqlDbType.Decimal, 9), new SqlParameter("@BZ", SqlDbType.VarChar, 50), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = model.XH;
            parameters[1].Value = model.JYLXMC;
            parameters[2].Value = model.JYLXDM;
            parameters[3].Value = model.SPTM;
            parameters[4].Value = model.JYPHGG;
            parameters[5].Value = model.JYLBMC;
            parameters[6].Value = model.JYLBDM;
            parameters[7].Value = model.XSJG;
            parameters[8].Value = model.XSSL;
            parameters[9].Value = model.XSE;
            parameters[10].Value = model.BZ;
            parameters[11].Value = model.BXH;
            parameters[12].Value = model.LC;
            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            return false;
        }
    }
}
