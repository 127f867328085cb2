/*
 * Reads and writes rows of the OD_SD_A_N_QYCZSDSTSXSWCLTJB table through the static DbHelperSQL
 * helper, with BXH grouping rows and BXH plus LC picking out one row. GetModel and GetList run
 * selects, and GetModel passes its first row to DataRowToModel to fill a model object.
 * GetDeleteSql and GetAddSql only build a command, as a pair of SQL text and a SqlParameter array,
 * and run nothing themselves. DeleteAddTran joins them to replace a whole BXH group: one delete
 * followed by one insert per model, all handed to DbHelperSQL.ExecuteSqlTran in a single list.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_QYCZSDSTSXSWCLTJB
    {
        /// <summary>
        /// Removes every row whose BXH matches, whatever its LC. The result is true only when
        /// ExecuteSql returns a count above zero, so a BXH with no rows gives false rather than an
        /// error.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_QYCZSDSTSXSWCLTJB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Looks up a single row by the pair BXH and LC and maps it with DataRowToModel. When no
        /// row matches, the caller gets null, not an empty model.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYCZSDSTSXSWCLTJB GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BSDW,NSND,CZLXMC,CZLXDM,CZZDFQYMC,CZZDFSSHYMC,CZZDFSSHYDM,CZZDFJJLXMC,CZZDFJJLXDM,CZSFSJSSGS,CZJYJE,CZAYBXSWCLYNSSDE,CZATSXSWCLYNSSDE,CZATSXSWCDYQRDLYNSSDE,BY1,BY2,BY3,BY4,BY5 from OD_SD_A_N_QYCZSDSTSXSWCLTJB ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Only Rows[0] is mapped; if several rows shared the same BXH and LC, the rest would
            // be ignored.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Replaces the whole set of rows for inBXH with the models in lst. Every command is built
        /// first and then passed to ExecuteSqlTran as one list. An empty lst leaves only the
        /// delete, which clears the group.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYCZSDSTSXSWCLTJB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // The delete goes in first so that, when the list runs in order, the old rows for
            // inBXH are gone before the new ones are inserted. The models' own BXH values are not
            // checked against inBXH.
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYCZSDSTSXSWCLTJB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Returns all columns for the rows that match strWhere, which is pasted into the SQL as
        /// raw text after "where" with no parameters. A blank or whitespace-only string returns the
        /// whole table, and a null string throws from Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BSDW,NSND,CZLXMC,CZLXDM,CZZDFQYMC,CZZDFSSHYMC,CZZDFSSHYDM,CZZDFJJLXMC,CZZDFJJLXDM,CZSFSJSSGS,CZJYJE,CZAYBXSWCLYNSSDE,CZATSXSWCLYNSSDE,CZATSXSWCDYQRDLYNSSDE,BY1,BY2,BY3,BY4,BY5 ");
            strSql.Append(" FROM OD_SD_A_N_QYCZSDSTSXSWCLTJB ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Copies one DataRow into a new model, column by column. A null row gives a model with
        /// every property left at its default. Reading a column that the row's table lacks throws,
        /// so rows should come from a select with the full column list, as in GetModel and GetList.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYCZSDSTSXSWCLTJB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYCZSDSTSXSWCLTJB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYCZSDSTSXSWCLTJB();
            if (row != null)
            {
                // A database NULL comes back as DBNull.Value, not null, and its ToString is empty.
                // For BXH with NULL the check fails and model.BXH keeps its default, whereas a
                // value such as 15 is turned into "15" and parsed back to 15.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // Text columns are checked only against null, so a database NULL (DBNull.Value)
                // passes the check and is stored as an empty string, not left null.
                if (row["BSDW"] != null)
                {
                    model.BSDW = row["BSDW"].ToString();
                }
                if (row["NSND"] != null)
                {
                    model.NSND = row["NSND"].ToString();
                }
                if (row["CZLXMC"] != null)
                {
                    model.CZLXMC = row["CZLXMC"].ToString();
                }
                if (row["CZLXDM"] != null)
                {
                    model.CZLXDM = row["CZLXDM"].ToString();
                }
                if (row["CZZDFQYMC"] != null)
                {
                    model.CZZDFQYMC = row["CZZDFQYMC"].ToString();
                }
                if (row["CZZDFSSHYMC"] != null)
                {
                    model.CZZDFSSHYMC = row["CZZDFSSHYMC"].ToString();
                }
                if (row["CZZDFSSHYDM"] != null)
                {
                    model.CZZDFSSHYDM = row["CZZDFSSHYDM"].ToString();
                }
                if (row["CZZDFJJLXMC"] != null)
                {
                    model.CZZDFJJLXMC = row["CZZDFJJLXMC"].ToString();
                }
                if (row["CZZDFJJLXDM"] != null)
                {
                    model.CZZDFJJLXDM = row["CZZDFJJLXDM"].ToString();
                }
                if (row["CZSFSJSSGS"] != null)
                {
                    model.CZSFSJSSGS = row["CZSFSJSSGS"].ToString();
                }
                // Amount columns follow the same empty-string guard as the integers. A NULL CZJYJE
                // leaves the property at its default, and a stored 1234.50 becomes the string
                // "1234.50" under the current culture and is parsed back under the same culture.
                if ((row["CZJYJE"] != null) && (row["CZJYJE"].ToString() != ""))
                {
                    model.CZJYJE = decimal.Parse(row["CZJYJE"].ToString());
                }
                if ((row["CZAYBXSWCLYNSSDE"] != null) && (row["CZAYBXSWCLYNSSDE"].ToString() != ""))
                {
                    model.CZAYBXSWCLYNSSDE = decimal.Parse(row["CZAYBXSWCLYNSSDE"].ToString());
                }
                if ((row["CZATSXSWCLYNSSDE"] != null) && (row["CZATSXSWCLYNSSDE"].ToString() != ""))
                {
                    model.CZATSXSWCLYNSSDE = decimal.Parse(row["CZATSXSWCLYNSSDE"].ToString());
                }
                if ((row["CZATSXSWCDYQRDLYNSSDE"] != null) && (row["CZATSXSWCDYQRDLYNSSDE"].ToString() != ""))
                {
                    model.CZATSXSWCDYQRDLYNSSDE = decimal.Parse(row["CZATSXSWCDYQRDLYNSSDE"].ToString());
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
        /// Builds the same delete as Delete without running it, so DeleteAddTran can put it into
        /// its batch. The pair's key is the SQL text and its value is the SqlParameter array, typed
        /// as object.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_QYCZSDSTSXSWCLTJB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds one parameterised insert that covers all 21 columns for a single model, returned
        /// as a pair of SQL text and SqlParameter array, ready for a batch.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_QYCZSDSTSXSWCLTJB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_QYCZSDSTSXSWCLTJB(");
            strSql.Append("BXH,LC,BSDW,NSND,CZLXMC,CZLXDM,CZZDFQYMC,CZZDFSSHYMC,CZZDFSSHYDM,CZZDFJJLXMC,CZZDFJJLXDM,CZSFSJSSGS,CZJYJE,CZAYBXSWCLYNSSDE,CZATSXSWCLYNSSDE,CZATSXSWCDYQRDLYNSSDE,BY1,BY2,BY3,BY4,BY5)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BSDW,@NSND,@CZLXMC,@CZLXDM,@CZZDFQYMC,@CZZDFSSHYMC,@CZZDFSSHYDM,@CZZDFJJLXMC,@CZZDFJJLXDM,@CZSFSJSSGS,@CZJYJE,@CZAYBXSWCLYNSSDE,@CZATSXSWCLYNSSDE,@CZATSXSWCDYQRDLYNSSDE,@BY1,@BY2,@BY3,@BY4,@BY5)");
            // Parameters are filled by array index, not by name. The column list, the values list,
            // this array and the assignments below must stay in the same order, so adding or
            // moving a column means changing all four together.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BSDW", SqlDbType.VarChar, 200), new SqlParameter("@NSND", SqlDbType.VarChar, 200), new SqlParameter("@CZLXMC", SqlDbType.VarChar, 200), new SqlParameter("@CZLXDM", SqlDbType.VarChar, 200), new SqlParameter("@CZZDFQYMC", SqlDbType.VarChar, 200), new SqlParameter("@CZZDFSSHYMC", SqlDbType.VarChar, 200), new SqlParameter("@CZZDFSSHYDM", SqlDbType.VarChar, 200), new SqlParameter("@CZZDFJJLXMC", SqlDbType.VarChar, 200), new SqlParameter("@CZZDFJJLXDM", SqlDbType.VarChar, 200), new SqlParameter("@CZSFSJSSGS", SqlDbType.VarChar, 200), new SqlParameter("@CZJYJE", SqlDbType.Decimal, 9), new SqlParameter("@CZAYBXSWCLYNSSDE", SqlDbType.Decimal, 9), new SqlParameter("@CZATSXSWCLYNSSDE", SqlDbType.Decimal, 9), new SqlParameter("@CZATSXSWCDYQRDLYNSSDE", SqlDbType.Decimal, 9), new SqlParameter("@BY1", SqlDbType.VarChar, 200), new SqlParameter("@BY2", SqlDbType.VarChar, 200), new SqlParameter("@BY3", SqlDbType.VarChar, 200), new SqlParameter("@BY4", SqlDbType.VarChar, 200), new SqlParameter("@BY5", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BSDW;
            parameters[3].Value = model.NSND;
            parameters[4].Value = model.CZLXMC;
            parameters[5].Value = model.CZLXDM;
            parameters[6].Value = model.CZZDFQYMC;
            parameters[7].Value = model.CZZDFSSHYMC;
            parameters[8].Value = model.CZZDFSSHYDM;
            parameters[9].Value = model.CZZDFJJLXMC;
            parameters[10].Value = model.CZZDFJJLXDM;
            parameters[11].Value = model.CZSFSJSSGS;
            // The four amount fields go in as Decimal parameters, and the remaining text fields as
            // VarChar with size 200.
            parameters[12].Value = model.CZJYJE;
            parameters[13].Value = model.CZAYBXSWCLYNSSDE;
            parameters[14].Value = model.CZATSXSWCLYNSSDE;
            parameters[15].Value = model.CZATSXSWCDYQRDLYNSSDE;
            parameters[16].Value = model.BY1;
            parameters[17].Value = model.BY2;
            parameters[18].Value = model.BY3;
            parameters[19].Value = model.BY4;
            parameters[20].Value = model.BY5;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
