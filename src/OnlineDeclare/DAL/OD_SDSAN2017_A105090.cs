namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SDSAN2017_A105090
    {
        /// <summary>
        /// Deletes every row whose BXH matches, over all LC values. Returns true if any row was
        /// removed and false if none was.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SDSAN2017_A105090 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Matches both keys and returns the first row of the first table as a model. Returns null
        /// when the query finds nothing.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A105090 GetModel(int BXH,int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,NSTZJE,PCSR,XMMC,ZCCZSR,ZCJSJC,ZCSSDSSJE,ZCSSDZZJE from OD_SDSAN2017_A105090 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Clears the inBXH group first and then inserts each model in lst, in list order, all
        /// through one ExecuteSqlTran call. An empty lst leaves the group empty. Each model's own
        /// BXH is what gets inserted.
        /// </summary>
        public void DeleteAddTran(int inBXH,List<Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A105090> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A105090 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Returns the full table when strWhere is blank. Otherwise strWhere is appended after
        /// "where" as given. Passing null throws a NullReferenceException at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,NSTZJE,PCSR,XMMC,ZCCZSR,ZCJSJC,ZCSSDSSJE,ZCSSDZZJE ");
            strSql.Append(" FROM OD_SDSAN2017_A105090 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row yields a default model. A database NULL reads as DBNull, whose ToString is
        /// "", so numeric properties skip it and keep their defaults.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A105090 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A105090 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A105090();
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
                if ((row["NSTZJE"] != null) && (row["NSTZJE"].ToString() != ""))
                {
                    model.NSTZJE = decimal.Parse(row["NSTZJE"].ToString());
                }
                if ((row["PCSR"] != null) && (row["PCSR"].ToString() != ""))
                {
                    model.PCSR = decimal.Parse(row["PCSR"].ToString());
                }
                // XMMC has no empty check, so a NULL name becomes an empty string on the model.
                if (row["XMMC"] != null)
                {
                    model.XMMC = row["XMMC"].ToString();
                }
                if ((row["ZCCZSR"] != null) && (row["ZCCZSR"].ToString() != ""))
                {
                    model.ZCCZSR = decimal.Parse(row["ZCCZSR"].ToString());
                }
                if ((row["ZCJSJC"] != null) && (row["ZCJSJC"].ToString() != ""))
                {
                    model.ZCJSJC = decimal.Parse(row["ZCJSJC"].ToString());
                }
                if ((row["ZCSSDSSJE"] != null) && (row["ZCSSDSSJE"].ToString() != ""))
                {
                    model.ZCSSDSSJE = decimal.Parse(row["ZCSSDSSJE"].ToString());
                }
                if ((row["ZCSSDZZJE"] != null) && (row["ZCSSDZZJE"].ToString() != ""))
                {
                    model.ZCSSDZZJE = decimal.Parse(row["ZCSSDZZJE"].ToString());
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SDSAN2017_A105090 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Each placeholder gets its value by array index. Here PCSR sits at index 3 and XMMC at
        /// index 4, as in the column list, so any change to one list needs the same change in the
        /// others.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A105090 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SDSAN2017_A105090(");
            strSql.Append("BXH,LC,NSTZJE,PCSR,XMMC,ZCCZSR,ZCJSJC,ZCSSDSSJE,ZCSSDZZJE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@NSTZJE,@PCSR,@XMMC,@ZCCZSR,@ZCJSJC,@ZCSSDSSJE,@ZCSSDZZJE)");
            // XMMC is declared as VarChar with size 200, and the amounts as Decimal with size 9.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@NSTZJE", SqlDbType.Decimal, 9), new SqlParameter("@PCSR", SqlDbType.Decimal, 9), new SqlParameter("@XMMC", SqlDbType.VarChar, 200), new SqlParameter("@ZCCZSR", SqlDbType.Decimal, 9), new SqlParameter("@ZCJSJC", SqlDbType.Decimal, 9), new SqlParameter("@ZCSSDSSJE", SqlDbType.Decimal, 9), new SqlParameter("@ZCSSDZZJE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.NSTZJE;
            parameters[3].Value = model.PCSR;
            parameters[4].Value = model.XMMC;
            parameters[5].Value = model.ZCCZSR;
            parameters[6].Value = model.ZCJSJC;
            parameters[7].Value = model.ZCSSDSSJE;
            parameters[8].Value = model.ZCSSDZZJE;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
