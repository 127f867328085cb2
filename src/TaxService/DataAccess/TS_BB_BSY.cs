/*
 * Reads and writes rows of TS_BB_BSY through DbHelperSQL. Query results become Model.TS_BB_BSY
 * objects through DataRowToModel, which both GetModel overloads apply to the first matching row.
 * Inserts take their SQL and parameters from GetAddSql after Add fills BXH from
 * DbHelperSQL.GetMaxID. Update and Delete locate a row by BXH, and the lookups match DJXH, BDH and
 * SSSQ, optionally with XMDM.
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
    /// 数据访问类:TS_BB_BSY
    /// </summary>
    public class TS_BB_BSY
    {
        /// <summary>
        /// Returns whatever DbHelperSQL.GetMaxID gives for BXH in this table. Add calls the helper
        /// directly rather than this method.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_BB_BSY");
        }
        /// <summary>
        /// Null, DBNull or empty columns keep the model's defaults, since DBNull.ToString() is an
        /// empty string. Each named column must exist in the row's table, or the indexer throws
        /// ArgumentException. A null row returns an empty model.
        /// </summary>
        public Model.TS_BB_BSY DataRowToModel(DataRow row)
        {
            Model.TS_BB_BSY model = new Model.TS_BB_BSY();
            if (row != null)
            {
                if ((row["BDH"] != null) && (row["BDH"].ToString() != ""))
                {
                    // int.Parse throws FormatException on non-integer text, so BDH, BXH and SFGSJY
                    // must hold whole numbers.
                    model.BDH = int.Parse(row["BDH"].ToString());
                }
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["DJXH"] != null) && (row["DJXH"].ToString() != ""))
                {
                    model.DJXH = row["DJXH"].ToString();
                }
                // JZSJ, QSSJ and SSSQ stay strings, and LRSJ is the only column parsed as a date.
                if ((row["JZSJ"] != null) && (row["JZSJ"].ToString() != ""))
                {
                    model.JZSJ = row["JZSJ"].ToString();
                }
                if ((row["LRSJ"] != null) && (row["LRSJ"].ToString() != ""))
                {
                    // DateTime.Parse reads the column's text using the current culture.
                    model.LRSJ = DateTime.Parse(row["LRSJ"].ToString());
                }
                if ((row["NSRSBH"] != null) && (row["NSRSBH"].ToString() != ""))
                {
                    model.NSRSBH = row["NSRSBH"].ToString();
                }
                if ((row["QSSJ"] != null) && (row["QSSJ"].ToString() != ""))
                {
                    model.QSSJ = row["QSSJ"].ToString();
                }
                if ((row["SFGSJY"] != null) && (row["SFGSJY"].ToString() != ""))
                {
                    model.SFGSJY = int.Parse(row["SFGSJY"].ToString());
                }
                if ((row["SSSQ"] != null) && (row["SSSQ"].ToString() != ""))
                {
                    model.SSSQ = row["SSSQ"].ToString();
                }
                if ((row["XMDM"] != null) && (row["XMDM"].ToString() != ""))
                {
                    model.XMDM = row["XMDM"].ToString();
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BDH,BXH,DJXH,JZSJ,LRSJ,NSRSBH,QSSJ,SFGSJY,SSSQ,XMDM ");
            builder.Append(" FROM TS_BB_BSY ");
            // strWhere must not be null because Trim is called on it. A blank string returns the
            // whole table, and other text is appended after where as given.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// The key holds the insert statement and the value holds the SqlParameter array boxed as
        /// object, so callers cast it back, as Add does.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_BB_BSY model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_BB_BSY(");
            builder.Append("BDH,BXH,DJXH,JZSJ,LRSJ,NSRSBH,QSSJ,SFGSJY,SSSQ,XMDM)");
            builder.Append(" values (");
            builder.Append("@BDH,@BXH,@DJXH,@JZSJ,@LRSJ,@NSRSBH,@QSSJ,@SFGSJY,@SSSQ,@XMDM)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BDH", SqlDbType.Int, 4), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@DJXH", SqlDbType.VarChar, 500), new SqlParameter("@JZSJ", SqlDbType.VarChar, 500), new SqlParameter("@LRSJ", SqlDbType.DateTime, 8), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 500), new SqlParameter("@QSSJ", SqlDbType.VarChar, 500), new SqlParameter("@SFGSJY", SqlDbType.Int, 4), new SqlParameter("@SSSQ", SqlDbType.VarChar, 500), new SqlParameter("@XMDM", SqlDbType.VarChar, 500) };
            // Values are assigned by index, so this order must stay aligned with the column list,
            // the placeholders and the array above.
            parameters[0].Value = model.BDH;
            parameters[1].Value = model.BXH;
            parameters[2].Value = model.DJXH;
            parameters[3].Value = model.JZSJ;
            parameters[4].Value = model.LRSJ;
            parameters[5].Value = model.NSRSBH;
            parameters[6].Value = model.QSSJ;
            parameters[7].Value = model.SFGSJY;
            parameters[8].Value = model.SSSQ;
            parameters[9].Value = model.XMDM;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Add(Model.TS_BB_BSY model)
        {
            // The caller's BXH is overwritten on the same model object, so after Add the object
            // carries the key it was inserted with.
            model.BXH = DbHelperSQL.GetMaxID("BXH", "TS_BB_BSY");
            KeyValuePair<string, object> cmd = this.GetAddSql(model);
            // Returns true only when ExecuteSql reports at least one affected row.
            if (DbHelperSQL.ExecuteSql(cmd.Key, (SqlParameter[])cmd.Value) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns false when no row has this BXH.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_BB_BSY ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        public bool Update(Model.TS_BB_BSY model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update TS_BB_BSY set ");
            // BXH is left out of the SET list and used only in WHERE, so an update cannot change a
            // row's key. A BXH that matches nothing returns false.
            builder.Append("BDH=@BDH,DJXH=@DJXH,JZSJ=@JZSJ,LRSJ=@LRSJ,NSRSBH=@NSRSBH,QSSJ=@QSSJ,SFGSJY=@SFGSJY,SSSQ=@SSSQ,XMDM=@XMDM");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BDH", SqlDbType.Int, 4), new SqlParameter("@DJXH", SqlDbType.VarChar, 500), new SqlParameter("@JZSJ", SqlDbType.VarChar, 500), new SqlParameter("@LRSJ", SqlDbType.DateTime, 8), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 500), new SqlParameter("@QSSJ", SqlDbType.VarChar, 500), new SqlParameter("@SFGSJY", SqlDbType.Int, 4), new SqlParameter("@SSSQ", SqlDbType.VarChar, 500), new SqlParameter("@XMDM", SqlDbType.VarChar, 500), new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = model.BDH;
            parameters[1].Value = model.DJXH;
            parameters[2].Value = model.JZSJ;
            parameters[3].Value = model.LRSJ;
            parameters[4].Value = model.NSRSBH;
            parameters[5].Value = model.QSSJ;
            parameters[6].Value = model.SFGSJY;
            parameters[7].Value = model.SSSQ;
            parameters[8].Value = model.XMDM;
            // @BXH is last at index 9, matching its position in the parameter array.
            parameters[9].Value = model.BXH;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        public Model.TS_BB_BSY GetModel(string DJXH, int BDH, string SSSQ)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BDH,BXH,DJXH,JZSJ,LRSJ,NSRSBH,QSSJ,SFGSJY,SSSQ,XMDM from TS_BB_BSY ");
            builder.Append(" where DJXH=@DJXH and BDH=@BDH and SSSQ=@SSSQ ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@DJXH", SqlDbType.VarChar, 500), new SqlParameter("@BDH", SqlDbType.Int, 4), new SqlParameter("@SSSQ", SqlDbType.VarChar, 500) };
            parameters[0].Value = DJXH;
            parameters[1].Value = BDH;
            parameters[2].Value = SSSQ;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            // Only the first row is mapped when several match, and no match returns null rather
            // than an empty model.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Works like the three-key lookup but narrows the match to one XMDM value.
        /// </summary>
        public Model.TS_BB_BSY GetModel(string DJXH, int BDH, string SSSQ, string XMDM)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BDH,BXH,DJXH,JZSJ,LRSJ,NSRSBH,QSSJ,SFGSJY,SSSQ,XMDM from TS_BB_BSY ");
            builder.Append(" where DJXH=@DJXH and BDH=@BDH and SSSQ=@SSSQ and XMDM=@XMDM ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@DJXH", SqlDbType.VarChar, 500), new SqlParameter("@BDH", SqlDbType.Int, 4), new SqlParameter("@SSSQ", SqlDbType.VarChar, 500), new SqlParameter("@XMDM", SqlDbType.VarChar, 500) };
            parameters[0].Value = DJXH;
            parameters[1].Value = BDH;
            parameters[2].Value = SSSQ;
            parameters[3].Value = XMDM;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
    }
}
