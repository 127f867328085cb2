/*
 * Persists rows of table OD_SD_YJ_DYNSBAB, 14 columns of varchar, decimal and one datetime, to and
 * from the model class of the same name. Rows are keyed by BXH and LC. Delete here narrows to one
 * BXH and LC pair, while GetDeleteSql, and so DeleteAddTran, clears the whole BXH group.
 * DeleteAddTran sends that delete followed by one insert per model to DbHelperSQL.ExecuteSqlTran.
 * GetModel and GetList read rows, and DataRowToModel turns a row into a model.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_YJ_DYNSBAB
    {
        /// <summary>
        /// Both BXH and LC are in the condition, so at most the rows of one LC under the BXH are
        /// removed. Returns true when any row was deleted.
        /// </summary>
        public bool Delete(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_YJ_DYNSBAB ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Maps the first row found for this BXH and LC, or returns null when there is none.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_DYNSBAB GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BTZQYNSRSBH,BTZQYQYMC,BTZQYSFWGLQY,BTZQYZGSWJG,BZ,TZQYDYSD,TZQYGYJZ,TZQYJSCGBH,TZQYJSCGLX,TZQYJSCGMC,TZQYJSJC,TZQYQDGQSJ from OD_SD_YJ_DYNSBAB ");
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
        /// Swaps the full set of rows for inBXH. The delete built by GetDeleteSql goes first and
        /// matches BXH only, so every LC of that BXH is removed before the inserts run. For inBXH 5
        /// holding LC 1 to 3 and a list of two models, all three old rows go and two new ones are
        /// added. An empty list just clears the group. Each insert uses the model's own BXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_DYNSBAB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_DYNSBAB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Returns all 14 columns. Non-blank strWhere text is appended after " where " without
        /// change.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BTZQYNSRSBH,BTZQYQYMC,BTZQYSFWGLQY,BTZQYZGSWJG,BZ,TZQYDYSD,TZQYGYJZ,TZQYJSCGBH,TZQYJSCGLX,TZQYJSCGMC,TZQYJSJC,TZQYQDGQSJ ");
            strSql.Append(" FROM OD_SD_YJ_DYNSBAB ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row gives a default-valued model. String columns are only null-checked, so a
        /// database NULL becomes an empty string. Decimal and date columns are skipped when their
        /// text is empty, leaving 0 or DateTime.MinValue.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_DYNSBAB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_DYNSBAB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_DYNSBAB();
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
                if (row["BTZQYNSRSBH"] != null)
                {
                    model.BTZQYNSRSBH = row["BTZQYNSRSBH"].ToString();
                }
                if (row["BTZQYQYMC"] != null)
                {
                    model.BTZQYQYMC = row["BTZQYQYMC"].ToString();
                }
                if (row["BTZQYSFWGLQY"] != null)
                {
                    model.BTZQYSFWGLQY = row["BTZQYSFWGLQY"].ToString();
                }
                if (row["BTZQYZGSWJG"] != null)
                {
                    model.BTZQYZGSWJG = row["BTZQYZGSWJG"].ToString();
                }
                if (row["BZ"] != null)
                {
                    model.BZ = row["BZ"].ToString();
                }
                if ((row["TZQYDYSD"] != null) && (row["TZQYDYSD"].ToString() != ""))
                {
                    model.TZQYDYSD = decimal.Parse(row["TZQYDYSD"].ToString());
                }
                if ((row["TZQYGYJZ"] != null) && (row["TZQYGYJZ"].ToString() != ""))
                {
                    model.TZQYGYJZ = decimal.Parse(row["TZQYGYJZ"].ToString());
                }
                if (row["TZQYJSCGBH"] != null)
                {
                    model.TZQYJSCGBH = row["TZQYJSCGBH"].ToString();
                }
                if (row["TZQYJSCGLX"] != null)
                {
                    model.TZQYJSCGLX = row["TZQYJSCGLX"].ToString();
                }
                if (row["TZQYJSCGMC"] != null)
                {
                    model.TZQYJSCGMC = row["TZQYJSCGMC"].ToString();
                }
                if ((row["TZQYJSJC"] != null) && (row["TZQYJSJC"].ToString() != ""))
                {
                    model.TZQYJSJC = decimal.Parse(row["TZQYJSJC"].ToString());
                }
                // The date is parsed back from the cell's string form. int, decimal and DateTime
                // parsing all follow the current culture, which the cell's ToString also uses.
                if ((row["TZQYQDGQSJ"] != null) && (row["TZQYQDGQSJ"].ToString() != ""))
                {
                    model.TZQYQDGQSJ = DateTime.Parse(row["TZQYQDGQSJ"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Unlike Delete, this condition has no LC, so DeleteAddTran removes every row of the BXH.
        /// Only the SQL text and its single parameter are returned.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_YJ_DYNSBAB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds a 14-column insert. Placeholders and parameter indexes 0 to 13 follow the column
        /// list order, from BXH at 0 to TZQYQDGQSJ at 13.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJ_DYNSBAB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_YJ_DYNSBAB(");
            strSql.Append("BXH,LC,BTZQYNSRSBH,BTZQYQYMC,BTZQYSFWGLQY,BTZQYZGSWJG,BZ,TZQYDYSD,TZQYGYJZ,TZQYJSCGBH,TZQYJSCGLX,TZQYJSCGMC,TZQYJSJC,TZQYQDGQSJ)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BTZQYNSRSBH,@BTZQYQYMC,@BTZQYSFWGLQY,@BTZQYZGSWJG,@BZ,@TZQYDYSD,@TZQYGYJZ,@TZQYJSCGBH,@TZQYJSCGLX,@TZQYJSCGMC,@TZQYJSJC,@TZQYQDGQSJ)");
            // Text columns are declared VarChar with size 200 and amounts Decimal. The last
            // parameter is DateTime with no size, matching the DateTime.Parse in DataRowToModel.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BTZQYNSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@BTZQYQYMC", SqlDbType.VarChar, 200), new SqlParameter("@BTZQYSFWGLQY", SqlDbType.VarChar, 200), new SqlParameter("@BTZQYZGSWJG", SqlDbType.VarChar, 200), new SqlParameter("@BZ", SqlDbType.VarChar, 200), new SqlParameter("@TZQYDYSD", SqlDbType.Decimal, 9), new SqlParameter("@TZQYGYJZ", SqlDbType.Decimal, 9), new SqlParameter("@TZQYJSCGBH", SqlDbType.VarChar, 200), new SqlParameter("@TZQYJSCGLX", SqlDbType.VarChar, 200), new SqlParameter("@TZQYJSCGMC", SqlDbType.VarChar, 200), new SqlParameter("@TZQYJSJC", SqlDbType.Decimal, 9), new SqlParameter("@TZQYQDGQSJ", SqlDbType.DateTime) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BTZQYNSRSBH;
            parameters[3].Value = model.BTZQYQYMC;
            parameters[4].Value = model.BTZQYSFWGLQY;
            parameters[5].Value = model.BTZQYZGSWJG;
            parameters[6].Value = model.BZ;
            parameters[7].Value = model.TZQYDYSD;
            parameters[8].Value = model.TZQYGYJZ;
            parameters[9].Value = model.TZQYJSCGBH;
            parameters[10].Value = model.TZQYJSCGLX;
            parameters[11].Value = model.TZQYJSCGMC;
            parameters[12].Value = model.TZQYJSJC;
            // TZQYQDGQSJ comes from the model as is. A model built by DataRowToModel from a NULL
            // date carries DateTime.MinValue here.
            parameters[13].Value = model.TZQYQDGQSJ;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
