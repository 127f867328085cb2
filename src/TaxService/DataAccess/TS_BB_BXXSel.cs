/*
 * Reads and writes TS_BB_BXXSel rows, made of the columns BDH, NSRSBH, OrderNo, SSSQ and UISZDM,
 * through DbHelperSQL. Each query that returns rows maps each DataRow through DataRowToModel, so
 * the SELECT column lists must keep naming every column that method reads. Keyed reads and the
 * delete bind their values as typed SqlParameter objects, while GetList appends a caller-built
 * predicate as text. Add relies on GetAddSql to pair the insert statement with its parameter
 * array.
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
    /// 数据访问类:TS_BB_BXXSel
    /// </summary>
    public class TS_BB_BXXSel
    {
        /// <summary>
        /// Copies one row into a new model; a null row yields an empty model, not null. A DBNull or
        /// empty value becomes "" through ToString and is skipped, so that property keeps its
        /// default. For example, BDH "12" becomes 12 through int.Parse, while a DBNull NSRSBH stays
        /// unset. Non-numeric text in BDH, OrderNo or UISZDM throws, and so does a column missing
        /// from the row.
        /// </summary>
        public Model.TS_BB_BXXSel DataRowToModel(DataRow row)
        {
            Model.TS_BB_BXXSel model = new Model.TS_BB_BXXSel();
            if (row != null)
            {
                if ((row["BDH"] != null) && (row["BDH"].ToString() != ""))
                {
                    model.BDH = int.Parse(row["BDH"].ToString());
                }
                if ((row["NSRSBH"] != null) && (row["NSRSBH"].ToString() != ""))
                {
                    model.NSRSBH = row["NSRSBH"].ToString();
                }
                if ((row["OrderNo"] != null) && (row["OrderNo"].ToString() != ""))
                {
                    model.OrderNo = int.Parse(row["OrderNo"].ToString());
                }
                if ((row["SSSQ"] != null) && (row["SSSQ"].ToString() != ""))
                {
                    model.SSSQ = row["SSSQ"].ToString();
                }
                if ((row["UISZDM"] != null) && (row["UISZDM"].ToString() != ""))
                {
                    model.UISZDM = int.Parse(row["UISZDM"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is placed after " where " exactly as given, so it must be a valid SQL predicate
        /// over these columns. Blank text returns the whole table, and null throws from Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BDH,NSRSBH,OrderNo,SSSQ,UISZDM ");
            builder.Append(" FROM TS_BB_BXXSel ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// The parameter array is stored as object in the pair, so Add must cast it back to
        /// SqlParameter[]. The index assignments must follow the column order in the insert text.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_BB_BXXSel model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_BB_BXXSel(");
            builder.Append("BDH,NSRSBH,OrderNo,SSSQ,UISZDM)");
            builder.Append(" values (");
            builder.Append("@BDH,@NSRSBH,@OrderNo,@SSSQ,@UISZDM)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BDH", SqlDbType.Int, 4), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 500), new SqlParameter("@OrderNo", SqlDbType.Int, 4), new SqlParameter("@SSSQ", SqlDbType.VarChar, 500), new SqlParameter("@UISZDM", SqlDbType.Int, 4) };
            parameters[0].Value = model.BDH;
            parameters[1].Value = model.NSRSBH;
            parameters[2].Value = model.OrderNo;
            parameters[3].Value = model.SSSQ;
            parameters[4].Value = model.UISZDM;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Returns true only when ExecuteSql reports a count above zero for the insert.
        /// </summary>
        public bool Add(Model.TS_BB_BXXSel model)
        {
            KeyValuePair<string, object> cmd = this.GetAddSql(model);
            if (DbHelperSQL.ExecuteSql(cmd.Key, (SqlParameter[])cmd.Value) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Matches on all four key columns and maps only the first returned row. It returns null
        /// when nothing matches, so callers must check the result before using it.
        /// </summary>
        public Model.TS_BB_BXXSel GetModel(string NSRSBH, int UISZDM, int BDH, string SSSQ)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BDH,NSRSBH,OrderNo,SSSQ,UISZDM from TS_BB_BXXSel ");
            builder.Append(" where NSRSBH=@NSRSBH and UISZDM=@UISZDM and BDH=@BDH and SSSQ=@SSSQ ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@NSRSBH", SqlDbType.VarChar, 500), new SqlParameter("@UISZDM", SqlDbType.Int, 4), new SqlParameter("@BDH", SqlDbType.Int, 4), new SqlParameter("@SSSQ", SqlDbType.VarChar, 500) };
            parameters[0].Value = NSRSBH;
            parameters[1].Value = UISZDM;
            parameters[2].Value = BDH;
            parameters[3].Value = SSSQ;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// BDH is not part of the filter, so one call removes every row for that NSRSBH, UISZDM and
        /// SSSQ combination. It returns false when no row matched.
        /// </summary>
        public bool Delete(string NSRSBH, int UISZDM, string SSSQ)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_BB_BXXSel ");
            builder.Append(" where NSRSBH=@NSRSBH and UISZDM=@UISZDM and SSSQ=@SSSQ ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@NSRSBH", SqlDbType.VarChar, 500), new SqlParameter("@UISZDM", SqlDbType.Int, 4), new SqlParameter("@SSSQ", SqlDbType.VarChar, 500) };
            parameters[0].Value = NSRSBH;
            parameters[1].Value = UISZDM;
            parameters[2].Value = SSSQ;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Uses the same three-column filter as Delete and returns an empty list, not null, when no
        /// rows match.
        /// </summary>
        public List<Model.TS_BB_BXXSel> GetModelList(string NSRSBH, int UISZDM, string SSSQ)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BDH,NSRSBH,OrderNo,SSSQ,UISZDM from TS_BB_BXXSel ");
            builder.Append(" where NSRSBH=@NSRSBH and UISZDM=@UISZDM and SSSQ=@SSSQ ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@NSRSBH", SqlDbType.VarChar, 500), new SqlParameter("@UISZDM", SqlDbType.Int, 4), new SqlParameter("@SSSQ", SqlDbType.VarChar, 500) };
            parameters[0].Value = NSRSBH;
            parameters[1].Value = UISZDM;
            parameters[2].Value = SSSQ;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            List<Model.TS_BB_BXXSel> list = new List<Model.TS_BB_BXXSel>();
            foreach (DataRow row in set.Tables[0].Rows)
            {
                list.Add(this.DataRowToModel(row));
            }
            return list;
        }
    }
}
