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
        public Model.TS_SDSAN2017_A105070 DataRowToModel(DataRow row)
        {
            Model.TS_SDSAN2017_A105070 model = new Model.TS_SDSAN2017_A105070();
            if (row != null)
            {
                if ((row["RowNumber"] != null) && (row["RowNumber"].ToString() != ""))
                {
                    model.RowNumber = int.Parse(row["RowNumber"].ToString());
                }
                if ((row["LineNumber"] != null) && (row["LineNumber"].ToString() != ""))
                {
                    model.LineNumber = int.Parse(row["LineNumber"].ToString());
                }
                if ((row["ProjectName"] != null) && (row["ProjectName"].ToString() != ""))
                {
                    model.ProjectName = row["ProjectName"].ToString();
                }
                if ((row["ZZJE"] != null) && (row["ZZJE"].ToString() != ""))
                {
                    model.ZZJE = decimal.Parse(row["ZZJE"].ToString());
                }
                if ((row["PriorYearCarryForward"] != null) && (row["PriorYearCarryForward"].ToString() != ""))
                {
                    model.PriorYearCarryForward = decimal.Parse(row["PriorYearCarryForward"].ToString());
                }
                if ((row["ExcessDeductibleAmount"] != null) && (row["ExcessDeductibleAmount"].ToString() != ""))
                {
                    model.ExcessDeductibleAmount = decimal.Parse(row["ExcessDeductibleAmount"].ToString());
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
                if ((row["CurrentYearDeductibleBalance"] != null) && (row["CurrentYearDeductibleBalance"].ToString() != ""))
                {
                    model.CurrentYearDeductibleBalance = decimal.Parse(row["CurrentYearDeductibleBalance"].ToString());
                }
                if ((row["Remark1"] != null) && (row["Remark1"].ToString() != ""))
                {
                    model.Remark1 = row["Remark1"].ToString();
                }
                if ((row["Remark2"] != null) && (row["Remark2"].ToString() != ""))
                {
                    model.Remark2 = row["Remark2"].ToString();
                }
                if ((row["Remark3"] != null) && (row["Remark3"].ToString() != ""))
                {
                    model.Remark3 = row["Remark3"].ToString();
                }
                if ((row["Remark4"] != null) && (row["Remark4"].ToString() != ""))
                {
                    model.Remark4 = row["Remark4"].ToString();
                }
                if ((row["Remark5"] != null) && (row["Remark5"].ToString() != ""))
                {
                    model.Remark5 = row["Remark5"].ToString();
                }
                if ((row["Remark6"] != null) && (row["Remark6"].ToString() != ""))
                {
                    model.Remark6 = row["Remark6"].ToString();
                }
                if ((row["Remark7"] != null) && (row["Remark7"].ToString() != ""))
                {
                    model.Remark7 = row["Remark7"].ToString();
                }
                if ((row["Remark8"] != null) && (row["Remark8"].ToString() != ""))
                {
                    model.Remark8 = row["Remark8"].ToString();
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select RowNumber,LineNumber,ProjectName,ZZJE,PriorYearCarryForward,ExcessDeductibleAmount,SSJE,NSTZJE,NSTJJE,CurrentYearDeductibleBalance,Remark1,Remark2,Remark3,Remark4,Remark5,Remark6,Remark7,Remark8 ");
            builder.Append(" FROM TS_SDSAN2017_A105070 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_SDSAN2017_A105070 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_SDSAN2017_A105070(");
            builder.Append("RowNumber,LineNumber,ProjectName,ZZJE,PriorYearCarryForward,ExcessDeductibleAmount,SSJE,NSTZJE,NSTJJE,CurrentYearDeductibleBalance,Remark1,Remark2,Remark3,Remark4,Remark5,Remark6,Remark7,Remark8)");
            builder.Append(" values (");
            builder.Append("@RowNumber,@LineNumber,@ProjectName,@ZZJE,@PriorYearCarryForward,@ExcessDeductibleAmount,@SSJE,@NSTZJE,@NSTJJE,@CurrentYearDeductibleBalance,@Remark1,@Remark2,@Remark3,@Remark4,@Remark5,@Remark6,@Remark7,@Remark8)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@RowNumber", SqlDbType.Int, 4), new SqlParameter("@LineNumber", SqlDbType.Int, 4), new SqlParameter("@ProjectName", SqlDbType.VarChar, 500), new SqlParameter("@ZZJE", SqlDbType.Decimal, 9), new SqlParameter("@PriorYearCarryForward", SqlDbType.Decimal, 9), new SqlParameter("@ExcessDeductibleAmount", SqlDbType.Decimal, 9), new SqlParameter("@SSJE", SqlDbType.Decimal, 9), new SqlParameter("@NSTZJE", SqlDbType.Decimal, 9), new SqlParameter("@NSTJJE", SqlDbType.Decimal, 9), new SqlParameter("@CurrentYearDeductibleBalance", SqlDbType.Decimal, 9), new SqlParameter("@Remark1", SqlDbType.VarChar, 500), new SqlParameter("@Remark2", SqlDbType.VarChar, 500), new SqlParameter("@Remark3", SqlDbType.VarChar, 500), new SqlParameter("@Remark4", SqlDbType.VarChar, 500), new SqlParameter("@Remark5", SqlDbType.VarChar, 500), new SqlParameter("@Remark6", SqlDbType.VarChar, 500), new SqlParameter("@Remark7", SqlDbType.VarChar, 500), new SqlParameter("@Remark8", SqlDbType.VarChar, 500) };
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
        public Model.TS_SDSAN2017_A105070 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select RowNumber,LineNumber,ProjectName,ZZJE,PriorYearCarryForward,ExcessDeductibleAmount,SSJE,NSTZJE,NSTJJE,CurrentYearDeductibleBalance,Remark1,Remark2,Remark3,Remark4,Remark5,Remark6,Remark7,Remark8 from TS_SDSAN2017_A105070 ");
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
                StringBuilder builder = new StringBuilder();
                builder.Append("insert into TS_SDSAN2017_A105070(");
                builder.Append("RowNumber,LineNumber,ProjectName,ZZJE,PriorYearCarryForward,ExcessDeductibleAmount,SSJE,NSTZJE,NSTJJE,CurrentYearDeductibleBalance,Remark1,Remark2,Remark3,Remark4,Remark5,Remark6,Remark7,Remark8,BXH)");
                builder.Append(" values (");
                builder.Append("@RowNumber,@LineNumber,@ProjectName,@ZZJE,@PriorYearCarryForward,@ExcessDeductibleAmount,@SSJE,@NSTZJE,@NSTJJE,@CurrentYearDeductibleBalance,@Remark1,@Remark2,@Remark3,@Remark4,@Remark5,@Remark6,@Remark7,@Remark8,@BXH)");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@RowNumber", SqlDbType.Int, 4), new SqlParameter("@LineNumber", SqlDbType.Int, 4), new SqlParameter("@ProjectName", SqlDbType.VarChar, 500), new SqlParameter("@ZZJE", SqlDbType.Decimal, 9), new SqlParameter("@PriorYearCarryForward", SqlDbType.Decimal, 9), new SqlParameter("@ExcessDeductibleAmount", SqlDbType.Decimal, 9), new SqlParameter("@SSJE", SqlDbType.Decimal, 9), new SqlParameter("@NSTZJE", SqlDbType.Decimal, 9), new SqlParameter("@NSTJJE", SqlDbType.Decimal, 9), new SqlParameter("@CurrentYearDeductibleBalance", SqlDbType.Decimal, 9), new SqlParameter("@Remark1", SqlDbType.VarChar, 500), new SqlParameter("@Remark2", SqlDbType.VarChar, 500), new SqlParameter("@Remark3", SqlDbType.VarChar, 500), new SqlParameter("@Remark4", SqlDbType.VarChar, 500), new SqlParameter("@Remark5", SqlDbType.VarChar, 500), new SqlParameter("@Remark6", SqlDbType.VarChar, 500), new SqlParameter("@Remark7", SqlDbType.VarChar, 500), new SqlParameter("@Remark8", SqlDbType.VarChar, 500), new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = item.RowNumber;
                parameters[1].Value = item.LineNumber;
                parameters[2].Value = item.ProjectName;
                parameters[3].Value = item.ZZJE;
                parameters[4].Value = item.PriorYearCarryForward;
                parameters[5].Value = item.ExcessDeductibleAmount;
                parameters[6].Value = item.SSJE;
                parameters[7].Value = item.NSTZJE;
                parameters[8].Value = item.NSTJJE;
                parameters[9].Value = item.CurrentYearDeductibleBalance;
                parameters[10].Value = item.Remark1;
                parameters[11].Value = item.Remark2;
                parameters[12].Value = item.Remark3;
                parameters[13].Value = item.Remark4;
                parameters[14].Value = item.Remark5;
                parameters[15].Value = item.Remark6;
                parameters[16].Value = item.Remark7;
                parameters[17].Value = item.Remark8;
                parameters[18].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
