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
    /// 数据访问类:TS_HBS_10121001
    /// </summary>
    public class TS_HBS_10121001
    {
        public int GetMaxId()
        {
            return DbHelperSQL.GetMaxID("BXH", "TS_HBS_10121001");
        }
        public Model.TS_HBS_10121001 DataRowToModel(DataRow row)
        {
            Model.TS_HBS_10121001 model = new Model.TS_HBS_10121001();
            if (row != null)
            {
                if ((row["bxh"] != null) && (row["bxh"].ToString() != ""))
                {
                    model.bxh = int.Parse(row["bxh"].ToString());
                }
                if ((row["lc"] != null) && (row["lc"].ToString() != ""))
                {
                    model.lc = int.Parse(row["lc"].ToString());
                }
                if ((row["yf"] != null) && (row["yf"].ToString() != ""))
                {
                    model.yf = row["yf"].ToString();
                }
                if ((row["sybh"] != null) && (row["sybh"].ToString() != ""))
                {
                    model.sybh = row["sybh"].ToString();
                }
                if ((row["pfkmc"] != null) && (row["pfkmc"].ToString() != ""))
                {
                    model.pfkmc = row["pfkmc"].ToString();
                }
                if ((row["zspm"] != null) && (row["zspm"].ToString() != ""))
                {
                    model.zspm = row["zspm"].ToString();
                }
                if ((row["zspm_mc"] != null) && (row["zspm_mc"].ToString() != ""))
                {
                    model.zspm_mc = row["zspm_mc"].ToString();
                }
                if ((row["zszm"] != null) && (row["zszm"].ToString() != ""))
                {
                    model.zszm = row["zszm"].ToString();
                }
                if ((row["zszm_mc"] != null) && (row["zszm_mc"].ToString() != ""))
                {
                    model.zszm_mc = row["zszm_mc"].ToString();
                }
                if ((row["wrwpfljsff"] != null) && (row["wrwpfljsff"].ToString() != ""))
                {
                    model.wrwpfljsff = row["wrwpfljsff"].ToString();
                }
                if ((row["fqpfl"] != null) && (row["fqpfl"].ToString() != ""))
                {
                    model.fqpfl = decimal.Parse(row["fqpfl"].ToString());
                }
                if ((row["scndz"] != null) && (row["scndz"].ToString() != ""))
                {
                    model.scndz = decimal.Parse(row["scndz"].ToString());
                }
                if ((row["jsjs"] != null) && (row["jsjs"].ToString() != ""))
                {
                    model.jsjs = decimal.Parse(row["jsjs"].ToString());
                }
                if ((row["cwxs"] != null) && (row["cwxs"].ToString() != ""))
                {
                    model.cwxs = decimal.Parse(row["cwxs"].ToString());
                }
                if ((row["pwxs"] != null) && (row["pwxs"].ToString() != ""))
                {
                    model.pwxs = decimal.Parse(row["pwxs"].ToString());
                }
                if ((row["wrwpfl"] != null) && (row["wrwpfl"].ToString() != ""))
                {
                    model.wrwpfl = decimal.Parse(row["wrwpfl"].ToString());
                }
                if ((row["wrdlz"] != null) && (row["wrdlz"].ToString() != ""))
                {
                    model.wrdlz = decimal.Parse(row["wrdlz"].ToString());
                }
                if ((row["wrdls"] != null) && (row["wrdls"].ToString() != ""))
                {
                    model.wrdls = decimal.Parse(row["wrdls"].ToString());
                }
                if ((row["JE1"] != null) && (row["JE1"].ToString() != ""))
                {
                    model.JE1 = decimal.Parse(row["JE1"].ToString());
                }
                if ((row["JE2"] != null) && (row["JE2"].ToString() != ""))
                {
                    model.JE2 = decimal.Parse(row["JE2"].ToString());
                }
                if ((row["BZ1"] != null) && (row["BZ1"].ToString() != ""))
                {
                    model.BZ1 = row["BZ1"].ToString();
                }
                if ((row["BZ2"] != null) && (row["BZ2"].ToString() != ""))
                {
                    model.BZ2 = row["BZ2"].ToString();
                }
                if ((row["syyxqq"] != null) && (row["syyxqq"].ToString() != ""))
                {
                    model.syyxqq = row["syyxqq"].ToString();
                }
                if ((row["syyxqz"] != null) && (row["syyxqz"].ToString() != ""))
                {
                    model.syyxqz = row["syyxqz"].ToString();
                }
                if ((row["pwxs_dw"] != null) && (row["pwxs_dw"].ToString() != ""))
                {
                    model.pwxs_dw = row["pwxs_dw"].ToString();
                }
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,yf,sybh,pfkmc,zspm,zspm_mc,zszm,zszm_mc,wrwpfljsff,fqpfl,scndz,jsjs,cwxs,pwxs,wrwpfl,wrdlz,wrdls,JE1,JE2,BZ1,BZ2,syyxqq,syyxqz,pwxs_dw ");
            builder.Append(" FROM TS_HBS_10121001 ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }
        private KeyValuePair<string, object> GetAddSql(Model.TS_HBS_10121001 model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into TS_HBS_10121001(");
            builder.Append("bxh,lc,yf,sybh,pfkmc,zspm,zspm_mc,zszm,zszm_mc,wrwpfljsff,fqpfl,scndz,jsjs,cwxs,pwxs,wrwpfl,wrdlz,wrdls,JE1,JE2,BZ1,BZ2,syyxqq,syyxqz,pwxs_dw)");
            builder.Append(" values (");
            builder.Append("@bxh,@lc,@yf,@sybh,@pfkmc,@zspm,@zspm_mc,@zszm,@zszm_mc,@wrwpfljsff,@fqpfl,@scndz,@jsjs,@cwxs,@pwxs,@wrwpfl,@wrdlz,@wrdls,@JE1,@JE2,@BZ1,@BZ2,@syyxqq,@syyxqz,@pwxs_dw)");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@yf", SqlDbType.VarChar, 500), new SqlParameter("@sybh", SqlDbType.VarChar, 500), new SqlParameter("@pfkmc", SqlDbType.VarChar, 500), new SqlParameter("@zspm", SqlDbType.VarChar, 500), new SqlParameter("@zspm_mc", SqlDbType.VarChar, 500), new SqlParameter("@zszm", SqlDbType.VarChar, 500), new SqlParameter("@zszm_mc", SqlDbType.VarChar, 500), new SqlParameter("@wrwpfljsff", SqlDbType.VarChar, 500), new SqlParameter("@fqpfl", SqlDbType.Decimal, 9), new SqlParameter("@scndz", SqlDbType.Decimal, 9), new SqlParameter("@jsjs", SqlDbType.Decimal, 9), new SqlParameter("@cwxs", SqlDbType.Decimal, 9), new SqlParameter("@pwxs", SqlDbType.Decimal, 9), new SqlParameter("@wrwpfl", SqlDbType.Decimal, 9), new SqlParameter("@wrdlz", SqlDbType.Decimal, 9), new SqlParameter("@wrdls", SqlDbType.Decimal, 9), new SqlParameter("@JE1", SqlDbType.Decimal, 9), new SqlParameter("@JE2", SqlDbType.Decimal, 9), new SqlParameter("@BZ1", SqlDbType.VarChar, 500), new SqlParameter("@BZ2", SqlDbType.VarChar, 500), new SqlParameter("@syyxqq", SqlDbType.VarChar, 500), new SqlParameter("@syyxqz", SqlDbType.VarChar, 500), new SqlParameter("@pwxs_dw", SqlDbType.VarChar, 500) };
            parameters[0].Value = model.bxh;
            parameters[1].Value = model.lc;
            parameters[2].Value = model.yf;
            parameters[3].Value = model.sybh;
            parameters[4].Value = model.pfkmc;
            parameters[5].Value = model.zspm;
            parameters[6].Value = model.zspm_mc;
            parameters[7].Value = model.zszm;
            parameters[8].Value = model.zszm_mc;
            parameters[9].Value = model.wrwpfljsff;
            parameters[10].Value = model.fqpfl;
            parameters[11].Value = model.scndz;
            parameters[12].Value = model.jsjs;
            parameters[13].Value = model.cwxs;
            parameters[14].Value = model.pwxs;
            parameters[15].Value = model.wrwpfl;
            parameters[16].Value = model.wrdlz;
            parameters[17].Value = model.wrdls;
            parameters[18].Value = model.JE1;
            parameters[19].Value = model.JE2;
            parameters[20].Value = model.BZ1;
            parameters[21].Value = model.BZ2;
            parameters[22].Value = model.syyxqq;
            parameters[23].Value = model.syyxqz;
            parameters[24].Value = model.pwxs_dw;
            return new KeyValuePair<string, object>(builder.ToString(), parameters);
        }
        public bool Delete(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from TS_HBS_10121001 ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            if (DbHelperSQL.ExecuteSql(builder.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
        public Model.TS_HBS_10121001 GetModel(int BXH, int LC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select bxh,lc,yf,sybh,pfkmc,zspm,zspm_mc,zszm,zszm_mc,wrwpfljsff,fqpfl,scndz,jsjs,cwxs,pwxs,wrwpfl,wrdlz,wrdls,JE1,JE2,BZ1,BZ2,syyxqq,syyxqz,pwxs_dw from TS_HBS_10121001 ");
            builder.Append(" where bxh=@bxh and lc=@lc ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
            parameters[0].Value = BXH;
            parameters[1].Value = LC;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        public void DeleteAddTran(int inBXH, List<Model.TS_HBS_10121001> lst)
        {
            List<KeyValuePair<string, object>> cmdLst = new List<KeyValuePair<string, object>>();
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("delete from TS_HBS_10121001 ");
                builder.Append(" where bxh=@bxh ");
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4) };
                parameters[0].Value = inBXH;
                cmdLst.Add(new KeyValuePair<string, object>(builder.ToString(), parameters));
            }
            foreach (Model.TS_HBS_10121001 item in lst)
            {
                cmdLst.Add(this.GetAddSql(item));
            }
            DbHelperSQL.ExecuteSqlTran(cmdLst);
        }
    }
}
