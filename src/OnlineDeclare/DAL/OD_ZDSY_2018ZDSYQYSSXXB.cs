/*
 * Reads and rewrites rows of table OD_ZDSY_2018ZDSYQYSSXXB, grouped by BXH. Each row holds a name
 * column ZBMC, four decimal columns and five varchar columns BY1 to BY5. GetList fetches rows and
 * DataRowToModel maps each one to a model. For writes, DeleteAddTran builds one delete pair via
 * GetDeleteSql and one insert pair per model via GetAddSql, then passes the ordered list to
 * DbHelperSQL.ExecuteSqlTran. This class has no standalone delete, so clearing a BXH means calling
 * DeleteAddTran with an empty list.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZDSY_2018ZDSYQYSSXXB
    {
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // DataRowToModel reads all twelve of these names, so the select list and the mapping
            // must change together.
            strSql.Append("select BXH,LC,ZBMC,BQ1,LJ1,BQ2,LJ2,BY1,BY2,BY3,BY4,BY5 ");
            strSql.Append(" FROM OD_ZDSY_2018ZDSYQYSSXXB ");
            if (strWhere.Trim() != "")
            {
                // With a blank strWhere every row is returned. Otherwise the text follows " where
                // " unchanged. A null strWhere throws on Trim.
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2018ZDSYQYSSXXB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2018ZDSYQYSSXXB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2018ZDSYQYSSXXB();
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
                // ZBMC and BY1 to BY5 are only null-checked. A NULL in any of them becomes "" on
                // the model, whereas the decimal columns keep their defaults.
                if (row["ZBMC"] != null)
                {
                    model.ZBMC = row["ZBMC"].ToString();
                }
                // A NULL or empty BQ1 is skipped. Otherwise decimal.Parse reads the text with the
                // current culture, e.g. "100.25" becomes 100.25m.
                if ((row["BQ1"] != null) && (row["BQ1"].ToString() != ""))
                {
                    model.BQ1 = decimal.Parse(row["BQ1"].ToString());
                }
                if ((row["LJ1"] != null) && (row["LJ1"].ToString() != ""))
                {
                    model.LJ1 = decimal.Parse(row["LJ1"].ToString());
                }
                if ((row["BQ2"] != null) && (row["BQ2"].ToString() != ""))
                {
                    model.BQ2 = decimal.Parse(row["BQ2"].ToString());
                }
                if ((row["LJ2"] != null) && (row["LJ2"].ToString() != ""))
                {
                    model.LJ2 = decimal.Parse(row["LJ2"].ToString());
                }
                if (row["BY1"] != null)
                {
                    model.BY1 = row["BY1"].ToString();
                }
                if (row["BY2"] != null)
                {
                    model.BY2 = row["BY2"].ToString();
                }
                if (row["BY3"] != null)
                {
                    model.BY3 = row["BY3"].ToString();
                }
                if (row["BY4"] != null)
                {
                    model.BY4 = row["BY4"].ToString();
                }
                if (row["BY5"] != null)
                {
                    model.BY5 = row["BY5"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// The delete for inBXH is placed first, and the inserts follow in lst order. Since the
        /// list is completed before ExecuteSqlTran runs, a null lst or null element throws with
        /// nothing sent. Each insert uses the model's BXH, so callers must set it equal to inBXH to
        /// rebuild the same set.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2018ZDSYQYSSXXB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2018ZDSYQYSSXXB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZDSY_2018ZDSYQYSSXXB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            // Returns the statement and its boxed SqlParameter[] as a pair. Nothing runs until a
            // caller passes it on, as DeleteAddTran does.
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZDSY_2018ZDSYQYSSXXB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZDSY_2018ZDSYQYSSXXB(");
            strSql.Append("BXH,LC,ZBMC,BQ1,LJ1,BQ2,LJ2,BY1,BY2,BY3,BY4,BY5)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@ZBMC,@BQ1,@LJ1,@BQ2,@LJ2,@BY1,@BY2,@BY3,@BY4,@BY5)");
            // Twelve parameters in column order, which the index assignments below follow: @ZBMC
            // at 2, @LJ2 at 6, @BY1 at 7 through @BY5 at 11. Decimals use size 9 and strings
            // VarChar of 200. Adding a column means editing both SQL lists, this array and the
            // assignments.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@ZBMC", SqlDbType.VarChar, 200), new SqlParameter("@BQ1", SqlDbType.Decimal, 9), new SqlParameter("@LJ1", SqlDbType.Decimal, 9), new SqlParameter("@BQ2", SqlDbType.Decimal, 9), new SqlParameter("@LJ2", SqlDbType.Decimal, 9), new SqlParameter("@BY1", SqlDbType.VarChar, 200), new SqlParameter("@BY2", SqlDbType.VarChar, 200), new SqlParameter("@BY3", SqlDbType.VarChar, 200), new SqlParameter("@BY4", SqlDbType.VarChar, 200), new SqlParameter("@BY5", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.ZBMC;
            parameters[3].Value = model.BQ1;
            parameters[4].Value = model.LJ1;
            parameters[5].Value = model.BQ2;
            parameters[6].Value = model.LJ2;
            parameters[7].Value = model.BY1;
            parameters[8].Value = model.BY2;
            parameters[9].Value = model.BY3;
            parameters[10].Value = model.BY4;
            parameters[11].Value = model.BY5;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
