/*
 * Maps table OD_GL_G107000_2 to and from Model.OD_GL_G107000_2 through the static DbHelperSQL
 * helper, and keeps no state between calls. Add, Update and the Delete overloads each run one
 * parameterised statement. DeleteAddTran instead collects command pairs from GetDeleteSql and
 * GetAddSql and hands the whole list to DbHelperSQL.ExecuteSqlTran in one call. Reads query into a
 * DataSet, then either map the first row of its first table with DataRowToModel or return the
 * DataSet as is. BXH, alone or with LC, is what every lookup, delete and update filters on.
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
    using System.Windows.Forms;

    public class OD_GL_G107000_2
    {
        /// <summary>
        /// Inserts one row with all nine columns and returns true when the count from
        /// DbHelperSQL.ExecuteSql is above zero. Its SQL text is the same as GetAddSql's, so a
        /// column added to one must be added to the other.
        /// </summary>
        public bool Add(Model.OD_GL_G107000_2 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_G107000_2(");
            strSql.Append("BXH,LC,GLFMC,GLJYNR,JDJE,BNSJZYTS,JWGLJYJE,JNGLJYJE,NDPJGNZQTZJE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@GLFMC,@GLJYNR,@JDJE,@BNSJZYTS,@JWGLJYJE,@JNGLJYJE,@NDPJGNZQTZJE)");
            // Each slot here is paired by index with the model property assigned to it below;
            // moving an entry in this array without moving its assignment binds a value to the
            // wrong parameter name.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@GLFMC", SqlDbType.VarChar, 200), new SqlParameter("@GLJYNR", SqlDbType.VarChar, 500), new SqlParameter("@JDJE", SqlDbType.Decimal, 9), new SqlParameter("@BNSJZYTS", SqlDbType.Decimal, 9), new SqlParameter("@JWGLJYJE", SqlDbType.Decimal, 9), new SqlParameter("@JNGLJYJE", SqlDbType.Decimal, 9), new SqlParameter("@NDPJGNZQTZJE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.GLFMC;
            parameters[3].Value = model.GLJYNR;
            parameters[4].Value = model.JDJE;
            parameters[5].Value = model.BNSJZYTS;
            parameters[6].Value = model.JWGLJYJE;
            parameters[7].Value = model.JNGLJYJE;
            parameters[8].Value = model.NDPJGNZQTZJE;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Replaces the rows for inBXH with the rows in inLst as one batch. The delete pair is
        /// placed first, ahead of every insert pair, so when the list runs in order, inserted rows
        /// with the same BXH are not wiped by it. An empty inLst leaves only the delete, which
        /// clears that BXH. Each row keeps its own BXH, and nothing here checks that it equals
        /// inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.OD_GL_G107000_2> inLst)
        {
            List<KeyValuePair<string, object>> myCommondInfoList = new List<KeyValuePair<string, object>>();
            myCommondInfoList.Add(this.GetDeleteSql(inBXH));
            foreach (Model.OD_GL_G107000_2 zBH in inLst)
            {
                myCommondInfoList.Add(this.GetAddSql(zBH));
            }
            DbHelperSQL.ExecuteSqlTran(myCommondInfoList);
        }

        /// <summary>
        /// Removes every row with this BXH, whatever its LC, and returns false when the helper
        /// reports no affected rows.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_G107000_2 ");
            strSql.Append(" where BXH=@BXH  ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Narrows the delete to the single BXH and LC pair.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_G107000_2 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Builds the same insert as Add but does not run it. The key is the SQL text and the value
        /// is the SqlParameter array boxed as object, which is the pair shape DeleteAddTran
        /// collects for ExecuteSqlTran.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.OD_GL_G107000_2 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_G107000_2(");
            strSql.Append("BXH,LC,GLFMC,GLJYNR,JDJE,BNSJZYTS,JWGLJYJE,JNGLJYJE,NDPJGNZQTZJE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@GLFMC,@GLJYNR,@JDJE,@BNSJZYTS,@JWGLJYJE,@JNGLJYJE,@NDPJGNZQTZJE)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@GLFMC", SqlDbType.VarChar, 200), new SqlParameter("@GLJYNR", SqlDbType.VarChar, 500), new SqlParameter("@JDJE", SqlDbType.Decimal, 9), new SqlParameter("@BNSJZYTS", SqlDbType.Decimal, 9), new SqlParameter("@JWGLJYJE", SqlDbType.Decimal, 9), new SqlParameter("@JNGLJYJE", SqlDbType.Decimal, 9), new SqlParameter("@NDPJGNZQTZJE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.GLFMC;
            parameters[3].Value = model.GLJYNR;
            parameters[4].Value = model.JDJE;
            parameters[5].Value = model.BNSJZYTS;
            parameters[6].Value = model.JWGLJYJE;
            parameters[7].Value = model.JNGLJYJE;
            parameters[8].Value = model.NDPJGNZQTZJE;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Delete pair that heads DeleteAddTran's list; it clears all LC values under the BXH.
        /// </summary>
        private KeyValuePair<string, object> GetDeleteSql(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_G107000_2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Counts rows that match both keys and passes the text to DbHelperSQL.Exists for the true
        /// or false result.
        /// </summary>
        public bool Exists(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from OD_GL_G107000_2");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// There is no ORDER BY, so when several rows share this BXH, SQL Server decides which one
        /// top 1 returns. A caller that needs a given LC should use the two-key overload. Returns
        /// null when no row matches.
        /// </summary>
        public Model.OD_GL_G107000_2 GetModel(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 BXH,LC,GLFMC,GLJYNR,JDJE,BNSJZYTS,JWGLJYJE,JNGLJYJE,NDPJGNZQTZJE from OD_GL_G107000_2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            Model.OD_GL_G107000_2 model = new Model.OD_GL_G107000_2();
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            return ((ds.Tables[0].Rows.Count <= 0) ? null : this.DataRowToModel(ds.Tables[0].Rows[0]));
        }

        public Model.OD_GL_G107000_2 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 BXH,LC,GLFMC,GLJYNR,JDJE,BNSJZYTS,JWGLJYJE,JNGLJYJE,NDPJGNZQTZJE from OD_GL_G107000_2 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            Model.OD_GL_G107000_2 model = new Model.OD_GL_G107000_2();
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            return ((ds.Tables[0].Rows.Count <= 0) ? null : this.DataRowToModel(ds.Tables[0].Rows[0]));
        }

        /// <summary>
        /// Delegates to DbHelperSQL.GetMaxID with column BXH and this table's name.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "OD_GL_G107000_2");
        }

        /// <summary>
        /// A Top of zero or less leaves out the TOP clause, and a blank strWhere leaves out WHERE.
        /// Both strWhere and filedOrder are spliced in as SQL text. filedOrder always follows order
        /// by, so it must be a non-empty ordering expression. For example, Top 10, strWhere
        /// "LC&gt;1" and filedOrder "LC" give select top 10 ... FROM OD_GL_G107000_2 where LC&gt;1
        /// order by LC. A null strWhere throws on Trim.
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" BXH,LC,GLFMC,GLJYNR,JDJE,BNSJZYTS,JWGLJYJE,JNGLJYJE,NDPJGNZQTZJE ");
            strSql.Append(" FROM OD_GL_G107000_2 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Uses the same column list as the three-argument overload but has no TOP and no ordering,
        /// so rows come back in whatever order SQL Server yields.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,GLFMC,GLJYNR,JDJE,BNSJZYTS,JWGLJYJE,JNGLJYJE,NDPJGNZQTZJE ");
            strSql.Append(" FROM OD_GL_G107000_2 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// ROW_NUMBER numbers the filtered rows from 1 in the chosen order, and the outer query
        /// keeps numbers from startIndex to endIndex, both ends included. For example, 11 and 20
        /// return the eleventh to twentieth rows, ten in all. Each result row carries an extra Row
        /// column before the table's own columns.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby gets the prefix "T.", so it should start with a column name of this table. A
            // blank value falls back to LC descending, and a null one throws on Trim.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.LC desc");
            }
            strSql.Append(")AS Row, T.*  from OD_GL_G107000_2 T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Counts the rows matching strWhere, or all rows when it is blank; a null scalar from the
        /// helper is read as 0.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM OD_GL_G107000_2 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = DbHelperSQL.GetSingle(strSql.ToString());
            return ((obj == null) ? 0 : Convert.ToInt32(obj));
        }

        /// <summary>
        /// Fills a new model from a row with the columns selected above; a null row yields a
        /// default model, not null. A DBNull cell turns into an empty string through ToString, so
        /// NULL numeric columns are skipped and keep the model's own value, while the two text
        /// columns become empty strings. A column missing from the row's table makes the indexer
        /// throw.
        /// </summary>
        public Model.OD_GL_G107000_2 DataRowToModel(DataRow row)
        {
            Model.OD_GL_G107000_2 model = new Model.OD_GL_G107000_2();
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
                if (row["GLFMC"] != null)
                {
                    model.GLFMC = row["GLFMC"].ToString();
                }
                if (row["GLJYNR"] != null)
                {
                    model.GLJYNR = row["GLJYNR"].ToString();
                }
                if ((row["JDJE"] != null) && (row["JDJE"].ToString() != ""))
                {
                    // decimal.Parse reads the text in the current culture, the same culture
                    // ToString wrote it in, so the value round-trips.
                    model.JDJE = new decimal?(decimal.Parse(row["JDJE"].ToString()));
                }
                if ((row["BNSJZYTS"] != null) && (row["BNSJZYTS"].ToString() != ""))
                {
                    model.BNSJZYTS = new decimal?(decimal.Parse(row["BNSJZYTS"].ToString()));
                }
                if ((row["JWGLJYJE"] != null) && (row["JWGLJYJE"].ToString() != ""))
                {
                    model.JWGLJYJE = new decimal?(decimal.Parse(row["JWGLJYJE"].ToString()));
                }
                if ((row["JNGLJYJE"] != null) && (row["JNGLJYJE"].ToString() != ""))
                {
                    model.JNGLJYJE = new decimal?(decimal.Parse(row["JNGLJYJE"].ToString()));
                }
                if ((row["NDPJGNZQTZJE"] != null) && (row["NDPJGNZQTZJE"].ToString() != ""))
                {
                    model.NDPJGNZQTZJE = new decimal?(decimal.Parse(row["NDPJGNZQTZJE"].ToString()));
                }
            }
            return model;
        }

        /// <summary>
        /// Rewrites the seven non-key columns of the row matching BXH and LC; the two keys are
        /// never changed. Returns false when the helper reports no matched row.
        /// </summary>
        public bool Update(Model.OD_GL_G107000_2 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update OD_GL_G107000_2 set ");
            strSql.Append("GLFMC=@GLFMC,");
            strSql.Append("GLJYNR=@GLJYNR,");
            strSql.Append("JDJE=@JDJE,");
            strSql.Append("BNSJZYTS=@BNSJZYTS,");
            strSql.Append("JWGLJYJE=@JWGLJYJE,");
            strSql.Append("JNGLJYJE=@JNGLJYJE,");
            strSql.Append("NDPJGNZQTZJE=@NDPJGNZQTZJE");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@GLFMC", SqlDbType.VarChar, 200), new SqlParameter("@GLJYNR", SqlDbType.VarChar, 500), new SqlParameter("@JDJE", SqlDbType.Decimal, 9), new SqlParameter("@BNSJZYTS", SqlDbType.Decimal, 9), new SqlParameter("@JWGLJYJE", SqlDbType.Decimal, 9), new SqlParameter("@JNGLJYJE", SqlDbType.Decimal, 9), new SqlParameter("@NDPJGNZQTZJE", SqlDbType.Decimal, 9), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = model.GLFMC;
            parameters[1].Value = model.GLJYNR;
            parameters[2].Value = model.JDJE;
            parameters[3].Value = model.BNSJZYTS;
            parameters[4].Value = model.JWGLJYJE;
            parameters[5].Value = model.JNGLJYJE;
            parameters[6].Value = model.NDPJGNZQTZJE;
            parameters[7].Value = model.BXH;
            parameters[8].Value = model.LC;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }
    }
}
