/*
 * Reads, deletes and replaces rows of TS_SDSAN2017_A000000_1, converting typed columns between
 * their text form and int or decimal. GetList and GetModel run selects over the same fixed column
 * list, and DataRowToModel turns a returned row into a model with parsed numbers. Delete removes
 * every row under one BXH directly. DeleteAddTran queues that same delete ahead of one insert per
 * model from GetAddSql and passes the list to DbHelperSQL.ExecuteSqlTran. GetMaxId hands the BXH
 * column and the table name to DbHelperSQL.GetMaxID.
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
    /// 数据访问类:TS_SDSAN2017_A000000_1
    /// </summary>
    public class TS_SDSAN2017_A000000_1
    {
        /// <summary>
        /// Returns whatever DbHelperSQL.GetMaxID reports for the BXH column of this table. No other
        /// member here calls it.
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_SDSAN2017_A000000_1");
        }
        /// <summary>
        /// Each non-empty column is copied into its model property, and int and decimal columns are
        /// parsed from their text form. A DBNull cell converts to an empty string and is skipped,
        /// so the property keeps its default. ToString and Parse both use the current culture, so a
        /// decimal cell holding 12.50 becomes the text "12.50" and then 12.50m. Text that is not a
        /// number throws FormatException. A missing column throws on indexing.
        /// </summary>
        public Model.TS_SDSAN2017_A000000_1 DataRowToModel(DataRow row)
        {
            Model.TS_SDSAN2017_A000000_1 model = new Model.TS_SDSAN2017_A000000_1();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.FormSerial = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LineNumber = int.Parse(row["LC"].ToString());
                }
                if ((row["HZNSQY101"] != null) && (row["HZNSQY101"].ToString() != ""))
                {
                    model.CooperativeEnterpriseFlag = int.Parse(row["HZNSQY101"].ToString());
                }
                if ((row["JZJNBL101"] != null) && (row["JZJNBL101"].ToString() != ""))
                {
                    model.TechnologyInvestmentRatio = decimal.Parse(row["JZJNBL101"].ToString());
                }
                if ((row["SSHYMXDM102"] != null) && (row["SSHYMXDM102"].ToString() != ""))
                {
                    model.IndustryDetailCode = row["SSHYMXDM102"].ToString();
                }
                if ((row["ZCZE103"] != null) && (row["ZCZE103"].ToString() != ""))
                {
                    model.TotalAssets = decimal.Parse(row["ZCZE103"].ToString());
                }
                if ((row["CYRS104"] != null) && (row["CYRS104"].ToString() != ""))
                {
                    // This property keeps the column's own name, and like JZJNBL101 and ZCZE103 it
                    // is read as a decimal rather than an int.
                    model.CYRS104 = decimal.Parse(row["CYRS104"].ToString());
                }
                if ((row["GJXZJZHY105"] != null) && (row["GJXZJZHY105"].ToString() != ""))
                {
                    model.NationalKeyIndustryCode = int.Parse(row["GJXZJZHY105"].ToString());
                }
                if ((row["FYLZZ106"] != null) && (row["FYLZZ106"].ToString() != ""))
                {
                    model.CompanyNatureFlag = int.Parse(row["FYLZZ106"].ToString());
                }
                if ((row["CZJWGLJY107"] != null) && (row["CZJWGLJY107"].ToString() != ""))
                {
                    model.ForeignManagementFlag = int.Parse(row["CZJWGLJY107"].ToString());
                }
                if ((row["SSGS1108"] != null) && (row["SSGS1108"].ToString() != ""))
                {
                    model.ListedSubsidiaryCode = int.Parse(row["SSGS1108"].ToString());
                }
                if ((row["SSGS2108"] != null) && (row["SSGS2108"].ToString() != ""))
                {
                    model.ListedSubsidiaryName = row["SSGS2108"].ToString();
                }
                if ((row["CSGQTZYW109"] != null) && (row["CSGQTZYW109"].ToString() != ""))
                {
                    model.OverseasInvestmentFlag = int.Parse(row["CSGQTZYW109"].ToString());
                }
                if ((row["SYKJZZ1110"] != null) && (row["SYKJZZ1110"].ToString() != ""))
                {
                    model.TechOrgName = row["SYKJZZ1110"].ToString();
                }
                if ((row["SYKJZZ2110"] != null) && (row["SYKJZZ2110"].ToString() != ""))
                {
                    model.TechOrgCode = int.Parse(row["SYKJZZ2110"].ToString());
                }
                // The eight BY columns are copied as plain text into Reserve1 through Reserve8 in
                // that order. No parsing is done, so any content is accepted.
                if ((row["BY1"] != null) && (row["BY1"].ToString() != ""))
                {
                    model.Reserve1 = row["BY1"].ToString();
                }
                if ((row["BY2"] != null) && (row["BY2"].ToString() != ""))
                {
                    model.Reserve2 = row["BY2"].ToString();
                }
                if ((row["BY3"] != null) && (row["BY3"].ToString() != ""))
                {
                    model.Reserve3 = row["BY3"].ToString();
                }
                if ((row["BY4"] != null) && (row["BY4"].ToString() != ""))
                {
                    model.Reserve4 = row["BY4"].ToString();
                }
                if ((row["BY5"] != null) && (row["BY5"].ToString() != ""))
                {
                    model.Reserve5 = row["BY5"].ToString();
                }
                if ((row["BY6"] != null) && (row["BY6"].ToString() != ""))
                {
                    model.Reserve6 = row["BY6"].ToString();
                }
                if ((row["BY7"] != null) && (row["BY7"].ToString() != ""))
                {
                    model.Reserve7 = row["BY7"].ToString();
                }
                if ((row["BY8"] != null) && (row["BY8"].ToString() != ""))
                {
                    model.Reserve8 = row["BY8"].ToString();
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,HZNSQY101,JZJNBL101,SSHYMXDM102,ZCZE103,CYRS104,GJXZJZHY105,FYLZZ106,CZJWGLJY107,SSGS1108,SSGS2108,CSGQTZYW109,SYKJZZ1110,SYKJZZ2110,BY1,BY2,BY3,BY4,BY5,BY6,BY7,BY8 ");
            builder.Append(" FROM TS_SDSAN2017_A000000_1 ");
            // strWhere is added verbatim after " where ". A null value throws on Trim, and blank
            // text returns every row of the table.
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_SDSAN2017_A000000_1 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SDSAN2017_A000000_1(");
            builder.Append("BXH,LC,HZNSQY101,JZJNBL101,SSHYMXDM102,ZCZE103,CYRS104,GJXZJZHY105,FYLZZ106,CZJWGLJY107,SSGS1108,SSGS2108,CSGQTZYW109,SYKJZZ1110,SYKJZZ2110,BY1,BY2,BY3,BY4,BY5,BY6,BY7,BY8)");
            builder.Append(" values (");
            builder.Append("@BXH,@LC,@HZNSQY101,@JZJNBL101,@SSHYMXDM102,@ZCZE103,@CYRS104,@GJXZJZHY105,@FYLZZ106,@CZJWGLJY107,@SSGS1108,@SSGS2108,@CSGQTZYW109,@SYKJZZ1110,@SYKJZZ2110,@BY1,@BY2,@BY3,@BY4,@BY5,@BY6,@BY7,@BY8)");
            // Parameter types mirror the conversions in DataRowToModel: int columns use
            // SqlDbType.Int, decimal columns use SqlDbType.Decimal, and text columns use VarChar
            // 500. Array positions follow the insert column list, so parameters[14] is
            // @SYKJZZ2110, the fifteenth column.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@HZNSQY101", SqlDbType.Int, 4), new SqlParameter("@JZJNBL101", SqlDbType.Decimal, 9), new SqlParameter("@SSHYMXDM102", SqlDbType.VarChar, 500), new SqlParameter("@ZCZE103", SqlDbType.Decimal, 9), new SqlParameter("@CYRS104", SqlDbType.Decimal, 9), new SqlParameter("@GJXZJZHY105", SqlDbType.Int, 4), new SqlParameter("@FYLZZ106", SqlDbType.Int, 4), new SqlParameter("@CZJWGLJY107", SqlDbType.Int, 4), new SqlParameter("@SSGS1108", SqlDbType.Int, 4), new SqlParameter("@SSGS2108", SqlDbType.VarChar, 500), new SqlParameter("@CSGQTZYW109", SqlDbType.Int, 4), new SqlParameter("@SYKJZZ1110", SqlDbType.VarChar, 500), new SqlParameter("@SYKJZZ2110", SqlDbType.Int, 4), new SqlParameter("@BY1", SqlDbType.VarChar, 500), new SqlParameter("@BY2", SqlDbType.VarChar, 500), new SqlParameter("@BY3", SqlDbType.VarChar, 500), new SqlParameter("@BY4", SqlDbType.VarChar, 500), new SqlParameter("@BY5", SqlDbType.VarChar, 500), new SqlParameter("@BY6", SqlDbType.VarChar, 500), new SqlParameter("@BY7", SqlDbType.VarChar, 500), new SqlParameter("@BY8", SqlDbType.VarChar, 500) };
            // Each index must stay paired with the property for the column at that position.
            // Swapping two of these lines would store values in the wrong columns without any
            // error.
            parameters[0].Value = model.FormSerial;
            parameters[1].Value = model.LineNumber;
            parameters[2].Value = model.CooperativeEnterpriseFlag;
            parameters[3].Value = model.TechnologyInvestmentRatio;
            parameters[4].Value = model.IndustryDetailCode;
            parameters[5].Value = model.TotalAssets;
            parameters[6].Value = model.CYRS104;
            parameters[7].Value = model.NationalKeyIndustryCode;
            parameters[8].Value = model.CompanyNatureFlag;
            parameters[9].Value = model.ForeignManagementFlag;
            parameters[10].Value = model.ListedSubsidiaryCode;
            parameters[11].Value = model.ListedSubsidiaryName;
            parameters[12].Value = model.OverseasInvestmentFlag;
            parameters[13].Value = model.TechOrgName;
            parameters[14].Value = model.TechOrgCode;
            parameters[15].Value = model.Reserve1;
            parameters[16].Value = model.Reserve2;
            parameters[17].Value = model.Reserve3;
            parameters[18].Value = model.Reserve4;
            parameters[19].Value = model.Reserve5;
            parameters[20].Value = model.Reserve6;
            parameters[21].Value = model.Reserve7;
            parameters[22].Value = model.Reserve8;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Removes every row with this BXH regardless of LC. It returns true when
        /// DbHelperSQL.ExecuteSql reports more than zero affected rows, so a BXH with no rows gives
        /// false.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_SDSAN2017_A000000_1 ");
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
        /// Looks up a row by both BXH and LC and converts it through DataRowToModel. It returns
        /// null when no row matches.
        /// </summary>
        public Model.TS_SDSAN2017_A000000_1 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,LC,HZNSQY101,JZJNBL101,SSHYMXDM102,ZCZE103,CYRS104,GJXZJZHY105,FYLZZ106,CZJWGLJY107,SSGS1108,SSGS2108,CSGQTZYW109,SYKJZZ1110,SYKJZZ2110,BY1,BY2,BY3,BY4,BY5,BY6,BY7,BY8 from TS_SDSAN2017_A000000_1 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            // Only the first table of the DataSet is read, since the command holds a single
            // select. If several rows matched, only the first is returned.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Replaces all rows of one BXH. The delete for inBXH is queued first and each model's
        /// insert after it, so the new rows are not caught by the delete. An empty list leaves only
        /// the delete. Each model's FormSerial is written as given and is not set to inBXH here.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Model.TS_SDSAN2017_A000000_1> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_SDSAN2017_A000000_1 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_SDSAN2017_A000000_1 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            // The queued commands are passed in list order in one call. Each entry's value is the
            // SqlParameter array built together with its command text.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
