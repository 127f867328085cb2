/*
 * Loads and saves the rows of table OD_SD_FLZL_04, each keyed by BXH and LC. A row holds ten
 * decimal amounts and one string column, ND. GetModel reads one pair and GetList a filtered set,
 * and DataRowToModel maps both, treating ND as text and the rest as numbers. GetDeleteSql and
 * GetAddSql only build SQL with parameter arrays. DeleteAddTran lines up one delete for the BXH
 * followed by an insert per item and runs them through DbHelperSQL.ExecuteSqlTran in a single
 * call.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_SD_FLZL_04
    {
        /// <summary>
        /// Deletes every row under this BXH, for all LC values. Returns true when the affected-row
        /// count is positive, false when none matched.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_FLZL_04 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Reads all thirteen columns for one BXH/LC pair. The first row is mapped, and an empty
        /// result returns null.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_04 GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BNDKMBKSE,DERN,DHJ,DNKMBSDE,DSANN,DSIN,DWUN,HBFLQYZRKMBKSE,KZJMBKSE,ND,YLEHKSE from OD_SD_FLZL_04 ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Rewrites the rows of inBXH from lst, delete first so the inserts start from an empty
        /// key. An empty lst leaves only the delete, clearing the key. Each insert's BXH is read
        /// from the item, so items must carry inBXH to remain under it. For example, inBXH 20 with
        /// three items gives four commands: the delete, then the inserts in list order.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_04> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_04 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// The column list matches GetModel's. A non-blank strWhere is appended unchanged after
        /// WHERE. A blank one reads the whole table, and a null one throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,BNDKMBKSE,DERN,DHJ,DNKMBSDE,DSANN,DSIN,DWUN,HBFLQYZRKMBKSE,KZJMBKSE,ND,YLEHKSE ");
            strSql.Append(" FROM OD_SD_FLZL_04 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Numeric columns are parsed only when their text is non-empty, so DBNull leaves them at
        /// the model's default. ND is copied with ToString alone, so a DBNull ND becomes an empty
        /// string, not a parse attempt. Columns are looked up by name, and a name absent from the
        /// row makes the indexer throw.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_04 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_04 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_04();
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
                if ((row["BNDKMBKSE"] != null) && (row["BNDKMBKSE"].ToString() != ""))
                {
                    model.BNDKMBKSE = decimal.Parse(row["BNDKMBKSE"].ToString());
                }
                if ((row["DERN"] != null) && (row["DERN"].ToString() != ""))
                {
                    model.DERN = decimal.Parse(row["DERN"].ToString());
                }
                if ((row["DHJ"] != null) && (row["DHJ"].ToString() != ""))
                {
                    model.DHJ = decimal.Parse(row["DHJ"].ToString());
                }
                if ((row["DNKMBSDE"] != null) && (row["DNKMBSDE"].ToString() != ""))
                {
                    model.DNKMBSDE = decimal.Parse(row["DNKMBSDE"].ToString());
                }
                if ((row["DSANN"] != null) && (row["DSANN"].ToString() != ""))
                {
                    model.DSANN = decimal.Parse(row["DSANN"].ToString());
                }
                if ((row["DSIN"] != null) && (row["DSIN"].ToString() != ""))
                {
                    model.DSIN = decimal.Parse(row["DSIN"].ToString());
                }
                if ((row["DWUN"] != null) && (row["DWUN"].ToString() != ""))
                {
                    model.DWUN = decimal.Parse(row["DWUN"].ToString());
                }
                if ((row["HBFLQYZRKMBKSE"] != null) && (row["HBFLQYZRKMBKSE"].ToString() != ""))
                {
                    model.HBFLQYZRKMBKSE = decimal.Parse(row["HBFLQYZRKMBKSE"].ToString());
                }
                if ((row["KZJMBKSE"] != null) && (row["KZJMBKSE"].ToString() != ""))
                {
                    model.KZJMBKSE = decimal.Parse(row["KZJMBKSE"].ToString());
                }
                // ND is text, so unlike the numeric columns it is stored without an emptiness
                // check or parse.
                if (row["ND"] != null)
                {
                    model.ND = row["ND"].ToString();
                }
                if ((row["YLEHKSE"] != null) && (row["YLEHKSE"].ToString() != ""))
                {
                    model.YLEHKSE = decimal.Parse(row["YLEHKSE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Returns the BXH delete as a (SQL, boxed SqlParameter[]) pair that DeleteAddTran puts
        /// ahead of the inserts.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_FLZL_04 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds the thirteen-column insert. The column list, placeholder list and parameter array
        /// share one order, and values are set by index. For example, parameters[11] is ND, typed
        /// VarChar size 200, and parameters[12] is YLEHKSE. Adding or moving a column means
        /// changing all three lists and the index assignments together.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_FLZL_04 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_FLZL_04(");
            strSql.Append("BXH,LC,BNDKMBKSE,DERN,DHJ,DNKMBSDE,DSANN,DSIN,DWUN,HBFLQYZRKMBKSE,KZJMBKSE,ND,YLEHKSE)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@BNDKMBKSE,@DERN,@DHJ,@DNKMBSDE,@DSANN,@DSIN,@DWUN,@HBFLQYZRKMBKSE,@KZJMBKSE,@ND,@YLEHKSE)");
            // Every amount is declared Decimal size 9 and both keys Int size 4. ND is the only
            // VarChar.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@BNDKMBKSE", SqlDbType.Decimal, 9), new SqlParameter("@DERN", SqlDbType.Decimal, 9), new SqlParameter("@DHJ", SqlDbType.Decimal, 9), new SqlParameter("@DNKMBSDE", SqlDbType.Decimal, 9), new SqlParameter("@DSANN", SqlDbType.Decimal, 9), new SqlParameter("@DSIN", SqlDbType.Decimal, 9), new SqlParameter("@DWUN", SqlDbType.Decimal, 9), new SqlParameter("@HBFLQYZRKMBKSE", SqlDbType.Decimal, 9), new SqlParameter("@KZJMBKSE", SqlDbType.Decimal, 9), new SqlParameter("@ND", SqlDbType.VarChar, 200), new SqlParameter("@YLEHKSE", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.BNDKMBKSE;
            parameters[3].Value = model.DERN;
            parameters[4].Value = model.DHJ;
            parameters[5].Value = model.DNKMBSDE;
            parameters[6].Value = model.DSANN;
            parameters[7].Value = model.DSIN;
            parameters[8].Value = model.DWUN;
            parameters[9].Value = model.HBFLQYZRKMBKSE;
            parameters[10].Value = model.KZJMBKSE;
            parameters[11].Value = model.ND;
            parameters[12].Value = model.YLEHKSE;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
