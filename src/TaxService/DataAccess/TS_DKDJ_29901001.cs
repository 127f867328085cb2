/*
 * Reads and writes rows of table TS_DKDJ_29901001 through the static DbHelperSQL helper, moving
 * data between SQL rows and the model class of the same name. Each row is keyed by the pair bxh
 * and lc: Exists, Update, Delete and GetModel all filter on both. GetModel and the list methods
 * return raw DataSets or rows, which DataRowToModel turns into models. DeleteAddTran replaces
 * every row sharing one bxh by queuing one delete and then one insert per model, handing the whole
 * list to DbHelperSQL.ExecuteSqlTran in that order. The class holds no state, so every call builds
 * its own SQL and parameters.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using Pelbevio.eTax.Common.DBUtility;//Please add references
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.DataAccess
{
	/// <summary>
	/// 数据访问类:TS_DKDJ_29901001
	/// </summary>
	public class TS_DKDJ_29901001
	{
		public TS_DKDJ_29901001()
		{}
		#region  BasicMethod
        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // The column name and table name are passed to DbHelperSQL.GetMaxID, which computes
            // the result.
            return DbHelperSQL.GetMaxID("bxh", "TS_DKDJ_29901001"); 
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int bxh,int lc)
		{
			StringBuilder strSql=new StringBuilder();
			// count(1) returns a single number, so DbHelperSQL.Exists only has to judge that count
			// for the given key pair.
			strSql.Append("select count(1) from TS_DKDJ_29901001");
			strSql.Append(" where bxh=@bxh and lc=@lc ");
			SqlParameter[] parameters = {
					new SqlParameter("@bxh", SqlDbType.Int,4),
					new SqlParameter("@lc", SqlDbType.Int,4)			};
			parameters[0].Value = bxh;
			parameters[1].Value = lc;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Pelbevio.eTax.TaxService.Model.TS_DKDJ_29901001 model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into TS_DKDJ_29901001(");
			// The column list, the value list and the parameter array below must stay in the same
			// order, because the values are assigned by array index.
			strSql.Append("bxh,lc,zsxm,zspm,sqq,sqz,dkdjxm,jsyj,ccxmbz,sl,jmse,dkdjynse,sdkdjse,zszm)");
			strSql.Append(" values (");
			strSql.Append("@bxh,@lc,@zsxm,@zspm,@sqq,@sqz,@dkdjxm,@jsyj,@ccxmbz,@sl,@jmse,@dkdjynse,@sdkdjse,@zszm)");
			SqlParameter[] parameters = {
					new SqlParameter("@bxh", SqlDbType.Int,4),
					new SqlParameter("@lc", SqlDbType.Int,4),
					new SqlParameter("@zsxm", SqlDbType.Char,30),
					new SqlParameter("@zspm", SqlDbType.Char,30),
					new SqlParameter("@sqq", SqlDbType.Char,20),
					new SqlParameter("@sqz", SqlDbType.Char,20),
					new SqlParameter("@dkdjxm", SqlDbType.Char,50),
					new SqlParameter("@jsyj", SqlDbType.Decimal,9),
					new SqlParameter("@ccxmbz", SqlDbType.Decimal,9),
					new SqlParameter("@sl", SqlDbType.Decimal,9),
					new SqlParameter("@jmse", SqlDbType.Decimal,9),
					new SqlParameter("@dkdjynse", SqlDbType.Decimal,9),
					new SqlParameter("@sdkdjse", SqlDbType.Decimal,9),
					new SqlParameter("@zszm", SqlDbType.Char,20)};
			// Each index here must match the position of the parameter of the same name in the
			// array above, or a value lands in the wrong column.
			parameters[0].Value = model.bxh;
			parameters[1].Value = model.lc;
			parameters[2].Value = model.zsxm;
			parameters[3].Value = model.zspm;
			parameters[4].Value = model.sqq;
			parameters[5].Value = model.sqz;
			parameters[6].Value = model.dkdjxm;
			parameters[7].Value = model.jsyj;
			parameters[8].Value = model.ccxmbz;
			parameters[9].Value = model.sl;
			parameters[10].Value = model.jmse;
			parameters[11].Value = model.dkdjynse;
			parameters[12].Value = model.sdkdjse;
			parameters[13].Value = model.zszm;

			// Returns true only when the insert reports at least one affected row.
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
		public bool Update(Pelbevio.eTax.TaxService.Model.TS_DKDJ_29901001 model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update TS_DKDJ_29901001 set ");
			strSql.Append("zsxm=@zsxm,");
			strSql.Append("zspm=@zspm,");
			strSql.Append("sqq=@sqq,");
			strSql.Append("sqz=@sqz,");
			strSql.Append("dkdjxm=@dkdjxm,");
			strSql.Append("jsyj=@jsyj,");
			strSql.Append("ccxmbz=@ccxmbz,");
			strSql.Append("sl=@sl,");
			strSql.Append("jmse=@jmse,");
			strSql.Append("dkdjynse=@dkdjynse,");
			strSql.Append("sdkdjse=@sdkdjse,");
            // bxh and lc are not in the SET list, so Update can never change a row's key; they
            // only select the row in the WHERE clause.
            strSql.Append("zszm=@zszm");
			strSql.Append(" where bxh=@bxh and lc=@lc ");
			// Here the array order differs from the SQL text, with bxh and lc before zszm.
			// SqlClient binds parameters by name, so this works, but the value assignments below
			// follow array indexes, not the SET order.
			SqlParameter[] parameters = {
					new SqlParameter("@zsxm", SqlDbType.Char,30),
					new SqlParameter("@zspm", SqlDbType.Char,30),
					new SqlParameter("@sqq", SqlDbType.Char,20),
					new SqlParameter("@sqz", SqlDbType.Char,20),
					new SqlParameter("@dkdjxm", SqlDbType.Char,50),
					new SqlParameter("@jsyj", SqlDbType.Decimal,9),
					new SqlParameter("@ccxmbz", SqlDbType.Decimal,9),
					new SqlParameter("@sl", SqlDbType.Decimal,9),
					new SqlParameter("@jmse", SqlDbType.Decimal,9),
					new SqlParameter("@dkdjynse", SqlDbType.Decimal,9),
					new SqlParameter("@sdkdjse", SqlDbType.Decimal,9),
					new SqlParameter("@bxh", SqlDbType.Int,4),
					new SqlParameter("@lc", SqlDbType.Int,4),
					new SqlParameter("@zszm", SqlDbType.Char,20)};
			parameters[0].Value = model.zsxm;
			parameters[1].Value = model.zspm;
			parameters[2].Value = model.sqq;
			parameters[3].Value = model.sqz;
			parameters[4].Value = model.dkdjxm;
			parameters[5].Value = model.jsyj;
			parameters[6].Value = model.ccxmbz;
			parameters[7].Value = model.sl;
			parameters[8].Value = model.jmse;
			parameters[9].Value = model.dkdjynse;
			parameters[10].Value = model.sdkdjse;
			// Indexes 11 and 12 carry the key, and index 13 carries zszm, matching the array and
			// not the SQL text.
			parameters[11].Value = model.bxh;
			parameters[12].Value = model.lc;
			parameters[13].Value = model.zszm;

			// Returns false when no row has the given bxh and lc, since zero rows are updated.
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
		public bool Delete(int bxh,int lc)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from TS_DKDJ_29901001 ");
			// Both keys are required, so only the one row for this bxh and lc is removed;
			// GetDeleteSql, by contrast, removes every row with the bxh.
			strSql.Append(" where bxh=@bxh and lc=@lc ");
			SqlParameter[] parameters = {
					new SqlParameter("@bxh", SqlDbType.Int,4),
					new SqlParameter("@lc", SqlDbType.Int,4)			};
			parameters[0].Value = bxh;
			parameters[1].Value = lc;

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
		/// 得到一个对象实体
		/// </summary>
		public Pelbevio.eTax.TaxService.Model.TS_DKDJ_29901001 GetModel(int bxh,int lc)
		{
			
			StringBuilder strSql=new StringBuilder();
            // top 1 limits the result to at most one row even if the key pair is repeated.
            strSql.Append("select  top 1 bxh,lc,zsxm,zspm,sqq,sqz,dkdjxm,jsyj,ccxmbz,sl,jmse,dkdjynse,sdkdjse,zszm from TS_DKDJ_29901001 ");
			strSql.Append(" where bxh=@bxh and lc=@lc ");
			SqlParameter[] parameters = {
					new SqlParameter("@bxh", SqlDbType.Int,4),
					new SqlParameter("@lc", SqlDbType.Int,4)			};
			parameters[0].Value = bxh;
			parameters[1].Value = lc;

			Pelbevio.eTax.TaxService.Model.TS_DKDJ_29901001 model=new Pelbevio.eTax.TaxService.Model.TS_DKDJ_29901001();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// An empty result yields null rather than an empty model, so callers must check for
			// null.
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
		public Pelbevio.eTax.TaxService.Model.TS_DKDJ_29901001 DataRowToModel(DataRow row)
		{
			// When row is null, the returned model keeps all its default field values.
			Pelbevio.eTax.TaxService.Model.TS_DKDJ_29901001 model=new Pelbevio.eTax.TaxService.Model.TS_DKDJ_29901001();
			if (row != null)
			{
				// A SQL NULL arrives as DBNull, whose ToString is empty, so the empty-string test
				// leaves numeric fields at their defaults instead of letting int.Parse throw.
				if(row["bxh"]!=null && row["bxh"].ToString()!="")
				{
					model.bxh=int.Parse(row["bxh"].ToString());
				}
				if(row["lc"]!=null && row["lc"].ToString()!="")
				{
					model.lc=int.Parse(row["lc"].ToString());
				}
				// Text fields are checked only for null, so a DBNull value becomes an empty string
				// rather than staying unset.
				if(row["zsxm"]!=null)
				{
					model.zsxm=row["zsxm"].ToString();
				}
				if(row["zspm"]!=null)
				{
					model.zspm=row["zspm"].ToString();
				}
				if(row["sqq"]!=null)
				{
					model.sqq=row["sqq"].ToString();
				}
				if(row["sqz"]!=null)
				{
					model.sqz=row["sqz"].ToString();
				}
				if(row["dkdjxm"]!=null)
				{
					model.dkdjxm=row["dkdjxm"].ToString();
				}
				if(row["jsyj"]!=null && row["jsyj"].ToString()!="")
				{
					// The value is parsed from its ToString form, so both steps use the current
					// culture's number format.
					model.jsyj=decimal.Parse(row["jsyj"].ToString());
				}
				if(row["ccxmbz"]!=null && row["ccxmbz"].ToString()!="")
				{
					model.ccxmbz=decimal.Parse(row["ccxmbz"].ToString());
				}
				if(row["sl"]!=null && row["sl"].ToString()!="")
				{
					model.sl=decimal.Parse(row["sl"].ToString());
				}
				if(row["jmse"]!=null && row["jmse"].ToString()!="")
				{
					model.jmse=decimal.Parse(row["jmse"].ToString());
				}
				if(row["dkdjynse"]!=null && row["dkdjynse"].ToString()!="")
				{
					model.dkdjynse=decimal.Parse(row["dkdjynse"].ToString());
				}
				if(row["sdkdjse"]!=null && row["sdkdjse"].ToString()!="")
				{
					model.sdkdjse=decimal.Parse(row["sdkdjse"].ToString());
				}
                if (row["zszm"] != null)
                {
                    model.zszm = row["zszm"].ToString();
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
            strSql.Append("select bxh,lc,zsxm,zspm,sqq,sqz,dkdjxm,jsyj,ccxmbz,sl,jmse,dkdjynse,sdkdjse,zszm ");
			strSql.Append(" FROM TS_DKDJ_29901001 ");
			// strWhere is appended as raw SQL text after WHERE, so it must be a complete
			// condition; it must not be null because Trim is called on it, and blank text means no
			// filter.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// A Top of zero or less adds no TOP clause, so all matching rows are returned.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
            strSql.Append(" bxh,lc,zsxm,zspm,sqq,sqz,dkdjxm,jsyj,ccxmbz,sl,jmse,dkdjynse,sdkdjse,zszm ");
			strSql.Append(" FROM TS_DKDJ_29901001 ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// ORDER BY is always appended, so filedOrder must hold a valid sort expression.
			strSql.Append(" order by " + filedOrder);
			return DbHelperSQL.Query(strSql.ToString());
        }
         /// <summary>
        /// 判断符合条件的记录数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM TS_DKDJ_29901001 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = DbHelperSQL.GetSingle(strSql.ToString());
            // A null result from GetSingle is reported as a count of 0.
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
        /// <param name="strWhere">查询条件</param>
        /// <param name="orderby">排序字段</param>
        /// <param name="startIndex">起始行号</param>
        /// <param name="endIndex">结束行号</param>
        /// <returns>数据列表</returns>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // Like strWhere, orderby must not be null because Trim is called on it.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // orderby is prefixed with "T.", so it must begin with a column name of the table,
                // for example "bxh desc" becomes "order by T.bxh desc".
                strSql.Append("order by T." + orderby);
            }
            else
            {
                // Without an orderby, rows are numbered by lc descending.
                strSql.Append("order by T.lc desc");
            }
            // ROW_NUMBER starts at 1, and the result carries this extra Row column in front of all
            // table columns.
            strSql.Append(")AS Row, T.*  from TS_DKDJ_29901001 T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // BETWEEN is inclusive at both ends, so startIndex 11 and endIndex 20 return rows 11
            // to 20, which is ten rows, or the second page of ten.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }
        #region 操作TS_DKDJ_29901001
        /// <summary>
        /// Replaces every stored row for inBXH with the models in inLst; inLst must not be null,
        /// because the foreach would throw.
        /// </summary>
        public void DeleteAddTran(int inBXH,List<Pelbevio.eTax.TaxService.Model.TS_DKDJ_29901001> inLst)
        {
            List<KeyValuePair<string, object>> SqlLst =new List<KeyValuePair<string,object>>();
            // The delete is queued first so the new rows are not removed by it and do not meet old
            // rows with the same keys. With an empty inLst, only the delete runs and all rows for
            // inBXH are cleared.
            SqlLst.Add(GetDeleteSql(inBXH));
            foreach(Pelbevio.eTax.TaxService.Model.TS_DKDJ_29901001 item in inLst)
            {
                // Each model's own bxh is inserted as given and is never compared with inBXH, so a
                // model with a different bxh is added without its old rows being deleted.
                SqlLst.Add(GetAddSql(item));
            }
            // The whole list of statements goes to ExecuteSqlTran in one call, in the order queued
            // above.
            DbHelperSQL.ExecuteSqlTran(SqlLst);
        }
        /// <summary>
        /// 获得删除明细DataRow数据ExecuteSqlTran用的SQL语句
        /// </summary>
        /// <param name="BXH">查询条件</param>
        /// <returns>ExecuteSqlTran用的SQL语句</returns>
        private KeyValuePair<string, object> GetDeleteSql(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TS_DKDJ_29901001 ");
            // Only bxh is filtered, so every lc under that bxh is deleted.
            strSql.Append(" where BXH=@BXH ");

            SqlParameter[] parameters ={
					new SqlParameter("@BXH", SqlDbType.Int,4)
						};
            parameters[0].Value = BXH;
            // The SQL text is the key and the SqlParameter array is the value, boxed as object,
            // which is the pair shape that DbHelperSQL.ExecuteSqlTran takes.
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 获得增加数据DataRow数据时ExecuteSqlTran用的SQL语句
        /// </summary>
        /// <param name="model">增加内容</param>
        /// <returns>ExecuteSqlTran用的SQL语句</returns>
        private KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.TaxService.Model.TS_DKDJ_29901001 model)
        {
            StringBuilder strSql = new StringBuilder();
            // The statement and parameter layout repeats Add exactly, so a column change must be
            // made in both places.
            strSql.Append("insert into TS_DKDJ_29901001(");
            strSql.Append("bxh,lc,zsxm,zspm,sqq,sqz,dkdjxm,jsyj,ccxmbz,sl,jmse,dkdjynse,sdkdjse,zszm)");
            strSql.Append(" values (");
            strSql.Append("@bxh,@lc,@zsxm,@zspm,@sqq,@sqz,@dkdjxm,@jsyj,@ccxmbz,@sl,@jmse,@dkdjynse,@sdkdjse,@zszm)");
            SqlParameter[] parameters = {
					new SqlParameter("@bxh", SqlDbType.Int,4),
					new SqlParameter("@lc", SqlDbType.Int,4),
					new SqlParameter("@zsxm", SqlDbType.Char,30),
					new SqlParameter("@zspm", SqlDbType.Char,30),
					new SqlParameter("@sqq", SqlDbType.Char,20),
					new SqlParameter("@sqz", SqlDbType.Char,20),
					new SqlParameter("@dkdjxm", SqlDbType.Char,50),
					new SqlParameter("@jsyj", SqlDbType.Decimal,9),
					new SqlParameter("@ccxmbz", SqlDbType.Decimal,9),
					new SqlParameter("@sl", SqlDbType.Decimal,9),
					new SqlParameter("@jmse", SqlDbType.Decimal,9),
					new SqlParameter("@dkdjynse", SqlDbType.Decimal,9),
					new SqlParameter("@sdkdjse", SqlDbType.Decimal,9),
					new SqlParameter("@zszm", SqlDbType.Char,20)};
			parameters[0].Value = model.bxh;
			parameters[1].Value = model.lc;
			parameters[2].Value = model.zsxm;
			parameters[3].Value = model.zspm;
			parameters[4].Value = model.sqq;
			parameters[5].Value = model.sqz;
			parameters[6].Value = model.dkdjxm;
			parameters[7].Value = model.jsyj;
			parameters[8].Value = model.ccxmbz;
			parameters[9].Value = model.sl;
			parameters[10].Value = model.jmse;
			parameters[11].Value = model.dkdjynse;
			parameters[12].Value = model.sdkdjse;
			parameters[13].Value = model.zszm;
            // The insert is only built here and is not run until ExecuteSqlTran receives it.
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
        #endregion
		#endregion  BasicMethod
	}
}
