/*
 * Reads, deletes and bulk-replaces OD_GL_LW_Lwjyb rows, all addressed by BXH alone. Each row
 * carries BXH and fourteen decimal amounts in SR_ and ZC_ columns. GetModel and GetList read
 * through DbHelperSQL.Query, and rows are mapped with DataRowToModel. Delete runs at once, while
 * GetDeleteSql and GetAddSql only build (SQL, SqlParameter[]) pairs. DeleteAddTran, here or in
 * OD_GL_LW, queues those pairs and hands them to DbHelperSQL.ExecuteSqlTran.
 */
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_GL_LW_Lwjyb
    {
        /// <summary>
        /// Deletes every row with this BXH. Returns true if any rows were removed, and false if
        /// none existed.
        /// </summary>
        public bool Delete(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_LW_Lwjyb ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            return (DbHelperSQL.ExecuteSql(strSql.ToString(), parameters) > 0);
        }

        /// <summary>
        /// Filters on BXH alone. When more than one row matches, only the first row of the result
        /// is mapped, and no match returns null.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Lwjyb GetModel(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            // This column list, the one in GetList and the one in GetAddSql must name the same
            // columns, because DataRowToModel reads each of them. A column dropped from a select
            // makes its indexer call throw.
            strSql.Append("select BXH,SR_JNFGLSR,SR_JNGLSR,SR_JNSR,SR_JWFGLSR,SR_JWGLSR,SR_JWSR,SR_ZE,ZC_JNFGLZC,ZC_JNGLZC,ZC_JNZC,ZC_JWFGLZC,ZC_JWGLZC,ZC_JWZC,ZC_LWZC from OD_GL_LW_Lwjyb ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// The delete runs first so the inserts replace the BXH's rows instead of adding to them.
        /// An empty list clears the BXH. Each insert uses its model's BXH, not inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Lwjyb> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Lwjyb g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is appended as SQL text after WHERE. Empty or whitespace-only text selects
        /// every row, and a null string throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,SR_JNFGLSR,SR_JNGLSR,SR_JNSR,SR_JWFGLSR,SR_JWGLSR,SR_JWSR,SR_ZE,ZC_JNFGLZC,ZC_JNGLZC,ZC_JNZC,ZC_JWFGLZC,ZC_JWGLZC,ZC_JWZC,ZC_LWZC ");
            strSql.Append(" FROM OD_GL_LW_Lwjyb ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Every column goes through the same guard. DBNull turns into "" through ToString and is
        /// skipped, leaving the model's default. Any other value is parsed back from its text. A
        /// null row returns a model with all defaults.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Lwjyb DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Lwjyb model = new Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Lwjyb();
            if (row != null)
            {
                if ((row["BXH"] != null) && (row["BXH"].ToString() != ""))
                {
                    model.BXH = int.Parse(row["BXH"].ToString());
                }
                if ((row["SR_JNFGLSR"] != null) && (row["SR_JNFGLSR"].ToString() != ""))
                {
                    // A stored 1500.25 is read as the text "1500.25" under the current culture and
                    // parsed back to 1500.25 by decimal.Parse.
                    model.SR_JNFGLSR = decimal.Parse(row["SR_JNFGLSR"].ToString());
                }
                if ((row["SR_JNGLSR"] != null) && (row["SR_JNGLSR"].ToString() != ""))
                {
                    model.SR_JNGLSR = decimal.Parse(row["SR_JNGLSR"].ToString());
                }
                if ((row["SR_JNSR"] != null) && (row["SR_JNSR"].ToString() != ""))
                {
                    model.SR_JNSR = decimal.Parse(row["SR_JNSR"].ToString());
                }
                if ((row["SR_JWFGLSR"] != null) && (row["SR_JWFGLSR"].ToString() != ""))
                {
                    model.SR_JWFGLSR = decimal.Parse(row["SR_JWFGLSR"].ToString());
                }
                if ((row["SR_JWGLSR"] != null) && (row["SR_JWGLSR"].ToString() != ""))
                {
                    model.SR_JWGLSR = decimal.Parse(row["SR_JWGLSR"].ToString());
                }
                if ((row["SR_JWSR"] != null) && (row["SR_JWSR"].ToString() != ""))
                {
                    model.SR_JWSR = decimal.Parse(row["SR_JWSR"].ToString());
                }
                // SR_ZE is read as stored. Nothing here derives it from the other SR_ amounts.
                if ((row["SR_ZE"] != null) && (row["SR_ZE"].ToString() != ""))
                {
                    model.SR_ZE = decimal.Parse(row["SR_ZE"].ToString());
                }
                if ((row["ZC_JNFGLZC"] != null) && (row["ZC_JNFGLZC"].ToString() != ""))
                {
                    model.ZC_JNFGLZC = decimal.Parse(row["ZC_JNFGLZC"].ToString());
                }
                if ((row["ZC_JNGLZC"] != null) && (row["ZC_JNGLZC"].ToString() != ""))
                {
                    model.ZC_JNGLZC = decimal.Parse(row["ZC_JNGLZC"].ToString());
                }
                if ((row["ZC_JNZC"] != null) && (row["ZC_JNZC"].ToString() != ""))
                {
                    model.ZC_JNZC = decimal.Parse(row["ZC_JNZC"].ToString());
                }
                if ((row["ZC_JWFGLZC"] != null) && (row["ZC_JWFGLZC"].ToString() != ""))
                {
                    model.ZC_JWFGLZC = decimal.Parse(row["ZC_JWFGLZC"].ToString());
                }
                if ((row["ZC_JWGLZC"] != null) && (row["ZC_JWGLZC"].ToString() != ""))
                {
                    model.ZC_JWGLZC = decimal.Parse(row["ZC_JWGLZC"].ToString());
                }
                if ((row["ZC_JWZC"] != null) && (row["ZC_JWZC"].ToString() != ""))
                {
                    model.ZC_JWZC = decimal.Parse(row["ZC_JWZC"].ToString());
                }
                if ((row["ZC_LWZC"] != null) && (row["ZC_LWZC"].ToString() != ""))
                {
                    model.ZC_LWZC = decimal.Parse(row["ZC_LWZC"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Uses the same WHERE as Delete, but the pair is returned unrun so it can sit ahead of the
        /// inserts in one command list.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_GL_LW_Lwjyb ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// There are fifteen parameters, filled by index from model properties. Index 0 is BXH, and
        /// indexes 1 to 14 follow the column order of the insert. The SQL placeholders are matched
        /// to the parameters by name.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_GL_LW_Lwjyb model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_GL_LW_Lwjyb(");
            strSql.Append("BXH,SR_JNFGLSR,SR_JNGLSR,SR_JNSR,SR_JWFGLSR,SR_JWGLSR,SR_JWSR,SR_ZE,ZC_JNFGLZC,ZC_JNGLZC,ZC_JNZC,ZC_JWFGLZC,ZC_JWGLZC,ZC_JWZC,ZC_LWZC)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@SR_JNFGLSR,@SR_JNGLSR,@SR_JNSR,@SR_JWFGLSR,@SR_JWGLSR,@SR_JWSR,@SR_ZE,@ZC_JNFGLZC,@ZC_JNGLZC,@ZC_JNZC,@ZC_JWFGLZC,@ZC_JWGLZC,@ZC_JWZC,@ZC_LWZC)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@SR_JNFGLSR", SqlDbType.Decimal, 9), new SqlParameter("@SR_JNGLSR", SqlDbType.Decimal, 9), new SqlParameter("@SR_JNSR", SqlDbType.Decimal, 9), new SqlParameter("@SR_JWFGLSR", SqlDbType.Decimal, 9), new SqlParameter("@SR_JWGLSR", SqlDbType.Decimal, 9), new SqlParameter("@SR_JWSR", SqlDbType.Decimal, 9), new SqlParameter("@SR_ZE", SqlDbType.Decimal, 9), new SqlParameter("@ZC_JNFGLZC", SqlDbType.Decimal, 9), new SqlParameter("@ZC_JNGLZC", SqlDbType.Decimal, 9), new SqlParameter("@ZC_JNZC", SqlDbType.Decimal, 9), new SqlParameter("@ZC_JWFGLZC", SqlDbType.Decimal, 9), new SqlParameter("@ZC_JWGLZC", SqlDbType.Decimal, 9), new SqlParameter("@ZC_JWZC", SqlDbType.Decimal, 9), new SqlParameter("@ZC_LWZC", SqlDbType.Decimal, 9) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.SR_JNFGLSR;
            parameters[2].Value = model.SR_JNGLSR;
            parameters[3].Value = model.SR_JNSR;
            parameters[4].Value = model.SR_JWFGLSR;
            parameters[5].Value = model.SR_JWGLSR;
            parameters[6].Value = model.SR_JWSR;
            parameters[7].Value = model.SR_ZE;
            parameters[8].Value = model.ZC_JNFGLZC;
            parameters[9].Value = model.ZC_JNGLZC;
            parameters[10].Value = model.ZC_JNZC;
            parameters[11].Value = model.ZC_JWFGLZC;
            parameters[12].Value = model.ZC_JWGLZC;
            parameters[13].Value = model.ZC_JWZC;
            parameters[14].Value = model.ZC_LWZC;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
