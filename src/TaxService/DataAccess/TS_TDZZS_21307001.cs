/*
 * Reads and writes rows of the TS_TDZZS_21307001 table, where a row is identified by the pair bxh
 * and lc, and converts between those rows and the Model.TS_TDZZS_21307001 object. Single-row
 * methods (Exists, Add, Update, Delete, GetModel) build parameterized SQL and hand it to the
 * static DbHelperSQL helper. The list, count and paging methods splice caller-supplied filter and
 * ordering text into the statement as raw SQL. DataRowToModel turns a result row back into a typed
 * model, and GetModel relies on it. DeleteAddTran uses the two private builders to queue one
 * delete for every row of a bxh, then one insert per model, and passes the batch to
 * DbHelperSQL.ExecuteSqlTran. The class keeps no fields, so calls share no state and may come in
 * any order.
 */
namespace Pelbevio.eTax.TaxService.DataAccess
{
	using Pelbevio.eTax.Common.DBUtility;
	using Pelbevio.eTax.TaxService.Model;
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.SqlClient;
	using System.Runtime.CompilerServices;
	using System.Text;

	/// <summary>
	/// Maps one table to its model class of the same name in the Model namespace, so inside this
	/// class the model is always written with the Model. prefix. Every method opens and runs its
	/// own statement through DbHelperSQL.
	/// </summary>
	public class TS_TDZZS_21307001
	{
		public TS_TDZZS_21307001()
		{
		}

		/// <summary>
		/// Delegates to DbHelperSQL.GetMaxID with the column bxh and this table's name. How the
		/// returned number is derived is defined in that helper, not here.
		/// </summary>
		public int GetMaxId()
		{
			return DbHelperSQL.GetMaxID("bxh", "TS_TDZZS_21307001");
		}

		/// <summary>
		/// Tests for a row matching both bxh and lc. A row with the same bxh but a different lc
		/// does not count. The count(1) query and its two Int parameters go to DbHelperSQL.Exists,
		/// which turns the count into the boolean result.
		/// </summary>
		public bool Exists(int bxh, int lc)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("select count(1) from TS_TDZZS_21307001");
			stringBuilder.Append(" where bxh=@bxh and lc=@lc ");
			SqlParameter[] sqlParameterArray = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
			sqlParameterArray[0].Value = bxh;
			sqlParameterArray[1].Value = lc;
			return DbHelperSQL.Exists(stringBuilder.ToString(), sqlParameterArray);
		}

		/// <summary>
		/// Inserts one row holding every column of the model, including the key pair bxh and lc.
		/// Nothing here checks for an existing row first; call Exists beforehand if a duplicate key
		/// must be avoided. The result is true only when DbHelperSQL.ExecuteSql reports a value
		/// greater than zero.
		/// </summary>
		public bool Add(Model.TS_TDZZS_21307001 model)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("insert into TS_TDZZS_21307001(");
			// The column list, the values list and the parameter array below must stay in the same
			// order. Each Value assignment further down addresses its parameter by array index, so
			// adding or moving a column means editing all four places together.
			stringBuilder.Append("bxh,lc,bdh,glbm,nsrsbh,nsrmc,xmdm,xmmc,sqq,sqz,tbrq,zclx,hy,lxfs,nsrdz,xmdz,yzbm,khyh,yhzh,zgbm,jmxzdm,srze,hbsr,swsr,qtsr,kchj,qdtdje,jfpgjg,jfczcbj,cxdzkl,pgfy,gffpje,fpkcje,fcns,gfqs,sjsr,yys,cjs,yhs,jyffj,zze,jebl,sysl,sskcxs,ynse,jmse,yjse,ybse,bsqr,sqr,bsqrdz,smr,jbr,fddbr,bz)");
			stringBuilder.Append(" values (");
			stringBuilder.Append("@bxh,@lc,@bdh,@glbm,@nsrsbh,@nsrmc,@xmdm,@xmmc,@sqq,@sqz,@tbrq,@zclx,@hy,@lxfs,@nsrdz,@xmdz,@yzbm,@khyh,@yhzh,@zgbm,@jmxzdm,@srze,@hbsr,@swsr,@qtsr,@kchj,@qdtdje,@jfpgjg,@jfczcbj,@cxdzkl,@pgfy,@gffpje,@fpkcje,@fcns,@gfqs,@sjsr,@yys,@cjs,@yhs,@jyffj,@zze,@jebl,@sysl,@sskcxs,@ynse,@jmse,@yjse,@ybse,@bsqr,@sqr,@bsqrdz,@smr,@jbr,@fddbr,@bz)");
			// Builds 55 parameters: three Int keys and numbers, Char fields whose Size matches the
			// declared text lengths (for example 6 for yzbm and 100 for the address fields), and
			// Decimal fields for every amount. SqlClient binds them by name, so each name must
			// match a placeholder in the values list.
			SqlParameter[] sqlParameterArray = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@bdh", SqlDbType.Int, 4), new SqlParameter("@glbm", SqlDbType.Char, 20), new SqlParameter("@nsrsbh", SqlDbType.Char, 20), new SqlParameter("@nsrmc", SqlDbType.Char, 50), new SqlParameter("@xmdm", SqlDbType.Char, 30), new SqlParameter("@xmmc", SqlDbType.Char, 80), new SqlParameter("@sqq", SqlDbType.Char, 20), new SqlParameter("@sqz", SqlDbType.Char, 20), new SqlParameter("@tbrq", SqlDbType.Char, 20), new SqlParameter("@zclx", SqlDbType.Char, 30), new SqlParameter("@hy", SqlDbType.Char, 30), new SqlParameter("@lxfs", SqlDbType.Char, 30), 
				new SqlParameter("@nsrdz", SqlDbType.Char, 100), new SqlParameter("@xmdz", SqlDbType.Char, 100), new SqlParameter("@yzbm", SqlDbType.Char, 6), new SqlParameter("@khyh", SqlDbType.Char, 50), new SqlParameter("@yhzh", SqlDbType.Char, 40), new SqlParameter("@zgbm", SqlDbType.Char, 50), new SqlParameter("@jmxzdm", SqlDbType.Char, 8), new SqlParameter("@srze", SqlDbType.Decimal, 18), new SqlParameter("@hbsr", SqlDbType.Decimal, 18), new SqlParameter("@swsr", SqlDbType.Decimal, 18), 
				new SqlParameter("@qtsr", SqlDbType.Decimal, 18), new SqlParameter("@kchj", SqlDbType.Decimal, 18), new SqlParameter("@qdtdje", SqlDbType.Decimal, 18), new SqlParameter("@jfpgjg", SqlDbType.Decimal, 18), new SqlParameter("@jfczcbj", SqlDbType.Decimal, 18), new SqlParameter("@cxdzkl", SqlDbType.Decimal, 18), new SqlParameter("@pgfy", SqlDbType.Decimal, 18), new SqlParameter("@gffpje", SqlDbType.Decimal, 18), new SqlParameter("@fpkcje", SqlDbType.Decimal, 18), new SqlParameter("@fcns", SqlDbType.Decimal, 18), 
				new SqlParameter("@gfqs", SqlDbType.Decimal, 18), new SqlParameter("@sjsr", SqlDbType.Decimal, 18), new SqlParameter("@yys", SqlDbType.Decimal, 18), new SqlParameter("@cjs", SqlDbType.Decimal, 18), new SqlParameter("@yhs", SqlDbType.Decimal, 18), new SqlParameter("@jyffj", SqlDbType.Decimal, 18), new SqlParameter("@zze", SqlDbType.Decimal, 18), new SqlParameter("@jebl", SqlDbType.Decimal, 18), new SqlParameter("@sysl", SqlDbType.Decimal, 18), new SqlParameter("@sskcxs", SqlDbType.Decimal, 18), 
				new SqlParameter("@ynse", SqlDbType.Decimal, 18), new SqlParameter("@jmse", SqlDbType.Decimal, 18), new SqlParameter("@yjse", SqlDbType.Decimal, 18), new SqlParameter("@ybse", SqlDbType.Decimal, 18), new SqlParameter("@bsqr", SqlDbType.Char, 20), new SqlParameter("@sqr", SqlDbType.Char, 20), new SqlParameter("@bsqrdz", SqlDbType.Char, 100), new SqlParameter("@smr", SqlDbType.Char, 20), new SqlParameter("@jbr", SqlDbType.Char, 20), new SqlParameter("@fddbr", SqlDbType.Char, 20), 
				new SqlParameter("@bz", SqlDbType.Char, 100)
			};
			// Index 0 is @bxh and index 54 is @bz. Each index must point at the parameter whose
			// name matches the model field assigned to it; a shifted index silently writes one
			// field into another column.
			sqlParameterArray[0].Value = model.bxh;
			sqlParameterArray[1].Value = model.lc;
			sqlParameterArray[2].Value = model.bdh;
			sqlParameterArray[3].Value = model.glbm;
			sqlParameterArray[4].Value = model.nsrsbh;
			sqlParameterArray[5].Value = model.nsrmc;
			sqlParameterArray[6].Value = model.xmdm;
			sqlParameterArray[7].Value = model.xmmc;
			sqlParameterArray[8].Value = model.sqq;
			sqlParameterArray[9].Value = model.sqz;
			sqlParameterArray[10].Value = model.tbrq;
			sqlParameterArray[11].Value = model.zclx;
			sqlParameterArray[12].Value = model.hy;
			sqlParameterArray[13].Value = model.lxfs;
			sqlParameterArray[14].Value = model.nsrdz;
			sqlParameterArray[15].Value = model.xmdz;
			sqlParameterArray[16].Value = model.yzbm;
			sqlParameterArray[17].Value = model.khyh;
			sqlParameterArray[18].Value = model.yhzh;
			sqlParameterArray[19].Value = model.zgbm;
			sqlParameterArray[20].Value = model.jmxzdm;
			sqlParameterArray[21].Value = model.srze;
			sqlParameterArray[22].Value = model.hbsr;
			sqlParameterArray[23].Value = model.swsr;
			sqlParameterArray[24].Value = model.qtsr;
			sqlParameterArray[25].Value = model.kchj;
			sqlParameterArray[26].Value = model.qdtdje;
			sqlParameterArray[27].Value = model.jfpgjg;
			sqlParameterArray[28].Value = model.jfczcbj;
			sqlParameterArray[29].Value = model.cxdzkl;
			sqlParameterArray[30].Value = model.pgfy;
			sqlParameterArray[31].Value = model.gffpje;
			sqlParameterArray[32].Value = model.fpkcje;
			sqlParameterArray[33].Value = model.fcns;
			sqlParameterArray[34].Value = model.gfqs;
			sqlParameterArray[35].Value = model.sjsr;
			sqlParameterArray[36].Value = model.yys;
			sqlParameterArray[37].Value = model.cjs;
			sqlParameterArray[38].Value = model.yhs;
			sqlParameterArray[39].Value = model.jyffj;
			sqlParameterArray[40].Value = model.zze;
			sqlParameterArray[41].Value = model.jebl;
			sqlParameterArray[42].Value = model.sysl;
			sqlParameterArray[43].Value = model.sskcxs;
			sqlParameterArray[44].Value = model.ynse;
			sqlParameterArray[45].Value = model.jmse;
			sqlParameterArray[46].Value = model.yjse;
			sqlParameterArray[47].Value = model.ybse;
			sqlParameterArray[48].Value = model.bsqr;
			sqlParameterArray[49].Value = model.sqr;
			sqlParameterArray[50].Value = model.bsqrdz;
			sqlParameterArray[51].Value = model.smr;
			sqlParameterArray[52].Value = model.jbr;
			sqlParameterArray[53].Value = model.fddbr;
			sqlParameterArray[54].Value = model.bz;
			// A result of zero or less is returned as false rather than thrown, so callers must
			// check the boolean to detect a failed insert.
			if (DbHelperSQL.ExecuteSql(stringBuilder.ToString(), sqlParameterArray) > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Rewrites every non-key column of the row chosen by bxh and lc. The key columns
		/// themselves are never changed, so moving a row to a new key needs Delete followed by Add.
		/// When no row matches, the method returns false.
		/// </summary>
		public bool Update(Model.TS_TDZZS_21307001 model)
		{
			StringBuilder stringBuilder = new StringBuilder();
			// The SET list is built one column per Append. Every entry ends in a comma except the
			// last (bz), so that the WHERE clause can follow directly.
			stringBuilder.Append("update TS_TDZZS_21307001 set ");
			stringBuilder.Append("bdh=@bdh,");
			stringBuilder.Append("glbm=@glbm,");
			stringBuilder.Append("nsrsbh=@nsrsbh,");
			stringBuilder.Append("nsrmc=@nsrmc,");
			stringBuilder.Append("xmdm=@xmdm,");
			stringBuilder.Append("xmmc=@xmmc,");
			stringBuilder.Append("sqq=@sqq,");
			stringBuilder.Append("sqz=@sqz,");
			stringBuilder.Append("tbrq=@tbrq,");
			stringBuilder.Append("zclx=@zclx,");
			stringBuilder.Append("hy=@hy,");
			stringBuilder.Append("lxfs=@lxfs,");
			stringBuilder.Append("nsrdz=@nsrdz,");
			stringBuilder.Append("xmdz=@xmdz,");
			stringBuilder.Append("yzbm=@yzbm,");
			stringBuilder.Append("khyh=@khyh,");
			stringBuilder.Append("yhzh=@yhzh,");
			stringBuilder.Append("zgbm=@zgbm,");
			stringBuilder.Append("jmxzdm=@jmxzdm,");
			stringBuilder.Append("srze=@srze,");
			stringBuilder.Append("hbsr=@hbsr,");
			stringBuilder.Append("swsr=@swsr,");
			stringBuilder.Append("qtsr=@qtsr,");
			stringBuilder.Append("kchj=@kchj,");
			stringBuilder.Append("qdtdje=@qdtdje,");
			stringBuilder.Append("jfpgjg=@jfpgjg,");
			stringBuilder.Append("jfczcbj=@jfczcbj,");
			stringBuilder.Append("cxdzkl=@cxdzkl,");
			stringBuilder.Append("pgfy=@pgfy,");
			stringBuilder.Append("gffpje=@gffpje,");
			stringBuilder.Append("fpkcje=@fpkcje,");
			stringBuilder.Append("fcns=@fcns,");
			stringBuilder.Append("gfqs=@gfqs,");
			stringBuilder.Append("sjsr=@sjsr,");
			stringBuilder.Append("yys=@yys,");
			stringBuilder.Append("cjs=@cjs,");
			stringBuilder.Append("yhs=@yhs,");
			stringBuilder.Append("jyffj=@jyffj,");
			stringBuilder.Append("zze=@zze,");
			stringBuilder.Append("jebl=@jebl,");
			stringBuilder.Append("sysl=@sysl,");
			stringBuilder.Append("sskcxs=@sskcxs,");
			stringBuilder.Append("ynse=@ynse,");
			stringBuilder.Append("jmse=@jmse,");
			stringBuilder.Append("yjse=@yjse,");
			stringBuilder.Append("ybse=@ybse,");
			stringBuilder.Append("bsqr=@bsqr,");
			stringBuilder.Append("sqr=@sqr,");
			stringBuilder.Append("bsqrdz=@bsqrdz,");
			stringBuilder.Append("smr=@smr,");
			stringBuilder.Append("jbr=@jbr,");
			stringBuilder.Append("fddbr=@fddbr,");
			stringBuilder.Append("bz=@bz");
			// The key pair appears only here, as the filter. This is why its two parameters come
			// last in the array below.
			stringBuilder.Append(" where bxh=@bxh and lc=@lc ");
			// Same parameter definitions as in Add, but reordered: the 53 SET columns come first
			// and @bxh and @lc sit at indices 53 and 54. The Value assignments below follow that
			// order, not the order used in Add.
			SqlParameter[] sqlParameterArray = new SqlParameter[] { new SqlParameter("@bdh", SqlDbType.Int, 4), new SqlParameter("@glbm", SqlDbType.Char, 20), new SqlParameter("@nsrsbh", SqlDbType.Char, 20), new SqlParameter("@nsrmc", SqlDbType.Char, 50), new SqlParameter("@xmdm", SqlDbType.Char, 30), new SqlParameter("@xmmc", SqlDbType.Char, 80), new SqlParameter("@sqq", SqlDbType.Char, 20), new SqlParameter("@sqz", SqlDbType.Char, 20), new SqlParameter("@tbrq", SqlDbType.Char, 20), new SqlParameter("@zclx", SqlDbType.Char, 30), new SqlParameter("@hy", SqlDbType.Char, 30), new SqlParameter("@lxfs", SqlDbType.Char, 30), 
				new SqlParameter("@nsrdz", SqlDbType.Char, 100), new SqlParameter("@xmdz", SqlDbType.Char, 100), new SqlParameter("@yzbm", SqlDbType.Char, 6), new SqlParameter("@khyh", SqlDbType.Char, 50), new SqlParameter("@yhzh", SqlDbType.Char, 40), new SqlParameter("@zgbm", SqlDbType.Char, 50), new SqlParameter("@jmxzdm", SqlDbType.Char, 8), new SqlParameter("@srze", SqlDbType.Decimal, 18), new SqlParameter("@hbsr", SqlDbType.Decimal, 18), new SqlParameter("@swsr", SqlDbType.Decimal, 18), 
				new SqlParameter("@qtsr", SqlDbType.Decimal, 18), new SqlParameter("@kchj", SqlDbType.Decimal, 18), new SqlParameter("@qdtdje", SqlDbType.Decimal, 18), new SqlParameter("@jfpgjg", SqlDbType.Decimal, 18), new SqlParameter("@jfczcbj", SqlDbType.Decimal, 18), new SqlParameter("@cxdzkl", SqlDbType.Decimal, 18), new SqlParameter("@pgfy", SqlDbType.Decimal, 18), new SqlParameter("@gffpje", SqlDbType.Decimal, 18), new SqlParameter("@fpkcje", SqlDbType.Decimal, 18), new SqlParameter("@fcns", SqlDbType.Decimal, 18), 
				new SqlParameter("@gfqs", SqlDbType.Decimal, 18), new SqlParameter("@sjsr", SqlDbType.Decimal, 18), new SqlParameter("@yys", SqlDbType.Decimal, 18), new SqlParameter("@cjs", SqlDbType.Decimal, 18), new SqlParameter("@yhs", SqlDbType.Decimal, 18), new SqlParameter("@jyffj", SqlDbType.Decimal, 18), new SqlParameter("@zze", SqlDbType.Decimal, 18), new SqlParameter("@jebl", SqlDbType.Decimal, 18), new SqlParameter("@sysl", SqlDbType.Decimal, 18), new SqlParameter("@sskcxs", SqlDbType.Decimal, 18), 
				new SqlParameter("@ynse", SqlDbType.Decimal, 18), new SqlParameter("@jmse", SqlDbType.Decimal, 18), new SqlParameter("@yjse", SqlDbType.Decimal, 18), new SqlParameter("@ybse", SqlDbType.Decimal, 18), new SqlParameter("@bsqr", SqlDbType.Char, 20), new SqlParameter("@sqr", SqlDbType.Char, 20), new SqlParameter("@bsqrdz", SqlDbType.Char, 100), new SqlParameter("@smr", SqlDbType.Char, 20), new SqlParameter("@jbr", SqlDbType.Char, 20), new SqlParameter("@fddbr", SqlDbType.Char, 20), 
				new SqlParameter("@bz", SqlDbType.Char, 100), new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4)
			};
			sqlParameterArray[0].Value = model.bdh;
			sqlParameterArray[1].Value = model.glbm;
			sqlParameterArray[2].Value = model.nsrsbh;
			sqlParameterArray[3].Value = model.nsrmc;
			sqlParameterArray[4].Value = model.xmdm;
			sqlParameterArray[5].Value = model.xmmc;
			sqlParameterArray[6].Value = model.sqq;
			sqlParameterArray[7].Value = model.sqz;
			sqlParameterArray[8].Value = model.tbrq;
			sqlParameterArray[9].Value = model.zclx;
			sqlParameterArray[10].Value = model.hy;
			sqlParameterArray[11].Value = model.lxfs;
			sqlParameterArray[12].Value = model.nsrdz;
			sqlParameterArray[13].Value = model.xmdz;
			sqlParameterArray[14].Value = model.yzbm;
			sqlParameterArray[15].Value = model.khyh;
			sqlParameterArray[16].Value = model.yhzh;
			sqlParameterArray[17].Value = model.zgbm;
			sqlParameterArray[18].Value = model.jmxzdm;
			sqlParameterArray[19].Value = model.srze;
			sqlParameterArray[20].Value = model.hbsr;
			sqlParameterArray[21].Value = model.swsr;
			sqlParameterArray[22].Value = model.qtsr;
			sqlParameterArray[23].Value = model.kchj;
			sqlParameterArray[24].Value = model.qdtdje;
			sqlParameterArray[25].Value = model.jfpgjg;
			sqlParameterArray[26].Value = model.jfczcbj;
			sqlParameterArray[27].Value = model.cxdzkl;
			sqlParameterArray[28].Value = model.pgfy;
			sqlParameterArray[29].Value = model.gffpje;
			sqlParameterArray[30].Value = model.fpkcje;
			sqlParameterArray[31].Value = model.fcns;
			sqlParameterArray[32].Value = model.gfqs;
			sqlParameterArray[33].Value = model.sjsr;
			sqlParameterArray[34].Value = model.yys;
			sqlParameterArray[35].Value = model.cjs;
			sqlParameterArray[36].Value = model.yhs;
			sqlParameterArray[37].Value = model.jyffj;
			sqlParameterArray[38].Value = model.zze;
			sqlParameterArray[39].Value = model.jebl;
			sqlParameterArray[40].Value = model.sysl;
			sqlParameterArray[41].Value = model.sskcxs;
			sqlParameterArray[42].Value = model.ynse;
			sqlParameterArray[43].Value = model.jmse;
			sqlParameterArray[44].Value = model.yjse;
			sqlParameterArray[45].Value = model.ybse;
			sqlParameterArray[46].Value = model.bsqr;
			sqlParameterArray[47].Value = model.sqr;
			sqlParameterArray[48].Value = model.bsqrdz;
			sqlParameterArray[49].Value = model.smr;
			sqlParameterArray[50].Value = model.jbr;
			sqlParameterArray[51].Value = model.fddbr;
			sqlParameterArray[52].Value = model.bz;
			// The keys come from the model itself, so the model must carry the bxh and lc of an
			// existing row. For example, a model with bxh 7 and lc 2 updates only the row (7, 2).
			sqlParameterArray[53].Value = model.bxh;
			sqlParameterArray[54].Value = model.lc;
			// True means the helper reported at least one affected row. A key with no row gives
			// false without any exception.
			if (DbHelperSQL.ExecuteSql(stringBuilder.ToString(), sqlParameterArray) > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Removes at most the single row matching both keys. Compare GetDeleteSql, which matches
		/// on bxh alone and so removes every lc under that bxh.
		/// </summary>
		public bool Delete(int bxh, int lc)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("delete from TS_TDZZS_21307001 ");
			stringBuilder.Append(" where bxh=@bxh and lc=@lc ");
			SqlParameter[] sqlParameterArray = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
			sqlParameterArray[0].Value = bxh;
			sqlParameterArray[1].Value = lc;
			if (DbHelperSQL.ExecuteSql(stringBuilder.ToString(), sqlParameterArray) > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Loads one row by its key pair, or returns null when none exists. The caller must check
		/// for null before using the result.
		/// </summary>
		public Model.TS_TDZZS_21307001 GetModel(int bxh, int lc)
		{
			StringBuilder stringBuilder = new StringBuilder();
			// TOP 1 caps the result at one row, even if the table held more than one row for the
			// same key pair.
			stringBuilder.Append("select  top 1 bxh,lc,bdh,glbm,nsrsbh,nsrmc,xmdm,xmmc,sqq,sqz,tbrq,zclx,hy,lxfs,nsrdz,xmdz,yzbm,khyh,yhzh,zgbm,jmxzdm,srze,hbsr,swsr,qtsr,kchj,qdtdje,jfpgjg,jfczcbj,cxdzkl,pgfy,gffpje,fpkcje,fcns,gfqs,sjsr,yys,cjs,yhs,jyffj,zze,jebl,sysl,sskcxs,ynse,jmse,yjse,ybse,bsqr,sqr,bsqrdz,smr,jbr,fddbr,bz from TS_TDZZS_21307001 ");
			stringBuilder.Append(" where bxh=@bxh and lc=@lc ");
			SqlParameter[] sqlParameterArray = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
			sqlParameterArray[0].Value = bxh;
			sqlParameterArray[1].Value = lc;
			Model.TS_TDZZS_21307001 tSTDZZS21307001 = new Model.TS_TDZZS_21307001();
			// The code assumes the helper always returns a DataSet with at least one table. Only
			// the row count of Tables[0] decides between null and a model.
			DataSet dataSet = DbHelperSQL.Query(stringBuilder.ToString(), sqlParameterArray);
			if (dataSet.Tables[0].Rows.Count <= 0)
			{
				return null;
			}
			else
			{
				// Only the first row is converted. DataRowToModel does the column-by-column
				// parsing.
				return this.DataRowToModel(dataSet.Tables[0].Rows[0]);
			}
		}

		/// <summary>
		/// Builds a model from any DataRow that has all 55 named columns. A row missing one of them
		/// makes the DataRow indexer throw, so queries feeding this method must select every
		/// column; the paging query's extra Row column does no harm. A null row returns an empty
		/// new model instead of null.
		/// </summary>
		public Model.TS_TDZZS_21307001 DataRowToModel(DataRow row)
		{
			Model.TS_TDZZS_21307001 tSTDZZS21307001 = new Model.TS_TDZZS_21307001();
			if (row != null)
			{
				// A database NULL arrives as DBNull, which is not null but gives an empty string
				// from ToString. The empty-string test is what skips NULLs, leaving the model's
				// own default in place. Non-empty text is parsed with int.Parse, so a non-numeric
				// value would throw FormatException.
				if (row["bxh"] != null && row["bxh"].ToString() != "")
				{
					tSTDZZS21307001.bxh = int.Parse(row["bxh"].ToString());
				}
				if (row["lc"] != null && row["lc"].ToString() != "")
				{
					tSTDZZS21307001.lc = int.Parse(row["lc"].ToString());
				}
				if (row["bdh"] != null && row["bdh"].ToString() != "")
				{
					tSTDZZS21307001.bdh = int.Parse(row["bdh"].ToString());
				}
				// Text columns check only for null, so a database NULL passes the check and is
				// stored as an empty string rather than null. Callers cannot tell NULL from empty
				// text after this conversion.
				if (row["glbm"] != null)
				{
					tSTDZZS21307001.glbm = row["glbm"].ToString();
				}
				if (row["nsrsbh"] != null)
				{
					tSTDZZS21307001.nsrsbh = row["nsrsbh"].ToString();
				}
				if (row["nsrmc"] != null)
				{
					tSTDZZS21307001.nsrmc = row["nsrmc"].ToString();
				}
				if (row["xmdm"] != null)
				{
					tSTDZZS21307001.xmdm = row["xmdm"].ToString();
				}
				if (row["xmmc"] != null)
				{
					tSTDZZS21307001.xmmc = row["xmmc"].ToString();
				}
				if (row["sqq"] != null)
				{
					tSTDZZS21307001.sqq = row["sqq"].ToString();
				}
				if (row["sqz"] != null)
				{
					tSTDZZS21307001.sqz = row["sqz"].ToString();
				}
				if (row["tbrq"] != null)
				{
					tSTDZZS21307001.tbrq = row["tbrq"].ToString();
				}
				if (row["zclx"] != null)
				{
					tSTDZZS21307001.zclx = row["zclx"].ToString();
				}
				if (row["hy"] != null)
				{
					tSTDZZS21307001.hy = row["hy"].ToString();
				}
				if (row["lxfs"] != null)
				{
					tSTDZZS21307001.lxfs = row["lxfs"].ToString();
				}
				if (row["nsrdz"] != null)
				{
					tSTDZZS21307001.nsrdz = row["nsrdz"].ToString();
				}
				if (row["xmdz"] != null)
				{
					tSTDZZS21307001.xmdz = row["xmdz"].ToString();
				}
				if (row["yzbm"] != null)
				{
					tSTDZZS21307001.yzbm = row["yzbm"].ToString();
				}
				if (row["khyh"] != null)
				{
					tSTDZZS21307001.khyh = row["khyh"].ToString();
				}
				if (row["yhzh"] != null)
				{
					tSTDZZS21307001.yhzh = row["yhzh"].ToString();
				}
				if (row["zgbm"] != null)
				{
					tSTDZZS21307001.zgbm = row["zgbm"].ToString();
				}
				if (row["jmxzdm"] != null)
				{
					tSTDZZS21307001.jmxzdm = row["jmxzdm"].ToString();
				}
				// Decimal columns use the same empty-string test as the ints, so NULL leaves the
				// field unset. Other values go through decimal.Parse and are wrapped as nullable
				// decimals. ToString and Parse both use the current culture, so the text
				// round-trips; for example 1234.50 comes back as 1234.50.
				if (row["srze"] != null && row["srze"].ToString() != "")
				{
					tSTDZZS21307001.srze = new decimal?(decimal.Parse(row["srze"].ToString()));
				}
				if (row["hbsr"] != null && row["hbsr"].ToString() != "")
				{
					tSTDZZS21307001.hbsr = new decimal?(decimal.Parse(row["hbsr"].ToString()));
				}
				if (row["swsr"] != null && row["swsr"].ToString() != "")
				{
					tSTDZZS21307001.swsr = new decimal?(decimal.Parse(row["swsr"].ToString()));
				}
				if (row["qtsr"] != null && row["qtsr"].ToString() != "")
				{
					tSTDZZS21307001.qtsr = new decimal?(decimal.Parse(row["qtsr"].ToString()));
				}
				if (row["kchj"] != null && row["kchj"].ToString() != "")
				{
					tSTDZZS21307001.kchj = new decimal?(decimal.Parse(row["kchj"].ToString()));
				}
				if (row["qdtdje"] != null && row["qdtdje"].ToString() != "")
				{
					tSTDZZS21307001.qdtdje = new decimal?(decimal.Parse(row["qdtdje"].ToString()));
				}
				if (row["jfpgjg"] != null && row["jfpgjg"].ToString() != "")
				{
					tSTDZZS21307001.jfpgjg = new decimal?(decimal.Parse(row["jfpgjg"].ToString()));
				}
				if (row["jfczcbj"] != null && row["jfczcbj"].ToString() != "")
				{
					tSTDZZS21307001.jfczcbj = new decimal?(decimal.Parse(row["jfczcbj"].ToString()));
				}
				if (row["cxdzkl"] != null && row["cxdzkl"].ToString() != "")
				{
					tSTDZZS21307001.cxdzkl = new decimal?(decimal.Parse(row["cxdzkl"].ToString()));
				}
				if (row["pgfy"] != null && row["pgfy"].ToString() != "")
				{
					tSTDZZS21307001.pgfy = new decimal?(decimal.Parse(row["pgfy"].ToString()));
				}
				if (row["gffpje"] != null && row["gffpje"].ToString() != "")
				{
					tSTDZZS21307001.gffpje = new decimal?(decimal.Parse(row["gffpje"].ToString()));
				}
				if (row["fpkcje"] != null && row["fpkcje"].ToString() != "")
				{
					tSTDZZS21307001.fpkcje = new decimal?(decimal.Parse(row["fpkcje"].ToString()));
				}
				if (row["fcns"] != null && row["fcns"].ToString() != "")
				{
					tSTDZZS21307001.fcns = new decimal?(decimal.Parse(row["fcns"].ToString()));
				}
				if (row["gfqs"] != null && row["gfqs"].ToString() != "")
				{
					tSTDZZS21307001.gfqs = new decimal?(decimal.Parse(row["gfqs"].ToString()));
				}
				if (row["sjsr"] != null && row["sjsr"].ToString() != "")
				{
					tSTDZZS21307001.sjsr = new decimal?(decimal.Parse(row["sjsr"].ToString()));
				}
				if (row["yys"] != null && row["yys"].ToString() != "")
				{
					tSTDZZS21307001.yys = new decimal?(decimal.Parse(row["yys"].ToString()));
				}
				if (row["cjs"] != null && row["cjs"].ToString() != "")
				{
					tSTDZZS21307001.cjs = new decimal?(decimal.Parse(row["cjs"].ToString()));
				}
				if (row["yhs"] != null && row["yhs"].ToString() != "")
				{
					tSTDZZS21307001.yhs = new decimal?(decimal.Parse(row["yhs"].ToString()));
				}
				if (row["jyffj"] != null && row["jyffj"].ToString() != "")
				{
					tSTDZZS21307001.jyffj = new decimal?(decimal.Parse(row["jyffj"].ToString()));
				}
				if (row["zze"] != null && row["zze"].ToString() != "")
				{
					tSTDZZS21307001.zze = new decimal?(decimal.Parse(row["zze"].ToString()));
				}
				if (row["jebl"] != null && row["jebl"].ToString() != "")
				{
					tSTDZZS21307001.jebl = new decimal?(decimal.Parse(row["jebl"].ToString()));
				}
				if (row["sysl"] != null && row["sysl"].ToString() != "")
				{
					tSTDZZS21307001.sysl = new decimal?(decimal.Parse(row["sysl"].ToString()));
				}
				if (row["sskcxs"] != null && row["sskcxs"].ToString() != "")
				{
					tSTDZZS21307001.sskcxs = new decimal?(decimal.Parse(row["sskcxs"].ToString()));
				}
				if (row["ynse"] != null && row["ynse"].ToString() != "")
				{
					tSTDZZS21307001.ynse = new decimal?(decimal.Parse(row["ynse"].ToString()));
				}
				if (row["jmse"] != null && row["jmse"].ToString() != "")
				{
					tSTDZZS21307001.jmse = new decimal?(decimal.Parse(row["jmse"].ToString()));
				}
				if (row["yjse"] != null && row["yjse"].ToString() != "")
				{
					tSTDZZS21307001.yjse = new decimal?(decimal.Parse(row["yjse"].ToString()));
				}
				if (row["ybse"] != null && row["ybse"].ToString() != "")
				{
					tSTDZZS21307001.ybse = new decimal?(decimal.Parse(row["ybse"].ToString()));
				}
				// The trailing text columns follow the same pattern as the earlier ones: any
				// non-null value, including DBNull, is stored as its ToString text.
				if (row["bsqr"] != null)
				{
					tSTDZZS21307001.bsqr = row["bsqr"].ToString();
				}
				if (row["sqr"] != null)
				{
					tSTDZZS21307001.sqr = row["sqr"].ToString();
				}
				if (row["bsqrdz"] != null)
				{
					tSTDZZS21307001.bsqrdz = row["bsqrdz"].ToString();
				}
				if (row["smr"] != null)
				{
					tSTDZZS21307001.smr = row["smr"].ToString();
				}
				if (row["jbr"] != null)
				{
					tSTDZZS21307001.jbr = row["jbr"].ToString();
				}
				if (row["fddbr"] != null)
				{
					tSTDZZS21307001.fddbr = row["fddbr"].ToString();
				}
				if (row["bz"] != null)
				{
					tSTDZZS21307001.bz = row["bz"].ToString();
				}
			}
			// The model is returned even if some fields were skipped, so a partly NULL row yields
			// a partly filled model rather than an error.
			return tSTDZZS21307001;
		}

		/// <summary>
		/// Returns every column for all rows matching strWhere. strWhere is appended as literal SQL
		/// with no parameters, so it must be a complete condition such as "bxh=5 and lc&gt;1". A
		/// blank or whitespace string returns the whole table, and a null one throws
		/// NullReferenceException at Trim.
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("select bxh,lc,bdh,glbm,nsrsbh,nsrmc,xmdm,xmmc,sqq,sqz,tbrq,zclx,hy,lxfs,nsrdz,xmdz,yzbm,khyh,yhzh,zgbm,jmxzdm,srze,hbsr,swsr,qtsr,kchj,qdtdje,jfpgjg,jfczcbj,cxdzkl,pgfy,gffpje,fpkcje,fcns,gfqs,sjsr,yys,cjs,yhs,jyffj,zze,jebl,sysl,sskcxs,ynse,jmse,yjse,ybse,bsqr,sqr,bsqrdz,smr,jbr,fddbr,bz ");
			stringBuilder.Append(" FROM TS_TDZZS_21307001 ");
			// Trim means a string of spaces counts as no filter, so no dangling WHERE keyword is
			// ever emitted.
			if (strWhere.Trim() != "")
			{
				stringBuilder.Append(" where " + strWhere);
			}
			return DbHelperSQL.Query(stringBuilder.ToString());
		}

		/// <summary>
		/// Adds an optional row cap and a mandatory ordering to the plain GetList. filedOrder is
		/// appended as raw SQL after ORDER BY.
		/// </summary>
		public DataSet GetList(int Top, string strWhere, string filedOrder)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("select ");
			// Only a positive Top emits a TOP clause. For example, Top=10 gives "select  top 10
			// bxh,…", while 0 or a negative value returns every matching row.
			if (Top > 0)
			{
				stringBuilder.Append(" top " + Top.ToString());
			}
			stringBuilder.Append(" bxh,lc,bdh,glbm,nsrsbh,nsrmc,xmdm,xmmc,sqq,sqz,tbrq,zclx,hy,lxfs,nsrdz,xmdz,yzbm,khyh,yhzh,zgbm,jmxzdm,srze,hbsr,swsr,qtsr,kchj,qdtdje,jfpgjg,jfczcbj,cxdzkl,pgfy,gffpje,fpkcje,fcns,gfqs,sjsr,yys,cjs,yhs,jyffj,zze,jebl,sysl,sskcxs,ynse,jmse,yjse,ybse,bsqr,sqr,bsqrdz,smr,jbr,fddbr,bz ");
			stringBuilder.Append(" FROM TS_TDZZS_21307001 ");
			if (strWhere.Trim() != "")
			{
				stringBuilder.Append(" where " + strWhere);
			}
			// ORDER BY is added unconditionally. An empty filedOrder therefore leaves a bare
			// "order by", which SQL Server rejects, so callers must always supply at least one
			// column.
			stringBuilder.Append(" order by " + filedOrder);
			return DbHelperSQL.Query(stringBuilder.ToString());
		}

		/// <summary>
		/// Counts the rows matching the raw strWhere text, using the same empty and whitespace
		/// handling as GetList.
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("select count(1) FROM TS_TDZZS_21307001 ");
			if (strWhere.Trim() != "")
			{
				stringBuilder.Append(" where " + strWhere);
			}
			// The scalar helper's null result is mapped to 0. Any other value is converted with
			// Convert.ToInt32, so the count comes back as a plain int.
			object single = DbHelperSQL.GetSingle(stringBuilder.ToString());
			if (single == null)
			{
				return 0;
			}
			else
			{
				return Convert.ToInt32(single);
			}
		}

		/// <summary>
		/// Returns one page of rows numbered by ROW_NUMBER in the chosen order. startIndex and
		/// endIndex are 1-based and both inclusive, because they feed a BETWEEN. For example,
		/// startIndex=11 and endIndex=20 return rows 11 through 20, ten rows in all. Each result
		/// row carries an extra Row column alongside the table's own columns.
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("SELECT * FROM ( ");
			stringBuilder.Append(" SELECT ROW_NUMBER() OVER (");
			// The ordering text is prefixed with "T.", so it should name a single column of the
			// table, optionally with a direction. For example, "sqq desc" becomes "order by T.sqq
			// desc"; in "a, b" only the first column gets the prefix. Empty or whitespace text
			// falls back to lc descending, and a null string throws at Trim.
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				stringBuilder.Append("order by T." + orderby);
			}
			else
			{
				stringBuilder.Append("order by T.lc desc");
			}
			// ROW_NUMBER is computed after the WHERE filter, so page boundaries count only the
			// matching rows. The outer query then filters on that number.
			stringBuilder.Append(")AS Row, T.*  from TS_TDZZS_21307001 T ");
			if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				stringBuilder.Append(" WHERE " + strWhere);
			}
			stringBuilder.Append(" ) TT");
			// The indexes are ints formatted into the text, so only the caller's two bounds shape
			// this clause. If startIndex is greater than endIndex, the page comes back empty.
			stringBuilder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
			return DbHelperSQL.Query(stringBuilder.ToString());
		}

		/// <summary>
		/// Replaces all rows of one bxh with the rows in inLst as a single batch. The delete entry
		/// is placed first in the list, ahead of every insert built from inLst. An empty inLst
		/// leaves only the delete, clearing that bxh. A null inLst throws in the loop before
		/// anything is sent to the database.
		/// </summary>
		public void DeleteAddTran(int inBXH, List<Model.TS_TDZZS_21307001> inLst)
		{
			List<KeyValuePair<string, object>> keyValuePairs = new List<KeyValuePair<string, object>>();
			keyValuePairs.Add(this.GetDeleteSql(inBXH));
			// Each model keeps its own bxh and lc. Nothing here forces them to equal inBXH, so a
			// model with another bxh is inserted under that other key.
			foreach (Model.TS_TDZZS_21307001 item in inLst)
			{
				keyValuePairs.Add(this.GetAddSql(item));
			}
			// The list pairs each SQL string with its SqlParameter array boxed as object.
			// ExecuteSqlTran receives the whole batch at once, and any transaction handling is
			// done inside that helper.
			DbHelperSQL.ExecuteSqlTran(keyValuePairs);
		}

		/// <summary>
		/// Builds, but does not run, a delete of every row whose bxh equals the argument, whatever
		/// its lc. The caller receives the SQL text paired with its single-parameter array.
		/// </summary>
		private KeyValuePair<string, object> GetDeleteSql(int BXH)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("delete from TS_TDZZS_21307001 ");
			stringBuilder.Append(" where BXH=@BXH ");
			SqlParameter[] sqlParameterArray = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
			sqlParameterArray[0].Value = BXH;
			return new KeyValuePair<string, object>(stringBuilder.ToString(), sqlParameterArray);
		}

		/// <summary>
		/// Builds, but does not run, the same 55-column insert as Add. Keep the column list,
		/// parameter array and index assignments identical to Add, or the two insert paths will
		/// store different data.
		/// </summary>
		private KeyValuePair<string, object> GetAddSql(Model.TS_TDZZS_21307001 model)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("insert into TS_TDZZS_21307001(");
			stringBuilder.Append("bxh,lc,bdh,glbm,nsrsbh,nsrmc,xmdm,xmmc,sqq,sqz,tbrq,zclx,hy,lxfs,nsrdz,xmdz,yzbm,khyh,yhzh,zgbm,jmxzdm,srze,hbsr,swsr,qtsr,kchj,qdtdje,jfpgjg,jfczcbj,cxdzkl,pgfy,gffpje,fpkcje,fcns,gfqs,sjsr,yys,cjs,yhs,jyffj,zze,jebl,sysl,sskcxs,ynse,jmse,yjse,ybse,bsqr,sqr,bsqrdz,smr,jbr,fddbr,bz)");
			stringBuilder.Append(" values (");
			stringBuilder.Append("@bxh,@lc,@bdh,@glbm,@nsrsbh,@nsrmc,@xmdm,@xmmc,@sqq,@sqz,@tbrq,@zclx,@hy,@lxfs,@nsrdz,@xmdz,@yzbm,@khyh,@yhzh,@zgbm,@jmxzdm,@srze,@hbsr,@swsr,@qtsr,@kchj,@qdtdje,@jfpgjg,@jfczcbj,@cxdzkl,@pgfy,@gffpje,@fpkcje,@fcns,@gfqs,@sjsr,@yys,@cjs,@yhs,@jyffj,@zze,@jebl,@sysl,@sskcxs,@ynse,@jmse,@yjse,@ybse,@bsqr,@sqr,@bsqrdz,@smr,@jbr,@fddbr,@bz)");
			SqlParameter[] sqlParameterArray = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@bdh", SqlDbType.Int, 4), new SqlParameter("@glbm", SqlDbType.Char, 20), new SqlParameter("@nsrsbh", SqlDbType.Char, 20), new SqlParameter("@nsrmc", SqlDbType.Char, 50), new SqlParameter("@xmdm", SqlDbType.Char, 30), new SqlParameter("@xmmc", SqlDbType.Char, 80), new SqlParameter("@sqq", SqlDbType.Char, 20), new SqlParameter("@sqz", SqlDbType.Char, 20), new SqlParameter("@tbrq", SqlDbType.Char, 20), new SqlParameter("@zclx", SqlDbType.Char, 30), new SqlParameter("@hy", SqlDbType.Char, 30), new SqlParameter("@lxfs", SqlDbType.Char, 30), 
				new SqlParameter("@nsrdz", SqlDbType.Char, 100), new SqlParameter("@xmdz", SqlDbType.Char, 100), new SqlParameter("@yzbm", SqlDbType.Char, 6), new SqlParameter("@khyh", SqlDbType.Char, 50), new SqlParameter("@yhzh", SqlDbType.Char, 40), new SqlParameter("@zgbm", SqlDbType.Char, 50), new SqlParameter("@jmxzdm", SqlDbType.Char, 8), new SqlParameter("@srze", SqlDbType.Decimal, 18), new SqlParameter("@hbsr", SqlDbType.Decimal, 18), new SqlParameter("@swsr", SqlDbType.Decimal, 18), 
				new SqlParameter("@qtsr", SqlDbType.Decimal, 18), new SqlParameter("@kchj", SqlDbType.Decimal, 18), new SqlParameter("@qdtdje", SqlDbType.Decimal, 18), new SqlParameter("@jfpgjg", SqlDbType.Decimal, 18), new SqlParameter("@jfczcbj", SqlDbType.Decimal, 18), new SqlParameter("@cxdzkl", SqlDbType.Decimal, 18), new SqlParameter("@pgfy", SqlDbType.Decimal, 18), new SqlParameter("@gffpje", SqlDbType.Decimal, 18), new SqlParameter("@fpkcje", SqlDbType.Decimal, 18), new SqlParameter("@fcns", SqlDbType.Decimal, 18), 
				new SqlParameter("@gfqs", SqlDbType.Decimal, 18), new SqlParameter("@sjsr", SqlDbType.Decimal, 18), new SqlParameter("@yys", SqlDbType.Decimal, 18), new SqlParameter("@cjs", SqlDbType.Decimal, 18), new SqlParameter("@yhs", SqlDbType.Decimal, 18), new SqlParameter("@jyffj", SqlDbType.Decimal, 18), new SqlParameter("@zze", SqlDbType.Decimal, 18), new SqlParameter("@jebl", SqlDbType.Decimal, 18), new SqlParameter("@sysl", SqlDbType.Decimal, 18), new SqlParameter("@sskcxs", SqlDbType.Decimal, 18), 
				new SqlParameter("@ynse", SqlDbType.Decimal, 18), new SqlParameter("@jmse", SqlDbType.Decimal, 18), new SqlParameter("@yjse", SqlDbType.Decimal, 18), new SqlParameter("@ybse", SqlDbType.Decimal, 18), new SqlParameter("@bsqr", SqlDbType.Char, 20), new SqlParameter("@sqr", SqlDbType.Char, 20), new SqlParameter("@bsqrdz", SqlDbType.Char, 100), new SqlParameter("@smr", SqlDbType.Char, 20), new SqlParameter("@jbr", SqlDbType.Char, 20), new SqlParameter("@fddbr", SqlDbType.Char, 20), 
				new SqlParameter("@bz", SqlDbType.Char, 100)
			};
			// Values are read from the model now, when the batch is built. Changing the model
			// after this call does not alter the queued insert.
			sqlParameterArray[0].Value = model.bxh;
			sqlParameterArray[1].Value = model.lc;
			sqlParameterArray[2].Value = model.bdh;
			sqlParameterArray[3].Value = model.glbm;
			sqlParameterArray[4].Value = model.nsrsbh;
			sqlParameterArray[5].Value = model.nsrmc;
			sqlParameterArray[6].Value = model.xmdm;
			sqlParameterArray[7].Value = model.xmmc;
			sqlParameterArray[8].Value = model.sqq;
			sqlParameterArray[9].Value = model.sqz;
			sqlParameterArray[10].Value = model.tbrq;
			sqlParameterArray[11].Value = model.zclx;
			sqlParameterArray[12].Value = model.hy;
			sqlParameterArray[13].Value = model.lxfs;
			sqlParameterArray[14].Value = model.nsrdz;
			sqlParameterArray[15].Value = model.xmdz;
			sqlParameterArray[16].Value = model.yzbm;
			sqlParameterArray[17].Value = model.khyh;
			sqlParameterArray[18].Value = model.yhzh;
			sqlParameterArray[19].Value = model.zgbm;
			sqlParameterArray[20].Value = model.jmxzdm;
			sqlParameterArray[21].Value = model.srze;
			sqlParameterArray[22].Value = model.hbsr;
			sqlParameterArray[23].Value = model.swsr;
			sqlParameterArray[24].Value = model.qtsr;
			sqlParameterArray[25].Value = model.kchj;
			sqlParameterArray[26].Value = model.qdtdje;
			sqlParameterArray[27].Value = model.jfpgjg;
			sqlParameterArray[28].Value = model.jfczcbj;
			sqlParameterArray[29].Value = model.cxdzkl;
			sqlParameterArray[30].Value = model.pgfy;
			sqlParameterArray[31].Value = model.gffpje;
			sqlParameterArray[32].Value = model.fpkcje;
			sqlParameterArray[33].Value = model.fcns;
			sqlParameterArray[34].Value = model.gfqs;
			sqlParameterArray[35].Value = model.sjsr;
			sqlParameterArray[36].Value = model.yys;
			sqlParameterArray[37].Value = model.cjs;
			sqlParameterArray[38].Value = model.yhs;
			sqlParameterArray[39].Value = model.jyffj;
			sqlParameterArray[40].Value = model.zze;
			sqlParameterArray[41].Value = model.jebl;
			sqlParameterArray[42].Value = model.sysl;
			sqlParameterArray[43].Value = model.sskcxs;
			sqlParameterArray[44].Value = model.ynse;
			sqlParameterArray[45].Value = model.jmse;
			sqlParameterArray[46].Value = model.yjse;
			sqlParameterArray[47].Value = model.ybse;
			sqlParameterArray[48].Value = model.bsqr;
			sqlParameterArray[49].Value = model.sqr;
			sqlParameterArray[50].Value = model.bsqrdz;
			sqlParameterArray[51].Value = model.smr;
			sqlParameterArray[52].Value = model.jbr;
			sqlParameterArray[53].Value = model.fddbr;
			sqlParameterArray[54].Value = model.bz;
			// The parameter array is returned boxed as object, so the consumer must cast it back
			// to SqlParameter[] to use it.
			return new KeyValuePair<string, object>(stringBuilder.ToString(), sqlParameterArray);
		}
	}
}
