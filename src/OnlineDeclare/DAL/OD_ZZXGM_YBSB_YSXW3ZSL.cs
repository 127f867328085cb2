namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZXGM_YBSB_YSXW3ZSL
    {
        /// <summary>
        /// strWhere goes after " where " as it is given. An empty or blank string returns all rows,
        /// and a null throws at Trim. The select list holds every column that DataRowToModel reads,
        /// so each result row can be mapped.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,BHSXSE,BQFSE,BQKCE1,BQKCE2,HSXSE,QBHSSR,QCYE,QMYE ");
            strSql.Append(" FROM OD_ZZXGM_YBSB_YSXW3ZSL ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Returns a model with default values for a null row. BXH is parsed as int and every other
        /// column as decimal. A database NULL reads as an empty string and leaves that field at its
        /// default. A column missing from the row's table makes the DataRow indexer throw.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_YSXW3ZSL DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_YSXW3ZSL model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_YSXW3ZSL();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["BHSXSE"] != null) && (row["BHSXSE"].ToString() != ""))
                {
                    model.BHSXSE = decimal.Parse(row["BHSXSE"].ToString());
                }
                if ((row["BQFSE"] != null) && (row["BQFSE"].ToString() != ""))
                {
                    model.BQFSE = decimal.Parse(row["BQFSE"].ToString());
                }
                if ((row["BQKCE1"] != null) && (row["BQKCE1"].ToString() != ""))
                {
                    model.BQKCE1 = decimal.Parse(row["BQKCE1"].ToString());
                }
                if ((row["BQKCE2"] != null) && (row["BQKCE2"].ToString() != ""))
                {
                    model.BQKCE2 = decimal.Parse(row["BQKCE2"].ToString());
                }
                if ((row["HSXSE"] != null) && (row["HSXSE"].ToString() != ""))
                {
                    model.HSXSE = decimal.Parse(row["HSXSE"].ToString());
                }
                if ((row["QBHSSR"] != null) && (row["QBHSSR"].ToString() != ""))
                {
                    model.QBHSSR = decimal.Parse(row["QBHSSR"].ToString());
                }
                if ((row["QCYE"] != null) && (row["QCYE"].ToString() != ""))
                {
                    model.QCYE = decimal.Parse(row["QCYE"].ToString());
                }
                if ((row["QMYE"] != null) && (row["QMYE"].ToString() != ""))
                {
                    model.QMYE = decimal.Parse(row["QMYE"].ToString());
                }
            }
            return model;
        }
    }
}
