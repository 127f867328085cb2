/*
 * Moves rows of table TS_CW_HYKJZD_YS_Zyywszmxb, with ten columns, to and from
 * Model.TS_CW_HYKJZD_YS_Zyywszmxb. The columns are three integers (BXH, HC and LC), two strings
 * (XMLX and XMMC) and five decimals whose names begin with ZYYW. GetList returns the rows as a
 * DataSet, and DataRowToModel converts one row at a time. DeleteAddTran rewrites the set stored
 * under one BXH: a delete comes first, then an insert per model from GetAddSql, and the whole list
 * goes to DbHelperSQL.ExecuteSqlTran.
 */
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
    /// 数据访问类:TS_CW_HYKJZD_YS_Zyywszmxb
    /// </summary>
    public class TS_CW_HYKJZD_YS_Zyywszmxb
    {
        public int GetMaxId()
        {
            // DbHelperSQL.GetMaxID computes this from the BXH column of this table.
            return DbHelperSQL.GetMaxID("BXH", "TS_CW_HYKJZD_YS_Zyywszmxb");
        }
        public Model.TS_CW_HYKJZD_YS_Zyywszmxb DataRowToModel(DataRow row)
        {
            Model.TS_CW_HYKJZD_YS_Zyywszmxb model = new Model.TS_CW_HYKJZD_YS_Zyywszmxb();
            // With a null row, the method still returns a model, with every numeric property at 0
            // or its type's default and both strings at their defaults.
            if (row != null)
            {
                // A cell counts as absent when its text is empty, which covers DBNull, so a NULL
                // leaves the property untouched.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                // HC, like BXH and LC, is parsed with int.Parse: "3" gives 3, while a decimal
                // string such as "3.5" throws a FormatException.
                if ((row["HC"] != null) && (row["HC"].ToString() != ""))
                {
                    model.HC = int.Parse(row["HC"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                // XMLX and XMMC are copied as text with no parsing; an empty string is treated
                // like NULL and left at the default.
                if ((row["XMLX"] != null) && (row["XMLX"].ToString() != ""))
                {
                    model.XMLX = row["XMLX"].ToString();
                }
                if ((row["XMMC"] != null) && (row["XMMC"].ToString() != ""))
                {
                    model.XMMC = row["XMMC"].ToString();
                }
                // The five ZYYW fields are each parsed on their own; none is derived from the
                // others here, so ZYYWLR is read as stored, not computed.
                if ((row["ZYYWCB"] != null) && (row["ZYYWCB"].ToString() != ""))
                {
                    model.ZYYWCB = decimal.Parse(row["ZYYWCB"].ToString());
                }
                if ((row["ZYYWFY"] != null) && (row["ZYYWFY"].ToString() != ""))
                {
                    model.ZYYWFY = decimal.Parse(row["ZYYWFY"].ToString());
                }
                if ((row["ZYYWLR"] != null) && (row["ZYYWLR"].ToString() != ""))
                {
                    model.ZYYWLR = decimal.Parse(row["ZYYWLR"].ToString());
                }
                if ((row["ZYYWSJ"] != null) && (row["ZYYWSJ"].ToString() != ""))
                {
                    model.ZYYWSJ = decimal.Parse(row["ZYYWSJ"].ToString());
                }
                if ((row["ZYYWSR"] != null) && (row["ZYYWSR"].ToString() != ""))
                {
                    model.ZYYWSR = decimal.Parse(row["ZYYWSR"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select BXH,HC,LC,XMLX,XMMC,ZYYWCB,ZYYWFY,ZYYWLR,ZYYWSJ,ZYYWSR ");
            builder.Append(" FROM TS_CW_HYKJZD_YS_Zyywszmxb ");
            // An empty or whitespace-only filter gives an unfiltered select; null throws.
            if (strWhere.Trim() != "")
            {
                // The caller's text follows " where " unchanged, e.g. "BXH=2 and HC=1".
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_CW_HYKJZD_YS_Zyywszmxb model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CW_HYKJZD_YS_Zyywszmxb(");
            builder.Append("BXH,HC,LC,XMLX,XMMC,ZYYWCB,ZYYWFY,ZYYWLR,ZYYWSJ,ZYYWSR)");
            builder.Append(" values (");
            builder.Append("@BXH,@HC,@LC,@XMLX,@XMMC,@ZYYWCB,@ZYYWFY,@ZYYWLR,@ZYYWSJ,@ZYYWSR)");
            // Ten parameters: indexes 0 to 2 are Int, 3 and 4 are VarChar 500, and 5 to 9 are
            // Decimal. Their order must stay the same as the column list and the values
            // assignments below.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@HC", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@XMLX", SqlDbType.VarChar, 500), new SqlParameter("@XMMC", SqlDbType.VarChar, 500), new SqlParameter("@ZYYWCB", SqlDbType.Decimal, 9), new SqlParameter("@ZYYWFY", SqlDbType.Decimal, 9), new SqlParameter("@ZYYWLR", SqlDbType.Decimal, 9), new SqlParameter("@ZYYWSJ", SqlDbType.Decimal, 9), new SqlParameter("@ZYYWSR", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.HC;
            parameters[2].Value = model.LC;
            parameters[3].Value = model.XMLX;
            parameters[4].Value = model.XMMC;
            parameters[5].Value = model.ZYYWCB;
            parameters[6].Value = model.ZYYWFY;
            parameters[7].Value = model.ZYYWLR;
            parameters[8].Value = model.ZYYWSJ;
            parameters[9].Value = model.ZYYWSR;
            // The pair holds the insert text as the key and the ten-parameter array as the value.
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// Deletes the rows for inBXH and inserts lst in their place, all in one call.
        /// </summary>
        public void DeleteAddTran(int inBXH, IList<Model.TS_CW_HYKJZD_YS_Zyywszmxb> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                // The delete is built first and sits at index 0 of cmdLst, ahead of every insert.
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CW_HYKJZD_YS_Zyywszmxb ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_CW_HYKJZD_YS_Zyywszmxb item in lst)
            {
                // The values come from each model unchanged, including its own BXH, which may
                // differ from inBXH.
                cmdLst.Add(this.GetAddSql(item));
            }
            // The list order is delete, then inserts in the order of lst;
            // DbHelperSQL.ExecuteSqlTran receives them together.
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
