/*
 * Reads, deletes and replaces rows of the TS_YANYS_22001002 table through the DbHelperSQL helper,
 * mapping each row to the Model class of the same name. Each method builds its SQL in a
 * StringBuilder and binds key values as SqlParameter objects, except GetList, which appends a
 * caller-supplied condition as text. DataRowToModel is the only code here that turns result
 * columns into model fields, so GetModel relies on selecting exactly the column names it reads.
 * DeleteAddTran queues one delete by BXH followed by one insert per model from GetAddSql, and
 * hands the whole list to ExecuteSqlTran in a single call.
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
    /// 数据访问类:TS_YANYS_22001002
    /// </summary>
    public class TS_YANYS_22001002
    {
        /// <summary>
        /// Passes the BXH column and this table's name to DbHelperSQL.GetMaxID and returns whatever
        /// that helper computes.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_YANYS_22001002");
        }
        /// <summary>
        /// Every column named below must exist in row's table, because the DataRow indexer throws
        /// for an unknown column; GetList and GetModel select all eight. A database NULL arrives as
        /// DBNull, whose ToString is empty, so that field keeps its default: a row with DWJE 12.50
        /// and SGSL NULL gives dwje 12.50 and leaves sgsl unset. int.Parse and decimal.Parse follow
        /// the current culture and throw on text they cannot read. A null row yields an empty model
        /// rather than null.
        /// </summary>
        public Model.TS_YANYS_22001002 DataRowToModel(DataRow row)
        {
            Model.TS_YANYS_22001002 model = new Model.TS_YANYS_22001002();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.lc = int.Parse(row["LC"].ToString());
                }
                if ((row["XM"] != null) && (row["XM"].ToString() != ""))
                {
                    model.xm = row["XM"].ToString();
                }
                if ((row["DJ"] != null) && (row["DJ"].ToString() != ""))
                {
                    model.dj = row["DJ"].ToString();
                }
                if ((row["DWJE"] != null) && (row["DWJE"].ToString() != ""))
                {
                    model.dwje = decimal.Parse(row["DWJE"].ToString());
                }
                if ((row["SGSL"] != null) && (row["SGSL"].ToString() != ""))
                {
                    model.sgsl = decimal.Parse(row["SGSL"].ToString());
                }
                if ((row["SGJK"] != null) && (row["SGJK"].ToString() != ""))
                {
                    model.sgjk = decimal.Parse(row["SGJK"].ToString());
                }
                if ((row["BZ"] != null) && (row["BZ"].ToString() != ""))
                {
                    model.BZ = row["BZ"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is appended verbatim after " where ", so it must be a complete condition
        /// without that keyword. An empty or all-space string returns the whole table, and a null
        /// one throws when Trim is called.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,XM,DJ,DWJE,SGSL,SGJK,BZ ");
            builder.Append(" FROM TS_YANYS_22001002 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_YANYS_22001002 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_YANYS_22001002(");
            builder.Append("BXH,LC,XM,DJ,DWJE,SGSL,SGJK,BZ)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@XM,@DJ,@DWJE,@SGSL,@SGJK,@BZ)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@XM", SqlDbType.VarChar, 500), new SqlParameter("@DJ", SqlDbType.VarChar, 500), new SqlParameter("@DWJE", SqlDbType.Decimal, 9), new SqlParameter("@SGSL", SqlDbType.Decimal, 9), new SqlParameter("@SGJK", SqlDbType.Decimal, 9), new SqlParameter("@BZ", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.xm;
            parameters[3].Value = model.dj;
            parameters[4].Value = model.dwje;
            parameters[5].Value = model.sgsl;
            parameters[6].Value = model.sgjk;
            parameters[7].Value = model.BZ;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Targets the single row keyed by both BXH and LC, and returns true only when ExecuteSql
        /// reports more than zero affected rows.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_YANYS_22001002 ");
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
        /// Matches on the BXH and LC pair. If a row is found, the first one is mapped through
        /// DataRowToModel; otherwise the method returns null.
        /// </summary>
        public Model.TS_YANYS_22001002 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,XM,DJ,DWJE,SGSL,SGJK,BZ from TS_YANYS_22001002 ");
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
        /// The delete clears every row whose BXH equals inBXH, whatever its LC, so the list
        /// replaces that whole group. For example, inBXH 7 with three models gives four commands:
        /// the delete, then three inserts in list order. Each insert uses its model's own bxh,
        /// which is not compared with inBXH. An empty list leaves only the delete, and a null list
        /// throws in the foreach before ExecuteSqlTran is reached.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_YANYS_22001002> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_YANYS_22001002 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_YANYS_22001002 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
