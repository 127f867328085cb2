/*
 * Reads, deletes and replaces rows of table OD_SD_FLZL_10 through the static DbHelperSQL helper,
 * and converts between DataRow values and the Model.OD_SD_FLZL_10 class. Single rows are looked up
 * by the pair BXH and LC. Deletes and rewrites act on the whole group of rows that share one BXH.
 * DeleteAddTran builds its command list from GetDeleteSql and GetAddSql, so the column lists in
 * those builders, GetModel, GetList and DataRowToModel must stay in step. The class holds no
 * state, so each call stands alone.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_FLZL_10
    {
        /// <summary>
        /// Removes every row with the given BXH, whatever its LC. Returns true when at least one
        /// row was deleted and false when no row carried that BXH.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_FLZL_10 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Only the first row of the result is mapped. When no row matches both BXH and LC, the
        /// method returns null rather than an empty model.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_10 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BQJTE,BQZHE,NSTZE,QCYE,QMYE from OD_SD_FLZL_10 ");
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

        /// <summary>
        /// The delete for inBXH goes first, then one insert per model in the order of lst, and the
        /// whole list goes to DbHelperSQL.ExecuteSqlTran in a single call. With an empty lst only
        /// the delete is sent, which clears the group. Each model's own BXH is inserted as is, so a
        /// model whose BXH differs from inBXH lands in another group.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_10> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_10 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is appended after " where " as raw SQL text, so it must be a complete
        /// condition. An empty or blank string returns all rows, and null throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BQJTE,BQZHE,NSTZE,QCYE,QMYE ");
            strSql.Append(" FROM OD_SD_FLZL_10 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row gives a model with every property at its default. A database NULL reads back
        /// as DBNull, whose ToString is empty, so the empty-string checks leave such fields at
        /// their defaults instead of letting Parse fail. Indexing a column the row lacks throws.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_10 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_10 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_10();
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
                if ((row["BQJTE"] != null) && (row["BQJTE"].ToString() != ""))
                {
                    model.BQJTE = decimal.Parse(row["BQJTE"].ToString());
                }
                if ((row["BQZHE"] != null) && (row["BQZHE"].ToString() != ""))
                {
                    model.BQZHE = decimal.Parse(row["BQZHE"].ToString());
                }
                if ((row["NSTZE"] != null) && (row["NSTZE"].ToString() != ""))
                {
                    model.NSTZE = decimal.Parse(row["NSTZE"].ToString());
                }
                if ((row["QCYE"] != null) && (row["QCYE"].ToString() != ""))
                {
                    model.QCYE = decimal.Parse(row["QCYE"].ToString());
                }
                if ((row["QMYE"] != null) && (row["QMYE"].ToString() != ""))
                {
                    model.QMYE = decimal.Parse(row["QMYE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the SQL text paired with its parameter array boxed as object, which is the shape
        /// DeleteAddTran collects. Nothing runs here.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_FLZL_10 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// The parameter array is filled by index, so indexes 0 to 6 must follow the declared order
        /// BXH, LC, BQJTE, BQZHE, NSTZE, QCYE, QMYE. The placeholders in the SQL text bind by name.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_10 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_FLZL_10(");
            strSql.Append("BXH,LC,BQJTE,BQZHE,NSTZE,QCYE,QMYE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BQJTE,@BQZHE,@NSTZE,@QCYE,@QMYE)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BQJTE", SqlDbType.Decimal, 9), new SqlParameter("@BQZHE", SqlDbType.Decimal, 9), new SqlParameter("@NSTZE", SqlDbType.Decimal, 9), new SqlParameter("@QCYE", SqlDbType.Decimal, 9), new SqlParameter("@QMYE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BQJTE;
            parameters[3].Value = model.BQZHE;
            parameters[4].Value = model.NSTZE;
            parameters[5].Value = model.QCYE;
            parameters[6].Value = model.QMYE;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
