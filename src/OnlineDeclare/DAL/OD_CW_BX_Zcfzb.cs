/*
 * Reads and writes the OD_CW_BX_Zcfzb table, whose rows are keyed by the pair BXH and LC and hold
 * two decimals, QMYE and NCYE. The single-row methods run parameterized statements through
 * DbHelperSQL. The list, count and page queries splice caller-supplied filter and ordering text
 * into the SQL. DeleteAddTran replaces all rows of one BXH by passing the commands built by the
 * private GetDeleteSql and GetAddSql to DbHelperSQL.ExecuteSqlTran as one list. DataRowToModel
 * maps query rows back to models, and GetModel uses it for a single key.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using Pelbevio.eTax.OnlineDeclare.Model;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_CW_BX_Zcfzb
    {
        /// <summary>
        /// Replaces the rows of inBXH with inLst. The list holds the delete first, then one insert
        /// per model in list order, so three models give four commands. Each insert uses the
        /// model's own BXH, not inBXH. An empty inLst leaves just the delete.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_BX_Zcfzb> inLst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_CW_BX_Zcfzb z in inLst)
            {
                cmdList.Add(this.GetAddSql(z));
            }
            // Each entry pairs the SQL text with its SqlParameter array boxed as object, which is
            // the shape ExecuteSqlTran accepts.
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Decides through DbHelperSQL.Exists, based on a count(1) of rows with this BXH and LC.
        /// </summary>
        public bool Exists(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from OD_CW_BX_Zcfzb");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Inserts all four columns, key included. Returns true when ExecuteSql's result is above
        /// zero.
        /// </summary>
        public bool Add(Pelbevio.eTax.OnlineDeclare.Model.OD_CW_BX_Zcfzb model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_CW_BX_Zcfzb(");
            strSql.Append("BXH,LC,QMYE,NCYE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@QMYE,@NCYE)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@QMYE", SqlDbType.Decimal, 9), new SqlParameter("@NCYE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.QMYE;
            parameters[3].Value = model.NCYE;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Rewrites QMYE and NCYE of the row whose BXH and LC match the model; the key columns are
        /// never changed. If no row matches, nothing is inserted and the result is false.
        /// Parameters bind by name, so their order in the array need not follow the SQL text.
        /// </summary>
        public bool Update(Pelbevio.eTax.OnlineDeclare.Model.OD_CW_BX_Zcfzb model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update OD_CW_BX_Zcfzb set ");
            strSql.Append("QMYE=@QMYE,");
            strSql.Append("NCYE=@NCYE");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@QMYE", SqlDbType.Decimal, 9), new SqlParameter("@NCYE", SqlDbType.Decimal, 9), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = model.QMYE;
            parameters[1].Value = model.NCYE;
            parameters[2].Value = model.BXH;
            parameters[3].Value = model.LC;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        public bool Delete(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_CW_BX_Zcfzb ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Removes every row of one BXH whatever its LC; for example, BXH 5 with LC 1 to 40 loses
        /// all 40 rows.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_CW_BX_Zcfzb ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// A null row yields an all-default model. A DBNull column becomes an empty string through
        /// ToString and is skipped, so its property stays 0. Each listed column must exist in the
        /// row's table. Non-empty text that does not parse makes Parse throw.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_CW_BX_Zcfzb DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_CW_BX_Zcfzb model = new Pelbevio.eTax.OnlineDeclare.Model.OD_CW_BX_Zcfzb();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["QMYE"] != null) && (row["QMYE"].ToString() != ""))
                {
                    model.QMYE = decimal.Parse(row["QMYE"].ToString());
                }
                if ((row["NCYE"] != null) && (row["NCYE"].ToString() != ""))
                {
                    model.NCYE = decimal.Parse(row["NCYE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is appended verbatim after "where", so it must be a whole condition without
        /// that keyword. A blank string returns every row, and a null one throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,QMYE,NCYE ");
            strSql.Append(" FROM OD_CW_BX_Zcfzb ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A Top of 0 or below drops the top clause and returns all matching rows. filedOrder is
        /// always appended after "order by", so it must name a column, for example "LC desc".
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" BXH,LC,QMYE,NCYE ");
            strSql.Append(" FROM OD_CW_BX_Zcfzb ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM OD_CW_BX_Zcfzb ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // A null scalar from GetSingle is reported as 0.
            object obj = DbHelperSQL.GetSingle(strSql.ToString());
            if (obj == null)
            {
                return 0;
            }
            return Convert.ToInt32(obj);
        }

        /// <summary>
        /// Numbers rows from 1 with ROW_NUMBER and keeps those from startIndex to endIndex, both
        /// inclusive; with pages of 10, page 3 is 21 to 30. orderby gets the prefix "T.", so it
        /// must begin with a column of this table. A blank orderby falls back to LC descending.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.LC desc");
            }
            strSql.Append(")AS Row, T.*  from OD_CW_BX_Zcfzb T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Builds but does not run the same delete as Delete(int BXH), so DeleteAddTran can put it
        /// first in its list.
        /// </summary>
        private KeyValuePair<string, object> GetDeleteSql(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_CW_BX_Zcfzb ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds but does not run the same insert as Add, keeping the parameters with their SQL
        /// for the batch.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_CW_BX_Zcfzb model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_CW_BX_Zcfzb(");
            strSql.Append("BXH,LC,QMYE,NCYE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@QMYE,@NCYE)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@QMYE", SqlDbType.Decimal, 9), new SqlParameter("@NCYE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.QMYE;
            parameters[3].Value = model.NCYE;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Passes only the BXH column; LC plays no part.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "OD_CW_BX_Zcfzb");
        }

        /// <summary>
        /// Maps just the first row found for the full key and returns null when there is none,
        /// unlike DataRowToModel, which never returns null.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_CW_BX_Zcfzb GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select   BXH,LC,QMYE,NCYE from OD_CW_BX_Zcfzb ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }
    }
}
