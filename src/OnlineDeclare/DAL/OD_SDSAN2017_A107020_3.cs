/*
 * Reads and writes rows of the OD_SDSAN2017_A107020_3 table and converts between those rows and
 * the Model class of the same name. Rows are grouped by BXH, and LC tells apart rows in the same
 * group. GetModel and GetList read rows, and GetModel maps its result through DataRowToModel.
 * DeleteAddTran replaces a whole BXH group by collecting command pairs from GetDeleteSql and
 * GetAddSql, delete first, and passing them to DbHelperSQL.ExecuteSqlTran in one call. The class
 * holds no state, so each method builds its SQL and parameters afresh.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SDSAN2017_A107020_3
    {
        /// <summary>
        /// Removes every row with this BXH, whatever its LC. Returns true when the database reports
        /// at least one affected row, so a BXH that has no rows gives false rather than an error.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SDSAN2017_A107020_3 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Fetches the row identified by the pair BXH and LC and returns it as a model, or null
        /// when no row matches.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107020_3 GetModel(int BXH,int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,XMMC,YHSXMC,YHFS,XMSR,XMCB,XGSF,YFTQJFY,NSTZE,XMSDMSXM,XMSDJBXM,JMSDE,BY1,BY2,BY3,BY4,BY5,BY6,BY7,BY8 from OD_SDSAN2017_A107020_3 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Only Rows[0] is mapped, so any further rows with the same BXH and LC are ignored.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Replaces all rows of inBXH with the items in lst. cmdList gets the delete pair and then
        /// one insert pair per item, in list order, and the list goes to ExecuteSqlTran in a single
        /// call. An empty lst queues only the delete, which clears the group. Each item is inserted
        /// with its own BXH, and nothing here compares it with inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH,List<Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107020_3> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // The delete has to run before the inserts, or the freshly inserted rows of the same
            // BXH would be removed along with the old ones.
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107020_3 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Selects every column, appending strWhere as SQL text after WHERE. A blank or
        /// whitespace-only filter returns the whole table, and a null filter throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,XMMC,YHSXMC,YHFS,XMSR,XMCB,XGSF,YFTQJFY,NSTZE,XMSDMSXM,XMSDJBXM,JMSDE,BY1,BY2,BY3,BY4,BY5,BY6,BY7,BY8 ");
            strSql.Append(" FROM OD_SDSAN2017_A107020_3 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Builds a new model from a DataRow, column by column. A database NULL arrives as DBNull,
        /// which is not null and prints as an empty string, so the empty check is what protects the
        /// numeric columns. A NULL XMSR is skipped and keeps the model's initial value, while
        /// "1200.50" parses to 1200.50m. A null row returns a model with nothing set. The row must
        /// contain every column named here, as the selects in this class do.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107020_3 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107020_3 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107020_3();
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
                // The text columns check only for null, so a database NULL is stored as an empty
                // string instead of being skipped.
                if (row["XMMC"] != null)
                {
                    model.XMMC = row["XMMC"].ToString();
                }
                if (row["YHSXMC"] != null)
                {
                    model.YHSXMC = row["YHSXMC"].ToString();
                }
                if (row["YHFS"] != null)
                {
                    model.YHFS = row["YHFS"].ToString();
                }
                // The stored value's ToString and decimal.Parse both use the current culture, so a
                // decimal read back this way keeps its value.
                if ((row["XMSR"] != null) && (row["XMSR"].ToString() != ""))
                {
                    model.XMSR = decimal.Parse(row["XMSR"].ToString());
                }
                if ((row["XMCB"] != null) && (row["XMCB"].ToString() != ""))
                {
                    model.XMCB = decimal.Parse(row["XMCB"].ToString());
                }
                if ((row["XGSF"] != null) && (row["XGSF"].ToString() != ""))
                {
                    model.XGSF = decimal.Parse(row["XGSF"].ToString());
                }
                if ((row["YFTQJFY"] != null) && (row["YFTQJFY"].ToString() != ""))
                {
                    model.YFTQJFY = decimal.Parse(row["YFTQJFY"].ToString());
                }
                if ((row["NSTZE"] != null) && (row["NSTZE"].ToString() != ""))
                {
                    model.NSTZE = decimal.Parse(row["NSTZE"].ToString());
                }
                if ((row["XMSDMSXM"] != null) && (row["XMSDMSXM"].ToString() != ""))
                {
                    model.XMSDMSXM = decimal.Parse(row["XMSDMSXM"].ToString());
                }
                if ((row["XMSDJBXM"] != null) && (row["XMSDJBXM"].ToString() != ""))
                {
                    model.XMSDJBXM = decimal.Parse(row["XMSDJBXM"].ToString());
                }
                if ((row["JMSDE"] != null) && (row["JMSDE"].ToString() != ""))
                {
                    model.JMSDE = decimal.Parse(row["JMSDE"].ToString());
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
        /// Builds the delete for one BXH group without running it. The SQL text is the Key and the
        /// SqlParameter[] is the Value, which is the pair shape DeleteAddTran passes to
        /// ExecuteSqlTran.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SDSAN2017_A107020_3 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds one parameterised insert for a model in the same Key/Value shape. The column
        /// list, the placeholder list, the parameter array and the indexed assignments below all
        /// follow one order of 21 columns. Adding or moving a column means changing all four
        /// together.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107020_3 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SDSAN2017_A107020_3(");
            strSql.Append("BXH,LC,XMMC,YHSXMC,YHFS,XMSR,XMCB,XGSF,YFTQJFY,NSTZE,XMSDMSXM,XMSDJBXM,JMSDE,BY1,BY2,BY3,BY4,BY5,BY6,BY7,BY8)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@XMMC,@YHSXMC,@YHFS,@XMSR,@XMCB,@XGSF,@YFTQJFY,@NSTZE,@XMSDMSXM,@XMSDJBXM,@JMSDE,@BY1,@BY2,@BY3,@BY4,@BY5,@BY6,@BY7,@BY8)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@XMMC", SqlDbType.VarChar, 200), new SqlParameter("@YHSXMC", SqlDbType.VarChar, 200), new SqlParameter("@YHFS", SqlDbType.VarChar, 200), new SqlParameter("@XMSR", SqlDbType.Decimal, 9), new SqlParameter("@XMCB", SqlDbType.Decimal, 9), new SqlParameter("@XGSF", SqlDbType.Decimal, 9), new SqlParameter("@YFTQJFY", SqlDbType.Decimal, 9), new SqlParameter("@NSTZE", SqlDbType.Decimal, 9), new SqlParameter("@XMSDMSXM", SqlDbType.Decimal, 9), new SqlParameter("@XMSDJBXM", SqlDbType.Decimal, 9), new SqlParameter("@JMSDE", SqlDbType.Decimal, 9), new SqlParameter("@BY1", SqlDbType.VarChar, 200), new SqlParameter("@BY2", SqlDbType.VarChar, 200), new SqlParameter("@BY3", SqlDbType.VarChar, 200), new SqlParameter("@BY4", SqlDbType.VarChar, 200), new SqlParameter("@BY5", SqlDbType.VarChar, 200), new SqlParameter("@BY6", SqlDbType.VarChar, 200), new SqlParameter("@BY7", SqlDbType.VarChar, 200), new SqlParameter("@BY8", SqlDbType.VarChar, 200) };
            // Values are set by position: index 0 is @BXH and index 20 is @BY8. Each index must
            // match the parameter created at that position in the array.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.XMMC;
            parameters[3].Value = model.YHSXMC;
            parameters[4].Value = model.YHFS;
            parameters[5].Value = model.XMSR;
            parameters[6].Value = model.XMCB;
            parameters[7].Value = model.XGSF;
            parameters[8].Value = model.YFTQJFY;
            parameters[9].Value = model.NSTZE;
            parameters[10].Value = model.XMSDMSXM;
            parameters[11].Value = model.XMSDJBXM;
            parameters[12].Value = model.JMSDE;
            parameters[13].Value = model.BY1;
            parameters[14].Value = model.BY2;
            parameters[15].Value = model.BY3;
            parameters[16].Value = model.BY4;
            parameters[17].Value = model.BY5;
            parameters[18].Value = model.BY6;
            parameters[19].Value = model.BY7;
            parameters[20].Value = model.BY8;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
