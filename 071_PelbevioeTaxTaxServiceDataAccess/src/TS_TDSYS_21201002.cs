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
    /// 数据访问类:TS_TDSYS_21201002
    /// </summary>
    public class TS_TDSYS_21201002
    {
        public Model.TS_TDSYS_21201002 DataRowToModel(DataRow row)
        {
            Model.TS_TDSYS_21201002 model = new Model.TS_TDSYS_21201002();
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
                if ((row["ItemCode"] != null) && (row["ItemCode"].ToString() != ""))
                {
                    model.ItemCode = row["ItemCode"].ToString();
                }
                if ((row["ItemName"] != null) && (row["ItemName"].ToString() != ""))
                {
                    model.ItemName = row["ItemName"].ToString();
                }
                if ((row["LandNo"] != null) && (row["LandNo"].ToString() != ""))
                {
                    model.LandNo = row["LandNo"].ToString();
                }
                if ((row["ParcelNo"] != null) && (row["ParcelNo"].ToString() != ""))
                {
                    model.ParcelNo = row["ParcelNo"].ToString();
                }
                if ((row["LandGrade"] != null) && (row["LandGrade"].ToString() != ""))
                {
                    model.LandGrade = row["LandGrade"].ToString();
                }
                if ((row["UnitTax"] != null) && (row["UnitTax"].ToString() != ""))
                {
                    model.UnitTax = decimal.Parse(row["UnitTax"].ToString());
                }
                if ((row["LandArea"] != null) && (row["LandArea"].ToString() != ""))
                {
                    model.LandArea = decimal.Parse(row["LandArea"].ToString());
                }
                if ((row["PeriodStart"] != null) && (row["PeriodStart"].ToString() != ""))
                {
                    model.PeriodStart = row["PeriodStart"].ToString();
                }
                if ((row["PeriodEnd"] != null) && (row["PeriodEnd"].ToString() != ""))
                {
                    model.PeriodEnd = row["PeriodEnd"].ToString();
                }
                if ((row["TaxDue"] != null) && (row["TaxDue"].ToString() != ""))
                {
                    model.TaxDue = decimal.Parse(row["TaxDue"].ToString());
                }
                if ((row["TaxReduction"] != null) && (row["TaxReduction"].ToString() != ""))
                {
                    model.TaxReduction = decimal.Parse(row["TaxReduction"].ToString());
                }
                if ((row["TaxBalance"] != null) && (row["TaxBalance"].ToString() != ""))
                {
                    model.TaxBalance = decimal.Parse(row["TaxBalance"].ToString());
                }
                if ((row["PrepaidTax"] != null) && (row["PrepaidTax"].ToString() != ""))
                {
                    model.PrepaidTax = decimal.Parse(row["PrepaidTax"].ToString());
                }
                if ((row["PaidTax"] != null) && (row["PaidTax"].ToString() != ""))
                {
                    model.PaidTax = decimal.Parse(row["PaidTax"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select RowSerial,LineNo,ItemCode,ItemName,LandNo,ParcelNo,LandGrade,UnitTax,LandArea,PeriodStart,PeriodEnd,TaxDue,TaxReduction,TaxBalance,PrepaidTax,PaidTax ");
            builder.Append(" FROM TS_TDSYS_21201002 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_TDSYS_21201002 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_TDSYS_21201002(");
            builder.Append("RowSerial,LineNo,ItemCode,ItemName,LandNo,ParcelNo,LandGrade,UnitTax,LandArea,PeriodStart,PeriodEnd,TaxDue,TaxReduction,TaxBalance,PrepaidTax,PaidTax)");
            builder.Append(" values (");
            builder.Append("@RowSerial,@LineNo,@ItemCode,@ItemName,@LandNo,@ParcelNo,@LandGrade,@UnitTax,@LandArea,@PeriodStart,@PeriodEnd,@TaxDue,@TaxReduction,@TaxBalance,@PrepaidTax,@PaidTax)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@RowSerial", SqlDbType.Int, 4), new SqlParameter("@LineNo", SqlDbType.Int, 4), new SqlParameter("@ItemCode", SqlDbType.VarChar, 500), new SqlParameter("@ItemName", SqlDbType.VarChar, 500), new SqlParameter("@LandNo", SqlDbType.VarChar, 500), new SqlParameter("@ParcelNo", SqlDbType.VarChar, 500), new SqlParameter("@LandGrade", SqlDbType.VarChar, 500), new SqlParameter("@UnitTax", SqlDbType.Decimal, 9), new SqlParameter("@LandArea", SqlDbType.Decimal, 9), new SqlParameter("@PeriodStart", SqlDbType.VarChar, 500), new SqlParameter("@PeriodEnd", SqlDbType.VarChar, 500), new SqlParameter("@TaxDue", SqlDbType.Decimal, 9), new SqlParameter("@TaxReduction", SqlDbType.Decimal, 9), new SqlParameter("@TaxBalance", SqlDbType.Decimal, 9), new SqlParameter("@PrepaidTax", SqlDbType.Decimal, 9), new SqlParameter("@PaidTax", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.RowSerial;
            parameters[1].Value = model.LineNo;
            parameters[2].Value = model.ItemCode;
            parameters[3].Value = model.ItemName;
            parameters[4].Value = model.LandNo;
            parameters[5].Value = model.ParcelNo;
            parameters[6].Value = model.LandGrade;
            parameters[7].Value = model.UnitTax;
            parameters[8].Value = model.LandArea;
            parameters[9].Value = model.PeriodStart;
            parameters[10].Value = model.PeriodEnd;
            parameters[11].Value = model.TaxDue;
            parameters[12].Value = model.TaxReduction;
            parameters[13].Value = model.TaxBalance;
            parameters[14].Value = model.PrepaidTax;
            parameters[15].Value = model.PaidTax;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_TDSYS_21201002 ");
            builder.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        public Model.TS_TDSYS_21201002 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select RowSerial,LineNo,ItemCode,ItemName,LandNo,ParcelNo,LandGrade,UnitTax,LandArea,PeriodStart,PeriodEnd,TaxDue,TaxReduction,TaxBalance,PrepaidTax,PaidTax from TS_TDSYS_21201002 ");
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
        public void DeleteAddTran(int inBXH, List<Model.TS_TDSYS_21201002> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_TDSYS_21201002 ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_TDSYS_21201002 item in lst)
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("insert into TS_TDSYS_21201002(");
                builder.Append("RowSerial,LineNo,ItemCode,ItemName,LandNo,ParcelNo,LandGrade,UnitTax,LandArea,PeriodStart,PeriodEnd,TaxDue,TaxReduction,TaxBalance,PrepaidTax,PaidTax,BXH)");
                builder.Append(" values (");
                builder.Append("@RowSerial,@LineNo,@ItemCode,@ItemName,@LandNo,@ParcelNo,@LandGrade,@UnitTax,@LandArea,@PeriodStart,@PeriodEnd,@TaxDue,@TaxReduction,@TaxBalance,@PrepaidTax,@PaidTax,@BXH)");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@RowSerial", SqlDbType.Int, 4), new SqlParameter("@LineNo", SqlDbType.Int, 4), new SqlParameter("@ItemCode", SqlDbType.VarChar, 500), new SqlParameter("@ItemName", SqlDbType.VarChar, 500), new SqlParameter("@LandNo", SqlDbType.VarChar, 500), new SqlParameter("@ParcelNo", SqlDbType.VarChar, 500), new SqlParameter("@LandGrade", SqlDbType.VarChar, 500), new SqlParameter("@UnitTax", SqlDbType.Decimal, 9), new SqlParameter("@LandArea", SqlDbType.Decimal, 9), new SqlParameter("@PeriodStart", SqlDbType.VarChar, 500), new SqlParameter("@PeriodEnd", SqlDbType.VarChar, 500), new SqlParameter("@TaxDue", SqlDbType.Decimal, 9), new SqlParameter("@TaxReduction", SqlDbType.Decimal, 9), new SqlParameter("@TaxBalance", SqlDbType.Decimal, 9), new SqlParameter("@PrepaidTax", SqlDbType.Decimal, 9), new SqlParameter("@PaidTax", SqlDbType.Decimal, 9), new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = item.RowSerial;
                parameters[1].Value = item.LineNo;
                parameters[2].Value = item.ItemCode;
                parameters[3].Value = item.ItemName;
                parameters[4].Value = item.LandNo;
                parameters[5].Value = item.ParcelNo;
                parameters[6].Value = item.LandGrade;
                parameters[7].Value = item.UnitTax;
                parameters[8].Value = item.LandArea;
                parameters[9].Value = item.PeriodStart;
                parameters[10].Value = item.PeriodEnd;
                parameters[11].Value = item.TaxDue;
                parameters[12].Value = item.TaxReduction;
                parameters[13].Value = item.TaxBalance;
                parameters[14].Value = item.PrepaidTax;
                parameters[15].Value = item.PaidTax;
                parameters[16].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
