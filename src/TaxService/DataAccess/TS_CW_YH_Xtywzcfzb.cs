/*
 * Loads and saves rows of table TS_CW_YH_Xtywzcfzb, with columns BXH, LC, NCJE and NMJE, as
 * Model.TS_CW_YH_Xtywzcfzb objects. GetList runs a select with an optional caller-written filter,
 * and DataRowToModel parses a single row. To save, DeleteAddTran queues a delete of one BXH and
 * then an insert per model from GetAddSql, and hands the list to DbHelperSQL.ExecuteSqlTran.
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
    /// 数据访问类:TS_CW_YH_Xtywzcfzb
    /// </summary>
    public class TS_CW_YH_Xtywzcfzb
    {
        public int GetMaxId()
        {
            // Delegates to DbHelperSQL.GetMaxID with column BXH and this table's name.
            return DbHelperSQL.GetMaxID("BXH", "TS_CW_YH_Xtywzcfzb");
        }
        public Model.TS_CW_YH_Xtywzcfzb DataRowToModel(DataRow row)
        {
            Model.TS_CW_YH_Xtywzcfzb model = new Model.TS_CW_YH_Xtywzcfzb();
            // When row is null, the model comes back with nothing assigned. Otherwise each of the
            // four columns is set only if its text is non-empty, which skips DBNull values. An
            // unparsable value throws a FormatException.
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
                if ((row["NCJE"] != null) && (row["NCJE"].ToString() != ""))
                {
                    model.NCJE = decimal.Parse(row["NCJE"].ToString());
                }
                if ((row["NMJE"] != null) && (row["NMJE"].ToString() != ""))
                {
                    model.NMJE = decimal.Parse(row["NMJE"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,NCJE,NMJE ");
            builder.Append(" FROM TS_CW_YH_Xtywzcfzb ");
            // If strWhere is empty or blank, the select has no where clause; a null strWhere
            // throws a NullReferenceException on Trim.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_CW_YH_Xtywzcfzb model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CW_YH_Xtywzcfzb(");
            builder.Append("BXH,LC,NCJE,NMJE)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@NCJE,@NMJE)");
            // The array order (BXH, LC, NCJE, NMJE) matches the index writes below; the names tie
            // each value to its placeholder.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@NCJE", SqlDbType.Decimal, 9), new SqlParameter("@NMJE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.NCJE;
            parameters[3].Value = model.NMJE;
            // The returned pair holds the insert text as its key and the parameter array as its
            // value.
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public void DeleteAddTran(int inBXH, List<Model.TS_CW_YH_Xtywzcfzb> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CW_YH_Xtywzcfzb ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                // The delete is queued first, so the previous rows of inBXH are gone before the
                // new rows are written. If an insert came first and shared that BXH, the delete
                // would remove it.
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_CW_YH_Xtywzcfzb item in lst)
            {
                // When lst is empty, only the delete is run.
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
