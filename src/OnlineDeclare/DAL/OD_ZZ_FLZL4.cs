/*
 * Moves rows of OD_ZZ_FLZL4 between the database and its model, grouped by BXH. The table mixes
 * decimal amounts, the integers BXH and LC, and VarChar text columns including BY1 to BY3; BXH
 * comes sixth in both column lists, not first. GetList feeds DataRowToModel. DeleteAddTran builds
 * a batch of the GetDeleteSql delete followed by one GetAddSql insert per model and passes it to
 * DbHelperSQL.ExecuteSqlTran. Delete removes a group straight away.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_FLZL4
    {
        /// <summary>
        /// True only when ExecuteSql reports more than zero rows removed for this BXH.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_FLZL4 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Rewrites group inBXH: the delete is queued first, then inserts in lst order, all handed
        /// over in one ExecuteSqlTran call. An empty lst leaves only the delete.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL4> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL4 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // DataRowToModel reads exactly these eighteen names, so this list and that method
            // change together.
            strSql.Append("select BQTJE,BQKDJE,XH,DJXM,JJDJXM,BXH,LC,QCYE,BQFSE,BQYDJSE,BQSJDJSE,QMYE,BY1,BY2,BY3,BYNUM1,BYNUM2,BYNUM3 ");
            strSql.Append(" FROM OD_ZZ_FLZL4 ");
            // strWhere becomes the WHERE body unchanged. Blank means every row; null throws.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL4 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL4 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL4();
            if (row != null)
            {
                // A null row returns the new model untouched. Otherwise each column is checked on
                // its own, so a NULL BQTJE does not stop BQKDJE from loading.
                if ((row["BQTJE"] != null) && (row["BQTJE"].ToString() != ""))
                {
                    model.BQTJE = decimal.Parse(row["BQTJE"].ToString());
                }
                if ((row["BQKDJE"] != null) && (row["BQKDJE"].ToString() != ""))
                {
                    model.BQKDJE = decimal.Parse(row["BQKDJE"].ToString());
                }
                // Text columns get only the null test: a NULL XH comes back as DBNull, whose
                // ToString is "", so XH becomes an empty string rather than staying at its
                // default.
                if (row["XH"] != null)
                {
                    model.XH = row["XH"].ToString();
                }
                if (row["DJXM"] != null)
                {
                    model.DJXM = row["DJXM"].ToString();
                }
                if (row["JJDJXM"] != null)
                {
                    model.JJDJXM = row["JJDJXM"].ToString();
                }
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["QCYE"] != null) && (row["QCYE"].ToString() != ""))
                {
                    model.QCYE = decimal.Parse(row["QCYE"].ToString());
                }
                if ((row["BQFSE"] != null) && (row["BQFSE"].ToString() != ""))
                {
                    model.BQFSE = decimal.Parse(row["BQFSE"].ToString());
                }
                if ((row["BQYDJSE"] != null) && (row["BQYDJSE"].ToString() != ""))
                {
                    model.BQYDJSE = decimal.Parse(row["BQYDJSE"].ToString());
                }
                if ((row["BQSJDJSE"] != null) && (row["BQSJDJSE"].ToString() != ""))
                {
                    model.BQSJDJSE = decimal.Parse(row["BQSJDJSE"].ToString());
                }
                if ((row["QMYE"] != null) && (row["QMYE"].ToString() != ""))
                {
                    model.QMYE = decimal.Parse(row["QMYE"].ToString());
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
                // Column BYNUM1 maps to property Bynum1; the column name keeps its capitals while
                // the property does not, and the same holds for the next two.
                if ((row["BYNUM1"] != null) && (row["BYNUM1"].ToString() != ""))
                {
                    model.Bynum1 = decimal.Parse(row["BYNUM1"].ToString());
                }
                if ((row["BYNUM2"] != null) && (row["BYNUM2"].ToString() != ""))
                {
                    model.Bynum2 = decimal.Parse(row["BYNUM2"].ToString());
                }
                if ((row["BYNUM3"] != null) && (row["BYNUM3"].ToString() != ""))
                {
                    model.Bynum3 = decimal.Parse(row["BYNUM3"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds the group delete without running it, so DeleteAddTran can queue it before the
        /// inserts.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_FLZL4 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL4 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_FLZL4(");
            strSql.Append("BQTJE,BQKDJE,XH,DJXM,JJDJXM,BXH,LC,QCYE,BQFSE,BQYDJSE,BQSJDJSE,QMYE,BY1,BY2,BY3,BYNUM1,BYNUM2,BYNUM3)");
            strSql.Append(" values (");
            strSql.Append("@BQTJE,@BQKDJE,@XH,@DJXM,@JJDJXM,@BXH,@LC,@QCYE,@BQFSE,@BQYDJSE,@BQSJDJSE,@QMYE,@BY1,@BY2,@BY3,@BYNUM1,@BYNUM2,@BYNUM3)");
            // Eighteen parameters in column-list order: two decimals, three VarChar(200) texts,
            // BXH and LC as Int at indexes 5 and 6, five decimals, the texts BY1 to BY3, then
            // three decimals. For VarChar, a Size of 200 is the most SqlClient sends, so at most
            // 200 characters of each string reach the server.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BQTJE", SqlDbType.Decimal, 9), new SqlParameter("@BQKDJE", SqlDbType.Decimal, 9), new SqlParameter("@XH", SqlDbType.VarChar, 200), new SqlParameter("@DJXM", SqlDbType.VarChar, 200), new SqlParameter("@JJDJXM", SqlDbType.VarChar, 200), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@QCYE", SqlDbType.Decimal, 9), new SqlParameter("@BQFSE", SqlDbType.Decimal, 9), new SqlParameter("@BQYDJSE", SqlDbType.Decimal, 9), new SqlParameter("@BQSJDJSE", SqlDbType.Decimal, 9), new SqlParameter("@QMYE", SqlDbType.Decimal, 9), new SqlParameter("@BY1", SqlDbType.VarChar, 200), new SqlParameter("@BY2", SqlDbType.VarChar, 200), new SqlParameter("@BY3", SqlDbType.VarChar, 200), new SqlParameter("@BYNUM1", SqlDbType.Decimal, 9), new SqlParameter("@BYNUM2", SqlDbType.Decimal, 9), new SqlParameter("@BYNUM3", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BQTJE;
            parameters[1].Value = model.BQKDJE;
            parameters[2].Value = model.XH;
            parameters[3].Value = model.DJXM;
            parameters[4].Value = model.JJDJXM;
            parameters[5].Value = model.BXH;
            parameters[6].Value = model.LC;
            parameters[7].Value = model.QCYE;
            parameters[8].Value = model.BQFSE;
            parameters[9].Value = model.BQYDJSE;
            parameters[10].Value = model.BQSJDJSE;
            parameters[11].Value = model.QMYE;
            parameters[12].Value = model.BY1;
            parameters[13].Value = model.BY2;
            parameters[14].Value = model.BY3;
            // Property Bynum1 feeds parameter @BYNUM1, the reverse of the mapping in
            // DataRowToModel.
            parameters[15].Value = model.Bynum1;
            parameters[16].Value = model.Bynum2;
            parameters[17].Value = model.Bynum3;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
