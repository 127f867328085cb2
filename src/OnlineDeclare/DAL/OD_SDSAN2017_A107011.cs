/*
 * Stores and loads rows of the OD_SDSAN2017_A107011 table through the DbHelperSQL helper. Each row
 * carries the BXH and LC keys, three text columns, one date column and sixteen decimal columns.
 * GetModel and GetList select the same twenty-two columns: GetModel maps its first match to a
 * model through DataRowToModel, while GetList returns the DataSet unmapped. DeleteAddTran saves a
 * BXH group by putting one delete from GetDeleteSql ahead of one insert per model from GetAddSql,
 * then giving the whole list to DbHelperSQL.ExecuteSqlTran. Delete runs the same delete on its own
 * and reports whether any row went.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SDSAN2017_A107011
    {
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SDSAN2017_A107011 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            // The outcome depends only on whether the affected-row count from
            // DbHelperSQL.ExecuteSql is above zero, so a BXH with no rows gives false.
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107011 GetModel(int BXH,int LC)
        {
            StringBuilder strSql = new StringBuilder();
            // This column list must stay the same as the one in GetList and the names
            // DataRowToModel reads. If a column is read there but missing here, the DataRow
            // indexer throws ArgumentException.
            strSql.Append("select BXH,LC,BQSQYWFPLRGJBF,BTZQY,BTZQYCHHJSTZQDDZC,BTZQYZGSJ,CHHJSTZYXYWFPLRHLJYYGJ,FDDBTZQYQSSYZC,HJ17LINE,HJ2GPTZ,JSTZBL,NSRSBH,QDZCZCGHSTZCBDBF,QZGPTZHGTHG,QZGPTZSGTHG,SHCSTZCB,TZBL,TZCB,TZXZ,YGDGSYXHLSYJE,YQRDGXSD,YQRGXSD from OD_SDSAN2017_A107011 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // No match gives null. When several rows share the BXH and LC pair, only the first row
            // in the result becomes a model.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        public void DeleteAddTran(int inBXH,List<Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107011> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            // The delete is listed before the inserts so that, in list order, it runs first and
            // cannot remove rows added by the same list. It filters on inBXH, while each insert
            // takes BXH from its own model, so callers keep them equal to replace one group. An
            // empty lst leaves only the delete.
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107011 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BQSQYWFPLRGJBF,BTZQY,BTZQYCHHJSTZQDDZC,BTZQYZGSJ,CHHJSTZYXYWFPLRHLJYYGJ,FDDBTZQYQSSYZC,HJ17LINE,HJ2GPTZ,JSTZBL,NSRSBH,QDZCZCGHSTZCBDBF,QZGPTZHGTHG,QZGPTZSGTHG,SHCSTZCB,TZBL,TZCB,TZXZ,YGDGSYXHLSYJE,YQRDGXSD,YQRGXSD ");
            strSql.Append(" FROM OD_SDSAN2017_A107011 ");
            // An empty or whitespace-only strWhere selects the whole table, and null throws at
            // Trim. Any other text follows " where " unchanged and has to be a full SQL condition.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107011 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107011 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107011();
            // For a null row every assignment is skipped, and the model is returned holding only
            // its default values.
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
                // Decimal columns follow the same rule as the keys: DBNull.Value prints as "" and
                // is skipped, so the property keeps its default. Both decimal.Parse and the
                // value's ToString use the current culture, so a stored 1234.50 reads back as
                // 1234.50.
                if ((row["BQSQYWFPLRGJBF"] != null) && (row["BQSQYWFPLRGJBF"].ToString() != ""))
                {
                    model.BQSQYWFPLRGJBF = decimal.Parse(row["BQSQYWFPLRGJBF"].ToString());
                }
                // Text columns have no empty check, so a database null becomes "" rather than
                // null.
                if (row["BTZQY"] != null)
                {
                    model.BTZQY = row["BTZQY"].ToString();
                }
                if ((row["BTZQYCHHJSTZQDDZC"] != null) && (row["BTZQYCHHJSTZQDDZC"].ToString() != ""))
                {
                    model.BTZQYCHHJSTZQDDZC = decimal.Parse(row["BTZQYCHHJSTZQDDZC"].ToString());
                }
                if ((row["BTZQYZGSJ"] != null) && (row["BTZQYZGSJ"].ToString() != ""))
                {
                    // A null date is skipped by the "" test. Otherwise DateTime.Parse reads the
                    // text that the value's ToString produced under the current culture.
                    model.BTZQYZGSJ = DateTime.Parse(row["BTZQYZGSJ"].ToString());
                }
                if ((row["CHHJSTZYXYWFPLRHLJYYGJ"] != null) && (row["CHHJSTZYXYWFPLRHLJYYGJ"].ToString() != ""))
                {
                    model.CHHJSTZYXYWFPLRHLJYYGJ = decimal.Parse(row["CHHJSTZYXYWFPLRHLJYYGJ"].ToString());
                }
                if ((row["FDDBTZQYQSSYZC"] != null) && (row["FDDBTZQYQSSYZC"].ToString() != ""))
                {
                    model.FDDBTZQYQSSYZC = decimal.Parse(row["FDDBTZQYQSSYZC"].ToString());
                }
                if ((row["HJ17LINE"] != null) && (row["HJ17LINE"].ToString() != ""))
                {
                    model.HJ17LINE = decimal.Parse(row["HJ17LINE"].ToString());
                }
                if ((row["HJ2GPTZ"] != null) && (row["HJ2GPTZ"].ToString() != ""))
                {
                    model.HJ2GPTZ = decimal.Parse(row["HJ2GPTZ"].ToString());
                }
                if ((row["JSTZBL"] != null) && (row["JSTZBL"].ToString() != ""))
                {
                    model.JSTZBL = decimal.Parse(row["JSTZBL"].ToString());
                }
                if (row["NSRSBH"] != null)
                {
                    // NSRSBH is the second of the three text columns and, like BTZQY and TZXZ,
                    // turns a database null into "".
                    model.NSRSBH = row["NSRSBH"].ToString();
                }
                if ((row["QDZCZCGHSTZCBDBF"] != null) && (row["QDZCZCGHSTZCBDBF"].ToString() != ""))
                {
                    model.QDZCZCGHSTZCBDBF = decimal.Parse(row["QDZCZCGHSTZCBDBF"].ToString());
                }
                if ((row["QZGPTZHGTHG"] != null) && (row["QZGPTZHGTHG"].ToString() != ""))
                {
                    model.QZGPTZHGTHG = decimal.Parse(row["QZGPTZHGTHG"].ToString());
                }
                if ((row["QZGPTZSGTHG"] != null) && (row["QZGPTZSGTHG"].ToString() != ""))
                {
                    model.QZGPTZSGTHG = decimal.Parse(row["QZGPTZSGTHG"].ToString());
                }
                if ((row["SHCSTZCB"] != null) && (row["SHCSTZCB"].ToString() != ""))
                {
                    model.SHCSTZCB = decimal.Parse(row["SHCSTZCB"].ToString());
                }
                if ((row["TZBL"] != null) && (row["TZBL"].ToString() != ""))
                {
                    model.TZBL = decimal.Parse(row["TZBL"].ToString());
                }
                if ((row["TZCB"] != null) && (row["TZCB"].ToString() != ""))
                {
                    model.TZCB = decimal.Parse(row["TZCB"].ToString());
                }
                if (row["TZXZ"] != null)
                {
                    model.TZXZ = row["TZXZ"].ToString();
                }
                if ((row["YGDGSYXHLSYJE"] != null) && (row["YGDGSYXHLSYJE"].ToString() != ""))
                {
                    model.YGDGSYXHLSYJE = decimal.Parse(row["YGDGSYXHLSYJE"].ToString());
                }
                if ((row["YQRDGXSD"] != null) && (row["YQRDGXSD"].ToString() != ""))
                {
                    model.YQRDGXSD = decimal.Parse(row["YQRDGXSD"].ToString());
                }
                if ((row["YQRGXSD"] != null) && (row["YQRGXSD"].ToString() != ""))
                {
                    model.YQRGXSD = decimal.Parse(row["YQRGXSD"].ToString());
                }
            }
            // Unlike GetModel, this method never returns null. A null row and a row whose columns
            // are all null both give a model with default values.
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SDSAN2017_A107011 ");
            strSql.Append(" where BXH=@BXH ");
            // Builds the same delete as Delete but does not run it, so it can join a transaction
            // list. The object half of the pair is the SqlParameter array.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SDSAN2017_A107011 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SDSAN2017_A107011(");
            strSql.Append("BXH,LC,BQSQYWFPLRGJBF,BTZQY,BTZQYCHHJSTZQDDZC,BTZQYZGSJ,CHHJSTZYXYWFPLRHLJYYGJ,FDDBTZQYQSSYZC,HJ17LINE,HJ2GPTZ,JSTZBL,NSRSBH,QDZCZCGHSTZCBDBF,QZGPTZHGTHG,QZGPTZSGTHG,SHCSTZCB,TZBL,TZCB,TZXZ,YGDGSYXHLSYJE,YQRDGXSD,YQRGXSD)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BQSQYWFPLRGJBF,@BTZQY,@BTZQYCHHJSTZQDDZC,@BTZQYZGSJ,@CHHJSTZYXYWFPLRHLJYYGJ,@FDDBTZQYQSSYZC,@HJ17LINE,@HJ2GPTZ,@JSTZBL,@NSRSBH,@QDZCZCGHSTZCBDBF,@QZGPTZHGTHG,@QZGPTZSGTHG,@SHCSTZCB,@TZBL,@TZCB,@TZXZ,@YGDGSYXHLSYJE,@YQRDGXSD,@YQRGXSD)");
            // The twenty-two parameters follow the column and placeholder order and are indexed 0
            // to 21 below. Decimals are sent as Decimal, the three text columns as VarChar sized
            // 200, and the date as DateTime. A column added or moved needs matching edits in the
            // column list, the placeholders, this array and the index lines.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BQSQYWFPLRGJBF", SqlDbType.Decimal, 9), new SqlParameter("@BTZQY", SqlDbType.VarChar, 200), new SqlParameter("@BTZQYCHHJSTZQDDZC", SqlDbType.Decimal, 9), new SqlParameter("@BTZQYZGSJ", SqlDbType.DateTime), new SqlParameter("@CHHJSTZYXYWFPLRHLJYYGJ", SqlDbType.Decimal, 9), new SqlParameter("@FDDBTZQYQSSYZC", SqlDbType.Decimal, 9), new SqlParameter("@HJ17LINE", SqlDbType.Decimal, 9), new SqlParameter("@HJ2GPTZ", SqlDbType.Decimal, 9), new SqlParameter("@JSTZBL", SqlDbType.Decimal, 9), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 200), new SqlParameter("@QDZCZCGHSTZCBDBF", SqlDbType.Decimal, 9), new SqlParameter("@QZGPTZHGTHG", SqlDbType.Decimal, 9), new SqlParameter("@QZGPTZSGTHG", SqlDbType.Decimal, 9), new SqlParameter("@SHCSTZCB", SqlDbType.Decimal, 9), new SqlParameter("@TZBL", SqlDbType.Decimal, 9), new SqlParameter("@TZCB", SqlDbType.Decimal, 9), new SqlParameter("@TZXZ", SqlDbType.VarChar, 200), new SqlParameter("@YGDGSYXHLSYJE", SqlDbType.Decimal, 9), new SqlParameter("@YQRDGXSD", SqlDbType.Decimal, 9), new SqlParameter("@YQRGXSD", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BQSQYWFPLRGJBF;
            parameters[3].Value = model.BTZQY;
            parameters[4].Value = model.BTZQYCHHJSTZQDDZC;
            // Index 5 is the DateTime parameter. Each position here must match its place in the
            // array, or a value lands on a parameter of the wrong type.
            parameters[5].Value = model.BTZQYZGSJ;
            parameters[6].Value = model.CHHJSTZYXYWFPLRHLJYYGJ;
            parameters[7].Value = model.FDDBTZQYQSSYZC;
            parameters[8].Value = model.HJ17LINE;
            parameters[9].Value = model.HJ2GPTZ;
            parameters[10].Value = model.JSTZBL;
            parameters[11].Value = model.NSRSBH;
            parameters[12].Value = model.QDZCZCGHSTZCBDBF;
            parameters[13].Value = model.QZGPTZHGTHG;
            parameters[14].Value = model.QZGPTZSGTHG;
            parameters[15].Value = model.SHCSTZCB;
            parameters[16].Value = model.TZBL;
            parameters[17].Value = model.TZCB;
            parameters[18].Value = model.TZXZ;
            parameters[19].Value = model.YGDGSYXHLSYJE;
            parameters[20].Value = model.YQRDGXSD;
            parameters[21].Value = model.YQRGXSD;
            // The pair is returned without being run. DeleteAddTran gathers it with the delete and
            // hands them all to ExecuteSqlTran.
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
