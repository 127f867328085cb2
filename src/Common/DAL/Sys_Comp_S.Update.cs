/*
 * Writes the fields of a Sys_Comp_S model back to the Sys_Comp_S table with one parameterized
 * UPDATE statement. Update builds the statement text one column at a time and declares a typed
 * SqlParameter for each placeholder. It then copies each model property into the parameter at the
 * same array index and passes the text and parameters to DbHelperSQL.ExecuteSql. Rows are found by
 * the combination of NSRSBH, FxDjxh and G3_gdslxDm. These three appear only in the WHERE clause,
 * so this method never changes them. The result is true when ExecuteSql reports more than zero
 * rows and false otherwise.
 */
using System;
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
		/// 更新一条数据
		/// </summary>
		public bool Update(Pelbevio.eTax.Common.Model.Sys_Comp_S model)
		{
			// The statement is built from fixed text only, and no model value is ever concatenated
			// into it. Every value reaches the server through a named parameter, so quotes or
			// other SQL characters inside model strings stay data. The builder holds 196
			// "column=@column" assignments followed by a three-part WHERE clause.
			StringBuilder strSql=new StringBuilder();
			// The trailing space after "set" keeps the first column name apart from the keyword.
			// Without it the text would read "setNSRMC=@NSRMC", and the server would reject that
			// as a syntax error.
			strSql.Append("update Sys_Comp_S set ");
			// Each SET fragment names a placeholder that must exactly match the name of one entry
			// in the parameters array below. If a placeholder has no matching parameter, the
			// server rejects the whole command, because the variable was never declared. Every
			// fragment except the last ends with a comma, so a new column must be added with its
			// own comma before SFWTDZ, or as a new last entry that moves the comma.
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
			strSql.Append("FxGdslxDm=@FxGdslxDm,");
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
			strSql.Append("FxgltjDm=@FxgltjDm,");
			// The G3_ columns begin here, after the Fx columns. Both groups are written in the
			// same statement, so one call overwrites both sets of values together, and neither
			// group can be updated alone through this method.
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
			// kqccsztdjbz is a separate column from G3_kqccsztdjbz in the G3 group. Each has its
			// own placeholder and model property, so setting one on the model does not carry over
			// to the other.
			strSql.Append("SFSDSNB=@SFSDSNB,");
			strSql.Append("kqccsztdjbz=@kqccsztdjbz,");
			strSql.Append("lpdtdm=@lpdtdm,");
			strSql.Append("lpdtmc=@lpdtmc,");
			strSql.Append("IsKH=@IsKH,");
			strSql.Append("SFZDSY=@SFZDSY,");
			strSql.Append("SFGLYWWLB=@SFGLYWWLB,");
			// This is the only SET fragment without a trailing comma, because it must be the last
			// assignment before WHERE. A comma left here would put ", where" into the text and
			// make the statement fail to parse.
			strSql.Append("SFWTDZ=@SFWTDZ");
			// The leading space is required because the previous fragment ends with "@SFWTDZ" and
			// no space, giving "...SFWTDZ=@SFWTDZ where NSRSBH=...". The three conditions are
			// joined with AND, so a row is touched only when all three key values match at once. A
			// record that shares only NSRSBH with the model is left unchanged.
			strSql.Append(" where NSRSBH=@NSRSBH and FxDjxh=@FxDjxh and G3_gdslxDm=@G3_gdslxDm ");
			// The array holds 199 parameters. Indices 0 to 195 feed the 196 SET placeholders in
			// the same order as the text, and indices 196 to 198 are the three WHERE keys.
			// SqlClient binds by name, not position. So the order only matters for the index-based
			// assignments below: parameters[n] must be the entry whose name matches the property
			// written into it, or a value is silently stored under another column.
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
					new SqlParameter("@FxGdslxDm", SqlDbType.Char,10),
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
					new SqlParameter("@FxgltjDm", SqlDbType.Char,50),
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
					new SqlParameter("@IsKH", SqlDbType.Char,10),
					new SqlParameter("@SFZDSY", SqlDbType.Int,4),
					new SqlParameter("@SFGLYWWLB", SqlDbType.Int,4),
					new SqlParameter("@SFWTDZ", SqlDbType.Int,4),
					new SqlParameter("@NSRSBH", SqlDbType.Char,50),
					new SqlParameter("@FxDjxh", SqlDbType.Char,100),
					new SqlParameter("@G3_gdslxDm", SqlDbType.Int,4)};
			// Every settable column gets a value from the model, so the update replaces the whole
			// row rather than only the fields a caller changed. A property left at its default
			// overwrites whatever the row held. If a property holds a C# null, SqlClient treats
			// the parameter as not supplied rather than as SQL NULL, and the command fails when it
			// runs.
			parameters[0].Value = model.NSRMC;
			parameters[1].Value = model.NSRLB;
			parameters[2].Value = model.NSRSWJG;
			parameters[3].Value = model.ZGSWJG;
			parameters[4].Value = model.ZGSWRY_DM;
			// The many Int,4 parameters from here on carry their values as Int32. The size
			// argument has no effect for this fixed-width type. A model value that cannot convert
			// to Int32 makes execution throw instead of writing a partial row.
			parameters[5].Value = model.ZZ_YBYWFW;
			parameters[6].Value = model.ZZ_SFCPYQY;
			parameters[7].Value = model.ZZ_QXSQLD;
			// ZZ_YZLBL is sent as SqlDbType.Float, an 8-byte double. Decimal fractions may
			// therefore be stored as the nearest binary value rather than exactly. For example,
			// 0.1 becomes a value that is very close to 0.1 but not equal to it.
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
			// QYSDS_B_SL is also a Float parameter, so it has the same approximate binary storage
			// as ZZ_YZLBL, unlike the Decimal parameters in the G3 group.
			parameters[25].Value = model.QYSDS_B_SL;
			parameters[26].Value = model.SFFJMSDS;
			parameters[27].Value = model.SD_SFFZJG;
			parameters[28].Value = model.SD_SFFGBFX;
			parameters[29].Value = model.SD_SFFSDKDJYW;
			parameters[30].Value = model.FWSK_BZ;
			parameters[31].Value = model.SFFDQ_BZ;
			// FDQQ, FDQZ, OD_SB_KHRQ and FxDjrq are SqlDbType.DateTime parameters. SQL Server's
			// datetime type has a narrower range than .NET DateTime. A model value earlier than
			// the first day datetime can hold, such as DateTime.MinValue, raises an overflow when
			// the command executes, and no row is updated.
			parameters[32].Value = model.FDQQ;
			parameters[33].Value = model.FDQZ;
			// Char parameters that have a size send at most that many characters, so a longer
			// string is cut to fit. For example, FRXM was declared Char,50, so only the first 50
			// characters of a 60-character value reach the table. ZCDZ and YYDZ are limited to 80.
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
			// FxGdslxDm is an ordinary SET column declared as Char,10. It is not the key
			// G3_gdslxDm, which appears only in the WHERE clause as an Int, so changing FxGdslxDm
			// on the model does change the stored row.
			parameters[96].Value = model.FxGdslxDm;
			parameters[97].Value = model.FxSwdjlxDm;
			parameters[98].Value = model.FxDjzclxDm;
			parameters[99].Value = model.FxScjydz;
			parameters[100].Value = model.FxNsrztDm;
			parameters[101].Value = model.FxZcdzxzqhszDm;
			parameters[102].Value = model.FxJdxzDm;
			parameters[103].Value = model.FxDwlsgxDm;
			parameters[104].Value = model.FxGdghlxDm;
			parameters[105].Value = model.FxZgswjDm;
			parameters[106].Value = model.FxZgswjMc;
			parameters[107].Value = model.FxZgswskfjDm;
			parameters[108].Value = model.FxSsglyDm;
			parameters[109].Value = model.FxDkdjbz;
			parameters[110].Value = model.FxWtdzbz;
			parameters[111].Value = model.FxLrrDm;
			parameters[112].Value = model.FxZzjgDm;
			parameters[113].Value = model.FxFddbrhfzrhyzxm;
			parameters[114].Value = model.FxFddbrhfzrhyzsfzjzlDm;
			parameters[115].Value = model.FxFddbrhfzrhyzsfzjhm;
			parameters[116].Value = model.FxSjgsdq;
			parameters[117].Value = model.FxDjrq;
			parameters[118].Value = model.FxZzsqylxDm;
			parameters[119].Value = model.FxZcdyzbm;
			parameters[120].Value = model.FxScjydlxdh;
			parameters[121].Value = model.FxHsfsDm;
			parameters[122].Value = model.FxCyrs;
			parameters[123].Value = model.FxZzjglxDm;
			parameters[124].Value = model.FxZczb;
			parameters[125].Value = model.FxSsdabh;
			parameters[126].Value = model.FxgltjDm;
			// The G3 values start at index 127. G3_Zcdz and G3_scjydz (index 131) allow up to 300
			// characters, the widest sized Char parameters in the method.
			parameters[127].Value = model.G3_Zcdz;
			parameters[128].Value = model.G3_fddbrsfzjlxDm;
			parameters[129].Value = model.G3_kqccsztdjbz;
			parameters[130].Value = model.G3_zgswjDm;
			parameters[131].Value = model.G3_scjydz;
			parameters[132].Value = model.G3_zcdzxzqhszDm;
			parameters[133].Value = model.G3_jdxzDm;
			// G3_gdghlxDm is declared Int even though FxGdghlxDm (index 104) is Char,50. The two
			// are filled from separate properties, and this one must convert to Int32 when the
			// command runs.
			parameters[134].Value = model.G3_gdghlxDm;
			parameters[135].Value = model.G3_ssglyDm;
			parameters[136].Value = model.G3_nsrztDm;
			parameters[137].Value = model.G3_djxh;
			parameters[138].Value = model.G3_djrq;
			parameters[139].Value = model.G3_zzjgDm;
			parameters[140].Value = model.G3_scjydzxzqhszDm;
			parameters[141].Value = model.G3_djjgDm;
			parameters[142].Value = model.G3_fddbrxm;
			parameters[143].Value = model.G3_dwlsgxDm;
			parameters[144].Value = model.G3_lrrDm;
			parameters[145].Value = model.G3_swdjblbz;
			parameters[146].Value = model.G3_kzztdjlxDm;
			parameters[147].Value = model.G3_djzclxDm;
			parameters[148].Value = model.G3_fddbrsfzjhm;
			parameters[149].Value = model.G3_sjgsdq;
			parameters[150].Value = model.G3_zgswskfjDm;
			parameters[151].Value = model.G3_fjmqybz;
			parameters[152].Value = model.G3_ssdabh;
			parameters[153].Value = model.G3_lrrq;
			parameters[154].Value = model.G3_hhrs;
			parameters[155].Value = model.G3_ggrs;
			// The G3 Decimal parameters are created with a size of 9 but no Precision or Scale.
			// SqlClient therefore derives precision and scale from each value it is given, not
			// from a fixed column definition.
			parameters[156].Value = model.G3_gytzbl;
			parameters[157].Value = model.G3_zczbbzyje;
			// G3_jyfw is Char with no size set, so its length is taken from the value and the text
			// is sent whole.
			parameters[158].Value = model.G3_jyfw;
			// The G3 values stay in declaration order from here to index 187. The decimal amounts,
			// the Int counts and the Char codes are interleaved here just as they are in the SET
			// text, which keeps each index aligned with its placeholder.
			parameters[159].Value = model.G3_zczbbzsje;
			parameters[160].Value = model.G3_gjhdqszDm;
			parameters[161].Value = model.G3_zfjglxDm;
			parameters[162].Value = model.G3_cwfzrsfzjzlDm;
			parameters[163].Value = model.G3_wjcyrs;
			parameters[164].Value = model.G3_cwfzrxm;
			parameters[165].Value = model.G3_bsrxm;
			parameters[166].Value = model.G3_zczbbzeje;
			parameters[167].Value = model.G3_tzzebzyje;
			parameters[168].Value = model.G3_scjydyzbm;
			parameters[169].Value = model.G3_cyrs;
			parameters[170].Value = model.G3_gdgrs;
			parameters[171].Value = model.G3_cwfzrsfzjhm;
			parameters[172].Value = model.G3_zrrtzbl;
			parameters[173].Value = model.G3_ygznsrlxDm;
			parameters[174].Value = model.G3_zcdyzbm;
			// G3_zczb and G3_tzze (index 176) are Decimal parameters like the other G3 amounts, so
			// fractional values are sent exactly rather than as doubles.
			parameters[175].Value = model.G3_zczb;
			parameters[176].Value = model.G3_tzze;
			parameters[177].Value = model.G3_scjydlxdh;
			parameters[178].Value = model.G3_wztzbl;
			parameters[179].Value = model.G3_cwfzryddh;
			parameters[180].Value = model.G3_tzzebzeje;
			parameters[181].Value = model.G3_tzzebzsje;
			parameters[182].Value = model.G3_kyslrq;
			parameters[183].Value = model.G3_zzslx;
			parameters[184].Value = model.G3_sdslx;
			parameters[185].Value = model.G3_xfslx;
			parameters[186].Value = model.G3_cwbblx;
			parameters[187].Value = model.G3_sdsndlx;
			parameters[188].Value = model.SFSDSNB;
			// The values after the G3 group, from index 188 to 195, match the last eight SET
			// fragments. SFWTDZ at index 195 is the final column that gets assigned.
			parameters[189].Value = model.kqccsztdjbz;
			parameters[190].Value = model.lpdtdm;
			parameters[191].Value = model.lpdtmc;
			parameters[192].Value = model.IsKH;
			parameters[193].Value = model.SFZDSY;
			parameters[194].Value = model.SFGLYWWLB;
			parameters[195].Value = model.SFWTDZ;
			// Indices 196 to 198 hold the key values used only in WHERE. They must be the row's
			// current stored keys, because a model whose keys have been edited points to a
			// different row, or to none. G3_gdslxDm is compared as an Int while NSRSBH and FxDjxh
			// are compared as Char.
			parameters[196].Value = model.NSRSBH;
			parameters[197].Value = model.FxDjxh;
			parameters[198].Value = model.G3_gdslxDm;

			// The complete text and the whole parameter array go to DbHelperSQL.ExecuteSql in one
			// call, and its returned count is the only result this method inspects. Nothing in
			// this method catches exceptions, so a failure raised during that call reaches the
			// caller instead of turning into false.
			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			// The count decides the result. For example, when no row has the given NSRSBH, FxDjxh
			// and G3_gdslxDm, the count is 0 and the method returns false.
			if (rows > 0)
			{
				// Any positive count gives true. So if two rows shared the same three key values,
				// both would be overwritten, and the count of 2 would still be reported only as
				// success.
				return true;
			}
			else
			{
				// False means only that the WHERE clause matched nothing. It does not tell an
				// unknown NSRSBH apart from a mismatch on FxDjxh or G3_gdslxDm.
				return false;
			}
		}
		#endregion  BasicMethod
	}
}
