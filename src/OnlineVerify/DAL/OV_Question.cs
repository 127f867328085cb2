/*
 * Inserts, queries and deletes rows of the OV_Question table, building inserts from
 * Model.OV_Question. GetAddSql builds the insert as SQL text plus a boxed SqlParameter[], and
 * AddEx runs it together with a trailing select of the new row id. GetDeleteByTXWJSql supplies the
 * delete that DeleteEx runs singly and DeleteTran runs in bulk, so rows are removed by their TXWJ
 * value rather than by Code.
 */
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
	public class OV_Question
	{
		public OV_Question()
		{}
		#region  BasicMethod












		/// <summary>
		/// 增加一条数据的SQL(事务序列用)
		/// </summary>
		public KeyValuePair<string, object> GetAddSql(Pelbevio.eTax.OnlineVerify.Model.OV_Question model)
		{
			// Code is not in the column list, so its value comes from the table; AddEx reads it
			// back afterwards.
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


		#endregion  BasicMethod
		#region  ExtensionMethod
		/// <summary>
		/// 增加一条问题发票，返回它的编号(Code)
		/// </summary>
		public int AddEx(Pelbevio.eTax.OnlineVerify.Model.OV_Question model)
		{
			KeyValuePair<string, object> cmd = GetAddSql(model);
			// The insert and the id query go out as one command text joined by a semicolon, so the
			// id is read in the same call that uses the bound parameters.
			object obj = DbHelperOV.GetSingle(cmd.Key + ";select last_insert_rowid()", (SqlParameter[])cmd.Value);
			// A null result is reported as 0.
			return obj == null ? 0 : Convert.ToInt32(obj);
		}
		/// <summary>
		/// 按条件和问题类别查询
		/// </summary>
		public DataSet QueryQuestion(string strFilter, string Type)
		{
			StringBuilder strSql = new StringBuilder();
			// QKIND is always bound; strFilter is appended after AND as raw SQL and may be blank
			// but not null.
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
			// Every row with this TXWJ is deleted; the method returns true when there was at least
			// one.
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
			// Builds one delete per TXWJ and passes them together to ExecuteSqlTran; an empty list
			// produces no commands.
			foreach (string TXWJ in inList)
			{
				cmdList.Add(GetDeleteByTXWJSql(TXWJ));
			}
			DbHelperOV.ExecuteSqlTran(cmdList);
		}
		#endregion  ExtensionMethod

	}
}
