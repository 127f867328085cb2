/*
 * Reads and replaces rows of TS_CW_YH_Sjjnqkb, whose six columns are four decimals (BNSJ, BNYJ,
 * NCWJ and NMWJ) and two integers (BXH and LC). A caller queries with GetList and maps each row
 * with DataRowToModel. It writes back with DeleteAddTran, which removes the rows for one BXH and
 * inserts the new set built by GetAddSql. Everything runs through the static DbHelperSQL helper,
 * and the instance carries no fields.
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
    /// 数据访问类:TS_CW_YH_Sjjnqkb
    /// </summary>
    public class TS_CW_YH_Sjjnqkb
    {
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_CW_YH_Sjjnqkb");
        }
        public Model.TS_CW_YH_Sjjnqkb DataRowToModel(DataRow row)
        {
            Model.TS_CW_YH_Sjjnqkb model = new Model.TS_CW_YH_Sjjnqkb();
            // Columns are tested one by one, so a row with some empty cells still fills the
            // others. For example, an empty BNSJ with BNYJ "3.50" sets only BNYJ.
            if (row != null)
            {
                if ((row["BNSJ"] != null) && (row["BNSJ"].ToString() != ""))
                {
                    model.BNSJ = decimal.Parse(row["BNSJ"].ToString());
                }
                if ((row["BNYJ"] != null) && (row["BNYJ"].ToString() != ""))
                {
                    model.BNYJ = decimal.Parse(row["BNYJ"].ToString());
                }
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    // int.Parse rejects text with a fractional part, so a BXH cell must hold a
                    // whole number.
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["NCWJ"] != null) && (row["NCWJ"].ToString() != ""))
                {
                    model.NCWJ = decimal.Parse(row["NCWJ"].ToString());
                }
                if ((row["NMWJ"] != null) && (row["NMWJ"].ToString() != ""))
                {
                    model.NMWJ = decimal.Parse(row["NMWJ"].ToString());
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            // These six names must match both the table and the keys read in DataRowToModel, or
            // the indexer there throws.
            builder.Append("select BNSJ,BNYJ,BXH,LC,NCWJ,NMWJ ");
            builder.Append(" FROM TS_CW_YH_Sjjnqkb ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_CW_YH_Sjjnqkb model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_CW_YH_Sjjnqkb(");
            builder.Append("BNSJ,BNYJ,BXH,LC,NCWJ,NMWJ)");
            builder.Append(" values (");
            builder.Append("@BNSJ,@BNYJ,@BXH,@LC,@NCWJ,@NMWJ)");
            // There are six parameters in the same order as the column list, and each index below
            // lines up with one entry; for example, index 2 is @BXH.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BNSJ", SqlDbType.Decimal, 9), new SqlParameter("@BNYJ", SqlDbType.Decimal, 9), new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@NCWJ", SqlDbType.Decimal, 9), new SqlParameter("@NMWJ", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BNSJ;
            parameters[1].Value = model.BNYJ;
            parameters[2].Value = model.BXH;
            parameters[3].Value = model.LC;
            parameters[4].Value = model.NCWJ;
            parameters[5].Value = model.NMWJ;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public void DeleteAddTran(int inBXH, List<Model.TS_CW_YH_Sjjnqkb> lst)
        {
            // Commands are collected first and executed only at the end, so nothing reaches the
            // helper until every insert has been built.
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_CW_YH_Sjjnqkb ");
                builder.Append(" where BXH=@BXH ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                // Only inBXH decides which existing rows are deleted.
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_CW_YH_Sjjnqkb item in lst)
            {
                // Models are turned into inserts in list order, and a null list throws before the
                // helper is called.
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
