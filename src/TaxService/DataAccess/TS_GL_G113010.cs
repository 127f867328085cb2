/*
 * Maps rows of the TS_GL_G113010 table to and from Model.TS_GL_G113010 through DbHelperSQL.
 * GetModel looks up one row by BXH and LC and converts it with DataRowToModel, while GetList
 * returns raw rows for a caller's filter. DeleteAddTran rebuilds every row of one BXH. It queues a
 * delete, then one insert per model built by GetAddSql, and hands the whole list to
 * DbHelperSQL.ExecuteSqlTran. The class has no fields, so calls share no state.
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
    /// 数据访问类:TS_GL_G113010
    /// </summary>
    public class TS_GL_G113010
    {
        /// <summary>
        /// Passes the key column BXH and this table's name to DbHelperSQL.GetMaxID and returns its
        /// result unchanged.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_GL_G113010");
        }
        /// <summary>
        /// A property is set only when its cell has non-empty text. A DBNull cell converts to empty
        /// text, so that property keeps the value the new model started with. Int and decimal
        /// columns go through int.Parse and decimal.Parse, which throw on text that does not parse.
        /// </summary>
        public Model.TS_GL_G113010 DataRowToModel(DataRow row)
        {
            Model.TS_GL_G113010 model = new Model.TS_GL_G113010();
            // A null row gives back an empty model, never null.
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
                if ((row["RQ"] != null) && (row["RQ"].ToString() != ""))
                {
                    model.RQ = row["RQ"].ToString();
                }
                if ((row["JWGNJY"] != null) && (row["JWGNJY"].ToString() != ""))
                {
                    model.JWGNJY = decimal.Parse(row["JWGNJY"].ToString());
                }
                if ((row["JWFGNJY"] != null) && (row["JWFGNJY"].ToString() != ""))
                {
                    model.JWFGNJY = decimal.Parse(row["JWFGNJY"].ToString());
                }
                if ((row["JNGNJY"] != null) && (row["JNGNJY"].ToString() != ""))
                {
                    model.JNGNJY = decimal.Parse(row["JNGNJY"].ToString());
                }
                if ((row["JNFGNJY"] != null) && (row["JNFGNJY"].ToString() != ""))
                {
                    model.JNFGNJY = decimal.Parse(row["JNFGNJY"].ToString());
                }
                if ((row["HJ"] != null) && (row["HJ"].ToString() != ""))
                {
                    model.HJ = decimal.Parse(row["HJ"].ToString());
                }
                if ((row["HFBZSM"] != null) && (row["HFBZSM"].ToString() != ""))
                {
                    model.HFBZSM = row["HFBZSM"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is appended unchanged after " where ", so it must be a complete SQL condition
        /// such as "BXH=7". Empty or blank text returns every row, and a null strWhere throws at
        /// Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,RQ,JWGNJY,JWFGNJY,JNGNJY,JNFGNJY,HJ,HFBZSM ");
            builder.Append(" FROM TS_GL_G113010 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds but does not run one insert. The pair's key is the SQL text and its value is the
        /// SqlParameter array, the form DeleteAddTran collects.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_GL_G113010 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_GL_G113010(");
            builder.Append("BXH,LC,RQ,JWGNJY,JWFGNJY,JNGNJY,JNFGNJY,HJ,HFBZSM)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@RQ,@JWGNJY,@JWFGNJY,@JNGNJY,@JNFGNJY,@HJ,@HFBZSM)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@RQ", SqlDbType.VarChar, 500), new SqlParameter("@JWGNJY", SqlDbType.Decimal, 9), new SqlParameter("@JWFGNJY", SqlDbType.Decimal, 9), new SqlParameter("@JNGNJY", SqlDbType.Decimal, 9), new SqlParameter("@JNFGNJY", SqlDbType.Decimal, 9), new SqlParameter("@HJ", SqlDbType.Decimal, 9), new SqlParameter("@HFBZSM", SqlDbType.VarChar, 500) };
            // These indexes follow the array order, which follows the column list, so a new column
            // must be added in all three places at matching positions.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.RQ;
            parameters[3].Value = model.JWGNJY;
            parameters[4].Value = model.JWFGNJY;
            parameters[5].Value = model.JNGNJY;
            parameters[6].Value = model.JNFGNJY;
            parameters[7].Value = model.HJ;
            parameters[8].Value = model.HFBZSM;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes every row with this BXH whatever its LC, so rows (7,1) and (7,2) both go for BXH
        /// 7. It returns true when ExecuteSql returns more than zero.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_GL_G113010 ");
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
        /// Only the first matching row is mapped, and no match returns null.
        /// </summary>
        public Model.TS_GL_G113010 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,RQ,JWGNJY,JWFGNJY,JNGNJY,JNFGNJY,HJ,HFBZSM from TS_GL_G113010 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// For inBXH 5 and three models, the command list holds four entries: the delete for BXH 5,
        /// then three inserts in list order. An empty list still queues the delete, leaving no rows
        /// for that BXH. A null list throws in the foreach before anything is sent.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_GL_G113010> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_GL_G113010 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_GL_G113010 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
