/*
 * Manages rows of TS_TDZZS_21302001, keyed by bxh together with lc, through DbHelperSQL. It offers
 * single-row Exists, Add, Update, Delete and GetModel, free-filter queries (GetList,
 * GetRecordCount and the numbered page query GetListByPage), and the batch DeleteAddTran.
 * DeleteAddTran combines GetDeleteSql and GetAddSql into one ordered list for ExecuteSqlTran. Add
 * and GetAddSql build the same insert, but Add runs it at once while GetAddSql only returns it for
 * batching. The class keeps no state between calls.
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

    public class TS_TDZZS_21302001
    {
        public TS_TDZZS_21302001()
        {
        }

        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("bxh", "TS_TDZZS_21302001");
        }

        /// <summary>
        /// Builds a count(1) query for the bxh and lc pair and returns whatever DbHelperSQL.Exists
        /// makes of that query.
        /// </summary>
        public bool Exists(int bxh, int lc)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from TS_TDZZS_21302001");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameterArray1 = new SqlParameter[] { new SqlParameter("@bxh", System.Data.SqlDbType.Int, 4), new SqlParameter("@lc", System.Data.SqlDbType.Int, 4) };
            parameterArray1[0].Value = bxh;
            parameterArray1[1].Value = lc;
            return DbHelperSQL.Exists(builder.ToString(), parameterArray1);
        }

        /// <summary>
        /// Inserts one row immediately and returns true only when ExecuteSql's result is above
        /// zero. A row that already has the same bxh and lc is not checked for here.
        /// </summary>
        public bool Add(Pelbevio.eTax.TaxService.Model.TS_TDZZS_21302001 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_TDZZS_21302001(");
            builder.Append("bxh,lc,ptje,fptje,qtje,hj)");
            builder.Append(" values (");
            builder.Append("@bxh,@lc,@ptje,@fptje,@qtje,@hj)");
            SqlParameter[] parameterArray1 = new SqlParameter[] { new SqlParameter("@bxh", System.Data.SqlDbType.Int, 4), new SqlParameter("@lc", System.Data.SqlDbType.Int, 4), new SqlParameter("@ptje", System.Data.SqlDbType.Decimal, 0x12), new SqlParameter("@fptje", System.Data.SqlDbType.Decimal, 0x12), new SqlParameter("@qtje", System.Data.SqlDbType.Decimal, 0x12), new SqlParameter("@hj", System.Data.SqlDbType.Decimal, 0x12) };
            parameterArray1[0].Value = model.bxh;
            parameterArray1[1].Value = model.lc;
            parameterArray1[2].Value = model.ptje;
            parameterArray1[3].Value = model.fptje;
            parameterArray1[4].Value = model.qtje;
            parameterArray1[5].Value = model.hj;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameterArray1) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Overwrites the four amounts of the row found by bxh and lc. It returns false when
        /// ExecuteSql's result is not above zero, such as when no row has that key.
        /// </summary>
        public bool Update(Pelbevio.eTax.TaxService.Model.TS_TDZZS_21302001 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update TS_TDZZS_21302001 set ");
            builder.Append("ptje=@ptje,");
            builder.Append("fptje=@fptje,");
            builder.Append("qtje=@qtje,");
            builder.Append("hj=@hj");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            // The array lists the key parameters last, unlike the SQL text. SqlClient binds
            // parameters by name, so only the index used in each assignment below must match the
            // array.
            SqlParameter[] parameterArray1 = new SqlParameter[] { new SqlParameter("@ptje", System.Data.SqlDbType.Decimal, 0x12), new SqlParameter("@fptje", System.Data.SqlDbType.Decimal, 0x12), new SqlParameter("@qtje", System.Data.SqlDbType.Decimal, 0x12), new SqlParameter("@hj", System.Data.SqlDbType.Decimal, 0x12), new SqlParameter("@bxh", System.Data.SqlDbType.Int, 4), new SqlParameter("@lc", System.Data.SqlDbType.Int, 4) };
            parameterArray1[0].Value = model.ptje;
            parameterArray1[1].Value = model.fptje;
            parameterArray1[2].Value = model.qtje;
            parameterArray1[3].Value = model.hj;
            parameterArray1[4].Value = model.bxh;
            parameterArray1[5].Value = model.lc;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameterArray1) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Deletes exactly one bxh and lc pair, unlike GetDeleteSql, which clears every lc under a
        /// bxh.
        /// </summary>
        public bool Delete(int bxh, int lc)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_TDZZS_21302001 ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameterArray1 = new SqlParameter[] { new SqlParameter("@bxh", System.Data.SqlDbType.Int, 4), new SqlParameter("@lc", System.Data.SqlDbType.Int, 4) };
            parameterArray1[0].Value = bxh;
            parameterArray1[1].Value = lc;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameterArray1) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Uses top 1, so at most one row comes back, and returns null when no row matches.
        /// </summary>
        public Pelbevio.eTax.TaxService.Model.TS_TDZZS_21302001 GetModel(int bxh, int lc)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1 bxh,lc,ptje,fptje,qtje,hj from TS_TDZZS_21302001 ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameterArray1 = new SqlParameter[] { new SqlParameter("@bxh", System.Data.SqlDbType.Int, 4), new SqlParameter("@lc", System.Data.SqlDbType.Int, 4) };
            parameterArray1[0].Value = bxh;
            parameterArray1[1].Value = lc;
            DataSet set1 = DbHelperSQL.Query(builder.ToString(), parameterArray1);
            if (set1.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set1.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// The four amounts are nullable; a column that is NULL or empty leaves its field null,
        /// while a value is parsed and wrapped in a decimal?.
        /// </summary>
        public Pelbevio.eTax.TaxService.Model.TS_TDZZS_21302001 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.TaxService.Model.TS_TDZZS_21302001 tdzzs_ = new Pelbevio.eTax.TaxService.Model.TS_TDZZS_21302001();
            if (row != null)
            {
                if ((row["bxh"] != null) && (row["bxh"].ToString() != ""))
                {
                    tdzzs_.bxh = int.Parse(row["bxh"].ToString());
                }
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    tdzzs_.lc = int.Parse(row["lc"].ToString());
                }
                if ((row["ptje"] != null) && (row["ptje"].ToString() != ""))
                {
                    tdzzs_.ptje = new decimal?(decimal.Parse(row["ptje"].ToString()));
                }
                if ((row["fptje"] != null) && (row["fptje"].ToString() != ""))
                {
                    tdzzs_.fptje = new decimal?(decimal.Parse(row["fptje"].ToString()));
                }
                if ((row["qtje"] != null) && (row["qtje"].ToString() != ""))
                {
                    tdzzs_.qtje = new decimal?(decimal.Parse(row["qtje"].ToString()));
                }
                if ((row["hj"] != null) && (row["hj"].ToString() != ""))
                {
                    tdzzs_.hj = new decimal?(decimal.Parse(row["hj"].ToString()));
                }
            }
            return tdzzs_;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,ptje,fptje,qtje,hj ");
            builder.Append(" FROM TS_TDZZS_21302001 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Top values of zero or below add no top clause. filedOrder is appended after "order by"
        /// in every case, so the caller must pass a valid ordering expression.
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            if (Top > 0)
            {
                builder.Append(" top " + Top.ToString());
            }
            builder.Append(" bxh,lc,ptje,fptje,qtje,hj ");
            builder.Append(" FROM TS_TDZZS_21302001 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(builder.ToString());
        }

        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM TS_TDZZS_21302001 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            object obj = DbHelperSQL.GetSingle(builder.ToString());
            // A null result from GetSingle is reported as zero rows; any other result is converted
            // with Convert.ToInt32.
            if (obj == null)
            {
                return 0;
            }
            return Convert.ToInt32(obj);
        }

        /// <summary>
        /// Numbers the filtered rows with ROW_NUMBER, starting at 1, and keeps those whose number
        /// lies between startIndex and endIndex, both ends included. With ten rows per page,
        /// startIndex 11 and endIndex 20 return the second page. Each returned row also carries the
        /// extra Row column.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM ( ");
            builder.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // The text is prefixed with "T.", so it must begin with a column of alias T, such
                // as "bxh desc". A blank value falls back to lc descending, while a null value
                // throws on Trim.
                builder.Append("order by T." + orderby);
            }
            else
            {
                builder.Append("order by T.lc desc");
            }
            builder.Append(")AS Row, T.*  from TS_TDZZS_21302001 T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                builder.Append(" WHERE " + strWhere);
            }
            builder.Append(" ) TT");
            // Both indexes are formatted as integers into the SQL text, and the window applies
            // after the WHERE filter.
            builder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Clears every row under inBXH and then inserts each model in inLst, sending all of it as
        /// one list to ExecuteSqlTran. The delete has to be queued first, or it would remove the
        /// inserted rows that share that bxh. An empty list only clears inBXH, and a null list
        /// throws in the loop before anything runs.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_TDZZS_21302001> inLst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.TaxService.Model.TS_TDZZS_21302001 tdzzs_ in inLst)
            {
                cmdList.Add(this.GetAddSql(tdzzs_));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Returns the delete for every row under one bxh as a SQL and parameter pair, so it can be
        /// batched with inserts.
        /// </summary>
        private KeyValuePair<string, object> GetDeleteSql(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_TDZZS_21302001 ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", System.Data.SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }

        /// <summary>
        /// Returns the same insert that Add runs, but unexecuted, as a SQL and parameter pair for
        /// DeleteAddTran.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.TaxService.Model.TS_TDZZS_21302001 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_TDZZS_21302001(");
            builder.Append("bxh,lc,ptje,fptje,qtje,hj)");
            builder.Append(" values (");
            builder.Append("@bxh,@lc,@ptje,@fptje,@qtje,@hj)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", System.Data.SqlDbType.Int, 4), new SqlParameter("@lc", System.Data.SqlDbType.Int, 4), new SqlParameter("@ptje", System.Data.SqlDbType.Decimal, 0x12), new SqlParameter("@fptje", System.Data.SqlDbType.Decimal, 0x12), new SqlParameter("@qtje", System.Data.SqlDbType.Decimal, 0x12), new SqlParameter("@hj", System.Data.SqlDbType.Decimal, 0x12) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.ptje;
            parameters[3].Value = model.fptje;
            parameters[4].Value = model.qtje;
            parameters[5].Value = model.hj;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
    }
}
