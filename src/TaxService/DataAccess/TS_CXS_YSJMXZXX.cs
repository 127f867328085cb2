/*
 * Provides create, read, update and delete access to the TS_CXS_YSJMXZXX table through the shared
 * DbHelperSQL helper. Keyed operations pass SqlParameter arrays, while the filter-based queries
 * pass raw SQL text. Single-row reads go through GetModel into DataRowToModel, which turns a
 * DataRow into the model with nullable decimals for the numeric columns. Add and Update each build
 * their own full column list, while DeleteAddTran pairs GetDeleteSql with GetAddSql to queue one
 * delete and a series of inserts for ExecuteSqlTran. The insert text and parameters exist twice,
 * in Add and in GetAddSql, so any column change has to be made in both.
 */
namespace Pelbevio.eTax.TaxService.DataAccess
{
    using Pelbevio.eTax.TaxService.Model;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    /// <summary>
    /// The class has no fields; every method builds its own command text and parameters on each
    /// call, so no state carries from one call to the next.
    /// </summary>
    public class TS_CXS_YSJMXZXX
    {
        /// <summary>
        /// Checks for a row with the given uuid by passing a count(1) query to DbHelperSQL.Exists
        /// and returning its answer. The uuid parameter is Char of 0x20, which is 32 characters.
        /// </summary>
        public bool Exists(string uuid)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from TS_CXS_YSJMXZXX");
            builder.Append(" where uuid=@uuid ");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@uuid", SqlDbType.Char, 0x20) };
            parameterValues[0].Value = uuid;
            return Pelbevio.eTax.Common.DBUtility.DbHelperSQL.Exists(builder.ToString(), parameterValues);
        }

        /// <summary>
        /// Inserts one row with all 24 columns and runs it at once. Returns true when ExecuteSql
        /// reports at least one affected row. The text and parameters match GetAddSql, which builds
        /// the same insert for transactional use.
        /// </summary>
        public bool Add(Pelbevio.eTax.TaxService.Model.TS_CXS_YSJMXZXX model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CXS_YSJMXZXX(");
            builder.Append("uuid,ysuuid,jmmj,yjmsje_1,jmsxmmc_1,ssjmxz_dm,jmfs_dm,jmsl,yxqq,yxqz,yxbz,lrr_dm,lrrq,xgr_dm,xgrq,sjgsdq,jmqxq,jmqxz,jmszjsr,jmed,jmfd,jmzlx_dm,jmslx_dm,jmsfcyz)");
            builder.Append(" values (");
            builder.Append("@uuid,@ysuuid,@jmmj,@yjmsje_1,@jmsxmmc_1,@ssjmxz_dm,@jmfs_dm,@jmsl,@yxqq,@yxqz,@yxbz,@lrr_dm,@lrrq,@xgr_dm,@xgrq,@sjgsdq,@jmqxq,@jmqxz,@jmszjsr,@jmed,@jmfd,@jmzlx_dm,@jmslx_dm,@jmsfcyz)");
            // The order of entries here defines the indexes used by the assignments below.
            // SqlClient binds parameters by their @ name, so the array order only has to agree
            // with those indexes, not with the SQL text.
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@uuid", SqlDbType.Char, 0x20), new SqlParameter("@ysuuid", SqlDbType.Char, 0x20), new SqlParameter("@jmmj", SqlDbType.Decimal, 9), new SqlParameter("@yjmsje_1", SqlDbType.Decimal, 9), new SqlParameter("@jmsxmmc_1", SqlDbType.Char, 450), new SqlParameter("@ssjmxz_dm", SqlDbType.Char, 10), new SqlParameter("@jmfs_dm", SqlDbType.Char, 2), new SqlParameter("@jmsl", SqlDbType.Decimal, 9), new SqlParameter("@yxqq", SqlDbType.Char, 20), new SqlParameter("@yxqz", SqlDbType.Char, 20), new SqlParameter("@yxbz", SqlDbType.Char, 1), new SqlParameter("@lrr_dm", SqlDbType.Char, 11), new SqlParameter("@lrrq", SqlDbType.Char, 20), new SqlParameter("@xgr_dm", SqlDbType.Char, 11), new SqlParameter("@xgrq", SqlDbType.Char, 20), new SqlParameter("@sjgsdq", SqlDbType.Char, 11), new SqlParameter("@jmqxq", SqlDbType.Char, 20),
                new SqlParameter("@jmqxz", SqlDbType.Char, 20), new SqlParameter("@jmszjsr", SqlDbType.Decimal, 9), new SqlParameter("@jmed", SqlDbType.Decimal, 9), new SqlParameter("@jmfd", SqlDbType.Decimal, 9), new SqlParameter("@jmzlx_dm", SqlDbType.Char, 3), new SqlParameter("@jmslx_dm", SqlDbType.Char, 5), new SqlParameter("@jmsfcyz", SqlDbType.Decimal, 9)
             };
            parameterValues[0].Value = model.uuid;
            parameterValues[1].Value = model.ysuuid;
            parameterValues[2].Value = model.jmmj;
            parameterValues[3].Value = model.yjmsje_1;
            parameterValues[4].Value = model.jmsxmmc_1;
            parameterValues[5].Value = model.ssjmxz_dm;
            parameterValues[6].Value = model.jmfs_dm;
            parameterValues[7].Value = model.jmsl;
            parameterValues[8].Value = model.yxqq;
            parameterValues[9].Value = model.yxqz;
            parameterValues[10].Value = model.yxbz;
            parameterValues[11].Value = model.lrr_dm;
            parameterValues[12].Value = model.lrrq;
            parameterValues[13].Value = model.xgr_dm;
            parameterValues[14].Value = model.xgrq;
            parameterValues[15].Value = model.sjgsdq;
            // Indexes switch to hexadecimal from here: 0x10 is 16, 0x11 is 17, 0x12 is 18 and 0x13
            // is 19, then comes decimal 20, then 0x15 is 21, 0x16 is 22 and 0x17 is 23, the last
            // of the 24 parameters.
            parameterValues[0x10].Value = model.jmqxq;
            parameterValues[0x11].Value = model.jmqxz;
            parameterValues[0x12].Value = model.jmszjsr;
            parameterValues[0x13].Value = model.jmed;
            parameterValues[20].Value = model.jmfd;
            parameterValues[0x15].Value = model.jmzlx_dm;
            parameterValues[0x16].Value = model.jmslx_dm;
            parameterValues[0x17].Value = model.jmsfcyz;
            int rows = Pelbevio.eTax.Common.DBUtility.DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (rows > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Overwrites every column except uuid on the row whose uuid matches model.uuid, so each
        /// model field is written as it stands rather than kept from the stored row. Returns false
        /// when no row has that uuid, since nothing is updated.
        /// </summary>
        public bool Update(Pelbevio.eTax.TaxService.Model.TS_CXS_YSJMXZXX model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update TS_CXS_YSJMXZXX set ");
            builder.Append("ysuuid=@ysuuid,");
            builder.Append("jmmj=@jmmj,");
            builder.Append("yjmsje_1=@yjmsje_1,");
            builder.Append("jmsxmmc_1=@jmsxmmc_1,");
            builder.Append("ssjmxz_dm=@ssjmxz_dm,");
            builder.Append("jmfs_dm=@jmfs_dm,");
            builder.Append("jmsl=@jmsl,");
            builder.Append("yxqq=@yxqq,");
            builder.Append("yxqz=@yxqz,");
            builder.Append("yxbz=@yxbz,");
            builder.Append("lrr_dm=@lrr_dm,");
            builder.Append("lrrq=@lrrq,");
            builder.Append("xgr_dm=@xgr_dm,");
            builder.Append("xgrq=@xgrq,");
            builder.Append("sjgsdq=@sjgsdq,");
            builder.Append("jmqxq=@jmqxq,");
            builder.Append("jmqxz=@jmqxz,");
            builder.Append("jmszjsr=@jmszjsr,");
            builder.Append("jmed=@jmed,");
            builder.Append("jmfd=@jmfd,");
            builder.Append("jmzlx_dm=@jmzlx_dm,");
            builder.Append("jmslx_dm=@jmslx_dm,");
            builder.Append("jmsfcyz=@jmsfcyz");
            // uuid appears only in the where clause, so its parameter sits last in the array at
            // index 0x17 (23). Every other index is one lower than its position in Add.
            builder.Append(" where uuid=@uuid ");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ysuuid", SqlDbType.Char, 0x20), new SqlParameter("@jmmj", SqlDbType.Decimal, 9), new SqlParameter("@yjmsje_1", SqlDbType.Decimal, 9), new SqlParameter("@jmsxmmc_1", SqlDbType.Char, 450), new SqlParameter("@ssjmxz_dm", SqlDbType.Char, 10), new SqlParameter("@jmfs_dm", SqlDbType.Char, 2), new SqlParameter("@jmsl", SqlDbType.Decimal, 9), new SqlParameter("@yxqq", SqlDbType.Char, 20), new SqlParameter("@yxqz", SqlDbType.Char, 20), new SqlParameter("@yxbz", SqlDbType.Char, 1), new SqlParameter("@lrr_dm", SqlDbType.Char, 11), new SqlParameter("@lrrq", SqlDbType.Char, 20), new SqlParameter("@xgr_dm", SqlDbType.Char, 11), new SqlParameter("@xgrq", SqlDbType.Char, 20), new SqlParameter("@sjgsdq", SqlDbType.Char, 11), new SqlParameter("@jmqxq", SqlDbType.Char, 20),
                new SqlParameter("@jmqxz", SqlDbType.Char, 20), new SqlParameter("@jmszjsr", SqlDbType.Decimal, 9), new SqlParameter("@jmed", SqlDbType.Decimal, 9), new SqlParameter("@jmfd", SqlDbType.Decimal, 9), new SqlParameter("@jmzlx_dm", SqlDbType.Char, 3), new SqlParameter("@jmslx_dm", SqlDbType.Char, 5), new SqlParameter("@jmsfcyz", SqlDbType.Decimal, 9), new SqlParameter("@uuid", SqlDbType.Char, 0x20)
             };
            parameterValues[0].Value = model.ysuuid;
            parameterValues[1].Value = model.jmmj;
            parameterValues[2].Value = model.yjmsje_1;
            parameterValues[3].Value = model.jmsxmmc_1;
            parameterValues[4].Value = model.ssjmxz_dm;
            parameterValues[5].Value = model.jmfs_dm;
            parameterValues[6].Value = model.jmsl;
            parameterValues[7].Value = model.yxqq;
            parameterValues[8].Value = model.yxqz;
            parameterValues[9].Value = model.yxbz;
            parameterValues[10].Value = model.lrr_dm;
            parameterValues[11].Value = model.lrrq;
            parameterValues[12].Value = model.xgr_dm;
            parameterValues[13].Value = model.xgrq;
            parameterValues[14].Value = model.sjgsdq;
            parameterValues[15].Value = model.jmqxq;
            parameterValues[0x10].Value = model.jmqxz;
            parameterValues[0x11].Value = model.jmszjsr;
            parameterValues[0x12].Value = model.jmed;
            parameterValues[0x13].Value = model.jmfd;
            parameterValues[20].Value = model.jmzlx_dm;
            parameterValues[0x15].Value = model.jmslx_dm;
            parameterValues[0x16].Value = model.jmsfcyz;
            parameterValues[0x17].Value = model.uuid;
            int rows = Pelbevio.eTax.Common.DBUtility.DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (rows > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes the single row with this uuid; returns false when none matched.
        /// </summary>
        public bool Delete(string uuid)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_CXS_YSJMXZXX ");
            builder.Append(" where uuid=@uuid ");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@uuid", SqlDbType.Char, 0x20) };
            parameterValues[0].Value = uuid;
            int rows = Pelbevio.eTax.Common.DBUtility.DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (rows > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes every row whose ysuuid matches, which can be several rows, and returns true if
        /// any were removed.
        /// </summary>
        public bool Delete_ysuuid(string ysuuid)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_CXS_YSJMXZXX ");
            builder.Append(" where ysuuid=@ysuuid ");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@ysuuid", SqlDbType.Char, 0x20) };
            parameterValues[0].Value = ysuuid;
            int rows = Pelbevio.eTax.Common.DBUtility.DbHelperSQL.ExecuteSql(builder.ToString(), parameterValues);
            if (rows > 0)
            {
                return true;
            }
            return false;
        }

        public bool DeleteList(string uuidlist)
        {
            List<SqlParameter> parameterList = new List<SqlParameter>();
            List<string> parameterNames = new List<string>();
            foreach (string item in (uuidlist ?? "").Split(','))
            {
                // Trims spaces, then single quotes, then spaces again, so an entry such as "' x '"
                // ends as x. Entries that are empty after trimming are dropped.
                string value = item.Trim().Trim('\'').Trim();
                if (value == "")
                {
                    continue;
                }
                // The name uses the count of parameters already added, so numbering stays dense
                // from 0 even when empty entries are skipped.
                string name = "@uuid" + parameterList.Count.ToString();
                SqlParameter parameter = new SqlParameter(name, SqlDbType.Char, 0x20);
                parameter.Value = value;
                parameterList.Add(parameter);
                parameterNames.Add(name);
            }
            if (parameterList.Count == 0)
            {
                return false;
            }
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_CXS_YSJMXZXX ");
            builder.Append(" where uuid in (" + string.Join(",", parameterNames.ToArray()) + ")  ");
            int rows = Pelbevio.eTax.Common.DBUtility.DbHelperSQL.ExecuteSql(builder.ToString(), parameterList.ToArray());
            if (rows > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Uses top 1, so at most one row is mapped. Returns null, not an empty model, when the
        /// uuid is not found.
        /// </summary>
        public Pelbevio.eTax.TaxService.Model.TS_CXS_YSJMXZXX GetModel(string uuid)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 uuid,ysuuid,jmmj,yjmsje_1,jmsxmmc_1,ssjmxz_dm,jmfs_dm,jmsl,yxqq,yxqz,yxbz,lrr_dm,lrrq,xgr_dm,xgrq,sjgsdq,jmqxq,jmqxz,jmszjsr,jmed,jmfd,jmzlx_dm,jmslx_dm,jmsfcyz from TS_CXS_YSJMXZXX ");
            builder.Append(" where uuid=@uuid ");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@uuid", SqlDbType.Char, 0x20) };
            parameterValues[0].Value = uuid;
            Pelbevio.eTax.TaxService.Model.TS_CXS_YSJMXZXX tsCxsYsjmxzxx = new Pelbevio.eTax.TaxService.Model.TS_CXS_YSJMXZXX();
            DataSet set = Pelbevio.eTax.Common.DBUtility.DbHelperSQL.Query(builder.ToString(), parameterValues);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Text columns are copied whenever the indexer result is not null, which a DataRow indexer
        /// never returns, so a DBNull text column becomes "". Numeric columns are converted only
        /// when their text is non-empty; for example, "3.5" gives a decimal? of 3.5, and DBNull
        /// leaves the property untouched. A null row returns the newly constructed model as is.
        /// Every listed column must exist in the row's table.
        /// </summary>
        public Pelbevio.eTax.TaxService.Model.TS_CXS_YSJMXZXX DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.TaxService.Model.TS_CXS_YSJMXZXX tsCxsYsjmxzxx = new Pelbevio.eTax.TaxService.Model.TS_CXS_YSJMXZXX();
            if (row != null)
            {
                if (row["uuid"] != null)
                {
                    tsCxsYsjmxzxx.uuid = row["uuid"].ToString();
                }
                if (row["ysuuid"] != null)
                {
                    tsCxsYsjmxzxx.ysuuid = row["ysuuid"].ToString();
                }
                if ((row["jmmj"] != null) && (row["jmmj"].ToString() != ""))
                {
                    tsCxsYsjmxzxx.jmmj = new decimal?(decimal.Parse(row["jmmj"].ToString()));
                }
                if ((row["yjmsje_1"] != null) && (row["yjmsje_1"].ToString() != ""))
                {
                    tsCxsYsjmxzxx.yjmsje_1 = new decimal?(decimal.Parse(row["yjmsje_1"].ToString()));
                }
                if (row["jmsxmmc_1"] != null)
                {
                    tsCxsYsjmxzxx.jmsxmmc_1 = row["jmsxmmc_1"].ToString();
                }
                if (row["ssjmxz_dm"] != null)
                {
                    tsCxsYsjmxzxx.ssjmxz_dm = row["ssjmxz_dm"].ToString();
                }
                if (row["jmfs_dm"] != null)
                {
                    tsCxsYsjmxzxx.jmfs_dm = row["jmfs_dm"].ToString();
                }
                if ((row["jmsl"] != null) && (row["jmsl"].ToString() != ""))
                {
                    tsCxsYsjmxzxx.jmsl = new decimal?(decimal.Parse(row["jmsl"].ToString()));
                }
                if (row["yxqq"] != null)
                {
                    tsCxsYsjmxzxx.yxqq = row["yxqq"].ToString();
                }
                if (row["yxqz"] != null)
                {
                    tsCxsYsjmxzxx.yxqz = row["yxqz"].ToString();
                }
                if (row["yxbz"] != null)
                {
                    tsCxsYsjmxzxx.yxbz = row["yxbz"].ToString();
                }
                if (row["lrr_dm"] != null)
                {
                    tsCxsYsjmxzxx.lrr_dm = row["lrr_dm"].ToString();
                }
                if (row["lrrq"] != null)
                {
                    tsCxsYsjmxzxx.lrrq = row["lrrq"].ToString();
                }
                if (row["xgr_dm"] != null)
                {
                    tsCxsYsjmxzxx.xgr_dm = row["xgr_dm"].ToString();
                }
                if (row["xgrq"] != null)
                {
                    tsCxsYsjmxzxx.xgrq = row["xgrq"].ToString();
                }
                if (row["sjgsdq"] != null)
                {
                    tsCxsYsjmxzxx.sjgsdq = row["sjgsdq"].ToString();
                }
                if (row["jmqxq"] != null)
                {
                    tsCxsYsjmxzxx.jmqxq = row["jmqxq"].ToString();
                }
                if (row["jmqxz"] != null)
                {
                    tsCxsYsjmxzxx.jmqxz = row["jmqxz"].ToString();
                }
                if ((row["jmszjsr"] != null) && (row["jmszjsr"].ToString() != ""))
                {
                    tsCxsYsjmxzxx.jmszjsr = new decimal?(decimal.Parse(row["jmszjsr"].ToString()));
                }
                if ((row["jmed"] != null) && (row["jmed"].ToString() != ""))
                {
                    tsCxsYsjmxzxx.jmed = new decimal?(decimal.Parse(row["jmed"].ToString()));
                }
                if ((row["jmfd"] != null) && (row["jmfd"].ToString() != ""))
                {
                    tsCxsYsjmxzxx.jmfd = new decimal?(decimal.Parse(row["jmfd"].ToString()));
                }
                if (row["jmzlx_dm"] != null)
                {
                    tsCxsYsjmxzxx.jmzlx_dm = row["jmzlx_dm"].ToString();
                }
                if (row["jmslx_dm"] != null)
                {
                    tsCxsYsjmxzxx.jmslx_dm = row["jmslx_dm"].ToString();
                }
                if ((row["jmsfcyz"] != null) && (row["jmsfcyz"].ToString() != ""))
                {
                    tsCxsYsjmxzxx.jmsfcyz = new decimal?(decimal.Parse(row["jmsfcyz"].ToString()));
                }
            }
            return tsCxsYsjmxzxx;
        }

        /// <summary>
        /// Returns all rows when strWhere is blank. Otherwise strWhere is appended after where as
        /// literal SQL text. A null strWhere throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select uuid,ysuuid,jmmj,yjmsje_1,jmsxmmc_1,ssjmxz_dm,jmfs_dm,jmsl,yxqq,yxqz,yxbz,lrr_dm,lrrq,xgr_dm,xgrq,sjgsdq,jmqxq,jmqxz,jmszjsr,jmed,jmfd,jmzlx_dm,jmslx_dm,jmsfcyz ");
            builder.Append(" FROM TS_CXS_YSJMXZXX ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return Pelbevio.eTax.Common.DBUtility.DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// A Top above zero adds "top N", and zero or less returns all matching rows. filedOrder is
        /// always appended after order by, so it must name at least one column. For example, Top 5,
        /// a blank strWhere and filedOrder "uuid desc" select the five highest uuid values.
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" uuid,ysuuid,jmmj,yjmsje_1,jmsxmmc_1,ssjmxz_dm,jmfs_dm,jmsl,yxqq,yxqz,yxbz,lrr_dm,lrrq,xgr_dm,xgrq,sjgsdq,jmqxq,jmqxz,jmszjsr,jmed,jmfd,jmzlx_dm,jmslx_dm,jmsfcyz ");
            builder.Append(" FROM TS_CXS_YSJMXZXX ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by " + filedOrder);
            return Pelbevio.eTax.Common.DBUtility.DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Counts the rows that match the optional literal condition. A null result from GetSingle
        /// gives 0, and anything else is converted with Convert.ToInt32.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM TS_CXS_YSJMXZXX ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            object single = Pelbevio.eTax.Common.DBUtility.DbHelperSQL.GetSingle(builder.ToString());
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Pages through the table by numbering rows with ROW_NUMBER in an inner query and keeping
        /// those whose number lies between startIndex and endIndex inclusive, counting from 1. For
        /// example, startIndex 11 and endIndex 20 return the second page of ten. Each returned row
        /// carries an extra Row column ahead of the table's columns.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // orderby is prefixed with "T.", so it must begin with a column name. A blank
                // value falls back to uuid descending because ROW_NUMBER needs an order. A null
                // orderby throws on Trim before this test.
                builder.Append("order by T." + orderby);
            }
            else
            {
                builder.Append("order by T.uuid desc");
            }
            builder.Append(")AS Row, T.*  from TS_CXS_YSJMXZXX T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            // Both bounds are formatted into the text as integers, and BETWEEN includes both ends,
            // so an endIndex below startIndex returns no rows.
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Pelbevio.eTax.Common.DBUtility.DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Replaces the rows for one key: the command from GetDeleteSql goes first, one insert per
        /// item follows, and the list goes to ExecuteSqlTran in one call. An empty inLst only
        /// deletes. A null inLst throws in the foreach before anything is executed.
        /// </summary>
        public void DeleteAddTran(string uuid, List<Pelbevio.eTax.TaxService.Model.TS_CXS_YSJMXZXX> inLst)
        {
            List<KeyValuePair<string, object>> cmds = new List<KeyValuePair<string, object>>();
            cmds.Add(this.GetDeleteSql(uuid));
            foreach (Pelbevio.eTax.TaxService.Model.TS_CXS_YSJMXZXX ytsCxsYsjmxzxx in inLst)
            {
                cmds.Add(this.GetAddSql(ytsCxsYsjmxzxx));
            }
            Pelbevio.eTax.Common.DBUtility.DbHelperSQL.ExecuteSqlTran(cmds);
        }

        /// <summary>
        /// Although the argument and parameter are named uuid, the where clause matches the ysuuid
        /// column. This clears every row linked to that value rather than a single row by uuid. The
        /// result is returned as an SQL text and parameter array pair for the command list.
        /// </summary>
        private KeyValuePair<string, object> GetDeleteSql(string uuid)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_CXS_YSJMXZXX ");
            builder.Append(" where ysuuid=@uuid ");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@uuid", SqlDbType.Char, 0x20) };
            parameterValues[0].Value = uuid;
            return new KeyValuePair<string, object>(builder.ToString(), parameterValues);
        }

        /// <summary>
        /// Builds the same insert as Add but returns it unexecuted as a text and parameter pair, so
        /// it can be queued in a transaction list. Its column list and parameter indexes must be
        /// kept in step with Add.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.TaxService.Model.TS_CXS_YSJMXZXX model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CXS_YSJMXZXX(");
            builder.Append("uuid,ysuuid,jmmj,yjmsje_1,jmsxmmc_1,ssjmxz_dm,jmfs_dm,jmsl,yxqq,yxqz,yxbz,lrr_dm,lrrq,xgr_dm,xgrq,sjgsdq,jmqxq,jmqxz,jmszjsr,jmed,jmfd,jmzlx_dm,jmslx_dm,jmsfcyz)");
            builder.Append(" values (");
            builder.Append("@uuid,@ysuuid,@jmmj,@yjmsje_1,@jmsxmmc_1,@ssjmxz_dm,@jmfs_dm,@jmsl,@yxqq,@yxqz,@yxbz,@lrr_dm,@lrrq,@xgr_dm,@xgrq,@sjgsdq,@jmqxq,@jmqxz,@jmszjsr,@jmed,@jmfd,@jmzlx_dm,@jmslx_dm,@jmsfcyz)");
            SqlParameter[] parameterValues = new SqlParameter[] { new SqlParameter("@uuid", SqlDbType.Char, 0x20), new SqlParameter("@ysuuid", SqlDbType.Char, 0x20), new SqlParameter("@jmmj", SqlDbType.Decimal, 9), new SqlParameter("@yjmsje_1", SqlDbType.Decimal, 9), new SqlParameter("@jmsxmmc_1", SqlDbType.Char, 450), new SqlParameter("@ssjmxz_dm", SqlDbType.Char, 10), new SqlParameter("@jmfs_dm", SqlDbType.Char, 2), new SqlParameter("@jmsl", SqlDbType.Decimal, 9), new SqlParameter("@yxqq", SqlDbType.Char, 20), new SqlParameter("@yxqz", SqlDbType.Char, 20), new SqlParameter("@yxbz", SqlDbType.Char, 1), new SqlParameter("@lrr_dm", SqlDbType.Char, 11), new SqlParameter("@lrrq", SqlDbType.Char, 20), new SqlParameter("@xgr_dm", SqlDbType.Char, 11), new SqlParameter("@xgrq", SqlDbType.Char, 20), new SqlParameter("@sjgsdq", SqlDbType.Char, 11), new SqlParameter("@jmqxq", SqlDbType.Char, 20),
                new SqlParameter("@jmqxz", SqlDbType.Char, 20), new SqlParameter("@jmszjsr", SqlDbType.Decimal, 9), new SqlParameter("@jmed", SqlDbType.Decimal, 9), new SqlParameter("@jmfd", SqlDbType.Decimal, 9), new SqlParameter("@jmzlx_dm", SqlDbType.Char, 3), new SqlParameter("@jmslx_dm", SqlDbType.Char, 5), new SqlParameter("@jmsfcyz", SqlDbType.Decimal, 9)
             };
            parameterValues[0].Value = model.uuid;
            parameterValues[1].Value = model.ysuuid;
            parameterValues[2].Value = model.jmmj;
            parameterValues[3].Value = model.yjmsje_1;
            parameterValues[4].Value = model.jmsxmmc_1;
            parameterValues[5].Value = model.ssjmxz_dm;
            parameterValues[6].Value = model.jmfs_dm;
            parameterValues[7].Value = model.jmsl;
            parameterValues[8].Value = model.yxqq;
            parameterValues[9].Value = model.yxqz;
            parameterValues[10].Value = model.yxbz;
            parameterValues[11].Value = model.lrr_dm;
            parameterValues[12].Value = model.lrrq;
            parameterValues[13].Value = model.xgr_dm;
            parameterValues[14].Value = model.xgrq;
            parameterValues[15].Value = model.sjgsdq;
            parameterValues[0x10].Value = model.jmqxq;
            parameterValues[0x11].Value = model.jmqxz;
            parameterValues[0x12].Value = model.jmszjsr;
            parameterValues[0x13].Value = model.jmed;
            parameterValues[20].Value = model.jmfd;
            parameterValues[0x15].Value = model.jmzlx_dm;
            parameterValues[0x16].Value = model.jmslx_dm;
            parameterValues[0x17].Value = model.jmsfcyz;
            return new KeyValuePair<string, object>(builder.ToString(), parameterValues);
        }
    }
}
