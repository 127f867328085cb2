/*
 * Reads the TS_YSBTJ table into Model.TS_YSBTJ objects through DbHelperSQL. GetList returns raw
 * rows for a caller-supplied condition, and GetModel fetches the first row for a YSBTJUUID. Both
 * select the same thirty-one columns that DataRowToModel reads. Every column is carried as a
 * string except SJTB_SJ, which is converted to DateTime.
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
    /// 数据访问类:TS_YSBTJ
    /// </summary>
    public class TS_YSBTJ
    {
        /// <summary>
        /// Every one of the thirty-one columns below must exist in row's table, because the DataRow
        /// indexer throws for a missing name; GetModel's select list supplies them all. A null row
        /// gives back an empty model rather than null, so callers cannot use the result to tell
        /// that no data was present.
        /// </summary>
        public Model.TS_YSBTJ DataRowToModel(DataRow row)
        {
            Model.TS_YSBTJ model = new Model.TS_YSBTJ();
            if (row != null)
            {
                // Each string field is assigned only when the column's text is non-empty. A
                // database NULL (DBNull, whose ToString is empty) or an empty string therefore
                // leaves the model's default in place. If djxh is NULL, model.djxh is simply not
                // touched.
                if ((row["djxh"] != null) && (row["djxh"].ToString() != ""))
                {
                    model.djxh = row["djxh"].ToString();
                }
                if ((row["HY_DM"] != null) && (row["HY_DM"].ToString() != ""))
                {
                    model.HY_DM = row["HY_DM"].ToString();
                }
                if ((row["LRR_DM"] != null) && (row["LRR_DM"].ToString() != ""))
                {
                    model.LRR_DM = row["LRR_DM"].ToString();
                }
                // The value is copied as its ToString text with no parsing. The same holds for
                // every column in this method except SJTB_SJ, so whatever string form the column
                // produces reaches the model unchanged.
                if ((row["LRRQ"] != null) && (row["LRRQ"].ToString() != ""))
                {
                    model.LRRQ = row["LRRQ"].ToString();
                }
                if ((row["ND"] != null) && (row["ND"].ToString() != ""))
                {
                    model.ND = row["ND"].ToString();
                }
                if ((row["NSQX_DM"] != null) && (row["NSQX_DM"].ToString() != ""))
                {
                    model.NSQX_DM = row["NSQX_DM"].ToString();
                }
                if ((row["NSSBRQ"] != null) && (row["NSSBRQ"].ToString() != ""))
                {
                    model.NSSBRQ = row["NSSBRQ"].ToString();
                }
                if ((row["SBFS_DM"] != null) && (row["SBFS_DM"].ToString() != ""))
                {
                    model.SBFS_DM = row["SBFS_DM"].ToString();
                }
                if ((row["SBQX"] != null) && (row["SBQX"].ToString() != ""))
                {
                    model.SBQX = row["SBQX"].ToString();
                }
                if ((row["SFCBJJKWSB"] != null) && (row["SFCBJJKWSB"].ToString() != ""))
                {
                    model.SFCBJJKWSB = row["SFCBJJKWSB"].ToString();
                }
                if ((row["SJGSDQ"] != null) && (row["SJGSDQ"].ToString() != ""))
                {
                    model.SJGSDQ = row["SJGSDQ"].ToString();
                }
                if ((row["SJLYBZ"] != null) && (row["SJLYBZ"].ToString() != ""))
                {
                    model.SJLYBZ = row["SJLYBZ"].ToString();
                }
                // This is the only column converted to a non-string type. The value is turned into
                // text and then read back by DateTime.Parse, so both steps depend on the current
                // culture. Text that DateTime.Parse cannot read throws FormatException and stops
                // the whole mapping.
                if ((row["SJTB_SJ"] != null) && (row["SJTB_SJ"].ToString() != ""))
                {
                    model.SJTB_SJ = DateTime.Parse(row["SJTB_SJ"].ToString());
                }
                if ((row["SKSSQQ"] != null) && (row["SKSSQQ"].ToString() != ""))
                {
                    model.SKSSQQ = row["SKSSQQ"].ToString();
                }
                if ((row["SKSSQZ"] != null) && (row["SKSSQZ"].ToString() != ""))
                {
                    model.SKSSQZ = row["SKSSQZ"].ToString();
                }
                if ((row["SSGLY_DM"] != null) && (row["SSGLY_DM"].ToString() != ""))
                {
                    model.SSGLY_DM = row["SSGLY_DM"].ToString();
                }
                if ((row["SYBH_1"] != null) && (row["SYBH_1"].ToString() != ""))
                {
                    model.SYBH_1 = row["SYBH_1"].ToString();
                }
                if ((row["XGR_DM"] != null) && (row["XGR_DM"].ToString() != ""))
                {
                    model.XGR_DM = row["XGR_DM"].ToString();
                }
                if ((row["XGRQ"] != null) && (row["XGRQ"].ToString() != ""))
                {
                    model.XGRQ = row["XGRQ"].ToString();
                }
                if ((row["YF"] != null) && (row["YF"].ToString() != ""))
                {
                    model.YF = row["YF"].ToString();
                }
                if ((row["YSBQX"] != null) && (row["YSBQX"].ToString() != ""))
                {
                    model.YSBQX = row["YSBQX"].ToString();
                }
                // This field holds the key that GetModel searches by. It is set only when
                // non-empty, so a model built from a row with a NULL YSBTJUUID keeps the default
                // value.
                if ((row["YSBTJUUID"] != null) && (row["YSBTJUUID"].ToString() != ""))
                {
                    model.YSBTJUUID = row["YSBTJUUID"].ToString();
                }
                if ((row["ZFBZ_1"] != null) && (row["ZFBZ_1"].ToString() != ""))
                {
                    model.ZFBZ_1 = row["ZFBZ_1"].ToString();
                }
                if ((row["ZFR_DM"] != null) && (row["ZFR_DM"].ToString() != ""))
                {
                    model.ZFR_DM = row["ZFR_DM"].ToString();
                }
                if ((row["ZFRQ_1"] != null) && (row["ZFRQ_1"].ToString() != ""))
                {
                    model.ZFRQ_1 = row["ZFRQ_1"].ToString();
                }
                if ((row["ZGSWJ_DM"] != null) && (row["ZGSWJ_DM"].ToString() != ""))
                {
                    model.ZGSWJ_DM = row["ZGSWJ_DM"].ToString();
                }
                if ((row["ZGSWSKFJ_DM"] != null) && (row["ZGSWSKFJ_DM"].ToString() != ""))
                {
                    model.ZGSWSKFJ_DM = row["ZGSWSKFJ_DM"].ToString();
                }
                if ((row["ZSDLFS_DM"] != null) && (row["ZSDLFS_DM"].ToString() != ""))
                {
                    model.ZSDLFS_DM = row["ZSDLFS_DM"].ToString();
                }
                if ((row["ZSFS_DM"] != null) && (row["ZSFS_DM"].ToString() != ""))
                {
                    model.ZSFS_DM = row["ZSFS_DM"].ToString();
                }
                if ((row["ZSPM_DM"] != null) && (row["ZSPM_DM"].ToString() != ""))
                {
                    model.ZSPM_DM = row["ZSPM_DM"].ToString();
                }
                if ((row["ZSXM_DM"] != null) && (row["ZSXM_DM"].ToString() != ""))
                {
                    model.ZSXM_DM = row["ZSXM_DM"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// strWhere is appended verbatim after " where ", so it must be a complete condition
        /// without that keyword. An empty or all-space string returns every row, and a null one
        /// throws when Trim is called. The returned DataSet holds the raw columns; callers pass
        /// rows to DataRowToModel to get models.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select djxh,HY_DM,LRR_DM,LRRQ,ND,NSQX_DM,NSSBRQ,SBFS_DM,SBQX,SFCBJJKWSB,SJGSDQ,SJLYBZ,SJTB_SJ,SKSSQQ,SKSSQZ,SSGLY_DM,SYBH_1,XGR_DM,XGRQ,YF,YSBQX,YSBTJUUID,ZFBZ_1,ZFR_DM,ZFRQ_1,ZGSWJ_DM,ZGSWSKFJ_DM,ZSDLFS_DM,ZSFS_DM,ZSPM_DM,ZSXM_DM ");
            builder.Append(" FROM TS_YSBTJ ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_YSBTJ model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_YSBTJ(");
            builder.Append("djxh,HY_DM,LRR_DM,LRRQ,ND,NSQX_DM,NSSBRQ,SBFS_DM,SBQX,SFCBJJKWSB,SJGSDQ,SJLYBZ,SJTB_SJ,SKSSQQ,SKSSQZ,SSGLY_DM,SYBH_1,XGR_DM,XGRQ,YF,YSBQX,YSBTJUUID,ZFBZ_1,ZFR_DM,ZFRQ_1,ZGSWJ_DM,ZGSWSKFJ_DM,ZSDLFS_DM,ZSFS_DM,ZSPM_DM,ZSXM_DM)");
            builder.Append(" values (");
            builder.Append("@djxh,@HY_DM,@LRR_DM,@LRRQ,@ND,@NSQX_DM,@NSSBRQ,@SBFS_DM,@SBQX,@SFCBJJKWSB,@SJGSDQ,@SJLYBZ,@SJTB_SJ,@SKSSQQ,@SKSSQZ,@SSGLY_DM,@SYBH_1,@XGR_DM,@XGRQ,@YF,@YSBQX,@YSBTJUUID,@ZFBZ_1,@ZFR_DM,@ZFRQ_1,@ZGSWJ_DM,@ZGSWSKFJ_DM,@ZSDLFS_DM,@ZSFS_DM,@ZSPM_DM,@ZSXM_DM)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@djxh", SqlDbType.VarChar, 500), new SqlParameter("@HY_DM", SqlDbType.VarChar, 500), new SqlParameter("@LRR_DM", SqlDbType.VarChar, 500), new SqlParameter("@LRRQ", SqlDbType.VarChar, 500), new SqlParameter("@ND", SqlDbType.VarChar, 500), new SqlParameter("@NSQX_DM", SqlDbType.VarChar, 500), new SqlParameter("@NSSBRQ", SqlDbType.VarChar, 500), new SqlParameter("@SBFS_DM", SqlDbType.VarChar, 500), new SqlParameter("@SBQX", SqlDbType.VarChar, 500), new SqlParameter("@SFCBJJKWSB", SqlDbType.VarChar, 500), new SqlParameter("@SJGSDQ", SqlDbType.VarChar, 500), new SqlParameter("@SJLYBZ", SqlDbType.VarChar, 500), new SqlParameter("@SJTB_SJ", SqlDbType.DateTime, 8), new SqlParameter("@SKSSQQ", SqlDbType.VarChar, 500), new SqlParameter("@SKSSQZ", SqlDbType.VarChar, 500), new SqlParameter("@SSGLY_DM", SqlDbType.VarChar, 500), new SqlParameter("@SYBH_1", SqlDbType.VarChar, 500), new SqlParameter("@XGR_DM", SqlDbType.VarChar, 500), new SqlParameter("@XGRQ", SqlDbType.VarChar, 500), new SqlParameter("@YF", SqlDbType.VarChar, 500), new SqlParameter("@YSBQX", SqlDbType.VarChar, 500), new SqlParameter("@YSBTJUUID", SqlDbType.VarChar, 500), new SqlParameter("@ZFBZ_1", SqlDbType.VarChar, 500), new SqlParameter("@ZFR_DM", SqlDbType.VarChar, 500), new SqlParameter("@ZFRQ_1", SqlDbType.VarChar, 500), new SqlParameter("@ZGSWJ_DM", SqlDbType.VarChar, 500), new SqlParameter("@ZGSWSKFJ_DM", SqlDbType.VarChar, 500), new SqlParameter("@ZSDLFS_DM", SqlDbType.VarChar, 500), new SqlParameter("@ZSFS_DM", SqlDbType.VarChar, 500), new SqlParameter("@ZSPM_DM", SqlDbType.VarChar, 500), new SqlParameter("@ZSXM_DM", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.djxh;
            parameters[1].Value = model.HY_DM;
            parameters[2].Value = model.LRR_DM;
            parameters[3].Value = model.LRRQ;
            parameters[4].Value = model.ND;
            parameters[5].Value = model.NSQX_DM;
            parameters[6].Value = model.NSSBRQ;
            parameters[7].Value = model.SBFS_DM;
            parameters[8].Value = model.SBQX;
            parameters[9].Value = model.SFCBJJKWSB;
            parameters[10].Value = model.SJGSDQ;
            parameters[11].Value = model.SJLYBZ;
            parameters[12].Value = model.SJTB_SJ;
            parameters[13].Value = model.SKSSQQ;
            parameters[14].Value = model.SKSSQZ;
            parameters[15].Value = model.SSGLY_DM;
            parameters[16].Value = model.SYBH_1;
            parameters[17].Value = model.XGR_DM;
            parameters[18].Value = model.XGRQ;
            parameters[19].Value = model.YF;
            parameters[20].Value = model.YSBQX;
            parameters[21].Value = model.YSBTJUUID;
            parameters[22].Value = model.ZFBZ_1;
            parameters[23].Value = model.ZFR_DM;
            parameters[24].Value = model.ZFRQ_1;
            parameters[25].Value = model.ZGSWJ_DM;
            parameters[26].Value = model.ZGSWSKFJ_DM;
            parameters[27].Value = model.ZSDLFS_DM;
            parameters[28].Value = model.ZSFS_DM;
            parameters[29].Value = model.ZSPM_DM;
            parameters[30].Value = model.ZSXM_DM;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        /// <summary>
        /// The key is bound as a VarChar parameter. Only the first matching row is mapped through
        /// DataRowToModel, and the method returns null when the query finds nothing.
        /// </summary>
        public Model.TS_YSBTJ GetModel(string YSBTJUUID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select djxh,HY_DM,LRR_DM,LRRQ,ND,NSQX_DM,NSSBRQ,SBFS_DM,SBQX,SFCBJJKWSB,SJGSDQ,SJLYBZ,SJTB_SJ,SKSSQQ,SKSSQZ,SSGLY_DM,SYBH_1,XGR_DM,XGRQ,YF,YSBQX,YSBTJUUID,ZFBZ_1,ZFR_DM,ZFRQ_1,ZGSWJ_DM,ZGSWSKFJ_DM,ZSDLFS_DM,ZSFS_DM,ZSPM_DM,ZSXM_DM from TS_YSBTJ ");
            builder.Append(" where YSBTJUUID=@YSBTJUUID ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@YSBTJUUID", SqlDbType.VarChar, 500) };
            parameters[0].Value = YSBTJUUID;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            // This reads Tables[0], so the code relies on DbHelperSQL.Query returning at least one
            // table even when no rows match. In that case the row count is zero and the method
            // falls through to return null.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
    }
}
