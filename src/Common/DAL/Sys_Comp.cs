using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Data.SqlClient;
using Pelbevio.eTax.Common.DBUtility;
namespace Pelbevio.eTax.Common.DAL
{
	/// <summary>
	/// 数据访问类:Sys_Comp
	/// </summary>
	public partial class Sys_Comp
	{
		public Sys_Comp()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string NSRSBH)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Sys_Comp");
			strSql.Append(" where NSRSBH=@NSRSBH ");
			SqlParameter[] parameters = {
					new SqlParameter("@NSRSBH", SqlDbType.Char,50)			};
			parameters[0].Value = NSRSBH;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Pelbevio.eTax.Common.Model.Sys_Comp model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Sys_Comp(");
			strSql.Append("NSRSBH,NSRMC,NSRLB,NSRSWJG,ZGSWJG,ZGSWRY_DM,ZZ_YBYWFW,ZZ_SFCPYQY,ZZ_QXSQLD,ZZ_YZLBL,XF_LB,CW_LB,CW_YJNBZ,CW_SB_FS,HYDM,HYDMMX,DJLX,SFXFS,SFSDS,QYSDSYJLB,QYSDSYJBZ,QYSDSYJ_A_YJFS,QYSDSYJ_B_YJFS,QYSDSNLB,QYSDSN_A_KJLX,QYSDSN_B_YJFS,QYSDS_B_SL,SFFJMSDS,SD_SFFZJG,SD_SFFGBFX,SD_SFFSDKDJYW,FWSK_BZ,SFFDQ_BZ,FDQQ,FDQZ,FRXM,ZCDZ,YYDZ,SSYH,KHYH,KHZH,YB,JKBZ,XY,XF_YLLX,XF_SFPTJSCQY,SFHLWNSR,PB_QXBD,PB_TSQKQXBD,PB_XXLBD,PB_ZJSBBZ,SFWHQY,SFDQYHZ,SFFQ,SFMS,YHZCLX,SFDKNCP,SFFZCH,SFZZSFP,SFJDCFP,LSQYLX,DHHM,YYBR_SFJY_YSFW,ZZ_SFGZLD,ZZ_SFXGZSY,ZZ_XGMLX,SFYGZ1,SFYGZ2,SFYGZ3,SFYGZ_KXXM1,SFYGZ_KXXM2,SFYGZ_KXXM3,OD_SB_SBFS,OD_SB_SFCA,OD_SB_ONLINTYPE,OD_SB_JMFS,OD_SFTQSQSJ,OD_SB_KJZG,OD_SB_DLRMC,OD_SB_DLRDZ,OD_SB_JBR,OD_SB_SQR,OD_SB_SMR,OD_SB_DWFZR,OD_SB_CKFZR,OD_SB_FH,OD_SB_ZB,OD_SB_DLSBZJJG,OD_SB_JBRZYZJ,OD_SB_KHRQ,OD_SB_KHR,OD_SB_BZ,CINTIAL,QYDM,CIsDefault,OD_NSLX,OD_SB_SDSXWBZ,FxDjxh,FxGdslxDm,FxgltjDm,FxSwdjlxDm,FxDjzclxDm,FxScjydz,FxNsrztDm,FxZcdzxzqhszDm,FxJdxzDm,FxDwlsgxDm,FxGdghlxDm,FxZgswjDm,FxZgswjMc,FxZgswskfjDm,FxSsglyDm,FxDkdjbz,FxWtdzbz,FxLrrDm,FxZzjgDm,FxFddbrhfzrhyzxm,FxFddbrhfzrhyzsfzjzlDm,FxFddbrhfzrhyzsfzjhm,FxSjgsdq,FxDjrq,FxZzsqylxDm,FxZcdyzbm,FxScjydlxdh,FxHsfsDm,FxCyrs,FxZzjglxDm,FxZczb,FxSsdabh,G3_gdslxDm,G3_Zcdz,G3_fddbrsfzjlxDm,G3_kqccsztdjbz,G3_zgswjDm,G3_scjydz,G3_zcdzxzqhszDm,G3_jdxzDm,G3_gdghlxDm,G3_ssglyDm,G3_nsrztDm,G3_djxh,G3_djrq,G3_zzjgDm,G3_scjydzxzqhszDm,G3_djjgDm,G3_fddbrxm,G3_dwlsgxDm,G3_lrrDm,G3_swdjblbz,G3_kzztdjlxDm,G3_djzclxDm,G3_fddbrsfzjhm,G3_sjgsdq,G3_zgswskfjDm,G3_fjmqybz,G3_ssdabh,G3_lrrq,G3_hhrs,G3_ggrs,G3_gytzbl,G3_zczbbzyje,G3_jyfw,G3_zczbbzsje,G3_gjhdqszDm,G3_zfjglxDm,G3_cwfzrsfzjzlDm,G3_wjcyrs,G3_cwfzrxm,G3_bsrxm,G3_zczbbzeje,G3_tzzebzyje,G3_scjydyzbm,G3_cyrs,G3_gdgrs,G3_cwfzrsfzjhm,G3_zrrtzbl,G3_ygznsrlxDm,G3_zcdyzbm,G3_zczb,G3_tzze,G3_scjydlxdh,G3_wztzbl,G3_cwfzryddh,G3_tzzebzeje,G3_tzzebzsje,G3_kyslrq,G3_zzslx,G3_sdslx,G3_xfslx,G3_cwbblx,G3_sdsndlx,SFSDSNB,kqccsztdjbz,lpdtdm,lpdtmc,SFGLYWWLB,cwfzrxm,bsrxm)");
			strSql.Append(" values (");
			strSql.Append("@NSRSBH,@NSRMC,@NSRLB,@NSRSWJG,@ZGSWJG,@ZGSWRY_DM,@ZZ_YBYWFW,@ZZ_SFCPYQY,@ZZ_QXSQLD,@ZZ_YZLBL,@XF_LB,@CW_LB,@CW_YJNBZ,@CW_SB_FS,@HYDM,@HYDMMX,@DJLX,@SFXFS,@SFSDS,@QYSDSYJLB,@QYSDSYJBZ,@QYSDSYJ_A_YJFS,@QYSDSYJ_B_YJFS,@QYSDSNLB,@QYSDSN_A_KJLX,@QYSDSN_B_YJFS,@QYSDS_B_SL,@SFFJMSDS,@SD_SFFZJG,@SD_SFFGBFX,@SD_SFFSDKDJYW,@FWSK_BZ,@SFFDQ_BZ,@FDQQ,@FDQZ,@FRXM,@ZCDZ,@YYDZ,@SSYH,@KHYH,@KHZH,@YB,@JKBZ,@XY,@XF_YLLX,@XF_SFPTJSCQY,@SFHLWNSR,@PB_QXBD,@PB_TSQKQXBD,@PB_XXLBD,@PB_ZJSBBZ,@SFWHQY,@SFDQYHZ,@SFFQ,@SFMS,@YHZCLX,@SFDKNCP,@SFFZCH,@SFZZSFP,@SFJDCFP,@LSQYLX,@DHHM,@YYBR_SFJY_YSFW,@ZZ_SFGZLD,@ZZ_SFXGZSY,@ZZ_XGMLX,@SFYGZ1,@SFYGZ2,@SFYGZ3,@SFYGZ_KXXM1,@SFYGZ_KXXM2,@SFYGZ_KXXM3,@OD_SB_SBFS,@OD_SB_SFCA,@OD_SB_ONLINTYPE,@OD_SB_JMFS,@OD_SFTQSQSJ,@OD_SB_KJZG,@OD_SB_DLRMC,@OD_SB_DLRDZ,@OD_SB_JBR,@OD_SB_SQR,@OD_SB_SMR,@OD_SB_DWFZR,@OD_SB_CKFZR,@OD_SB_FH,@OD_SB_ZB,@OD_SB_DLSBZJJG,@OD_SB_JBRZYZJ,@OD_SB_KHRQ,@OD_SB_KHR,@OD_SB_BZ,@CINTIAL,@QYDM,@CIsDefault,@OD_NSLX,@OD_SB_SDSXWBZ,@FxDjxh,@FxGdslxDm,@FxgltjDm,@FxSwdjlxDm,@FxDjzclxDm,@FxScjydz,@FxNsrztDm,@FxZcdzxzqhszDm,@FxJdxzDm,@FxDwlsgxDm,@FxGdghlxDm,@FxZgswjDm,@FxZgswjMc,@FxZgswskfjDm,@FxSsglyDm,@FxDkdjbz,@FxWtdzbz,@FxLrrDm,@FxZzjgDm,@FxFddbrhfzrhyzxm,@FxFddbrhfzrhyzsfzjzlDm,@FxFddbrhfzrhyzsfzjhm,@FxSjgsdq,@FxDjrq,@FxZzsqylxDm,@FxZcdyzbm,@FxScjydlxdh,@FxHsfsDm,@FxCyrs,@FxZzjglxDm,@FxZczb,@FxSsdabh,@G3_gdslxDm,@G3_Zcdz,@G3_fddbrsfzjlxDm,@G3_kqccsztdjbz,@G3_zgswjDm,@G3_scjydz,@G3_zcdzxzqhszDm,@G3_jdxzDm,@G3_gdghlxDm,@G3_ssglyDm,@G3_nsrztDm,@G3_djxh,@G3_djrq,@G3_zzjgDm,@G3_scjydzxzqhszDm,@G3_djjgDm,@G3_fddbrxm,@G3_dwlsgxDm,@G3_lrrDm,@G3_swdjblbz,@G3_kzztdjlxDm,@G3_djzclxDm,@G3_fddbrsfzjhm,@G3_sjgsdq,@G3_zgswskfjDm,@G3_fjmqybz,@G3_ssdabh,@G3_lrrq,@G3_hhrs,@G3_ggrs,@G3_gytzbl,@G3_zczbbzyje,@G3_jyfw,@G3_zczbbzsje,@G3_gjhdqszDm,@G3_zfjglxDm,@G3_cwfzrsfzjzlDm,@G3_wjcyrs,@G3_cwfzrxm,@G3_bsrxm,@G3_zczbbzeje,@G3_tzzebzyje,@G3_scjydyzbm,@G3_cyrs,@G3_gdgrs,@G3_cwfzrsfzjhm,@G3_zrrtzbl,@G3_ygznsrlxDm,@G3_zcdyzbm,@G3_zczb,@G3_tzze,@G3_scjydlxdh,@G3_wztzbl,@G3_cwfzryddh,@G3_tzzebzeje,@G3_tzzebzsje,@G3_kyslrq,@G3_zzslx,@G3_sdslx,@G3_xfslx,@G3_cwbblx,@G3_sdsndlx,@SFSDSNB,@kqccsztdjbz,@lpdtdm,@lpdtmc,@SFGLYWWLB,@cwfzrxm,@bsrxm)");
			SqlParameter[] parameters = {
					new SqlParameter("@NSRSBH", SqlDbType.Char,50),
					new SqlParameter("@NSRMC", SqlDbType.Char,120),
					new SqlParameter("@NSRLB", SqlDbType.Int,4),
					new SqlParameter("@NSRSWJG", SqlDbType.Char,50),
					new SqlParameter("@ZGSWJG", SqlDbType.Char,50),
					new SqlParameter("@ZGSWRY_DM", SqlDbType.Char,50),
					new SqlParameter("@ZZ_YBYWFW", SqlDbType.Int,4),
					new SqlParameter("@ZZ_SFCPYQY", SqlDbType.Int,4),
					new SqlParameter("@ZZ_QXSQLD", SqlDbType.Int,4),
					new SqlParameter("@ZZ_YZLBL", SqlDbType.Float,8),
					new SqlParameter("@XF_LB", SqlDbType.Int,4),
					new SqlParameter("@CW_LB", SqlDbType.Int,4),
					new SqlParameter("@CW_YJNBZ", SqlDbType.Int,4),
					new SqlParameter("@CW_SB_FS", SqlDbType.Int,4),
					new SqlParameter("@HYDM", SqlDbType.Char,50),
					new SqlParameter("@HYDMMX", SqlDbType.Char,50),
					new SqlParameter("@DJLX", SqlDbType.Char,50),
					new SqlParameter("@SFXFS", SqlDbType.Int,4),
					new SqlParameter("@SFSDS", SqlDbType.Int,4),
					new SqlParameter("@QYSDSYJLB", SqlDbType.Char,10),
					new SqlParameter("@QYSDSYJBZ", SqlDbType.Int,4),
					new SqlParameter("@QYSDSYJ_A_YJFS", SqlDbType.Int,4),
					new SqlParameter("@QYSDSYJ_B_YJFS", SqlDbType.Int,4),
					new SqlParameter("@QYSDSNLB", SqlDbType.Char,10),
					new SqlParameter("@QYSDSN_A_KJLX", SqlDbType.Int,4),
					new SqlParameter("@QYSDSN_B_YJFS", SqlDbType.Int,4),
					new SqlParameter("@QYSDS_B_SL", SqlDbType.Float,8),
					new SqlParameter("@SFFJMSDS", SqlDbType.Int,4),
					new SqlParameter("@SD_SFFZJG", SqlDbType.Int,4),
					new SqlParameter("@SD_SFFGBFX", SqlDbType.Int,4),
					new SqlParameter("@SD_SFFSDKDJYW", SqlDbType.Int,4),
					new SqlParameter("@FWSK_BZ", SqlDbType.Int,4),
					new SqlParameter("@SFFDQ_BZ", SqlDbType.Int,4),
					new SqlParameter("@FDQQ", SqlDbType.DateTime),
					new SqlParameter("@FDQZ", SqlDbType.DateTime),
					new SqlParameter("@FRXM", SqlDbType.Char,50),
					new SqlParameter("@ZCDZ", SqlDbType.Char,80),
					new SqlParameter("@YYDZ", SqlDbType.Char,80),
					new SqlParameter("@SSYH", SqlDbType.Char,100),
					new SqlParameter("@KHYH", SqlDbType.Char,80),
					new SqlParameter("@KHZH", SqlDbType.Char,80),
					new SqlParameter("@YB", SqlDbType.Char,50),
					new SqlParameter("@JKBZ", SqlDbType.Int,4),
					new SqlParameter("@XY", SqlDbType.Int,4),
					new SqlParameter("@XF_YLLX", SqlDbType.Int,4),
					new SqlParameter("@XF_SFPTJSCQY", SqlDbType.Int,4),
					new SqlParameter("@SFHLWNSR", SqlDbType.Int,4),
					new SqlParameter("@PB_QXBD", SqlDbType.Int,4),
					new SqlParameter("@PB_TSQKQXBD", SqlDbType.Int,4),
					new SqlParameter("@PB_XXLBD", SqlDbType.Int,4),
					new SqlParameter("@PB_ZJSBBZ", SqlDbType.Char,50),
					new SqlParameter("@SFWHQY", SqlDbType.Int,4),
					new SqlParameter("@SFDQYHZ", SqlDbType.Int,4),
					new SqlParameter("@SFFQ", SqlDbType.Int,4),
					new SqlParameter("@SFMS", SqlDbType.Int,4),
					new SqlParameter("@YHZCLX", SqlDbType.Char,20),
					new SqlParameter("@SFDKNCP", SqlDbType.Int,4),
					new SqlParameter("@SFFZCH", SqlDbType.Int,4),
					new SqlParameter("@SFZZSFP", SqlDbType.Int,4),
					new SqlParameter("@SFJDCFP", SqlDbType.Int,4),
					new SqlParameter("@LSQYLX", SqlDbType.Int,4),
					new SqlParameter("@DHHM", SqlDbType.Char,60),
					new SqlParameter("@YYBR_SFJY_YSFW", SqlDbType.Int,4),
					new SqlParameter("@ZZ_SFGZLD", SqlDbType.Int,4),
					new SqlParameter("@ZZ_SFXGZSY", SqlDbType.Int,4),
					new SqlParameter("@ZZ_XGMLX", SqlDbType.Int,4),
					new SqlParameter("@SFYGZ1", SqlDbType.Int,4),
					new SqlParameter("@SFYGZ2", SqlDbType.Int,4),
					new SqlParameter("@SFYGZ3", SqlDbType.Int,4),
					new SqlParameter("@SFYGZ_KXXM1", SqlDbType.Int,4),
					new SqlParameter("@SFYGZ_KXXM2", SqlDbType.Int,4),
					new SqlParameter("@SFYGZ_KXXM3", SqlDbType.Int,4),
					new SqlParameter("@OD_SB_SBFS", SqlDbType.Int,4),
					new SqlParameter("@OD_SB_SFCA", SqlDbType.Int,4),
					new SqlParameter("@OD_SB_ONLINTYPE", SqlDbType.Int,4),
					new SqlParameter("@OD_SB_JMFS", SqlDbType.Int,4),
					new SqlParameter("@OD_SFTQSQSJ", SqlDbType.Int,4),
					new SqlParameter("@OD_SB_KJZG", SqlDbType.Char,100),
					new SqlParameter("@OD_SB_DLRMC", SqlDbType.Char,100),
					new SqlParameter("@OD_SB_DLRDZ", SqlDbType.Char,100),
					new SqlParameter("@OD_SB_JBR", SqlDbType.Char,100),
					new SqlParameter("@OD_SB_SQR", SqlDbType.Char,100),
					new SqlParameter("@OD_SB_SMR", SqlDbType.Char,100),
					new SqlParameter("@OD_SB_DWFZR", SqlDbType.Char,100),
					new SqlParameter("@OD_SB_CKFZR", SqlDbType.Char,100),
					new SqlParameter("@OD_SB_FH", SqlDbType.Char,100),
					new SqlParameter("@OD_SB_ZB", SqlDbType.Char,100),
					new SqlParameter("@OD_SB_DLSBZJJG", SqlDbType.Char,100),
					new SqlParameter("@OD_SB_JBRZYZJ", SqlDbType.Char,100),
					new SqlParameter("@OD_SB_KHRQ", SqlDbType.DateTime),
					new SqlParameter("@OD_SB_KHR", SqlDbType.Char,50),
					new SqlParameter("@OD_SB_BZ", SqlDbType.Char,200),
					new SqlParameter("@CINTIAL", SqlDbType.Int,4),
					new SqlParameter("@QYDM", SqlDbType.Int,4),
					new SqlParameter("@CIsDefault", SqlDbType.Int,4),
					new SqlParameter("@OD_NSLX", SqlDbType.Char,50),
					new SqlParameter("@OD_SB_SDSXWBZ", SqlDbType.Int,4),
					new SqlParameter("@FxDjxh", SqlDbType.Char,100),
					new SqlParameter("@FxGdslxDm", SqlDbType.Char,10),
					new SqlParameter("@FxgltjDm", SqlDbType.Char,50),
					new SqlParameter("@FxSwdjlxDm", SqlDbType.Char,50),
					new SqlParameter("@FxDjzclxDm", SqlDbType.Char,50),
					new SqlParameter("@FxScjydz", SqlDbType.Char,200),
					new SqlParameter("@FxNsrztDm", SqlDbType.Char,200),
					new SqlParameter("@FxZcdzxzqhszDm", SqlDbType.Char,50),
					new SqlParameter("@FxJdxzDm", SqlDbType.Char,50),
					new SqlParameter("@FxDwlsgxDm", SqlDbType.Char,50),
					new SqlParameter("@FxGdghlxDm", SqlDbType.Char,50),
					new SqlParameter("@FxZgswjDm", SqlDbType.Char,50),
					new SqlParameter("@FxZgswjMc", SqlDbType.Char,200),
					new SqlParameter("@FxZgswskfjDm", SqlDbType.Char,50),
					new SqlParameter("@FxSsglyDm", SqlDbType.Char,50),
					new SqlParameter("@FxDkdjbz", SqlDbType.Char,50),
					new SqlParameter("@FxWtdzbz", SqlDbType.Char,50),
					new SqlParameter("@FxLrrDm", SqlDbType.Char,50),
					new SqlParameter("@FxZzjgDm", SqlDbType.Char,50),
					new SqlParameter("@FxFddbrhfzrhyzxm", SqlDbType.Char,100),
					new SqlParameter("@FxFddbrhfzrhyzsfzjzlDm", SqlDbType.Char,50),
					new SqlParameter("@FxFddbrhfzrhyzsfzjhm", SqlDbType.Char,50),
					new SqlParameter("@FxSjgsdq", SqlDbType.Char,50),
					new SqlParameter("@FxDjrq", SqlDbType.DateTime),
					new SqlParameter("@FxZzsqylxDm", SqlDbType.Char,50),
					new SqlParameter("@FxZcdyzbm", SqlDbType.Char,50),
					new SqlParameter("@FxScjydlxdh", SqlDbType.Char,50),
					new SqlParameter("@FxHsfsDm", SqlDbType.Char,50),
					new SqlParameter("@FxCyrs", SqlDbType.Char,50),
					new SqlParameter("@FxZzjglxDm", SqlDbType.Char,50),
					new SqlParameter("@FxZczb", SqlDbType.Char,50),
					new SqlParameter("@FxSsdabh", SqlDbType.Char,50),
					new SqlParameter("@G3_gdslxDm", SqlDbType.Int,4),
					new SqlParameter("@G3_Zcdz", SqlDbType.Char,300),
					new SqlParameter("@G3_fddbrsfzjlxDm", SqlDbType.Char,50),
					new SqlParameter("@G3_kqccsztdjbz", SqlDbType.Char,50),
					new SqlParameter("@G3_zgswjDm", SqlDbType.Char,50),
					new SqlParameter("@G3_scjydz", SqlDbType.Char,300),
					new SqlParameter("@G3_zcdzxzqhszDm", SqlDbType.Char,50),
					new SqlParameter("@G3_jdxzDm", SqlDbType.Char,50),
					new SqlParameter("@G3_gdghlxDm", SqlDbType.Int,4),
					new SqlParameter("@G3_ssglyDm", SqlDbType.Char,50),
					new SqlParameter("@G3_nsrztDm", SqlDbType.Char,50),
					new SqlParameter("@G3_djxh", SqlDbType.Char,50),
					new SqlParameter("@G3_djrq", SqlDbType.Char,50),
					new SqlParameter("@G3_zzjgDm", SqlDbType.Char,50),
					new SqlParameter("@G3_scjydzxzqhszDm", SqlDbType.Char,50),
					new SqlParameter("@G3_djjgDm", SqlDbType.Char,50),
					new SqlParameter("@G3_fddbrxm", SqlDbType.Char,50),
					new SqlParameter("@G3_dwlsgxDm", SqlDbType.Char,50),
					new SqlParameter("@G3_lrrDm", SqlDbType.Char,50),
					new SqlParameter("@G3_swdjblbz", SqlDbType.Char,50),
					new SqlParameter("@G3_kzztdjlxDm", SqlDbType.Char,50),
					new SqlParameter("@G3_djzclxDm", SqlDbType.Char,50),
					new SqlParameter("@G3_fddbrsfzjhm", SqlDbType.Char,50),
					new SqlParameter("@G3_sjgsdq", SqlDbType.Char,50),
					new SqlParameter("@G3_zgswskfjDm", SqlDbType.Char,50),
					new SqlParameter("@G3_fjmqybz", SqlDbType.Char,50),
					new SqlParameter("@G3_ssdabh", SqlDbType.Char,50),
					new SqlParameter("@G3_lrrq", SqlDbType.Char,50),
					new SqlParameter("@G3_hhrs", SqlDbType.Int,4),
					new SqlParameter("@G3_ggrs", SqlDbType.Int,4),
					new SqlParameter("@G3_gytzbl", SqlDbType.Decimal,9),
					new SqlParameter("@G3_zczbbzyje", SqlDbType.Decimal,9),
					new SqlParameter("@G3_jyfw", SqlDbType.Char),
					new SqlParameter("@G3_zczbbzsje", SqlDbType.Decimal,9),
					new SqlParameter("@G3_gjhdqszDm", SqlDbType.Char,50),
					new SqlParameter("@G3_zfjglxDm", SqlDbType.Int,4),
					new SqlParameter("@G3_cwfzrsfzjzlDm", SqlDbType.Char,50),
					new SqlParameter("@G3_wjcyrs", SqlDbType.Int,4),
					new SqlParameter("@G3_cwfzrxm", SqlDbType.Char,50),
					new SqlParameter("@G3_bsrxm", SqlDbType.Char,50),
					new SqlParameter("@G3_zczbbzeje", SqlDbType.Decimal,9),
					new SqlParameter("@G3_tzzebzyje", SqlDbType.Decimal,9),
					new SqlParameter("@G3_scjydyzbm", SqlDbType.Char,50),
					new SqlParameter("@G3_cyrs", SqlDbType.Int,4),
					new SqlParameter("@G3_gdgrs", SqlDbType.Int,4),
					new SqlParameter("@G3_cwfzrsfzjhm", SqlDbType.Char,50),
					new SqlParameter("@G3_zrrtzbl", SqlDbType.Decimal,9),
					new SqlParameter("@G3_ygznsrlxDm", SqlDbType.Char,50),
					new SqlParameter("@G3_zcdyzbm", SqlDbType.Char,50),
					new SqlParameter("@G3_zczb", SqlDbType.Decimal,9),
					new SqlParameter("@G3_tzze", SqlDbType.Decimal,9),
					new SqlParameter("@G3_scjydlxdh", SqlDbType.Char,50),
					new SqlParameter("@G3_wztzbl", SqlDbType.Decimal,9),
					new SqlParameter("@G3_cwfzryddh", SqlDbType.Char,50),
					new SqlParameter("@G3_tzzebzeje", SqlDbType.Decimal,9),
					new SqlParameter("@G3_tzzebzsje", SqlDbType.Decimal,9),
					new SqlParameter("@G3_kyslrq", SqlDbType.Char,50),
					new SqlParameter("@G3_zzslx", SqlDbType.Char,50),
					new SqlParameter("@G3_sdslx", SqlDbType.Char,50),
					new SqlParameter("@G3_xfslx", SqlDbType.Int,4),
					new SqlParameter("@G3_cwbblx", SqlDbType.Int,4),
					new SqlParameter("@G3_sdsndlx", SqlDbType.Char,50),
					new SqlParameter("@SFSDSNB", SqlDbType.Int,4),
					new SqlParameter("@kqccsztdjbz", SqlDbType.Char,10),
					new SqlParameter("@lpdtdm", SqlDbType.Char,20),
					new SqlParameter("@lpdtmc", SqlDbType.Char,20),
					new SqlParameter("@SFGLYWWLB", SqlDbType.Int,4),
					new SqlParameter("@cwfzrxm", SqlDbType.Char,50),
					new SqlParameter("@bsrxm", SqlDbType.Char,50)			};
			parameters[0].Value = model.NSRSBH;
			parameters[1].Value = model.NSRMC;
			parameters[2].Value = model.NSRLB;
			parameters[3].Value = model.NSRSWJG;
			parameters[4].Value = model.ZGSWJG;
			parameters[5].Value = model.ZGSWRY_DM;
			parameters[6].Value = model.ZZ_YBYWFW;
			parameters[7].Value = model.ZZ_SFCPYQY;
			parameters[8].Value = model.ZZ_QXSQLD;
			parameters[9].Value = model.ZZ_YZLBL;
			parameters[10].Value = model.XF_LB;
			parameters[11].Value = model.CW_LB;
			parameters[12].Value = model.CW_YJNBZ;
			parameters[13].Value = model.CW_SB_FS;
			parameters[14].Value = model.HYDM;
			parameters[15].Value = model.HYDMMX;
			parameters[16].Value = model.DJLX;
			parameters[17].Value = model.SFXFS;
			parameters[18].Value = model.SFSDS;
			parameters[19].Value = model.QYSDSYJLB;
			parameters[20].Value = model.QYSDSYJBZ;
			parameters[21].Value = model.QYSDSYJ_A_YJFS;
			parameters[22].Value = model.QYSDSYJ_B_YJFS;
			parameters[23].Value = model.QYSDSNLB;
			parameters[24].Value = model.QYSDSN_A_KJLX;
			parameters[25].Value = model.QYSDSN_B_YJFS;
			parameters[26].Value = model.QYSDS_B_SL;
			parameters[27].Value = model.SFFJMSDS;
			parameters[28].Value = model.SD_SFFZJG;
			parameters[29].Value = model.SD_SFFGBFX;
			parameters[30].Value = model.SD_SFFSDKDJYW;
			parameters[31].Value = model.FWSK_BZ;
			parameters[32].Value = model.SFFDQ_BZ;
			parameters[33].Value = model.FDQQ;
			parameters[34].Value = model.FDQZ;
			parameters[35].Value = model.FRXM;
			parameters[36].Value = model.ZCDZ;
			parameters[37].Value = model.YYDZ;
			parameters[38].Value = model.SSYH;
			parameters[39].Value = model.KHYH;
			parameters[40].Value = model.KHZH;
			parameters[41].Value = model.YB;
			parameters[42].Value = model.JKBZ;
			parameters[43].Value = model.XY;
			parameters[44].Value = model.XF_YLLX;
			parameters[45].Value = model.XF_SFPTJSCQY;
			parameters[46].Value = model.SFHLWNSR;
			parameters[47].Value = model.PB_QXBD;
			parameters[48].Value = model.PB_TSQKQXBD;
			parameters[49].Value = model.PB_XXLBD;
			parameters[50].Value = model.PB_ZJSBBZ;
			parameters[51].Value = model.SFWHQY;
			parameters[52].Value = model.SFDQYHZ;
			parameters[53].Value = model.SFFQ;
			parameters[54].Value = model.SFMS;
			parameters[55].Value = model.YHZCLX;
			parameters[56].Value = model.SFDKNCP;
			parameters[57].Value = model.SFFZCH;
			parameters[58].Value = model.SFZZSFP;
			parameters[59].Value = model.SFJDCFP;
			parameters[60].Value = model.LSQYLX;
			parameters[61].Value = model.DHHM;
			parameters[62].Value = model.YYBR_SFJY_YSFW;
			parameters[63].Value = model.ZZ_SFGZLD;
			parameters[64].Value = model.ZZ_SFXGZSY;
			parameters[65].Value = model.ZZ_XGMLX;
			parameters[66].Value = model.SFYGZ1;
			parameters[67].Value = model.SFYGZ2;
			parameters[68].Value = model.SFYGZ3;
			parameters[69].Value = model.SFYGZ_KXXM1;
			parameters[70].Value = model.SFYGZ_KXXM2;
			parameters[71].Value = model.SFYGZ_KXXM3;
			parameters[72].Value = model.OD_SB_SBFS;
			parameters[73].Value = model.OD_SB_SFCA;
			parameters[74].Value = model.OD_SB_ONLINTYPE;
			parameters[75].Value = model.OD_SB_JMFS;
			parameters[76].Value = model.OD_SFTQSQSJ;
			parameters[77].Value = model.OD_SB_KJZG;
			parameters[78].Value = model.OD_SB_DLRMC;
			parameters[79].Value = model.OD_SB_DLRDZ;
			parameters[80].Value = model.OD_SB_JBR;
			parameters[81].Value = model.OD_SB_SQR;
			parameters[82].Value = model.OD_SB_SMR;
			parameters[83].Value = model.OD_SB_DWFZR;
			parameters[84].Value = model.OD_SB_CKFZR;
			parameters[85].Value = model.OD_SB_FH;
			parameters[86].Value = model.OD_SB_ZB;
			parameters[87].Value = model.OD_SB_DLSBZJJG;
			parameters[88].Value = model.OD_SB_JBRZYZJ;
			parameters[89].Value = model.OD_SB_KHRQ;
			parameters[90].Value = model.OD_SB_KHR;
			parameters[91].Value = model.OD_SB_BZ;
			parameters[92].Value = model.CINTIAL;
			parameters[93].Value = model.QYDM;
			parameters[94].Value = model.CIsDefault;
			parameters[95].Value = model.OD_NSLX;
			parameters[96].Value = model.OD_SB_SDSXWBZ;
			parameters[97].Value = model.FxDjxh;
			parameters[98].Value = model.FxGdslxDm;
			parameters[99].Value = model.FxgltjDm;
			parameters[100].Value = model.FxSwdjlxDm;
			parameters[101].Value = model.FxDjzclxDm;
			parameters[102].Value = model.FxScjydz;
			parameters[103].Value = model.FxNsrztDm;
			parameters[104].Value = model.FxZcdzxzqhszDm;
			parameters[105].Value = model.FxJdxzDm;
			parameters[106].Value = model.FxDwlsgxDm;
			parameters[107].Value = model.FxGdghlxDm;
			parameters[108].Value = model.FxZgswjDm;
			parameters[109].Value = model.FxZgswjMc;
			parameters[110].Value = model.FxZgswskfjDm;
			parameters[111].Value = model.FxSsglyDm;
			parameters[112].Value = model.FxDkdjbz;
			parameters[113].Value = model.FxWtdzbz;
			parameters[114].Value = model.FxLrrDm;
			parameters[115].Value = model.FxZzjgDm;
			parameters[116].Value = model.FxFddbrhfzrhyzxm;
			parameters[117].Value = model.FxFddbrhfzrhyzsfzjzlDm;
			parameters[118].Value = model.FxFddbrhfzrhyzsfzjhm;
			parameters[119].Value = model.FxSjgsdq;
			parameters[120].Value = model.FxDjrq;
			parameters[121].Value = model.FxZzsqylxDm;
			parameters[122].Value = model.FxZcdyzbm;
			parameters[123].Value = model.FxScjydlxdh;
			parameters[124].Value = model.FxHsfsDm;
			parameters[125].Value = model.FxCyrs;
			parameters[126].Value = model.FxZzjglxDm;
			parameters[127].Value = model.FxZczb;
			parameters[128].Value = model.FxSsdabh;
			parameters[129].Value = model.G3_gdslxDm;
			parameters[130].Value = model.G3_Zcdz;
			parameters[131].Value = model.G3_fddbrsfzjlxDm;
			parameters[132].Value = model.G3_kqccsztdjbz;
			parameters[133].Value = model.G3_zgswjDm;
			parameters[134].Value = model.G3_scjydz;
			parameters[135].Value = model.G3_zcdzxzqhszDm;
			parameters[136].Value = model.G3_jdxzDm;
			parameters[137].Value = model.G3_gdghlxDm;
			parameters[138].Value = model.G3_ssglyDm;
			parameters[139].Value = model.G3_nsrztDm;
			parameters[140].Value = model.G3_djxh;
			parameters[141].Value = model.G3_djrq;
			parameters[142].Value = model.G3_zzjgDm;
			parameters[143].Value = model.G3_scjydzxzqhszDm;
			parameters[144].Value = model.G3_djjgDm;
			parameters[145].Value = model.G3_fddbrxm;
			parameters[146].Value = model.G3_dwlsgxDm;
			parameters[147].Value = model.G3_lrrDm;
			parameters[148].Value = model.G3_swdjblbz;
			parameters[149].Value = model.G3_kzztdjlxDm;
			parameters[150].Value = model.G3_djzclxDm;
			parameters[151].Value = model.G3_fddbrsfzjhm;
			parameters[152].Value = model.G3_sjgsdq;
			parameters[153].Value = model.G3_zgswskfjDm;
			parameters[154].Value = model.G3_fjmqybz;
			parameters[155].Value = model.G3_ssdabh;
			parameters[156].Value = model.G3_lrrq;
			parameters[157].Value = model.G3_hhrs;
			parameters[158].Value = model.G3_ggrs;
			parameters[159].Value = model.G3_gytzbl;
			parameters[160].Value = model.G3_zczbbzyje;
			parameters[161].Value = model.G3_jyfw;
			parameters[162].Value = model.G3_zczbbzsje;
			parameters[163].Value = model.G3_gjhdqszDm;
			parameters[164].Value = model.G3_zfjglxDm;
			parameters[165].Value = model.G3_cwfzrsfzjzlDm;
			parameters[166].Value = model.G3_wjcyrs;
			parameters[167].Value = model.G3_cwfzrxm;
			parameters[168].Value = model.G3_bsrxm;
			parameters[169].Value = model.G3_zczbbzeje;
			parameters[170].Value = model.G3_tzzebzyje;
			parameters[171].Value = model.G3_scjydyzbm;
			parameters[172].Value = model.G3_cyrs;
			parameters[173].Value = model.G3_gdgrs;
			parameters[174].Value = model.G3_cwfzrsfzjhm;
			parameters[175].Value = model.G3_zrrtzbl;
			parameters[176].Value = model.G3_ygznsrlxDm;
			parameters[177].Value = model.G3_zcdyzbm;
			parameters[178].Value = model.G3_zczb;
			parameters[179].Value = model.G3_tzze;
			parameters[180].Value = model.G3_scjydlxdh;
			parameters[181].Value = model.G3_wztzbl;
			parameters[182].Value = model.G3_cwfzryddh;
			parameters[183].Value = model.G3_tzzebzeje;
			parameters[184].Value = model.G3_tzzebzsje;
			parameters[185].Value = model.G3_kyslrq;
			parameters[186].Value = model.G3_zzslx;
			parameters[187].Value = model.G3_sdslx;
			parameters[188].Value = model.G3_xfslx;
			parameters[189].Value = model.G3_cwbblx;
			parameters[190].Value = model.G3_sdsndlx;
			parameters[191].Value = model.SFSDSNB;
			parameters[192].Value = model.kqccsztdjbz;
			parameters[193].Value = model.lpdtdm;
			parameters[194].Value = model.lpdtmc;
			parameters[195].Value = model.SFGLYWWLB;
			parameters[196].Value = model.cwfzrxm;
			parameters[197].Value = model.bsrxm;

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
		/// 更新一条数据
		/// </summary>
		public bool Update(Pelbevio.eTax.Common.Model.Sys_Comp model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Sys_Comp set ");
			strSql.Append("NSRMC=@NSRMC,");
			strSql.Append("NSRLB=@NSRLB,");
			strSql.Append("NSRSWJG=@NSRSWJG,");
			strSql.Append("ZGSWJG=@ZGSWJG,");
			strSql.Append("ZGSWRY_DM=@ZGSWRY_DM,");
			strSql.Append("ZZ_YBYWFW=@ZZ_YBYWFW,");
			strSql.Append("ZZ_SFCPYQY=@ZZ_SFCPYQY,");
			strSql.Append("ZZ_QXSQLD=@ZZ_QXSQLD,");
			strSql.Append("ZZ_YZLBL=@ZZ_YZLBL,");
			strSql.Append("XF_LB=@XF_LB,");
			strSql.Append("CW_LB=@CW_LB,");
			strSql.Append("CW_YJNBZ=@CW_YJNBZ,");
			strSql.Append("CW_SB_FS=@CW_SB_FS,");
			strSql.Append("HYDM=@HYDM,");
			strSql.Append("HYDMMX=@HYDMMX,");
			strSql.Append("DJLX=@DJLX,");
			strSql.Append("SFXFS=@SFXFS,");
			strSql.Append("SFSDS=@SFSDS,");
			strSql.Append("QYSDSYJLB=@QYSDSYJLB,");
			strSql.Append("QYSDSYJBZ=@QYSDSYJBZ,");
			strSql.Append("QYSDSYJ_A_YJFS=@QYSDSYJ_A_YJFS,");
			strSql.Append("QYSDSYJ_B_YJFS=@QYSDSYJ_B_YJFS,");
			strSql.Append("QYSDSNLB=@QYSDSNLB,");
			strSql.Append("QYSDSN_A_KJLX=@QYSDSN_A_KJLX,");
			strSql.Append("QYSDSN_B_YJFS=@QYSDSN_B_YJFS,");
			strSql.Append("QYSDS_B_SL=@QYSDS_B_SL,");
			strSql.Append("SFFJMSDS=@SFFJMSDS,");
			strSql.Append("SD_SFFZJG=@SD_SFFZJG,");
			strSql.Append("SD_SFFGBFX=@SD_SFFGBFX,");
			strSql.Append("SD_SFFSDKDJYW=@SD_SFFSDKDJYW,");
			strSql.Append("FWSK_BZ=@FWSK_BZ,");
			strSql.Append("SFFDQ_BZ=@SFFDQ_BZ,");
			strSql.Append("FDQQ=@FDQQ,");
			strSql.Append("FDQZ=@FDQZ,");
			strSql.Append("FRXM=@FRXM,");
			strSql.Append("ZCDZ=@ZCDZ,");
			strSql.Append("YYDZ=@YYDZ,");
			strSql.Append("SSYH=@SSYH,");
			strSql.Append("KHYH=@KHYH,");
			strSql.Append("KHZH=@KHZH,");
			strSql.Append("YB=@YB,");
			strSql.Append("JKBZ=@JKBZ,");
			strSql.Append("XY=@XY,");
			strSql.Append("XF_YLLX=@XF_YLLX,");
			strSql.Append("XF_SFPTJSCQY=@XF_SFPTJSCQY,");
			strSql.Append("SFHLWNSR=@SFHLWNSR,");
			strSql.Append("PB_QXBD=@PB_QXBD,");
			strSql.Append("PB_TSQKQXBD=@PB_TSQKQXBD,");
			strSql.Append("PB_XXLBD=@PB_XXLBD,");
			strSql.Append("PB_ZJSBBZ=@PB_ZJSBBZ,");
			strSql.Append("SFWHQY=@SFWHQY,");
			strSql.Append("SFDQYHZ=@SFDQYHZ,");
			strSql.Append("SFFQ=@SFFQ,");
			strSql.Append("SFMS=@SFMS,");
			strSql.Append("YHZCLX=@YHZCLX,");
			strSql.Append("SFDKNCP=@SFDKNCP,");
			strSql.Append("SFFZCH=@SFFZCH,");
			strSql.Append("SFZZSFP=@SFZZSFP,");
			strSql.Append("SFJDCFP=@SFJDCFP,");
			strSql.Append("LSQYLX=@LSQYLX,");
			strSql.Append("DHHM=@DHHM,");
			strSql.Append("YYBR_SFJY_YSFW=@YYBR_SFJY_YSFW,");
			strSql.Append("ZZ_SFGZLD=@ZZ_SFGZLD,");
			strSql.Append("ZZ_SFXGZSY=@ZZ_SFXGZSY,");
			strSql.Append("ZZ_XGMLX=@ZZ_XGMLX,");
			strSql.Append("SFYGZ1=@SFYGZ1,");
			strSql.Append("SFYGZ2=@SFYGZ2,");
			strSql.Append("SFYGZ3=@SFYGZ3,");
			strSql.Append("SFYGZ_KXXM1=@SFYGZ_KXXM1,");
			strSql.Append("SFYGZ_KXXM2=@SFYGZ_KXXM2,");
			strSql.Append("SFYGZ_KXXM3=@SFYGZ_KXXM3,");
			strSql.Append("OD_SB_SBFS=@OD_SB_SBFS,");
			strSql.Append("OD_SB_SFCA=@OD_SB_SFCA,");
			strSql.Append("OD_SB_ONLINTYPE=@OD_SB_ONLINTYPE,");
			strSql.Append("OD_SB_JMFS=@OD_SB_JMFS,");
			strSql.Append("OD_SFTQSQSJ=@OD_SFTQSQSJ,");
			strSql.Append("OD_SB_KJZG=@OD_SB_KJZG,");
			strSql.Append("OD_SB_DLRMC=@OD_SB_DLRMC,");
			strSql.Append("OD_SB_DLRDZ=@OD_SB_DLRDZ,");
			strSql.Append("OD_SB_JBR=@OD_SB_JBR,");
			strSql.Append("OD_SB_SQR=@OD_SB_SQR,");
			strSql.Append("OD_SB_SMR=@OD_SB_SMR,");
			strSql.Append("OD_SB_DWFZR=@OD_SB_DWFZR,");
			strSql.Append("OD_SB_CKFZR=@OD_SB_CKFZR,");
			strSql.Append("OD_SB_FH=@OD_SB_FH,");
			strSql.Append("OD_SB_ZB=@OD_SB_ZB,");
			strSql.Append("OD_SB_DLSBZJJG=@OD_SB_DLSBZJJG,");
			strSql.Append("OD_SB_JBRZYZJ=@OD_SB_JBRZYZJ,");
			strSql.Append("OD_SB_KHRQ=@OD_SB_KHRQ,");
			strSql.Append("OD_SB_KHR=@OD_SB_KHR,");
			strSql.Append("OD_SB_BZ=@OD_SB_BZ,");
			strSql.Append("CINTIAL=@CINTIAL,");
			strSql.Append("QYDM=@QYDM,");
			strSql.Append("CIsDefault=@CIsDefault,");
			strSql.Append("OD_NSLX=@OD_NSLX,");
			strSql.Append("OD_SB_SDSXWBZ=@OD_SB_SDSXWBZ,");
			strSql.Append("FxDjxh=@FxDjxh,");
			strSql.Append("FxGdslxDm=@FxGdslxDm,");
			strSql.Append("FxgltjDm=@FxgltjDm,");
			strSql.Append("FxSwdjlxDm=@FxSwdjlxDm,");
			strSql.Append("FxDjzclxDm=@FxDjzclxDm,");
			strSql.Append("FxScjydz=@FxScjydz,");
			strSql.Append("FxNsrztDm=@FxNsrztDm,");
			strSql.Append("FxZcdzxzqhszDm=@FxZcdzxzqhszDm,");
			strSql.Append("FxJdxzDm=@FxJdxzDm,");
			strSql.Append("FxDwlsgxDm=@FxDwlsgxDm,");
			strSql.Append("FxGdghlxDm=@FxGdghlxDm,");
			strSql.Append("FxZgswjDm=@FxZgswjDm,");
			strSql.Append("FxZgswjMc=@FxZgswjMc,");
			strSql.Append("FxZgswskfjDm=@FxZgswskfjDm,");
			strSql.Append("FxSsglyDm=@FxSsglyDm,");
			strSql.Append("FxDkdjbz=@FxDkdjbz,");
			strSql.Append("FxWtdzbz=@FxWtdzbz,");
			strSql.Append("FxLrrDm=@FxLrrDm,");
			strSql.Append("FxZzjgDm=@FxZzjgDm,");
			strSql.Append("FxFddbrhfzrhyzxm=@FxFddbrhfzrhyzxm,");
			strSql.Append("FxFddbrhfzrhyzsfzjzlDm=@FxFddbrhfzrhyzsfzjzlDm,");
			strSql.Append("FxFddbrhfzrhyzsfzjhm=@FxFddbrhfzrhyzsfzjhm,");
			strSql.Append("FxSjgsdq=@FxSjgsdq,");
			strSql.Append("FxDjrq=@FxDjrq,");
			strSql.Append("FxZzsqylxDm=@FxZzsqylxDm,");
			strSql.Append("FxZcdyzbm=@FxZcdyzbm,");
			strSql.Append("FxScjydlxdh=@FxScjydlxdh,");
			strSql.Append("FxHsfsDm=@FxHsfsDm,");
			strSql.Append("FxCyrs=@FxCyrs,");
			strSql.Append("FxZzjglxDm=@FxZzjglxDm,");
			strSql.Append("FxZczb=@FxZczb,");
			strSql.Append("FxSsdabh=@FxSsdabh,");
			strSql.Append("G3_gdslxDm=@G3_gdslxDm,");
			strSql.Append("G3_Zcdz=@G3_Zcdz,");
			strSql.Append("G3_fddbrsfzjlxDm=@G3_fddbrsfzjlxDm,");
			strSql.Append("G3_kqccsztdjbz=@G3_kqccsztdjbz,");
			strSql.Append("G3_zgswjDm=@G3_zgswjDm,");
			strSql.Append("G3_scjydz=@G3_scjydz,");
			strSql.Append("G3_zcdzxzqhszDm=@G3_zcdzxzqhszDm,");
			strSql.Append("G3_jdxzDm=@G3_jdxzDm,");
			strSql.Append("G3_gdghlxDm=@G3_gdghlxDm,");
			strSql.Append("G3_ssglyDm=@G3_ssglyDm,");
			strSql.Append("G3_nsrztDm=@G3_nsrztDm,");
			strSql.Append("G3_djxh=@G3_djxh,");
			strSql.Append("G3_djrq=@G3_djrq,");
			strSql.Append("G3_zzjgDm=@G3_zzjgDm,");
			strSql.Append("G3_scjydzxzqhszDm=@G3_scjydzxzqhszDm,");
			strSql.Append("G3_djjgDm=@G3_djjgDm,");
			strSql.Append("G3_fddbrxm=@G3_fddbrxm,");
			strSql.Append("G3_dwlsgxDm=@G3_dwlsgxDm,");
			strSql.Append("G3_lrrDm=@G3_lrrDm,");
			strSql.Append("G3_swdjblbz=@G3_swdjblbz,");
			strSql.Append("G3_kzztdjlxDm=@G3_kzztdjlxDm,");
			strSql.Append("G3_djzclxDm=@G3_djzclxDm,");
			strSql.Append("G3_fddbrsfzjhm=@G3_fddbrsfzjhm,");
			strSql.Append("G3_sjgsdq=@G3_sjgsdq,");
			strSql.Append("G3_zgswskfjDm=@G3_zgswskfjDm,");
			strSql.Append("G3_fjmqybz=@G3_fjmqybz,");
			strSql.Append("G3_ssdabh=@G3_ssdabh,");
			strSql.Append("G3_lrrq=@G3_lrrq,");
			strSql.Append("G3_hhrs=@G3_hhrs,");
			strSql.Append("G3_ggrs=@G3_ggrs,");
			strSql.Append("G3_gytzbl=@G3_gytzbl,");
			strSql.Append("G3_zczbbzyje=@G3_zczbbzyje,");
			strSql.Append("G3_jyfw=@G3_jyfw,");
			strSql.Append("G3_zczbbzsje=@G3_zczbbzsje,");
			strSql.Append("G3_gjhdqszDm=@G3_gjhdqszDm,");
			strSql.Append("G3_zfjglxDm=@G3_zfjglxDm,");
			strSql.Append("G3_cwfzrsfzjzlDm=@G3_cwfzrsfzjzlDm,");
			strSql.Append("G3_wjcyrs=@G3_wjcyrs,");
			strSql.Append("G3_cwfzrxm=@G3_cwfzrxm,");
			strSql.Append("G3_bsrxm=@G3_bsrxm,");
			strSql.Append("G3_zczbbzeje=@G3_zczbbzeje,");
			strSql.Append("G3_tzzebzyje=@G3_tzzebzyje,");
			strSql.Append("G3_scjydyzbm=@G3_scjydyzbm,");
			strSql.Append("G3_cyrs=@G3_cyrs,");
			strSql.Append("G3_gdgrs=@G3_gdgrs,");
			strSql.Append("G3_cwfzrsfzjhm=@G3_cwfzrsfzjhm,");
			strSql.Append("G3_zrrtzbl=@G3_zrrtzbl,");
			strSql.Append("G3_ygznsrlxDm=@G3_ygznsrlxDm,");
			strSql.Append("G3_zcdyzbm=@G3_zcdyzbm,");
			strSql.Append("G3_zczb=@G3_zczb,");
			strSql.Append("G3_tzze=@G3_tzze,");
			strSql.Append("G3_scjydlxdh=@G3_scjydlxdh,");
			strSql.Append("G3_wztzbl=@G3_wztzbl,");
			strSql.Append("G3_cwfzryddh=@G3_cwfzryddh,");
			strSql.Append("G3_tzzebzeje=@G3_tzzebzeje,");
			strSql.Append("G3_tzzebzsje=@G3_tzzebzsje,");
			strSql.Append("G3_kyslrq=@G3_kyslrq,");
			strSql.Append("G3_zzslx=@G3_zzslx,");
			strSql.Append("G3_sdslx=@G3_sdslx,");
			strSql.Append("G3_xfslx=@G3_xfslx,");
			strSql.Append("G3_cwbblx=@G3_cwbblx,");
			strSql.Append("G3_sdsndlx=@G3_sdsndlx,");
			strSql.Append("SFSDSNB=@SFSDSNB,");
			strSql.Append("kqccsztdjbz=@kqccsztdjbz,");
			strSql.Append("lpdtdm=@lpdtdm,");
			strSql.Append("lpdtmc=@lpdtmc,");
			strSql.Append("SFGLYWWLB=@SFGLYWWLB,");
			strSql.Append("cwfzrxm=@cwfzrxm,");
			strSql.Append("bsrxm=@bsrxm");
			strSql.Append(" where NSRSBH=@NSRSBH ");
			SqlParameter[] parameters = {
					new SqlParameter("@NSRMC", SqlDbType.Char,120),
					new SqlParameter("@NSRLB", SqlDbType.Int,4),
					new SqlParameter("@NSRSWJG", SqlDbType.Char,50),
					new SqlParameter("@ZGSWJG", SqlDbType.Char,50),
					new SqlParameter("@ZGSWRY_DM", SqlDbType.Char,50),
					new SqlParameter("@ZZ_YBYWFW", SqlDbType.Int,4),
					new SqlParameter("@ZZ_SFCPYQY", SqlDbType.Int,4),
					new SqlParameter("@ZZ_QXSQLD", SqlDbType.Int,4),
					new SqlParameter("@ZZ_YZLBL", SqlDbType.Float,8),
					new SqlParameter("@XF_LB", SqlDbType.Int,4),
					new SqlParameter("@CW_LB", SqlDbType.Int,4),
					new SqlParameter("@CW_YJNBZ", SqlDbType.Int,4),
					new SqlParameter("@CW_SB_FS", SqlDbType.Int,4),
					new SqlParameter("@HYDM", SqlDbType.Char,50),
					new SqlParameter("@HYDMMX", SqlDbType.Char,50),
					new SqlParameter("@DJLX", SqlDbType.Char,50),
					new SqlParameter("@SFXFS", SqlDbType.Int,4),
					new SqlParameter("@SFSDS", SqlDbType.Int,4),
					new SqlParameter("@QYSDSYJLB", SqlDbType.Char,10),
					new SqlParameter("@QYSDSYJBZ", SqlDbType.Int,4),
					new SqlParameter("@QYSDSYJ_A_YJFS", SqlDbType.Int,4),
					new SqlParameter("@QYSDSYJ_B_YJFS", SqlDbType.Int,4),
					new SqlParameter("@QYSDSNLB", SqlDbType.Char,10),
					new SqlParameter("@QYSDSN_A_KJLX", SqlDbType.Int,4),
					new SqlParameter("@QYSDSN_B_YJFS", SqlDbType.Int,4),
					new SqlParameter("@QYSDS_B_SL", SqlDbType.Float,8),
					new SqlParameter("@SFFJMSDS", SqlDbType.Int,4),
					new SqlParameter("@SD_SFFZJG", SqlDbType.Int,4),
					new SqlParameter("@SD_SFFGBFX", SqlDbType.Int,4),
					new SqlParameter("@SD_SFFSDKDJYW", SqlDbType.Int,4),
					new SqlParameter("@FWSK_BZ", SqlDbType.Int,4),
					new SqlParameter("@SFFDQ_BZ", SqlDbType.Int,4),
					new SqlParameter("@FDQQ", SqlDbType.DateTime),
					new SqlParameter("@FDQZ", SqlDbType.DateTime),
					new SqlParameter("@FRXM", SqlDbType.Char,50),
					new SqlParameter("@ZCDZ", SqlDbType.Char,80),
					new SqlParameter("@YYDZ", SqlDbType.Char,80),
					new SqlParameter("@SSYH", SqlDbType.Char,100),
					new SqlParameter("@KHYH", SqlDbType.Char,80),
					new SqlParameter("@KHZH", SqlDbType.Char,80),
					new SqlParameter("@YB", SqlDbType.Char,50),
					new SqlParameter("@JKBZ", SqlDbType.Int,4),
					new SqlParameter("@XY", SqlDbType.Int,4),
					new SqlParameter("@XF_YLLX", SqlDbType.Int,4),
					new SqlParameter("@XF_SFPTJSCQY", SqlDbType.Int,4),
					new SqlParameter("@SFHLWNSR", SqlDbType.Int,4),
					new SqlParameter("@PB_QXBD", SqlDbType.Int,4),
					new SqlParameter("@PB_TSQKQXBD", SqlDbType.Int,4),
					new SqlParameter("@PB_XXLBD", SqlDbType.Int,4),
					new SqlParameter("@PB_ZJSBBZ", SqlDbType.Char,50),
					new SqlParameter("@SFWHQY", SqlDbType.Int,4),
					new SqlParameter("@SFDQYHZ", SqlDbType.Int,4),
					new SqlParameter("@SFFQ", SqlDbType.Int,4),
					new SqlParameter("@SFMS", SqlDbType.Int,4),
					new SqlParameter("@YHZCLX", SqlDbType.Char,20),
					new SqlParameter("@SFDKNCP", SqlDbType.Int,4),
					new SqlParameter("@SFFZCH", SqlDbType.Int,4),
					new SqlParameter("@SFZZSFP", SqlDbType.Int,4),
					new SqlParameter("@SFJDCFP", SqlDbType.Int,4),
					new SqlParameter("@LSQYLX", SqlDbType.Int,4),
					new SqlParameter("@DHHM", SqlDbType.Char,60),
					new SqlParameter("@YYBR_SFJY_YSFW", SqlDbType.Int,4),
					new SqlParameter("@ZZ_SFGZLD", SqlDbType.Int,4),
					new SqlParameter("@ZZ_SFXGZSY", SqlDbType.Int,4),
					new SqlParameter("@ZZ_XGMLX", SqlDbType.Int,4),
					new SqlParameter("@SFYGZ1", SqlDbType.Int,4),
					new SqlParameter("@SFYGZ2", SqlDbType.Int,4),
					new SqlParameter("@SFYGZ3", SqlDbType.Int,4),
					new SqlParameter("@SFYGZ_KXXM1", SqlDbType.Int,4),
					new SqlParameter("@SFYGZ_KXXM2", SqlDbType.Int,4),
					new SqlParameter("@SFYGZ_KXXM3", SqlDbType.Int,4),
					new SqlParameter("@OD_SB_SBFS", SqlDbType.Int,4),
					new SqlParameter("@OD_SB_SFCA", SqlDbType.Int,4),
					new SqlParameter("@OD_SB_ONLINTYPE", SqlDbType.Int,4),
					new SqlParameter("@OD_SB_JMFS", SqlDbType.Int,4),
					new SqlParameter("@OD_SFTQSQSJ", SqlDbType.Int,4),
					new SqlParameter("@OD_SB_KJZG", SqlDbType.Char,100),
					new SqlParameter("@OD_SB_DLRMC", SqlDbType.Char,100),
					new SqlParameter("@OD_SB_DLRDZ", SqlDbType.Char,100),
					new SqlParameter("@OD_SB_JBR", SqlDbType.Char,100),
					new SqlParameter("@OD_SB_SQR", SqlDbType.Char,100),
					new SqlParameter("@OD_SB_SMR", SqlDbType.Char,100),
					new SqlParameter("@OD_SB_DWFZR", SqlDbType.Char,100),
					new SqlParameter("@OD_SB_CKFZR", SqlDbType.Char,100),
					new SqlParameter("@OD_SB_FH", SqlDbType.Char,100),
					new SqlParameter("@OD_SB_ZB", SqlDbType.Char,100),
					new SqlParameter("@OD_SB_DLSBZJJG", SqlDbType.Char,100),
					new SqlParameter("@OD_SB_JBRZYZJ", SqlDbType.Char,100),
					new SqlParameter("@OD_SB_KHRQ", SqlDbType.DateTime),
					new SqlParameter("@OD_SB_KHR", SqlDbType.Char,50),
					new SqlParameter("@OD_SB_BZ", SqlDbType.Char,200),
					new SqlParameter("@CINTIAL", SqlDbType.Int,4),
					new SqlParameter("@QYDM", SqlDbType.Int,4),
					new SqlParameter("@CIsDefault", SqlDbType.Int,4),
					new SqlParameter("@OD_NSLX", SqlDbType.Char,50),
					new SqlParameter("@OD_SB_SDSXWBZ", SqlDbType.Int,4),
					new SqlParameter("@FxDjxh", SqlDbType.Char,100),
					new SqlParameter("@FxGdslxDm", SqlDbType.Char,10),
					new SqlParameter("@FxgltjDm", SqlDbType.Char,50),
					new SqlParameter("@FxSwdjlxDm", SqlDbType.Char,50),
					new SqlParameter("@FxDjzclxDm", SqlDbType.Char,50),
					new SqlParameter("@FxScjydz", SqlDbType.Char,200),
					new SqlParameter("@FxNsrztDm", SqlDbType.Char,200),
					new SqlParameter("@FxZcdzxzqhszDm", SqlDbType.Char,50),
					new SqlParameter("@FxJdxzDm", SqlDbType.Char,50),
					new SqlParameter("@FxDwlsgxDm", SqlDbType.Char,50),
					new SqlParameter("@FxGdghlxDm", SqlDbType.Char,50),
					new SqlParameter("@FxZgswjDm", SqlDbType.Char,50),
					new SqlParameter("@FxZgswjMc", SqlDbType.Char,200),
					new SqlParameter("@FxZgswskfjDm", SqlDbType.Char,50),
					new SqlParameter("@FxSsglyDm", SqlDbType.Char,50),
					new SqlParameter("@FxDkdjbz", SqlDbType.Char,50),
					new SqlParameter("@FxWtdzbz", SqlDbType.Char,50),
					new SqlParameter("@FxLrrDm", SqlDbType.Char,50),
					new SqlParameter("@FxZzjgDm", SqlDbType.Char,50),
					new SqlParameter("@FxFddbrhfzrhyzxm", SqlDbType.Char,100),
					new SqlParameter("@FxFddbrhfzrhyzsfzjzlDm", SqlDbType.Char,50),
					new SqlParameter("@FxFddbrhfzrhyzsfzjhm", SqlDbType.Char,50),
					new SqlParameter("@FxSjgsdq", SqlDbType.Char,50),
					new SqlParameter("@FxDjrq", SqlDbType.DateTime),
					new SqlParameter("@FxZzsqylxDm", SqlDbType.Char,50),
					new SqlParameter("@FxZcdyzbm", SqlDbType.Char,50),
					new SqlParameter("@FxScjydlxdh", SqlDbType.Char,50),
					new SqlParameter("@FxHsfsDm", SqlDbType.Char,50),
					new SqlParameter("@FxCyrs", SqlDbType.Char,50),
					new SqlParameter("@FxZzjglxDm", SqlDbType.Char,50),
					new SqlParameter("@FxZczb", SqlDbType.Char,50),
					new SqlParameter("@FxSsdabh", SqlDbType.Char,50),
					new SqlParameter("@G3_gdslxDm", SqlDbType.Int,4),
					new SqlParameter("@G3_Zcdz", SqlDbType.Char,300),
					new SqlParameter("@G3_fddbrsfzjlxDm", SqlDbType.Char,50),
					new SqlParameter("@G3_kqccsztdjbz", SqlDbType.Char,50),
					new SqlParameter("@G3_zgswjDm", SqlDbType.Char,50),
					new SqlParameter("@G3_scjydz", SqlDbType.Char,300),
					new SqlParameter("@G3_zcdzxzqhszDm", SqlDbType.Char,50),
					new SqlParameter("@G3_jdxzDm", SqlDbType.Char,50),
					new SqlParameter("@G3_gdghlxDm", SqlDbType.Int,4),
					new SqlParameter("@G3_ssglyDm", SqlDbType.Char,50),
					new SqlParameter("@G3_nsrztDm", SqlDbType.Char,50),
					new SqlParameter("@G3_djxh", SqlDbType.Char,50),
					new SqlParameter("@G3_djrq", SqlDbType.Char,50),
					new SqlParameter("@G3_zzjgDm", SqlDbType.Char,50),
					new SqlParameter("@G3_scjydzxzqhszDm", SqlDbType.Char,50),
					new SqlParameter("@G3_djjgDm", SqlDbType.Char,50),
					new SqlParameter("@G3_fddbrxm", SqlDbType.Char,50),
					new SqlParameter("@G3_dwlsgxDm", SqlDbType.Char,50),
					new SqlParameter("@G3_lrrDm", SqlDbType.Char,50),
					new SqlParameter("@G3_swdjblbz", SqlDbType.Char,50),
					new SqlParameter("@G3_kzztdjlxDm", SqlDbType.Char,50),
					new SqlParameter("@G3_djzclxDm", SqlDbType.Char,50),
					new SqlParameter("@G3_fddbrsfzjhm", SqlDbType.Char,50),
					new SqlParameter("@G3_sjgsdq", SqlDbType.Char,50),
					new SqlParameter("@G3_zgswskfjDm", SqlDbType.Char,50),
					new SqlParameter("@G3_fjmqybz", SqlDbType.Char,50),
					new SqlParameter("@G3_ssdabh", SqlDbType.Char,50),
					new SqlParameter("@G3_lrrq", SqlDbType.Char,50),
					new SqlParameter("@G3_hhrs", SqlDbType.Int,4),
					new SqlParameter("@G3_ggrs", SqlDbType.Int,4),
					new SqlParameter("@G3_gytzbl", SqlDbType.Decimal,9),
					new SqlParameter("@G3_zczbbzyje", SqlDbType.Decimal,9),
					new SqlParameter("@G3_jyfw", SqlDbType.Char),
					new SqlParameter("@G3_zczbbzsje", SqlDbType.Decimal,9),
					new SqlParameter("@G3_gjhdqszDm", SqlDbType.Char,50),
					new SqlParameter("@G3_zfjglxDm", SqlDbType.Int,4),
					new SqlParameter("@G3_cwfzrsfzjzlDm", SqlDbType.Char,50),
					new SqlParameter("@G3_wjcyrs", SqlDbType.Int,4),
					new SqlParameter("@G3_cwfzrxm", SqlDbType.Char,50),
					new SqlParameter("@G3_bsrxm", SqlDbType.Char,50),
					new SqlParameter("@G3_zczbbzeje", SqlDbType.Decimal,9),
					new SqlParameter("@G3_tzzebzyje", SqlDbType.Decimal,9),
					new SqlParameter("@G3_scjydyzbm", SqlDbType.Char,50),
					new SqlParameter("@G3_cyrs", SqlDbType.Int,4),
					new SqlParameter("@G3_gdgrs", SqlDbType.Int,4),
					new SqlParameter("@G3_cwfzrsfzjhm", SqlDbType.Char,50),
					new SqlParameter("@G3_zrrtzbl", SqlDbType.Decimal,9),
					new SqlParameter("@G3_ygznsrlxDm", SqlDbType.Char,50),
					new SqlParameter("@G3_zcdyzbm", SqlDbType.Char,50),
					new SqlParameter("@G3_zczb", SqlDbType.Decimal,9),
					new SqlParameter("@G3_tzze", SqlDbType.Decimal,9),
					new SqlParameter("@G3_scjydlxdh", SqlDbType.Char,50),
					new SqlParameter("@G3_wztzbl", SqlDbType.Decimal,9),
					new SqlParameter("@G3_cwfzryddh", SqlDbType.Char,50),
					new SqlParameter("@G3_tzzebzeje", SqlDbType.Decimal,9),
					new SqlParameter("@G3_tzzebzsje", SqlDbType.Decimal,9),
					new SqlParameter("@G3_kyslrq", SqlDbType.Char,50),
					new SqlParameter("@G3_zzslx", SqlDbType.Char,50),
					new SqlParameter("@G3_sdslx", SqlDbType.Char,50),
					new SqlParameter("@G3_xfslx", SqlDbType.Int,4),
					new SqlParameter("@G3_cwbblx", SqlDbType.Int,4),
					new SqlParameter("@G3_sdsndlx", SqlDbType.Char,50),
					new SqlParameter("@SFSDSNB", SqlDbType.Int,4),
					new SqlParameter("@kqccsztdjbz", SqlDbType.Char,10),
					new SqlParameter("@lpdtdm", SqlDbType.Char,20),
					new SqlParameter("@lpdtmc", SqlDbType.Char,20),
					new SqlParameter("@SFGLYWWLB", SqlDbType.Int,4),
					new SqlParameter("@cwfzrxm", SqlDbType.Char,50),
					new SqlParameter("@bsrxm", SqlDbType.Char,50),
					new SqlParameter("@NSRSBH", SqlDbType.Char,50)			};
			parameters[0].Value = model.NSRMC;
			parameters[1].Value = model.NSRLB;
			parameters[2].Value = model.NSRSWJG;
			parameters[3].Value = model.ZGSWJG;
			parameters[4].Value = model.ZGSWRY_DM;
			parameters[5].Value = model.ZZ_YBYWFW;
			parameters[6].Value = model.ZZ_SFCPYQY;
			parameters[7].Value = model.ZZ_QXSQLD;
			parameters[8].Value = model.ZZ_YZLBL;
			parameters[9].Value = model.XF_LB;
			parameters[10].Value = model.CW_LB;
			parameters[11].Value = model.CW_YJNBZ;
			parameters[12].Value = model.CW_SB_FS;
			parameters[13].Value = model.HYDM;
			parameters[14].Value = model.HYDMMX;
			parameters[15].Value = model.DJLX;
			parameters[16].Value = model.SFXFS;
			parameters[17].Value = model.SFSDS;
			parameters[18].Value = model.QYSDSYJLB;
			parameters[19].Value = model.QYSDSYJBZ;
			parameters[20].Value = model.QYSDSYJ_A_YJFS;
			parameters[21].Value = model.QYSDSYJ_B_YJFS;
			parameters[22].Value = model.QYSDSNLB;
			parameters[23].Value = model.QYSDSN_A_KJLX;
			parameters[24].Value = model.QYSDSN_B_YJFS;
			parameters[25].Value = model.QYSDS_B_SL;
			parameters[26].Value = model.SFFJMSDS;
			parameters[27].Value = model.SD_SFFZJG;
			parameters[28].Value = model.SD_SFFGBFX;
			parameters[29].Value = model.SD_SFFSDKDJYW;
			parameters[30].Value = model.FWSK_BZ;
			parameters[31].Value = model.SFFDQ_BZ;
			parameters[32].Value = model.FDQQ;
			parameters[33].Value = model.FDQZ;
			parameters[34].Value = model.FRXM;
			parameters[35].Value = model.ZCDZ;
			parameters[36].Value = model.YYDZ;
			parameters[37].Value = model.SSYH;
			parameters[38].Value = model.KHYH;
			parameters[39].Value = model.KHZH;
			parameters[40].Value = model.YB;
			parameters[41].Value = model.JKBZ;
			parameters[42].Value = model.XY;
			parameters[43].Value = model.XF_YLLX;
			parameters[44].Value = model.XF_SFPTJSCQY;
			parameters[45].Value = model.SFHLWNSR;
			parameters[46].Value = model.PB_QXBD;
			parameters[47].Value = model.PB_TSQKQXBD;
			parameters[48].Value = model.PB_XXLBD;
			parameters[49].Value = model.PB_ZJSBBZ;
			parameters[50].Value = model.SFWHQY;
			parameters[51].Value = model.SFDQYHZ;
			parameters[52].Value = model.SFFQ;
			parameters[53].Value = model.SFMS;
			parameters[54].Value = model.YHZCLX;
			parameters[55].Value = model.SFDKNCP;
			parameters[56].Value = model.SFFZCH;
			parameters[57].Value = model.SFZZSFP;
			parameters[58].Value = model.SFJDCFP;
			parameters[59].Value = model.LSQYLX;
			parameters[60].Value = model.DHHM;
			parameters[61].Value = model.YYBR_SFJY_YSFW;
			parameters[62].Value = model.ZZ_SFGZLD;
			parameters[63].Value = model.ZZ_SFXGZSY;
			parameters[64].Value = model.ZZ_XGMLX;
			parameters[65].Value = model.SFYGZ1;
			parameters[66].Value = model.SFYGZ2;
			parameters[67].Value = model.SFYGZ3;
			parameters[68].Value = model.SFYGZ_KXXM1;
			parameters[69].Value = model.SFYGZ_KXXM2;
			parameters[70].Value = model.SFYGZ_KXXM3;
			parameters[71].Value = model.OD_SB_SBFS;
			parameters[72].Value = model.OD_SB_SFCA;
			parameters[73].Value = model.OD_SB_ONLINTYPE;
			parameters[74].Value = model.OD_SB_JMFS;
			parameters[75].Value = model.OD_SFTQSQSJ;
			parameters[76].Value = model.OD_SB_KJZG;
			parameters[77].Value = model.OD_SB_DLRMC;
			parameters[78].Value = model.OD_SB_DLRDZ;
			parameters[79].Value = model.OD_SB_JBR;
			parameters[80].Value = model.OD_SB_SQR;
			parameters[81].Value = model.OD_SB_SMR;
			parameters[82].Value = model.OD_SB_DWFZR;
			parameters[83].Value = model.OD_SB_CKFZR;
			parameters[84].Value = model.OD_SB_FH;
			parameters[85].Value = model.OD_SB_ZB;
			parameters[86].Value = model.OD_SB_DLSBZJJG;
			parameters[87].Value = model.OD_SB_JBRZYZJ;
			parameters[88].Value = model.OD_SB_KHRQ;
			parameters[89].Value = model.OD_SB_KHR;
			parameters[90].Value = model.OD_SB_BZ;
			parameters[91].Value = model.CINTIAL;
			parameters[92].Value = model.QYDM;
			parameters[93].Value = model.CIsDefault;
			parameters[94].Value = model.OD_NSLX;
			parameters[95].Value = model.OD_SB_SDSXWBZ;
			parameters[96].Value = model.FxDjxh;
			parameters[97].Value = model.FxGdslxDm;
			parameters[98].Value = model.FxgltjDm;
			parameters[99].Value = model.FxSwdjlxDm;
			parameters[100].Value = model.FxDjzclxDm;
			parameters[101].Value = model.FxScjydz;
			parameters[102].Value = model.FxNsrztDm;
			parameters[103].Value = model.FxZcdzxzqhszDm;
			parameters[104].Value = model.FxJdxzDm;
			parameters[105].Value = model.FxDwlsgxDm;
			parameters[106].Value = model.FxGdghlxDm;
			parameters[107].Value = model.FxZgswjDm;
			parameters[108].Value = model.FxZgswjMc;
			parameters[109].Value = model.FxZgswskfjDm;
			parameters[110].Value = model.FxSsglyDm;
			parameters[111].Value = model.FxDkdjbz;
			parameters[112].Value = model.FxWtdzbz;
			parameters[113].Value = model.FxLrrDm;
			parameters[114].Value = model.FxZzjgDm;
			parameters[115].Value = model.FxFddbrhfzrhyzxm;
			parameters[116].Value = model.FxFddbrhfzrhyzsfzjzlDm;
			parameters[117].Value = model.FxFddbrhfzrhyzsfzjhm;
			parameters[118].Value = model.FxSjgsdq;
			parameters[119].Value = model.FxDjrq;
			parameters[120].Value = model.FxZzsqylxDm;
			parameters[121].Value = model.FxZcdyzbm;
			parameters[122].Value = model.FxScjydlxdh;
			parameters[123].Value = model.FxHsfsDm;
			parameters[124].Value = model.FxCyrs;
			parameters[125].Value = model.FxZzjglxDm;
			parameters[126].Value = model.FxZczb;
			parameters[127].Value = model.FxSsdabh;
			parameters[128].Value = model.G3_gdslxDm;
			parameters[129].Value = model.G3_Zcdz;
			parameters[130].Value = model.G3_fddbrsfzjlxDm;
			parameters[131].Value = model.G3_kqccsztdjbz;
			parameters[132].Value = model.G3_zgswjDm;
			parameters[133].Value = model.G3_scjydz;
			parameters[134].Value = model.G3_zcdzxzqhszDm;
			parameters[135].Value = model.G3_jdxzDm;
			parameters[136].Value = model.G3_gdghlxDm;
			parameters[137].Value = model.G3_ssglyDm;
			parameters[138].Value = model.G3_nsrztDm;
			parameters[139].Value = model.G3_djxh;
			parameters[140].Value = model.G3_djrq;
			parameters[141].Value = model.G3_zzjgDm;
			parameters[142].Value = model.G3_scjydzxzqhszDm;
			parameters[143].Value = model.G3_djjgDm;
			parameters[144].Value = model.G3_fddbrxm;
			parameters[145].Value = model.G3_dwlsgxDm;
			parameters[146].Value = model.G3_lrrDm;
			parameters[147].Value = model.G3_swdjblbz;
			parameters[148].Value = model.G3_kzztdjlxDm;
			parameters[149].Value = model.G3_djzclxDm;
			parameters[150].Value = model.G3_fddbrsfzjhm;
			parameters[151].Value = model.G3_sjgsdq;
			parameters[152].Value = model.G3_zgswskfjDm;
			parameters[153].Value = model.G3_fjmqybz;
			parameters[154].Value = model.G3_ssdabh;
			parameters[155].Value = model.G3_lrrq;
			parameters[156].Value = model.G3_hhrs;
			parameters[157].Value = model.G3_ggrs;
			parameters[158].Value = model.G3_gytzbl;
			parameters[159].Value = model.G3_zczbbzyje;
			parameters[160].Value = model.G3_jyfw;
			parameters[161].Value = model.G3_zczbbzsje;
			parameters[162].Value = model.G3_gjhdqszDm;
			parameters[163].Value = model.G3_zfjglxDm;
			parameters[164].Value = model.G3_cwfzrsfzjzlDm;
			parameters[165].Value = model.G3_wjcyrs;
			parameters[166].Value = model.G3_cwfzrxm;
			parameters[167].Value = model.G3_bsrxm;
			parameters[168].Value = model.G3_zczbbzeje;
			parameters[169].Value = model.G3_tzzebzyje;
			parameters[170].Value = model.G3_scjydyzbm;
			parameters[171].Value = model.G3_cyrs;
			parameters[172].Value = model.G3_gdgrs;
			parameters[173].Value = model.G3_cwfzrsfzjhm;
			parameters[174].Value = model.G3_zrrtzbl;
			parameters[175].Value = model.G3_ygznsrlxDm;
			parameters[176].Value = model.G3_zcdyzbm;
			parameters[177].Value = model.G3_zczb;
			parameters[178].Value = model.G3_tzze;
			parameters[179].Value = model.G3_scjydlxdh;
			parameters[180].Value = model.G3_wztzbl;
			parameters[181].Value = model.G3_cwfzryddh;
			parameters[182].Value = model.G3_tzzebzeje;
			parameters[183].Value = model.G3_tzzebzsje;
			parameters[184].Value = model.G3_kyslrq;
			parameters[185].Value = model.G3_zzslx;
			parameters[186].Value = model.G3_sdslx;
			parameters[187].Value = model.G3_xfslx;
			parameters[188].Value = model.G3_cwbblx;
			parameters[189].Value = model.G3_sdsndlx;
			parameters[190].Value = model.SFSDSNB;
			parameters[191].Value = model.kqccsztdjbz;
			parameters[192].Value = model.lpdtdm;
			parameters[193].Value = model.lpdtmc;
			parameters[194].Value = model.SFGLYWWLB;
			parameters[195].Value = model.cwfzrxm;
			parameters[196].Value = model.bsrxm;
			parameters[197].Value = model.NSRSBH;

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
		/// 删除一条数据
		/// </summary>
		public bool Delete(string NSRSBH)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Sys_Comp ");
			strSql.Append(" where NSRSBH=@NSRSBH ");
			SqlParameter[] parameters = {
					new SqlParameter("@NSRSBH", SqlDbType.Char,50)			};
			parameters[0].Value = NSRSBH;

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
		/// 批量删除数据（NSRSBHlist为用逗号隔开、带引号的纳税人识别号）
		/// </summary>
		public bool DeleteList(string NSRSBHlist )
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Sys_Comp ");
			strSql.Append(" where NSRSBH in ("+NSRSBHlist + ")  ");
			int rows=DbHelperSQL.ExecuteSql(strSql.ToString());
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
		public Pelbevio.eTax.Common.Model.Sys_Comp GetModel(string NSRSBH)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 NSRSBH,NSRMC,NSRLB,NSRSWJG,ZGSWJG,ZGSWRY_DM,ZZ_YBYWFW,ZZ_SFCPYQY,ZZ_QXSQLD,ZZ_YZLBL,XF_LB,CW_LB,CW_YJNBZ,CW_SB_FS,HYDM,HYDMMX,DJLX,SFXFS,SFSDS,QYSDSYJLB,QYSDSYJBZ,QYSDSYJ_A_YJFS,QYSDSYJ_B_YJFS,QYSDSNLB,QYSDSN_A_KJLX,QYSDSN_B_YJFS,QYSDS_B_SL,SFFJMSDS,SD_SFFZJG,SD_SFFGBFX,SD_SFFSDKDJYW,FWSK_BZ,SFFDQ_BZ,FDQQ,FDQZ,FRXM,ZCDZ,YYDZ,SSYH,KHYH,KHZH,YB,JKBZ,XY,XF_YLLX,XF_SFPTJSCQY,SFHLWNSR,PB_QXBD,PB_TSQKQXBD,PB_XXLBD,PB_ZJSBBZ,SFWHQY,SFDQYHZ,SFFQ,SFMS,YHZCLX,SFDKNCP,SFFZCH,SFZZSFP,SFJDCFP,LSQYLX,DHHM,YYBR_SFJY_YSFW,ZZ_SFGZLD,ZZ_SFXGZSY,ZZ_XGMLX,SFYGZ1,SFYGZ2,SFYGZ3,SFYGZ_KXXM1,SFYGZ_KXXM2,SFYGZ_KXXM3,OD_SB_SBFS,OD_SB_SFCA,OD_SB_ONLINTYPE,OD_SB_JMFS,OD_SFTQSQSJ,OD_SB_KJZG,OD_SB_DLRMC,OD_SB_DLRDZ,OD_SB_JBR,OD_SB_SQR,OD_SB_SMR,OD_SB_DWFZR,OD_SB_CKFZR,OD_SB_FH,OD_SB_ZB,OD_SB_DLSBZJJG,OD_SB_JBRZYZJ,OD_SB_KHRQ,OD_SB_KHR,OD_SB_BZ,CINTIAL,QYDM,CIsDefault,OD_NSLX,OD_SB_SDSXWBZ,FxDjxh,FxGdslxDm,FxgltjDm,FxSwdjlxDm,FxDjzclxDm,FxScjydz,FxNsrztDm,FxZcdzxzqhszDm,FxJdxzDm,FxDwlsgxDm,FxGdghlxDm,FxZgswjDm,FxZgswjMc,FxZgswskfjDm,FxSsglyDm,FxDkdjbz,FxWtdzbz,FxLrrDm,FxZzjgDm,FxFddbrhfzrhyzxm,FxFddbrhfzrhyzsfzjzlDm,FxFddbrhfzrhyzsfzjhm,FxSjgsdq,FxDjrq,FxZzsqylxDm,FxZcdyzbm,FxScjydlxdh,FxHsfsDm,FxCyrs,FxZzjglxDm,FxZczb,FxSsdabh,G3_gdslxDm,G3_Zcdz,G3_fddbrsfzjlxDm,G3_kqccsztdjbz,G3_zgswjDm,G3_scjydz,G3_zcdzxzqhszDm,G3_jdxzDm,G3_gdghlxDm,G3_ssglyDm,G3_nsrztDm,G3_djxh,G3_djrq,G3_zzjgDm,G3_scjydzxzqhszDm,G3_djjgDm,G3_fddbrxm,G3_dwlsgxDm,G3_lrrDm,G3_swdjblbz,G3_kzztdjlxDm,G3_djzclxDm,G3_fddbrsfzjhm,G3_sjgsdq,G3_zgswskfjDm,G3_fjmqybz,G3_ssdabh,G3_lrrq,G3_hhrs,G3_ggrs,G3_gytzbl,G3_zczbbzyje,G3_jyfw,G3_zczbbzsje,G3_gjhdqszDm,G3_zfjglxDm,G3_cwfzrsfzjzlDm,G3_wjcyrs,G3_cwfzrxm,G3_bsrxm,G3_zczbbzeje,G3_tzzebzyje,G3_scjydyzbm,G3_cyrs,G3_gdgrs,G3_cwfzrsfzjhm,G3_zrrtzbl,G3_ygznsrlxDm,G3_zcdyzbm,G3_zczb,G3_tzze,G3_scjydlxdh,G3_wztzbl,G3_cwfzryddh,G3_tzzebzeje,G3_tzzebzsje,G3_kyslrq,G3_zzslx,G3_sdslx,G3_xfslx,G3_cwbblx,G3_sdsndlx,SFSDSNB,kqccsztdjbz,lpdtdm,lpdtmc,SFGLYWWLB,cwfzrxm,bsrxm from Sys_Comp ");
			strSql.Append(" where NSRSBH=@NSRSBH ");
			SqlParameter[] parameters = {
					new SqlParameter("@NSRSBH", SqlDbType.Char,50)			};
			parameters[0].Value = NSRSBH;

			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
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
		public Pelbevio.eTax.Common.Model.Sys_Comp DataRowToModel(DataRow row)
		{
			Pelbevio.eTax.Common.Model.Sys_Comp model=new Pelbevio.eTax.Common.Model.Sys_Comp();
			if (row != null)
			{
				if(row["NSRSBH"]!=null)
				{
					model.NSRSBH=row["NSRSBH"].ToString();
				}
				if(row["NSRMC"]!=null)
				{
					model.NSRMC=row["NSRMC"].ToString();
				}
				if(row["NSRLB"]!=null && row["NSRLB"].ToString()!="")
				{
					model.NSRLB=Convert.ToInt32(row["NSRLB"]);
				}
				if(row["NSRSWJG"]!=null)
				{
					model.NSRSWJG=row["NSRSWJG"].ToString();
				}
				if(row["ZGSWJG"]!=null)
				{
					model.ZGSWJG=row["ZGSWJG"].ToString();
				}
				if(row["ZGSWRY_DM"]!=null)
				{
					model.ZGSWRY_DM=row["ZGSWRY_DM"].ToString();
				}
				if(row["ZZ_YBYWFW"]!=null && row["ZZ_YBYWFW"].ToString()!="")
				{
					model.ZZ_YBYWFW=Convert.ToInt32(row["ZZ_YBYWFW"]);
				}
				if(row["ZZ_SFCPYQY"]!=null && row["ZZ_SFCPYQY"].ToString()!="")
				{
					model.ZZ_SFCPYQY=Convert.ToInt32(row["ZZ_SFCPYQY"]);
				}
				if(row["ZZ_QXSQLD"]!=null && row["ZZ_QXSQLD"].ToString()!="")
				{
					model.ZZ_QXSQLD=Convert.ToInt32(row["ZZ_QXSQLD"]);
				}
				if(row["ZZ_YZLBL"]!=null && row["ZZ_YZLBL"].ToString()!="")
				{
					model.ZZ_YZLBL=Convert.ToDecimal(row["ZZ_YZLBL"]);
				}
				if(row["XF_LB"]!=null && row["XF_LB"].ToString()!="")
				{
					model.XF_LB=Convert.ToInt32(row["XF_LB"]);
				}
				if(row["CW_LB"]!=null && row["CW_LB"].ToString()!="")
				{
					model.CW_LB=Convert.ToInt32(row["CW_LB"]);
				}
				if(row["CW_YJNBZ"]!=null && row["CW_YJNBZ"].ToString()!="")
				{
					model.CW_YJNBZ=Convert.ToInt32(row["CW_YJNBZ"]);
				}
				if(row["CW_SB_FS"]!=null && row["CW_SB_FS"].ToString()!="")
				{
					model.CW_SB_FS=Convert.ToInt32(row["CW_SB_FS"]);
				}
				if(row["HYDM"]!=null)
				{
					model.HYDM=row["HYDM"].ToString();
				}
				if(row["HYDMMX"]!=null)
				{
					model.HYDMMX=row["HYDMMX"].ToString();
				}
				if(row["DJLX"]!=null)
				{
					model.DJLX=row["DJLX"].ToString();
				}
				if(row["SFXFS"]!=null && row["SFXFS"].ToString()!="")
				{
					model.SFXFS=Convert.ToInt32(row["SFXFS"]);
				}
				if(row["SFSDS"]!=null && row["SFSDS"].ToString()!="")
				{
					model.SFSDS=Convert.ToInt32(row["SFSDS"]);
				}
				if(row["QYSDSYJLB"]!=null)
				{
					model.QYSDSYJLB=row["QYSDSYJLB"].ToString();
				}
				if(row["QYSDSYJBZ"]!=null && row["QYSDSYJBZ"].ToString()!="")
				{
					model.QYSDSYJBZ=Convert.ToInt32(row["QYSDSYJBZ"]);
				}
				if(row["QYSDSYJ_A_YJFS"]!=null && row["QYSDSYJ_A_YJFS"].ToString()!="")
				{
					model.QYSDSYJ_A_YJFS=Convert.ToInt32(row["QYSDSYJ_A_YJFS"]);
				}
				if(row["QYSDSYJ_B_YJFS"]!=null && row["QYSDSYJ_B_YJFS"].ToString()!="")
				{
					model.QYSDSYJ_B_YJFS=Convert.ToInt32(row["QYSDSYJ_B_YJFS"]);
				}
				if(row["QYSDSNLB"]!=null)
				{
					model.QYSDSNLB=row["QYSDSNLB"].ToString();
				}
				if(row["QYSDSN_A_KJLX"]!=null && row["QYSDSN_A_KJLX"].ToString()!="")
				{
					model.QYSDSN_A_KJLX=Convert.ToInt32(row["QYSDSN_A_KJLX"]);
				}
				if(row["QYSDSN_B_YJFS"]!=null && row["QYSDSN_B_YJFS"].ToString()!="")
				{
					model.QYSDSN_B_YJFS=Convert.ToInt32(row["QYSDSN_B_YJFS"]);
				}
				if(row["QYSDS_B_SL"]!=null && row["QYSDS_B_SL"].ToString()!="")
				{
					model.QYSDS_B_SL=Convert.ToDecimal(row["QYSDS_B_SL"]);
				}
				if(row["SFFJMSDS"]!=null && row["SFFJMSDS"].ToString()!="")
				{
					model.SFFJMSDS=Convert.ToInt32(row["SFFJMSDS"]);
				}
				if(row["SD_SFFZJG"]!=null && row["SD_SFFZJG"].ToString()!="")
				{
					model.SD_SFFZJG=Convert.ToInt32(row["SD_SFFZJG"]);
				}
				if(row["SD_SFFGBFX"]!=null && row["SD_SFFGBFX"].ToString()!="")
				{
					model.SD_SFFGBFX=Convert.ToInt32(row["SD_SFFGBFX"]);
				}
				if(row["SD_SFFSDKDJYW"]!=null && row["SD_SFFSDKDJYW"].ToString()!="")
				{
					model.SD_SFFSDKDJYW=Convert.ToInt32(row["SD_SFFSDKDJYW"]);
				}
				if(row["FWSK_BZ"]!=null && row["FWSK_BZ"].ToString()!="")
				{
					model.FWSK_BZ=Convert.ToInt32(row["FWSK_BZ"]);
				}
				if(row["SFFDQ_BZ"]!=null && row["SFFDQ_BZ"].ToString()!="")
				{
					model.SFFDQ_BZ=Convert.ToInt32(row["SFFDQ_BZ"]);
				}
				if(row["FDQQ"]!=null && row["FDQQ"].ToString()!="")
				{
					model.FDQQ=Convert.ToDateTime(row["FDQQ"]);
				}
				if(row["FDQZ"]!=null && row["FDQZ"].ToString()!="")
				{
					model.FDQZ=Convert.ToDateTime(row["FDQZ"]);
				}
				if(row["FRXM"]!=null)
				{
					model.FRXM=row["FRXM"].ToString();
				}
				if(row["ZCDZ"]!=null)
				{
					model.ZCDZ=row["ZCDZ"].ToString();
				}
				if(row["YYDZ"]!=null)
				{
					model.YYDZ=row["YYDZ"].ToString();
				}
				if(row["SSYH"]!=null)
				{
					model.SSYH=row["SSYH"].ToString();
				}
				if(row["KHYH"]!=null)
				{
					model.KHYH=row["KHYH"].ToString();
				}
				if(row["KHZH"]!=null)
				{
					model.KHZH=row["KHZH"].ToString();
				}
				if(row["YB"]!=null)
				{
					model.YB=row["YB"].ToString();
				}
				if(row["JKBZ"]!=null && row["JKBZ"].ToString()!="")
				{
					model.JKBZ=Convert.ToInt32(row["JKBZ"]);
				}
				if(row["XY"]!=null && row["XY"].ToString()!="")
				{
					model.XY=Convert.ToInt32(row["XY"]);
				}
				if(row["XF_YLLX"]!=null && row["XF_YLLX"].ToString()!="")
				{
					model.XF_YLLX=Convert.ToInt32(row["XF_YLLX"]);
				}
				if(row["XF_SFPTJSCQY"]!=null && row["XF_SFPTJSCQY"].ToString()!="")
				{
					model.XF_SFPTJSCQY=Convert.ToInt32(row["XF_SFPTJSCQY"]);
				}
				if(row["SFHLWNSR"]!=null && row["SFHLWNSR"].ToString()!="")
				{
					model.SFHLWNSR=Convert.ToInt32(row["SFHLWNSR"]);
				}
				if(row["PB_QXBD"]!=null && row["PB_QXBD"].ToString()!="")
				{
					model.PB_QXBD=Convert.ToInt32(row["PB_QXBD"]);
				}
				if(row["PB_TSQKQXBD"]!=null && row["PB_TSQKQXBD"].ToString()!="")
				{
					model.PB_TSQKQXBD=Convert.ToInt32(row["PB_TSQKQXBD"]);
				}
				if(row["PB_XXLBD"]!=null && row["PB_XXLBD"].ToString()!="")
				{
					model.PB_XXLBD=Convert.ToInt32(row["PB_XXLBD"]);
				}
				if(row["PB_ZJSBBZ"]!=null)
				{
					model.PB_ZJSBBZ=row["PB_ZJSBBZ"].ToString();
				}
				if(row["SFWHQY"]!=null && row["SFWHQY"].ToString()!="")
				{
					model.SFWHQY=Convert.ToInt32(row["SFWHQY"]);
				}
				if(row["SFDQYHZ"]!=null && row["SFDQYHZ"].ToString()!="")
				{
					model.SFDQYHZ=Convert.ToInt32(row["SFDQYHZ"]);
				}
				if(row["SFFQ"]!=null && row["SFFQ"].ToString()!="")
				{
					model.SFFQ=Convert.ToInt32(row["SFFQ"]);
				}
				if(row["SFMS"]!=null && row["SFMS"].ToString()!="")
				{
					model.SFMS=Convert.ToInt32(row["SFMS"]);
				}
				if(row["YHZCLX"]!=null)
				{
					model.YHZCLX=row["YHZCLX"].ToString();
				}
				if(row["SFDKNCP"]!=null && row["SFDKNCP"].ToString()!="")
				{
					model.SFDKNCP=Convert.ToInt32(row["SFDKNCP"]);
				}
				if(row["SFFZCH"]!=null && row["SFFZCH"].ToString()!="")
				{
					model.SFFZCH=Convert.ToInt32(row["SFFZCH"]);
				}
				if(row["SFZZSFP"]!=null && row["SFZZSFP"].ToString()!="")
				{
					model.SFZZSFP=Convert.ToInt32(row["SFZZSFP"]);
				}
				if(row["SFJDCFP"]!=null && row["SFJDCFP"].ToString()!="")
				{
					model.SFJDCFP=Convert.ToInt32(row["SFJDCFP"]);
				}
				if(row["LSQYLX"]!=null && row["LSQYLX"].ToString()!="")
				{
					model.LSQYLX=Convert.ToInt32(row["LSQYLX"]);
				}
				if(row["DHHM"]!=null)
				{
					model.DHHM=row["DHHM"].ToString();
				}
				if(row["YYBR_SFJY_YSFW"]!=null && row["YYBR_SFJY_YSFW"].ToString()!="")
				{
					model.YYBR_SFJY_YSFW=Convert.ToInt32(row["YYBR_SFJY_YSFW"]);
				}
				if(row["ZZ_SFGZLD"]!=null && row["ZZ_SFGZLD"].ToString()!="")
				{
					model.ZZ_SFGZLD=Convert.ToInt32(row["ZZ_SFGZLD"]);
				}
				if(row["ZZ_SFXGZSY"]!=null && row["ZZ_SFXGZSY"].ToString()!="")
				{
					model.ZZ_SFXGZSY=Convert.ToInt32(row["ZZ_SFXGZSY"]);
				}
				if(row["ZZ_XGMLX"]!=null && row["ZZ_XGMLX"].ToString()!="")
				{
					model.ZZ_XGMLX=Convert.ToInt32(row["ZZ_XGMLX"]);
				}
				if(row["SFYGZ1"]!=null && row["SFYGZ1"].ToString()!="")
				{
					model.SFYGZ1=Convert.ToInt32(row["SFYGZ1"]);
				}
				if(row["SFYGZ2"]!=null && row["SFYGZ2"].ToString()!="")
				{
					model.SFYGZ2=Convert.ToInt32(row["SFYGZ2"]);
				}
				if(row["SFYGZ3"]!=null && row["SFYGZ3"].ToString()!="")
				{
					model.SFYGZ3=Convert.ToInt32(row["SFYGZ3"]);
				}
				if(row["SFYGZ_KXXM1"]!=null && row["SFYGZ_KXXM1"].ToString()!="")
				{
					model.SFYGZ_KXXM1=Convert.ToInt32(row["SFYGZ_KXXM1"]);
				}
				if(row["SFYGZ_KXXM2"]!=null && row["SFYGZ_KXXM2"].ToString()!="")
				{
					model.SFYGZ_KXXM2=Convert.ToInt32(row["SFYGZ_KXXM2"]);
				}
				if(row["SFYGZ_KXXM3"]!=null && row["SFYGZ_KXXM3"].ToString()!="")
				{
					model.SFYGZ_KXXM3=Convert.ToInt32(row["SFYGZ_KXXM3"]);
				}
				if(row["OD_SB_SBFS"]!=null && row["OD_SB_SBFS"].ToString()!="")
				{
					model.OD_SB_SBFS=Convert.ToInt32(row["OD_SB_SBFS"]);
				}
				if(row["OD_SB_SFCA"]!=null && row["OD_SB_SFCA"].ToString()!="")
				{
					model.OD_SB_SFCA=Convert.ToInt32(row["OD_SB_SFCA"]);
				}
				if(row["OD_SB_ONLINTYPE"]!=null && row["OD_SB_ONLINTYPE"].ToString()!="")
				{
					model.OD_SB_ONLINTYPE=Convert.ToInt32(row["OD_SB_ONLINTYPE"]);
				}
				if(row["OD_SB_JMFS"]!=null && row["OD_SB_JMFS"].ToString()!="")
				{
					model.OD_SB_JMFS=Convert.ToInt32(row["OD_SB_JMFS"]);
				}
				if(row["OD_SFTQSQSJ"]!=null && row["OD_SFTQSQSJ"].ToString()!="")
				{
					model.OD_SFTQSQSJ=Convert.ToInt32(row["OD_SFTQSQSJ"]);
				}
				if(row["OD_SB_KJZG"]!=null)
				{
					model.OD_SB_KJZG=row["OD_SB_KJZG"].ToString();
				}
				if(row["OD_SB_DLRMC"]!=null)
				{
					model.OD_SB_DLRMC=row["OD_SB_DLRMC"].ToString();
				}
				if(row["OD_SB_DLRDZ"]!=null)
				{
					model.OD_SB_DLRDZ=row["OD_SB_DLRDZ"].ToString();
				}
				if(row["OD_SB_JBR"]!=null)
				{
					model.OD_SB_JBR=row["OD_SB_JBR"].ToString();
				}
				if(row["OD_SB_SQR"]!=null)
				{
					model.OD_SB_SQR=row["OD_SB_SQR"].ToString();
				}
				if(row["OD_SB_SMR"]!=null)
				{
					model.OD_SB_SMR=row["OD_SB_SMR"].ToString();
				}
				if(row["OD_SB_DWFZR"]!=null)
				{
					model.OD_SB_DWFZR=row["OD_SB_DWFZR"].ToString();
				}
				if(row["OD_SB_CKFZR"]!=null)
				{
					model.OD_SB_CKFZR=row["OD_SB_CKFZR"].ToString();
				}
				if(row["OD_SB_FH"]!=null)
				{
					model.OD_SB_FH=row["OD_SB_FH"].ToString();
				}
				if(row["OD_SB_ZB"]!=null)
				{
					model.OD_SB_ZB=row["OD_SB_ZB"].ToString();
				}
				if(row["OD_SB_DLSBZJJG"]!=null)
				{
					model.OD_SB_DLSBZJJG=row["OD_SB_DLSBZJJG"].ToString();
				}
				if(row["OD_SB_JBRZYZJ"]!=null)
				{
					model.OD_SB_JBRZYZJ=row["OD_SB_JBRZYZJ"].ToString();
				}
				if(row["OD_SB_KHRQ"]!=null && row["OD_SB_KHRQ"].ToString()!="")
				{
					model.OD_SB_KHRQ=Convert.ToDateTime(row["OD_SB_KHRQ"]);
				}
				if(row["OD_SB_KHR"]!=null)
				{
					model.OD_SB_KHR=row["OD_SB_KHR"].ToString();
				}
				if(row["OD_SB_BZ"]!=null)
				{
					model.OD_SB_BZ=row["OD_SB_BZ"].ToString();
				}
				if(row["CINTIAL"]!=null && row["CINTIAL"].ToString()!="")
				{
					model.CINTIAL=Convert.ToInt32(row["CINTIAL"]);
				}
				if(row["QYDM"]!=null && row["QYDM"].ToString()!="")
				{
					model.QYDM=Convert.ToInt32(row["QYDM"]);
				}
				if(row["CIsDefault"]!=null && row["CIsDefault"].ToString()!="")
				{
					model.CIsDefault=Convert.ToInt32(row["CIsDefault"]);
				}
				if(row["OD_NSLX"]!=null)
				{
					model.OD_NSLX=row["OD_NSLX"].ToString();
				}
				if(row["OD_SB_SDSXWBZ"]!=null && row["OD_SB_SDSXWBZ"].ToString()!="")
				{
					model.OD_SB_SDSXWBZ=Convert.ToInt32(row["OD_SB_SDSXWBZ"]);
				}
				if(row["FxDjxh"]!=null)
				{
					model.FxDjxh=row["FxDjxh"].ToString();
				}
				if(row["FxGdslxDm"]!=null)
				{
					model.FxGdslxDm=row["FxGdslxDm"].ToString();
				}
				if(row["FxgltjDm"]!=null)
				{
					model.FxgltjDm=row["FxgltjDm"].ToString();
				}
				if(row["FxSwdjlxDm"]!=null)
				{
					model.FxSwdjlxDm=row["FxSwdjlxDm"].ToString();
				}
				if(row["FxDjzclxDm"]!=null)
				{
					model.FxDjzclxDm=row["FxDjzclxDm"].ToString();
				}
				if(row["FxScjydz"]!=null)
				{
					model.FxScjydz=row["FxScjydz"].ToString();
				}
				if(row["FxNsrztDm"]!=null)
				{
					model.FxNsrztDm=row["FxNsrztDm"].ToString();
				}
				if(row["FxZcdzxzqhszDm"]!=null)
				{
					model.FxZcdzxzqhszDm=row["FxZcdzxzqhszDm"].ToString();
				}
				if(row["FxJdxzDm"]!=null)
				{
					model.FxJdxzDm=row["FxJdxzDm"].ToString();
				}
				if(row["FxDwlsgxDm"]!=null)
				{
					model.FxDwlsgxDm=row["FxDwlsgxDm"].ToString();
				}
				if(row["FxGdghlxDm"]!=null)
				{
					model.FxGdghlxDm=row["FxGdghlxDm"].ToString();
				}
				if(row["FxZgswjDm"]!=null)
				{
					model.FxZgswjDm=row["FxZgswjDm"].ToString();
				}
				if(row["FxZgswjMc"]!=null)
				{
					model.FxZgswjMc=row["FxZgswjMc"].ToString();
				}
				if(row["FxZgswskfjDm"]!=null)
				{
					model.FxZgswskfjDm=row["FxZgswskfjDm"].ToString();
				}
				if(row["FxSsglyDm"]!=null)
				{
					model.FxSsglyDm=row["FxSsglyDm"].ToString();
				}
				if(row["FxDkdjbz"]!=null)
				{
					model.FxDkdjbz=row["FxDkdjbz"].ToString();
				}
				if(row["FxWtdzbz"]!=null)
				{
					model.FxWtdzbz=row["FxWtdzbz"].ToString();
				}
				if(row["FxLrrDm"]!=null)
				{
					model.FxLrrDm=row["FxLrrDm"].ToString();
				}
				if(row["FxZzjgDm"]!=null)
				{
					model.FxZzjgDm=row["FxZzjgDm"].ToString();
				}
				if(row["FxFddbrhfzrhyzxm"]!=null)
				{
					model.FxFddbrhfzrhyzxm=row["FxFddbrhfzrhyzxm"].ToString();
				}
				if(row["FxFddbrhfzrhyzsfzjzlDm"]!=null)
				{
					model.FxFddbrhfzrhyzsfzjzlDm=row["FxFddbrhfzrhyzsfzjzlDm"].ToString();
				}
				if(row["FxFddbrhfzrhyzsfzjhm"]!=null)
				{
					model.FxFddbrhfzrhyzsfzjhm=row["FxFddbrhfzrhyzsfzjhm"].ToString();
				}
				if(row["FxSjgsdq"]!=null)
				{
					model.FxSjgsdq=row["FxSjgsdq"].ToString();
				}
				if(row["FxDjrq"]!=null && row["FxDjrq"].ToString()!="")
				{
					model.FxDjrq=Convert.ToDateTime(row["FxDjrq"]);
				}
				if(row["FxZzsqylxDm"]!=null)
				{
					model.FxZzsqylxDm=row["FxZzsqylxDm"].ToString();
				}
				if(row["FxZcdyzbm"]!=null)
				{
					model.FxZcdyzbm=row["FxZcdyzbm"].ToString();
				}
				if(row["FxScjydlxdh"]!=null)
				{
					model.FxScjydlxdh=row["FxScjydlxdh"].ToString();
				}
				if(row["FxHsfsDm"]!=null)
				{
					model.FxHsfsDm=row["FxHsfsDm"].ToString();
				}
				if(row["FxCyrs"]!=null)
				{
					model.FxCyrs=row["FxCyrs"].ToString();
				}
				if(row["FxZzjglxDm"]!=null)
				{
					model.FxZzjglxDm=row["FxZzjglxDm"].ToString();
				}
				if(row["FxZczb"]!=null)
				{
					model.FxZczb=row["FxZczb"].ToString();
				}
				if(row["FxSsdabh"]!=null)
				{
					model.FxSsdabh=row["FxSsdabh"].ToString();
				}
				if(row["G3_gdslxDm"]!=null && row["G3_gdslxDm"].ToString()!="")
				{
					model.G3_gdslxDm=Convert.ToInt32(row["G3_gdslxDm"]);
				}
				if(row["G3_Zcdz"]!=null)
				{
					model.G3_Zcdz=row["G3_Zcdz"].ToString();
				}
				if(row["G3_fddbrsfzjlxDm"]!=null)
				{
					model.G3_fddbrsfzjlxDm=row["G3_fddbrsfzjlxDm"].ToString();
				}
				if(row["G3_kqccsztdjbz"]!=null)
				{
					model.G3_kqccsztdjbz=row["G3_kqccsztdjbz"].ToString();
				}
				if(row["G3_zgswjDm"]!=null)
				{
					model.G3_zgswjDm=row["G3_zgswjDm"].ToString();
				}
				if(row["G3_scjydz"]!=null)
				{
					model.G3_scjydz=row["G3_scjydz"].ToString();
				}
				if(row["G3_zcdzxzqhszDm"]!=null)
				{
					model.G3_zcdzxzqhszDm=row["G3_zcdzxzqhszDm"].ToString();
				}
				if(row["G3_jdxzDm"]!=null)
				{
					model.G3_jdxzDm=row["G3_jdxzDm"].ToString();
				}
				if(row["G3_gdghlxDm"]!=null && row["G3_gdghlxDm"].ToString()!="")
				{
					model.G3_gdghlxDm=Convert.ToInt32(row["G3_gdghlxDm"]);
				}
				if(row["G3_ssglyDm"]!=null)
				{
					model.G3_ssglyDm=row["G3_ssglyDm"].ToString();
				}
				if(row["G3_nsrztDm"]!=null)
				{
					model.G3_nsrztDm=row["G3_nsrztDm"].ToString();
				}
				if(row["G3_djxh"]!=null)
				{
					model.G3_djxh=row["G3_djxh"].ToString();
				}
				if(row["G3_djrq"]!=null)
				{
					model.G3_djrq=row["G3_djrq"].ToString();
				}
				if(row["G3_zzjgDm"]!=null)
				{
					model.G3_zzjgDm=row["G3_zzjgDm"].ToString();
				}
				if(row["G3_scjydzxzqhszDm"]!=null)
				{
					model.G3_scjydzxzqhszDm=row["G3_scjydzxzqhszDm"].ToString();
				}
				if(row["G3_djjgDm"]!=null)
				{
					model.G3_djjgDm=row["G3_djjgDm"].ToString();
				}
				if(row["G3_fddbrxm"]!=null)
				{
					model.G3_fddbrxm=row["G3_fddbrxm"].ToString();
				}
				if(row["G3_dwlsgxDm"]!=null)
				{
					model.G3_dwlsgxDm=row["G3_dwlsgxDm"].ToString();
				}
				if(row["G3_lrrDm"]!=null)
				{
					model.G3_lrrDm=row["G3_lrrDm"].ToString();
				}
				if(row["G3_swdjblbz"]!=null)
				{
					model.G3_swdjblbz=row["G3_swdjblbz"].ToString();
				}
				if(row["G3_kzztdjlxDm"]!=null)
				{
					model.G3_kzztdjlxDm=row["G3_kzztdjlxDm"].ToString();
				}
				if(row["G3_djzclxDm"]!=null)
				{
					model.G3_djzclxDm=row["G3_djzclxDm"].ToString();
				}
				if(row["G3_fddbrsfzjhm"]!=null)
				{
					model.G3_fddbrsfzjhm=row["G3_fddbrsfzjhm"].ToString();
				}
				if(row["G3_sjgsdq"]!=null)
				{
					model.G3_sjgsdq=row["G3_sjgsdq"].ToString();
				}
				if(row["G3_zgswskfjDm"]!=null)
				{
					model.G3_zgswskfjDm=row["G3_zgswskfjDm"].ToString();
				}
				if(row["G3_fjmqybz"]!=null)
				{
					model.G3_fjmqybz=row["G3_fjmqybz"].ToString();
				}
				if(row["G3_ssdabh"]!=null)
				{
					model.G3_ssdabh=row["G3_ssdabh"].ToString();
				}
				if(row["G3_lrrq"]!=null)
				{
					model.G3_lrrq=row["G3_lrrq"].ToString();
				}
				if(row["G3_hhrs"]!=null && row["G3_hhrs"].ToString()!="")
				{
					model.G3_hhrs=Convert.ToInt32(row["G3_hhrs"]);
				}
				if(row["G3_ggrs"]!=null && row["G3_ggrs"].ToString()!="")
				{
					model.G3_ggrs=Convert.ToInt32(row["G3_ggrs"]);
				}
				if(row["G3_gytzbl"]!=null && row["G3_gytzbl"].ToString()!="")
				{
					model.G3_gytzbl=Convert.ToDecimal(row["G3_gytzbl"]);
				}
				if(row["G3_zczbbzyje"]!=null && row["G3_zczbbzyje"].ToString()!="")
				{
					model.G3_zczbbzyje=Convert.ToDecimal(row["G3_zczbbzyje"]);
				}
				if(row["G3_jyfw"]!=null)
				{
					model.G3_jyfw=row["G3_jyfw"].ToString();
				}
				if(row["G3_zczbbzsje"]!=null && row["G3_zczbbzsje"].ToString()!="")
				{
					model.G3_zczbbzsje=Convert.ToDecimal(row["G3_zczbbzsje"]);
				}
				if(row["G3_gjhdqszDm"]!=null)
				{
					model.G3_gjhdqszDm=row["G3_gjhdqszDm"].ToString();
				}
				if(row["G3_zfjglxDm"]!=null && row["G3_zfjglxDm"].ToString()!="")
				{
					model.G3_zfjglxDm=Convert.ToInt32(row["G3_zfjglxDm"]);
				}
				if(row["G3_cwfzrsfzjzlDm"]!=null)
				{
					model.G3_cwfzrsfzjzlDm=row["G3_cwfzrsfzjzlDm"].ToString();
				}
				if(row["G3_wjcyrs"]!=null && row["G3_wjcyrs"].ToString()!="")
				{
					model.G3_wjcyrs=Convert.ToInt32(row["G3_wjcyrs"]);
				}
				if(row["G3_cwfzrxm"]!=null)
				{
					model.G3_cwfzrxm=row["G3_cwfzrxm"].ToString();
				}
				if(row["G3_bsrxm"]!=null)
				{
					model.G3_bsrxm=row["G3_bsrxm"].ToString();
				}
				if(row["G3_zczbbzeje"]!=null && row["G3_zczbbzeje"].ToString()!="")
				{
					model.G3_zczbbzeje=Convert.ToDecimal(row["G3_zczbbzeje"]);
				}
				if(row["G3_tzzebzyje"]!=null && row["G3_tzzebzyje"].ToString()!="")
				{
					model.G3_tzzebzyje=Convert.ToDecimal(row["G3_tzzebzyje"]);
				}
				if(row["G3_scjydyzbm"]!=null)
				{
					model.G3_scjydyzbm=row["G3_scjydyzbm"].ToString();
				}
				if(row["G3_cyrs"]!=null && row["G3_cyrs"].ToString()!="")
				{
					model.G3_cyrs=Convert.ToInt32(row["G3_cyrs"]);
				}
				if(row["G3_gdgrs"]!=null && row["G3_gdgrs"].ToString()!="")
				{
					model.G3_gdgrs=Convert.ToInt32(row["G3_gdgrs"]);
				}
				if(row["G3_cwfzrsfzjhm"]!=null)
				{
					model.G3_cwfzrsfzjhm=row["G3_cwfzrsfzjhm"].ToString();
				}
				if(row["G3_zrrtzbl"]!=null && row["G3_zrrtzbl"].ToString()!="")
				{
					model.G3_zrrtzbl=Convert.ToDecimal(row["G3_zrrtzbl"]);
				}
				if(row["G3_ygznsrlxDm"]!=null)
				{
					model.G3_ygznsrlxDm=row["G3_ygznsrlxDm"].ToString();
				}
				if(row["G3_zcdyzbm"]!=null)
				{
					model.G3_zcdyzbm=row["G3_zcdyzbm"].ToString();
				}
				if(row["G3_zczb"]!=null && row["G3_zczb"].ToString()!="")
				{
					model.G3_zczb=Convert.ToDecimal(row["G3_zczb"]);
				}
				if(row["G3_tzze"]!=null && row["G3_tzze"].ToString()!="")
				{
					model.G3_tzze=Convert.ToDecimal(row["G3_tzze"]);
				}
				if(row["G3_scjydlxdh"]!=null)
				{
					model.G3_scjydlxdh=row["G3_scjydlxdh"].ToString();
				}
				if(row["G3_wztzbl"]!=null && row["G3_wztzbl"].ToString()!="")
				{
					model.G3_wztzbl=Convert.ToDecimal(row["G3_wztzbl"]);
				}
				if(row["G3_cwfzryddh"]!=null)
				{
					model.G3_cwfzryddh=row["G3_cwfzryddh"].ToString();
				}
				if(row["G3_tzzebzeje"]!=null && row["G3_tzzebzeje"].ToString()!="")
				{
					model.G3_tzzebzeje=Convert.ToDecimal(row["G3_tzzebzeje"]);
				}
				if(row["G3_tzzebzsje"]!=null && row["G3_tzzebzsje"].ToString()!="")
				{
					model.G3_tzzebzsje=Convert.ToDecimal(row["G3_tzzebzsje"]);
				}
				if(row["G3_kyslrq"]!=null)
				{
					model.G3_kyslrq=row["G3_kyslrq"].ToString();
				}
				if(row["G3_zzslx"]!=null)
				{
					model.G3_zzslx=row["G3_zzslx"].ToString();
				}
				if(row["G3_sdslx"]!=null)
				{
					model.G3_sdslx=row["G3_sdslx"].ToString();
				}
				if(row["G3_xfslx"]!=null && row["G3_xfslx"].ToString()!="")
				{
					model.G3_xfslx=Convert.ToInt32(row["G3_xfslx"]);
				}
				if(row["G3_cwbblx"]!=null && row["G3_cwbblx"].ToString()!="")
				{
					model.G3_cwbblx=Convert.ToInt32(row["G3_cwbblx"]);
				}
				if(row["G3_sdsndlx"]!=null)
				{
					model.G3_sdsndlx=row["G3_sdsndlx"].ToString();
				}
				if(row["SFSDSNB"]!=null && row["SFSDSNB"].ToString()!="")
				{
					model.SFSDSNB=Convert.ToInt32(row["SFSDSNB"]);
				}
				if(row["kqccsztdjbz"]!=null)
				{
					model.kqccsztdjbz=row["kqccsztdjbz"].ToString();
				}
				if(row["lpdtdm"]!=null)
				{
					model.lpdtdm=row["lpdtdm"].ToString();
				}
				if(row["lpdtmc"]!=null)
				{
					model.lpdtmc=row["lpdtmc"].ToString();
				}
				if(row["SFGLYWWLB"]!=null && row["SFGLYWWLB"].ToString()!="")
				{
					model.SFGLYWWLB=Convert.ToInt32(row["SFGLYWWLB"]);
				}
				if(row["cwfzrxm"]!=null)
				{
					model.cwfzrxm=row["cwfzrxm"].ToString();
				}
				if(row["bsrxm"]!=null)
				{
					model.bsrxm=row["bsrxm"].ToString();
				}
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select NSRSBH,NSRMC,NSRLB,NSRSWJG,ZGSWJG,ZGSWRY_DM,ZZ_YBYWFW,ZZ_SFCPYQY,ZZ_QXSQLD,ZZ_YZLBL,XF_LB,CW_LB,CW_YJNBZ,CW_SB_FS,HYDM,HYDMMX,DJLX,SFXFS,SFSDS,QYSDSYJLB,QYSDSYJBZ,QYSDSYJ_A_YJFS,QYSDSYJ_B_YJFS,QYSDSNLB,QYSDSN_A_KJLX,QYSDSN_B_YJFS,QYSDS_B_SL,SFFJMSDS,SD_SFFZJG,SD_SFFGBFX,SD_SFFSDKDJYW,FWSK_BZ,SFFDQ_BZ,FDQQ,FDQZ,FRXM,ZCDZ,YYDZ,SSYH,KHYH,KHZH,YB,JKBZ,XY,XF_YLLX,XF_SFPTJSCQY,SFHLWNSR,PB_QXBD,PB_TSQKQXBD,PB_XXLBD,PB_ZJSBBZ,SFWHQY,SFDQYHZ,SFFQ,SFMS,YHZCLX,SFDKNCP,SFFZCH,SFZZSFP,SFJDCFP,LSQYLX,DHHM,YYBR_SFJY_YSFW,ZZ_SFGZLD,ZZ_SFXGZSY,ZZ_XGMLX,SFYGZ1,SFYGZ2,SFYGZ3,SFYGZ_KXXM1,SFYGZ_KXXM2,SFYGZ_KXXM3,OD_SB_SBFS,OD_SB_SFCA,OD_SB_ONLINTYPE,OD_SB_JMFS,OD_SFTQSQSJ,OD_SB_KJZG,OD_SB_DLRMC,OD_SB_DLRDZ,OD_SB_JBR,OD_SB_SQR,OD_SB_SMR,OD_SB_DWFZR,OD_SB_CKFZR,OD_SB_FH,OD_SB_ZB,OD_SB_DLSBZJJG,OD_SB_JBRZYZJ,OD_SB_KHRQ,OD_SB_KHR,OD_SB_BZ,CINTIAL,QYDM,CIsDefault,OD_NSLX,OD_SB_SDSXWBZ,FxDjxh,FxGdslxDm,FxgltjDm,FxSwdjlxDm,FxDjzclxDm,FxScjydz,FxNsrztDm,FxZcdzxzqhszDm,FxJdxzDm,FxDwlsgxDm,FxGdghlxDm,FxZgswjDm,FxZgswjMc,FxZgswskfjDm,FxSsglyDm,FxDkdjbz,FxWtdzbz,FxLrrDm,FxZzjgDm,FxFddbrhfzrhyzxm,FxFddbrhfzrhyzsfzjzlDm,FxFddbrhfzrhyzsfzjhm,FxSjgsdq,FxDjrq,FxZzsqylxDm,FxZcdyzbm,FxScjydlxdh,FxHsfsDm,FxCyrs,FxZzjglxDm,FxZczb,FxSsdabh,G3_gdslxDm,G3_Zcdz,G3_fddbrsfzjlxDm,G3_kqccsztdjbz,G3_zgswjDm,G3_scjydz,G3_zcdzxzqhszDm,G3_jdxzDm,G3_gdghlxDm,G3_ssglyDm,G3_nsrztDm,G3_djxh,G3_djrq,G3_zzjgDm,G3_scjydzxzqhszDm,G3_djjgDm,G3_fddbrxm,G3_dwlsgxDm,G3_lrrDm,G3_swdjblbz,G3_kzztdjlxDm,G3_djzclxDm,G3_fddbrsfzjhm,G3_sjgsdq,G3_zgswskfjDm,G3_fjmqybz,G3_ssdabh,G3_lrrq,G3_hhrs,G3_ggrs,G3_gytzbl,G3_zczbbzyje,G3_jyfw,G3_zczbbzsje,G3_gjhdqszDm,G3_zfjglxDm,G3_cwfzrsfzjzlDm,G3_wjcyrs,G3_cwfzrxm,G3_bsrxm,G3_zczbbzeje,G3_tzzebzyje,G3_scjydyzbm,G3_cyrs,G3_gdgrs,G3_cwfzrsfzjhm,G3_zrrtzbl,G3_ygznsrlxDm,G3_zcdyzbm,G3_zczb,G3_tzze,G3_scjydlxdh,G3_wztzbl,G3_cwfzryddh,G3_tzzebzeje,G3_tzzebzsje,G3_kyslrq,G3_zzslx,G3_sdslx,G3_xfslx,G3_cwbblx,G3_sdsndlx,SFSDSNB,kqccsztdjbz,lpdtdm,lpdtmc,SFGLYWWLB,cwfzrxm,bsrxm ");
			strSql.Append(" FROM Sys_Comp ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" NSRSBH,NSRMC,NSRLB,NSRSWJG,ZGSWJG,ZGSWRY_DM,ZZ_YBYWFW,ZZ_SFCPYQY,ZZ_QXSQLD,ZZ_YZLBL,XF_LB,CW_LB,CW_YJNBZ,CW_SB_FS,HYDM,HYDMMX,DJLX,SFXFS,SFSDS,QYSDSYJLB,QYSDSYJBZ,QYSDSYJ_A_YJFS,QYSDSYJ_B_YJFS,QYSDSNLB,QYSDSN_A_KJLX,QYSDSN_B_YJFS,QYSDS_B_SL,SFFJMSDS,SD_SFFZJG,SD_SFFGBFX,SD_SFFSDKDJYW,FWSK_BZ,SFFDQ_BZ,FDQQ,FDQZ,FRXM,ZCDZ,YYDZ,SSYH,KHYH,KHZH,YB,JKBZ,XY,XF_YLLX,XF_SFPTJSCQY,SFHLWNSR,PB_QXBD,PB_TSQKQXBD,PB_XXLBD,PB_ZJSBBZ,SFWHQY,SFDQYHZ,SFFQ,SFMS,YHZCLX,SFDKNCP,SFFZCH,SFZZSFP,SFJDCFP,LSQYLX,DHHM,YYBR_SFJY_YSFW,ZZ_SFGZLD,ZZ_SFXGZSY,ZZ_XGMLX,SFYGZ1,SFYGZ2,SFYGZ3,SFYGZ_KXXM1,SFYGZ_KXXM2,SFYGZ_KXXM3,OD_SB_SBFS,OD_SB_SFCA,OD_SB_ONLINTYPE,OD_SB_JMFS,OD_SFTQSQSJ,OD_SB_KJZG,OD_SB_DLRMC,OD_SB_DLRDZ,OD_SB_JBR,OD_SB_SQR,OD_SB_SMR,OD_SB_DWFZR,OD_SB_CKFZR,OD_SB_FH,OD_SB_ZB,OD_SB_DLSBZJJG,OD_SB_JBRZYZJ,OD_SB_KHRQ,OD_SB_KHR,OD_SB_BZ,CINTIAL,QYDM,CIsDefault,OD_NSLX,OD_SB_SDSXWBZ,FxDjxh,FxGdslxDm,FxgltjDm,FxSwdjlxDm,FxDjzclxDm,FxScjydz,FxNsrztDm,FxZcdzxzqhszDm,FxJdxzDm,FxDwlsgxDm,FxGdghlxDm,FxZgswjDm,FxZgswjMc,FxZgswskfjDm,FxSsglyDm,FxDkdjbz,FxWtdzbz,FxLrrDm,FxZzjgDm,FxFddbrhfzrhyzxm,FxFddbrhfzrhyzsfzjzlDm,FxFddbrhfzrhyzsfzjhm,FxSjgsdq,FxDjrq,FxZzsqylxDm,FxZcdyzbm,FxScjydlxdh,FxHsfsDm,FxCyrs,FxZzjglxDm,FxZczb,FxSsdabh,G3_gdslxDm,G3_Zcdz,G3_fddbrsfzjlxDm,G3_kqccsztdjbz,G3_zgswjDm,G3_scjydz,G3_zcdzxzqhszDm,G3_jdxzDm,G3_gdghlxDm,G3_ssglyDm,G3_nsrztDm,G3_djxh,G3_djrq,G3_zzjgDm,G3_scjydzxzqhszDm,G3_djjgDm,G3_fddbrxm,G3_dwlsgxDm,G3_lrrDm,G3_swdjblbz,G3_kzztdjlxDm,G3_djzclxDm,G3_fddbrsfzjhm,G3_sjgsdq,G3_zgswskfjDm,G3_fjmqybz,G3_ssdabh,G3_lrrq,G3_hhrs,G3_ggrs,G3_gytzbl,G3_zczbbzyje,G3_jyfw,G3_zczbbzsje,G3_gjhdqszDm,G3_zfjglxDm,G3_cwfzrsfzjzlDm,G3_wjcyrs,G3_cwfzrxm,G3_bsrxm,G3_zczbbzeje,G3_tzzebzyje,G3_scjydyzbm,G3_cyrs,G3_gdgrs,G3_cwfzrsfzjhm,G3_zrrtzbl,G3_ygznsrlxDm,G3_zcdyzbm,G3_zczb,G3_tzze,G3_scjydlxdh,G3_wztzbl,G3_cwfzryddh,G3_tzzebzeje,G3_tzzebzsje,G3_kyslrq,G3_zzslx,G3_sdslx,G3_xfslx,G3_cwbblx,G3_sdsndlx,SFSDSNB,kqccsztdjbz,lpdtdm,lpdtmc,SFGLYWWLB,cwfzrxm,bsrxm ");
			strSql.Append(" FROM Sys_Comp ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			strSql.Append(" order by " + filedOrder);
			return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM Sys_Comp ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			object obj = DbHelperSQL.GetSingle(strSql.ToString());
			if (obj == null)
			{
				return 0;
			}
			else
			{
				return Convert.ToInt32(obj);
			}
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM ( ");
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				strSql.Append("order by T." + orderby );
			}
			else
			{
				strSql.Append("order by T.NSRSBH desc");
			}
			strSql.Append(")AS Row, T.*  from Sys_Comp T ");
			if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
			strSql.Append(" ) TT");
			strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
			return DbHelperSQL.Query(strSql.ToString());
		}
		#endregion  BasicMethod
	}
}
