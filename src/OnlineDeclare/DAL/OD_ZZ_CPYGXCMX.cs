/*
 * Stores and reads rows of the OD_ZZ_CPYGXCMX table, which are grouped by the integer BXH and
 * carry many paired amount and quantity columns. Delete removes a BXH group at once through
 * DbHelperSQL.ExecuteSql. GetDeleteSql and GetAddSql only build SQL text paired with a
 * SqlParameter array. DeleteAddTran chains them, one delete and then one insert per model, into a
 * single list for DbHelperSQL.ExecuteSqlTran. GetList returns raw rows, and DataRowToModel maps
 * one row onto the model, taking some amount columns as int and others as decimal.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_CPYGXCMX
    {
        /// <summary>
        /// Runs the delete on its own rather than queueing it. It returns true only when ExecuteSql
        /// returns a value above zero, so a BXH with no matching rows would not count as a success.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_CPYGXCMX ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Builds the delete for inBXH first, then one insert per model, and sends them as one
        /// list. For inBXH 4 and three models, four commands are passed. Each insert carries the
        /// BXH stored on its model, not inBXH. An empty list results in just the delete, and a null
        /// list throws in the foreach before the helper is called.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CPYGXCMX> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CPYGXCMX g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BQCKFYSDCJE,BQCKFYSDCSL,BQCKFYSZYJE,BQCKFYSZYSL,BQCKYSJE,BQCKYSSL,BQRKDCJE,BQRKDCSL,BQRKZGJE,BQRKZGSL,QCKCDCJE,QCKCDCSL,QCKCZGJE,QCKCZGSL,QMKCDCJE,QMKCDCSL,QMKCZGJE,QMKCZGSL,TYPE,YPXHDM,YPXHMC ");
            strSql.Append(" FROM OD_ZZ_CPYGXCMX ");
            // strWhere must be non-null because Trim is called on it. Blank text returns all rows,
            // and other text is appended after " where " exactly as given.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CPYGXCMX DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CPYGXCMX model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CPYGXCMX();
            // A null row returns a model with all defaults, never null. Every numeric column is
            // parsed only when its text is non-empty, and a database NULL arrives as DBNull with
            // ToString "", so NULL leaves that property at its default. Malformed numeric text
            // makes Parse throw FormatException.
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
                // BQCKFYSDCJE, BQRKDCJE, QCKCDCJE and QMKCDCJE are parsed with int.Parse, matching
                // their SqlDbType.Int parameters in GetAddSql. Every other JE and SL column goes
                // through decimal.Parse. A row value must therefore be whole-number text for these
                // four.
                if ((row["BQCKFYSDCJE"] != null) && (row["BQCKFYSDCJE"].ToString() != ""))
                {
                    model.BQCKFYSDCJE = int.Parse(row["BQCKFYSDCJE"].ToString());
                }
                if ((row["BQCKFYSDCSL"] != null) && (row["BQCKFYSDCSL"].ToString() != ""))
                {
                    model.BQCKFYSDCSL = decimal.Parse(row["BQCKFYSDCSL"].ToString());
                }
                if ((row["BQCKFYSZYJE"] != null) && (row["BQCKFYSZYJE"].ToString() != ""))
                {
                    model.BQCKFYSZYJE = decimal.Parse(row["BQCKFYSZYJE"].ToString());
                }
                if ((row["BQCKFYSZYSL"] != null) && (row["BQCKFYSZYSL"].ToString() != ""))
                {
                    model.BQCKFYSZYSL = decimal.Parse(row["BQCKFYSZYSL"].ToString());
                }
                if ((row["BQCKYSJE"] != null) && (row["BQCKYSJE"].ToString() != ""))
                {
                    model.BQCKYSJE = decimal.Parse(row["BQCKYSJE"].ToString());
                }
                if ((row["BQCKYSSL"] != null) && (row["BQCKYSSL"].ToString() != ""))
                {
                    model.BQCKYSSL = decimal.Parse(row["BQCKYSSL"].ToString());
                }
                if ((row["BQRKDCJE"] != null) && (row["BQRKDCJE"].ToString() != ""))
                {
                    model.BQRKDCJE = int.Parse(row["BQRKDCJE"].ToString());
                }
                if ((row["BQRKDCSL"] != null) && (row["BQRKDCSL"].ToString() != ""))
                {
                    model.BQRKDCSL = decimal.Parse(row["BQRKDCSL"].ToString());
                }
                if ((row["BQRKZGJE"] != null) && (row["BQRKZGJE"].ToString() != ""))
                {
                    model.BQRKZGJE = decimal.Parse(row["BQRKZGJE"].ToString());
                }
                if ((row["BQRKZGSL"] != null) && (row["BQRKZGSL"].ToString() != ""))
                {
                    model.BQRKZGSL = decimal.Parse(row["BQRKZGSL"].ToString());
                }
                if ((row["QCKCDCJE"] != null) && (row["QCKCDCJE"].ToString() != ""))
                {
                    model.QCKCDCJE = int.Parse(row["QCKCDCJE"].ToString());
                }
                if ((row["QCKCDCSL"] != null) && (row["QCKCDCSL"].ToString() != ""))
                {
                    model.QCKCDCSL = decimal.Parse(row["QCKCDCSL"].ToString());
                }
                if ((row["QCKCZGJE"] != null) && (row["QCKCZGJE"].ToString() != ""))
                {
                    model.QCKCZGJE = decimal.Parse(row["QCKCZGJE"].ToString());
                }
                if ((row["QCKCZGSL"] != null) && (row["QCKCZGSL"].ToString() != ""))
                {
                    model.QCKCZGSL = decimal.Parse(row["QCKCZGSL"].ToString());
                }
                if ((row["QMKCDCJE"] != null) && (row["QMKCDCJE"].ToString() != ""))
                {
                    model.QMKCDCJE = int.Parse(row["QMKCDCJE"].ToString());
                }
                if ((row["QMKCDCSL"] != null) && (row["QMKCDCSL"].ToString() != ""))
                {
                    model.QMKCDCSL = decimal.Parse(row["QMKCDCSL"].ToString());
                }
                if ((row["QMKCZGJE"] != null) && (row["QMKCZGJE"].ToString() != ""))
                {
                    model.QMKCZGJE = decimal.Parse(row["QMKCZGJE"].ToString());
                }
                if ((row["QMKCZGSL"] != null) && (row["QMKCZGSL"].ToString() != ""))
                {
                    model.QMKCZGSL = decimal.Parse(row["QMKCZGSL"].ToString());
                }
                // The TYPE column fills the model property named Type. GetAddSql reads the same
                // property back into @TYPE.
                if ((row["TYPE"] != null) && (row["TYPE"].ToString() != ""))
                {
                    model.Type = int.Parse(row["TYPE"].ToString());
                }
                // YPXHDM and YPXHMC are copied as text without an empty check, so NULL columns
                // become "" instead of null.
                if (row["YPXHDM"] != null)
                {
                    model.YPXHDM = row["YPXHDM"].ToString();
                }
                if (row["YPXHMC"] != null)
                {
                    model.YPXHMC = row["YPXHMC"].ToString();
                }
            }
            return model;
        }

        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_CPYGXCMX ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CPYGXCMX model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_CPYGXCMX(");
            strSql.Append("BXH,LC,BQCKFYSDCJE,BQCKFYSDCSL,BQCKFYSZYJE,BQCKFYSZYSL,BQCKYSJE,BQCKYSSL,BQRKDCJE,BQRKDCSL,BQRKZGJE,BQRKZGSL,QCKCDCJE,QCKCDCSL,QCKCZGJE,QCKCZGSL,QMKCDCJE,QMKCDCSL,QMKCZGJE,QMKCZGSL,TYPE,YPXHDM,YPXHMC)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BQCKFYSDCJE,@BQCKFYSDCSL,@BQCKFYSZYJE,@BQCKFYSZYSL,@BQCKYSJE,@BQCKYSSL,@BQRKDCJE,@BQRKDCSL,@BQRKZGJE,@BQRKZGSL,@QCKCDCJE,@QCKCDCSL,@QCKCZGJE,@QCKCZGSL,@QMKCDCJE,@QMKCDCSL,@QMKCZGJE,@QMKCZGSL,@TYPE,@YPXHDM,@YPXHMC)");
            // Twenty-three parameters follow the column list exactly. Seven are Int (BXH, LC, the
            // four DCJE amounts and TYPE), fourteen are Decimal, and YPXHDM and YPXHMC are
            // VarChar(200). Because the SQL binds by name, the array order matters only for the
            // index assignments below, which must keep position n paired with the nth parameter.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BQCKFYSDCJE", SqlDbType.Int, 4), new SqlParameter("@BQCKFYSDCSL", SqlDbType.Decimal, 9), new SqlParameter("@BQCKFYSZYJE", SqlDbType.Decimal, 9), new SqlParameter("@BQCKFYSZYSL", SqlDbType.Decimal, 9), new SqlParameter("@BQCKYSJE", SqlDbType.Decimal, 9), new SqlParameter("@BQCKYSSL", SqlDbType.Decimal, 9), new SqlParameter("@BQRKDCJE", SqlDbType.Int, 4), new SqlParameter("@BQRKDCSL", SqlDbType.Decimal, 9), new SqlParameter("@BQRKZGJE", SqlDbType.Decimal, 9), new SqlParameter("@BQRKZGSL", SqlDbType.Decimal, 9), new SqlParameter("@QCKCDCJE", SqlDbType.Int, 4), new SqlParameter("@QCKCDCSL", SqlDbType.Decimal, 9), new SqlParameter("@QCKCZGJE", SqlDbType.Decimal, 9), new SqlParameter("@QCKCZGSL", SqlDbType.Decimal, 9), new SqlParameter("@QMKCDCJE", SqlDbType.Int, 4), new SqlParameter("@QMKCDCSL", SqlDbType.Decimal, 9), new SqlParameter("@QMKCZGJE", SqlDbType.Decimal, 9), new SqlParameter("@QMKCZGSL", SqlDbType.Decimal, 9), new SqlParameter("@TYPE", SqlDbType.Int, 4), new SqlParameter("@YPXHDM", SqlDbType.VarChar, 200), new SqlParameter("@YPXHMC", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BQCKFYSDCJE;
            parameters[3].Value = model.BQCKFYSDCSL;
            parameters[4].Value = model.BQCKFYSZYJE;
            parameters[5].Value = model.BQCKFYSZYSL;
            parameters[6].Value = model.BQCKYSJE;
            parameters[7].Value = model.BQCKYSSL;
            parameters[8].Value = model.BQRKDCJE;
            parameters[9].Value = model.BQRKDCSL;
            parameters[10].Value = model.BQRKZGJE;
            parameters[11].Value = model.BQRKZGSL;
            parameters[12].Value = model.QCKCDCJE;
            parameters[13].Value = model.QCKCDCSL;
            parameters[14].Value = model.QCKCZGJE;
            parameters[15].Value = model.QCKCZGSL;
            parameters[16].Value = model.QMKCDCJE;
            parameters[17].Value = model.QMKCDCSL;
            parameters[18].Value = model.QMKCZGJE;
            parameters[19].Value = model.QMKCZGSL;
            // Index 20 is @TYPE, fed from the model's Type property, the same one DataRowToModel
            // fills from the TYPE column.
            parameters[20].Value = model.Type;
            parameters[21].Value = model.YPXHDM;
            parameters[22].Value = model.YPXHMC;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
