/*
 * Reads and replaces the OD_ZZ_YBSB_ZB rows for a BXH. Each row has keys, two text fields, an
 * integer ZBC and ten decimal columns ZBCOLUMN1 through ZBCOLUMN10. GetList returns the rows as a
 * DataSet, and DataRowToModel turns a row into a model. DeleteAddTran builds one list: the DELETE
 * from GetDeleteSql comes first, then an INSERT from GetAddSql for each model. It hands that list
 * to DbHelperSQL.ExecuteSqlTran in one call. The SELECT, the INSERT and the model mapping all list
 * the ZBCOLUMN fields in the same text order, with 10 right after 1.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_YBSB_ZB
    {
        /// <summary>
        /// Replaces all rows for inBXH with the models in lst. An empty list deletes them and adds
        /// nothing, and a null list throws while the commands are still being built.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_ZB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // The delete must come first; if it ran after the inserts, it would also remove the
            // rows just added.
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_ZB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// An empty or whitespace-only strWhere returns all rows; otherwise the text is appended
        /// verbatim after WHERE. A null strWhere throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // ZBCOLUMN10 is listed right after ZBCOLUMN1 because the columns are in text order,
            // and the same order is used in the INSERT below.
            strSql.Append("select BXH,LC,DYZZSBBDH,HZFPBZ,ZBC,ZBCOLUMN1,ZBCOLUMN10,ZBCOLUMN2,ZBCOLUMN3,ZBCOLUMN4,ZBCOLUMN5,ZBCOLUMN6,ZBCOLUMN7,ZBCOLUMN8,ZBCOLUMN9 ");
            strSql.Append(" FROM OD_ZZ_YBSB_ZB ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Needs all fifteen selected columns in the row, since the indexer throws on an unknown
        /// name. A null row gives a model with default values.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_ZB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_ZB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_ZB();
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
                if (row["DYZZSBBDH"] != null)
                {
                    model.DYZZSBBDH = row["DYZZSBBDH"].ToString();
                }
                // DYZZSBBDH and HZFPBZ are text and only null-checked, so a DBNull value arrives
                // as an empty string.
                if (row["HZFPBZ"] != null)
                {
                    model.HZFPBZ = row["HZFPBZ"].ToString();
                }
                // ZBC is parsed as an integer, so a cell value of "3" sets ZBC to 3. Non-integer
                // text throws a FormatException.
                if ((row["ZBC"] != null) && (row["ZBC"].ToString() != ""))
                {
                    model.ZBC = int.Parse(row["ZBC"].ToString());
                }
                if ((row["ZBCOLUMN1"] != null) && (row["ZBCOLUMN1"].ToString() != ""))
                {
                    model.ZBCOLUMN1 = decimal.Parse(row["ZBCOLUMN1"].ToString());
                }
                // Each ZBCOLUMN value is parsed only when non-empty; for example, a DBNull
                // ZBCOLUMN10 leaves the property at its default.
                if ((row["ZBCOLUMN10"] != null) && (row["ZBCOLUMN10"].ToString() != ""))
                {
                    model.ZBCOLUMN10 = decimal.Parse(row["ZBCOLUMN10"].ToString());
                }
                if ((row["ZBCOLUMN2"] != null) && (row["ZBCOLUMN2"].ToString() != ""))
                {
                    model.ZBCOLUMN2 = decimal.Parse(row["ZBCOLUMN2"].ToString());
                }
                if ((row["ZBCOLUMN3"] != null) && (row["ZBCOLUMN3"].ToString() != ""))
                {
                    model.ZBCOLUMN3 = decimal.Parse(row["ZBCOLUMN3"].ToString());
                }
                if ((row["ZBCOLUMN4"] != null) && (row["ZBCOLUMN4"].ToString() != ""))
                {
                    model.ZBCOLUMN4 = decimal.Parse(row["ZBCOLUMN4"].ToString());
                }
                if ((row["ZBCOLUMN5"] != null) && (row["ZBCOLUMN5"].ToString() != ""))
                {
                    model.ZBCOLUMN5 = decimal.Parse(row["ZBCOLUMN5"].ToString());
                }
                if ((row["ZBCOLUMN6"] != null) && (row["ZBCOLUMN6"].ToString() != ""))
                {
                    model.ZBCOLUMN6 = decimal.Parse(row["ZBCOLUMN6"].ToString());
                }
                if ((row["ZBCOLUMN7"] != null) && (row["ZBCOLUMN7"].ToString() != ""))
                {
                    model.ZBCOLUMN7 = decimal.Parse(row["ZBCOLUMN7"].ToString());
                }
                if ((row["ZBCOLUMN8"] != null) && (row["ZBCOLUMN8"].ToString() != ""))
                {
                    model.ZBCOLUMN8 = decimal.Parse(row["ZBCOLUMN8"].ToString());
                }
                if ((row["ZBCOLUMN9"] != null) && (row["ZBCOLUMN9"].ToString() != ""))
                {
                    model.ZBCOLUMN9 = decimal.Parse(row["ZBCOLUMN9"].ToString());
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_YBSB_ZB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// The fifteen columns and the fifteen placeholders must stay in the same order, because
        /// INSERT pairs them by position.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_YBSB_ZB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_YBSB_ZB(");
            strSql.Append("BXH,LC,DYZZSBBDH,HZFPBZ,ZBC,ZBCOLUMN1,ZBCOLUMN10,ZBCOLUMN2,ZBCOLUMN3,ZBCOLUMN4,ZBCOLUMN5,ZBCOLUMN6,ZBCOLUMN7,ZBCOLUMN8,ZBCOLUMN9)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@DYZZSBBDH,@HZFPBZ,@ZBC,@ZBCOLUMN1,@ZBCOLUMN10,@ZBCOLUMN2,@ZBCOLUMN3,@ZBCOLUMN4,@ZBCOLUMN5,@ZBCOLUMN6,@ZBCOLUMN7,@ZBCOLUMN8,@ZBCOLUMN9)");
            // Names bind the values to placeholders, but the index assignments below must follow
            // this array's order. Five parameters come before the decimals, so ZBCOLUMN1 is at
            // index 5.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@DYZZSBBDH", SqlDbType.VarChar, 200), new SqlParameter("@HZFPBZ", SqlDbType.VarChar, 200), new SqlParameter("@ZBC", SqlDbType.Int, 4), new SqlParameter("@ZBCOLUMN1", SqlDbType.Decimal, 9), new SqlParameter("@ZBCOLUMN10", SqlDbType.Decimal, 9), new SqlParameter("@ZBCOLUMN2", SqlDbType.Decimal, 9), new SqlParameter("@ZBCOLUMN3", SqlDbType.Decimal, 9), new SqlParameter("@ZBCOLUMN4", SqlDbType.Decimal, 9), new SqlParameter("@ZBCOLUMN5", SqlDbType.Decimal, 9), new SqlParameter("@ZBCOLUMN6", SqlDbType.Decimal, 9), new SqlParameter("@ZBCOLUMN7", SqlDbType.Decimal, 9), new SqlParameter("@ZBCOLUMN8", SqlDbType.Decimal, 9), new SqlParameter("@ZBCOLUMN9", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.DYZZSBBDH;
            parameters[3].Value = model.HZFPBZ;
            parameters[4].Value = model.ZBC;
            parameters[5].Value = model.ZBCOLUMN1;
            // Index 6 is ZBCOLUMN10, not ZBCOLUMN2, because the array follows the text order of
            // the column list. ZBCOLUMN2 through ZBCOLUMN9 then take indexes 7 through 14.
            parameters[6].Value = model.ZBCOLUMN10;
            parameters[7].Value = model.ZBCOLUMN2;
            parameters[8].Value = model.ZBCOLUMN3;
            parameters[9].Value = model.ZBCOLUMN4;
            parameters[10].Value = model.ZBCOLUMN5;
            parameters[11].Value = model.ZBCOLUMN6;
            parameters[12].Value = model.ZBCOLUMN7;
            parameters[13].Value = model.ZBCOLUMN8;
            parameters[14].Value = model.ZBCOLUMN9;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
