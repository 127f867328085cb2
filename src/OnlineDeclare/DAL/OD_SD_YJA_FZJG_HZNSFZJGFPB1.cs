/*
 * Reads and writes rows of the OD_SD_YJA_FZJG_HZNSFZJGFPB1 table through the shared DbHelperSQL
 * helper, converting between rows and the model class of the same name. Single-row Exists, Update,
 * Delete and GetModel find a row by the pair BXH and LC, while Delete(int), GetModel(int) and
 * DeleteAddTran work on all rows sharing one BXH. Both GetModel overloads turn their result row
 * into a model through DataRowToModel. DeleteAddTran puts one delete followed by one insert per
 * model into a list and passes that list to ExecuteSqlTran in a single call. The class keeps no
 * state between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.DAL
{
	public class OD_SD_YJA_FZJG_HZNSFZJGFPB1
	{
		public OD_SD_YJA_FZJG_HZNSFZJGFPB1()
		{}

		/// <summary>
		/// The result comes entirely from DbHelperSQL.GetMaxID applied to the BXH column of this
		/// table.
		/// </summary>
		public int GetMaxId()
		{
            return Pelbevio.eTax.Common.DBUtility.DbHelperSQL.GetMaxID("BXH", "OD_SD_YJA_FZJG_HZNSFZJGFPB1");
		}

		public bool Exists(int BXH,int LC)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from OD_SD_YJA_FZJG_HZNSFZJGFPB1");
			strSql.Append(" where BXH=@BXH and LC=@LC ");
			SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4)			};
			parameters[0].Value = BXH;
			parameters[1].Value = LC;

            return Pelbevio.eTax.Common.DBUtility.DbHelperSQL.Exists(strSql.ToString(), parameters);
		}

		public bool Add(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJA_FZJG_HZNSFZJGFPB1 model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into OD_SD_YJA_FZJG_HZNSFZJGFPB1(");
			strSql.Append("BXH,LC,ZJGMC,ZJGNSRSBH,YNSSDE,ZJGFTSDSE,ZJGCZJZFPSDSE,FZJGFTSDSE,BY1,BY2,BY3)");
			strSql.Append(" values (");
			strSql.Append("@BXH,@LC,@ZJGMC,@ZJGNSRSBH,@YNSSDE,@ZJGFTSDSE,@ZJGCZJZFPSDSE,@FZJGFTSDSE,@BY1,@BY2,@BY3)");
			// The SQL binds these parameters by name, but the values below are assigned by array
			// index. Reordering this array without reordering those assignments would put values
			// into the wrong columns.
			SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4),
					new SqlParameter("@ZJGMC", SqlDbType.VarChar,200),
					new SqlParameter("@ZJGNSRSBH", SqlDbType.VarChar,100),
					new SqlParameter("@YNSSDE", SqlDbType.Decimal,9),
					new SqlParameter("@ZJGFTSDSE", SqlDbType.Decimal,9),
					new SqlParameter("@ZJGCZJZFPSDSE", SqlDbType.Decimal,9),
					new SqlParameter("@FZJGFTSDSE", SqlDbType.Decimal,9),
					new SqlParameter("@BY1", SqlDbType.VarChar,100),
					new SqlParameter("@BY2", SqlDbType.VarChar,100),
					new SqlParameter("@BY3", SqlDbType.VarChar,100)};
			parameters[0].Value = model.BXH;
			parameters[1].Value = model.LC;
			parameters[2].Value = model.ZJGMC;
			parameters[3].Value = model.ZJGNSRSBH;
			parameters[4].Value = model.YNSSDE;
			parameters[5].Value = model.ZJGFTSDSE;
			parameters[6].Value = model.ZJGCZJZFPSDSE;
			parameters[7].Value = model.FZJGFTSDSE;
			parameters[8].Value = model.BY1;
			parameters[9].Value = model.BY2;
			parameters[10].Value = model.BY3;

            int rows = Pelbevio.eTax.Common.DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
			// An affected-row count of 0 becomes false.
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		public bool Update(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJA_FZJG_HZNSFZJGFPB1 model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update OD_SD_YJA_FZJG_HZNSFZJGFPB1 set ");
			strSql.Append("ZJGMC=@ZJGMC,");
			strSql.Append("ZJGNSRSBH=@ZJGNSRSBH,");
			strSql.Append("YNSSDE=@YNSSDE,");
			strSql.Append("ZJGFTSDSE=@ZJGFTSDSE,");
			strSql.Append("ZJGCZJZFPSDSE=@ZJGCZJZFPSDSE,");
			strSql.Append("FZJGFTSDSE=@FZJGFTSDSE,");
			strSql.Append("BY1=@BY1,");
			strSql.Append("BY2=@BY2,");
			strSql.Append("BY3=@BY3");
			strSql.Append(" where BXH=@BXH and LC=@LC ");
			// The key parameters come last here, unlike in Add, so indexes 9 and 10 hold BXH and
			// LC.
			SqlParameter[] parameters = {
					new SqlParameter("@ZJGMC", SqlDbType.VarChar,200),
					new SqlParameter("@ZJGNSRSBH", SqlDbType.VarChar,100),
					new SqlParameter("@YNSSDE", SqlDbType.Decimal,9),
					new SqlParameter("@ZJGFTSDSE", SqlDbType.Decimal,9),
					new SqlParameter("@ZJGCZJZFPSDSE", SqlDbType.Decimal,9),
					new SqlParameter("@FZJGFTSDSE", SqlDbType.Decimal,9),
					new SqlParameter("@BY1", SqlDbType.VarChar,100),
					new SqlParameter("@BY2", SqlDbType.VarChar,100),
					new SqlParameter("@BY3", SqlDbType.VarChar,100),
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4)};
			parameters[0].Value = model.ZJGMC;
			parameters[1].Value = model.ZJGNSRSBH;
			parameters[2].Value = model.YNSSDE;
			parameters[3].Value = model.ZJGFTSDSE;
			parameters[4].Value = model.ZJGCZJZFPSDSE;
			parameters[5].Value = model.FZJGFTSDSE;
			parameters[6].Value = model.BY1;
			parameters[7].Value = model.BY2;
			parameters[8].Value = model.BY3;
			parameters[9].Value = model.BXH;
			parameters[10].Value = model.LC;

            int rows = Pelbevio.eTax.Common.DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public bool Delete(int BXH,int LC)
		{
			
			// Removes only rows matching both keys and returns false when none matched.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OD_SD_YJA_FZJG_HZNSFZJGFPB1 ");
			strSql.Append(" where BXH=@BXH and LC=@LC ");
			SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4)			};
			parameters[0].Value = BXH;
			parameters[1].Value = LC;

            int rows = Pelbevio.eTax.Common.DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJA_FZJG_HZNSFZJGFPB1 GetModel(int BXH,int LC)
		{
			
			// With "top 1" and no order by, if several rows shared the same BXH and LC, which one
			// is returned would not be fixed. When nothing matches, the method returns null rather
			// than an empty model.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 BXH,LC,ZJGMC,ZJGNSRSBH,YNSSDE,ZJGFTSDSE,ZJGCZJZFPSDSE,FZJGFTSDSE,BY1,BY2,BY3 from OD_SD_YJA_FZJG_HZNSFZJGFPB1 ");
			strSql.Append(" where BXH=@BXH and LC=@LC ");
			SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4)			};
			parameters[0].Value = BXH;
			parameters[1].Value = LC;

			Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJA_FZJG_HZNSFZJGFPB1 model=new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJA_FZJG_HZNSFZJGFPB1();
            DataSet ds = Pelbevio.eTax.Common.DBUtility.DbHelperSQL.Query(strSql.ToString(), parameters);
			// Assumes the helper returns a DataSet with at least one table.
			if(ds.Tables[0].Rows.Count>0)
			{
				return DataRowToModel(ds.Tables[0].Rows[0]);
			}
			else
			{
				return null;
			}
		}


		public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJA_FZJG_HZNSFZJGFPB1 DataRowToModel(DataRow row)
		{
			// A null row gives a model with default values, not null.
			Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJA_FZJG_HZNSFZJGFPB1 model=new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJA_FZJG_HZNSFZJGFPB1();
			if (row != null)
			{
				// Each numeric field is copied only when the column's text is non-empty. DBNull is
				// not a C# null, but DBNull.ToString() is "", so a NULL numeric column leaves the
				// model's default value, for example 0 for an int.
				if(row["BXH"]!=null && row["BXH"].ToString()!="")
				{
					model.BXH=int.Parse(row["BXH"].ToString());
				}
				if(row["LC"]!=null && row["LC"].ToString()!="")
				{
					model.LC=int.Parse(row["LC"].ToString());
				}
				// String columns have no empty check, so a NULL ZJGMC arrives as "" rather than
				// null.
				if(row["ZJGMC"]!=null)
				{
					model.ZJGMC=row["ZJGMC"].ToString();
				}
				if(row["ZJGNSRSBH"]!=null)
				{
					model.ZJGNSRSBH=row["ZJGNSRSBH"].ToString();
				}
				// Decimals go through ToString and decimal.Parse under the same current culture,
				// so a stored 12.50 becomes the text "12.50" and parses back to 12.50.
				if(row["YNSSDE"]!=null && row["YNSSDE"].ToString()!="")
				{
					model.YNSSDE=decimal.Parse(row["YNSSDE"].ToString());
				}
				if(row["ZJGFTSDSE"]!=null && row["ZJGFTSDSE"].ToString()!="")
				{
					model.ZJGFTSDSE=decimal.Parse(row["ZJGFTSDSE"].ToString());
				}
				if(row["ZJGCZJZFPSDSE"]!=null && row["ZJGCZJZFPSDSE"].ToString()!="")
				{
					model.ZJGCZJZFPSDSE=decimal.Parse(row["ZJGCZJZFPSDSE"].ToString());
				}
				if(row["FZJGFTSDSE"]!=null && row["FZJGFTSDSE"].ToString()!="")
				{
					model.FZJGFTSDSE=decimal.Parse(row["FZJGFTSDSE"].ToString());
				}
				if(row["BY1"]!=null)
				{
					model.BY1=row["BY1"].ToString();
				}
				if(row["BY2"]!=null)
				{
					model.BY2=row["BY2"].ToString();
				}
				if(row["BY3"]!=null)
				{
					model.BY3=row["BY3"].ToString();
				}
			}
			return model;
		}

		public DataSet GetList(string strWhere)
		{
			// strWhere is appended as raw SQL after " where ". Whitespace-only text means no
			// filter, and strWhere must not be null because Trim is called on it.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select BXH,LC,ZJGMC,ZJGNSRSBH,YNSSDE,ZJGFTSDSE,ZJGCZJZFPSDSE,FZJGFTSDSE,BY1,BY2,BY3 ");
			strSql.Append(" FROM OD_SD_YJA_FZJG_HZNSFZJGFPB1 ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            return Pelbevio.eTax.Common.DBUtility.DbHelperSQL.Query(strSql.ToString());
		}

		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			// A Top of 0 or less adds no limit. filedOrder is always appended after " order by ",
			// so it must be a non-empty ordering expression. For example, Top 10, strWhere "LC>1"
			// and filedOrder "LC" produce "select  top 10 BXH,... FROM ... where LC>1 order by
			// LC".
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" BXH,LC,ZJGMC,ZJGNSRSBH,YNSSDE,ZJGFTSDSE,ZJGCZJZFPSDSE,FZJGFTSDSE,BY1,BY2,BY3 ");
			strSql.Append(" FROM OD_SD_YJA_FZJG_HZNSFZJGFPB1 ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			strSql.Append(" order by " + filedOrder);
            return Pelbevio.eTax.Common.DBUtility.DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			// Uses the same strWhere rule as GetList. A null result from GetSingle maps to 0, and
			// anything else goes through Convert.ToInt32.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM OD_SD_YJA_FZJG_HZNSFZJGFPB1 ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            object obj = Pelbevio.eTax.Common.DBUtility.DbHelperSQL.GetSingle(strSql.ToString());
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
		/// 分页查询数据
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			// Numbers the filtered rows with ROW_NUMBER in the given order, then keeps the
			// numbered range. The "T." prefix is placed only before the first name in orderby. An
			// empty or whitespace orderby falls back to "LC desc". Neither orderby nor strWhere
			// may be null, because Trim is called on both.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM ( ");
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				strSql.Append("order by T." + orderby );
			}
			else
			{
				strSql.Append("order by T.LC desc");
			}
			// The outer result contains every table column plus the computed Row column.
			strSql.Append(")AS Row, T.*  from OD_SD_YJA_FZJG_HZNSFZJGFPB1 T ");
			if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
			strSql.Append(" ) TT");
			// ROW_NUMBER starts at 1 and BETWEEN includes both ends, so page 2 with 10 rows per
			// page needs startIndex 11 and endIndex 20.
			strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Pelbevio.eTax.Common.DBUtility.DbHelperSQL.Query(strSql.ToString());
		}

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int BXH)
        {

            // Removes every row with this BXH, whatever its LC, and returns true if at least one
            // row went.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_YJA_FZJG_HZNSFZJGFPB1 ");
            strSql.Append(" where BXH=@BXH  ");
            SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,8)			};
            parameters[0].Value = BXH;

            int rows = Pelbevio.eTax.Common.DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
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
        public Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJA_FZJG_HZNSFZJGFPB1 GetModel(int BXH)
        {

            // When several rows share this BXH, one is returned, and with no order by it is not
            // fixed which LC it carries. Returns null when nothing matches.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 BXH,LC,ZJGMC,ZJGNSRSBH,YNSSDE,ZJGFTSDSE,ZJGCZJZFPSDSE,FZJGFTSDSE,BY1,BY2,BY3 from OD_SD_YJA_FZJG_HZNSFZJGFPB1 ");
            strSql.Append(" where BXH=@BXH");
            SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4)			};
            parameters[0].Value = BXH;

            Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJA_FZJG_HZNSFZJGFPB1 model = new Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJA_FZJG_HZNSFZJGFPB1();
            DataSet ds = Pelbevio.eTax.Common.DBUtility.DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 批量删除添加
        /// </summary>
        public void DeleteAddTran(int inBXH, List<Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJA_FZJG_HZNSFZJGFPB1> inLst)
        {
            // Each entry pairs an SQL text with its SqlParameter array for ExecuteSqlTran. The
            // delete goes into the list first, ahead of the inserts. An empty inLst still produces
            // the delete, which leaves no rows for inBXH.
            List<KeyValuePair<string, object>> list = new List<KeyValuePair<string, object>>();
            list.Add(GetDeleteSql(inBXH));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJA_FZJG_HZNSFZJGFPB1 item in inLst)
            {
                // Each item's own BXH is used as given; it is not compared with inBXH.
                list.Add(GetAddSql(item));
            }
            Pelbevio.eTax.Common.DBUtility.DbHelperSQL.ExecuteSqlTran(list);
        }

        /// <summary>
        /// 删除SQL
        /// </summary>
        private KeyValuePair<string, object> GetDeleteSql(int BXH)
        {
            // Uses the same WHERE clause as Delete(int) but returns the statement instead of
            // running it. The parameter array is boxed as object in the pair.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OD_SD_YJA_FZJG_HZNSFZJGFPB1 ");
            strSql.Append(" where BXH=@BXH ");
            SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4)			};
            parameters[0].Value = BXH;

            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        private KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineDeclare.Model.OD_SD_YJA_FZJG_HZNSFZJGFPB1 model)
        {
            // Has the same columns and parameter order as Add but only builds the statement, so
            // any column change in Add must be repeated here to keep DeleteAddTran consistent.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OD_SD_YJA_FZJG_HZNSFZJGFPB1(");
            strSql.Append("BXH,LC,ZJGMC,ZJGNSRSBH,YNSSDE,ZJGFTSDSE,ZJGCZJZFPSDSE,FZJGFTSDSE,BY1,BY2,BY3)");
            strSql.Append(" values (");
            strSql.Append("@BXH,@LC,@ZJGMC,@ZJGNSRSBH,@YNSSDE,@ZJGFTSDSE,@ZJGCZJZFPSDSE,@FZJGFTSDSE,@BY1,@BY2,@BY3)");
            SqlParameter[] parameters = {
					new SqlParameter("@BXH", SqlDbType.Int,4),
					new SqlParameter("@LC", SqlDbType.Int,4),
					new SqlParameter("@ZJGMC", SqlDbType.VarChar,200),
					new SqlParameter("@ZJGNSRSBH", SqlDbType.VarChar,100),
					new SqlParameter("@YNSSDE", SqlDbType.Decimal,9),
					new SqlParameter("@ZJGFTSDSE", SqlDbType.Decimal,9),
					new SqlParameter("@ZJGCZJZFPSDSE", SqlDbType.Decimal,9),
					new SqlParameter("@FZJGFTSDSE", SqlDbType.Decimal,9),
					new SqlParameter("@BY1", SqlDbType.VarChar,100),
					new SqlParameter("@BY2", SqlDbType.VarChar,100),
					new SqlParameter("@BY3", SqlDbType.VarChar,100)};
            parameters[0].Value = model.BXH;
            parameters[1].Value = model.LC;
            parameters[2].Value = model.ZJGMC;
            parameters[3].Value = model.ZJGNSRSBH;
            parameters[4].Value = model.YNSSDE;
            parameters[5].Value = model.ZJGFTSDSE;
            parameters[6].Value = model.ZJGCZJZFPSDSE;
            parameters[7].Value = model.FZJGFTSDSE;
            parameters[8].Value = model.BY1;
            parameters[9].Value = model.BY2;
            parameters[10].Value = model.BY3;
            return new KeyValuePair<string, object>(strSql.ToString(), parameters);
        }
	}
}
