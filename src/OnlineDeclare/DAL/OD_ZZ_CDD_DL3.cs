/*
 * Reads and rewrites rows of table OD_ZZ_CDD_DL3, whose rows are grouped by the integer BXH.
 * GetList returns the raw rows as a DataSet, and DataRowToModel turns one such row into a model
 * object, skipping empty cells. For writing, GetDeleteSql and GetAddSql each build a command as a
 * pair of SQL text and its SqlParameter array. DeleteAddTran queues one delete for the group, then
 * one insert per model, and hands the whole list to DbHelperSQL.ExecuteSqlTran.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_CDD_DL3
    {
        /// <summary>
        /// Replaces a whole BXH group. The delete is queued first so the rows inserted after it are
        /// not removed by it. An empty lst queues only the delete, which clears every row with that
        /// BXH. Each insert takes BXH from its own model rather than from inBXH, so a model holding
        /// a different BXH is written under that value and is outside the delete.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DL3> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DL3 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is appended as written after "where" and must not be null, since Trim is called
        /// on it. An empty or all-space string returns every row. The selected columns are exactly
        /// the ones DataRowToModel reads by name.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BQFSJX,FSHWY,FZCSS,ZR,BQSJDKJX ");
            strSql.Append(" FROM OD_ZZ_CDD_DL3 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DL3 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DL3 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DL3();
            // A null row returns the freshly created model with nothing assigned.
            if (row != null)
            {
                // A DBNull cell converts to an empty string, so the != "" test skips it and the
                // property keeps the value the new model starts with. For example, a NULL BQFSJX
                // leaves BQFSJX untouched, while a stored 12.50 is parsed to 12.50m.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["BQFSJX"] != null) && (row["BQFSJX"].ToString() != ""))
                {
                    model.BQFSJX = decimal.Parse(row["BQFSJX"].ToString());
                }
                if ((row["FSHWY"] != null) && (row["FSHWY"].ToString() != ""))
                {
                    model.FSHWY = decimal.Parse(row["FSHWY"].ToString());
                }
                if ((row["FZCSS"] != null) && (row["FZCSS"].ToString() != ""))
                {
                    model.FZCSS = decimal.Parse(row["FZCSS"].ToString());
                }
                if ((row["ZR"] != null) && (row["ZR"].ToString() != ""))
                {
                    model.ZR = decimal.Parse(row["ZR"].ToString());
                }
                if ((row["BQSJDKJX"] != null) && (row["BQSJDKJX"].ToString() != ""))
                {
                    model.BQSJDKJX = decimal.Parse(row["BQSJDKJX"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Only builds the command and does not run it. The pair's value is the SqlParameter array
        /// boxed as object, which is the form every command in this class takes in the list passed
        /// to ExecuteSqlTran.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_CDD_DL3 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DL3 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_CDD_DL3(");
            strSql.Append("BXH,LC,BQFSJX,FSHWY,FZCSS,ZR,BQSJDKJX)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BQFSJX,@FSHWY,@FZCSS,@ZR,@BQSJDKJX)");
            // Positions 0 to 6 follow the column order of the insert text, and the assignments
            // below fill them by index. Adding or moving a column therefore means changing the
            // column list, the placeholders, this array and the indexes together.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BQFSJX", SqlDbType.Decimal, 9), new SqlParameter("@FSHWY", SqlDbType.Decimal, 9), new SqlParameter("@FZCSS", SqlDbType.Decimal, 9), new SqlParameter("@ZR", SqlDbType.Decimal, 9), new SqlParameter("@BQSJDKJX", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BQFSJX;
            parameters[3].Value = model.FSHWY;
            parameters[4].Value = model.FZCSS;
            parameters[5].Value = model.ZR;
            parameters[6].Value = model.BQSJDKJX;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
