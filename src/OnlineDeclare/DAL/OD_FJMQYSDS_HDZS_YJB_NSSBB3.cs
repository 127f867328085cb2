/*
 * Gives read, write and delete access to the OD_FJMQYSDS_HDZS_YJB_NSSBB3 table, whose rows are
 * addressed by the pair BXH and LC. Exists, Add, Update, GetModel and the two-key Delete send
 * fixed, parameterized SQL through DbHelperSQL. GetList, GetRecordCount and GetListByPage splice
 * caller-supplied filter and order text into the statement. Delete(BXH) and DeleteAddTran act on
 * every row of one BXH; DeleteAddTran gathers the private GetDeleteSql and GetAddSql command pairs
 * and passes them to DbHelperSQL.ExecuteSqlTran in one call. Rows become model objects only
 * through DataRowToModel, and the class keeps no state between calls.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Common.DBUtility;
    using Pelbevio.eTax.OnlineDeclare.Model;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_FJMQYSDS_HDZS_YJB_NSSBB3
    {
        public OD_FJMQYSDS_HDZS_YJB_NSSBB3()
        {
        }

        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "OD_FJMQYSDS_HDZS_YJB_NSSBB3");
        }

        /// <summary>
        /// Counts the rows that match both keys and leaves the true or false decision to
        /// DbHelperSQL.Exists.
        /// </summary>
        public bool Exists(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from OD_FJMQYSDS_HDZS_YJB_NSSBB3");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameterArray = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameterArray[0].Value = BXH;
            parameterArray[1].Value = LC;
            return DbHelperSQL.Exists(strSql.ToString(), parameterArray);
        }

        /// <summary>
        /// Writes all nine columns, including BXH and LC taken from the model, so the caller
        /// supplies the key. It returns true when the insert affected a row.
        /// </summary>
        public bool Add(Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_HDZS_YJB_NSSBB3 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_FJMQYSDS_HDZS_YJB_NSSBB3(");
            strSql.Append("BXH,LC,XM,QTJMXMMC,QTJMXMJMXZDM,LJJE,BY1,BY2,BY3)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@XM,@QTJMXMMC,@QTJMXMJMXZDM,@LJJE,@BY1,@BY2,@BY3)");
            SqlParameter[] parameterArray = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@XM", SqlDbType.VarChar, 200), new SqlParameter("@QTJMXMMC", SqlDbType.VarChar, 200), new SqlParameter("@QTJMXMJMXZDM", SqlDbType.VarChar, 50), new SqlParameter("@LJJE", SqlDbType.Decimal, 9), new SqlParameter("@BY1", SqlDbType.VarChar, 100), new SqlParameter("@BY2", SqlDbType.VarChar, 100), new SqlParameter("@BY3", SqlDbType.VarChar, 100) };
            parameterArray[0].Value = model.BXH;
            parameterArray[1].Value = model.LC;
            parameterArray[2].Value = model.XM;
            parameterArray[3].Value = model.QTJMXMMC;
            parameterArray[4].Value = model.QTJMXMJMXZDM;
            parameterArray[5].Value = model.LJJE;
            parameterArray[6].Value = model.BY1;
            parameterArray[7].Value = model.BY2;
            parameterArray[8].Value = model.BY3;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameterArray) > 0);
        }

        /// <summary>
        /// Only the seven non-key columns are rewritten; BXH and LC just pick the row and are never
        /// changed. A key pair that matches nothing affects no row and returns false, and no insert
        /// is made.
        /// </summary>
        public bool Update(Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_HDZS_YJB_NSSBB3 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update OD_FJMQYSDS_HDZS_YJB_NSSBB3 set ");
            strSql.Append("XM=@XM,");
            strSql.Append("QTJMXMMC=@QTJMXMMC,");
            strSql.Append("QTJMXMJMXZDM=@QTJMXMJMXZDM,");
            strSql.Append("LJJE=@LJJE,");
            strSql.Append("BY1=@BY1,");
            strSql.Append("BY2=@BY2,");
            strSql.Append("BY3=@BY3");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            // The array order differs from the placeholder order in the SQL, which works because
            // SqlClient binds parameters by name. Each Value assignment below must still use this
            // array's index; for example, index 7 is @BXH and index 8 is @LC.
            SqlParameter[] parameterArray = new SqlParameter[] { new SqlParameter("@XM", SqlDbType.VarChar, 200), new SqlParameter("@QTJMXMMC", SqlDbType.VarChar, 200), new SqlParameter("@QTJMXMJMXZDM", SqlDbType.VarChar, 50), new SqlParameter("@LJJE", SqlDbType.Decimal, 9), new SqlParameter("@BY1", SqlDbType.VarChar, 100), new SqlParameter("@BY2", SqlDbType.VarChar, 100), new SqlParameter("@BY3", SqlDbType.VarChar, 100), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameterArray[0].Value = model.XM;
            parameterArray[1].Value = model.QTJMXMMC;
            parameterArray[2].Value = model.QTJMXMJMXZDM;
            parameterArray[3].Value = model.LJJE;
            parameterArray[4].Value = model.BY1;
            parameterArray[5].Value = model.BY2;
            parameterArray[6].Value = model.BY3;
            parameterArray[7].Value = model.BXH;
            parameterArray[8].Value = model.LC;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameterArray) > 0);
        }

        /// <summary>
        /// Removes only the rows for this BXH and LC pair, whereas Delete(int) clears every LC
        /// under a BXH.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_FJMQYSDS_HDZS_YJB_NSSBB3 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameterArray = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameterArray[0].Value = BXH;
            parameterArray[1].Value = LC;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameterArray) > 0);
        }

        /// <summary>
        /// TOP 1 limits the result to one row, which DataRowToModel maps. Null is returned when the
        /// key pair has no row.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_HDZS_YJB_NSSBB3 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 BXH,LC,XM,QTJMXMMC,QTJMXMJMXZDM,LJJE,BY1,BY2,BY3 from OD_FJMQYSDS_HDZS_YJB_NSSBB3 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameterArray = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameterArray[0].Value = BXH;
            parameterArray[1].Value = LC;
            DataSet dSet = DbHelperSQL.Query(strSql.ToString(), parameterArray);
            if (dSet.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(dSet.Tables[0].Rows[0]);
            }
            return null;
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_HDZS_YJB_NSSBB3 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_HDZS_YJB_NSSBB3 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_HDZS_YJB_NSSBB3();
            if (row != null)
            {
                // A database NULL reaches the row as DBNull, which passes the null test but prints
                // as an empty string. The second test is therefore what skips int.Parse for it.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // Text columns have no emptiness test, so a NULL arrives as an empty string rather
                // than null.
                if (row["XM"] != null)
                {
                    model.XM = row["XM"].ToString();
                }
                if (row["QTJMXMMC"] != null)
                {
                    model.QTJMXMMC = row["QTJMXMMC"].ToString();
                }
                if (row["QTJMXMJMXZDM"] != null)
                {
                    model.QTJMXMJMXZDM = row["QTJMXMJMXZDM"].ToString();
                }
                if ((row["LJJE"] != null) && (row["LJJE"].ToString() != ""))
                {
                    model.LJJE = decimal.Parse(row["LJJE"].ToString());
                }
                if (row["BY1"] != null)
                {
                    model.BY1 = row["BY1"].ToString();
                }
                if (row["BY2"] != null)
                {
                    model.BY2 = row["BY2"].ToString();
                }
                if (row["BY3"] != null)
                {
                    model.BY3 = row["BY3"].ToString();
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,XM,QTJMXMMC,QTJMXMJMXZDM,LJJE,BY1,BY2,BY3 ");
            strSql.Append(" FROM OD_FJMQYSDS_HDZS_YJB_NSSBB3 ");
            // strWhere is raw SQL condition text placed after WHERE. It must not be null, since
            // Trim is called, and empty or blank text returns all rows.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            // A Top of zero or less adds no TOP clause and returns every matching row. Top 5 gives
            // "select  top 5 BXH,...".
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" BXH,LC,XM,QTJMXMMC,QTJMXMJMXZDM,LJJE,BY1,BY2,BY3 ");
            strSql.Append(" FROM OD_FJMQYSDS_HDZS_YJB_NSSBB3 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // filedOrder is appended in every case, so it must hold at least one sort column, such
            // as "LC desc".
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM OD_FJMQYSDS_HDZS_YJB_NSSBB3 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // A null result from GetSingle is reported as a count of 0; otherwise the scalar is
            // converted with Convert.ToInt32.
            object single = DbHelperSQL.GetSingle(strSql.ToString());
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// ROW_NUMBER numbers the filtered rows from 1 in the chosen order, and the outer BETWEEN
        /// keeps both ends. So startIndex 11 and endIndex 20 return ten rows, which is page 2 at
        /// ten rows per page. Each result row also carries the extra Row column beside all the
        /// table columns.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // The T. prefix is placed only before the start of orderby, so it should begin with a
            // column of this table. orderby must not be null; empty or blank text falls back to LC
            // descending.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.LC desc");
            }
            strSql.Append(")AS Row, T.*  from OD_FJMQYSDS_HDZS_YJB_NSSBB3 T ");
            // The filter sits inside the subquery so that the numbering counts only matching rows,
            // keeping page bounds relative to the filtered set.
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Removes every row under this BXH, whatever its LC, and returns true when at least one
        /// row was deleted.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_FJMQYSDS_HDZS_YJB_NSSBB3 ");
            strSql.Append(" where BXH=@BXH  ");
            SqlParameter[] parameterArray = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 8) };
            parameterArray[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameterArray) > 0);
        }

        /// <summary>
        /// The delete is placed first so that, with the commands run in list order, the old rows
        /// for inBXH are cleared before the inserts; an empty inLst only clears them. Inserted rows
        /// take BXH from each model, not from inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_HDZS_YJB_NSSBB3> inLst)
        {
            List<KeyValuePair<string, object>> list = new List<KeyValuePair<string, object>>();
            list.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_HDZS_YJB_NSSBB3 item in inLst)
            {
                list.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(list);
        }

        /// <summary>
        /// This method is private, so only DeleteAddTran uses this pair of delete SQL text and
        /// boxed parameter array; nothing is run here.
        /// </summary>
        private KeyValuePair<string, object> GetDeleteSql(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_FJMQYSDS_HDZS_YJB_NSSBB3 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameterArray = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameterArray[0].Value = BXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameterArray);
        }

        /// <summary>
        /// Mirrors the columns, types and sizes of Add but returns the command instead of running
        /// it, so a column change must be made in both. New parameter objects are built on each
        /// call because an SqlParameter may belong to only one command at a time.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_FJMQYSDS_HDZS_YJB_NSSBB3 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_FJMQYSDS_HDZS_YJB_NSSBB3(");
            strSql.Append("BXH,LC,XM,QTJMXMMC,QTJMXMJMXZDM,LJJE,BY1,BY2,BY3)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@XM,@QTJMXMMC,@QTJMXMJMXZDM,@LJJE,@BY1,@BY2,@BY3)");
            SqlParameter[] parameterArray = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@XM", SqlDbType.VarChar, 200), new SqlParameter("@QTJMXMMC", SqlDbType.VarChar, 200), new SqlParameter("@QTJMXMJMXZDM", SqlDbType.VarChar, 50), new SqlParameter("@LJJE", SqlDbType.Decimal, 9), new SqlParameter("@BY1", SqlDbType.VarChar, 100), new SqlParameter("@BY2", SqlDbType.VarChar, 100), new SqlParameter("@BY3", SqlDbType.VarChar, 100) };
            parameterArray[0].Value = model.BXH;
            parameterArray[1].Value = model.LC;
            parameterArray[2].Value = model.XM;
            parameterArray[3].Value = model.QTJMXMMC;
            parameterArray[4].Value = model.QTJMXMJMXZDM;
            parameterArray[5].Value = model.LJJE;
            parameterArray[6].Value = model.BY1;
            parameterArray[7].Value = model.BY2;
            parameterArray[8].Value = model.BY3;
            return new KeyValuePair<string, object>(strSql.ToString(), parameterArray);
        }
    }
}
