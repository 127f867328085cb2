/*
 * Reads and writes rows of the TA_DL_Info table through DbHelperSQL. Add, Update, Delete and
 * GetModel build parameterized SQL keyed by the string ID, and GetModel maps its first row through
 * DataRowToModel. GetList returns a DataSet filtered by caller-supplied text. TA_Init clears this
 * table together with Sys_UserComp, Sys_Auth and Sys_Comp in one batch handed to ExecuteSqlTran.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using Pelbevio.eTax.Common.DBUtility;
namespace Pelbevio.eTax.TaxAgent.DAL
{
	/// <summary>
	/// 数据访问类:TA_DL_Info
	/// </summary>
	public class TA_DL_Info
	{
		public TA_DL_Info()
		{}
		#region  BasicMethod


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Pelbevio.eTax.TaxAgent.Model.TA_DL_Info model)
		{
			// The caller supplies every column, including the key ID, so the model must be fully
			// filled before the insert.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into TA_DL_Info(");
			strSql.Append("ID,QYDM,Type,ZJMC,ZJHM,GSSL,TelNo,Address,Ext1,Ext2,Ext3,Ext4,Ext5)");
			strSql.Append(" values (");
			strSql.Append("@ID,@QYDM,@Type,@ZJMC,@ZJHM,@GSSL,@TelNo,@Address,@Ext1,@Ext2,@Ext3,@Ext4,@Ext5)");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.VarChar, 50),
					new SqlParameter("@QYDM", SqlDbType.Int, 4),
					new SqlParameter("@Type", SqlDbType.Int, 4),
					new SqlParameter("@ZJMC", SqlDbType.VarChar, 50),
					new SqlParameter("@ZJHM", SqlDbType.VarChar, 50),
					new SqlParameter("@GSSL", SqlDbType.Int, 4),
					new SqlParameter("@TelNo", SqlDbType.VarChar, 50),
					new SqlParameter("@Address", SqlDbType.VarChar, 255),
					new SqlParameter("@Ext1", SqlDbType.VarChar, 255),
					new SqlParameter("@Ext2", SqlDbType.VarChar, 255),
					new SqlParameter("@Ext3", SqlDbType.VarChar, 255),
					new SqlParameter("@Ext4", SqlDbType.VarChar, 255),
					new SqlParameter("@Ext5", SqlDbType.VarChar, 255)};
			// Values are set by array index, so each index must match the parameter declared at
			// that position. Adding a column means renumbering these lines.
			parameters[0].Value = model.ID;
			parameters[1].Value = model.QYDM;
			parameters[2].Value = model.Type;
			parameters[3].Value = model.ZJMC;
			parameters[4].Value = model.ZJHM;
			parameters[5].Value = model.GSSL;
			parameters[6].Value = model.TelNo;
			parameters[7].Value = model.Address;
			parameters[8].Value = model.Ext1;
			parameters[9].Value = model.Ext2;
			parameters[10].Value = model.Ext3;
			parameters[11].Value = model.Ext4;
			parameters[12].Value = model.Ext5;

			// This returns true when at least one row was inserted.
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
		public bool Update(Pelbevio.eTax.TaxAgent.Model.TA_DL_Info model)
		{
			// Every non-key column is overwritten. A model that was not loaded first (for example
			// through GetModel) writes its default values over the stored data.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update TA_DL_Info set ");
			strSql.Append("QYDM=@QYDM,");
			strSql.Append("Type=@Type,");
			strSql.Append("ZJMC=@ZJMC,");
			strSql.Append("ZJHM=@ZJHM,");
			strSql.Append("GSSL=@GSSL,");
			strSql.Append("TelNo=@TelNo,");
			strSql.Append("Address=@Address,");
			strSql.Append("Ext1=@Ext1,");
			strSql.Append("Ext2=@Ext2,");
			strSql.Append("Ext3=@Ext3,");
			strSql.Append("Ext4=@Ext4,");
			strSql.Append("Ext5=@Ext5");
			strSql.Append(" where ID=@ID ");
			// @ID is declared last here, so index 12 holds the key, whereas Add puts it at index
			// 0.
			SqlParameter[] parameters = {
					new SqlParameter("@QYDM", SqlDbType.Int, 4),
					new SqlParameter("@Type", SqlDbType.Int, 4),
					new SqlParameter("@ZJMC", SqlDbType.VarChar, 50),
					new SqlParameter("@ZJHM", SqlDbType.VarChar, 50),
					new SqlParameter("@GSSL", SqlDbType.Int, 4),
					new SqlParameter("@TelNo", SqlDbType.VarChar, 50),
					new SqlParameter("@Address", SqlDbType.VarChar, 255),
					new SqlParameter("@Ext1", SqlDbType.VarChar, 255),
					new SqlParameter("@Ext2", SqlDbType.VarChar, 255),
					new SqlParameter("@Ext3", SqlDbType.VarChar, 255),
					new SqlParameter("@Ext4", SqlDbType.VarChar, 255),
					new SqlParameter("@Ext5", SqlDbType.VarChar, 255),
					new SqlParameter("@ID", SqlDbType.VarChar, 50)};
			parameters[0].Value = model.QYDM;
			parameters[1].Value = model.Type;
			parameters[2].Value = model.ZJMC;
			parameters[3].Value = model.ZJHM;
			parameters[4].Value = model.GSSL;
			parameters[5].Value = model.TelNo;
			parameters[6].Value = model.Address;
			parameters[7].Value = model.Ext1;
			parameters[8].Value = model.Ext2;
			parameters[9].Value = model.Ext3;
			parameters[10].Value = model.Ext4;
			parameters[11].Value = model.Ext5;
			parameters[12].Value = model.ID;

			// This returns false when no row has the given ID.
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
		public bool Delete(string ID)
		{

			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from TA_DL_Info ");
			strSql.Append(" where ID=@ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.VarChar, 50)};
			parameters[0].Value = ID;

			// Deleting an ID that does not exist affects zero rows and returns false.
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
		public Pelbevio.eTax.TaxAgent.Model.TA_DL_Info GetModel(string ID)
		{

			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,QYDM,Type,ZJMC,ZJHM,GSSL,TelNo,Address,Ext1,Ext2,Ext3,Ext4,Ext5 from TA_DL_Info ");
			strSql.Append(" where ID=@ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.VarChar, 50)};
			parameters[0].Value = ID;

			// Only the first matching row is mapped; when there is none, null is returned.
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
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
		public Pelbevio.eTax.TaxAgent.Model.TA_DL_Info DataRowToModel(DataRow row)
		{
			// A null row yields a model with every property at its default.
			Pelbevio.eTax.TaxAgent.Model.TA_DL_Info model=new Pelbevio.eTax.TaxAgent.Model.TA_DL_Info();
			if (row != null)
			{
				// A database NULL arrives as DBNull, not null, so this check passes and ToString
				// gives an empty string for NULL text columns.
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				// Integer columns are parsed only when their text is non-empty, so a NULL leaves
				// the model's default. Non-numeric text makes int.Parse throw.
				if(row["QYDM"]!=null && row["QYDM"].ToString()!="")
				{
					model.QYDM=int.Parse(row["QYDM"].ToString());
				}
				if(row["Type"]!=null && row["Type"].ToString()!="")
				{
					model.Type=int.Parse(row["Type"].ToString());
				}
				if(row["ZJMC"]!=null)
				{
					model.ZJMC=row["ZJMC"].ToString();
				}
				if(row["ZJHM"]!=null)
				{
					model.ZJHM=row["ZJHM"].ToString();
				}
				if(row["GSSL"]!=null && row["GSSL"].ToString()!="")
				{
					model.GSSL=int.Parse(row["GSSL"].ToString());
				}
				if(row["TelNo"]!=null)
				{
					model.TelNo=row["TelNo"].ToString();
				}
				if(row["Address"]!=null)
				{
					model.Address=row["Address"].ToString();
				}
				if(row["Ext1"]!=null)
				{
					model.Ext1=row["Ext1"].ToString();
				}
				if(row["Ext2"]!=null)
				{
					model.Ext2=row["Ext2"].ToString();
				}
				if(row["Ext3"]!=null)
				{
					model.Ext3=row["Ext3"].ToString();
				}
				if(row["Ext4"]!=null)
				{
					model.Ext4=row["Ext4"].ToString();
				}
				if(row["Ext5"]!=null)
				{
					model.Ext5=row["Ext5"].ToString();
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
			strSql.Append("select ID,QYDM,Type,ZJMC,ZJHM,GSSL,TelNo,Address,Ext1,Ext2,Ext3,Ext4,Ext5 ");
			strSql.Append(" FROM TA_DL_Info ");
			// strWhere is appended verbatim as SQL, so it must be valid condition text such as
			// "QYDM=22". Empty or whitespace text returns every row, and null throws at Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}





		#endregion  BasicMethod
		#region  ExtensionMethod
		/// <summary>
		/// 删除代理信息，连同企业信息、授权信息、用户企业管理信息一起删除
		/// </summary>
		public void TA_Init()
		{
			// Each statement has no where clause and removes every row. The statements run in list
			// order, with TA_DL_Info first and Sys_Comp last, and none carries parameters.
			List<KeyValuePair<string, object>> cmdList = new List<KeyValuePair<string, object>>();
			cmdList.Add(new KeyValuePair<string, object>("delete from TA_DL_Info", null));
			cmdList.Add(new KeyValuePair<string, object>("delete from Sys_UserComp", null));
			cmdList.Add(new KeyValuePair<string, object>("delete from Sys_Auth", null));
			cmdList.Add(new KeyValuePair<string, object>("delete from Sys_Comp", null));
			DbHelperSQL.ExecuteSqlTran(cmdList);
		}
		#endregion  ExtensionMethod

	}
}
