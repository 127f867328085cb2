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
    /// 数据访问类:TS_TDSYS_TEMP
    /// </summary>
    public class TS_TDSYS_TEMP
    {
        public Model.TS_TDSYS_TEMP DataRowToModel(DataRow row)
        {
            Model.TS_TDSYS_TEMP model = new Model.TS_TDSYS_TEMP();
            if (row != null)
            {
                if ((row["RecordUuid"] != null) && (row["RecordUuid"].ToString() != ""))
                {
                    model.RecordUuid = row["RecordUuid"].ToString();
                }
                if ((row["TaxBasis"] != null) && (row["TaxBasis"].ToString() != ""))
                {
                    model.TaxBasis = decimal.Parse(row["TaxBasis"].ToString());
                }
                if ((row["LandGradeCode"] != null) && (row["LandGradeCode"].ToString() != ""))
                {
                    model.LandGradeCode = row["LandGradeCode"].ToString();
                }
                if ((row["TaxRate"] != null) && (row["TaxRate"].ToString() != ""))
                {
                    model.TaxRate = decimal.Parse(row["TaxRate"].ToString());
                }
                if ((row["ReductionCode1"] != null) && (row["ReductionCode1"].ToString() != ""))
                {
                    model.ReductionCode1 = row["ReductionCode1"].ToString();
                }
                if ((row["ReductionName1"] != null) && (row["ReductionName1"].ToString() != ""))
                {
                    model.ReductionName1 = row["ReductionName1"].ToString();
                }
                if ((row["ReducedArea1"] != null) && (row["ReducedArea1"].ToString() != ""))
                {
                    model.ReducedArea1 = decimal.Parse(row["ReducedArea1"].ToString());
                }
                if ((row["ReducedAmount1"] != null) && (row["ReducedAmount1"].ToString() != ""))
                {
                    model.ReducedAmount1 = decimal.Parse(row["ReducedAmount1"].ToString());
                }
                if ((row["ReductionCode2"] != null) && (row["ReductionCode2"].ToString() != ""))
                {
                    model.ReductionCode2 = row["ReductionCode2"].ToString();
                }
                if ((row["ReductionName2"] != null) && (row["ReductionName2"].ToString() != ""))
                {
                    model.ReductionName2 = row["ReductionName2"].ToString();
                }
                if ((row["ReducedArea2"] != null) && (row["ReducedArea2"].ToString() != ""))
                {
                    model.ReducedArea2 = decimal.Parse(row["ReducedArea2"].ToString());
                }
                if ((row["ReducedAmount2"] != null) && (row["ReducedAmount2"].ToString() != ""))
                {
                    model.ReducedAmount2 = decimal.Parse(row["ReducedAmount2"].ToString());
                }
                if ((row["ReductionCode3"] != null) && (row["ReductionCode3"].ToString() != ""))
                {
                    model.ReductionCode3 = row["ReductionCode3"].ToString();
                }
                if ((row["ReductionName3"] != null) && (row["ReductionName3"].ToString() != ""))
                {
                    model.ReductionName3 = row["ReductionName3"].ToString();
                }
                if ((row["ReducedArea3"] != null) && (row["ReducedArea3"].ToString() != ""))
                {
                    model.ReducedArea3 = decimal.Parse(row["ReducedArea3"].ToString());
                }
                if ((row["ReducedAmount3"] != null) && (row["ReducedAmount3"].ToString() != ""))
                {
                    model.ReducedAmount3 = decimal.Parse(row["ReducedAmount3"].ToString());
                }
                if ((row["TaxPeriod"] != null) && (row["TaxPeriod"].ToString() != ""))
                {
                    model.TaxPeriod = row["TaxPeriod"].ToString();
                }
                if ((row["TaxDue"] != null) && (row["TaxDue"].ToString() != ""))
                {
                    model.TaxDue = decimal.Parse(row["TaxDue"].ToString());
                }
                if ((row["TaxReduction"] != null) && (row["TaxReduction"].ToString() != ""))
                {
                    model.TaxReduction = decimal.Parse(row["TaxReduction"].ToString());
                }
                if ((row["TaxPaid"] != null) && (row["TaxPaid"].ToString() != ""))
                {
                    model.TaxPaid = decimal.Parse(row["TaxPaid"].ToString());
                }
                if ((row["NetTaxAdjustment"] != null) && (row["NetTaxAdjustment"].ToString() != ""))
                {
                    model.NetTaxAdjustment = decimal.Parse(row["NetTaxAdjustment"].ToString());
                }
                if ((row["TaxpayerId"] != null) && (row["TaxpayerId"].ToString() != ""))
                {
                    model.TaxpayerId = row["TaxpayerId"].ToString();
                }
                if ((row["LandParcelNumber"] != null) && (row["LandParcelNumber"].ToString() != ""))
                {
                    model.LandParcelNumber = row["LandParcelNumber"].ToString();
                }
                if ((row["ReceiptNumber"] != null) && (row["ReceiptNumber"].ToString() != ""))
                {
                    model.ReceiptNumber = row["ReceiptNumber"].ToString();
                }
                if ((row["RegistrationNumber"] != null) && (row["RegistrationNumber"].ToString() != ""))
                {
                    model.RegistrationNumber = row["RegistrationNumber"].ToString();
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select RecordUuid,TaxBasis,LandGradeCode,TaxRate,ReductionCode1,ReductionName1,ReducedArea1,ReducedAmount1,ReductionCode2,ReductionName2,ReducedArea2,ReducedAmount2,ReductionCode3,ReductionName3,ReducedArea3,ReducedAmount3,TaxPeriod,TaxDue,TaxReduction,TaxPaid,NetTaxAdjustment,TaxpayerId,LandParcelNumber,ReceiptNumber,RegistrationNumber ");
            builder.Append(" FROM TS_TDSYS_TEMP ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_TDSYS_TEMP model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_TDSYS_TEMP(");
            builder.Append("RecordUuid,TaxBasis,LandGradeCode,TaxRate,ReductionCode1,ReductionName1,ReducedArea1,ReducedAmount1,ReductionCode2,ReductionName2,ReducedArea2,ReducedAmount2,ReductionCode3,ReductionName3,ReducedArea3,ReducedAmount3,TaxPeriod,TaxDue,TaxReduction,TaxPaid,NetTaxAdjustment,TaxpayerId,LandParcelNumber,ReceiptNumber,RegistrationNumber)");
            builder.Append(" values (");
            builder.Append("@RecordUuid,@TaxBasis,@LandGradeCode,@TaxRate,@ReductionCode1,@ReductionName1,@ReducedArea1,@ReducedAmount1,@ReductionCode2,@ReductionName2,@ReducedArea2,@ReducedAmount2,@ReductionCode3,@ReductionName3,@ReducedArea3,@ReducedAmount3,@TaxPeriod,@TaxDue,@TaxReduction,@TaxPaid,@NetTaxAdjustment,@TaxpayerId,@LandParcelNumber,@ReceiptNumber,@RegistrationNumber)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@RecordUuid", SqlDbType.VarChar, 500), new SqlParameter("@TaxBasis", SqlDbType.Decimal, 9), new SqlParameter("@LandGradeCode", SqlDbType.VarChar, 500), new SqlParameter("@TaxRate", SqlDbType.Decimal, 9), new SqlParameter("@ReductionCode1", SqlDbType.VarChar, 500), new SqlParameter("@ReductionName1", SqlDbType.VarChar, 500), new SqlParameter("@ReducedArea1", SqlDbType.Decimal, 9), new SqlParameter("@ReducedAmount1", SqlDbType.Decimal, 9), new SqlParameter("@ReductionCode2", SqlDbType.VarChar, 500), new SqlParameter("@ReductionName2", SqlDbType.VarChar, 500), new SqlParameter("@ReducedArea2", SqlDbType.Decimal, 9), new SqlParameter("@ReducedAmount2", SqlDbType.Decimal, 9), new SqlParameter("@ReductionCode3", SqlDbType.VarChar, 500), new SqlParameter("@ReductionName3", SqlDbType.VarChar, 500), new SqlParameter("@ReducedArea3", SqlDbType.Decimal, 9), new SqlParameter("@ReducedAmount3", SqlDbType.Decimal, 9), new SqlParameter("@TaxPeriod", SqlDbType.VarChar, 500), new SqlParameter("@TaxDue", SqlDbType.Decimal, 9), new SqlParameter("@TaxReduction", SqlDbType.Decimal, 9), new SqlParameter("@TaxPaid", SqlDbType.Decimal, 9), new SqlParameter("@NetTaxAdjustment", SqlDbType.Decimal, 9), new SqlParameter("@TaxpayerId", SqlDbType.VarChar, 500), new SqlParameter("@LandParcelNumber", SqlDbType.VarChar, 500), new SqlParameter("@ReceiptNumber", SqlDbType.VarChar, 500), new SqlParameter("@RegistrationNumber", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.RecordUuid;
            parameters[1].Value = model.TaxBasis;
            parameters[2].Value = model.LandGradeCode;
            parameters[3].Value = model.TaxRate;
            parameters[4].Value = model.ReductionCode1;
            parameters[5].Value = model.ReductionName1;
            parameters[6].Value = model.ReducedArea1;
            parameters[7].Value = model.ReducedAmount1;
            parameters[8].Value = model.ReductionCode2;
            parameters[9].Value = model.ReductionName2;
            parameters[10].Value = model.ReducedArea2;
            parameters[11].Value = model.ReducedAmount2;
            parameters[12].Value = model.ReductionCode3;
            parameters[13].Value = model.ReductionName3;
            parameters[14].Value = model.ReducedArea3;
            parameters[15].Value = model.ReducedAmount3;
            parameters[16].Value = model.TaxPeriod;
            parameters[17].Value = model.TaxDue;
            parameters[18].Value = model.TaxReduction;
            parameters[19].Value = model.TaxPaid;
            parameters[20].Value = model.NetTaxAdjustment;
            parameters[21].Value = model.TaxpayerId;
            parameters[22].Value = model.LandParcelNumber;
            parameters[23].Value = model.ReceiptNumber;
            parameters[24].Value = model.RegistrationNumber;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(string syuuid, string ssny)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_TDSYS_TEMP ");
            builder.Append(" where syuuid=@syuuid and ssny=@ssny ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@syuuid", SqlDbType.VarChar, 500), new SqlParameter("@ssny", SqlDbType.VarChar, 500) };
            parameters[0].Value = syuuid;
            parameters[1].Value = ssny;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        public Model.TS_TDSYS_TEMP GetModel(string nsrsbh, string syuuid, string ssny)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select RecordUuid,TaxBasis,LandGradeCode,TaxRate,ReductionCode1,ReductionName1,ReducedArea1,ReducedAmount1,ReductionCode2,ReductionName2,ReducedArea2,ReducedAmount2,ReductionCode3,ReductionName3,ReducedArea3,ReducedAmount3,TaxPeriod,TaxDue,TaxReduction,TaxPaid,NetTaxAdjustment,TaxpayerId,LandParcelNumber,ReceiptNumber,RegistrationNumber from TS_TDSYS_TEMP ");
            builder.Append(" where nsrsbh=@nsrsbh and syuuid=@syuuid and ssny=@ssny ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@nsrsbh", SqlDbType.VarChar, 500), new SqlParameter("@syuuid", SqlDbType.VarChar, 500), new SqlParameter("@ssny", SqlDbType.VarChar, 500) };
            parameters[0].Value = nsrsbh;
            parameters[1].Value = syuuid;
            parameters[2].Value = ssny;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        public void DeleteAddTran(string nsrsbh, List<Model.TS_TDSYS_TEMP> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_TDSYS_TEMP ");
                builder.Append(" where nsrsbh=@nsrsbh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@nsrsbh", SqlDbType.VarChar, 500) };
                parameters[0].Value = nsrsbh;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_TDSYS_TEMP item in lst)
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("insert into TS_TDSYS_TEMP(");
                builder.Append("RecordUuid,TaxBasis,LandGradeCode,TaxRate,ReductionCode1,ReductionName1,ReducedArea1,ReducedAmount1,ReductionCode2,ReductionName2,ReducedArea2,ReducedAmount2,ReductionCode3,ReductionName3,ReducedArea3,ReducedAmount3,TaxPeriod,TaxDue,TaxReduction,TaxPaid,NetTaxAdjustment,TaxpayerId,LandParcelNumber,ReceiptNumber,RegistrationNumber,nsrsbh)");
                builder.Append(" values (");
                builder.Append("@RecordUuid,@TaxBasis,@LandGradeCode,@TaxRate,@ReductionCode1,@ReductionName1,@ReducedArea1,@ReducedAmount1,@ReductionCode2,@ReductionName2,@ReducedArea2,@ReducedAmount2,@ReductionCode3,@ReductionName3,@ReducedArea3,@ReducedAmount3,@TaxPeriod,@TaxDue,@TaxReduction,@TaxPaid,@NetTaxAdjustment,@TaxpayerId,@LandParcelNumber,@ReceiptNumber,@RegistrationNumber,@nsrsbh)");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@RecordUuid", SqlDbType.VarChar, 500), new SqlParameter("@TaxBasis", SqlDbType.Decimal, 9), new SqlParameter("@LandGradeCode", SqlDbType.VarChar, 500), new SqlParameter("@TaxRate", SqlDbType.Decimal, 9), new SqlParameter("@ReductionCode1", SqlDbType.VarChar, 500), new SqlParameter("@ReductionName1", SqlDbType.VarChar, 500), new SqlParameter("@ReducedArea1", SqlDbType.Decimal, 9), new SqlParameter("@ReducedAmount1", SqlDbType.Decimal, 9), new SqlParameter("@ReductionCode2", SqlDbType.VarChar, 500), new SqlParameter("@ReductionName2", SqlDbType.VarChar, 500), new SqlParameter("@ReducedArea2", SqlDbType.Decimal, 9), new SqlParameter("@ReducedAmount2", SqlDbType.Decimal, 9), new SqlParameter("@ReductionCode3", SqlDbType.VarChar, 500), new SqlParameter("@ReductionName3", SqlDbType.VarChar, 500), new SqlParameter("@ReducedArea3", SqlDbType.Decimal, 9), new SqlParameter("@ReducedAmount3", SqlDbType.Decimal, 9), new SqlParameter("@TaxPeriod", SqlDbType.VarChar, 500), new SqlParameter("@TaxDue", SqlDbType.Decimal, 9), new SqlParameter("@TaxReduction", SqlDbType.Decimal, 9), new SqlParameter("@TaxPaid", SqlDbType.Decimal, 9), new SqlParameter("@NetTaxAdjustment", SqlDbType.Decimal, 9), new SqlParameter("@TaxpayerId", SqlDbType.VarChar, 500), new SqlParameter("@LandParcelNumber", SqlDbType.VarChar, 500), new SqlParameter("@ReceiptNumber", SqlDbType.VarChar, 500), new SqlParameter("@RegistrationNumber", SqlDbType.VarChar, 500), new SqlParameter("@nsrsbh", SqlDbType.VarChar, 500) };
                parameters[0].Value = item.RecordUuid;
                parameters[1].Value = item.TaxBasis;
                parameters[2].Value = item.LandGradeCode;
                parameters[3].Value = item.TaxRate;
                parameters[4].Value = item.ReductionCode1;
                parameters[5].Value = item.ReductionName1;
                parameters[6].Value = item.ReducedArea1;
                parameters[7].Value = item.ReducedAmount1;
                parameters[8].Value = item.ReductionCode2;
                parameters[9].Value = item.ReductionName2;
                parameters[10].Value = item.ReducedArea2;
                parameters[11].Value = item.ReducedAmount2;
                parameters[12].Value = item.ReductionCode3;
                parameters[13].Value = item.ReductionName3;
                parameters[14].Value = item.ReducedArea3;
                parameters[15].Value = item.ReducedAmount3;
                parameters[16].Value = item.TaxPeriod;
                parameters[17].Value = item.TaxDue;
                parameters[18].Value = item.TaxReduction;
                parameters[19].Value = item.TaxPaid;
                parameters[20].Value = item.NetTaxAdjustment;
                parameters[21].Value = item.TaxpayerId;
                parameters[22].Value = item.LandParcelNumber;
                parameters[23].Value = item.ReceiptNumber;
                parameters[24].Value = item.RegistrationNumber;
                parameters[25].Value = nsrsbh;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
