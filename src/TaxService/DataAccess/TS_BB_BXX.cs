/*
 * Reads rows of TS_BB_BXX through DbHelperSQL and turns them into Model.TS_BB_BXX objects with
 * DataRowToModel. Single-row lookups filter by BDH or by BMC and return the first match or null.
 * List lookups filter by UISZDM or PZZLDM, or take the whole table, and return an empty list when
 * nothing matches. GetList returns the raw DataSet for a caller-supplied condition, and GetAddSql
 * builds an insert statement with its parameters.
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
    /// 数据访问类:TS_BB_BXX
    /// </summary>
    public class TS_BB_BXX
    {
        /// <summary>
        /// Null, DBNull or empty columns keep the model's defaults, and a column missing from the
        /// row's table makes the indexer throw ArgumentException. A null row returns an empty
        /// model.
        /// </summary>
        public Model.TS_BB_BXX DataRowToModel(DataRow row)
        {
            Model.TS_BB_BXX model = new Model.TS_BB_BXX();
            if (row != null)
            {
                // IsMust, OrderNo, BDH, BW, SZLB and UISZDM go through int.Parse and throw on
                // non-integer text, while the other columns are copied as strings.
                if ((row["IsMust"] != null) && (row["IsMust"].ToString() != ""))
                {
                    model.IsMust = int.Parse(row["IsMust"].ToString());
                }
                if ((row["OrderNo"] != null) && (row["OrderNo"].ToString() != ""))
                {
                    model.OrderNo = int.Parse(row["OrderNo"].ToString());
                }
                if ((row["XmlPath"] != null) && (row["XmlPath"].ToString() != ""))
                {
                    model.XmlPath = row["XmlPath"].ToString();
                }
                if ((row["BDH"] != null) && (row["BDH"].ToString() != ""))
                {
                    model.BDH = int.Parse(row["BDH"].ToString());
                }
                if ((row["BJC"] != null) && (row["BJC"].ToString() != ""))
                {
                    model.BJC = row["BJC"].ToString();
                }
                if ((row["BSM"] != null) && (row["BSM"].ToString() != ""))
                {
                    model.BSM = row["BSM"].ToString();
                }
                if ((row["BW"] != null) && (row["BW"].ToString() != ""))
                {
                    model.BW = int.Parse(row["BW"].ToString());
                }
                if ((row["SZ"] != null) && (row["SZ"].ToString() != ""))
                {
                    model.SZ = row["SZ"].ToString();
                }
                if ((row["SZLB"] != null) && (row["SZLB"].ToString() != ""))
                {
                    model.SZLB = int.Parse(row["SZLB"].ToString());
                }
                if ((row["UISZDM"] != null) && (row["UISZDM"].ToString() != ""))
                {
                    model.UISZDM = int.Parse(row["UISZDM"].ToString());
                }
                if ((row["BMC"] != null) && (row["BMC"].ToString() != ""))
                {
                    model.BMC = row["BMC"].ToString();
                }
                if ((row["Nsrsbh"] != null) && (row["Nsrsbh"].ToString() != ""))
                {
                    model.Nsrsbh = row["Nsrsbh"].ToString();
                }
                if ((row["SSSQ"] != null) && (row["SSSQ"].ToString() != ""))
                {
                    model.SSSQ = row["SSSQ"].ToString();
                }
                if ((row["PZZLDM"] != null) && (row["PZZLDM"].ToString() != ""))
                {
                    model.PZZLDM = row["PZZLDM"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere must not be null because Trim is called on it. A blank condition returns every
        /// row, and other text is appended after where as given.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select IsMust,OrderNo,XmlPath,BDH,BJC,BSM,BW,SZ,SZLB,UISZDM,BMC,Nsrsbh,SSSQ,PZZLDM ");
            builder.Append(" FROM TS_BB_BXX ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        /// <summary>
        /// The key holds the insert statement and the value holds the SqlParameter array boxed as
        /// object, so a caller must cast it back to SqlParameter[] before executing it.
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Model.TS_BB_BXX model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_BB_BXX(");
            builder.Append("IsMust,OrderNo,XmlPath,BDH,BJC,BSM,BW,SZ,SZLB,UISZDM,BMC,Nsrsbh,SSSQ,PZZLDM)");
            builder.Append(" values (");
            builder.Append("@IsMust,@OrderNo,@XmlPath,@BDH,@BJC,@BSM,@BW,@SZ,@SZLB,@UISZDM,@BMC,@Nsrsbh,@SSSQ,@PZZLDM)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@IsMust", SqlDbType.Int, 4), new SqlParameter("@OrderNo", SqlDbType.Int, 4), new SqlParameter("@XmlPath", SqlDbType.VarChar, 500), new SqlParameter("@BDH", SqlDbType.Int, 4), new SqlParameter("@BJC", SqlDbType.VarChar, 500), new SqlParameter("@BSM", SqlDbType.VarChar, 500), new SqlParameter("@BW", SqlDbType.Int, 4), new SqlParameter("@SZ", SqlDbType.VarChar, 500), new SqlParameter("@SZLB", SqlDbType.Int, 4), new SqlParameter("@UISZDM", SqlDbType.Int, 4), new SqlParameter("@BMC", SqlDbType.VarChar, 500), new SqlParameter("@Nsrsbh", SqlDbType.VarChar, 500), new SqlParameter("@SSSQ", SqlDbType.VarChar, 500), new SqlParameter("@PZZLDM", SqlDbType.VarChar, 500) };
            // Indices 0 to 13 follow the insert column order. Adding a column means changing the
            // column list, the placeholders, the array and these assignments together.
            parameters[0].Value = model.IsMust;
            parameters[1].Value = model.OrderNo;
            parameters[2].Value = model.XmlPath;
            parameters[3].Value = model.BDH;
            parameters[4].Value = model.BJC;
            parameters[5].Value = model.BSM;
            parameters[6].Value = model.BW;
            parameters[7].Value = model.SZ;
            parameters[8].Value = model.SZLB;
            parameters[9].Value = model.UISZDM;
            parameters[10].Value = model.BMC;
            parameters[11].Value = model.Nsrsbh;
            parameters[12].Value = model.SSSQ;
            parameters[13].Value = model.PZZLDM;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// The argument is compared with the BDH column. Only the first matching row is mapped, and
        /// no match returns null.
        /// </summary>
        public Model.TS_BB_BXX GetModel(int inBMC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select IsMust,OrderNo,XmlPath,BDH,BJC,BSM,BW,SZ,SZLB,UISZDM,BMC,Nsrsbh,SSSQ,PZZLDM from TS_BB_BXX ");
            builder.Append(" where BDH=@BDH ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BDH", SqlDbType.Int, 4) };
            parameters[0].Value = inBMC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Matches on the BMC text instead and returns the first matching row or null.
        /// </summary>
        public Model.TS_BB_BXX GetModelByName(string inBMC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select IsMust,OrderNo,XmlPath,BDH,BJC,BSM,BW,SZ,SZLB,UISZDM,BMC,Nsrsbh,SSSQ,PZZLDM from TS_BB_BXX ");
            builder.Append(" where BMC=@BMC ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BMC", SqlDbType.VarChar, 500) };
            parameters[0].Value = inBMC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Rows come back in whatever order the database returns, because the query has no ORDER
        /// BY. OrderNo is loaded into each model but not used for sorting.
        /// </summary>
        public List<Model.TS_BB_BXX> GetModelList(int inUISZDM)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select IsMust,OrderNo,XmlPath,BDH,BJC,BSM,BW,SZ,SZLB,UISZDM,BMC,Nsrsbh,SSSQ,PZZLDM from TS_BB_BXX ");
            builder.Append(" where UISZDM=@UISZDM ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@UISZDM", SqlDbType.Int, 4) };
            parameters[0].Value = inUISZDM;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            List<Model.TS_BB_BXX> list = new List<Model.TS_BB_BXX>();
            // Each row is mapped in turn, so one non-integer numeric value throws and no list is
            // returned.
            foreach (DataRow row in set.Tables[0].Rows)
            {
                list.Add(this.DataRowToModel(row));
            }
            return list;
        }
        /// <summary>
        /// Works like GetModelList but filters on the PZZLDM string, and a code that matches
        /// nothing gives an empty list.
        /// </summary>
        public List<Model.TS_BB_BXX> GetModelListByPZZLDM(string inPZZLDM)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select IsMust,OrderNo,XmlPath,BDH,BJC,BSM,BW,SZ,SZLB,UISZDM,BMC,Nsrsbh,SSSQ,PZZLDM from TS_BB_BXX ");
            builder.Append(" where PZZLDM=@PZZLDM ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@PZZLDM", SqlDbType.VarChar, 500) };
            parameters[0].Value = inPZZLDM;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            List<Model.TS_BB_BXX> list = new List<Model.TS_BB_BXX>();
            foreach (DataRow row in set.Tables[0].Rows)
            {
                list.Add(this.DataRowToModel(row));
            }
            return list;
        }
        /// <summary>
        /// Reads the whole table with no filter or parameters, and an empty table gives an empty
        /// list.
        /// </summary>
        public List<Model.TS_BB_BXX> GetModelListAll()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select IsMust,OrderNo,XmlPath,BDH,BJC,BSM,BW,SZ,SZLB,UISZDM,BMC,Nsrsbh,SSSQ,PZZLDM from TS_BB_BXX ");
            DataSet set = DbHelperSQL.Query(builder.ToString());
            List<Model.TS_BB_BXX> list = new List<Model.TS_BB_BXX>();
            foreach (DataRow row in set.Tables[0].Rows)
            {
                list.Add(this.DataRowToModel(row));
            }
            return list;
        }
    }
}
