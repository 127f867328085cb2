/*
 * Maps TS_YSBXX rows to Model.TS_YSBXX and writes them back in groups through DbHelperSQL.
 * GetModel finds one row by SFZRDPZUUID, ND and YF. DeleteAddTran replaces every row sharing a
 * DJXH, ND and YF with a supplied list by queuing one delete and then one GetAddSql insert per
 * item for ExecuteSqlTran. DataRowToModel, used by GetModel, reads all twenty-three selected
 * columns, and every column except ZSLHDWSE is handled as a string.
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
    /// 数据访问类:TS_YSBXX
    /// </summary>
    public class TS_YSBXX
    {
        /// <summary>
        /// All twenty-three columns must exist in row's table, or the indexer throws. The string
        /// columns are checked only for null, and a database NULL arrives as DBNull, whose ToString
        /// is empty. As a result, a NULL NSRSBH is stored as "" rather than left unset. A null row
        /// yields an empty model.
        /// </summary>
        public Model.TS_YSBXX DataRowToModel(DataRow row)
        {
            Model.TS_YSBXX model = new Model.TS_YSBXX();
            if (row != null)
            {
                if (row["SFZRDPZUUID"] != null)
                {
                    model.SFZRDPZUUID = row["SFZRDPZUUID"].ToString();
                }
                if (row["NSRSBH"] != null)
                {
                    model.NSRSBH = row["NSRSBH"].ToString();
                }
                // The upper-case column DJXH is stored in the lower-case property djxh. GetAddSql
                // reads the same property back for @DJXH, so renaming either side breaks the round
                // trip.
                if (row["DJXH"] != null)
                {
                    model.djxh = row["DJXH"].ToString();
                }
                if (row["ZSXM_DM"] != null)
                {
                    model.ZSXM_DM = row["ZSXM_DM"].ToString();
                }
                if (row["ZSPM_DM"] != null)
                {
                    model.ZSPM_DM = row["ZSPM_DM"].ToString();
                }
                if (row["ZSZM_DM"] != null)
                {
                    model.ZSZM_DM = row["ZSZM_DM"].ToString();
                }
                // ZSLHDWSE is the only numeric column and the only one that also checks for empty
                // text. A NULL therefore leaves the field at its default instead of reaching
                // decimal.Parse, which would throw on "". A value such as 1.5 becomes 1.5m, parsed
                // with the current culture.
                if ((row["ZSLHDWSE"] != null) && (row["ZSLHDWSE"].ToString() != ""))
                {
                    model.ZSLHDWSE = decimal.Parse(row["ZSLHDWSE"].ToString());
                }
                if (row["ZFSBZ"] != null)
                {
                    model.ZFSBZ = row["ZFSBZ"].ToString();
                }
                if (row["ZSUUID"] != null)
                {
                    model.ZSUUID = row["ZSUUID"].ToString();
                }
                if (row["NSQXDM"] != null)
                {
                    model.NSQXDM = row["NSQXDM"].ToString();
                }
                if (row["ZSDLFSDM"] != null)
                {
                    model.ZSDLFSDM = row["ZSDLFSDM"].ToString();
                }
                if (row["ZSFS_DM"] != null)
                {
                    model.ZSFS_DM = row["ZSFS_DM"].ToString();
                }
                if (row["ND"] != null)
                {
                    model.ND = row["ND"].ToString();
                }
                if (row["YF"] != null)
                {
                    model.YF = row["YF"].ToString();
                }
                if (row["ZGSWSKFJ_DM"] != null)
                {
                    model.ZGSWSKFJ_DM = row["ZGSWSKFJ_DM"].ToString();
                }
                if (row["YZPZZLDM"] != null)
                {
                    model.YZPZZLDM = row["YZPZZLDM"].ToString();
                }
                if (row["SKSSQQ"] != null)
                {
                    model.SKSSQQ = row["SKSSQQ"].ToString();
                }
                if (row["SKSSQZ"] != null)
                {
                    model.SKSSQZ = row["SKSSQZ"].ToString();
                }
                if (row["SBQX"] != null)
                {
                    model.SBQX = row["SBQX"].ToString();
                }
                if (row["SYBH"] != null)
                {
                    model.SYBH = row["SYBH"].ToString();
                }
                if (row["SYBZDM"] != null)
                {
                    model.SYBZDM = row["SYBZDM"].ToString();
                }
                if (row["SBRQ"] != null)
                {
                    model.SBRQ = row["SBRQ"].ToString();
                }
                if (row["GDSLXDM"] != null)
                {
                    model.GDSLXDM = row["GDSLXDM"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// The condition is appended verbatim after " where ", so callers omit that keyword. A
        /// blank string returns every row, and a null string throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select SFZRDPZUUID,NSRSBH,DJXH,ZSXM_DM,ZSPM_DM,ZSZM_DM,ZSLHDWSE,ZFSBZ,ZSUUID,NSQXDM,ZSDLFSDM,ZSFS_DM,ND,YF,ZGSWSKFJ_DM,YZPZZLDM,SKSSQQ,SKSSQZ,SBQX,SYBH,SYBZDM,SBRQ,GDSLXDM ");
            builder.Append(" FROM TS_YSBXX ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_YSBXX model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_YSBXX(");
            builder.Append("SFZRDPZUUID,NSRSBH,DJXH,ZSXM_DM,ZSPM_DM,ZSZM_DM,ZSLHDWSE,ZFSBZ,ZSUUID,NSQXDM,ZSDLFSDM,ZSFS_DM,ND,YF,ZGSWSKFJ_DM,YZPZZLDM,SKSSQQ,SKSSQZ,SBQX,SYBH,SYBZDM,SBRQ,GDSLXDM)");
            builder.Append(" values (");
            builder.Append("@SFZRDPZUUID,@NSRSBH,@DJXH,@ZSXM_DM,@ZSPM_DM,@ZSZM_DM,@ZSLHDWSE,@ZFSBZ,@ZSUUID,@NSQXDM,@ZSDLFSDM,@ZSFS_DM,@ND,@YF,@ZGSWSKFJ_DM,@YZPZZLDM,@SKSSQQ,@SKSSQZ,@SBQX,@SYBH,@SYBZDM,@SBRQ,@GDSLXDM)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@SFZRDPZUUID", SqlDbType.VarChar, 500), new SqlParameter("@NSRSBH", SqlDbType.VarChar, 500), new SqlParameter("@DJXH", SqlDbType.VarChar, 500), new SqlParameter("@ZSXM_DM", SqlDbType.VarChar, 500), new SqlParameter("@ZSPM_DM", SqlDbType.VarChar, 500), new SqlParameter("@ZSZM_DM", SqlDbType.VarChar, 500), new SqlParameter("@ZSLHDWSE", SqlDbType.Decimal, 9), new SqlParameter("@ZFSBZ", SqlDbType.VarChar, 500), new SqlParameter("@ZSUUID", SqlDbType.VarChar, 500), new SqlParameter("@NSQXDM", SqlDbType.VarChar, 500), new SqlParameter("@ZSDLFSDM", SqlDbType.VarChar, 500), new SqlParameter("@ZSFS_DM", SqlDbType.VarChar, 500), new SqlParameter("@ND", SqlDbType.VarChar, 500), new SqlParameter("@YF", SqlDbType.VarChar, 500), new SqlParameter("@ZGSWSKFJ_DM", SqlDbType.VarChar, 500), new SqlParameter("@YZPZZLDM", SqlDbType.VarChar, 500), new SqlParameter("@SKSSQQ", SqlDbType.VarChar, 500), new SqlParameter("@SKSSQZ", SqlDbType.VarChar, 500), new SqlParameter("@SBQX", SqlDbType.VarChar, 500), new SqlParameter("@SYBH", SqlDbType.VarChar, 500), new SqlParameter("@SYBZDM", SqlDbType.VarChar, 500), new SqlParameter("@SBRQ", SqlDbType.VarChar, 500), new SqlParameter("@GDSLXDM", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.SFZRDPZUUID;
            parameters[1].Value = model.NSRSBH;
            parameters[2].Value = model.djxh;
            parameters[3].Value = model.ZSXM_DM;
            parameters[4].Value = model.ZSPM_DM;
            parameters[5].Value = model.ZSZM_DM;
            parameters[6].Value = model.ZSLHDWSE;
            parameters[7].Value = model.ZFSBZ;
            parameters[8].Value = model.ZSUUID;
            parameters[9].Value = model.NSQXDM;
            parameters[10].Value = model.ZSDLFSDM;
            parameters[11].Value = model.ZSFS_DM;
            parameters[12].Value = model.ND;
            parameters[13].Value = model.YF;
            parameters[14].Value = model.ZGSWSKFJ_DM;
            parameters[15].Value = model.YZPZZLDM;
            parameters[16].Value = model.SKSSQQ;
            parameters[17].Value = model.SKSSQZ;
            parameters[18].Value = model.SBQX;
            parameters[19].Value = model.SYBH;
            parameters[20].Value = model.SYBZDM;
            parameters[21].Value = model.SBRQ;
            parameters[22].Value = model.GDSLXDM;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public Model.TS_YSBXX GetModel(string SFZRDPZUUID, string ND, string YS)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select SFZRDPZUUID,NSRSBH,DJXH,ZSXM_DM,ZSPM_DM,ZSZM_DM,ZSLHDWSE,ZFSBZ,ZSUUID,NSQXDM,ZSDLFSDM,ZSFS_DM,ND,YF,ZGSWSKFJ_DM,YZPZZLDM,SKSSQQ,SKSSQZ,SBQX,SYBH,SYBZDM,SBRQ,GDSLXDM from TS_YSBXX ");
            builder.Append(" where SFZRDPZUUID=@SFZRDPZUUID and ND=@ND and YF=@YS ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@SFZRDPZUUID", SqlDbType.VarChar, 500), new SqlParameter("@ND", SqlDbType.VarChar, 500), new SqlParameter("@YS", SqlDbType.VarChar, 500) };
            parameters[0].Value = SFZRDPZUUID;
            parameters[1].Value = ND;
            parameters[2].Value = YS;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// The delete removes every row matching DJXH, ND and YF before the list's inserts, so the
        /// list replaces that group in list order. For example, one key with two items gives three
        /// commands. Items' own djxh, ND and YF are not compared with the arguments, so an item
        /// with other values is inserted under them. An empty list leaves only the delete, and a
        /// null list throws in the foreach before ExecuteSqlTran runs.
        /// </summary>
        public void DeleteAddTran(string DJXH, string ND, string YF, List<Model.TS_YSBXX> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_YSBXX ");
                builder.Append(" where DJXH=@DJXH and ND=@ND and YF=@YF ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@DJXH", SqlDbType.VarChar, 500), new SqlParameter("@ND", SqlDbType.VarChar, 500), new SqlParameter("@YF", SqlDbType.VarChar, 500) };
                parameters[0].Value = DJXH;
                parameters[1].Value = ND;
                parameters[2].Value = YF;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_YSBXX item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
