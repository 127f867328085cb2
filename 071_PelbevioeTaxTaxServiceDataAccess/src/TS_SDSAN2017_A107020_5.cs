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
    /// 数据访问类:TS_SDSAN2017_A107020_5
    /// </summary>
    public class TS_SDSAN2017_A107020_5
    {
        public Model.TS_SDSAN2017_A107020_5 DataRowToModel(DataRow row)
        {
            Model.TS_SDSAN2017_A107020_5 model = new Model.TS_SDSAN2017_A107020_5();
            if (row != null)
            {
                if ((row["RowSerial"] != null) && (row["RowSerial"].ToString() != ""))
                {
                    model.RowSerial = int.Parse(row["RowSerial"].ToString());
                }
                if ((row["LineNo"] != null) && (row["LineNo"].ToString() != ""))
                {
                    model.LineNo = int.Parse(row["LineNo"].ToString());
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
                if ((row["ProjectIncome"] != null) && (row["ProjectIncome"].ToString() != ""))
                {
                    model.ProjectIncome = decimal.Parse(row["ProjectIncome"].ToString());
                }
                if ((row["ProjectCost"] != null) && (row["ProjectCost"].ToString() != ""))
                {
                    model.ProjectCost = decimal.Parse(row["ProjectCost"].ToString());
                }
                if ((row["RelatedTaxes"] != null) && (row["RelatedTaxes"].ToString() != ""))
                {
                    model.RelatedTaxes = decimal.Parse(row["RelatedTaxes"].ToString());
                }
                if ((row["AccruedPeriodExpense"] != null) && (row["AccruedPeriodExpense"].ToString() != ""))
                {
                    model.AccruedPeriodExpense = decimal.Parse(row["AccruedPeriodExpense"].ToString());
                }
                if ((row["NSTZE"] != null) && (row["NSTZE"].ToString() != ""))
                {
                    model.NSTZE = decimal.Parse(row["NSTZE"].ToString());
                }
                if ((row["ProjectExemptItem"] != null) && (row["ProjectExemptItem"].ToString() != ""))
                {
                    model.ProjectExemptItem = decimal.Parse(row["ProjectExemptItem"].ToString());
                }
                if ((row["ProjectReducedItem"] != null) && (row["ProjectReducedItem"].ToString() != ""))
                {
                    model.ProjectReducedItem = decimal.Parse(row["ProjectReducedItem"].ToString());
                }
                if ((row["JMSDE"] != null) && (row["JMSDE"].ToString() != ""))
                {
                    model.JMSDE = decimal.Parse(row["JMSDE"].ToString());
                }
                if ((row["Spare1"] != null) && (row["Spare1"].ToString() != ""))
                {
                    model.Spare1 = row["Spare1"].ToString();
                }
                if ((row["Spare2"] != null) && (row["Spare2"].ToString() != ""))
                {
                    model.Spare2 = row["Spare2"].ToString();
                }
                if ((row["Spare3"] != null) && (row["Spare3"].ToString() != ""))
                {
                    model.Spare3 = row["Spare3"].ToString();
                }
                if ((row["Spare4"] != null) && (row["Spare4"].ToString() != ""))
                {
                    model.Spare4 = row["Spare4"].ToString();
                }
                if ((row["Spare5"] != null) && (row["Spare5"].ToString() != ""))
                {
                    model.Spare5 = row["Spare5"].ToString();
                }
                if ((row["Spare6"] != null) && (row["Spare6"].ToString() != ""))
                {
                    model.Spare6 = row["Spare6"].ToString();
                }
                if ((row["Spare7"] != null) && (row["Spare7"].ToString() != ""))
                {
                    model.Spare7 = row["Spare7"].ToString();
                }
                if ((row["Spare8"] != null) && (row["Spare8"].ToString() != ""))
                {
                    model.Spare8 = row["Spare8"].ToString();
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select RowSerial,LineNo,ProjectName,PreferentialItemName,PreferentialMethod,ProjectIncome,ProjectCost,RelatedTaxes,AccruedPeriodExpense,NSTZE,ProjectExemptItem,ProjectReducedItem,JMSDE,Spare1,Spare2,Spare3,Spare4,Spare5,Spare6,Spare7,Spare8 ");
            builder.Append(" FROM TS_SDSAN2017_A107020_5 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_SDSAN2017_A107020_5 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SDSAN2017_A107020_5(");
            builder.Append("RowSerial,LineNo,ProjectName,PreferentialItemName,PreferentialMethod,ProjectIncome,ProjectCost,RelatedTaxes,AccruedPeriodExpense,NSTZE,ProjectExemptItem,ProjectReducedItem,JMSDE,Spare1,Spare2,Spare3,Spare4,Spare5,Spare6,Spare7,Spare8)");
            builder.Append(" values (");
            builder.Append("@RowSerial,@LineNo,@ProjectName,@PreferentialItemName,@PreferentialMethod,@ProjectIncome,@ProjectCost,@RelatedTaxes,@AccruedPeriodExpense,@NSTZE,@ProjectExemptItem,@ProjectReducedItem,@JMSDE,@Spare1,@Spare2,@Spare3,@Spare4,@Spare5,@Spare6,@Spare7,@Spare8)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@RowSerial", SqlDbType.Int, 4), new SqlParameter("@LineNo", SqlDbType.Int, 4), new SqlParameter("@ProjectName", SqlDbType.VarChar, 500), new SqlParameter("@PreferentialItemName", SqlDbType.VarChar, 500), new SqlParameter("@PreferentialMethod", SqlDbType.VarChar, 500), new SqlParameter("@ProjectIncome", SqlDbType.Decimal, 9), new SqlParameter("@ProjectCost", SqlDbType.Decimal, 9), new SqlParameter("@RelatedTaxes", SqlDbType.Decimal, 9), new SqlParameter("@AccruedPeriodExpense", SqlDbType.Decimal, 9), new SqlParameter("@NSTZE", SqlDbType.Decimal, 9), new SqlParameter("@ProjectExemptItem", SqlDbType.Decimal, 9), new SqlParameter("@ProjectReducedItem", SqlDbType.Decimal, 9), new SqlParameter("@JMSDE", SqlDbType.Decimal, 9), new SqlParameter("@Spare1", SqlDbType.VarChar, 500), new SqlParameter("@Spare2", SqlDbType.VarChar, 500), new SqlParameter("@Spare3", SqlDbType.VarChar, 500), new SqlParameter("@Spare4", SqlDbType.VarChar, 500), new SqlParameter("@Spare5", SqlDbType.VarChar, 500), new SqlParameter("@Spare6", SqlDbType.VarChar, 500), new SqlParameter("@Spare7", SqlDbType.VarChar, 500), new SqlParameter("@Spare8", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.RowSerial;
            parameters[1].Value = model.LineNo;
            parameters[2].Value = model.ProjectName;
            parameters[3].Value = model.PreferentialItemName;
            parameters[4].Value = model.PreferentialMethod;
            parameters[5].Value = model.ProjectIncome;
            parameters[6].Value = model.ProjectCost;
            parameters[7].Value = model.RelatedTaxes;
            parameters[8].Value = model.AccruedPeriodExpense;
            parameters[9].Value = model.NSTZE;
            parameters[10].Value = model.ProjectExemptItem;
            parameters[11].Value = model.ProjectReducedItem;
            parameters[12].Value = model.JMSDE;
            parameters[13].Value = model.Spare1;
            parameters[14].Value = model.Spare2;
            parameters[15].Value = model.Spare3;
            parameters[16].Value = model.Spare4;
            parameters[17].Value = model.Spare5;
            parameters[18].Value = model.Spare6;
            parameters[19].Value = model.Spare7;
            parameters[20].Value = model.Spare8;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(int BXH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_SDSAN2017_A107020_5 ");
            builder.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        public Model.TS_SDSAN2017_A107020_5 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select RowSerial,LineNo,ProjectName,PreferentialItemName,PreferentialMethod,ProjectIncome,ProjectCost,RelatedTaxes,AccruedPeriodExpense,NSTZE,ProjectExemptItem,ProjectReducedItem,JMSDE,Spare1,Spare2,Spare3,Spare4,Spare5,Spare6,Spare7,Spare8 from TS_SDSAN2017_A107020_5 ");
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
        public void DeleteAddTran(int inBXH, List<Model.TS_SDSAN2017_A107020_5> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_SDSAN2017_A107020_5 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_SDSAN2017_A107020_5 item in lst)
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("insert into TS_SDSAN2017_A107020_5(");
                builder.Append("RowSerial,LineNo,ProjectName,PreferentialItemName,PreferentialMethod,ProjectIncome,ProjectCost,RelatedTaxes,AccruedPeriodExpense,NSTZE,ProjectExemptItem,ProjectReducedItem,JMSDE,Spare1,Spare2,Spare3,Spare4,Spare5,Spare6,Spare7,Spare8,BXH)");
                builder.Append(" values (");
                builder.Append("@RowSerial,@LineNo,@ProjectName,@PreferentialItemName,@PreferentialMethod,@ProjectIncome,@ProjectCost,@RelatedTaxes,@AccruedPeriodExpense,@NSTZE,@ProjectExemptItem,@ProjectReducedItem,@JMSDE,@Spare1,@Spare2,@Spare3,@Spare4,@Spare5,@Spare6,@Spare7,@Spare8,@BXH)");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@RowSerial", SqlDbType.Int, 4), new SqlParameter("@LineNo", SqlDbType.Int, 4), new SqlParameter("@ProjectName", SqlDbType.VarChar, 500), new SqlParameter("@PreferentialItemName", SqlDbType.VarChar, 500), new SqlParameter("@PreferentialMethod", SqlDbType.VarChar, 500), new SqlParameter("@ProjectIncome", SqlDbType.Decimal, 9), new SqlParameter("@ProjectCost", SqlDbType.Decimal, 9), new SqlParameter("@RelatedTaxes", SqlDbType.Decimal, 9), new SqlParameter("@AccruedPeriodExpense", SqlDbType.Decimal, 9), new SqlParameter("@NSTZE", SqlDbType.Decimal, 9), new SqlParameter("@ProjectExemptItem", SqlDbType.Decimal, 9), new SqlParameter("@ProjectReducedItem", SqlDbType.Decimal, 9), new SqlParameter("@JMSDE", SqlDbType.Decimal, 9), new SqlParameter("@Spare1", SqlDbType.VarChar, 500), new SqlParameter("@Spare2", SqlDbType.VarChar, 500), new SqlParameter("@Spare3", SqlDbType.VarChar, 500), new SqlParameter("@Spare4", SqlDbType.VarChar, 500), new SqlParameter("@Spare5", SqlDbType.VarChar, 500), new SqlParameter("@Spare6", SqlDbType.VarChar, 500), new SqlParameter("@Spare7", SqlDbType.VarChar, 500), new SqlParameter("@Spare8", SqlDbType.VarChar, 500), new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = item.RowSerial;
                parameters[1].Value = item.LineNo;
                parameters[2].Value = item.ProjectName;
                parameters[3].Value = item.PreferentialItemName;
                parameters[4].Value = item.PreferentialMethod;
                parameters[5].Value = item.ProjectIncome;
                parameters[6].Value = item.ProjectCost;
                parameters[7].Value = item.RelatedTaxes;
                parameters[8].Value = item.AccruedPeriodExpense;
                parameters[9].Value = item.NSTZE;
                parameters[10].Value = item.ProjectExemptItem;
                parameters[11].Value = item.ProjectReducedItem;
                parameters[12].Value = item.JMSDE;
                parameters[13].Value = item.Spare1;
                parameters[14].Value = item.Spare2;
                parameters[15].Value = item.Spare3;
                parameters[16].Value = item.Spare4;
                parameters[17].Value = item.Spare5;
                parameters[18].Value = item.Spare6;
                parameters[19].Value = item.Spare7;
                parameters[20].Value = item.Spare8;
                parameters[21].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
