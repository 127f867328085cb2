/*
 * Maps rows of table OD_SSQYDC_QYB to and from the model class of the same name through the static
 * DbHelperSQL helper. Rows are keyed by BXH plus LC: GetModel reads one row by both, while Delete
 * and GetDeleteSql clear every row with a given BXH. GetDeleteSql and GetAddSql only build command
 * text paired with its SqlParameter array. DeleteAddTran collects those pairs and hands them to
 * ExecuteSqlTran in a single call, so a whole BXH group is rewritten at once.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SSQYDC_QYB
    {
        /// <summary>
        /// Removes every row with this BXH, whatever its LC. The result is true when the count from
        /// DbHelperSQL.ExecuteSql is above zero, so a BXH with no rows gives false.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SSQYDC_QYB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Puts the delete first in the command list and the inserts after it, so if the list runs
        /// in order the new rows are not removed by the delete. inBXH drives only the delete, and
        /// each insert takes BXH from its own model, so callers must set the two to match. An empty
        /// lst only clears the BXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_QYB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_QYB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_QYB GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,DW,HC,QNLJSHQCQMS from OD_SSQYDC_QYB ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Only the first matching row is mapped. The method returns null when nothing matches,
            // unlike DataRowToModel, which never returns null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,DW,HC,QNLJSHQCQMS ");
            strSql.Append(" FROM OD_SSQYDC_QYB ");
            // strWhere is raw SQL placed after WHERE. It must not be null, because Trim is called
            // on it, and a blank or whitespace-only value selects the whole table.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row yields a model left at its default values rather than null. Columns are read
        /// by name, so the row must carry all five columns.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_QYB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_QYB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_QYB();
            if (row != null)
            {
                // A database NULL arrives as DBNull, which is not null but prints as an empty
                // string. The empty check therefore leaves the int and decimal fields at their
                // defaults instead of letting Parse throw.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // String columns check only for null, so a DBNull DW or HC becomes an empty
                // string.
                if (row["DW"] != null)
                {
                    model.DW = row["DW"].ToString();
                }
                if (row["HC"] != null)
                {
                    model.HC = row["HC"].ToString();
                }
                if ((row["QNLJSHQCQMS"] != null) && (row["QNLJSHQCQMS"].ToString() != ""))
                {
                    model.QNLJSHQCQMS = decimal.Parse(row["QNLJSHQCQMS"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// The object half of the pair holds the SqlParameter array for the command text in the
        /// key.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SSQYDC_QYB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SSQYDC_QYB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SSQYDC_QYB(");
            strSql.Append("BXH,LC,DW,HC,QNLJSHQCQMS)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@DW,@HC,@QNLJSHQCQMS)");
            // Values are assigned by index below, so their order must follow this array. Adding a
            // column means changing the column list, the placeholder list, this array and the
            // assignments together.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@DW", SqlDbType.VarChar, 200), new SqlParameter("@HC", SqlDbType.VarChar, 200), new SqlParameter("@QNLJSHQCQMS", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.DW;
            parameters[3].Value = model.HC;
            parameters[4].Value = model.QNLJSHQCQMS;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
