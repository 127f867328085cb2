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
    /// 数据访问类:TS_DM_TDDWSE
    /// </summary>
    public class TS_DM_TDDWSE
    {
        public Model.TS_DM_TDDWSE DataRowToModel(DataRow row)
        {
            Model.TS_DM_TDDWSE model = new Model.TS_DM_TDDWSE();
            if (row != null)
            {
                if ((row["tddj_dm"] != null) && (row["tddj_dm"].ToString() != ""))
                {
                    model.tddj_dm = row["tddj_dm"].ToString();
                }
                if ((row["dwse"] != null) && (row["dwse"].ToString() != ""))
                {
                    model.dwse = decimal.Parse(row["dwse"].ToString());
                }
                if ((row["xybz"] != null) && (row["xybz"].ToString() != ""))
                {
                    model.xybz = row["xybz"].ToString();
                }
                if ((row["yxbz"] != null) && (row["yxbz"].ToString() != ""))
                {
                    model.yxbz = row["yxbz"].ToString();
                }
                if ((row["swjg_dm"] != null) && (row["swjg_dm"].ToString() != ""))
                {
                    model.swjg_dm = row["swjg_dm"].ToString();
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select tddj_dm,dwse,xybz,yxbz,swjg_dm ");
            builder.Append(" FROM TS_DM_TDDWSE ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_DM_TDDWSE model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_DM_TDDWSE(");
            builder.Append("tddj_dm,dwse,xybz,yxbz,swjg_dm)");
            builder.Append(" values (");
            builder.Append("@tddj_dm,@dwse,@xybz,@yxbz,@swjg_dm)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@tddj_dm", SqlDbType.VarChar, 500), new SqlParameter("@dwse", SqlDbType.Decimal, 9), new SqlParameter("@xybz", SqlDbType.VarChar, 500), new SqlParameter("@yxbz", SqlDbType.VarChar, 500), new SqlParameter("@swjg_dm", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.tddj_dm;
            parameters[1].Value = model.dwse;
            parameters[2].Value = model.xybz;
            parameters[3].Value = model.yxbz;
            parameters[4].Value = model.swjg_dm;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public Model.TS_DM_TDDWSE GetModel(string DM)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select tddj_dm,dwse,xybz,yxbz,swjg_dm from TS_DM_TDDWSE ");
            builder.Append(" where DM=@DM ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@DM", SqlDbType.VarChar, 500) };
            parameters[0].Value = DM;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        public void DeleteAddTran(List<Model.TS_DM_TDDWSE> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            cmdLst.Add(new KeyValuePair<string, object>("delete from TS_DM_TDDWSE", new SqlParameter[0]));
            foreach (Model.TS_DM_TDDWSE item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
