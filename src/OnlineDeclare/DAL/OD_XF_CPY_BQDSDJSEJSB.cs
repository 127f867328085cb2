/*
 * Reads, replaces and lists rows of table OD_XF_CPY_BQDSDJSEJSB through the shared DbHelperSQL
 * helper. Each row maps to the model class of the same name, with two int columns and nine decimal
 * columns. Rows form groups by BXH: Delete and GetDeleteSql remove a whole group, while GetModel
 * narrows to one row by BXH and LC. DeleteAddTran replaces a group by queuing GetDeleteSql and
 * then one GetAddSql per model, and hands the ordered batch to ExecuteSqlTran. GetModel and
 * GetList select the same columns, so rows from either can go through DataRowToModel.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    /// <summary>
    /// Holds no fields; every method builds its own command text and parameter array, so one
    /// instance can serve any number of calls.
    /// </summary>
    public class OD_XF_CPY_BQDSDJSEJSB
    {
        /// <summary>
        /// Removes every row whose BXH matches, whatever its LC. It returns true when the helper's
        /// affected-row count is above zero, so a BXH with no rows gives false.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_CPY_BQDSDJSEJSB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Looks up a single row by both BXH and LC and returns it mapped through DataRowToModel,
        /// or null when the query finds nothing.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_BQDSDJSEJSB GetModel(int BXH, int LC)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,CY,HJ,HKMY,HQY,RHY,RJY,RLY,SNY,WQY from OD_XF_CPY_BQDSDJSEJSB ");
            strSql.Append(" where BXH=@BXH and LC=@LC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Only the first table of the result is read, and if several rows share the BXH and LC
            // pair, only the first row returned is mapped.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Replaces all rows for inBXH with the models in lst. The delete is queued first so that
        /// it cannot remove the inserts that follow. Each insert uses the model's own BXH, not
        /// inBXH, so a model with another BXH lands outside the replaced group. An empty lst leaves
        /// only the delete, which clears the group. A null lst throws at the foreach before any
        /// command reaches the database.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_BQDSDJSEJSB> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_BQDSDJSEJSB g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            // The list is passed only once it is complete and in the order built here: the delete
            // first, then the inserts in list order.
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// Returns all columns for rows matching strWhere, which is appended after "where" exactly
        /// as given; for example "LC=2" gives a select ending in where LC=2. An empty or
        /// whitespace-only strWhere returns the whole table, and a null strWhere throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,CY,HJ,HKMY,HQY,RHY,RJY,RLY,SNY,WQY ");
            strSql.Append(" FROM OD_XF_CPY_BQDSDJSEJSB ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Needs a row that has all eleven selected columns, because reading a column name the
        /// row's table lacks throws. A null row gives a model with only its default values. Each
        /// column is parsed from its string form. A database NULL arrives as DBNull, which converts
        /// to an empty string, so it is skipped and the property keeps its default.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_BQDSDJSEJSB DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_BQDSDJSEJSB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_BQDSDJSEJSB();
            if (row != null)
            {
                // For example, a stored BXH of 15 becomes the text "15" and int.Parse gives back
                // 15; text that is not a whole number makes the parse throw.
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["LC"] != null) && (row["LC"].ToString() != ""))
                {
                    model.LC = int.Parse(row["LC"].ToString());
                }
                if ((row["CY"] != null) && (row["CY"].ToString() != ""))
                {
                    // The decimal columns follow the same pattern: a value such as 3.25 is turned
                    // to text and read back with decimal.Parse, while NULL leaves the property
                    // unchanged.
                    model.CY = decimal.Parse(row["CY"].ToString());
                }
                if ((row["HJ"] != null) && (row["HJ"].ToString() != ""))
                {
                    model.HJ = decimal.Parse(row["HJ"].ToString());
                }
                if ((row["HKMY"] != null) && (row["HKMY"].ToString() != ""))
                {
                    model.HKMY = decimal.Parse(row["HKMY"].ToString());
                }
                if ((row["HQY"] != null) && (row["HQY"].ToString() != ""))
                {
                    model.HQY = decimal.Parse(row["HQY"].ToString());
                }
                if ((row["RHY"] != null) && (row["RHY"].ToString() != ""))
                {
                    model.RHY = decimal.Parse(row["RHY"].ToString());
                }
                if ((row["RJY"] != null) && (row["RJY"].ToString() != ""))
                {
                    model.RJY = decimal.Parse(row["RJY"].ToString());
                }
                if ((row["RLY"] != null) && (row["RLY"].ToString() != ""))
                {
                    model.RLY = decimal.Parse(row["RLY"].ToString());
                }
                if ((row["SNY"] != null) && (row["SNY"].ToString() != ""))
                {
                    model.SNY = decimal.Parse(row["SNY"].ToString());
                }
                if ((row["WQY"] != null) && (row["WQY"].ToString() != ""))
                {
                    model.WQY = decimal.Parse(row["WQY"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Builds the same delete that Delete runs, but does not run it. It returns the command
        /// text paired with its SqlParameter array so the delete can join a batch such as the one
        /// in DeleteAddTran.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_XF_CPY_BQDSDJSEJSB ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Builds one insert for the model without running it, returned as command text paired with
        /// its SqlParameter array. Placeholders bind by name, but the values below fill the array
        /// by position. Adding a column therefore means changing the column list, the placeholder
        /// list, the array and the index assignments together.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_XF_CPY_BQDSDJSEJSB model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_XF_CPY_BQDSDJSEJSB(");
            strSql.Append("BXH,LC,CY,HJ,HKMY,HQY,RHY,RJY,RLY,SNY,WQY)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@CY,@HJ,@HKMY,@HQY,@RHY,@RJY,@RLY,@SNY,@WQY)");
            // The array order is BXH, LC, then the nine decimals in column-list order, and the
            // assignments below index into it in that same order.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@CY", SqlDbType.Decimal, 9), new SqlParameter("@HJ", SqlDbType.Decimal, 9), new SqlParameter("@HKMY", SqlDbType.Decimal, 9), new SqlParameter("@HQY", SqlDbType.Decimal, 9), new SqlParameter("@RHY", SqlDbType.Decimal, 9), new SqlParameter("@RJY", SqlDbType.Decimal, 9), new SqlParameter("@RLY", SqlDbType.Decimal, 9), new SqlParameter("@SNY", SqlDbType.Decimal, 9), new SqlParameter("@WQY", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.CY;
            parameters[3].Value = model.HJ;
            parameters[4].Value = model.HKMY;
            parameters[5].Value = model.HQY;
            parameters[6].Value = model.RHY;
            parameters[7].Value = model.RJY;
            parameters[8].Value = model.RLY;
            parameters[9].Value = model.SNY;
            parameters[10].Value = model.WQY;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
