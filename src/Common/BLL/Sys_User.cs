using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.DAL;
using Pelbevio.eTax.Common.Model;
namespace Pelbevio.eTax.Common.BLL {
	/// <summary>
	/// Sys_User
	/// </summary>
	public class Sys_User:ISys_User
	{
		private readonly Pelbevio.eTax.Common.DAL.Sys_User dal=new Pelbevio.eTax.Common.DAL.Sys_User();
		public Sys_User()
		{}

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Pelbevio.eTax.Common.Model.Sys_User model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Pelbevio.eTax.Common.Model.Sys_User model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string UName)
		{
			return dal.Delete(UName);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Pelbevio.eTax.Common.Model.Sys_User GetModel(string UName)
		{
			return dal.GetModel(UName);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Pelbevio.eTax.Common.Model.Sys_User> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds.Tables[0]);
		}

		/// <summary>
		/// 验证用户名密码（密码为MD5后的值）
		/// </summary>
		public bool VerifyUserPassowrd(string inUserName, string inUserPassword)
		{
			return dal.VerifyUserPassowrd(inUserName, inUserPassword);
		}

		/// <summary>
		/// 将数据表转换为对象链表
		/// </summary>
		public List<Pelbevio.eTax.Common.Model.Sys_User> DataTableToList(DataTable dt)
		{
			List<Pelbevio.eTax.Common.Model.Sys_User> modelList = new List<Pelbevio.eTax.Common.Model.Sys_User>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Pelbevio.eTax.Common.Model.Sys_User model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = dal.DataRowToModel(dt.Rows[n]);
					if (model != null)
					{
						modelList.Add(model);
					}
				}
			}
			return modelList;
		}

		#endregion  BasicMethod
	}
}
