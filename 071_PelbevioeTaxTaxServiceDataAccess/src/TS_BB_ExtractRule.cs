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
    /// 数据访问类:TS_BB_ExtractRule
    /// </summary>
    public class TS_BB_ExtractRule
    {
        public Model.TS_BB_ExtractRule DataRowToModel(DataRow row)
        {
            Model.TS_BB_ExtractRule model = new Model.TS_BB_ExtractRule();
            if (row != null)
            {
                if ((row["ReportNumber"] != null) && (row["ReportNumber"].ToString() != ""))
                {
                    model.ReportNumber = int.Parse(row["ReportNumber"].ToString());
                }
                if ((row["ZB_Row"] != null) && (row["ZB_Row"].ToString() != ""))
                {
                    model.ZB_Row = int.Parse(row["ZB_Row"].ToString());
                }
                if ((row["ZB_Col"] != null) && (row["ZB_Col"].ToString() != ""))
                {
                    model.ZB_Col = int.Parse(row["ZB_Col"].ToString());
                }
                if ((row["DataCategory"] != null) && (row["DataCategory"].ToString() != ""))
                {
                    model.DataCategory = int.Parse(row["DataCategory"].ToString());
                }
                if ((row["FormulaSM"] != null) && (row["FormulaSM"].ToString() != ""))
                {
                    model.FormulaSM = row["FormulaSM"].ToString();
                }
                if ((row["FormulaValue"] != null) && (row["FormulaValue"].ToString() != ""))
                {
                    model.FormulaValue = row["FormulaValue"].ToString();
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ReportNumber,ZB_Row,ZB_Col,DataCategory,FormulaSM,FormulaValue ");
            builder.Append(" FROM TS_BB_ExtractRule ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_BB_ExtractRule model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_BB_ExtractRule(");
            builder.Append("ReportNumber,ZB_Row,ZB_Col,DataCategory,FormulaSM,FormulaValue)");
            builder.Append(" values (");
            builder.Append("@ReportNumber,@ZB_Row,@ZB_Col,@DataCategory,@FormulaSM,@FormulaValue)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@ReportNumber", SqlDbType.Int, 4), new SqlParameter("@ZB_Row", SqlDbType.Int, 4), new SqlParameter("@ZB_Col", SqlDbType.Int, 4), new SqlParameter("@DataCategory", SqlDbType.Int, 4), new SqlParameter("@FormulaSM", SqlDbType.VarChar, 500), new SqlParameter("@FormulaValue", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.ReportNumber;
            parameters[1].Value = model.ZB_Row;
            parameters[2].Value = model.ZB_Col;
            parameters[3].Value = model.DataCategory;
            parameters[4].Value = model.FormulaSM;
            parameters[5].Value = model.FormulaValue;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public List<Model.TS_BB_ExtractRule> GetModelList(int inBDH)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ReportNumber,ZB_Row,ZB_Col,DataCategory,FormulaSM,FormulaValue from TS_BB_ExtractRule ");
            builder.Append(" where BDH=@BDH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BDH", SqlDbType.Int, 4) };
            parameters[0].Value = inBDH;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            List<Model.TS_BB_ExtractRule> list = new List<Model.TS_BB_ExtractRule>();
            foreach (DataRow row in set.Tables[0].Rows)
            {
                list.Add(this.DataRowToModel(row));
            }
            return list;
        }
    }
}
