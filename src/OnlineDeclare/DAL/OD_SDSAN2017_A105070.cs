namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SDSAN2017_A105070
    {
        /// <summary>
        /// Removes all rows under this BXH, across every LC. Returns true when one or more rows
        /// were removed and false when none matched.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SDSAN2017_A105070 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Selects by both BXH and LC and maps only the first row of the first returned table.
        /// Returns null when no row matches.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A105070 GetModel(int BXH,int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,XMMC,ZZJE,YQNDJZKKCDJZE,ASSGDJSDKCXE,SSJE,NSTZJE,NSTJJE,KJZYHNDKCDJZE,BY1,BY2,BY3,BY4,BY5,BY6,BY7,BY8 from OD_SDSAN2017_A105070 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            // Column names in this select must match the names DataRowToModel reads; if one is
            // missing from the select, the indexer there throws.
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Replaces the whole BXH group with lst. The delete is queued ahead of every insert, so
        /// the old rows go before the new ones are added. If lst is empty, the group is only
        /// cleared. The BXH inside each model is used as given, even if it differs from inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH,List<Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A105070> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A105070 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// An empty or whitespace strWhere selects every row. Any other text follows "where"
        /// verbatim. A null strWhere throws a NullReferenceException when Trim is called.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,XMMC,ZZJE,YQNDJZKKCDJZE,ASSGDJSDKCXE,SSJE,NSTZJE,NSTJJE,KJZYHNDKCDJZE,BY1,BY2,BY3,BY4,BY5,BY6,BY7,BY8 ");
            strSql.Append(" FROM OD_SDSAN2017_A105070 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row returns a model with default values. Numeric columns are copied only when
        /// their text is non-empty, which also skips database NULLs, because DBNull.ToString gives
        /// "".
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A105070 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A105070 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A105070();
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
                // Text columns have no empty-string check, so a NULL XMMC becomes "" on the model
                // rather than staying null.
                if (row["XMMC"] != null)
                {
                    model.XMMC = row["XMMC"].ToString();
                }
                // The decimal is parsed from its own ToString text. For example, a stored 1500.25
                // reads as "1500.25" and parses back to 1500.25.
                if ((row["ZZJE"] != null) && (row["ZZJE"].ToString() != ""))
                {
                    model.ZZJE = decimal.Parse(row["ZZJE"].ToString());
                }
                if ((row["YQNDJZKKCDJZE"] != null) && (row["YQNDJZKKCDJZE"].ToString() != ""))
                {
                    model.YQNDJZKKCDJZE = decimal.Parse(row["YQNDJZKKCDJZE"].ToString());
                }
                if ((row["ASSGDJSDKCXE"] != null) && (row["ASSGDJSDKCXE"].ToString() != ""))
                {
                    model.ASSGDJSDKCXE = decimal.Parse(row["ASSGDJSDKCXE"].ToString());
                }
                if ((row["SSJE"] != null) && (row["SSJE"].ToString() != ""))
                {
                    model.SSJE = decimal.Parse(row["SSJE"].ToString());
                }
                if ((row["NSTZJE"] != null) && (row["NSTZJE"].ToString() != ""))
                {
                    model.NSTZJE = decimal.Parse(row["NSTZJE"].ToString());
                }
                if ((row["NSTJJE"] != null) && (row["NSTJJE"].ToString() != ""))
                {
                    model.NSTJJE = decimal.Parse(row["NSTJJE"].ToString());
                }
                if ((row["KJZYHNDKCDJZE"] != null) && (row["KJZYHNDKCDJZE"].ToString() != ""))
                {
                    model.KJZYHNDKCDJZE = decimal.Parse(row["KJZYHNDKCDJZE"].ToString());
                }
                // BY1 to BY8 follow the same pattern as XMMC: NULL in the database reads back as
                // an empty string.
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
                if (row["BY6"] != null)
                {
                    model.BY6 = row["BY6"].ToString();
                }
                if (row["BY7"] != null)
                {
                    model.BY7 = row["BY7"].ToString();
                }
                if (row["BY8"] != null)
                {
                    model.BY8 = row["BY8"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the delete text as the key and its SqlParameter array, boxed as object, as the
        /// value. It is not executed here; DeleteAddTran queues it.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SDSAN2017_A105070 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds the insert for all eighteen columns. The column list, the placeholders, the
        /// parameter array and the index assignments below must all stay in the same order, because
        /// values are set by array position rather than by name.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A105070 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SDSAN2017_A105070(");
            strSql.Append("BXH,LC,XMMC,ZZJE,YQNDJZKKCDJZE,ASSGDJSDKCXE,SSJE,NSTZJE,NSTJJE,KJZYHNDKCDJZE,BY1,BY2,BY3,BY4,BY5,BY6,BY7,BY8)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@XMMC,@ZZJE,@YQNDJZKKCDJZE,@ASSGDJSDKCXE,@SSJE,@NSTZJE,@NSTJJE,@KJZYHNDKCDJZE,@BY1,@BY2,@BY3,@BY4,@BY5,@BY6,@BY7,@BY8)");
            // Text parameters are declared as VarChar with size 200, ints with size 4, and
            // decimals with size 9.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@XMMC", SqlDbType.VarChar, 200), new SqlParameter("@ZZJE", SqlDbType.Decimal, 9), new SqlParameter("@YQNDJZKKCDJZE", SqlDbType.Decimal, 9), new SqlParameter("@ASSGDJSDKCXE", SqlDbType.Decimal, 9), new SqlParameter("@SSJE", SqlDbType.Decimal, 9), new SqlParameter("@NSTZJE", SqlDbType.Decimal, 9), new SqlParameter("@NSTJJE", SqlDbType.Decimal, 9), new SqlParameter("@KJZYHNDKCDJZE", SqlDbType.Decimal, 9), new SqlParameter("@BY1", SqlDbType.VarChar, 200), new SqlParameter("@BY2", SqlDbType.VarChar, 200), new SqlParameter("@BY3", SqlDbType.VarChar, 200), new SqlParameter("@BY4", SqlDbType.VarChar, 200), new SqlParameter("@BY5", SqlDbType.VarChar, 200), new SqlParameter("@BY6", SqlDbType.VarChar, 200), new SqlParameter("@BY7", SqlDbType.VarChar, 200), new SqlParameter("@BY8", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            // For example, index 2 is @XMMC, the third placeholder, so it takes model.XMMC; moving
            // it in the array would put the name into the wrong column.
            parameters[2].Value = model.XMMC;
            parameters[3].Value = model.ZZJE;
            parameters[4].Value = model.YQNDJZKKCDJZE;
            parameters[5].Value = model.ASSGDJSDKCXE;
            parameters[6].Value = model.SSJE;
            parameters[7].Value = model.NSTZJE;
            parameters[8].Value = model.NSTJJE;
            parameters[9].Value = model.KJZYHNDKCDJZE;
            // Indexes 10 to 17 hold @BY1 to @BY8 in order, matching the last eight placeholders.
            parameters[10].Value = model.BY1;
            parameters[11].Value = model.BY2;
            parameters[12].Value = model.BY3;
            parameters[13].Value = model.BY4;
            parameters[14].Value = model.BY5;
            parameters[15].Value = model.BY6;
            parameters[16].Value = model.BY7;
            parameters[17].Value = model.BY8;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
