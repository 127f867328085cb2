/*
 * Stores the OD_ZZ_XGM_DQDEZXSBB rows of one BXH group, each row told apart by LC and carrying 27
 * columns of text, decimal and date values. GetList and DataRowToModel read: the first returns a
 * DataSet for an optional filter, and the second maps one of its rows into the model.
 * DeleteAddTran writes: it replaces the whole group by putting the delete from GetDeleteSql ahead
 * of one insert per model from GetAddSql, then passing that list to DbHelperSQL.ExecuteSqlTran.
 * GetList must select every column DataRowToModel reads. The column list, the placeholder list and
 * the parameter array in GetAddSql must name the same columns in the same order.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_XGM_DQDEZXSBB
    {
        /// <summary>
        /// Each item becomes one insert after the single delete, so n items give n + 1 commands,
        /// and an empty list only deletes. Nothing here checks that an item's BXH equals inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_DQDEZXSBB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_DQDEZXSBB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,ZSXM,ZSXMDM,ZSPM,ZSPMDM,ZSZM,ZSZMDM,YSX,JSYJ,SKSSQQ,SKSSQZ,HDJSYJ,SLZSL,BQYNSE,HDYNSE,JMXZ,JMXZDM,JMSE,BQYJSE,BQYBTSE,XFSLB,BY1,BY2,BY3,BY4,BY5 ");
            strSql.Append(" FROM OD_ZZ_XGM_DQDEZXSBB ");
            // strWhere is appended as raw SQL after "where". Empty or whitespace text returns the
            // whole table, and null throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// The row must carry every column named below, because a missing column makes the DataRow
        /// indexer throw; rows from GetList have them all.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_DQDEZXSBB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_DQDEZXSBB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_DQDEZXSBB();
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
                // Text columns are checked only against null, but a DB null arrives as
                // DBNull.Value rather than null. A NULL column therefore becomes an empty string
                // in the model instead of staying unset.
                if (row["ZSXM"] != null)
                {
                    model.ZSXM = row["ZSXM"].ToString();
                }
                if (row["ZSXMDM"] != null)
                {
                    model.ZSXMDM = row["ZSXMDM"].ToString();
                }
                if (row["ZSPM"] != null)
                {
                    model.ZSPM = row["ZSPM"].ToString();
                }
                if (row["ZSPMDM"] != null)
                {
                    model.ZSPMDM = row["ZSPMDM"].ToString();
                }
                if (row["ZSZM"] != null)
                {
                    model.ZSZM = row["ZSZM"].ToString();
                }
                if (row["ZSZMDM"] != null)
                {
                    model.ZSZMDM = row["ZSZMDM"].ToString();
                }
                // Numeric and date columns also need non-empty text. A DB null, which prints as
                // empty, skips the parse and keeps the model's own default.
                if ((row["YSX"] != null) && (row["YSX"].ToString() != ""))
                {
                    model.YSX = decimal.Parse(row["YSX"].ToString());
                }
                if ((row["JSYJ"] != null) && (row["JSYJ"].ToString() != ""))
                {
                    model.JSYJ = decimal.Parse(row["JSYJ"].ToString());
                }
                // The date goes through ToString and DateTime.Parse, both of which use the current
                // culture, so the text is read back under the same culture settings it was written
                // with.
                if ((row["SKSSQQ"] != null) && (row["SKSSQQ"].ToString() != ""))
                {
                    model.SKSSQQ = DateTime.Parse(row["SKSSQQ"].ToString());
                }
                if ((row["SKSSQZ"] != null) && (row["SKSSQZ"].ToString() != ""))
                {
                    model.SKSSQZ = DateTime.Parse(row["SKSSQZ"].ToString());
                }
                if ((row["HDJSYJ"] != null) && (row["HDJSYJ"].ToString() != ""))
                {
                    model.HDJSYJ = decimal.Parse(row["HDJSYJ"].ToString());
                }
                if ((row["SLZSL"] != null) && (row["SLZSL"].ToString() != ""))
                {
                    model.SLZSL = decimal.Parse(row["SLZSL"].ToString());
                }
                if ((row["BQYNSE"] != null) && (row["BQYNSE"].ToString() != ""))
                {
                    model.BQYNSE = decimal.Parse(row["BQYNSE"].ToString());
                }
                if ((row["HDYNSE"] != null) && (row["HDYNSE"].ToString() != ""))
                {
                    model.HDYNSE = decimal.Parse(row["HDYNSE"].ToString());
                }
                if (row["JMXZ"] != null)
                {
                    model.JMXZ = row["JMXZ"].ToString();
                }
                if (row["JMXZDM"] != null)
                {
                    model.JMXZDM = row["JMXZDM"].ToString();
                }
                if ((row["JMSE"] != null) && (row["JMSE"].ToString() != ""))
                {
                    model.JMSE = decimal.Parse(row["JMSE"].ToString());
                }
                if ((row["BQYJSE"] != null) && (row["BQYJSE"].ToString() != ""))
                {
                    model.BQYJSE = decimal.Parse(row["BQYJSE"].ToString());
                }
                if ((row["BQYBTSE"] != null) && (row["BQYBTSE"].ToString() != ""))
                {
                    model.BQYBTSE = decimal.Parse(row["BQYBTSE"].ToString());
                }
                if (row["XFSLB"] != null)
                {
                    model.XFSLB = row["XFSLB"].ToString();
                }
                if (row["BY1"] != null)
                {
                    model.BY1 = row["BY1"].ToString();
                }
                if (row["BY2"] != null)
                {
                    model.BY2 = row["BY2"].ToString();
                }
                if (row["BY3"] != null)
                {
                    model.BY3 = row["BY3"].ToString();
                }
                if (row["BY4"] != null)
                {
                    model.BY4 = row["BY4"].ToString();
                }
                if (row["BY5"] != null)
                {
                    model.BY5 = row["BY5"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Deletes on BXH alone, so every LC row of the group goes. The pair carries the SQL text
        /// as Key and the SqlParameter array as an object-typed Value, which whoever runs it has to
        /// cast back.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_XGM_DQDEZXSBB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_DQDEZXSBB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_XGM_DQDEZXSBB(");
            strSql.Append("BXH,LC,ZSXM,ZSXMDM,ZSPM,ZSPMDM,ZSZM,ZSZMDM,YSX,JSYJ,SKSSQQ,SKSSQZ,HDJSYJ,SLZSL,BQYNSE,HDYNSE,JMXZ,JMXZDM,JMSE,BQYJSE,BQYBTSE,XFSLB,BY1,BY2,BY3,BY4,BY5)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@ZSXM,@ZSXMDM,@ZSPM,@ZSPMDM,@ZSZM,@ZSZMDM,@YSX,@JSYJ,@SKSSQQ,@SKSSQZ,@HDJSYJ,@SLZSL,@BQYNSE,@HDYNSE,@JMXZ,@JMXZDM,@JMSE,@BQYJSE,@BQYBTSE,@XFSLB,@BY1,@BY2,@BY3,@BY4,@BY5)");
            // Text parameters are VarChar with size 200, dates are DateTime, and amounts are
            // Decimal, matching the kinds DataRowToModel parses when reading back.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@ZSXM", SqlDbType.VarChar, 200), new SqlParameter("@ZSXMDM", SqlDbType.VarChar, 200), new SqlParameter("@ZSPM", SqlDbType.VarChar, 200), new SqlParameter("@ZSPMDM", SqlDbType.VarChar, 200), new SqlParameter("@ZSZM", SqlDbType.VarChar, 200), new SqlParameter("@ZSZMDM", SqlDbType.VarChar, 200), new SqlParameter("@YSX", SqlDbType.Decimal, 9), new SqlParameter("@JSYJ", SqlDbType.Decimal, 9), new SqlParameter("@SKSSQQ", SqlDbType.DateTime), new SqlParameter("@SKSSQZ", SqlDbType.DateTime), new SqlParameter("@HDJSYJ", SqlDbType.Decimal, 9), new SqlParameter("@SLZSL", SqlDbType.Decimal, 9), new SqlParameter("@BQYNSE", SqlDbType.Decimal, 9), new SqlParameter("@HDYNSE", SqlDbType.Decimal, 9), new SqlParameter("@JMXZ", SqlDbType.VarChar, 200), new SqlParameter("@JMXZDM", SqlDbType.VarChar, 200), new SqlParameter("@JMSE", SqlDbType.Decimal, 9), new SqlParameter("@BQYJSE", SqlDbType.Decimal, 9), new SqlParameter("@BQYBTSE", SqlDbType.Decimal, 9), new SqlParameter("@XFSLB", SqlDbType.VarChar, 200), new SqlParameter("@BY1", SqlDbType.VarChar, 200), new SqlParameter("@BY2", SqlDbType.VarChar, 200), new SqlParameter("@BY3", SqlDbType.VarChar, 200), new SqlParameter("@BY4", SqlDbType.VarChar, 200), new SqlParameter("@BY5", SqlDbType.VarChar, 200) };
            // A property left null puts null in Value, which ADO.NET treats as a parameter not
            // supplied. The insert therefore depends on every text property being set, as it is on
            // any model DataRowToModel built from a row.
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.ZSXM;
            parameters[3].Value = model.ZSXMDM;
            parameters[4].Value = model.ZSPM;
            parameters[5].Value = model.ZSPMDM;
            parameters[6].Value = model.ZSZM;
            parameters[7].Value = model.ZSZMDM;
            parameters[8].Value = model.YSX;
            parameters[9].Value = model.JSYJ;
            parameters[10].Value = model.SKSSQQ;
            parameters[11].Value = model.SKSSQZ;
            parameters[12].Value = model.HDJSYJ;
            parameters[13].Value = model.SLZSL;
            parameters[14].Value = model.BQYNSE;
            parameters[15].Value = model.HDYNSE;
            parameters[16].Value = model.JMXZ;
            parameters[17].Value = model.JMXZDM;
            parameters[18].Value = model.JMSE;
            parameters[19].Value = model.BQYJSE;
            parameters[20].Value = model.BQYBTSE;
            parameters[21].Value = model.XFSLB;
            parameters[22].Value = model.BY1;
            parameters[23].Value = model.BY2;
            parameters[24].Value = model.BY3;
            parameters[25].Value = model.BY4;
            // The last index, 26, is @BY5, the 27th column. A new column needs an entry in both
            // text lists above, in the array, and here.
            parameters[26].Value = model.BY5;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
