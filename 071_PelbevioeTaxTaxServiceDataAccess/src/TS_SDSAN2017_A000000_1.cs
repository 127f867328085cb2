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
        public Model.TS_SDSAN2017_A000000_1 DataRowToModel(DataRow row)
        {
            Model.TS_SDSAN2017_A000000_1 model = new Model.TS_SDSAN2017_A000000_1();
            if (row != null)
            {
                if ((row["FormSerial"] != null) && (row["FormSerial"].ToString() != ""))
                {
                    model.FormSerial = int.Parse(row["FormSerial"].ToString());
                }
                if ((row["LineNumber"] != null) && (row["LineNumber"].ToString() != ""))
                {
                    model.LineNumber = int.Parse(row["LineNumber"].ToString());
                }
                if ((row["CooperativeEnterpriseFlag"] != null) && (row["CooperativeEnterpriseFlag"].ToString() != ""))
                {
                    model.CooperativeEnterpriseFlag = int.Parse(row["CooperativeEnterpriseFlag"].ToString());
                }
                if ((row["TechnologyInvestmentRatio"] != null) && (row["TechnologyInvestmentRatio"].ToString() != ""))
                {
                    model.TechnologyInvestmentRatio = decimal.Parse(row["TechnologyInvestmentRatio"].ToString());
                }
                if ((row["IndustryDetailCode"] != null) && (row["IndustryDetailCode"].ToString() != ""))
                {
                    model.IndustryDetailCode = row["IndustryDetailCode"].ToString();
                }
                if ((row["TotalAssets"] != null) && (row["TotalAssets"].ToString() != ""))
                {
                    model.TotalAssets = decimal.Parse(row["TotalAssets"].ToString());
                }
                if ((row["CYRS104"] != null) && (row["CYRS104"].ToString() != ""))
                {
                    model.CYRS104 = decimal.Parse(row["CYRS104"].ToString());
                }
                if ((row["NationalKeyIndustryCode"] != null) && (row["NationalKeyIndustryCode"].ToString() != ""))
                {
                    model.NationalKeyIndustryCode = int.Parse(row["NationalKeyIndustryCode"].ToString());
                }
                if ((row["CompanyNatureFlag"] != null) && (row["CompanyNatureFlag"].ToString() != ""))
                {
                    model.CompanyNatureFlag = int.Parse(row["CompanyNatureFlag"].ToString());
                }
                if ((row["ForeignManagementFlag"] != null) && (row["ForeignManagementFlag"].ToString() != ""))
                {
                    model.ForeignManagementFlag = int.Parse(row["ForeignManagementFlag"].ToString());
                }
                if ((row["ListedSubsidiaryCode"] != null) && (row["ListedSubsidiaryCode"].ToString() != ""))
                {
                    model.ListedSubsidiaryCode = int.Parse(row["ListedSubsidiaryCode"].ToString());
                }
                if ((row["ListedSubsidiaryName"] != null) && (row["ListedSubsidiaryName"].ToString() != ""))
                {
                    model.ListedSubsidiaryName = row["ListedSubsidiaryName"].ToString();
                }
                if ((row["OverseasInvestmentFlag"] != null) && (row["OverseasInvestmentFlag"].ToString() != ""))
                {
                    model.OverseasInvestmentFlag = int.Parse(row["OverseasInvestmentFlag"].ToString());
                }
                if ((row["TechOrgName"] != null) && (row["TechOrgName"].ToString() != ""))
                {
                    model.TechOrgName = row["TechOrgName"].ToString();
                }
                if ((row["TechOrgCode"] != null) && (row["TechOrgCode"].ToString() != ""))
                {
                    model.TechOrgCode = int.Parse(row["TechOrgCode"].ToString());
                }
                if ((row["Reserve1"] != null) && (row["Reserve1"].ToString() != ""))
                {
                    model.Reserve1 = row["Reserve1"].ToString();
                }
                if ((row["Reserve2"] != null) && (row["Reserve2"].ToString() != ""))
                {
                    model.Reserve2 = row["Reserve2"].ToString();
                }
                if ((row["Reserve3"] != null) && (row["Reserve3"].ToString() != ""))
                {
                    model.Reserve3 = row["Reserve3"].ToString();
                }
                if ((row["Reserve4"] != null) && (row["Reserve4"].ToString() != ""))
                {
                    model.Reserve4 = row["Reserve4"].ToString();
                }
                if ((row["Reserve5"] != null) && (row["Reserve5"].ToString() != ""))
                {
                    model.Reserve5 = row["Reserve5"].ToString();
                }
                if ((row["Reserve6"] != null) && (row["Reserve6"].ToString() != ""))
                {
                    model.Reserve6 = row["Reserve6"].ToString();
                }
                if ((row["Reserve7"] != null) && (row["Reserve7"].ToString() != ""))
                {
                    model.Reserve7 = row["Reserve7"].ToString();
                }
                if ((row["Reserve8"] != null) && (row["Reserve8"].ToString() != ""))
                {
                    model.Reserve8 = row["Reserve8"].ToString();
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select FormSerial,LineNumber,CooperativeEnterpriseFlag,TechnologyInvestmentRatio,IndustryDetailCode,TotalAssets,CYRS104,NationalKeyIndustryCode,CompanyNatureFlag,ForeignManagementFlag,ListedSubsidiaryCode,ListedSubsidiaryName,OverseasInvestmentFlag,TechOrgName,TechOrgCode,Reserve1,Reserve2,Reserve3,Reserve4,Reserve5,Reserve6,Reserve7,Reserve8 ");
            builder.Append(" FROM TS_SDSAN2017_A000000_1 ");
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
            builder.Append("FormSerial,LineNumber,CooperativeEnterpriseFlag,TechnologyInvestmentRatio,IndustryDetailCode,TotalAssets,CYRS104,NationalKeyIndustryCode,CompanyNatureFlag,ForeignManagementFlag,ListedSubsidiaryCode,ListedSubsidiaryName,OverseasInvestmentFlag,TechOrgName,TechOrgCode,Reserve1,Reserve2,Reserve3,Reserve4,Reserve5,Reserve6,Reserve7,Reserve8)");
            builder.Append(" values (");
            builder.Append("@FormSerial,@LineNumber,@CooperativeEnterpriseFlag,@TechnologyInvestmentRatio,@IndustryDetailCode,@TotalAssets,@CYRS104,@NationalKeyIndustryCode,@CompanyNatureFlag,@ForeignManagementFlag,@ListedSubsidiaryCode,@ListedSubsidiaryName,@OverseasInvestmentFlag,@TechOrgName,@TechOrgCode,@Reserve1,@Reserve2,@Reserve3,@Reserve4,@Reserve5,@Reserve6,@Reserve7,@Reserve8)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@FormSerial", SqlDbType.Int, 4), new SqlParameter("@LineNumber", SqlDbType.Int, 4), new SqlParameter("@CooperativeEnterpriseFlag", SqlDbType.Int, 4), new SqlParameter("@TechnologyInvestmentRatio", SqlDbType.Decimal, 9), new SqlParameter("@IndustryDetailCode", SqlDbType.VarChar, 500), new SqlParameter("@TotalAssets", SqlDbType.Decimal, 9), new SqlParameter("@CYRS104", SqlDbType.Decimal, 9), new SqlParameter("@NationalKeyIndustryCode", SqlDbType.Int, 4), new SqlParameter("@CompanyNatureFlag", SqlDbType.Int, 4), new SqlParameter("@ForeignManagementFlag", SqlDbType.Int, 4), new SqlParameter("@ListedSubsidiaryCode", SqlDbType.Int, 4), new SqlParameter("@ListedSubsidiaryName", SqlDbType.VarChar, 500), new SqlParameter("@OverseasInvestmentFlag", SqlDbType.Int, 4), new SqlParameter("@TechOrgName", SqlDbType.VarChar, 500), new SqlParameter("@TechOrgCode", SqlDbType.Int, 4), new SqlParameter("@Reserve1", SqlDbType.VarChar, 500), new SqlParameter("@Reserve2", SqlDbType.VarChar, 500), new SqlParameter("@Reserve3", SqlDbType.VarChar, 500), new SqlParameter("@Reserve4", SqlDbType.VarChar, 500), new SqlParameter("@Reserve5", SqlDbType.VarChar, 500), new SqlParameter("@Reserve6", SqlDbType.VarChar, 500), new SqlParameter("@Reserve7", SqlDbType.VarChar, 500), new SqlParameter("@Reserve8", SqlDbType.VarChar, 500) };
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
        public Model.TS_SDSAN2017_A000000_1 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select FormSerial,LineNumber,CooperativeEnterpriseFlag,TechnologyInvestmentRatio,IndustryDetailCode,TotalAssets,CYRS104,NationalKeyIndustryCode,CompanyNatureFlag,ForeignManagementFlag,ListedSubsidiaryCode,ListedSubsidiaryName,OverseasInvestmentFlag,TechOrgName,TechOrgCode,Reserve1,Reserve2,Reserve3,Reserve4,Reserve5,Reserve6,Reserve7,Reserve8 from TS_SDSAN2017_A000000_1 ");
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
                StringBuilder builder = new StringBuilder();
                builder.Append("insert into TS_SDSAN2017_A000000_1(");
                builder.Append("FormSerial,LineNumber,CooperativeEnterpriseFlag,TechnologyInvestmentRatio,IndustryDetailCode,TotalAssets,CYRS104,NationalKeyIndustryCode,CompanyNatureFlag,ForeignManagementFlag,ListedSubsidiaryCode,ListedSubsidiaryName,OverseasInvestmentFlag,TechOrgName,TechOrgCode,Reserve1,Reserve2,Reserve3,Reserve4,Reserve5,Reserve6,Reserve7,Reserve8,BXH)");
                builder.Append(" values (");
                builder.Append("@FormSerial,@LineNumber,@CooperativeEnterpriseFlag,@TechnologyInvestmentRatio,@IndustryDetailCode,@TotalAssets,@CYRS104,@NationalKeyIndustryCode,@CompanyNatureFlag,@ForeignManagementFlag,@ListedSubsidiaryCode,@ListedSubsidiaryName,@OverseasInvestmentFlag,@TechOrgName,@TechOrgCode,@Reserve1,@Reserve2,@Reserve3,@Reserve4,@Reserve5,@Reserve6,@Reserve7,@Reserve8,@BXH)");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@FormSerial", SqlDbType.Int, 4), new SqlParameter("@LineNumber", SqlDbType.Int, 4), new SqlParameter("@CooperativeEnterpriseFlag", SqlDbType.Int, 4), new SqlParameter("@TechnologyInvestmentRatio", SqlDbType.Decimal, 9), new SqlParameter("@IndustryDetailCode", SqlDbType.VarChar, 500), new SqlParameter("@TotalAssets", SqlDbType.Decimal, 9), new SqlParameter("@CYRS104", SqlDbType.Decimal, 9), new SqlParameter("@NationalKeyIndustryCode", SqlDbType.Int, 4), new SqlParameter("@CompanyNatureFlag", SqlDbType.Int, 4), new SqlParameter("@ForeignManagementFlag", SqlDbType.Int, 4), new SqlParameter("@ListedSubsidiaryCode", SqlDbType.Int, 4), new SqlParameter("@ListedSubsidiaryName", SqlDbType.VarChar, 500), new SqlParameter("@OverseasInvestmentFlag", SqlDbType.Int, 4), new SqlParameter("@TechOrgName", SqlDbType.VarChar, 500), new SqlParameter("@TechOrgCode", SqlDbType.Int, 4), new SqlParameter("@Reserve1", SqlDbType.VarChar, 500), new SqlParameter("@Reserve2", SqlDbType.VarChar, 500), new SqlParameter("@Reserve3", SqlDbType.VarChar, 500), new SqlParameter("@Reserve4", SqlDbType.VarChar, 500), new SqlParameter("@Reserve5", SqlDbType.VarChar, 500), new SqlParameter("@Reserve6", SqlDbType.VarChar, 500), new SqlParameter("@Reserve7", SqlDbType.VarChar, 500), new SqlParameter("@Reserve8", SqlDbType.VarChar, 500), new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = item.FormSerial;
                parameters[1].Value = item.LineNumber;
                parameters[2].Value = item.CooperativeEnterpriseFlag;
                parameters[3].Value = item.TechnologyInvestmentRatio;
                parameters[4].Value = item.IndustryDetailCode;
                parameters[5].Value = item.TotalAssets;
                parameters[6].Value = item.CYRS104;
                parameters[7].Value = item.NationalKeyIndustryCode;
                parameters[8].Value = item.CompanyNatureFlag;
                parameters[9].Value = item.ForeignManagementFlag;
                parameters[10].Value = item.ListedSubsidiaryCode;
                parameters[11].Value = item.ListedSubsidiaryName;
                parameters[12].Value = item.OverseasInvestmentFlag;
                parameters[13].Value = item.TechOrgName;
                parameters[14].Value = item.TechOrgCode;
                parameters[15].Value = item.Reserve1;
                parameters[16].Value = item.Reserve2;
                parameters[17].Value = item.Reserve3;
                parameters[18].Value = item.Reserve4;
                parameters[19].Value = item.Reserve5;
                parameters[20].Value = item.Reserve6;
                parameters[21].Value = item.Reserve7;
                parameters[22].Value = item.Reserve8;
                parameters[23].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
