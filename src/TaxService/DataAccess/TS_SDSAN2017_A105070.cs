/*
 * Maps rows of table TS_SDSAN2017_A105070 to and from the model of the same name through
 * DbHelperSQL. GetList returns raw rows, and GetModel fetches one row by BXH and LC and turns it
 * into a model with DataRowToModel. Writes work on a whole BXH group at a time. DeleteAddTran
 * queues a delete of the group, then one insert per model built by GetAddSql, and hands the list
 * to ExecuteSqlTran. The column list is repeated in GetList, GetModel, GetAddSql and
 * DataRowToModel, so a column change must be made in all four.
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
    /// 数据访问类:TS_SDSAN2017_A105070
    /// </summary>
    public class TS_SDSAN2017_A105070
    {
        /// <summary>
        /// Passes column BXH and this table's name to DbHelperSQL.GetMaxID and returns its result
        /// unchanged.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_SDSAN2017_A105070");
        }
        /// <summary>
        /// The row must carry every column read below, because the DataRow string indexer throws
        /// ArgumentException for a missing column. The type is written Model.TS_SDSAN2017_A105070
        /// because inside this class the bare name means the data access class itself.
        /// </summary>
        public Model.TS_SDSAN2017_A105070 DataRowToModel(DataRow row)
        {
            Model.TS_SDSAN2017_A105070 model = new Model.TS_SDSAN2017_A105070();
            // A null row is not an error. The method still returns a new model, holding only what
            // the model's constructor sets.
            if (row != null)
            {
                // A database NULL arrives as DBNull.Value, which is not null, so the ToString() ==
                // "" test is what skips it. For example, a NULL in ZZJE leaves model.ZZJE at its
                // default instead of reaching decimal.Parse.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    // Here column BXH fills RowNumber and LC fills LineNumber. int.Parse uses the
                    // current culture and throws on text that is not a whole number.
                    model.RowNumber = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LineNumber = int.Parse(row["LC"].ToString());
                }
                if ((row["XMMC"] != null) && (row["XMMC"].ToString() != ""))
                {
                    model.ProjectName = row["XMMC"].ToString();
                }
                if ((row["ZZJE"] != null) && (row["ZZJE"].ToString() != ""))
                {
                    model.ZZJE = decimal.Parse(row["ZZJE"].ToString());
                }
                // Several columns land in differently named properties: XMMC in ProjectName,
                // YQNDJZKKCDJZE in PriorYearCarryForward, ASSGDJSDKCXE in ExcessDeductibleAmount,
                // KJZYHNDKCDJZE in CurrentYearDeductibleBalance, and BY1 to BY8 in Remark1 to
                // Remark8.
                if ((row["YQNDJZKKCDJZE"] != null) && (row["YQNDJZKKCDJZE"].ToString() != ""))
                {
                    model.PriorYearCarryForward = decimal.Parse(row["YQNDJZKKCDJZE"].ToString());
                }
                if ((row["ASSGDJSDKCXE"] != null) && (row["ASSGDJSDKCXE"].ToString() != ""))
                {
                    model.ExcessDeductibleAmount = decimal.Parse(row["ASSGDJSDKCXE"].ToString());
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
                    model.CurrentYearDeductibleBalance = decimal.Parse(row["KJZYHNDKCDJZE"].ToString());
                }
                if ((row["BY1"] != null) && (row["BY1"].ToString() != ""))
                {
                    model.Remark1 = row["BY1"].ToString();
                }
                if ((row["BY2"] != null) && (row["BY2"].ToString() != ""))
                {
                    model.Remark2 = row["BY2"].ToString();
                }
                if ((row["BY3"] != null) && (row["BY3"].ToString() != ""))
                {
                    model.Remark3 = row["BY3"].ToString();
                }
                if ((row["BY4"] != null) && (row["BY4"].ToString() != ""))
                {
                    model.Remark4 = row["BY4"].ToString();
                }
                if ((row["BY5"] != null) && (row["BY5"].ToString() != ""))
                {
                    model.Remark5 = row["BY5"].ToString();
                }
                if ((row["BY6"] != null) && (row["BY6"].ToString() != ""))
                {
                    model.Remark6 = row["BY6"].ToString();
                }
                if ((row["BY7"] != null) && (row["BY7"].ToString() != ""))
                {
                    model.Remark7 = row["BY7"].ToString();
                }
                if ((row["BY8"] != null) && (row["BY8"].ToString() != ""))
                {
                    model.Remark8 = row["BY8"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// An empty or all-whitespace strWhere returns every row. Otherwise strWhere is appended
        /// after where as it stands, so "BXH=5" gives text ending in " FROM TS_SDSAN2017_A105070
        /// where BXH=5". A null strWhere throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,XMMC,ZZJE,YQNDJZKKCDJZE,ASSGDJSDKCXE,SSJE,NSTZJE,NSTJJE,KJZYHNDKCDJZE,BY1,BY2,BY3,BY4,BY5,BY6,BY7,BY8 ");
            builder.Append(" FROM TS_SDSAN2017_A105070 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// Builds one insert command without running it. It returns a pair whose key is the SQL
        /// text and whose value is the SqlParameter array typed as object, which is the form
        /// DeleteAddTran collects for ExecuteSqlTran.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_SDSAN2017_A105070 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SDSAN2017_A105070(");
            builder.Append("BXH,LC,XMMC,ZZJE,YQNDJZKKCDJZE,ASSGDJSDKCXE,SSJE,NSTZJE,NSTJJE,KJZYHNDKCDJZE,BY1,BY2,BY3,BY4,BY5,BY6,BY7,BY8)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@XMMC,@ZZJE,@YQNDJZKKCDJZE,@ASSGDJSDKCXE,@SSJE,@NSTZJE,@NSTJJE,@KJZYHNDKCDJZE,@BY1,@BY2,@BY3,@BY4,@BY5,@BY6,@BY7,@BY8)");
            // Array positions 0 to 17 follow the column order of the insert text. The Value lines
            // below address the parameters by those positions, so adding a column means shifting
            // every later index.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@XMMC", SqlDbType.VarChar, 500), new SqlParameter("@ZZJE", SqlDbType.Decimal, 9), new SqlParameter("@YQNDJZKKCDJZE", SqlDbType.Decimal, 9), new SqlParameter("@ASSGDJSDKCXE", SqlDbType.Decimal, 9), new SqlParameter("@SSJE", SqlDbType.Decimal, 9), new SqlParameter("@NSTZJE", SqlDbType.Decimal, 9), new SqlParameter("@NSTJJE", SqlDbType.Decimal, 9), new SqlParameter("@KJZYHNDKCDJZE", SqlDbType.Decimal, 9), new SqlParameter("@BY1", SqlDbType.VarChar, 500), new SqlParameter("@BY2", SqlDbType.VarChar, 500), new SqlParameter("@BY3", SqlDbType.VarChar, 500), new SqlParameter("@BY4", SqlDbType.VarChar, 500), new SqlParameter("@BY5", SqlDbType.VarChar, 500), new SqlParameter("@BY6", SqlDbType.VarChar, 500), new SqlParameter("@BY7", SqlDbType.VarChar, 500), new SqlParameter("@BY8", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.RowNumber;
            parameters[1].Value = model.LineNumber;
            parameters[2].Value = model.ProjectName;
            parameters[3].Value = model.ZZJE;
            parameters[4].Value = model.PriorYearCarryForward;
            parameters[5].Value = model.ExcessDeductibleAmount;
            parameters[6].Value = model.SSJE;
            parameters[7].Value = model.NSTZJE;
            parameters[8].Value = model.NSTJJE;
            parameters[9].Value = model.CurrentYearDeductibleBalance;
            parameters[10].Value = model.Remark1;
            parameters[11].Value = model.Remark2;
            parameters[12].Value = model.Remark3;
            parameters[13].Value = model.Remark4;
            parameters[14].Value = model.Remark5;
            parameters[15].Value = model.Remark6;
            parameters[16].Value = model.Remark7;
            parameters[17].Value = model.Remark8;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes every row with this BXH, whatever its LC. It returns true when ExecuteSql
        /// reports a count above zero, and false when nothing matched.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_SDSAN2017_A105070 ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Matches on both BXH and LC and converts only the first row of the first table. It
        /// returns null when nothing matches, so callers must check before use.
        /// </summary>
        public Model.TS_SDSAN2017_A105070 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,XMMC,ZZJE,YQNDJZKKCDJZE,ASSGDJSDKCXE,SSJE,NSTZJE,NSTJJE,KJZYHNDKCDJZE,BY1,BY2,BY3,BY4,BY5,BY6,BY7,BY8 from TS_SDSAN2017_A105070 ");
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
        /// Replaces group inBXH with the models in lst. The delete is queued first so that it
        /// cannot remove the rows inserted after it. An empty lst just empties the group. Each
        /// model is inserted under its own BXH, which is not compared with inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_SDSAN2017_A105070> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_SDSAN2017_A105070 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_SDSAN2017_A105070 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // ExecuteSqlTran receives the delete followed by the inserts, in the order of lst.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
