/*
 * Reads and writes rows of the SQL Server table TS_ZYS_20703003, where a row is identified by the
 * pair bxh and lc. Each method builds SQL text with a StringBuilder and passes it, often with a
 * SqlParameter array, to DbHelperSQL. Exists, Add, Update, Delete and GetModel bind their values
 * as parameters, and GetModel maps its row through DataRowToModel. GetList, GetRecordCount and
 * GetListByPage append caller-supplied where and order fragments to the text as given.
 * DeleteAddTran gathers one delete covering a whole bxh plus one insert per model as
 * text/parameter pairs, then submits them in a single ExecuteSqlTran call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Pelbevio.eTax.Common.DBUtility;
namespace Pelbevio.eTax.TaxService.DataAccess
{
	/// <summary>
	/// 数据访问类:TS_ZYS_20703003
	/// </summary>
	public class TS_ZYS_20703003
	{
		public TS_ZYS_20703003()
		{}
		#region  BasicMethod

		/// <summary>
		/// 取得一个未使用过的可用的最大报单号
		/// </summary>
		public int GetMaxId()
		{
            // Only the bxh column is passed to GetMaxID; lc plays no part in the result.
            return DbHelperSQL.GetMaxID("bxh", "TS_ZYS_20703003");
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int bxh,int lc)
		{
			// A row counts as present only when both bxh and lc match.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from TS_ZYS_20703003");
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
        public bool Add(Pelbevio.eTax.TaxService.Model.TS_ZYS_20703003 model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into TS_ZYS_20703003(");
			strSql.Append("bxh,lc,zspm,zszm,ykxse,jkxse,zsl,zsxse,kcyzf,kcwgje,xse,jsdw,ykxsl,jkxsl,xkb,zsxsl,xsl)");
			strSql.Append(" values (");
			strSql.Append("@bxh,@lc,@zspm,@zszm,@ykxse,@jkxse,@zsl,@zsxse,@kcyzf,@kcwgje,@xse,@jsdw,@ykxsl,@jkxsl,@xkb,@zsxsl,@xsl)");
			// The parameters are bound by name in the SQL. The array indexes used below must line
			// up with this declaration order, or values land in the wrong columns.
			SqlParameter[] parameters = {
					new SqlParameter("@bxh", SqlDbType.Int,4),
					new SqlParameter("@lc", SqlDbType.Int,4),
					new SqlParameter("@zspm", SqlDbType.Char,30),
					new SqlParameter("@zszm", SqlDbType.Char,30),
					new SqlParameter("@ykxse", SqlDbType.Decimal,9),
					new SqlParameter("@jkxse", SqlDbType.Decimal,9),
					new SqlParameter("@zsl", SqlDbType.Decimal,9),
					new SqlParameter("@zsxse", SqlDbType.Decimal,9),
					new SqlParameter("@kcyzf", SqlDbType.Decimal,9),
					new SqlParameter("@kcwgje", SqlDbType.Decimal,9),
					new SqlParameter("@xse", SqlDbType.Decimal,9),
					new SqlParameter("@jsdw", SqlDbType.Char,30),
					new SqlParameter("@ykxsl", SqlDbType.Decimal,9),
					new SqlParameter("@jkxsl", SqlDbType.Decimal,9),
					new SqlParameter("@xkb", SqlDbType.Decimal,9),
					new SqlParameter("@zsxsl", SqlDbType.Decimal,9),
					new SqlParameter("@xsl", SqlDbType.Decimal,9)};
			parameters[0].Value = model.bxh;
			parameters[1].Value = model.lc;
			parameters[2].Value = model.zspm;
			parameters[3].Value = model.zszm;
			parameters[4].Value = model.ykxse;
			parameters[5].Value = model.jkxse;
			parameters[6].Value = model.zsl;
			parameters[7].Value = model.zsxse;
			parameters[8].Value = model.kcyzf;
			parameters[9].Value = model.kcwgje;
			parameters[10].Value = model.xse;
			parameters[11].Value = model.jsdw;
			parameters[12].Value = model.ykxsl;
			parameters[13].Value = model.jkxsl;
			parameters[14].Value = model.xkb;
			parameters[15].Value = model.zsxsl;
			parameters[16].Value = model.xsl;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			// The result is false when the statement affected no rows.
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
        public bool Update(Pelbevio.eTax.TaxService.Model.TS_ZYS_20703003 model)
		{
			StringBuilder strSql=new StringBuilder();
			// All fifteen non-key columns are overwritten from the model, so any field left at its
			// default is written back as that default.
			strSql.Append("update TS_ZYS_20703003 set ");
			strSql.Append("zspm=@zspm,");
			strSql.Append("zszm=@zszm,");
			strSql.Append("ykxse=@ykxse,");
			strSql.Append("jkxse=@jkxse,");
			strSql.Append("zsl=@zsl,");
			strSql.Append("zsxse=@zsxse,");
			strSql.Append("kcyzf=@kcyzf,");
			strSql.Append("kcwgje=@kcwgje,");
			strSql.Append("xse=@xse,");
			strSql.Append("jsdw=@jsdw,");
			strSql.Append("ykxsl=@ykxsl,");
			strSql.Append("jkxsl=@jkxsl,");
			strSql.Append("xkb=@xkb,");
			strSql.Append("zsxsl=@zsxsl,");
			strSql.Append("xsl=@xsl");
			strSql.Append(" where bxh=@bxh and lc=@lc ");
			// Here the key parameters come last, at indexes 15 and 16, unlike in Add. The
			// assignments below follow this order.
			SqlParameter[] parameters = {
					new SqlParameter("@zspm", SqlDbType.Char,30),
					new SqlParameter("@zszm", SqlDbType.Char,30),
					new SqlParameter("@ykxse", SqlDbType.Decimal,9),
					new SqlParameter("@jkxse", SqlDbType.Decimal,9),
					new SqlParameter("@zsl", SqlDbType.Decimal,9),
					new SqlParameter("@zsxse", SqlDbType.Decimal,9),
					new SqlParameter("@kcyzf", SqlDbType.Decimal,9),
					new SqlParameter("@kcwgje", SqlDbType.Decimal,9),
					new SqlParameter("@xse", SqlDbType.Decimal,9),
					new SqlParameter("@jsdw", SqlDbType.Char,30),
					new SqlParameter("@ykxsl", SqlDbType.Decimal,9),
					new SqlParameter("@jkxsl", SqlDbType.Decimal,9),
					new SqlParameter("@xkb", SqlDbType.Decimal,9),
					new SqlParameter("@zsxsl", SqlDbType.Decimal,9),
					new SqlParameter("@xsl", SqlDbType.Decimal,9),
					new SqlParameter("@bxh", SqlDbType.Int,4),
					new SqlParameter("@lc", SqlDbType.Int,4)};
			parameters[0].Value = model.zspm;
			parameters[1].Value = model.zszm;
			parameters[2].Value = model.ykxse;
			parameters[3].Value = model.jkxse;
			parameters[4].Value = model.zsl;
			parameters[5].Value = model.zsxse;
			parameters[6].Value = model.kcyzf;
			parameters[7].Value = model.kcwgje;
			parameters[8].Value = model.xse;
			parameters[9].Value = model.jsdw;
			parameters[10].Value = model.ykxsl;
			parameters[11].Value = model.jkxsl;
			parameters[12].Value = model.xkb;
			parameters[13].Value = model.zsxsl;
			parameters[14].Value = model.xsl;
			parameters[15].Value = model.bxh;
			parameters[16].Value = model.lc;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			// The result is false when no row has the given bxh and lc.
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
			// Only the single row with this exact bxh and lc pair is removed. GetDeleteSql, by
			// contrast, removes every lc under a bxh.
			strSql.Append("delete from TS_ZYS_20703003 ");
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
        public Pelbevio.eTax.TaxService.Model.TS_ZYS_20703003 GetModel(int bxh,int lc)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 bxh,lc,zspm,zszm,ykxse,jkxse,zsl,zsxse,kcyzf,kcwgje,xse,jsdw,ykxsl,jkxsl,xkb,zsxsl,xsl from TS_ZYS_20703003 ");
			strSql.Append(" where bxh=@bxh and lc=@lc ");
			SqlParameter[] parameters = {
					new SqlParameter("@bxh", SqlDbType.Int,4),
					new SqlParameter("@lc", SqlDbType.Int,4)			};
			parameters[0].Value = bxh;
			parameters[1].Value = lc;

            Pelbevio.eTax.TaxService.Model.TS_ZYS_20703003 model = new Pelbevio.eTax.TaxService.Model.TS_ZYS_20703003();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// When no row matches the key, the caller gets null rather than an empty model.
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
        public Pelbevio.eTax.TaxService.Model.TS_ZYS_20703003 DataRowToModel(DataRow row)
		{
            Pelbevio.eTax.TaxService.Model.TS_ZYS_20703003 model = new Pelbevio.eTax.TaxService.Model.TS_ZYS_20703003();
			// A null row yields a model with every field left at its default value.
			if (row != null)
			{
				// Each column must exist in the row, or the indexer throws. A database NULL
				// arrives as DBNull, whose ToString is "". For example, a NULL ykxse skips the
				// parse and leaves model.ykxse at its default.
				if(row["bxh"]!=null && row["bxh"].ToString()!="")
				{
					model.bxh=int.Parse(row["bxh"].ToString());
				}
				if(row["lc"]!=null && row["lc"].ToString()!="")
				{
					model.lc=int.Parse(row["lc"].ToString());
				}
				// String columns have no empty-text check, so a NULL zspm becomes "" instead of
				// being left unset.
				if(row["zspm"]!=null)
				{
					model.zspm=row["zspm"].ToString();
				}
				if(row["zszm"]!=null)
				{
					model.zszm=row["zszm"].ToString();
				}
				if(row["ykxse"]!=null && row["ykxse"].ToString()!="")
				{
					model.ykxse=decimal.Parse(row["ykxse"].ToString());
				}
				if(row["jkxse"]!=null && row["jkxse"].ToString()!="")
				{
					model.jkxse=decimal.Parse(row["jkxse"].ToString());
				}
				if(row["zsl"]!=null && row["zsl"].ToString()!="")
				{
					model.zsl=decimal.Parse(row["zsl"].ToString());
				}
				if(row["zsxse"]!=null && row["zsxse"].ToString()!="")
				{
					model.zsxse=decimal.Parse(row["zsxse"].ToString());
				}
				if(row["kcyzf"]!=null && row["kcyzf"].ToString()!="")
				{
					model.kcyzf=decimal.Parse(row["kcyzf"].ToString());
				}
				if(row["kcwgje"]!=null && row["kcwgje"].ToString()!="")
				{
					model.kcwgje=decimal.Parse(row["kcwgje"].ToString());
				}
				if(row["xse"]!=null && row["xse"].ToString()!="")
				{
					model.xse=decimal.Parse(row["xse"].ToString());
				}
				if(row["jsdw"]!=null)
				{
					model.jsdw=row["jsdw"].ToString();
				}
				if(row["ykxsl"]!=null && row["ykxsl"].ToString()!="")
				{
					model.ykxsl=decimal.Parse(row["ykxsl"].ToString());
				}
				if(row["jkxsl"]!=null && row["jkxsl"].ToString()!="")
				{
					model.jkxsl=decimal.Parse(row["jkxsl"].ToString());
				}
				if(row["xkb"]!=null && row["xkb"].ToString()!="")
				{
					model.xkb=decimal.Parse(row["xkb"].ToString());
				}
				if(row["zsxsl"]!=null && row["zsxsl"].ToString()!="")
				{
					model.zsxsl=decimal.Parse(row["zsxsl"].ToString());
				}
				if(row["xsl"]!=null && row["xsl"].ToString()!="")
				{
					model.xsl=decimal.Parse(row["xsl"].ToString());
				}
			}
			return model;
		}


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select bxh,lc,zspm,zszm,ykxse,jkxse,zsl,zsxse,kcyzf,kcwgje,xse,jsdw,ykxsl,jkxsl,xkb,zsxsl,xsl ");
            strSql.Append(" FROM TS_ZYS_20703003 ");
            // strWhere must not be null, because Trim is called on it. An empty or blank value
            // returns every row in the table.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// A Top of zero or less adds no top clause, so all matching rows are returned.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" bxh,lc,zspm,zszm,ykxse,jkxse,zsl,zsxse,kcyzf,kcwgje,xse,jsdw,ykxsl,jkxsl,xkb,zsxsl,xsl ");
			strSql.Append(" FROM TS_ZYS_20703003 ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// The order by clause is always added, so filedOrder must name at least one column.
			strSql.Append(" order by " + filedOrder);
			return DbHelperSQL.Query(strSql.ToString());
		}

        /// <summary>
        /// 根据条件统计行数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM TS_ZYS_20703003 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = DbHelperSQL.GetSingle(strSql.ToString());
            // A null scalar is reported as 0.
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
        /// 获得前几行记录
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // Only the first column in orderby gets the T. prefix, so later columns in a list must
            // be unambiguous on their own. With no orderby given, numbering follows lc descending.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.lc desc");
            }
            strSql.Append(")AS Row, T.*  from TS_ZYS_20703003 T ");
            // The filter is applied inside the inner query before numbering, so Row counts only
            // the rows that pass it.
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // ROW_NUMBER starts at 1 and between is inclusive. For example, startIndex 11 and
            // endIndex 20 return the eleventh to twentieth rows, which is page 2 at ten rows per
            // page. The result also carries the extra Row column.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(strSql.ToString());
        }
        #endregion
        #region 扩展方法

        /// <summary>
        /// 删除并且增加记录
        /// </summary>
        /// <param name="inBXH">报核，主键</param>
        /// <param name="inLst">进口成品油信息</param>
        public void DeleteAddTran(int inBXH, List<Model.TS_ZYS_20703003> inLst)
        {
            List<KeyValuePair<string, object>> idx_sql_params_lst = new List<KeyValuePair<string, object>>();

            // The delete is queued first so the inserts that follow replace, rather than add to,
            // the rows already stored under inBXH. An empty inLst therefore only clears that bxh.
            idx_sql_params_lst.Add(GetDeleteSql(inBXH));

            // Each model's own bxh goes into the insert and is not checked against inBXH.
            foreach (Pelbevio.eTax.TaxService.Model.TS_ZYS_20703003 model in inLst)
            {
                idx_sql_params_lst.Add(GetAddSql(model));
            }

            // Every statement is handed over in one call, in the order queued: the delete, then
            // the inserts in list order.
            DbHelperSQL.ExecuteSqlTran(idx_sql_params_lst);


        }


        /// <summary>
        /// 组装sql删除
        /// </summary>
        /// <param name="BXH">报表号</param>
        /// <returns></returns>
        private KeyValuePair<string, object> GetDeleteSql(int BXH)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TS_ZYS_20703003 ");
            // This removes every row with the given bxh, whatever its lc.
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4)			};
            parameters[0].Value = BXH;

            // The parameter array is stored as object alongside the SQL text. Each call builds a
            // fresh array, because a SqlParameter can belong to only one command's collection at a
            // time.
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 组装sql增加
        /// </summary>
        /// <param name="model">实体</param>
        /// <returns></returns>
        private KeyValuePair<string, object> GetAddSql(Model.TS_ZYS_20703003 model)
        {
             // This builds the same insert as Add, but returns the text and parameters for
             // batching instead of executing them. A new array per model keeps each queued
             // statement's parameters separate.
             StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into TS_ZYS_20703003(");
			strSql.Append("bxh,lc,zspm,zszm,ykxse,jkxse,zsl,zsxse,kcyzf,kcwgje,xse,jsdw,ykxsl,jkxsl,xkb,zsxsl,xsl)");
			strSql.Append(" values (");
			strSql.Append("@bxh,@lc,@zspm,@zszm,@ykxse,@jkxse,@zsl,@zsxse,@kcyzf,@kcwgje,@xse,@jsdw,@ykxsl,@jkxsl,@xkb,@zsxsl,@xsl)");
			SqlParameter[] parameters = {
					new SqlParameter("@bxh", SqlDbType.Int,4),
					new SqlParameter("@lc", SqlDbType.Int,4),
					new SqlParameter("@zspm", SqlDbType.Char,30),
					new SqlParameter("@zszm", SqlDbType.Char,30),
					new SqlParameter("@ykxse", SqlDbType.Decimal,9),
					new SqlParameter("@jkxse", SqlDbType.Decimal,9),
					new SqlParameter("@zsl", SqlDbType.Decimal,9),
					new SqlParameter("@zsxse", SqlDbType.Decimal,9),
					new SqlParameter("@kcyzf", SqlDbType.Decimal,9),
					new SqlParameter("@kcwgje", SqlDbType.Decimal,9),
					new SqlParameter("@xse", SqlDbType.Decimal,9),
					new SqlParameter("@jsdw", SqlDbType.Char,30),
					new SqlParameter("@ykxsl", SqlDbType.Decimal,9),
					new SqlParameter("@jkxsl", SqlDbType.Decimal,9),
					new SqlParameter("@xkb", SqlDbType.Decimal,9),
					new SqlParameter("@zsxsl", SqlDbType.Decimal,9),
					new SqlParameter("@xsl", SqlDbType.Decimal,9)};
			parameters[0].Value = model.bxh;
			parameters[1].Value = model.lc;
			parameters[2].Value = model.zspm;
			parameters[3].Value = model.zszm;
			parameters[4].Value = model.ykxse;
			parameters[5].Value = model.jkxse;
			parameters[6].Value = model.zsl;
			parameters[7].Value = model.zsxse;
			parameters[8].Value = model.kcyzf;
			parameters[9].Value = model.kcwgje;
			parameters[10].Value = model.xse;
			parameters[11].Value = model.jsdw;
			parameters[12].Value = model.ykxsl;
			parameters[13].Value = model.jkxsl;
			parameters[14].Value = model.xkb;
			parameters[15].Value = model.zsxsl;
			parameters[16].Value = model.xsl;

            return new KeyValuePair<string, object>(strSql.ToString(),parameters);
        }
        #endregion
	}
}
