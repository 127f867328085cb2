namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_A_N_104000
    {
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,CWFY,CWJW,GLFY,GLJW,XSFY,XSJW ");
            strSql.Append(" FROM OD_SD_A_N_104000 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_104000 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_104000 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_A_N_104000();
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
                if ((row["CWFY"] != null) && (row["CWFY"].ToString() != ""))
                {
                    model.CWFY = decimal.Parse(row["CWFY"].ToString());
                }
                if ((row["CWJW"] != null) && (row["CWJW"].ToString() != ""))
                {
                    model.CWJW = decimal.Parse(row["CWJW"].ToString());
                }
                if ((row["GLFY"] != null) && (row["GLFY"].ToString() != ""))
                {
                    model.GLFY = decimal.Parse(row["GLFY"].ToString());
                }
                if ((row["GLJW"] != null) && (row["GLJW"].ToString() != ""))
                {
                    model.GLJW = decimal.Parse(row["GLJW"].ToString());
                }
                if ((row["XSFY"] != null) && (row["XSFY"].ToString() != ""))
                {
                    model.XSFY = decimal.Parse(row["XSFY"].ToString());
                }
                if ((row["XSJW"] != null) && (row["XSJW"].ToString() != ""))
                {
                    model.XSJW = decimal.Parse(row["XSJW"].ToString());
                }
            }
            return model;
        }
    }
}
