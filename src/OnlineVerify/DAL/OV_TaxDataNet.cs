/*
 * Reads and writes rows of the OV_TaxDataNet table and maps them to Model.OV_TaxDataNet. A row is
 * identified by the pair DM and HM rather than by a single key. Add and Update each bind sixteen
 * values as SqlParameters, GetList and GetRecordCount take raw filter text, and DataRowToModel
 * turns the returned rows back into models. GetOwnerCount and GetUserCount share GetGroupCount,
 * which reports the row count and the JE and SE totals for each RZJG or each VUser.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
namespace Pelbevio.eTax.OnlineVerify.DAL
{
	/// <summary>
	/// 数据访问类:OV_TaxDataNet
	/// </summary>
	public class OV_TaxDataNet
	{
		public OV_TaxDataNet()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string DM, string HM)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from OV_TaxDataNet");
			// Both DM and HM must match, so the same HM under another DM counts as a different
			// row.
			strSql.Append(" where DM=@DM and HM=@HM ");
			SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar, 50),
					new SqlParameter("@HM", SqlDbType.VarChar, 50)};
			parameters[0].Value = DM;
			parameters[1].Value = HM;

			return DbHelperOV.Exists(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataNet model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into OV_TaxDataNet(");
			strSql.Append("SY,DM,HM,JE,DatName,SE,KPRQ,RZRQ,HZFW,JQBH,MYTX,ERROR,RZJG,GF,XF,VUser)");
			strSql.Append(" values (");
			// The column list, the parameter array and the index assignments below must stay
			// aligned position by position.
			strSql.Append("@SY,@DM,@HM,@JE,@DatName,@SE,@KPRQ,@RZRQ,@HZFW,@JQBH,@MYTX,@ERROR,@RZJG,@GF,@XF,@VUser)");
			SqlParameter[] parameters = {
					new SqlParameter("@SY", SqlDbType.VarChar, 50),
					new SqlParameter("@DM", SqlDbType.VarChar, 50),
					new SqlParameter("@HM", SqlDbType.VarChar, 50),
					new SqlParameter("@JE", SqlDbType.Decimal, 9),
					new SqlParameter("@DatName", SqlDbType.VarChar, 50),
					new SqlParameter("@SE", SqlDbType.Decimal, 9),
					new SqlParameter("@KPRQ", SqlDbType.DateTime),
					new SqlParameter("@RZRQ", SqlDbType.DateTime),
					new SqlParameter("@HZFW", SqlDbType.VarChar, 50),
					new SqlParameter("@JQBH", SqlDbType.VarChar, 50),
					new SqlParameter("@MYTX", SqlDbType.VarChar, 50),
					new SqlParameter("@ERROR", SqlDbType.VarChar, 50),
					new SqlParameter("@RZJG", SqlDbType.VarChar, 50),
					new SqlParameter("@GF", SqlDbType.VarChar, 50),
					new SqlParameter("@XF", SqlDbType.VarChar, 50),
					new SqlParameter("@VUser", SqlDbType.VarChar, 50)};
			parameters[0].Value = model.SY;
			parameters[1].Value = model.DM;
			parameters[2].Value = model.HM;
			parameters[3].Value = model.JE;
			parameters[4].Value = model.DatName;
			parameters[5].Value = model.SE;
			parameters[6].Value = model.KPRQ;
			parameters[7].Value = model.RZRQ;
			parameters[8].Value = model.HZFW;
			parameters[9].Value = model.JQBH;
			parameters[10].Value = model.MYTX;
			parameters[11].Value = model.ERROR;
			parameters[12].Value = model.RZJG;
			parameters[13].Value = model.GF;
			parameters[14].Value = model.XF;
			parameters[15].Value = model.VUser;

			int rows=DbHelperOV.ExecuteSql(strSql.ToString(),parameters);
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
		public bool Update(Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataNet model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update OV_TaxDataNet set ");
			strSql.Append("SY=@SY,");
			strSql.Append("JE=@JE,");
			strSql.Append("DatName=@DatName,");
			strSql.Append("SE=@SE,");
			strSql.Append("KPRQ=@KPRQ,");
			strSql.Append("RZRQ=@RZRQ,");
			strSql.Append("HZFW=@HZFW,");
			strSql.Append("JQBH=@JQBH,");
			strSql.Append("MYTX=@MYTX,");
			strSql.Append("ERROR=@ERROR,");
			strSql.Append("RZJG=@RZJG,");
			strSql.Append("GF=@GF,");
			strSql.Append("XF=@XF,");
			strSql.Append("VUser=@VUser");
			// DM and HM only locate the row and cannot be changed by Update; every other column is
			// overwritten, and the method returns false when no row matches.
			strSql.Append(" where DM=@DM and HM=@HM ");
			SqlParameter[] parameters = {
					new SqlParameter("@SY", SqlDbType.VarChar, 50),
					new SqlParameter("@JE", SqlDbType.Decimal, 9),
					new SqlParameter("@DatName", SqlDbType.VarChar, 50),
					new SqlParameter("@SE", SqlDbType.Decimal, 9),
					new SqlParameter("@KPRQ", SqlDbType.DateTime),
					new SqlParameter("@RZRQ", SqlDbType.DateTime),
					new SqlParameter("@HZFW", SqlDbType.VarChar, 50),
					new SqlParameter("@JQBH", SqlDbType.VarChar, 50),
					new SqlParameter("@MYTX", SqlDbType.VarChar, 50),
					new SqlParameter("@ERROR", SqlDbType.VarChar, 50),
					new SqlParameter("@RZJG", SqlDbType.VarChar, 50),
					new SqlParameter("@GF", SqlDbType.VarChar, 50),
					new SqlParameter("@XF", SqlDbType.VarChar, 50),
					new SqlParameter("@VUser", SqlDbType.VarChar, 50),
					new SqlParameter("@DM", SqlDbType.VarChar, 50),
					new SqlParameter("@HM", SqlDbType.VarChar, 50)};
			parameters[0].Value = model.SY;
			parameters[1].Value = model.JE;
			parameters[2].Value = model.DatName;
			parameters[3].Value = model.SE;
			parameters[4].Value = model.KPRQ;
			parameters[5].Value = model.RZRQ;
			parameters[6].Value = model.HZFW;
			parameters[7].Value = model.JQBH;
			parameters[8].Value = model.MYTX;
			parameters[9].Value = model.ERROR;
			parameters[10].Value = model.RZJG;
			parameters[11].Value = model.GF;
			parameters[12].Value = model.XF;
			parameters[13].Value = model.VUser;
			// DM and HM fill the last two slots because they are declared last, not because of
			// where they appear in the SQL.
			parameters[14].Value = model.DM;
			parameters[15].Value = model.HM;

			int rows=DbHelperOV.ExecuteSql(strSql.ToString(),parameters);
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
		public Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataNet DataRowToModel(DataRow row)
		{
			Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataNet model=new Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataNet();
			if (row != null)
			{
				// Text columns turn a database NULL into an empty string, because the indexer
				// returns DBNull.Value rather than null.
				if(row["SY"]!=null)
				{
					model.SY=row["SY"].ToString();
				}
				if(row["DM"]!=null)
				{
					model.DM=row["DM"].ToString();
				}
				if(row["HM"]!=null)
				{
					model.HM=row["HM"].ToString();
				}
				// JE, SE, KPRQ and RZRQ are passed through ToString and Parse under the current
				// culture; a NULL gives an empty string, so the model keeps its default for that
				// field.
				if(row["JE"]!=null && row["JE"].ToString()!="")
				{
					model.JE=decimal.Parse(row["JE"].ToString());
				}
				if(row["DatName"]!=null)
				{
					model.DatName=row["DatName"].ToString();
				}
				if(row["SE"]!=null && row["SE"].ToString()!="")
				{
					model.SE=decimal.Parse(row["SE"].ToString());
				}
				if(row["KPRQ"]!=null && row["KPRQ"].ToString()!="")
				{
					model.KPRQ=DateTime.Parse(row["KPRQ"].ToString());
				}
				if(row["RZRQ"]!=null && row["RZRQ"].ToString()!="")
				{
					model.RZRQ=DateTime.Parse(row["RZRQ"].ToString());
				}
				if(row["HZFW"]!=null)
				{
					model.HZFW=row["HZFW"].ToString();
				}
				if(row["JQBH"]!=null)
				{
					model.JQBH=row["JQBH"].ToString();
				}
				if(row["MYTX"]!=null)
				{
					model.MYTX=row["MYTX"].ToString();
				}
				if(row["ERROR"]!=null)
				{
					model.ERROR=row["ERROR"].ToString();
				}
				if(row["RZJG"]!=null)
				{
					model.RZJG=row["RZJG"].ToString();
				}
				if(row["GF"]!=null)
				{
					model.GF=row["GF"].ToString();
				}
				if(row["XF"]!=null)
				{
					model.XF=row["XF"].ToString();
				}
				if(row["VUser"]!=null)
				{
					model.VUser=row["VUser"].ToString();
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
			strSql.Append("select SY,DM,HM,JE,DatName,SE,KPRQ,RZRQ,HZFW,JQBH,MYTX,ERROR,RZJG,GF,XF,VUser ");
			strSql.Append(" FROM OV_TaxDataNet ");
			// strWhere is raw SQL appended after WHERE; a blank value returns all rows and a null
			// one throws.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOV.Query(strSql.ToString());
		}


		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM OV_TaxDataNet ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			object obj = DbHelperOV.GetSingle(strSql.ToString());
			// A null result from GetSingle becomes 0.
			if (obj == null)
			{
				return 0;
			}
			else
			{
				return Convert.ToInt32(obj);
			}
		}



		#endregion  BasicMethod
		#region  ExtensionMethod
		/// <summary>
		/// 按认证结果分组的份数、金额、税额(RZJG,COUNT1,SUMJ,SUMS)
		/// </summary>
		public DataSet GetOwnerCount(string strWhere)
		{
			// Returns one result row for each distinct RZJG value.
			return GetGroupCount("RZJG", strWhere);
		}
		/// <summary>
		/// 按认证用户分组的份数、金额、税额(VUser,COUNT1,SUMJ,SUMS)
		/// </summary>
		public DataSet GetUserCount(string strWhere)
		{
			return GetGroupCount("VUser", strWhere);
		}
		/// <summary>
		/// column is inserted as text into both SELECT and GROUP BY, so it must be a real column
		/// name; within this class it is only ever RZJG or VUser.
		/// </summary>
		private DataSet GetGroupCount(string column, string strWhere)
		{
			StringBuilder strSql = new StringBuilder();
			// total() is real even when every amount is whole, so the caller's "f2" 合计 row fits the column
			strSql.Append("select " + column + ",count(1) as COUNT1,total(JE) as SUMJ,total(SE) as SUMS from OV_TaxDataNet");
			// The filter is applied before grouping: rows with RZJG values A, A, B and JE 10, 20,
			// 5 give A with COUNT1 2 and SUMJ 30, and B with COUNT1 1 and SUMJ 5.
			if (strWhere.Trim() != "")
			{
				strSql.Append(" where " + strWhere);
			}
			strSql.Append(" group by " + column);
			return DbHelperOV.Query(strSql.ToString());
		}
		#endregion  ExtensionMethod

	}
}
