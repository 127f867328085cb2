/*
 * Reads and writes rows of table OD_SD_A_N_JMQYZCHZTSXSWCLSBB1 through the DbHelperSQL helper,
 * passing them around as instances of the model class of the same name. Lookups select the same
 * seventeen columns and turn each DataRow into a model through DataRowToModel. Writes are either
 * an immediate delete by BXH or a replace-all in DeleteAddTran. DeleteAddTran collects one delete
 * command from GetDeleteSql and one insert per model from GetAddSql, then hands the whole list to
 * ExecuteSqlTran in a single call. No state is kept between calls, and each method builds its own
 * SQL and parameters.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_JMQYZCHZTSXSWCLSBB1
    {
        /// <summary>
        /// Removes every row whose BXH matches, whatever its LC, and returns true when at least one
        /// row was affected. A BXH with no rows gives false rather than an error.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_JMQYZCHZTSXSWCLSBB1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Looks up the row keyed by both BXH and LC and returns it as a model, or null when no row
        /// matches. If several rows share the pair, only the first one the query returns is used.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_JMQYZCHZTSXSWCLSBB1 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BHZZCGQJSJC,BHZZCGQZMJZ,HCFNSRSBH,HCFQYMC,HCFZGSWJGMC,HRFNSRSBH,HRFQYMC,HRFZGSWJGMC,HZQKW1SKGQSSJ,HZQKW1SMGSS,HZSFGX,HZWCR,SBQYQTXYSMDQK,TBR,TBRQ from OD_SD_A_N_JMQYZCHZTSXSWCLSBB1 ");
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
        /// Replaces all rows for inBXH with the models in lst. The delete is queued first: if it
        /// came after the inserts and the commands ran in list order, it would also remove the rows
        /// just added. Every command is built before ExecuteSqlTran is called, so a null lst or a
        /// null entry throws here and nothing reaches the database. An empty lst leaves only the
        /// delete, which clears the BXH. Each model's own BXH is inserted as it is and is not
        /// checked against inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_JMQYZCHZTSXSWCLSBB1> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_JMQYZCHZTSXSWCLSBB1 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Returns all matching rows in one table of a DataSet. strWhere is appended as raw SQL
        /// after 'where', so it must be a complete condition. An empty or blank string selects the
        /// whole table, and a null one throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BHZZCGQJSJC,BHZZCGQZMJZ,HCFNSRSBH,HCFQYMC,HCFZGSWJGMC,HRFNSRSBH,HRFQYMC,HRFZGSWJGMC,HZQKW1SKGQSSJ,HZQKW1SMGSS,HZSFGX,HZWCR,SBQYQTXYSMDQK,TBR,TBRQ ");
            strSql.Append(" FROM OD_SD_A_N_JMQYZCHZTSXSWCLSBB1 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Copies the columns of row into a new model. A DataRow returns DBNull.Value, not null,
        /// for a database NULL, and DBNull.Value.ToString() is an empty string. The empty-string
        /// checks are therefore what skip NULLs for the int, decimal and DateTime columns, and such
        /// properties keep the model's defaults. A null row yields a model with nothing set. Values
        /// are parsed from their string form under the current culture, the same culture ToString
        /// used.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_JMQYZCHZTSXSWCLSBB1 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_JMQYZCHZTSXSWCLSBB1 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_JMQYZCHZTSXSWCLSBB1();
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
                if ((row["BHZZCGQJSJC"] != null) && (row["BHZZCGQJSJC"].ToString() != ""))
                {
                    model.BHZZCGQJSJC = decimal.Parse(row["BHZZCGQJSJC"].ToString());
                }
                if ((row["BHZZCGQZMJZ"] != null) && (row["BHZZCGQZMJZ"].ToString() != ""))
                {
                    model.BHZZCGQZMJZ = decimal.Parse(row["BHZZCGQZMJZ"].ToString());
                }
                // Text columns that test only for null receive an empty string when the database
                // holds NULL.
                if (row["HCFNSRSBH"] != null)
                {
                    model.HCFNSRSBH = row["HCFNSRSBH"].ToString();
                }
                if (row["HCFQYMC"] != null)
                {
                    model.HCFQYMC = row["HCFQYMC"].ToString();
                }
                if (row["HCFZGSWJGMC"] != null)
                {
                    model.HCFZGSWJGMC = row["HCFZGSWJGMC"].ToString();
                }
                if (row["HRFNSRSBH"] != null)
                {
                    model.HRFNSRSBH = row["HRFNSRSBH"].ToString();
                }
                if (row["HRFQYMC"] != null)
                {
                    model.HRFQYMC = row["HRFQYMC"].ToString();
                }
                if (row["HRFZGSWJGMC"] != null)
                {
                    model.HRFZGSWJGMC = row["HRFZGSWJGMC"].ToString();
                }
                if ((row["HZQKW1SKGQSSJ"] != null) && (row["HZQKW1SKGQSSJ"].ToString() != ""))
                {
                    model.HZQKW1SKGQSSJ = DateTime.Parse(row["HZQKW1SKGQSSJ"].ToString());
                }
                if ((row["HZQKW1SMGSS"] != null) && (row["HZQKW1SMGSS"].ToString() != ""))
                {
                    model.HZQKW1SMGSS = int.Parse(row["HZQKW1SMGSS"].ToString());
                }
                if ((row["HZSFGX"] != null) && (row["HZSFGX"].ToString() != ""))
                {
                    model.HZSFGX = int.Parse(row["HZSFGX"].ToString());
                }
                if ((row["HZWCR"] != null) && (row["HZWCR"].ToString() != ""))
                {
                    model.HZWCR = DateTime.Parse(row["HZWCR"].ToString());
                }
                // Unlike the other text columns, this one also checks for an empty string, so a
                // NULL leaves the property untouched instead of setting it to an empty string.
                if ((row["SBQYQTXYSMDQK"] != null) && (row["SBQYQTXYSMDQK"].ToString() != ""))
                {
                    model.SBQYQTXYSMDQK = row["SBQYQTXYSMDQK"].ToString();
                }
                if (row["TBR"] != null)
                {
                    model.TBR = row["TBR"].ToString();
                }
                if ((row["TBRQ"] != null) && (row["TBRQ"].ToString() != ""))
                {
                    model.TBRQ = DateTime.Parse(row["TBRQ"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds, without running, the same delete as Delete. It returns the SQL text paired with
        /// its SqlParameter array, boxed as object, for a command list such as the one
        /// DeleteAddTran passes to ExecuteSqlTran.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_A_N_JMQYZCHZTSXSWCLSBB1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds, without running, an insert of one model as a pair of SQL text and SqlParameter
        /// array. Parameters bind by name, so the array order only has to match the index
        /// assignments below, not the column list.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_JMQYZCHZTSXSWCLSBB1 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_A_N_JMQYZCHZTSXSWCLSBB1(");
            strSql.Append("BXH,LC,BHZZCGQJSJC,BHZZCGQZMJZ,HCFNSRSBH,HCFQYMC,HCFZGSWJGMC,HRFNSRSBH,HRFQYMC,HRFZGSWJGMC,HZQKW1SKGQSSJ,HZQKW1SMGSS,HZSFGX,HZWCR,SBQYQTXYSMDQK,TBR,TBRQ)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BHZZCGQJSJC,@BHZZCGQZMJZ,@HCFNSRSBH,@HCFQYMC,@HCFZGSWJGMC,@HRFNSRSBH,@HRFQYMC,@HRFZGSWJGMC,@HZQKW1SKGQSSJ,@HZQKW1SMGSS,@HZSFGX,@HZWCR,@SBQYQTXYSMDQK,@TBR,@TBRQ)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BHZZCGQJSJC", SqlDbType.Decimal, 9), new SqlParameter("@BHZZCGQZMJZ", SqlDbType.Decimal, 9), new SqlParameter("@HCFNSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@HCFQYMC", SqlDbType.VarChar, 200), new SqlParameter("@HCFZGSWJGMC", SqlDbType.VarChar, 200), new SqlParameter("@HRFNSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@HRFQYMC", SqlDbType.VarChar, 200), new SqlParameter("@HRFZGSWJGMC", SqlDbType.VarChar, 200), new SqlParameter("@HZQKW1SKGQSSJ", SqlDbType.DateTime), new SqlParameter("@HZQKW1SMGSS", SqlDbType.Int, 4), new SqlParameter("@HZSFGX", SqlDbType.Int, 4), new SqlParameter("@HZWCR", SqlDbType.DateTime), new SqlParameter("@SBQYQTXYSMDQK", SqlDbType.VarChar, 200), new SqlParameter("@TBR", SqlDbType.VarChar, 200), new SqlParameter("@TBRQ", SqlDbType.DateTime) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BHZZCGQJSJC;
            parameters[3].Value = model.BHZZCGQZMJZ;
            parameters[4].Value = model.HCFNSRSBH;
            parameters[5].Value = model.HCFQYMC;
            parameters[6].Value = model.HCFZGSWJGMC;
            parameters[7].Value = model.HRFNSRSBH;
            parameters[8].Value = model.HRFQYMC;
            parameters[9].Value = model.HRFZGSWJGMC;
            parameters[10].Value = model.HZQKW1SKGQSSJ;
            parameters[11].Value = model.HZQKW1SMGSS;
            parameters[12].Value = model.HZSFGX;
            parameters[13].Value = model.HZWCR;
            parameters[14].Value = model.SBQYQTXYSMDQK;
            parameters[15].Value = model.TBR;
            parameters[16].Value = model.TBRQ;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
