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
    /// 数据访问类:TS_SDSAN2017_A107020_6
    /// </summary>
    public class TS_SDSAN2017_A107020_6
    {
        public Model.TS_SDSAN2017_A107020_6 DataRowToModel(DataRow row)
        {
            Model.TS_SDSAN2017_A107020_6 model = new Model.TS_SDSAN2017_A107020_6();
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
                if ((row["ProjectName"] != null) && (row["ProjectName"].ToString() != ""))
                {
                    model.ProjectName = row["ProjectName"].ToString();
                }
                if ((row["PreferentialItemName"] != null) && (row["PreferentialItemName"].ToString() != ""))
                {
                    model.PreferentialItemName = row["PreferentialItemName"].ToString();
                }
                if ((row["PreferentialMethod"] != null) && (row["PreferentialMethod"].ToString() != ""))
                {
                    model.PreferentialMethod = row["PreferentialMethod"].ToString();
                }
                if ((row["ProjectRevenue"] != null) && (row["ProjectRevenue"].ToString() != ""))
                {
                    model.ProjectRevenue = decimal.Parse(row["ProjectRevenue"].ToString());
                }
                if ((row["ProjectCost"] != null) && (row["ProjectCost"].ToString() != ""))
                {
                    model.ProjectCost = decimal.Parse(row["ProjectCost"].ToString());
                }
                if ((row["RelatedTaxes"] != null) && (row["RelatedTaxes"].ToString() != ""))
                {
                    model.RelatedTaxes = decimal.Parse(row["RelatedTaxes"].ToString());
                }
                if ((row["PrepaidPeriodExpense"] != null) && (row["PrepaidPeriodExpense"].ToString() != ""))
                {
                    model.PrepaidPeriodExpense = decimal.Parse(row["PrepaidPeriodExpense"].ToString());
                }
                if ((row["NSTZE"] != null) && (row["NSTZE"].ToString() != ""))
                {
                    model.NSTZE = decimal.Parse(row["NSTZE"].ToString());
                }
                if ((row["ProjectSdMainItem"] != null) && (row["ProjectSdMainItem"].ToString() != ""))
                {
                    model.ProjectSdMainItem = decimal.Parse(row["ProjectSdMainItem"].ToString());
                }
                if ((row["ProjectSdBasicItem"] != null) && (row["ProjectSdBasicItem"].ToString() != ""))
                {
                    model.ProjectSdBasicItem = decimal.Parse(row["ProjectSdBasicItem"].ToString());
                }
                if ((row["JMSDE"] != null) && (row["JMSDE"].ToString() != ""))
                {
                    model.JMSDE = decimal.Parse(row["JMSDE"].ToString());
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
            builder.Append("select FormSerial,LineNumber,ProjectName,PreferentialItemName,PreferentialMethod,ProjectRevenue,ProjectCost,RelatedTaxes,PrepaidPeriodExpense,NSTZE,ProjectSdMainItem,ProjectSdBasicItem,JMSDE,Reserve1,Reserve2,Reserve3,Reserve4,Reserve5,Reserve6,Reserve7,Reserve8 ");
            builder.Append(" FROM TS_SDSAN2017_A107020_6 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_SDSAN2017_A107020_6 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SDSAN2017_A107020_6(");
            builder.Append("FormSerial,LineNumber,ProjectName,PreferentialItemName,PreferentialMethod,ProjectRevenue,ProjectCost,RelatedTaxes,PrepaidPeriodExpense,NSTZE,ProjectSdMainItem,ProjectSdBasicItem,JMSDE,Reserve1,Reserve2,Reserve3,Reserve4,Reserve5,Reserve6,Reserve7,Reserve8)");
            builder.Append(" values (");
            builder.Append("@FormSerial,@LineNumber,@ProjectName,@PreferentialItemName,@PreferentialMethod,@ProjectRevenue,@ProjectCost,@RelatedTaxes,@PrepaidPeriodExpense,@NSTZE,@ProjectSdMainItem,@ProjectSdBasicItem,@JMSDE,@Reserve1,@Reserve2,@Reserve3,@Reserve4,@Reserve5,@Reserve6,@Reserve7,@Reserve8)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@FormSerial", SqlDbType.Int, 4), new SqlParameter("@LineNumber", SqlDbType.Int, 4), new SqlParameter("@ProjectName", SqlDbType.VarChar, 500), new SqlParameter("@PreferentialItemName", SqlDbType.VarChar, 500), new SqlParameter("@PreferentialMethod", SqlDbType.VarChar, 500), new SqlParameter("@ProjectRevenue", SqlDbType.Decimal, 9), new SqlParameter("@ProjectCost", SqlDbType.Decimal, 9), new SqlParameter("@RelatedTaxes", SqlDbType.Decimal, 9), new SqlParameter("@PrepaidPeriodExpense", SqlDbType.Decimal, 9), new SqlParameter("@NSTZE", SqlDbType.Decimal, 9), new SqlParameter("@ProjectSdMainItem", SqlDbType.Decimal, 9), new SqlParameter("@ProjectSdBasicItem", SqlDbType.Decimal, 9), new SqlParameter("@JMSDE", SqlDbType.Decimal, 9), new SqlParameter("@Reserve1", SqlDbType.VarChar, 500), new SqlParameter("@Reserve2", SqlDbType.VarChar, 500), new SqlParameter("@Reserve3", SqlDbType.VarChar, 500), new SqlParameter("@Reserve4", SqlDbType.VarChar, 500), new SqlParameter("@Reserve5", SqlDbType.VarChar, 500), new SqlParameter("@Reserve6", SqlDbType.VarChar, 500), new SqlParameter("@Reserve7", SqlDbType.VarChar, 500), new SqlParameter("@Reserve8", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.FormSerial;
            parameters[1].Value = model.LineNumber;
            parameters[2].Value = model.ProjectName;
            parameters[3].Value = model.PreferentialItemName;
            parameters[4].Value = model.PreferentialMethod;
            parameters[5].Value = model.ProjectRevenue;
            parameters[6].Value = model.ProjectCost;
            parameters[7].Value = model.RelatedTaxes;
            parameters[8].Value = model.PrepaidPeriodExpense;
            parameters[9].Value = model.NSTZE;
            parameters[10].Value = model.ProjectSdMainItem;
            parameters[11].Value = model.ProjectSdBasicItem;
            parameters[12].Value = model.JMSDE;
            parameters[13].Value = model.Reserve1;
            parameters[14].Value = model.Reserve2;
            parameters[15].Value = model.Reserve3;
            parameters[16].Value = model.Reserve4;
            parameters[17].Value = model.Reserve5;
            parameters[18].Value = model.Reserve6;
            parameters[19].Value = model.Reserve7;
            parameters[20].Value = model.Reserve8;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_SDSAN2017_A107020_6 ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        public Model.TS_SDSAN2017_A107020_6 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select FormSerial,LineNumber,ProjectName,PreferentialItemName,PreferentialMethod,ProjectRevenue,ProjectCost,RelatedTaxes,PrepaidPeriodExpense,NSTZE,ProjectSdMainItem,ProjectSdBasicItem,JMSDE,Reserve1,Reserve2,Reserve3,Reserve4,Reserve5,Reserve6,Reserve7,Reserve8 from TS_SDSAN2017_A107020_6 ");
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
        public void DeleteAddTran(int inBXH, List<Model.TS_SDSAN2017_A107020_6> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_SDSAN2017_A107020_6 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_SDSAN2017_A107020_6 item in lst)
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("insert into TS_SDSAN2017_A107020_6(");
                builder.Append("FormSerial,LineNumber,ProjectName,PreferentialItemName,PreferentialMethod,ProjectRevenue,ProjectCost,RelatedTaxes,PrepaidPeriodExpense,NSTZE,ProjectSdMainItem,ProjectSdBasicItem,JMSDE,Reserve1,Reserve2,Reserve3,Reserve4,Reserve5,Reserve6,Reserve7,Reserve8,BXH)");
                builder.Append(" values (");
                builder.Append("@FormSerial,@LineNumber,@ProjectName,@PreferentialItemName,@PreferentialMethod,@ProjectRevenue,@ProjectCost,@RelatedTaxes,@PrepaidPeriodExpense,@NSTZE,@ProjectSdMainItem,@ProjectSdBasicItem,@JMSDE,@Reserve1,@Reserve2,@Reserve3,@Reserve4,@Reserve5,@Reserve6,@Reserve7,@Reserve8,@BXH)");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@FormSerial", SqlDbType.Int, 4), new SqlParameter("@LineNumber", SqlDbType.Int, 4), new SqlParameter("@ProjectName", SqlDbType.VarChar, 500), new SqlParameter("@PreferentialItemName", SqlDbType.VarChar, 500), new SqlParameter("@PreferentialMethod", SqlDbType.VarChar, 500), new SqlParameter("@ProjectRevenue", SqlDbType.Decimal, 9), new SqlParameter("@ProjectCost", SqlDbType.Decimal, 9), new SqlParameter("@RelatedTaxes", SqlDbType.Decimal, 9), new SqlParameter("@PrepaidPeriodExpense", SqlDbType.Decimal, 9), new SqlParameter("@NSTZE", SqlDbType.Decimal, 9), new SqlParameter("@ProjectSdMainItem", SqlDbType.Decimal, 9), new SqlParameter("@ProjectSdBasicItem", SqlDbType.Decimal, 9), new SqlParameter("@JMSDE", SqlDbType.Decimal, 9), new SqlParameter("@Reserve1", SqlDbType.VarChar, 500), new SqlParameter("@Reserve2", SqlDbType.VarChar, 500), new SqlParameter("@Reserve3", SqlDbType.VarChar, 500), new SqlParameter("@Reserve4", SqlDbType.VarChar, 500), new SqlParameter("@Reserve5", SqlDbType.VarChar, 500), new SqlParameter("@Reserve6", SqlDbType.VarChar, 500), new SqlParameter("@Reserve7", SqlDbType.VarChar, 500), new SqlParameter("@Reserve8", SqlDbType.VarChar, 500), new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = item.FormSerial;
                parameters[1].Value = item.LineNumber;
                parameters[2].Value = item.ProjectName;
                parameters[3].Value = item.PreferentialItemName;
                parameters[4].Value = item.PreferentialMethod;
                parameters[5].Value = item.ProjectRevenue;
                parameters[6].Value = item.ProjectCost;
                parameters[7].Value = item.RelatedTaxes;
                parameters[8].Value = item.PrepaidPeriodExpense;
                parameters[9].Value = item.NSTZE;
                parameters[10].Value = item.ProjectSdMainItem;
                parameters[11].Value = item.ProjectSdBasicItem;
                parameters[12].Value = item.JMSDE;
                parameters[13].Value = item.Reserve1;
                parameters[14].Value = item.Reserve2;
                parameters[15].Value = item.Reserve3;
                parameters[16].Value = item.Reserve4;
                parameters[17].Value = item.Reserve5;
                parameters[18].Value = item.Reserve6;
                parameters[19].Value = item.Reserve7;
                parameters[20].Value = item.Reserve8;
                parameters[21].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
