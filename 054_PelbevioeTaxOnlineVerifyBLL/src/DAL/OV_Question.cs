using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
namespace Pelbevio.eTax.OnlineVerify.DAL
{
	/// <summary>
	/// 数据访问类:OV_Question
	/// </summary>
	public partial class OV_Question
	{
		public OV_Question()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			return DbHelperOV.GetMaxID("Code", "OV_Question"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int Code)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from OV_Question");
			strSql.Append(" where Code=@Code ");
			SqlParameter[] parameters = {
					new SqlParameter("@Code", SqlDbType.Int, 4)};
			parameters[0].Value = Code;

			return DbHelperOV.Exists(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Pelbevio.eTax.OnlineVerify.Model.OV_Question model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into OV_Question(");
			strSql.Append("LRRQ,TXWJ,GD,NSR,CZY,QKIND)");
			strSql.Append(" values (");
			strSql.Append("@LRRQ,@TXWJ,@GD,@NSR,@CZY,@QKIND)");
			SqlParameter[] parameters = {
					new SqlParameter("@LRRQ", SqlDbType.DateTime),
					new SqlParameter("@TXWJ", SqlDbType.VarChar, 255),
					new SqlParameter("@GD", SqlDbType.VarChar, 50),
					new SqlParameter("@NSR", SqlDbType.VarChar, 50),
					new SqlParameter("@CZY", SqlDbType.VarChar, 50),
					new SqlParameter("@QKIND", SqlDbType.VarChar, 50)};
			parameters[0].Value = model.LRRQ;
			parameters[1].Value = model.TXWJ;
			parameters[2].Value = model.GD;
			parameters[3].Value = model.NSR;
			parameters[4].Value = model.CZY;
			parameters[5].Value = model.QKIND;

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
		public bool Update(Pelbevio.eTax.OnlineVerify.Model.OV_Question model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update OV_Question set ");
			strSql.Append("LRRQ=@LRRQ,");
			strSql.Append("TXWJ=@TXWJ,");
			strSql.Append("GD=@GD,");
			strSql.Append("NSR=@NSR,");
			strSql.Append("CZY=@CZY,");
			strSql.Append("QKIND=@QKIND");
			strSql.Append(" where Code=@Code ");
			SqlParameter[] parameters = {
					new SqlParameter("@LRRQ", SqlDbType.DateTime),
					new SqlParameter("@TXWJ", SqlDbType.VarChar, 255),
					new SqlParameter("@GD", SqlDbType.VarChar, 50),
					new SqlParameter("@NSR", SqlDbType.VarChar, 50),
					new SqlParameter("@CZY", SqlDbType.VarChar, 50),
					new SqlParameter("@QKIND", SqlDbType.VarChar, 50),
					new SqlParameter("@Code", SqlDbType.Int, 4)};
			parameters[0].Value = model.LRRQ;
			parameters[1].Value = model.TXWJ;
			parameters[2].Value = model.GD;
			parameters[3].Value = model.NSR;
			parameters[4].Value = model.CZY;
			parameters[5].Value = model.QKIND;
			parameters[6].Value = model.Code;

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
		/// 删除一条数据
		/// </summary>
		public bool Delete(int Code)
		{

			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OV_Question ");
			strSql.Append(" where Code=@Code ");
			SqlParameter[] parameters = {
					new SqlParameter("@Code", SqlDbType.Int, 4)};
			parameters[0].Value = Code;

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
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string Codelist )
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OV_Question ");
			strSql.Append(" where Code in ("+Codelist + ")  ");
			int rows=DbHelperOV.ExecuteSql(strSql.ToString());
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
		public Pelbevio.eTax.OnlineVerify.Model.OV_Question GetModel(int Code)
		{

			StringBuilder strSql=new StringBuilder();
			strSql.Append("select Code,LRRQ,TXWJ,GD,NSR,CZY,QKIND from OV_Question ");
			strSql.Append(" where Code=@Code ");
			SqlParameter[] parameters = {
					new SqlParameter("@Code", SqlDbType.Int, 4)};
			parameters[0].Value = Code;

			DataSet ds=DbHelperOV.Query(strSql.ToString(),parameters);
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
		public Pelbevio.eTax.OnlineVerify.Model.OV_Question DataRowToModel(DataRow row)
		{
			Pelbevio.eTax.OnlineVerify.Model.OV_Question model=new Pelbevio.eTax.OnlineVerify.Model.OV_Question();
			if (row != null)
			{
				if(row["Code"]!=null && row["Code"].ToString()!="")
				{
					model.Code=int.Parse(row["Code"].ToString());
				}
				if(row["LRRQ"]!=null && row["LRRQ"].ToString()!="")
				{
					model.LRRQ=DateTime.Parse(row["LRRQ"].ToString());
				}
				if(row["TXWJ"]!=null)
				{
					model.TXWJ=row["TXWJ"].ToString();
				}
				if(row["GD"]!=null)
				{
					model.GD=row["GD"].ToString();
				}
				if(row["NSR"]!=null)
				{
					model.NSR=row["NSR"].ToString();
				}
				if(row["CZY"]!=null)
				{
					model.CZY=row["CZY"].ToString();
				}
				if(row["QKIND"]!=null)
				{
					model.QKIND=row["QKIND"].ToString();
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
			strSql.Append("select Code,LRRQ,TXWJ,GD,NSR,CZY,QKIND ");
			strSql.Append(" FROM OV_Question ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOV.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select Code,LRRQ,TXWJ,GD,NSR,CZY,QKIND ");
			strSql.Append(" FROM OV_Question ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			strSql.Append(" order by " + filedOrder);
			if(Top>0)
			{
				strSql.Append(" limit "+Top.ToString());
			}
			return DbHelperOV.Query(strSql.ToString());
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM OV_Question ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			object obj = DbHelperOV.GetSingle(strSql.ToString());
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
				strSql.Append("order by T.Code desc");
			}
			strSql.Append(")AS Row, T.*  from OV_Question T ");
			if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
			strSql.Append(" ) TT");
			strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
			return DbHelperOV.Query(strSql.ToString());
		}

		/// <summary>
		/// 增加一条数据的SQL(事务序列用)
		/// </summary>
		public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineVerify.Model.OV_Question model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into OV_Question(");
			strSql.Append("LRRQ,TXWJ,GD,NSR,CZY,QKIND)");
			strSql.Append(" values (");
			strSql.Append("@LRRQ,@TXWJ,@GD,@NSR,@CZY,@QKIND)");
			SqlParameter[] parameters = {
					new SqlParameter("@LRRQ", SqlDbType.DateTime),
					new SqlParameter("@TXWJ", SqlDbType.VarChar, 255),
					new SqlParameter("@GD", SqlDbType.VarChar, 50),
					new SqlParameter("@NSR", SqlDbType.VarChar, 50),
					new SqlParameter("@CZY", SqlDbType.VarChar, 50),
					new SqlParameter("@QKIND", SqlDbType.VarChar, 50)};
			parameters[0].Value = model.LRRQ;
			parameters[1].Value = model.TXWJ;
			parameters[2].Value = model.GD;
			parameters[3].Value = model.NSR;
			parameters[4].Value = model.CZY;
			parameters[5].Value = model.QKIND;
			return new KeyValuePair<string, object>(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 删除一条数据的SQL(事务序列用)
		/// </summary>
		public KeyValuePair<string, object> GetDeleteSql(int Code)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OV_Question ");
			strSql.Append(" where Code=@Code ");
			SqlParameter[] parameters = {
					new SqlParameter("@Code", SqlDbType.Int, 4)};
			parameters[0].Value = Code;
			return new KeyValuePair<string, object>(strSql.ToString(), parameters);
		}

		#endregion  BasicMethod
		#region  ExtensionMethod
		/// <summary>
		/// 增加一条问题发票，返回它的编号(Code)
		/// </summary>
		public int AddEx(Pelbevio.eTax.OnlineVerify.Model.OV_Question model)
		{
			KeyValuePair<string, object> cmd = GetAddSql(model);
			object obj = DbHelperOV.GetSingle(cmd.Key + ";select last_insert_rowid()", (SqlParameter[])cmd.Value);
			return obj == null ? 0 : Convert.ToInt32(obj);
		}
		/// <summary>
		/// 按条件和问题类别查询
		/// </summary>
		public DataSet QueryQuestion(string strFilter, string Type)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select Code,LRRQ,TXWJ,GD,NSR,CZY,QKIND from OV_Question where QKIND=@QKIND");
			if (strFilter.Trim() != "")
			{
				strSql.Append(" and " + strFilter);
			}
			SqlParameter[] parameters = { new SqlParameter("@QKIND", SqlDbType.VarChar, 50) };
			parameters[0].Value = Type;
			return DbHelperOV.Query(strSql.ToString(), parameters);
		}
		/// <summary>
		/// 按图像文件删除
		/// </summary>
		public bool DeleteEx(string TXWJ)
		{
			KeyValuePair<string, object> cmd = GetDeleteByTXWJSql(TXWJ);
			return DbHelperOV.ExecuteSql(cmd.Key, (SqlParameter[])cmd.Value) > 0;
		}
		private KeyValuePair<string, object> GetDeleteByTXWJSql(string TXWJ)
		{
			SqlParameter[] parameters = { new SqlParameter("@TXWJ", SqlDbType.VarChar, 255) };
			parameters[0].Value = TXWJ;
			return new KeyValuePair<string, object>("delete from OV_Question where TXWJ=@TXWJ", parameters);
		}
		/// <summary>
		/// 按图像文件批量删除
		/// </summary>
		public void DeleteTran(List<string> inList)
		{
			List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
			foreach (string TXWJ in inList)
			{
				cmdList.Add(GetDeleteByTXWJSql(TXWJ));
			}
			DbHelperOV.ExecuteSqlTran(cmdList);
		}
		#endregion  ExtensionMethod

	}
}
