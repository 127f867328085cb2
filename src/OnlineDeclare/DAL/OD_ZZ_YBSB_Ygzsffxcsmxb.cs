/*
 * Keeps the OD_ZZ_YBSB_Ygzsffxcsmxb detail rows for one BXH. Each row has eleven columns: amounts
 * and rates as decimals, and two text codes. GetList fetches rows with an optional raw filter, and
 * DataRowToModel turns each one into a model by parsing every numeric cell that is not empty.
 * DeleteAddTran replaces a BXH's rows with a new set: the DELETE from GetDeleteSql is placed ahead
 * of the INSERTs from GetAddSql, and the ordered list is handed to DbHelperSQL.ExecuteSqlTran at
 * once. Every builder returns a pair of SQL text and its SqlParameter array.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_YBSB_Ygzsffxcsmxb
    {
        /// <summary>
        /// The list order is delete first, then the inserts in the order the models appear in lst.
        /// Putting the delete last would erase the rows just inserted for the same BXH. A model
        /// whose BXH differs from inBXH is inserted under its own key.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_Ygzsffxcsmxb> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_Ygzsffxcsmxb g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// With strWhere such as "BXH=5", the query becomes select ... FROM OD_ZZ_YBSB_Ygzsffxcsmxb
        /// where BXH=5. An empty value returns every row.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BHSXSE,BQFSE,DYZZSBBDH,FWBDCHWXZCKCXMBQSJKCJE,QCYE,XXYNSE,YSXMDMJMC,YYSSL,ZZSSLHZSL ");
            strSql.Append(" FROM OD_ZZ_YBSB_Ygzsffxcsmxb ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Every column named here must be in the row, or the indexer throws. Numbers are parsed
        /// from their string form, so they need text that decimal.Parse accepts.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_Ygzsffxcsmxb DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_Ygzsffxcsmxb model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_Ygzsffxcsmxb();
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
                if ((row["BHSXSE"] != null) && (row["BHSXSE"].ToString() != ""))
                {
                    model.BHSXSE = decimal.Parse(row["BHSXSE"].ToString());
                }
                if ((row["BQFSE"] != null) && (row["BQFSE"].ToString() != ""))
                {
                    model.BQFSE = decimal.Parse(row["BQFSE"].ToString());
                }
                // Text cells are only null-checked, so a DBNull value becomes an empty string.
                if (row["DYZZSBBDH"] != null)
                {
                    model.DYZZSBBDH = row["DYZZSBBDH"].ToString();
                }
                if ((row["FWBDCHWXZCKCXMBQSJKCJE"] != null) && (row["FWBDCHWXZCKCXMBQSJKCJE"].ToString() != ""))
                {
                    model.FWBDCHWXZCKCXMBQSJKCJE = decimal.Parse(row["FWBDCHWXZCKCXMBQSJKCJE"].ToString());
                }
                if ((row["QCYE"] != null) && (row["QCYE"].ToString() != ""))
                {
                    model.QCYE = decimal.Parse(row["QCYE"].ToString());
                }
                if ((row["XXYNSE"] != null) && (row["XXYNSE"].ToString() != ""))
                {
                    model.XXYNSE = decimal.Parse(row["XXYNSE"].ToString());
                }
                if (row["YSXMDMJMC"] != null)
                {
                    model.YSXMDMJMC = row["YSXMDMJMC"].ToString();
                }
                // YYSSL and ZZSSLHZSL are read as decimals in the same way as the amount columns.
                if ((row["YYSSL"] != null) && (row["YYSSL"].ToString() != ""))
                {
                    model.YYSSL = decimal.Parse(row["YYSSL"].ToString());
                }
                if ((row["ZZSSLHZSL"] != null) && (row["ZZSSLHZSL"].ToString() != ""))
                {
                    model.ZZSSLHZSL = decimal.Parse(row["ZZSSLHZSL"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds a single delete that covers every row under inBXH.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_YBSB_Ygzsffxcsmxb ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// The eleven columns and the eleven placeholders must stay in the same order, because
        /// INSERT matches them by position.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_Ygzsffxcsmxb model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_YBSB_Ygzsffxcsmxb(");
            strSql.Append("BXH,LC,BHSXSE,BQFSE,DYZZSBBDH,FWBDCHWXZCKCXMBQSJKCJE,QCYE,XXYNSE,YSXMDMJMC,YYSSL,ZZSSLHZSL)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BHSXSE,@BQFSE,@DYZZSBBDH,@FWBDCHWXZCKCXMBQSJKCJE,@QCYE,@XXYNSE,@YSXMDMJMC,@YYSSL,@ZZSSLHZSL)");
            // Text parameters are VarChar with size 200, BXH and LC are Int with size 4, and the
            // other nine are Decimal with size 9. The index assignments below must follow this
            // order.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BHSXSE", SqlDbType.Decimal, 9), new SqlParameter("@BQFSE", SqlDbType.Decimal, 9), new SqlParameter("@DYZZSBBDH", SqlDbType.VarChar, 200), new SqlParameter("@FWBDCHWXZCKCXMBQSJKCJE", SqlDbType.Decimal, 9), new SqlParameter("@QCYE", SqlDbType.Decimal, 9), new SqlParameter("@XXYNSE", SqlDbType.Decimal, 9), new SqlParameter("@YSXMDMJMC", SqlDbType.VarChar, 200), new SqlParameter("@YYSSL", SqlDbType.Decimal, 9), new SqlParameter("@ZZSSLHZSL", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BHSXSE;
            parameters[3].Value = model.BQFSE;
            parameters[4].Value = model.DYZZSBBDH;
            parameters[5].Value = model.FWBDCHWXZCKCXMBQSJKCJE;
            parameters[6].Value = model.QCYE;
            parameters[7].Value = model.XXYNSE;
            // Index 8 is @YSXMDMJMC, which sits between the decimal parameters @XXYNSE and @YYSSL.
            parameters[8].Value = model.YSXMDMJMC;
            parameters[9].Value = model.YYSSL;
            parameters[10].Value = model.ZZSSLHZSL;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
