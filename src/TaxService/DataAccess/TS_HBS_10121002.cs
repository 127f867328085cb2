/*
 * Data access for TS_HBS_10121002, a table of twenty-six columns keyed by the bxh and lc pair,
 * mapping its rows to Model.TS_HBS_10121002 and back, with every query run by DbHelperSQL. Single
 * rows go through Exists, Add, Update, Delete and GetModel, which passes its row to
 * DataRowToModel; GetList, GetRecordCount and GetListByPage read sets of rows under a
 * caller-supplied where text, with optional ordering and paging. DeleteAddTran replaces every row
 * of one bxh by listing the command from GetDeleteSql, then one GetAddSql insert per model, and
 * passing the list to DbHelperSQL.ExecuteSqlTran in a single call. Add and GetAddSql hold the same
 * insert text and parameters, so a column change must be made in both.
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

	public class TS_HBS_10121002
	{
		public TS_HBS_10121002()
		{
		}

		public int GetMaxId()
		{
			return DbHelperSQL.GetMaxID("bxh", "TS_HBS_10121002");
		}

		/// <summary>
		/// Counts rows matching both key columns and leaves the true or false decision to
		/// DbHelperSQL.Exists.
		/// </summary>
		public bool Exists(int bxh, int lc)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("select count(1) from TS_HBS_10121002");
			stringBuilder.Append(" where bxh=@bxh and lc=@lc ");
			SqlParameter[] sqlParameterArray = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
			sqlParameterArray[0].Value = bxh;
			sqlParameterArray[1].Value = lc;
			return DbHelperSQL.Exists(stringBuilder.ToString(), sqlParameterArray);
		}

		public bool Add(Model.TS_HBS_10121002 model)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("insert into TS_HBS_10121002(");
			// This is the same column list as in GetAddSql. Add runs the insert at once, while
			// GetAddSql only returns it for DeleteAddTran, so the two must change together.
			stringBuilder.Append("bxh,lc,yf,sybh,pfkmc,zspm,zspm_mc,zszm,zszm_mc,wrwpfljsff,fspfl,scndz,jsjs,cwxs,pwxs,dw,wrwpfl,wrdlz,wrdls,je1,je2,bz1,bz2,syyxqq,syyxqz,pwxs_dw)");
			stringBuilder.Append(" values (");
			stringBuilder.Append("@bxh,@lc,@yf,@sybh,@pfkmc,@zspm,@zspm_mc,@zszm,@zszm_mc,@wrwpfljsff,@fspfl,@scndz,@jsjs,@cwxs,@pwxs,@dw,@wrwpfl,@wrdlz,@wrdls,@je1,@je2,@bz1,@bz2,@syyxqq,@syyxqz,@pwxs_dw)");
			// String columns use fixed-length Char parameters of size 10 to 80, and amounts use
			// Decimal. Binding is by name, so each value below must go to the index where its name
			// sits.
			SqlParameter[] sqlParameterArray = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@yf", SqlDbType.Char, 30), new SqlParameter("@sybh", SqlDbType.Char, 30), new SqlParameter("@pfkmc", SqlDbType.Char, 80), new SqlParameter("@zspm", SqlDbType.Char, 30), new SqlParameter("@zspm_mc", SqlDbType.Char, 80), new SqlParameter("@zszm", SqlDbType.Char, 30), new SqlParameter("@zszm_mc", SqlDbType.Char, 80), new SqlParameter("@wrwpfljsff", SqlDbType.Char, 80), new SqlParameter("@fspfl", SqlDbType.Decimal, 18), new SqlParameter("@scndz", SqlDbType.Decimal, 18), new SqlParameter("@jsjs", SqlDbType.Decimal, 18), new SqlParameter("@cwxs", SqlDbType.Decimal, 18), new SqlParameter("@pwxs", SqlDbType.Decimal, 18), new SqlParameter("@dw", SqlDbType.Char, 10), new SqlParameter("@wrwpfl", SqlDbType.Decimal, 18), new SqlParameter("@wrdlz", SqlDbType.Float, 20), new SqlParameter("@wrdls", SqlDbType.Decimal, 18), new SqlParameter("@je1", SqlDbType.Decimal, 18), new SqlParameter("@je2", SqlDbType.Decimal, 18), new SqlParameter("@bz1", SqlDbType.Char, 30), new SqlParameter("@bz2", SqlDbType.Char, 30), new SqlParameter("@syyxqq", SqlDbType.Char, 30), new SqlParameter("@syyxqz", SqlDbType.Char, 30), new SqlParameter("@pwxs_dw", SqlDbType.Char, 30) };
			sqlParameterArray[0].Value = model.bxh;
			sqlParameterArray[1].Value = model.lc;
			sqlParameterArray[2].Value = model.yf;
			sqlParameterArray[3].Value = model.sybh;
			sqlParameterArray[4].Value = model.pfkmc;
			sqlParameterArray[5].Value = model.zspm;
			sqlParameterArray[6].Value = model.zspm_mc;
			sqlParameterArray[7].Value = model.zszm;
			sqlParameterArray[8].Value = model.zszm_mc;
			sqlParameterArray[9].Value = model.wrwpfljsff;
			sqlParameterArray[10].Value = model.fspfl;
			sqlParameterArray[11].Value = model.scndz;
			sqlParameterArray[12].Value = model.jsjs;
			sqlParameterArray[13].Value = model.cwxs;
			sqlParameterArray[14].Value = model.pwxs;
			sqlParameterArray[15].Value = model.dw;
			sqlParameterArray[16].Value = model.wrwpfl;
			sqlParameterArray[17].Value = model.wrdlz;
			sqlParameterArray[18].Value = model.wrdls;
			sqlParameterArray[19].Value = model.je1;
			sqlParameterArray[20].Value = model.je2;
			sqlParameterArray[21].Value = model.bz1;
			sqlParameterArray[22].Value = model.bz2;
			sqlParameterArray[23].Value = model.syyxqq;
			sqlParameterArray[24].Value = model.syyxqz;
			sqlParameterArray[25].Value = model.pwxs_dw;
			int rows = DbHelperSQL.ExecuteSql(stringBuilder.ToString(), sqlParameterArray);
			// The method returns true only when ExecuteSql reports at least one inserted row.
			if (rows <= 0)
			{
				return false;
			}
			return true;
		}

		public bool Update(Model.TS_HBS_10121002 model)
		{
			StringBuilder stringBuilder = new StringBuilder();
			// The set list leaves out bxh and lc, which appear only in the where clause, so Update
			// cannot change a row's key. It overwrites every other column with the model's current
			// values.
			stringBuilder.Append("update TS_HBS_10121002 set ");
			stringBuilder.Append("yf=@yf,");
			stringBuilder.Append("sybh=@sybh,");
			stringBuilder.Append("pfkmc=@pfkmc,");
			stringBuilder.Append("zspm=@zspm,");
			stringBuilder.Append("zspm_mc=@zspm_mc,");
			stringBuilder.Append("zszm=@zszm,");
			stringBuilder.Append("zszm_mc=@zszm_mc,");
			stringBuilder.Append("wrwpfljsff=@wrwpfljsff,");
			stringBuilder.Append("fspfl=@fspfl,");
			stringBuilder.Append("scndz=@scndz,");
			stringBuilder.Append("jsjs=@jsjs,");
			stringBuilder.Append("cwxs=@cwxs,");
			stringBuilder.Append("pwxs=@pwxs,");
			stringBuilder.Append("dw=@dw,");
			stringBuilder.Append("wrwpfl=@wrwpfl,");
			stringBuilder.Append("wrdlz=@wrdlz,");
			stringBuilder.Append("wrdls=@wrdls,");
			stringBuilder.Append("je1=@je1,");
			stringBuilder.Append("je2=@je2,");
			stringBuilder.Append("bz1=@bz1,");
			stringBuilder.Append("bz2=@bz2,");
			stringBuilder.Append("syyxqq=@syyxqq,");
			stringBuilder.Append("syyxqz=@syyxqz,");
			stringBuilder.Append("pwxs_dw=@pwxs_dw");
			stringBuilder.Append(" where bxh=@bxh and lc=@lc ");
			// In this array, @bxh and @lc sit at indexes 21 and 22, ahead of @syyxqq, @syyxqz and
			// @pwxs_dw, unlike their place in the SQL text. Binding by name makes that harmless,
			// but the assignments below must follow the array's indexes.
			SqlParameter[] sqlParameterArray = new SqlParameter[] { new SqlParameter("@yf", SqlDbType.Char, 30), new SqlParameter("@sybh", SqlDbType.Char, 30), new SqlParameter("@pfkmc", SqlDbType.Char, 80), new SqlParameter("@zspm", SqlDbType.Char, 30), new SqlParameter("@zspm_mc", SqlDbType.Char, 80), new SqlParameter("@zszm", SqlDbType.Char, 30), new SqlParameter("@zszm_mc", SqlDbType.Char, 80), new SqlParameter("@wrwpfljsff", SqlDbType.Char, 80), new SqlParameter("@fspfl", SqlDbType.Decimal, 18), new SqlParameter("@scndz", SqlDbType.Decimal, 18), new SqlParameter("@jsjs", SqlDbType.Decimal, 18), new SqlParameter("@cwxs", SqlDbType.Decimal, 18), new SqlParameter("@pwxs", SqlDbType.Decimal, 18), new SqlParameter("@dw", SqlDbType.Char, 10), new SqlParameter("@wrwpfl", SqlDbType.Decimal, 18), new SqlParameter("@wrdlz", SqlDbType.Float, 20), new SqlParameter("@wrdls", SqlDbType.Decimal, 18), new SqlParameter("@je1", SqlDbType.Decimal, 18), new SqlParameter("@je2", SqlDbType.Decimal, 18), new SqlParameter("@bz1", SqlDbType.Char, 30), new SqlParameter("@bz2", SqlDbType.Char, 30), new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@syyxqq", SqlDbType.Char, 30), new SqlParameter("@syyxqz", SqlDbType.Char, 30), new SqlParameter("@pwxs_dw", SqlDbType.Char, 30) };
			sqlParameterArray[0].Value = model.yf;
			sqlParameterArray[1].Value = model.sybh;
			sqlParameterArray[2].Value = model.pfkmc;
			sqlParameterArray[3].Value = model.zspm;
			sqlParameterArray[4].Value = model.zspm_mc;
			sqlParameterArray[5].Value = model.zszm;
			sqlParameterArray[6].Value = model.zszm_mc;
			sqlParameterArray[7].Value = model.wrwpfljsff;
			sqlParameterArray[8].Value = model.fspfl;
			sqlParameterArray[9].Value = model.scndz;
			sqlParameterArray[10].Value = model.jsjs;
			sqlParameterArray[11].Value = model.cwxs;
			sqlParameterArray[12].Value = model.pwxs;
			sqlParameterArray[13].Value = model.dw;
			sqlParameterArray[14].Value = model.wrwpfl;
			sqlParameterArray[15].Value = model.wrdlz;
			sqlParameterArray[16].Value = model.wrdls;
			sqlParameterArray[17].Value = model.je1;
			sqlParameterArray[18].Value = model.je2;
			sqlParameterArray[19].Value = model.bz1;
			sqlParameterArray[20].Value = model.bz2;
			// Indexes 21 and 22 carry the key that selects the row to overwrite.
			sqlParameterArray[21].Value = model.bxh;
			sqlParameterArray[22].Value = model.lc;
			sqlParameterArray[23].Value = model.syyxqq;
			sqlParameterArray[24].Value = model.syyxqz;
			sqlParameterArray[25].Value = model.pwxs_dw;
			int rows = DbHelperSQL.ExecuteSql(stringBuilder.ToString(), sqlParameterArray);
			// Zero affected rows, for example when no row has this bxh and lc pair, gives false.
			if (rows <= 0)
			{
				return false;
			}
			return true;
		}

		public bool Delete(int bxh, int lc)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("delete from TS_HBS_10121002 ");
			// Both key columns are matched, so only that one pair's rows are removed; the
			// Delete(int) overload further down removes every lc of a bxh.
			stringBuilder.Append(" where bxh=@bxh and lc=@lc ");
			SqlParameter[] sqlParameterArray = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
			sqlParameterArray[0].Value = bxh;
			sqlParameterArray[1].Value = lc;
			int rows = DbHelperSQL.ExecuteSql(stringBuilder.ToString(), sqlParameterArray);
			if (rows <= 0)
			{
				return false;
			}
			return true;
		}

		public Model.TS_HBS_10121002 GetModel(int bxh, int lc)
		{
			StringBuilder stringBuilder = new StringBuilder();
			// top 1 keeps the result to a single row even when the key pair repeats in the table.
			stringBuilder.Append("select  top 1 bxh,lc,yf,sybh,pfkmc,zspm,zspm_mc,zszm,zszm_mc,wrwpfljsff,fspfl,scndz,jsjs,cwxs,pwxs,dw,wrwpfl,wrdlz,wrdls,je1,je2,bz1,bz2,syyxqq,syyxqz,pwxs_dw from TS_HBS_10121002 ");
			stringBuilder.Append(" where bxh=@bxh and lc=@lc ");
			SqlParameter[] sqlParameterArray = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4) };
			sqlParameterArray[0].Value = bxh;
			sqlParameterArray[1].Value = lc;
			// This instance is replaced in both branches below, so the method returns either a
			// mapped model or null. The using block disposes the DataSet once the row has been
			// read.
			Model.TS_HBS_10121002 tSHBS10121002 = new Model.TS_HBS_10121002();
			using (DataSet dataSet = DbHelperSQL.Query(stringBuilder.ToString(), sqlParameterArray))
			{
				if (dataSet.Tables[0].Rows.Count <= 0)
				{
					tSHBS10121002 = null;
				}
				else
				{
					tSHBS10121002 = this.DataRowToModel(dataSet.Tables[0].Rows[0]);
				}
			}
			return tSHBS10121002;
		}

		public Model.TS_HBS_10121002 DataRowToModel(DataRow row)
		{
			Model.TS_HBS_10121002 tSHBS10121002 = new Model.TS_HBS_10121002();
			if (row != null)
			{
				// DBNull.ToString() is "", so NULL key columns are skipped and keep the model's
				// defaults; int.Parse throws on text that is not an integer.
				if (row["bxh"] != null && row["bxh"].ToString() != "")
				{
					tSHBS10121002.bxh = int.Parse(row["bxh"].ToString());
				}
				if (row["lc"] != null && row["lc"].ToString() != "")
				{
					tSHBS10121002.lc = int.Parse(row["lc"].ToString());
				}
				// The string columns are tested only against null, and a DataRow holds DBNull
				// rather than null, so a NULL string column becomes "" in the model.
				if (row["yf"] != null)
				{
					tSHBS10121002.yf = row["yf"].ToString();
				}
				if (row["sybh"] != null)
				{
					tSHBS10121002.sybh = row["sybh"].ToString();
				}
				if (row["pfkmc"] != null)
				{
					tSHBS10121002.pfkmc = row["pfkmc"].ToString();
				}
				if (row["zspm"] != null)
				{
					tSHBS10121002.zspm = row["zspm"].ToString();
				}
				if (row["zspm_mc"] != null)
				{
					tSHBS10121002.zspm_mc = row["zspm_mc"].ToString();
				}
				if (row["zszm"] != null)
				{
					tSHBS10121002.zszm = row["zszm"].ToString();
				}
				if (row["zszm_mc"] != null)
				{
					tSHBS10121002.zszm_mc = row["zszm_mc"].ToString();
				}
				if (row["wrwpfljsff"] != null)
				{
					tSHBS10121002.wrwpfljsff = row["wrwpfljsff"].ToString();
				}
				// Amounts are parsed with decimal.Parse and stored as nullable decimals. A NULL or
				// empty value is skipped, leaving the property as the model created it, and text
				// that is not a number throws.
				if (row["fspfl"] != null && row["fspfl"].ToString() != "")
				{
					tSHBS10121002.fspfl = new decimal?(decimal.Parse(row["fspfl"].ToString()));
				}
				if (row["scndz"] != null && row["scndz"].ToString() != "")
				{
					tSHBS10121002.scndz = new decimal?(decimal.Parse(row["scndz"].ToString()));
				}
				if (row["jsjs"] != null && row["jsjs"].ToString() != "")
				{
					tSHBS10121002.jsjs = new decimal?(decimal.Parse(row["jsjs"].ToString()));
				}
				if (row["cwxs"] != null && row["cwxs"].ToString() != "")
				{
					tSHBS10121002.cwxs = new decimal?(decimal.Parse(row["cwxs"].ToString()));
				}
				if (row["pwxs"] != null && row["pwxs"].ToString() != "")
				{
					tSHBS10121002.pwxs = new decimal?(decimal.Parse(row["pwxs"].ToString()));
				}
				// dw is the only string column with the empty-string test, so a NULL dw stays
				// unset instead of becoming "".
				if (row["dw"] != null && row["dw"].ToString() != "")
				{
					tSHBS10121002.dw = row["dw"].ToString();
				}
				if (row["wrwpfl"] != null && row["wrwpfl"].ToString() != "")
				{
					tSHBS10121002.wrwpfl = new decimal?(decimal.Parse(row["wrwpfl"].ToString()));
				}
				if (row["wrdlz"] != null && row["wrdlz"].ToString() != "")
				{
					tSHBS10121002.wrdlz = new decimal?(decimal.Parse(row["wrdlz"].ToString()));
				}
				if (row["wrdls"] != null && row["wrdls"].ToString() != "")
				{
					tSHBS10121002.wrdls = new decimal?(decimal.Parse(row["wrdls"].ToString()));
				}
				if (row["je1"] != null && row["je1"].ToString() != "")
				{
					tSHBS10121002.je1 = new decimal?(decimal.Parse(row["je1"].ToString()));
				}
				if (row["je2"] != null && row["je2"].ToString() != "")
				{
					tSHBS10121002.je2 = new decimal?(decimal.Parse(row["je2"].ToString()));
				}
				if (row["bz1"] != null)
				{
					tSHBS10121002.bz1 = row["bz1"].ToString();
				}
				if (row["bz2"] != null)
				{
					tSHBS10121002.bz2 = row["bz2"].ToString();
				}
				if (row["syyxqq"] != null)
				{
					tSHBS10121002.syyxqq = row["syyxqq"].ToString();
				}
				if (row["syyxqz"] != null)
				{
					tSHBS10121002.syyxqz = row["syyxqz"].ToString();
				}
				if (row["pwxs_dw"] != null)
				{
					tSHBS10121002.pwxs_dw = row["pwxs_dw"].ToString();
				}
			}
			return tSHBS10121002;
		}

		public DataSet GetList(string strWhere)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("select bxh,lc,yf,sybh,pfkmc,zspm,zspm_mc,zszm,zszm_mc,wrwpfljsff,fspfl,scndz,jsjs,cwxs,pwxs,dw,wrwpfl,wrdlz,wrdls,je1,je2,bz1,bz2,syyxqq,syyxqz,pwxs_dw  ");
			stringBuilder.Append(" FROM TS_HBS_10121002 ");
			// strWhere must not be null, because Trim is called on it. Blank text returns every
			// row; any other text is appended after " where " verbatim.
			if (strWhere.Trim() != "")
			{
				stringBuilder.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(stringBuilder.ToString());
		}

		public DataSet GetList(int Top, string strWhere, string filedOrder)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("select ");
			// When Top is zero or negative, no top clause is added and all matching rows come
			// back.
			if (Top > 0)
			{
				stringBuilder.Append(" top "+Top.ToString());
			}
			stringBuilder.Append(" bxh,lc,yf,sybh,pfkmc,zspm,zspm_mc,zszm,zszm_mc,wrwpfljsff,fspfl,scndz,jsjs,cwxs,pwxs,dw,wrwpfl,wrdlz,wrdls,je1,je2,bz1,bz2,syyxqq,syyxqz,pwxs_dw  ");
			stringBuilder.Append(" FROM TS_HBS_10121002 ");
			if (strWhere.Trim() != "")
			{
				stringBuilder.Append(" where "+strWhere);
			}
			// The order by clause is always emitted, so filedOrder must be a usable ordering
			// expression. For example, Top 10, strWhere "lc=1" and filedOrder "bxh desc" give
			// select top 10 with those 26 columns from TS_HBS_10121002 where lc=1 order by bxh
			// desc.
			stringBuilder.Append(" order by "+filedOrder);
			return DbHelperSQL.Query(stringBuilder.ToString());
		}

		public int GetRecordCount(string strWhere)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("select count(1) FROM TS_HBS_10121002 ");
			if (strWhere.Trim() != "")
			{
				stringBuilder.Append(" where "+strWhere);
			}
			object single = DbHelperSQL.GetSingle(stringBuilder.ToString());
			// A null from GetSingle is reported as zero rows; any other value goes through
			// Convert.ToInt32.
			if (single == null)
			{
				return 0;
			}
			return Convert.ToInt32(single);
		}

		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("SELECT * FROM ( ");
			stringBuilder.Append(" SELECT ROW_NUMBER() OVER (");
			// orderby is trimmed before the emptiness test, so null throws. The text is prefixed
			// with "T.", so "bxh desc" becomes "order by T.bxh desc", and a blank orderby falls
			// back to "T.lc desc".
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				stringBuilder.Append("order by T."+orderby);
			}
			else
			{
				stringBuilder.Append("order by T.lc desc");
			}
			// The inner query returns every column of T plus the computed Row number that the
			// outer filter pages on.
			stringBuilder.Append(")AS Row, T.*  from TS_HBS_10121002 T ");
			if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				stringBuilder.Append(" WHERE "+strWhere);
			}
			stringBuilder.Append(" ) TT");
			// Row numbers start at 1 and between includes both ends: startIndex 11 with endIndex
			// 20 returns ten rows, numbers 11 to 20. A startIndex above endIndex returns none.
			stringBuilder.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
			return DbHelperSQL.Query(stringBuilder.ToString());
		}

		public bool Delete(int BXH)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("delete from TS_HBS_10121002 ");
			// Unlike Delete(bxh, lc), this matches BXH alone and removes every lc row under it.
			// The result is true when at least one row was deleted.
			stringBuilder.Append(" where BXH=@BXH ");
			SqlParameter[] sqlParameterArray = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
			sqlParameterArray[0].Value = BXH;
			int rows = DbHelperSQL.ExecuteSql(stringBuilder.ToString(), sqlParameterArray);
			if (rows <= 0)
			{
				return false;
			}
			return true;
		}

        public void DeleteAddTran(int inBXH, List<Model.TS_HBS_10121002> inLst)
        {
            List<KeyValuePair<string, object>> list = new List<KeyValuePair<string, object>>();
            // The delete is added first, so in list order it comes before the inserts that restore
            // rows for inBXH.
            list.Add(GetDeleteSql(inBXH));
            // An empty inLst sends only the delete and clears inBXH; a null inLst throws here,
            // before ExecuteSqlTran runs.
            foreach (Model.TS_HBS_10121002 ts in inLst)
                list.Add(GetAddSql(ts));
            DbHelperSQL.ExecuteSqlTran(list);
        }

        /// <summary>
        /// This is the same SQL as Delete(int), returned as a text-and-parameters pair for
        /// DeleteAddTran instead of being run.
        /// </summary>
        private KeyValuePair<string, object> GetDeleteSql(int BXH)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("delete from TS_HBS_10121002 ");
			stringBuilder.Append(" where BXH=@BXH");
			SqlParameter[] sqlParameterArray = new SqlParameter[] { new SqlParameter("@BXH", SqlDbType.Int, 4) };
			sqlParameterArray[0].Value = BXH;
			return new KeyValuePair<string, object>(stringBuilder.ToString(), sqlParameterArray);
		}

		/// <summary>
		/// This builds the same insert as Add but returns it unexecuted for DeleteAddTran's list;
		/// the column list, parameters and indexes must stay in step with Add.
		/// </summary>
		private KeyValuePair<string, object> GetAddSql(Model.TS_HBS_10121002 model)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("insert into TS_HBS_10121002(");
			stringBuilder.Append("bxh,lc,yf,sybh,pfkmc,zspm,zspm_mc,zszm,zszm_mc,wrwpfljsff,fspfl,scndz,jsjs,cwxs,pwxs,dw,wrwpfl,wrdlz,wrdls,je1,je2,bz1,bz2,syyxqq,syyxqz,pwxs_dw ");
			stringBuilder.Append(")");
			stringBuilder.Append(" values (");
			stringBuilder.Append("@bxh,@lc,@yf,@sybh,@pfkmc,@zspm,@zspm_mc,@zszm,@zszm_mc,@wrwpfljsff,@fspfl,@scndz,@jsjs,@cwxs,@pwxs,@dw,@wrwpfl,@wrdlz,@wrdls,@je1,@je2,@bz1,@bz2,@syyxqq,@syyxqz,@pwxs_dw)");
			SqlParameter[] sqlParameterArray = new SqlParameter[] { new SqlParameter("@bxh", SqlDbType.Int, 4), new SqlParameter("@lc", SqlDbType.Int, 4), new SqlParameter("@yf", SqlDbType.Char, 30), new SqlParameter("@sybh", SqlDbType.Char, 30), new SqlParameter("@pfkmc", SqlDbType.Char, 80), new SqlParameter("@zspm", SqlDbType.Char, 30), new SqlParameter("@zspm_mc", SqlDbType.Char, 80), new SqlParameter("@zszm", SqlDbType.Char, 30), new SqlParameter("@zszm_mc", SqlDbType.Char, 80), new SqlParameter("@wrwpfljsff", SqlDbType.Char, 80), new SqlParameter("@fspfl", SqlDbType.Decimal, 18), new SqlParameter("@scndz", SqlDbType.Decimal, 18), new SqlParameter("@jsjs", SqlDbType.Decimal, 18), new SqlParameter("@cwxs", SqlDbType.Decimal, 18), new SqlParameter("@pwxs", SqlDbType.Decimal, 18), new SqlParameter("@dw", SqlDbType.Char, 10), new SqlParameter("@wrwpfl", SqlDbType.Decimal, 18), new SqlParameter("@wrdlz", SqlDbType.Float, 20), new SqlParameter("@wrdls", SqlDbType.Decimal, 18), new SqlParameter("@je1", SqlDbType.Decimal, 18), new SqlParameter("@je2", SqlDbType.Decimal, 18), new SqlParameter("@bz1", SqlDbType.Char, 30), new SqlParameter("@bz2", SqlDbType.Char, 30), new SqlParameter("@syyxqq", SqlDbType.Char, 30), new SqlParameter("@syyxqz", SqlDbType.Char, 30), new SqlParameter("@pwxs_dw", SqlDbType.Char, 30) };
			sqlParameterArray[0].Value = model.bxh;
			sqlParameterArray[1].Value = model.lc;
			sqlParameterArray[2].Value = model.yf;
			sqlParameterArray[3].Value = model.sybh;
			sqlParameterArray[4].Value = model.pfkmc;
			sqlParameterArray[5].Value = model.zspm;
			sqlParameterArray[6].Value = model.zspm_mc;
			sqlParameterArray[7].Value = model.zszm;
			sqlParameterArray[8].Value = model.zszm_mc;
			sqlParameterArray[9].Value = model.wrwpfljsff;
			sqlParameterArray[10].Value = model.fspfl;
			sqlParameterArray[11].Value = model.scndz;
			sqlParameterArray[12].Value = model.jsjs;
			sqlParameterArray[13].Value = model.cwxs;
			sqlParameterArray[14].Value = model.pwxs;
			sqlParameterArray[15].Value = model.dw;
			sqlParameterArray[16].Value = model.wrwpfl;
			sqlParameterArray[17].Value = model.wrdlz;
			sqlParameterArray[18].Value = model.wrdls;
			sqlParameterArray[19].Value = model.je1;
			sqlParameterArray[20].Value = model.je2;
			sqlParameterArray[21].Value = model.bz1;
			sqlParameterArray[22].Value = model.bz2;
			sqlParameterArray[23].Value = model.syyxqq;
			sqlParameterArray[24].Value = model.syyxqz;
			sqlParameterArray[25].Value = model.pwxs_dw;
			return new KeyValuePair<string, object>(stringBuilder.ToString(), sqlParameterArray);
		}
	}
}
