/*
 * Deletes and reads rows of the Sys_Comp_S table through parameterized SQL passed to DbHelperSQL.
 * Rows are keyed by NSRSBH, optionally narrowed by FxDjxh and G3_gdslxDm. Each delete reports true
 * when at least one row was affected. DeleteList turns a comma-separated string into one parameter
 * per value inside an IN list. The GetModel overloads run a select and hand the first returned row
 * to DataRowToModel, or return null when nothing matches; no state is kept between calls, so
 * methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Pelbevio.eTax.Common.DBUtility;
namespace Pelbevio.eTax.Common.DAL
{
	/// <summary>
	/// 数据访问类:Sys_Comp_S
	/// </summary>
	public partial class Sys_Comp_S
	{
		#region  BasicMethod



		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string NSRSBH)
		{
			
			// Filters on NSRSBH alone, so every row with that NSRSBH is removed whatever its
			// FxDjxh or G3_gdslxDm, which can be several rows in one call.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Sys_Comp_S ");
			strSql.Append(" where NSRSBH=@NSRSBH ");
			SqlParameter[] parameters = {
					new SqlParameter("@NSRSBH", SqlDbType.VarChar,50)			};
			parameters[0].Value = NSRSBH;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			// A delete that matches nothing yields 0 rows and returns false rather than throwing,
			// so false means "nothing removed", not necessarily an error.
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string NSRSBH, string FxDjxh, int G3_gdslxDm)
		{
			
			// All three key columns must match, so this removes only the rows for one exact
			// NSRSBH/FxDjxh/G3_gdslxDm combination.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Sys_Comp_S ");
			strSql.Append(" where NSRSBH=@NSRSBH and FxDjxh=@FxDjxh and G3_gdslxDm=@G3_gdslxDm ");
			SqlParameter[] parameters = {
					new SqlParameter("@NSRSBH", SqlDbType.Char,50),
					new SqlParameter("@FxDjxh", SqlDbType.Char,100),
					new SqlParameter("@G3_gdslxDm", SqlDbType.Int,4)			};
			parameters[0].Value = NSRSBH;
			parameters[1].Value = FxDjxh;
			parameters[2].Value = G3_gdslxDm;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public bool Delete( string NSRSBH , int GDsbz )
		{
			
			// The GDsbz argument is bound to @G3_gdslxDm, so this overload filters on the
			// G3_gdslxDm column and removes rows for every FxDjxh under that NSRSBH and G3_gdslxDm
			// pair.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Sys_Comp_S ");
			strSql.Append(" where NSRSBH=@NSRSBH and G3_gdslxDm=@G3_gdslxDm ");
			SqlParameter[] parameters = {
					new SqlParameter("@NSRSBH", SqlDbType.Char,50),
					new SqlParameter("@G3_gdslxDm", SqlDbType.Int,4)			};
			parameters[0].Value = NSRSBH;
			parameters[1].Value = GDsbz;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string NSRSBHlist )
		{
			StringBuilder strSql=new StringBuilder();
			List<SqlParameter> parameters = new List<SqlParameter>();
			StringBuilder names = new StringBuilder();
			// A null list is treated as an empty string, which yields no values and makes the
			// method return false without touching the database.
			foreach (string item in (NSRSBHlist ?? "").Split(','))
			{
				// Whitespace and then single quotes are stripped, so both quoted and bare lists
				// work; for example " 'A1' ,, B2 " gives the values A1 and B2.
				string value = item.Trim().Trim('\'');
				// Empty entries, such as those from doubled or trailing commas, are skipped and
				// get no parameter.
				if (value.Length == 0)
				{
					continue;
				}
				// The name is built from the number of parameters already added, so names stay
				// unique and consecutive: @NSRSBH0, @NSRSBH1, and so on. The A1/B2 example above
				// produces exactly those two names.
				string name = "@NSRSBH" + parameters.Count;
				if (names.Length > 0)
				{
					names.Append(",");
				}
				names.Append(name);
				SqlParameter parameter = new SqlParameter(name, SqlDbType.VarChar, 50);
				parameter.Value = value;
				parameters.Add(parameter);
			}
			// Without this guard the query would contain an empty IN (), which SQL Server rejects
			// as a syntax error.
			if (parameters.Count == 0)
			{
				return false;
			}
			strSql.Append("delete from Sys_Comp_S ");
			// Only the generated parameter names are concatenated into the SQL text, while the
			// values travel as parameters; repeated values simply add redundant IN entries.
			strSql.Append(" where NSRSBH in ("+names + ")  ");
			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters.ToArray());
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        public Pelbevio.eTax.Common.Model.Sys_Comp_S GetModel(string NSRSBH, string FxDjxh, int G3_gdslxDm)
		{
			
			StringBuilder strSql=new StringBuilder();
            // The column order here lists G3_gdslxDm third, but the row is handed to
            // DataRowToModel, which is called by that method rather than by position in this list.
            strSql.Append("select  NSRSBH,FxDjxh,G3_gdslxDm,NSRMC,NSRLB,NSRSWJG,ZGSWJG,ZGSWRY_DM,ZZ_YBYWFW,ZZ_SFCPYQY,ZZ_QXSQLD,ZZ_YZLBL,XF_LB,CW_LB,CW_YJNBZ,CW_SB_FS,HYDM,HYDMMX,DJLX,SFXFS,SFSDS,QYSDSYJLB,QYSDSYJBZ,QYSDSYJ_A_YJFS,QYSDSYJ_B_YJFS,QYSDSNLB,QYSDSN_A_KJLX,QYSDSN_B_YJFS,QYSDS_B_SL,SFFJMSDS,SD_SFFZJG,SD_SFFGBFX,SD_SFFSDKDJYW,FWSK_BZ,SFFDQ_BZ,FDQQ,FDQZ,FRXM,ZCDZ,YYDZ,SSYH,KHYH,KHZH,YB,JKBZ,XY,XF_YLLX,XF_SFPTJSCQY,SFHLWNSR,PB_QXBD,PB_TSQKQXBD,PB_XXLBD,PB_ZJSBBZ,SFWHQY,SFDQYHZ,SFFQ,SFMS,YHZCLX,SFDKNCP,SFFZCH,SFZZSFP,SFJDCFP,LSQYLX,DHHM,YYBR_SFJY_YSFW,ZZ_SFGZLD,ZZ_SFXGZSY,ZZ_XGMLX,SFYGZ1,SFYGZ2,SFYGZ3,SFYGZ_KXXM1,SFYGZ_KXXM2,SFYGZ_KXXM3,OD_SB_SBFS,OD_SB_SFCA,OD_SB_ONLINTYPE,OD_SB_JMFS,OD_SFTQSQSJ,OD_SB_KJZG,OD_SB_DLRMC,OD_SB_DLRDZ,OD_SB_JBR,OD_SB_SQR,OD_SB_SMR,OD_SB_DWFZR,OD_SB_CKFZR,OD_SB_FH,OD_SB_ZB,OD_SB_DLSBZJJG,OD_SB_JBRZYZJ,OD_SB_KHRQ,OD_SB_KHR,OD_SB_BZ,CINTIAL,QYDM,CIsDefault,OD_NSLX,OD_SB_SDSXWBZ,FxGdslxDm,FxSwdjlxDm,FxDjzclxDm,FxScjydz,FxNsrztDm,FxZcdzxzqhszDm,FxJdxzDm,FxDwlsgxDm,FxGdghlxDm,FxZgswjDm,FxZgswjMc,FxZgswskfjDm,FxSsglyDm,FxDkdjbz,FxWtdzbz,FxLrrDm,FxZzjgDm,FxFddbrhfzrhyzxm,FxFddbrhfzrhyzsfzjzlDm,FxFddbrhfzrhyzsfzjhm,FxSjgsdq,FxDjrq,FxZzsqylxDm,FxZcdyzbm,FxScjydlxdh,FxHsfsDm,FxCyrs,FxZzjglxDm,FxZczb,FxSsdabh,FxgltjDm,G3_Zcdz,G3_fddbrsfzjlxDm,G3_kqccsztdjbz,G3_zgswjDm,G3_scjydz,G3_zcdzxzqhszDm,G3_jdxzDm,G3_gdghlxDm,G3_ssglyDm,G3_nsrztDm,G3_djxh,G3_djrq,G3_zzjgDm,G3_scjydzxzqhszDm,G3_djjgDm,G3_fddbrxm,G3_dwlsgxDm,G3_lrrDm,G3_swdjblbz,G3_kzztdjlxDm,G3_djzclxDm,G3_fddbrsfzjhm,G3_sjgsdq,G3_zgswskfjDm,G3_fjmqybz,G3_ssdabh,G3_lrrq,G3_hhrs,G3_ggrs,G3_gytzbl,G3_zczbbzyje,G3_jyfw,G3_zczbbzsje,G3_gjhdqszDm,G3_zfjglxDm,G3_cwfzrsfzjzlDm,G3_wjcyrs,G3_cwfzrxm,G3_bsrxm,G3_zczbbzeje,G3_tzzebzyje,G3_scjydyzbm,G3_cyrs,G3_gdgrs,G3_cwfzrsfzjhm,G3_zrrtzbl,G3_ygznsrlxDm,G3_zcdyzbm,G3_zczb,G3_tzze,G3_scjydlxdh,G3_wztzbl,G3_cwfzryddh,G3_tzzebzeje,G3_tzzebzsje,G3_kyslrq,G3_zzslx,G3_sdslx,G3_xfslx,G3_cwbblx,G3_sdsndlx,SFSDSNB,kqccsztdjbz,lpdtdm,lpdtmc,IsKH,SFZDSY,SFGLYWWLB,SFWTDZ from Sys_Comp_S ");
			strSql.Append(" where NSRSBH=@NSRSBH and FxDjxh=@FxDjxh and G3_gdslxDm=@G3_gdslxDm ");
			SqlParameter[] parameters = {
					new SqlParameter("@NSRSBH", SqlDbType.Char,50),
					new SqlParameter("@FxDjxh", SqlDbType.Char,100),
					new SqlParameter("@G3_gdslxDm", SqlDbType.Int,4)			};
			parameters[0].Value = NSRSBH;
			parameters[1].Value = FxDjxh;
			parameters[2].Value = G3_gdslxDm;

            Pelbevio.eTax.Common.Model.Sys_Comp_S model = new Pelbevio.eTax.Common.Model.Sys_Comp_S();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// If several rows match, only the first is turned into a model and the rest are
			// ignored.
			if(ds.Tables[0].Rows.Count>0)
			{
				return DataRowToModel(ds.Tables[0].Rows[0]);
			}
			else
			{
				return null;
			}
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        public Pelbevio.eTax.Common.Model.Sys_Comp_S GetModel(string NSRSBH)
		{
			
			StringBuilder strSql=new StringBuilder();
            // Several rows can share one NSRSBH, since other methods here narrow by FxDjxh and
            // G3_gdslxDm. This query has no ORDER BY, so which matching row comes first is not
            // fixed by the query.
            strSql.Append("select NSRSBH,FxDjxh,NSRMC,NSRLB,NSRSWJG,ZGSWJG,ZGSWRY_DM,ZZ_YBYWFW,ZZ_SFCPYQY,ZZ_QXSQLD,ZZ_YZLBL,XF_LB,CW_LB,CW_YJNBZ,CW_SB_FS,HYDM,HYDMMX,DJLX,SFXFS,SFSDS,QYSDSYJLB,QYSDSYJBZ,QYSDSYJ_A_YJFS,QYSDSYJ_B_YJFS,QYSDSNLB,QYSDSN_A_KJLX,QYSDSN_B_YJFS,QYSDS_B_SL,SFFJMSDS,SD_SFFZJG,SD_SFFGBFX,SD_SFFSDKDJYW,FWSK_BZ,SFFDQ_BZ,FDQQ,FDQZ,FRXM,ZCDZ,YYDZ,SSYH,KHYH,KHZH,YB,JKBZ,XY,XF_YLLX,XF_SFPTJSCQY,SFHLWNSR,PB_QXBD,PB_TSQKQXBD,PB_XXLBD,PB_ZJSBBZ,SFWHQY,SFDQYHZ,SFFQ,SFMS,YHZCLX,SFDKNCP,SFFZCH,SFZZSFP,SFJDCFP,LSQYLX,DHHM,YYBR_SFJY_YSFW,ZZ_SFGZLD,ZZ_SFXGZSY,ZZ_XGMLX,SFYGZ1,SFYGZ2,SFYGZ3,SFYGZ_KXXM1,SFYGZ_KXXM2,SFYGZ_KXXM3,OD_SB_SBFS,OD_SB_SFCA,OD_SB_ONLINTYPE,OD_SB_JMFS,OD_SFTQSQSJ,OD_SB_KJZG,OD_SB_DLRMC,OD_SB_DLRDZ,OD_SB_JBR,OD_SB_SQR,OD_SB_SMR,OD_SB_DWFZR,OD_SB_CKFZR,OD_SB_FH,OD_SB_ZB,OD_SB_DLSBZJJG,OD_SB_JBRZYZJ,OD_SB_KHRQ,OD_SB_KHR,OD_SB_BZ,CINTIAL,QYDM,CIsDefault,OD_NSLX,OD_SB_SDSXWBZ,FxGdslxDm,FxSwdjlxDm,FxDjzclxDm,FxScjydz,FxNsrztDm,FxZcdzxzqhszDm,FxJdxzDm,FxDwlsgxDm,FxGdghlxDm,FxZgswjDm,FxZgswjMc,FxZgswskfjDm,FxSsglyDm,FxDkdjbz,FxWtdzbz,FxLrrDm,FxZzjgDm,FxFddbrhfzrhyzxm,FxFddbrhfzrhyzsfzjzlDm,FxFddbrhfzrhyzsfzjhm,FxSjgsdq,FxDjrq,FxZzsqylxDm,FxZcdyzbm,FxScjydlxdh,FxHsfsDm,FxCyrs,FxZzjglxDm,FxZczb,FxSsdabh,FxgltjDm,G3_gdslxDm,G3_Zcdz,G3_fddbrsfzjlxDm,G3_kqccsztdjbz,G3_zgswjDm,G3_scjydz,G3_zcdzxzqhszDm,G3_jdxzDm,G3_gdghlxDm,G3_ssglyDm,G3_nsrztDm,G3_djxh,G3_djrq,G3_zzjgDm,G3_scjydzxzqhszDm,G3_djjgDm,G3_fddbrxm,G3_dwlsgxDm,G3_lrrDm,G3_swdjblbz,G3_kzztdjlxDm,G3_djzclxDm,G3_fddbrsfzjhm,G3_sjgsdq,G3_zgswskfjDm,G3_fjmqybz,G3_ssdabh,G3_lrrq,G3_hhrs,G3_ggrs,G3_gytzbl,G3_zczbbzyje,G3_jyfw,G3_zczbbzsje,G3_gjhdqszDm,G3_zfjglxDm,G3_cwfzrsfzjzlDm,G3_wjcyrs,G3_cwfzrxm,G3_bsrxm,G3_zczbbzeje,G3_tzzebzyje,G3_scjydyzbm,G3_cyrs,G3_gdgrs,G3_cwfzrsfzjhm,G3_zrrtzbl,G3_ygznsrlxDm,G3_zcdyzbm,G3_zczb,G3_tzze,G3_scjydlxdh,G3_wztzbl,G3_cwfzryddh,G3_tzzebzeje,G3_tzzebzsje,G3_kyslrq,G3_zzslx,G3_sdslx,G3_xfslx,G3_cwbblx,G3_sdsndlx,SFSDSNB,kqccsztdjbz,lpdtdm,lpdtmc,IsKH,SFZDSY,SFGLYWWLB,SFWTDZ from Sys_Comp_S ");
			strSql.Append(" where NSRSBH=@NSRSBH  ");
			SqlParameter[] parameters = {
					new SqlParameter("@NSRSBH", SqlDbType.Char,50)			};
			parameters[0].Value = NSRSBH;

            Pelbevio.eTax.Common.Model.Sys_Comp_S model = new Pelbevio.eTax.Common.Model.Sys_Comp_S();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// Returns null when the NSRSBH has no row, so callers must check the result before
			// using it.
			if(ds.Tables[0].Rows.Count>0)
			{
				return DataRowToModel(ds.Tables[0].Rows[0]);
			}
			else
			{
				return null;
			}
		}

		#endregion  BasicMethod
	}
}
