/*
 * Reads and writes taxpayer registration rows in FP_NSRXX, keyed by NSRSBH. Exists counts rows
 * with a given NSRSBH, Add inserts all 65 columns from a model, and Update rewrites the other 64
 * columns of the rows whose NSRSBH matches. Each method builds parameterized SQL and hands it to
 * DbHelperSQL. The Boolean results only report whether at least one row was affected. Add and
 * Update use the same column order, but Update moves NSRSBH from the first parameter to the last
 * because it appears only in the where clause.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using Pelbevio.eTax.Common.DBUtility;
namespace Pelbevio.eTax.Fpyy.DAL
{
	/// <summary>
	/// 数据访问类:FP_NSRXX
	/// </summary>
	public class FP_NSRXX
	{
		/// <summary>
		/// Holds no fields, so instances are interchangeable and every call works only through the
		/// static DbHelperSQL.
		/// </summary>
		public FP_NSRXX()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string NSRSBH)
		{
			// Counts rows with the given NSRSBH; DbHelperSQL.Exists turns that count into the
			// result.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from FP_NSRXX");
			strSql.Append(" where NSRSBH=@NSRSBH ");
			SqlParameter[] parameters = {
					new SqlParameter("@NSRSBH", SqlDbType.VarChar, 50)};
			parameters[0].Value = NSRSBH;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Pelbevio.eTax.Fpyy.Model.FP_NSRXX model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into FP_NSRXX(");
			// The column list, the values list and the parameter array must keep the same 65
			// entries in the same order, so a new column goes into all three and into the
			// assignments below.
			strSql.Append("NSRSBH,DJXH,NSRMC,BSRXM,BSRYDDH,CWFZRSFZHM,CWFZRSFZJLXDM,CWFZRXM,CWFZRYDDH,CYRS,DJJGDM,DJRQ,DJZCLXDM,DWLSGXDM,FDDBRSFZH,FDDBRXM,FDDBRZJLXDM,FJMQYBZ,GDGHLXDM,GDGRS,GDSLXDM,GGRS,GJHDQSZDM,GYTZBL,HHRS,HYDM,JDXZDM,JYFW,KJZDZZDM,KQCCSZTDJBZ,KYSLRQ,KZZTDJLXDM,LRRDM,LRRQ,NSRZTDM,SCJYDLXDH,SCJYDYZBM,SCJYDZ,SCJYQHSZDM,SJGSDQ,SSDABH,SSGLYDM,SWDJBLBZ,TZZE,TZZEBZEJE,TZZEBZSJE,TZZEBZYJE,WJCYRY,WZTZBL,YGZNSRLXDM,ZCDLXDH,ZCDYZBM,ZCDZ,ZCDZXZQHSZDM,ZCZB,ZCZBBZEJE,ZCZBBZJE,ZCZBBZSJE,ZFJGLXDM,ZGSWJDM,ZGSWJMC,ZGSWSFJDM,ZGSWSFJMC,ZRRTZBL,ZZJGDM)");
			strSql.Append(" values (");
			// Each placeholder carries its column's name, so inside the SQL values bind by name,
			// not by position.
			strSql.Append("@NSRSBH,@DJXH,@NSRMC,@BSRXM,@BSRYDDH,@CWFZRSFZHM,@CWFZRSFZJLXDM,@CWFZRXM,@CWFZRYDDH,@CYRS,@DJJGDM,@DJRQ,@DJZCLXDM,@DWLSGXDM,@FDDBRSFZH,@FDDBRXM,@FDDBRZJLXDM,@FJMQYBZ,@GDGHLXDM,@GDGRS,@GDSLXDM,@GGRS,@GJHDQSZDM,@GYTZBL,@HHRS,@HYDM,@JDXZDM,@JYFW,@KJZDZZDM,@KQCCSZTDJBZ,@KYSLRQ,@KZZTDJLXDM,@LRRDM,@LRRQ,@NSRZTDM,@SCJYDLXDH,@SCJYDYZBM,@SCJYDZ,@SCJYQHSZDM,@SJGSDQ,@SSDABH,@SSGLYDM,@SWDJBLBZ,@TZZE,@TZZEBZEJE,@TZZEBZSJE,@TZZEBZYJE,@WJCYRY,@WZTZBL,@YGZNSRLXDM,@ZCDLXDH,@ZCDYZBM,@ZCDZ,@ZCDZXZQHSZDM,@ZCZB,@ZCZBBZEJE,@ZCZBBZJE,@ZCZBBZSJE,@ZFJGLXDM,@ZGSWJDM,@ZGSWJMC,@ZGSWSFJDM,@ZGSWSFJMC,@ZRRTZBL,@ZZJGDM)");
			// Five parameters are Int (CYRS, GDGRS, GGRS, HHRS, WJCYRY), eleven are Decimal with
			// size 9, and the remaining 49 are VarChar with declared length 50.
			SqlParameter[] parameters = {
					new SqlParameter("@NSRSBH", SqlDbType.VarChar, 50),
					new SqlParameter("@DJXH", SqlDbType.VarChar, 50),
					new SqlParameter("@NSRMC", SqlDbType.VarChar, 50),
					new SqlParameter("@BSRXM", SqlDbType.VarChar, 50),
					new SqlParameter("@BSRYDDH", SqlDbType.VarChar, 50),
					new SqlParameter("@CWFZRSFZHM", SqlDbType.VarChar, 50),
					new SqlParameter("@CWFZRSFZJLXDM", SqlDbType.VarChar, 50),
					new SqlParameter("@CWFZRXM", SqlDbType.VarChar, 50),
					new SqlParameter("@CWFZRYDDH", SqlDbType.VarChar, 50),
					new SqlParameter("@CYRS", SqlDbType.Int, 4),
					new SqlParameter("@DJJGDM", SqlDbType.VarChar, 50),
					new SqlParameter("@DJRQ", SqlDbType.VarChar, 50),
					new SqlParameter("@DJZCLXDM", SqlDbType.VarChar, 50),
					new SqlParameter("@DWLSGXDM", SqlDbType.VarChar, 50),
					new SqlParameter("@FDDBRSFZH", SqlDbType.VarChar, 50),
					new SqlParameter("@FDDBRXM", SqlDbType.VarChar, 50),
					new SqlParameter("@FDDBRZJLXDM", SqlDbType.VarChar, 50),
					new SqlParameter("@FJMQYBZ", SqlDbType.VarChar, 50),
					new SqlParameter("@GDGHLXDM", SqlDbType.VarChar, 50),
					new SqlParameter("@GDGRS", SqlDbType.Int, 4),
					new SqlParameter("@GDSLXDM", SqlDbType.VarChar, 50),
					new SqlParameter("@GGRS", SqlDbType.Int, 4),
					new SqlParameter("@GJHDQSZDM", SqlDbType.VarChar, 50),
					new SqlParameter("@GYTZBL", SqlDbType.Decimal, 9),
					new SqlParameter("@HHRS", SqlDbType.Int, 4),
					new SqlParameter("@HYDM", SqlDbType.VarChar, 50),
					new SqlParameter("@JDXZDM", SqlDbType.VarChar, 50),
					new SqlParameter("@JYFW", SqlDbType.VarChar, 50),
					new SqlParameter("@KJZDZZDM", SqlDbType.VarChar, 50),
					new SqlParameter("@KQCCSZTDJBZ", SqlDbType.VarChar, 50),
					new SqlParameter("@KYSLRQ", SqlDbType.VarChar, 50),
					new SqlParameter("@KZZTDJLXDM", SqlDbType.VarChar, 50),
					new SqlParameter("@LRRDM", SqlDbType.VarChar, 50),
					new SqlParameter("@LRRQ", SqlDbType.VarChar, 50),
					new SqlParameter("@NSRZTDM", SqlDbType.VarChar, 50),
					new SqlParameter("@SCJYDLXDH", SqlDbType.VarChar, 50),
					new SqlParameter("@SCJYDYZBM", SqlDbType.VarChar, 50),
					new SqlParameter("@SCJYDZ", SqlDbType.VarChar, 50),
					new SqlParameter("@SCJYQHSZDM", SqlDbType.VarChar, 50),
					new SqlParameter("@SJGSDQ", SqlDbType.VarChar, 50),
					new SqlParameter("@SSDABH", SqlDbType.VarChar, 50),
					new SqlParameter("@SSGLYDM", SqlDbType.VarChar, 50),
					new SqlParameter("@SWDJBLBZ", SqlDbType.VarChar, 50),
					new SqlParameter("@TZZE", SqlDbType.Decimal, 9),
					new SqlParameter("@TZZEBZEJE", SqlDbType.Decimal, 9),
					new SqlParameter("@TZZEBZSJE", SqlDbType.Decimal, 9),
					new SqlParameter("@TZZEBZYJE", SqlDbType.Decimal, 9),
					new SqlParameter("@WJCYRY", SqlDbType.Int, 4),
					new SqlParameter("@WZTZBL", SqlDbType.Decimal, 9),
					new SqlParameter("@YGZNSRLXDM", SqlDbType.VarChar, 50),
					new SqlParameter("@ZCDLXDH", SqlDbType.VarChar, 50),
					new SqlParameter("@ZCDYZBM", SqlDbType.VarChar, 50),
					new SqlParameter("@ZCDZ", SqlDbType.VarChar, 50),
					new SqlParameter("@ZCDZXZQHSZDM", SqlDbType.VarChar, 50),
					new SqlParameter("@ZCZB", SqlDbType.Decimal, 9),
					new SqlParameter("@ZCZBBZEJE", SqlDbType.Decimal, 9),
					new SqlParameter("@ZCZBBZJE", SqlDbType.Decimal, 9),
					new SqlParameter("@ZCZBBZSJE", SqlDbType.Decimal, 9),
					new SqlParameter("@ZFJGLXDM", SqlDbType.VarChar, 50),
					new SqlParameter("@ZGSWJDM", SqlDbType.VarChar, 50),
					new SqlParameter("@ZGSWJMC", SqlDbType.VarChar, 50),
					new SqlParameter("@ZGSWSFJDM", SqlDbType.VarChar, 50),
					new SqlParameter("@ZGSWSFJMC", SqlDbType.VarChar, 50),
					new SqlParameter("@ZRRTZBL", SqlDbType.Decimal, 9),
					new SqlParameter("@ZZJGDM", SqlDbType.VarChar, 50)};
			// Values are set by array position, so index n must be the parameter declared nth
			// above; here index 0 is NSRSBH, the key.
			parameters[0].Value = model.NSRSBH;
			parameters[1].Value = model.DJXH;
			parameters[2].Value = model.NSRMC;
			parameters[3].Value = model.BSRXM;
			parameters[4].Value = model.BSRYDDH;
			parameters[5].Value = model.CWFZRSFZHM;
			parameters[6].Value = model.CWFZRSFZJLXDM;
			parameters[7].Value = model.CWFZRXM;
			parameters[8].Value = model.CWFZRYDDH;
			// Index 9 feeds the Int parameter CYRS; the other Int slots are 19, 21, 24 and 47.
			parameters[9].Value = model.CYRS;
			parameters[10].Value = model.DJJGDM;
			parameters[11].Value = model.DJRQ;
			parameters[12].Value = model.DJZCLXDM;
			parameters[13].Value = model.DWLSGXDM;
			parameters[14].Value = model.FDDBRSFZH;
			parameters[15].Value = model.FDDBRXM;
			parameters[16].Value = model.FDDBRZJLXDM;
			parameters[17].Value = model.FJMQYBZ;
			parameters[18].Value = model.GDGHLXDM;
			parameters[19].Value = model.GDGRS;
			parameters[20].Value = model.GDSLXDM;
			parameters[21].Value = model.GGRS;
			parameters[22].Value = model.GJHDQSZDM;
			// Index 23 is the first Decimal slot; the others are 43 to 46, 48, 54 to 57 and 63.
			parameters[23].Value = model.GYTZBL;
			parameters[24].Value = model.HHRS;
			parameters[25].Value = model.HYDM;
			parameters[26].Value = model.JDXZDM;
			parameters[27].Value = model.JYFW;
			parameters[28].Value = model.KJZDZZDM;
			parameters[29].Value = model.KQCCSZTDJBZ;
			parameters[30].Value = model.KYSLRQ;
			parameters[31].Value = model.KZZTDJLXDM;
			parameters[32].Value = model.LRRDM;
			parameters[33].Value = model.LRRQ;
			parameters[34].Value = model.NSRZTDM;
			parameters[35].Value = model.SCJYDLXDH;
			parameters[36].Value = model.SCJYDYZBM;
			parameters[37].Value = model.SCJYDZ;
			parameters[38].Value = model.SCJYQHSZDM;
			parameters[39].Value = model.SJGSDQ;
			parameters[40].Value = model.SSDABH;
			parameters[41].Value = model.SSGLYDM;
			parameters[42].Value = model.SWDJBLBZ;
			parameters[43].Value = model.TZZE;
			parameters[44].Value = model.TZZEBZEJE;
			parameters[45].Value = model.TZZEBZSJE;
			parameters[46].Value = model.TZZEBZYJE;
			parameters[47].Value = model.WJCYRY;
			parameters[48].Value = model.WZTZBL;
			parameters[49].Value = model.YGZNSRLXDM;
			parameters[50].Value = model.ZCDLXDH;
			parameters[51].Value = model.ZCDYZBM;
			parameters[52].Value = model.ZCDZ;
			parameters[53].Value = model.ZCDZXZQHSZDM;
			parameters[54].Value = model.ZCZB;
			parameters[55].Value = model.ZCZBBZEJE;
			parameters[56].Value = model.ZCZBBZJE;
			parameters[57].Value = model.ZCZBBZSJE;
			parameters[58].Value = model.ZFJGLXDM;
			parameters[59].Value = model.ZGSWJDM;
			parameters[60].Value = model.ZGSWJMC;
			parameters[61].Value = model.ZGSWSFJDM;
			parameters[62].Value = model.ZGSWSFJMC;
			parameters[63].Value = model.ZRRTZBL;
			// Index 64 is the last of the 65 parameters; a column appended to the statement would
			// need index 65 here.
			parameters[64].Value = model.ZZJGDM;

			// rows is the affected-row count from DbHelperSQL.ExecuteSql: any positive count
			// returns true, zero returns false.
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
		public bool Update(Pelbevio.eTax.Fpyy.Model.FP_NSRXX model)
		{
			// Update never inserts: when no row has the model's NSRSBH, nothing changes and the
			// method returns false.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update FP_NSRXX set ");
			// The set list leaves out NSRSBH, so the key cannot be changed here; it has 64
			// assignments, and only the last has no trailing comma.
			strSql.Append("DJXH=@DJXH,");
			strSql.Append("NSRMC=@NSRMC,");
			strSql.Append("BSRXM=@BSRXM,");
			strSql.Append("BSRYDDH=@BSRYDDH,");
			strSql.Append("CWFZRSFZHM=@CWFZRSFZHM,");
			strSql.Append("CWFZRSFZJLXDM=@CWFZRSFZJLXDM,");
			strSql.Append("CWFZRXM=@CWFZRXM,");
			strSql.Append("CWFZRYDDH=@CWFZRYDDH,");
			strSql.Append("CYRS=@CYRS,");
			strSql.Append("DJJGDM=@DJJGDM,");
			strSql.Append("DJRQ=@DJRQ,");
			strSql.Append("DJZCLXDM=@DJZCLXDM,");
			strSql.Append("DWLSGXDM=@DWLSGXDM,");
			strSql.Append("FDDBRSFZH=@FDDBRSFZH,");
			strSql.Append("FDDBRXM=@FDDBRXM,");
			strSql.Append("FDDBRZJLXDM=@FDDBRZJLXDM,");
			strSql.Append("FJMQYBZ=@FJMQYBZ,");
			strSql.Append("GDGHLXDM=@GDGHLXDM,");
			strSql.Append("GDGRS=@GDGRS,");
			strSql.Append("GDSLXDM=@GDSLXDM,");
			strSql.Append("GGRS=@GGRS,");
			strSql.Append("GJHDQSZDM=@GJHDQSZDM,");
			strSql.Append("GYTZBL=@GYTZBL,");
			strSql.Append("HHRS=@HHRS,");
			strSql.Append("HYDM=@HYDM,");
			strSql.Append("JDXZDM=@JDXZDM,");
			strSql.Append("JYFW=@JYFW,");
			strSql.Append("KJZDZZDM=@KJZDZZDM,");
			strSql.Append("KQCCSZTDJBZ=@KQCCSZTDJBZ,");
			strSql.Append("KYSLRQ=@KYSLRQ,");
			strSql.Append("KZZTDJLXDM=@KZZTDJLXDM,");
			strSql.Append("LRRDM=@LRRDM,");
			strSql.Append("LRRQ=@LRRQ,");
			strSql.Append("NSRZTDM=@NSRZTDM,");
			strSql.Append("SCJYDLXDH=@SCJYDLXDH,");
			strSql.Append("SCJYDYZBM=@SCJYDYZBM,");
			strSql.Append("SCJYDZ=@SCJYDZ,");
			strSql.Append("SCJYQHSZDM=@SCJYQHSZDM,");
			strSql.Append("SJGSDQ=@SJGSDQ,");
			strSql.Append("SSDABH=@SSDABH,");
			strSql.Append("SSGLYDM=@SSGLYDM,");
			strSql.Append("SWDJBLBZ=@SWDJBLBZ,");
			strSql.Append("TZZE=@TZZE,");
			strSql.Append("TZZEBZEJE=@TZZEBZEJE,");
			strSql.Append("TZZEBZSJE=@TZZEBZSJE,");
			strSql.Append("TZZEBZYJE=@TZZEBZYJE,");
			strSql.Append("WJCYRY=@WJCYRY,");
			strSql.Append("WZTZBL=@WZTZBL,");
			strSql.Append("YGZNSRLXDM=@YGZNSRLXDM,");
			strSql.Append("ZCDLXDH=@ZCDLXDH,");
			strSql.Append("ZCDYZBM=@ZCDYZBM,");
			strSql.Append("ZCDZ=@ZCDZ,");
			strSql.Append("ZCDZXZQHSZDM=@ZCDZXZQHSZDM,");
			strSql.Append("ZCZB=@ZCZB,");
			strSql.Append("ZCZBBZEJE=@ZCZBBZEJE,");
			strSql.Append("ZCZBBZJE=@ZCZBBZJE,");
			strSql.Append("ZCZBBZSJE=@ZCZBBZSJE,");
			strSql.Append("ZFJGLXDM=@ZFJGLXDM,");
			strSql.Append("ZGSWJDM=@ZGSWJDM,");
			strSql.Append("ZGSWJMC=@ZGSWJMC,");
			strSql.Append("ZGSWSFJDM=@ZGSWSFJDM,");
			strSql.Append("ZGSWSFJMC=@ZGSWSFJMC,");
			strSql.Append("ZRRTZBL=@ZRRTZBL,");
			strSql.Append("ZZJGDM=@ZZJGDM");
			// The leading space keeps where apart from the final ZZJGDM assignment.
			strSql.Append(" where NSRSBH=@NSRSBH ");
			// Declared in Add's order without the leading NSRSBH, which is appended last for the
			// where clause, so each set parameter sits one index lower than in Add.
			SqlParameter[] parameters = {
					new SqlParameter("@DJXH", SqlDbType.VarChar, 50),
					new SqlParameter("@NSRMC", SqlDbType.VarChar, 50),
					new SqlParameter("@BSRXM", SqlDbType.VarChar, 50),
					new SqlParameter("@BSRYDDH", SqlDbType.VarChar, 50),
					new SqlParameter("@CWFZRSFZHM", SqlDbType.VarChar, 50),
					new SqlParameter("@CWFZRSFZJLXDM", SqlDbType.VarChar, 50),
					new SqlParameter("@CWFZRXM", SqlDbType.VarChar, 50),
					new SqlParameter("@CWFZRYDDH", SqlDbType.VarChar, 50),
					new SqlParameter("@CYRS", SqlDbType.Int, 4),
					new SqlParameter("@DJJGDM", SqlDbType.VarChar, 50),
					new SqlParameter("@DJRQ", SqlDbType.VarChar, 50),
					new SqlParameter("@DJZCLXDM", SqlDbType.VarChar, 50),
					new SqlParameter("@DWLSGXDM", SqlDbType.VarChar, 50),
					new SqlParameter("@FDDBRSFZH", SqlDbType.VarChar, 50),
					new SqlParameter("@FDDBRXM", SqlDbType.VarChar, 50),
					new SqlParameter("@FDDBRZJLXDM", SqlDbType.VarChar, 50),
					new SqlParameter("@FJMQYBZ", SqlDbType.VarChar, 50),
					new SqlParameter("@GDGHLXDM", SqlDbType.VarChar, 50),
					new SqlParameter("@GDGRS", SqlDbType.Int, 4),
					new SqlParameter("@GDSLXDM", SqlDbType.VarChar, 50),
					new SqlParameter("@GGRS", SqlDbType.Int, 4),
					new SqlParameter("@GJHDQSZDM", SqlDbType.VarChar, 50),
					new SqlParameter("@GYTZBL", SqlDbType.Decimal, 9),
					new SqlParameter("@HHRS", SqlDbType.Int, 4),
					new SqlParameter("@HYDM", SqlDbType.VarChar, 50),
					new SqlParameter("@JDXZDM", SqlDbType.VarChar, 50),
					new SqlParameter("@JYFW", SqlDbType.VarChar, 50),
					new SqlParameter("@KJZDZZDM", SqlDbType.VarChar, 50),
					new SqlParameter("@KQCCSZTDJBZ", SqlDbType.VarChar, 50),
					new SqlParameter("@KYSLRQ", SqlDbType.VarChar, 50),
					new SqlParameter("@KZZTDJLXDM", SqlDbType.VarChar, 50),
					new SqlParameter("@LRRDM", SqlDbType.VarChar, 50),
					new SqlParameter("@LRRQ", SqlDbType.VarChar, 50),
					new SqlParameter("@NSRZTDM", SqlDbType.VarChar, 50),
					new SqlParameter("@SCJYDLXDH", SqlDbType.VarChar, 50),
					new SqlParameter("@SCJYDYZBM", SqlDbType.VarChar, 50),
					new SqlParameter("@SCJYDZ", SqlDbType.VarChar, 50),
					new SqlParameter("@SCJYQHSZDM", SqlDbType.VarChar, 50),
					new SqlParameter("@SJGSDQ", SqlDbType.VarChar, 50),
					new SqlParameter("@SSDABH", SqlDbType.VarChar, 50),
					new SqlParameter("@SSGLYDM", SqlDbType.VarChar, 50),
					new SqlParameter("@SWDJBLBZ", SqlDbType.VarChar, 50),
					new SqlParameter("@TZZE", SqlDbType.Decimal, 9),
					new SqlParameter("@TZZEBZEJE", SqlDbType.Decimal, 9),
					new SqlParameter("@TZZEBZSJE", SqlDbType.Decimal, 9),
					new SqlParameter("@TZZEBZYJE", SqlDbType.Decimal, 9),
					new SqlParameter("@WJCYRY", SqlDbType.Int, 4),
					new SqlParameter("@WZTZBL", SqlDbType.Decimal, 9),
					new SqlParameter("@YGZNSRLXDM", SqlDbType.VarChar, 50),
					new SqlParameter("@ZCDLXDH", SqlDbType.VarChar, 50),
					new SqlParameter("@ZCDYZBM", SqlDbType.VarChar, 50),
					new SqlParameter("@ZCDZ", SqlDbType.VarChar, 50),
					new SqlParameter("@ZCDZXZQHSZDM", SqlDbType.VarChar, 50),
					new SqlParameter("@ZCZB", SqlDbType.Decimal, 9),
					new SqlParameter("@ZCZBBZEJE", SqlDbType.Decimal, 9),
					new SqlParameter("@ZCZBBZJE", SqlDbType.Decimal, 9),
					new SqlParameter("@ZCZBBZSJE", SqlDbType.Decimal, 9),
					new SqlParameter("@ZFJGLXDM", SqlDbType.VarChar, 50),
					new SqlParameter("@ZGSWJDM", SqlDbType.VarChar, 50),
					new SqlParameter("@ZGSWJMC", SqlDbType.VarChar, 50),
					new SqlParameter("@ZGSWSFJDM", SqlDbType.VarChar, 50),
					new SqlParameter("@ZGSWSFJMC", SqlDbType.VarChar, 50),
					new SqlParameter("@ZRRTZBL", SqlDbType.Decimal, 9),
					new SqlParameter("@ZZJGDM", SqlDbType.VarChar, 50),
					new SqlParameter("@NSRSBH", SqlDbType.VarChar, 50)};
			// Index 0 here is DJXH, which is index 1 in Add; an assignment copied between the two
			// methods needs its index shifted by one.
			parameters[0].Value = model.DJXH;
			parameters[1].Value = model.NSRMC;
			parameters[2].Value = model.BSRXM;
			parameters[3].Value = model.BSRYDDH;
			parameters[4].Value = model.CWFZRSFZHM;
			parameters[5].Value = model.CWFZRSFZJLXDM;
			parameters[6].Value = model.CWFZRXM;
			parameters[7].Value = model.CWFZRYDDH;
			// CYRS is index 8 here; the Int slots in this method are 8, 18, 20, 23 and 46.
			parameters[8].Value = model.CYRS;
			parameters[9].Value = model.DJJGDM;
			parameters[10].Value = model.DJRQ;
			parameters[11].Value = model.DJZCLXDM;
			parameters[12].Value = model.DWLSGXDM;
			parameters[13].Value = model.FDDBRSFZH;
			parameters[14].Value = model.FDDBRXM;
			parameters[15].Value = model.FDDBRZJLXDM;
			parameters[16].Value = model.FJMQYBZ;
			parameters[17].Value = model.GDGHLXDM;
			parameters[18].Value = model.GDGRS;
			parameters[19].Value = model.GDSLXDM;
			parameters[20].Value = model.GGRS;
			parameters[21].Value = model.GJHDQSZDM;
			// GYTZBL is index 22; the Decimal slots here are 22, 42 to 45, 47, 53 to 56 and 62.
			parameters[22].Value = model.GYTZBL;
			parameters[23].Value = model.HHRS;
			parameters[24].Value = model.HYDM;
			parameters[25].Value = model.JDXZDM;
			parameters[26].Value = model.JYFW;
			parameters[27].Value = model.KJZDZZDM;
			parameters[28].Value = model.KQCCSZTDJBZ;
			parameters[29].Value = model.KYSLRQ;
			parameters[30].Value = model.KZZTDJLXDM;
			parameters[31].Value = model.LRRDM;
			parameters[32].Value = model.LRRQ;
			parameters[33].Value = model.NSRZTDM;
			parameters[34].Value = model.SCJYDLXDH;
			parameters[35].Value = model.SCJYDYZBM;
			parameters[36].Value = model.SCJYDZ;
			parameters[37].Value = model.SCJYQHSZDM;
			parameters[38].Value = model.SJGSDQ;
			parameters[39].Value = model.SSDABH;
			parameters[40].Value = model.SSGLYDM;
			parameters[41].Value = model.SWDJBLBZ;
			parameters[42].Value = model.TZZE;
			parameters[43].Value = model.TZZEBZEJE;
			parameters[44].Value = model.TZZEBZSJE;
			parameters[45].Value = model.TZZEBZYJE;
			parameters[46].Value = model.WJCYRY;
			parameters[47].Value = model.WZTZBL;
			parameters[48].Value = model.YGZNSRLXDM;
			parameters[49].Value = model.ZCDLXDH;
			parameters[50].Value = model.ZCDYZBM;
			parameters[51].Value = model.ZCDZ;
			parameters[52].Value = model.ZCDZXZQHSZDM;
			parameters[53].Value = model.ZCZB;
			parameters[54].Value = model.ZCZBBZEJE;
			parameters[55].Value = model.ZCZBBZJE;
			parameters[56].Value = model.ZCZBBZSJE;
			parameters[57].Value = model.ZFJGLXDM;
			parameters[58].Value = model.ZGSWJDM;
			parameters[59].Value = model.ZGSWJMC;
			parameters[60].Value = model.ZGSWSFJDM;
			parameters[61].Value = model.ZGSWSFJMC;
			parameters[62].Value = model.ZRRTZBL;
			parameters[63].Value = model.ZZJGDM;
			// The key goes last to match @NSRSBH's place in the array, and every row holding this
			// value is rewritten.
			parameters[64].Value = model.NSRSBH;

			// As in Add, true means at least one row changed; nothing is caught here, so errors
			// raised by DbHelperSQL reach the caller.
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











		#endregion  BasicMethod

	}
}
