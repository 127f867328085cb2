/*
 * Converts between table TS_GL_G109000_2, keyed by BXH and LC with five decimal columns, and
 * Model.TS_GL_G109000_2 using DbHelperSQL. DataRowToModel serves GetModel, which fetches one row
 * by both keys, while GetList returns rows unconverted. Delete removes all rows of a BXH on its
 * own. DeleteAddTran does the same before inserting a new list, taking each insert's text and
 * parameters from GetAddSql.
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
    /// 数据访问类:TS_GL_G109000_2
    /// </summary>
    public class TS_GL_G109000_2
    {
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_GL_G109000_2");
        }
        /// <summary>
        /// Never returns null: a null row gives a fresh model with no column copied.
        /// </summary>
        public Model.TS_GL_G109000_2 DataRowToModel(DataRow row)
        {
            Model.TS_GL_G109000_2 model = new Model.TS_GL_G109000_2();
            if (row != null)
            {
                // The null check alone would let DBNull through; the empty-string test catches it
                // because DBNull's ToString is empty.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["GXHLJE"] != null) && (row["GXHLJE"].ToString() != ""))
                {
                    // A malformed decimal makes decimal.Parse throw, which ends the conversion
                    // with no partial model returned.
                    model.GXHLJE = decimal.Parse(row["GXHLJE"].ToString());
                }
                if ((row["JNFGNFGD"] != null) && (row["JNFGNFGD"].ToString() != ""))
                {
                    model.JNFGNFGD = decimal.Parse(row["JNFGNFGD"].ToString());
                }
                if ((row["JNGNFGD"] != null) && (row["JNGNFGD"].ToString() != ""))
                {
                    model.JNGNFGD = decimal.Parse(row["JNGNFGD"].ToString());
                }
                if ((row["JWFGNFGD"] != null) && (row["JWFGNFGD"].ToString() != ""))
                {
                    model.JWFGNFGD = decimal.Parse(row["JWFGNFGD"].ToString());
                }
                if ((row["JWGNFGD"] != null) && (row["JWGNFGD"].ToString() != ""))
                {
                    model.JWGNFGD = decimal.Parse(row["JWGNFGD"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// With strWhere "BXH=7 and LC=2" the text becomes the column list, " FROM TS_GL_G109000_2
        /// " and " where BXH=7 and LC=2"; whitespace alone gives no where clause.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,GXHLJE,JNFGNFGD,JNGNFGD,JWFGNFGD,JWGNFGD,LC ");
            builder.Append(" FROM TS_GL_G109000_2 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// The returned pair is only queued by DeleteAddTran; this method runs no SQL itself.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_GL_G109000_2 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_GL_G109000_2(");
            builder.Append("BXH,GXHLJE,JNFGNFGD,JNGNFGD,JWFGNFGD,JWGNFGD,LC)");
            builder.Append(" values (");
            builder.Append("@BXH,@GXHLJE,@JNFGNFGD,@JNGNFGD,@JWFGNFGD,@JWGNFGD,@LC)");
            // There are seven parameters in column order, with index 6 as LC, so adding a column
            // means updating the insert text, this array and the assignments together.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@GXHLJE", SqlDbType.Decimal, 9), new SqlParameter("@JNFGNFGD", SqlDbType.Decimal, 9), new SqlParameter("@JNGNFGD", SqlDbType.Decimal, 9), new SqlParameter("@JWFGNFGD", SqlDbType.Decimal, 9), new SqlParameter("@JWGNFGD", SqlDbType.Decimal, 9), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.GXHLJE;
            parameters[2].Value = model.JNFGNFGD;
            parameters[3].Value = model.JNGNFGD;
            parameters[4].Value = model.JWFGNFGD;
            parameters[5].Value = model.JWGNFGD;
            parameters[6].Value = model.LC;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Returns whether at least one row was removed; all LC rows of the BXH go together.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_GL_G109000_2 ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        public Model.TS_GL_G109000_2 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,GXHLJE,JNFGNFGD,JNGNFGD,JWFGNFGD,JWGNFGD,LC from TS_GL_G109000_2 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            // BXH and LC are passed as parameters; a match returns the first row's model,
            // otherwise null.
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Replaces all rows of inBXH: the delete is queued first, then one insert per list item in
        /// list order.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_GL_G109000_2> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_GL_G109000_2 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            // A null lst throws here, after the delete has been built but before anything is sent
            // to the database.
            foreach (Model.TS_GL_G109000_2 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // Nothing is returned; the outcome and any errors come from
            // DbHelperSQL.ExecuteSqlTran.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
