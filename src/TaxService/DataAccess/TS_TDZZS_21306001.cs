/*
 * Reads and writes rows of table TS_TDZZS_21306001, keyed by BXH and LC, with the decimal amounts
 * PTJE, FPTJE, QTJE and HJ. It mirrors the shape of the TS_TDZZS_21305001 access class but uses
 * upper-case column and parameter names. GetModel and GetList read rows, and DataRowToModel maps a
 * row into the model. Delete removes one keyed row, and DeleteAddTran swaps out every row for a
 * BXH with a new list built by GetAddSql.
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
    /// 数据访问类:TS_TDZZS_21306001
    /// </summary>
    public class TS_TDZZS_21306001
    {
        /// <summary>
        /// Passes column BXH and this table to DbHelperSQL.GetMaxID and returns its result
        /// unchanged.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_TDZZS_21306001");
        }
        /// <summary>
        /// Column lookup by name on a DataRow ignores case unless the table is set case-sensitive,
        /// so "BXH" also matches a column named bxh. A null row gives back a model with default
        /// values.
        /// </summary>
        public Model.TS_TDZZS_21306001 DataRowToModel(DataRow row)
        {
            Model.TS_TDZZS_21306001 model = new Model.TS_TDZZS_21306001();
            if (row != null)
            {
                // DBNull.ToString() is empty, so NULL columns are skipped and keep the model's
                // defaults. A value that cannot be parsed throws FormatException.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.lc = int.Parse(row["LC"].ToString());
                }
                if ((row["PTJE"] != null) && (row["PTJE"].ToString() != ""))
                {
                    model.ptje = decimal.Parse(row["PTJE"].ToString());
                }
                if ((row["FPTJE"] != null) && (row["FPTJE"].ToString() != ""))
                {
                    model.fptje = decimal.Parse(row["FPTJE"].ToString());
                }
                if ((row["QTJE"] != null) && (row["QTJE"].ToString() != ""))
                {
                    model.qtje = decimal.Parse(row["QTJE"].ToString());
                }
                if ((row["HJ"] != null) && (row["HJ"].ToString() != ""))
                {
                    model.hj = decimal.Parse(row["HJ"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// The caller's strWhere is spliced in verbatim after WHERE, e.g. "LC=2" gives "... where
        /// LC=2". A whitespace-only string selects the whole table, and a null one throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,PTJE,FPTJE,QTJE,HJ ");
            builder.Append(" FROM TS_TDZZS_21306001 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Returns the insert SQL with its parameters without executing it. Parameters bind by
        /// name, so the array order only has to match the index assignments below.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_TDZZS_21306001 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_TDZZS_21306001(");
            builder.Append("BXH,LC,PTJE,FPTJE,QTJE,HJ)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@PTJE,@FPTJE,@QTJE,@HJ)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@PTJE", SqlDbType.Decimal, 9), new SqlParameter("@FPTJE", SqlDbType.Decimal, 9), new SqlParameter("@QTJE", SqlDbType.Decimal, 9), new SqlParameter("@HJ", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.ptje;
            parameters[3].Value = model.fptje;
            parameters[4].Value = model.qtje;
            parameters[5].Value = model.hj;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Returns true if one or more rows with this BXH and LC were removed.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_TDZZS_21306001 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns null on no match; otherwise only the first row of the first table is mapped.
        /// </summary>
        public Model.TS_TDZZS_21306001 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,PTJE,FPTJE,QTJE,HJ from TS_TDZZS_21306001 ");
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
        /// Builds one command list in which the delete of every row with BXH equal to inBXH comes
        /// ahead of one insert per item, then hands the list to ExecuteSqlTran. Run in list order,
        /// the old rows are gone before the new ones go in. Items keep their own BXH, so they must
        /// carry inBXH to replace the cleared set.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_TDZZS_21306001> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_TDZZS_21306001 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_TDZZS_21306001 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
