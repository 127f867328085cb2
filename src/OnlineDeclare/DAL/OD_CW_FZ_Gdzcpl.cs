/*
 * Reads and rewrites rows of OD_CW_FZ_Gdzcpl: the ints BXH and LC plus the decimals LJZJ, QMZMJZ
 * and YJ. GetList returns a DataSet for a caller-built filter, and DataRowToModel copies one row
 * of it into a model. To store a set of rows, DeleteAddTran collects a delete for the BXH followed
 * by an insert per model and passes them together to DbHelperSQL.ExecuteSqlTran. GetDeleteSql and
 * GetAddSql only build SQL-and-parameter pairs and run nothing themselves, so callers may put them
 * into a wider command list.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_CW_FZ_Gdzcpl
    {
        /// <summary>
        /// The delete is keyed on inBXH alone, and the models' BXH values are inserted as they
        /// stand without being checked against it.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Gdzcpl> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            // An empty list leaves just the delete, which clears that BXH. A null list throws
            // before anything runs.
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Gdzcpl g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,LJZJ,QMZMJZ,YJ ");
            strSql.Append(" FROM OD_CW_FZ_Gdzcpl ");
            // Whitespace-only strWhere counts as empty and returns the whole table. Otherwise the
            // text follows WHERE verbatim, so it must be a complete condition such as "LC=3".
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row gives back a model with default values. Reading a column name the row lacks
        /// throws rather than skipping it.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Gdzcpl DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Gdzcpl model = new Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Gdzcpl();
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
                // DBNull.ToString() is empty, so a NULL LJZJ leaves the default in place.
                // decimal.Parse reads the text under the current culture.
                if ((row["LJZJ"] != null) && (row["LJZJ"].ToString() != ""))
                {
                    model.LJZJ = decimal.Parse(row["LJZJ"].ToString());
                }
                if ((row["QMZMJZ"] != null) && (row["QMZMJZ"].ToString() != ""))
                {
                    model.QMZMJZ = decimal.Parse(row["QMZMJZ"].ToString());
                }
                if ((row["YJ"] != null) && (row["YJ"].ToString() != ""))
                {
                    model.YJ = decimal.Parse(row["YJ"].ToString());
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_CW_FZ_Gdzcpl ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_CW_FZ_Gdzcpl model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_CW_FZ_Gdzcpl(");
            strSql.Append("BXH,LC,LJZJ,QMZMJZ,YJ)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@LJZJ,@QMZMJZ,@YJ)");
            // Parameter positions 0 to 4 match the column order BXH, LC, LJZJ, QMZMJZ, YJ, and the
            // Value lines below rely on that order. A reordered array silently sends values to the
            // wrong columns.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@LJZJ", SqlDbType.Decimal, 9), new SqlParameter("@QMZMJZ", SqlDbType.Decimal, 9), new SqlParameter("@YJ", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.LJZJ;
            parameters[3].Value = model.QMZMJZ;
            parameters[4].Value = model.YJ;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
