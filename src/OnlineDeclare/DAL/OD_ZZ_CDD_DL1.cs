namespace Pelbevio.eTax.OnlineDeclare.DAL
{
    using Pelbevio.eTax.Common.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class OD_ZZ_CDD_DL1
    {
        /// <summary>
        /// The delete removes every row with BXH equal to inBXH, whatever its LC, before any insert
        /// in the list. Two models for inBXH 4 produce three commands: the delete, then the inserts
        /// in list order. An empty list runs only the delete. Inserts use each model's own BXH, so
        /// they replace the deleted rows only when those values equal inBXH.
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DL1> lst)
        {
            List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
            cmdList.Add(this.GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DL1 g in lst)
            {
                cmdList.Add(this.GetAddSql(g));
            }
            DbHelperSQL.ExecuteSqlTran(cmdList);
        }

        /// <summary>
        /// strWhere is appended verbatim after " where ". An empty or blank string returns every
        /// row, and null throws at Trim. The select list includes every column DataRowToModel
        /// reads.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BXH,LC,FDDBR,KHYH,LXDH,NSRDJH,NSRMC,QYLX,SCJYD,SLSDLJT,YHZH ");
            strSql.Append(" FROM OD_ZZ_CDD_DL1 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// A null row yields a model with default values. BXH and LC are parsed as int only when
        /// their text is non-empty, so a NULL key leaves the default. A column missing from the
        /// row's table makes the indexer throw.
        /// </summary>
        public Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DL1 DataRowToModel(DataRow row)
        {
            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DL1 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DL1();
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
                // The nine string columns get no emptiness check, so a database NULL is stored on
                // the model as an empty string.
                if (row["FDDBR"] != null)
                {
                    model.FDDBR = row["FDDBR"].ToString();
                }
                if (row["KHYH"] != null)
                {
                    model.KHYH = row["KHYH"].ToString();
                }
                if (row["LXDH"] != null)
                {
                    model.LXDH = row["LXDH"].ToString();
                }
                if (row["NSRDJH"] != null)
                {
                    model.NSRDJH = row["NSRDJH"].ToString();
                }
                if (row["NSRMC"] != null)
                {
                    model.NSRMC = row["NSRMC"].ToString();
                }
                if (row["QYLX"] != null)
                {
                    model.QYLX = row["QYLX"].ToString();
                }
                if (row["SCJYD"] != null)
                {
                    model.SCJYD = row["SCJYD"].ToString();
                }
                if (row["SLSDLJT"] != null)
                {
                    model.SLSDLJT = row["SLSDLJT"].ToString();
                }
                if (row["YHZH"] != null)
                {
                    model.YHZH = row["YHZH"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// The command key is the SQL text and its value is the SqlParameter array, boxed as
        /// object. It filters on BXH only.
        /// </summary>
        public KeyValuePair<string, object> GetDeleteSql(int inBXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_ZZ_CDD_DL1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
            parameters[0].Value = inBXH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Produces the insert command without running it, so DeleteAddTran can queue it behind the
        /// delete.
        /// </summary>
        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DL1 model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_ZZ_CDD_DL1(");
            strSql.Append("BXH,LC,FDDBR,KHYH,LXDH,NSRDJH,NSRMC,QYLX,SCJYD,SLSDLJT,YHZH)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@FDDBR,@KHYH,@LXDH,@NSRDJH,@NSRMC,@QYLX,@SCJYD,@SLSDLJT,@YHZH)");
            // The entries follow the column list, BXH and LC first, then the nine strings as
            // VarChar with size 200. The index assignments below depend on this order.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4), new SqlParameter("@LC", SqlDbType.Int, 4), new SqlParameter("@FDDBR", SqlDbType.VarChar, 200), new SqlParameter("@KHYH", SqlDbType.VarChar, 200), new SqlParameter("@LXDH", SqlDbType.VarChar, 200), new SqlParameter("@NSRDJH", SqlDbType.VarChar, 200), new SqlParameter("@NSRMC", SqlDbType.VarChar, 200), new SqlParameter("@QYLX", SqlDbType.VarChar, 200), new SqlParameter("@SCJYD", SqlDbType.VarChar, 200), new SqlParameter("@SLSDLJT", SqlDbType.VarChar, 200), new SqlParameter("@YHZH", SqlDbType.VarChar, 200) };
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.FDDBR;
            parameters[3].Value = model.KHYH;
            parameters[4].Value = model.LXDH;
            parameters[5].Value = model.NSRDJH;
            parameters[6].Value = model.NSRMC;
            parameters[7].Value = model.QYLX;
            parameters[8].Value = model.SCJYD;
            parameters[9].Value = model.SLSDLJT;
            parameters[10].Value = model.YHZH;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
    }
}
