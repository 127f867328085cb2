/*
 * Builds a parameterized INSERT for one row of the Sys_Comp_S table from a Sys_Comp_S model
 * object, without running it. GetAddSql appends a fixed column list and a matching list of @-named
 * placeholders to a StringBuilder. It then declares one typed SqlParameter per placeholder and
 * copies each model property into the parameter at the same array index. The SQL text and the
 * parameter array go back together in a KeyValuePair, so a caller reads Key as the command text
 * and casts Value back to SqlParameter[] before executing. Three lists must stay in step: the
 * column names, the placeholders, and the array order that the numbered assignments rely on.
 */
using System;

using System.Data;

using System.Text;

using Pelbevio.eTax.Common.DBUtility;

using System.Data.SqlClient;

using System.Collections.Generic;









using Pelbevio.eTax.Common.Model;



namespace Pelbevio.eTax.Common.DAL

{
	public partial class Sys_Comp_S

	{



        /// <summary>

        /// 增加一条数据

        /// </summary>

        public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.Common.Model.Sys_Comp_S model)

        {

            // The statement is assembled in four appends: the table and opening parenthesis, the
            // column names, the values keyword, and the placeholders. No value from the model is
            // ever written into this text; every value reaches the server only through the
            // parameter array built below, so this string is the same for every model passed in.
            StringBuilder strSql = new StringBuilder();

            // The table name carries no schema prefix, so SQL Server resolves it through the
            // default schema of the login that eventually runs the command.
            strSql.Append("insert into Sys_Comp_S(");

            // Columns are named explicitly, so any table column left out of this list gets its
            // default, or NULL, or makes the insert fail if it allows neither. The order of this
            // list, not the table's own column order, decides which placeholder fills which
            // column. Position one pairs with position one of the placeholder list, so NSRSBH is
            // filled by @NSRSBH and the last column, SFWTDZ, by @SFWTDZ. A new column must go in
            // at the same position in both lists.
            strSql.Append("NSRSBH,FxDjxh,NSRMC,NSRLB,NSRSWJG,ZGSWJG,ZGSWRY_DM,ZZ_YBYWFW,ZZ_SFCPYQY,ZZ_QXSQLD,ZZ_YZLBL,XF_LB,CW_LB,CW_YJNBZ,CW_SB_FS,HYDM,HYDMMX,DJLX,SFXFS,SFSDS,QYSDSYJLB,QYSDSYJBZ,QYSDSYJ_A_YJFS,QYSDSYJ_B_YJFS,QYSDSNLB,QYSDSN_A_KJLX,QYSDSN_B_YJFS,QYSDS_B_SL,SFFJMSDS,SD_SFFZJG,SD_SFFGBFX,SD_SFFSDKDJYW,FWSK_BZ,SFFDQ_BZ,FDQQ,FDQZ,FRXM,ZCDZ,YYDZ,SSYH,KHYH,KHZH,YB,JKBZ,XY,XF_YLLX,XF_SFPTJSCQY,SFHLWNSR,PB_QXBD,PB_TSQKQXBD,PB_XXLBD,PB_ZJSBBZ,SFWHQY,SFDQYHZ,SFFQ,SFMS,YHZCLX,SFDKNCP,SFFZCH,SFZZSFP,SFJDCFP,LSQYLX,DHHM,YYBR_SFJY_YSFW,ZZ_SFGZLD,ZZ_SFXGZSY,ZZ_XGMLX,SFYGZ1,SFYGZ2,SFYGZ3,SFYGZ_KXXM1,SFYGZ_KXXM2,SFYGZ_KXXM3,OD_SB_SBFS,OD_SB_SFCA,OD_SB_ONLINTYPE,OD_SB_JMFS,OD_SFTQSQSJ,OD_SB_KJZG,OD_SB_DLRMC,OD_SB_DLRDZ,OD_SB_JBR,OD_SB_SQR,OD_SB_SMR,OD_SB_DWFZR,OD_SB_CKFZR,OD_SB_FH,OD_SB_ZB,OD_SB_DLSBZJJG,OD_SB_JBRZYZJ,OD_SB_KHRQ,OD_SB_KHR,OD_SB_BZ,CINTIAL,QYDM,CIsDefault,OD_NSLX,OD_SB_SDSXWBZ,FxGdslxDm,FxSwdjlxDm,FxDjzclxDm,FxScjydz,FxNsrztDm,FxZcdzxzqhszDm,FxJdxzDm,FxDwlsgxDm,FxGdghlxDm,FxZgswjDm,FxZgswjMc,FxZgswskfjDm,FxSsglyDm,FxDkdjbz,FxWtdzbz,FxLrrDm,FxZzjgDm,FxFddbrhfzrhyzxm,FxFddbrhfzrhyzsfzjzlDm,FxFddbrhfzrhyzsfzjhm,FxSjgsdq,FxDjrq,FxZzsqylxDm,FxZcdyzbm,FxScjydlxdh,FxHsfsDm,FxCyrs,FxZzjglxDm,FxZczb,FxSsdabh,FxgltjDm,G3_gdslxDm,G3_Zcdz,G3_fddbrsfzjlxDm,G3_kqccsztdjbz,G3_zgswjDm,G3_scjydz,G3_zcdzxzqhszDm,G3_jdxzDm,G3_gdghlxDm,G3_ssglyDm,G3_nsrztDm,G3_djxh,G3_djrq,G3_zzjgDm,G3_scjydzxzqhszDm,G3_djjgDm,G3_fddbrxm,G3_dwlsgxDm,G3_lrrDm,G3_swdjblbz,G3_kzztdjlxDm,G3_djzclxDm,G3_fddbrsfzjhm,G3_sjgsdq,G3_zgswskfjDm,G3_fjmqybz,G3_ssdabh,G3_lrrq,G3_hhrs,G3_ggrs,G3_gytzbl,G3_zczbbzyje,G3_jyfw,G3_zczbbzsje,G3_gjhdqszDm,G3_zfjglxDm,G3_cwfzrsfzjzlDm,G3_wjcyrs,G3_cwfzrxm,G3_bsrxm,G3_zczbbzeje,G3_tzzebzyje,G3_scjydyzbm,G3_cyrs,G3_gdgrs,G3_cwfzrsfzjhm,G3_zrrtzbl,G3_ygznsrlxDm,G3_zcdyzbm,G3_zczb,G3_tzze,G3_scjydlxdh,G3_wztzbl,G3_cwfzryddh,G3_tzzebzeje,G3_tzzebzsje,G3_kyslrq,G3_zzslx,G3_sdslx,G3_xfslx,G3_cwbblx,G3_sdsndlx,SFSDSNB,kqccsztdjbz,lpdtdm,lpdtmc,IsKH,SFZDSY,SFGLYWWLB,SFWTDZ)");

            // The leading space keeps the closing parenthesis of the column list apart from the
            // keyword, so the joined text reads "...SFWTDZ) values (".
            strSql.Append(" values (");

            // When the command runs, placeholders are bound to SqlParameter objects by name, not
            // by array index. A placeholder with no parameter of the same name makes the server
            // reject the statement as using an undeclared variable. Each placeholder is spelled
            // like its column, but that is only a convention: what ties a value to a column is its
            // position in this list.
            strSql.Append("@NSRSBH,@FxDjxh,@NSRMC,@NSRLB,@NSRSWJG,@ZGSWJG,@ZGSWRY_DM,@ZZ_YBYWFW,@ZZ_SFCPYQY,@ZZ_QXSQLD,@ZZ_YZLBL,@XF_LB,@CW_LB,@CW_YJNBZ,@CW_SB_FS,@HYDM,@HYDMMX,@DJLX,@SFXFS,@SFSDS,@QYSDSYJLB,@QYSDSYJBZ,@QYSDSYJ_A_YJFS,@QYSDSYJ_B_YJFS,@QYSDSNLB,@QYSDSN_A_KJLX,@QYSDSN_B_YJFS,@QYSDS_B_SL,@SFFJMSDS,@SD_SFFZJG,@SD_SFFGBFX,@SD_SFFSDKDJYW,@FWSK_BZ,@SFFDQ_BZ,@FDQQ,@FDQZ,@FRXM,@ZCDZ,@YYDZ,@SSYH,@KHYH,@KHZH,@YB,@JKBZ,@XY,@XF_YLLX,@XF_SFPTJSCQY,@SFHLWNSR,@PB_QXBD,@PB_TSQKQXBD,@PB_XXLBD,@PB_ZJSBBZ,@SFWHQY,@SFDQYHZ,@SFFQ,@SFMS,@YHZCLX,@SFDKNCP,@SFFZCH,@SFZZSFP,@SFJDCFP,@LSQYLX,@DHHM,@YYBR_SFJY_YSFW,@ZZ_SFGZLD,@ZZ_SFXGZSY,@ZZ_XGMLX,@SFYGZ1,@SFYGZ2,@SFYGZ3,@SFYGZ_KXXM1,@SFYGZ_KXXM2,@SFYGZ_KXXM3,@OD_SB_SBFS,@OD_SB_SFCA,@OD_SB_ONLINTYPE,@OD_SB_JMFS,@OD_SFTQSQSJ,@OD_SB_KJZG,@OD_SB_DLRMC,@OD_SB_DLRDZ,@OD_SB_JBR,@OD_SB_SQR,@OD_SB_SMR,@OD_SB_DWFZR,@OD_SB_CKFZR,@OD_SB_FH,@OD_SB_ZB,@OD_SB_DLSBZJJG,@OD_SB_JBRZYZJ,@OD_SB_KHRQ,@OD_SB_KHR,@OD_SB_BZ,@CINTIAL,@QYDM,@CIsDefault,@OD_NSLX,@OD_SB_SDSXWBZ,@FxGdslxDm,@FxSwdjlxDm,@FxDjzclxDm,@FxScjydz,@FxNsrztDm,@FxZcdzxzqhszDm,@FxJdxzDm,@FxDwlsgxDm,@FxGdghlxDm,@FxZgswjDm,@FxZgswjMc,@FxZgswskfjDm,@FxSsglyDm,@FxDkdjbz,@FxWtdzbz,@FxLrrDm,@FxZzjgDm,@FxFddbrhfzrhyzxm,@FxFddbrhfzrhyzsfzjzlDm,@FxFddbrhfzrhyzsfzjhm,@FxSjgsdq,@FxDjrq,@FxZzsqylxDm,@FxZcdyzbm,@FxScjydlxdh,@FxHsfsDm,@FxCyrs,@FxZzjglxDm,@FxZczb,@FxSsdabh,@FxgltjDm,@G3_gdslxDm,@G3_Zcdz,@G3_fddbrsfzjlxDm,@G3_kqccsztdjbz,@G3_zgswjDm,@G3_scjydz,@G3_zcdzxzqhszDm,@G3_jdxzDm,@G3_gdghlxDm,@G3_ssglyDm,@G3_nsrztDm,@G3_djxh,@G3_djrq,@G3_zzjgDm,@G3_scjydzxzqhszDm,@G3_djjgDm,@G3_fddbrxm,@G3_dwlsgxDm,@G3_lrrDm,@G3_swdjblbz,@G3_kzztdjlxDm,@G3_djzclxDm,@G3_fddbrsfzjhm,@G3_sjgsdq,@G3_zgswskfjDm,@G3_fjmqybz,@G3_ssdabh,@G3_lrrq,@G3_hhrs,@G3_ggrs,@G3_gytzbl,@G3_zczbbzyje,@G3_jyfw,@G3_zczbbzsje,@G3_gjhdqszDm,@G3_zfjglxDm,@G3_cwfzrsfzjzlDm,@G3_wjcyrs,@G3_cwfzrxm,@G3_bsrxm,@G3_zczbbzeje,@G3_tzzebzyje,@G3_scjydyzbm,@G3_cyrs,@G3_gdgrs,@G3_cwfzrsfzjhm,@G3_zrrtzbl,@G3_ygznsrlxDm,@G3_zcdyzbm,@G3_zczb,@G3_tzze,@G3_scjydlxdh,@G3_wztzbl,@G3_cwfzryddh,@G3_tzzebzeje,@G3_tzzebzsje,@G3_kyslrq,@G3_zzslx,@G3_sdslx,@G3_xfslx,@G3_cwbblx,@G3_sdsndlx,@SFSDSNB,@kqccsztdjbz,@lpdtdm,@lpdtmc,@IsKH,@SFZDSY,@SFGLYWWLB,@SFWTDZ)");

            // Each SqlParameter fixes the SQL type and, for Char, the maximum length in characters
            // that is sent; SqlClient cuts a longer string to that size instead of raising an
            // error. Char is a fixed-length, non-Unicode type. The array order matters only to the
            // assignments below, which address parameters by number. For example, element 3 is
            // @NSRLB, declared Int with size 4, and element 3 is the one that receives
            // model.NSRLB. Inserting a declaration in the middle shifts every later index by one.
            SqlParameter[] parameters = {

					new SqlParameter("@NSRSBH", SqlDbType.Char,50),

					new SqlParameter("@FxDjxh", SqlDbType.Char,100),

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

					new SqlParameter("@IsKH", SqlDbType.Char,10),

					new SqlParameter("@SFZDSY", SqlDbType.Int,4),

					new SqlParameter("@SFGLYWWLB", SqlDbType.Int,4),

					new SqlParameter("@SFWTDZ", SqlDbType.Int,4)};

            // Values are copied one per line, in the same order as the declarations, from index 0
            // through 198. The parameter name in each declaration and the model property on the
            // right of its assignment must refer to the same field. If they drift apart, one
            // field's value is sent under another field's placeholder and stored in the wrong
            // column, with no error.
            parameters[0].Value = model.NSRSBH;

            parameters[1].Value = model.FxDjxh;

            parameters[2].Value = model.NSRMC;

            // NSRLB goes into an Int parameter. Assigning to Value accepts any object, so no
            // conversion or check happens on this line; the model property must hold something
            // SqlClient can turn into a 32-bit integer when the command executes.
            parameters[3].Value = model.NSRLB;

            parameters[4].Value = model.NSRSWJG;

            parameters[5].Value = model.ZGSWJG;

            parameters[6].Value = model.ZGSWRY_DM;

            parameters[7].Value = model.ZZ_YBYWFW;

            parameters[8].Value = model.ZZ_SFCPYQY;

            parameters[9].Value = model.ZZ_QXSQLD;

            // ZZ_YZLBL, and QYSDS_B_SL further on, are Float with size 8, the SQL float type that
            // carries a double; the size does not change the precision that is sent.
            parameters[10].Value = model.ZZ_YZLBL;

            parameters[11].Value = model.XF_LB;

            parameters[12].Value = model.CW_LB;

            parameters[13].Value = model.CW_YJNBZ;

            parameters[14].Value = model.CW_SB_FS;

            parameters[15].Value = model.HYDM;

            parameters[16].Value = model.HYDMMX;

            parameters[17].Value = model.DJLX;

            parameters[18].Value = model.SFXFS;

            parameters[19].Value = model.SFSDS;

            // QYSDSYJLB and QYSDSNLB are declared Char 10, although most values around them are
            // Int, so they are sent as text and limited to 10 characters.
            parameters[20].Value = model.QYSDSYJLB;

            parameters[21].Value = model.QYSDSYJBZ;

            parameters[22].Value = model.QYSDSYJ_A_YJFS;

            parameters[23].Value = model.QYSDSYJ_B_YJFS;

            parameters[24].Value = model.QYSDSNLB;

            parameters[25].Value = model.QYSDSN_A_KJLX;

            parameters[26].Value = model.QYSDSN_B_YJFS;

            parameters[27].Value = model.QYSDS_B_SL;

            parameters[28].Value = model.SFFJMSDS;

            parameters[29].Value = model.SD_SFFZJG;

            parameters[30].Value = model.SD_SFFGBFX;

            parameters[31].Value = model.SD_SFFSDKDJYW;

            parameters[32].Value = model.FWSK_BZ;

            parameters[33].Value = model.SFFDQ_BZ;

            // FDQQ and FDQZ, like OD_SB_KHRQ and FxDjrq later, are DateTime parameters with no
            // size, because that type has a fixed width. Their model values must be convertible to
            // DateTime when the command runs.
            parameters[34].Value = model.FDQQ;

            parameters[35].Value = model.FDQZ;

            parameters[36].Value = model.FRXM;

            parameters[37].Value = model.ZCDZ;

            parameters[38].Value = model.YYDZ;

            parameters[39].Value = model.SSYH;

            parameters[40].Value = model.KHYH;

            parameters[41].Value = model.KHZH;

            parameters[42].Value = model.YB;

            parameters[43].Value = model.JKBZ;

            parameters[44].Value = model.XY;

            parameters[45].Value = model.XF_YLLX;

            parameters[46].Value = model.XF_SFPTJSCQY;

            parameters[47].Value = model.SFHLWNSR;

            parameters[48].Value = model.PB_QXBD;

            parameters[49].Value = model.PB_TSQKQXBD;

            parameters[50].Value = model.PB_XXLBD;

            // PB_ZJSBBZ is Char 50, unlike the Int flags on either side of it in the list, so it
            // carries text of up to 50 characters.
            parameters[51].Value = model.PB_ZJSBBZ;

            parameters[52].Value = model.SFWHQY;

            parameters[53].Value = model.SFDQYHZ;

            parameters[54].Value = model.SFFQ;

            parameters[55].Value = model.SFMS;

            parameters[56].Value = model.YHZCLX;

            parameters[57].Value = model.SFDKNCP;

            parameters[58].Value = model.SFFZCH;

            parameters[59].Value = model.SFZZSFP;

            parameters[60].Value = model.SFJDCFP;

            parameters[61].Value = model.LSQYLX;

            // DHHM is declared Char 60, a width no other parameter in this list uses.
            parameters[62].Value = model.DHHM;

            parameters[63].Value = model.YYBR_SFJY_YSFW;

            parameters[64].Value = model.ZZ_SFGZLD;

            parameters[65].Value = model.ZZ_SFXGZSY;

            parameters[66].Value = model.ZZ_XGMLX;

            parameters[67].Value = model.SFYGZ1;

            parameters[68].Value = model.SFYGZ2;

            parameters[69].Value = model.SFYGZ3;

            parameters[70].Value = model.SFYGZ_KXXM1;

            parameters[71].Value = model.SFYGZ_KXXM2;

            parameters[72].Value = model.SFYGZ_KXXM3;

            parameters[73].Value = model.OD_SB_SBFS;

            parameters[74].Value = model.OD_SB_SFCA;

            parameters[75].Value = model.OD_SB_ONLINTYPE;

            parameters[76].Value = model.OD_SB_JMFS;

            parameters[77].Value = model.OD_SFTQSQSJ;

            // The twelve values from OD_SB_KJZG at index 78 to OD_SB_JBRZYZJ at index 89 all share
            // the Char 100 declaration, so each is limited to 100 characters.
            parameters[78].Value = model.OD_SB_KJZG;

            parameters[79].Value = model.OD_SB_DLRMC;

            parameters[80].Value = model.OD_SB_DLRDZ;

            parameters[81].Value = model.OD_SB_JBR;

            parameters[82].Value = model.OD_SB_SQR;

            parameters[83].Value = model.OD_SB_SMR;

            parameters[84].Value = model.OD_SB_DWFZR;

            parameters[85].Value = model.OD_SB_CKFZR;

            parameters[86].Value = model.OD_SB_FH;

            parameters[87].Value = model.OD_SB_ZB;

            parameters[88].Value = model.OD_SB_DLSBZJJG;

            parameters[89].Value = model.OD_SB_JBRZYZJ;

            parameters[90].Value = model.OD_SB_KHRQ;

            parameters[91].Value = model.OD_SB_KHR;

            // OD_SB_BZ is declared Char 200, the widest of the OD_ values, so it keeps up to 200
            // characters.
            parameters[92].Value = model.OD_SB_BZ;

            parameters[93].Value = model.CINTIAL;

            // CINTIAL, QYDM and CIsDefault at indices 93 to 95 are all Int parameters, so their
            // model values must convert to 32-bit integers.
            parameters[94].Value = model.QYDM;

            parameters[95].Value = model.CIsDefault;

            parameters[96].Value = model.OD_NSLX;

            parameters[97].Value = model.OD_SB_SDSXWBZ;

            // The Fx-prefixed values start at index 98 and run to FxgltjDm at 128. FxGdslxDm is
            // Char 10 while most of this group is Char 50. FxScjydz, FxNsrztDm and FxZgswjMc are
            // Char 200, and FxFddbrhfzrhyzxm is Char 100.
            parameters[98].Value = model.FxGdslxDm;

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

            // FxCyrs and FxZczb are sent as Char 50 text, whereas G3_cyrs is Int and G3_zczb is
            // Decimal further down. They are separate columns with separate model properties, and
            // each keeps its own declared type.
            parameters[124].Value = model.FxCyrs;

            parameters[125].Value = model.FxZzjglxDm;

            parameters[126].Value = model.FxZczb;

            parameters[127].Value = model.FxSsdabh;

            parameters[128].Value = model.FxgltjDm;

            // The G3_ values run from index 129 to 190. G3_gdslxDm is Int here, while FxGdslxDm at
            // index 98 is Char 10, so a value copied between those two model properties has to
            // suit both declarations.
            parameters[129].Value = model.G3_gdslxDm;

            parameters[130].Value = model.G3_Zcdz;

            parameters[131].Value = model.G3_fddbrsfzjlxDm;

            // G3_kqccsztdjbz (Char 50) and kqccsztdjbz at index 192 (Char 10) are two different
            // parameters feeding two different columns, each with its own length limit.
            parameters[132].Value = model.G3_kqccsztdjbz;

            parameters[133].Value = model.G3_zgswjDm;

            parameters[134].Value = model.G3_scjydz;

            parameters[135].Value = model.G3_zcdzxzqhszDm;

            parameters[136].Value = model.G3_jdxzDm;

            parameters[137].Value = model.G3_gdghlxDm;

            parameters[138].Value = model.G3_ssglyDm;

            parameters[139].Value = model.G3_nsrztDm;

            parameters[140].Value = model.G3_djxh;

            // G3_djrq, like G3_lrrq and G3_kyslrq below, is declared Char 50 rather than DateTime.
            // It is stored as text in whatever form the model holds it, up to 50 characters.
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

            // G3_gytzbl and the other Decimal parameters pass size 9 but set neither Precision nor
            // Scale here. The size argument does not fix how many digits or decimal places are
            // sent.
            parameters[159].Value = model.G3_gytzbl;

            parameters[160].Value = model.G3_zczbbzyje;

            // G3_jyfw is Char with no size set, so its length is taken from the value and the text
            // is sent whole.
            parameters[161].Value = model.G3_jyfw;

            // G3_zczbbzsje sits at index 162, one after G3_jyfw. This position only lines up
            // because G3_jyfw has its own declaration at 161, even though that declaration has no
            // size.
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

            // G3_cyrs and G3_gdgrs at indices 172 and 173 are Int, so their model properties must
            // hold whole numbers that fit in 32 bits.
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

            // G3_xfslx and G3_cwbblx are Int, while G3_zzslx, G3_sdslx and G3_sdsndlx next to them
            // are Char 50. Each model property must match the type of its own declaration, not its
            // neighbours'.
            parameters[188].Value = model.G3_xfslx;

            parameters[189].Value = model.G3_cwbblx;

            parameters[190].Value = model.G3_sdsndlx;

            // SFSDSNB at index 191 starts the last eight values, which come after the G3_ group in
            // all three lists: columns, placeholders and parameters.
            parameters[191].Value = model.SFSDSNB;

            parameters[192].Value = model.kqccsztdjbz;

            parameters[193].Value = model.lpdtdm;

            // lpdtmc and lpdtdm are both Char 20, so names or codes longer than 20 characters are
            // cut short when sent.
            parameters[194].Value = model.lpdtmc;

            // IsKH is Char 10, not Int like the SFZDSY, SFGLYWWLB and SFWTDZ flags after it, so it
            // is sent as text.
            parameters[195].Value = model.IsKH;

            parameters[196].Value = model.SFZDSY;

            parameters[197].Value = model.SFGLYWWLB;

            // SFWTDZ at index 198 is the last assignment. If the array held fewer than 199
            // declarations, this or an earlier line would throw IndexOutOfRangeException at run
            // time.
            parameters[198].Value = model.SFWTDZ;
            // Key holds the finished statement and Value holds the parameter array boxed as
            // object; no connection is opened and nothing reaches the database inside this method.
            // A SqlParameter can belong to only one command's parameter collection at a time.
            // Running the statement again therefore needs a fresh call to GetAddSql, or the first
            // command's parameters must be cleared first.
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

	}

}
