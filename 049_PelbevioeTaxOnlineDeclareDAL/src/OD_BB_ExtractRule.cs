namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_BB_ExtractRule
    {
        public DataSet GetModelList(int UISZDM)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BDH,ZB_ROW,ZB_COL,SZLB,FORMULASM,FORMULAVALUE from OD_BB_ExtractRule ");
            strSql.Append(" where UISZDM=@UISZDM ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@UISZDM", SqlDbType.Int, 4) };
            parameters[0].Value = UISZDM;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            return ds;
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_BB_ExtractRule DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_ExtractRule model = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_ExtractRule();
            if (row != null)
            {
                if ((row["BDH"] != null) && (row["BDH"].ToString() != ""))
                {
                    model.BDH = int.Parse(row["BDH"].ToString());
                }
                if ((row["ZB_ROW"] != null) && (row["ZB_ROW"].ToString() != ""))
                {
                    model.ZB_Row = int.Parse(row["ZB_ROW"].ToString());
                }
                if ((row["ZB_COL"] != null) && (row["ZB_COL"].ToString() != ""))
                {
                    model.ZB_Col = int.Parse(row["ZB_COL"].ToString());
                }
                if ((row["SZLB"] != null) && (row["SZLB"].ToString() != ""))
                {
                    model.SZLB = int.Parse(row["SZLB"].ToString());
                }
                if (row["FORMULASM"] != null)
                {
                    model.FormulaSM = row["FORMULASM"].ToString();
                }
                if (row["FORMULAVALUE"] != null)
                {
                    model.FormulaValue = row["FORMULAVALUE"].ToString();
                }
            }
            return model;
        }
    }
}
