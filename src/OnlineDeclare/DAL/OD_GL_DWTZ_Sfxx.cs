/*
 * Reads and writes rows of the OD_GL_DWTZ_Sfxx table, which are found by BXH together with LC, and
 * converts them to and from the matching Model class. GetModel passes the first result row to
 * DataRowToModel, and GetList returns raw DataSets. DeleteAddTran replaces a whole BXH group: it
 * queues the command from GetDeleteSql ahead of one GetAddSql insert per model, then hands the
 * batch to DbHelperSQL.ExecuteSqlTran.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_GL_DWTZ_Sfxx
    {
        /// <summary>
        /// Removes every row with this BXH, whatever its LC. It returns true only when
        /// DbHelperSQL.ExecuteSql reports a count above zero, so a BXH with no rows gives false.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_DWTZ_Sfxx ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Returns null when no row has this BXH and LC pair. When several rows match, only the
        /// first row returned is mapped.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Sfxx GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,YNSSDE,SJNSE,SHLRE,SJSFBL,SDSL from OD_GL_DWTZ_Sfxx ");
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
        /// The delete is queued before the inserts so that it cannot remove the rows just added.
        /// Each insert takes BXH from its own model, not from inBXH. An empty list only clears the
        /// group. A null list throws at the foreach before anything is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Sfxx> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Sfxx g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is appended as text after WHERE. Blank or whitespace-only text returns the
        /// whole table, and null throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,YNSSDE,SJNSE,SHLRE,SJSFBL,SDSL ");
            strSql.Append(" FROM OD_GL_DWTZ_Sfxx ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// The row must contain all seven columns, because indexing a missing column throws. A
        /// database NULL comes back as DBNull.Value, whose ToString() is empty, so the second test
        /// skips it and the property keeps its default. A null row gives a model that holds only
        /// defaults.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Sfxx DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Sfxx model = new Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Sfxx();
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
                if ((row["YNSSDE"] != null) && (row["YNSSDE"].ToString() != ""))
                {
                    model.YNSSDE = decimal.Parse(row["YNSSDE"].ToString());
                }
                if ((row["SJNSE"] != null) && (row["SJNSE"].ToString() != ""))
                {
                    model.SJNSE = decimal.Parse(row["SJNSE"].ToString());
                }
                if ((row["SHLRE"] != null) && (row["SHLRE"].ToString() != ""))
                {
                    model.SHLRE = decimal.Parse(row["SHLRE"].ToString());
                }
                if ((row["SJSFBL"] != null) && (row["SJSFBL"].ToString() != ""))
                {
                    model.SJSFBL = decimal.Parse(row["SJSFBL"].ToString());
                }
                if ((row["SDSL"] != null) && (row["SDSL"].ToString() != ""))
                {
                    model.SDSL = decimal.Parse(row["SDSL"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds the same delete as Delete but does not run it. The key is the SQL text, and the
        /// value is the SqlParameter array boxed as object, which the consumer must cast back.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_DWTZ_Sfxx ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Each Value is set by index in the order of the column list. Adding a column therefore
        /// means changing the column list, the placeholders, the array and the index assignments
        /// together.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_DWTZ_Sfxx model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_DWTZ_Sfxx(");
            strSql.Append("BXH,LC,YNSSDE,SJNSE,SHLRE,SJSFBL,SDSL)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@YNSSDE,@SJNSE,@SHLRE,@SJSFBL,@SDSL)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@YNSSDE", SqlDbType.Decimal, 9), new SqlParameter("@SJNSE", SqlDbType.Decimal, 9), new SqlParameter("@SHLRE", SqlDbType.Decimal, 9), new SqlParameter("@SJSFBL", SqlDbType.Decimal, 9), new SqlParameter("@SDSL", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.YNSSDE;
            parameters[3].Value = model.SJNSE;
            parameters[4].Value = model.SHLRE;
            parameters[5].Value = model.SJSFBL;
            parameters[6].Value = model.SDSL;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
