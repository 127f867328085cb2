namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_CDD_DL2
    {
        /// <summary>
        /// Every existing row with BXH equal to inBXH is deleted first, across all LC values, then
        /// the models are inserted in list order. For inBXH 9 and three models, four commands are
        /// sent. An empty list leaves only the delete. Each insert takes BXH from its model, so
        /// rows replace the deleted ones only when the two values agree.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DL2> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DL2 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is appended unchanged after " where ". Blank text returns all rows, and null
        /// throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,DESLHZSL,DJ,QZBZSEJWFY,SDSR,XSDL,YSJWFY ");
            strSql.Append(" FROM OD_ZZ_CDD_DL2 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row returns a model with default values. BXH and LC parse as int and the rest as
        /// decimal, each only when the cell text is non-empty. A database NULL therefore leaves the
        /// field at its default instead of making Parse throw.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DL2 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DL2 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DL2();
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
                if ((row["DESLHZSL"] != null) && (row["DESLHZSL"].ToString() != ""))
                {
                    model.DESLHZSL = decimal.Parse(row["DESLHZSL"].ToString());
                }
                if ((row["DJ"] != null) && (row["DJ"].ToString() != ""))
                {
                    model.DJ = decimal.Parse(row["DJ"].ToString());
                }
                if ((row["QZBZSEJWFY"] != null) && (row["QZBZSEJWFY"].ToString() != ""))
                {
                    model.QZBZSEJWFY = decimal.Parse(row["QZBZSEJWFY"].ToString());
                }
                if ((row["SDSR"] != null) && (row["SDSR"].ToString() != ""))
                {
                    model.SDSR = decimal.Parse(row["SDSR"].ToString());
                }
                if ((row["XSDL"] != null) && (row["XSDL"].ToString() != ""))
                {
                    model.XSDL = decimal.Parse(row["XSDL"].ToString());
                }
                if ((row["YSJWFY"] != null) && (row["YSJWFY"].ToString() != ""))
                {
                    model.YSJWFY = decimal.Parse(row["YSJWFY"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Deletes by BXH alone. The pair's value is the SqlParameter array, boxed as object.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_CDD_DL2 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DL2 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_CDD_DL2(");
            strSql.Append("BXH,LC,DESLHZSL,DJ,QZBZSEJWFY,SDSR,XSDL,YSJWFY)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@DESLHZSL,@DJ,@QZBZSEJWFY,@SDSR,@XSDL,@YSJWFY)");
            // The array has eight entries in column-list order, with BXH and LC as Int and the
            // amounts as Decimal with size 9. The index assignments below must stay aligned with
            // it.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@DESLHZSL", SqlDbType.Decimal, 9), new SqlParameter("@DJ", SqlDbType.Decimal, 9), new SqlParameter("@QZBZSEJWFY", SqlDbType.Decimal, 9), new SqlParameter("@SDSR", SqlDbType.Decimal, 9), new SqlParameter("@XSDL", SqlDbType.Decimal, 9), new SqlParameter("@YSJWFY", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.DESLHZSL;
            parameters[3].Value = model.DJ;
            parameters[4].Value = model.QZBZSEJWFY;
            parameters[5].Value = model.SDSR;
            parameters[6].Value = model.XSDL;
            parameters[7].Value = model.YSJWFY;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
