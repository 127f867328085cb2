/*
 * Reads and rewrites the rows of table OD_SD_A_N_104000. Besides the keys BXH and LC, each row
 * carries six decimal columns: CWFY, CWJW, GLFY, GLJW, XSFY and XSJW. GetList selects all eight
 * columns, and DataRowToModel copies one row into a model field by field. GetDeleteSql and
 * GetAddSql return pairs of SQL text and SqlParameter array without running them. DeleteAddTran
 * lines up one delete for a BXH ahead of one insert per model and passes them to
 * DbHelperSQL.ExecuteSqlTran, so that BXH's rows become the given list.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_104000
    {
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,CWFY,CWJW,GLFY,GLJW,XSFY,XSJW ");
            strSql.Append(" FROM OD_SD_A_N_104000 ");
            // A null strWhere throws on Trim. Blank text returns the whole table. Otherwise the
            // text is appended after " where ", for example "where BXH=2 and LC=1".
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_104000 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_104000 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_104000();
            // A null row leaves all eight properties at their defaults.
            if (row != null)
            {
                // Each column is checked on its own. DBNull prints as an empty string, so a NULL
                // in one column leaves only that property unset, while the other columns are still
                // read.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // The six amount columns go through decimal.Parse, which reads the text using the
                // current culture. Text that does not parse throws and stops the mapping.
                if ((row["CWFY"] != null) && (row["CWFY"].ToString() != ""))
                {
                    model.CWFY = decimal.Parse(row["CWFY"].ToString());
                }
                if ((row["CWJW"] != null) && (row["CWJW"].ToString() != ""))
                {
                    model.CWJW = decimal.Parse(row["CWJW"].ToString());
                }
                if ((row["GLFY"] != null) && (row["GLFY"].ToString() != ""))
                {
                    model.GLFY = decimal.Parse(row["GLFY"].ToString());
                }
                if ((row["GLJW"] != null) && (row["GLJW"].ToString() != ""))
                {
                    model.GLJW = decimal.Parse(row["GLJW"].ToString());
                }
                if ((row["XSFY"] != null) && (row["XSFY"].ToString() != ""))
                {
                    model.XSFY = decimal.Parse(row["XSFY"].ToString());
                }
                if ((row["XSJW"] != null) && (row["XSJW"].ToString() != ""))
                {
                    model.XSJW = decimal.Parse(row["XSJW"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// An empty list removes every row for inBXH and inserts nothing. A null list throws in the
        /// foreach before the helper is reached.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_104000> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // The delete is queued before the inserts. Run in that order, it clears only the rows
            // that existed before this call and keeps the new ones.
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_104000 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_104000 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_104000 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_104000(");
            strSql.Append("BXH,LC,CWFY,CWJW,GLFY,GLJW,XSFY,XSJW)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@CWFY,@CWJW,@GLFY,@GLJW,@XSFY,@XSJW)");
            // The eight parameters sit in the same order as the eight placeholders: two Int, then
            // six Decimal.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@CWFY", SqlDbType.Decimal, 9), new SqlParameter("@CWJW", SqlDbType.Decimal, 9), new SqlParameter("@GLFY", SqlDbType.Decimal, 9), new SqlParameter("@GLJW", SqlDbType.Decimal, 9), new SqlParameter("@XSFY", SqlDbType.Decimal, 9), new SqlParameter("@XSJW", SqlDbType.Decimal, 9) };
            // The values are assigned by index. Moving or adding a column means keeping the column
            // list, the placeholders, the array and these indexes aligned.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.CWFY;
            parameters[3].Value = model.CWJW;
            parameters[4].Value = model.GLFY;
            parameters[5].Value = model.GLJW;
            parameters[6].Value = model.XSFY;
            parameters[7].Value = model.XSJW;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
