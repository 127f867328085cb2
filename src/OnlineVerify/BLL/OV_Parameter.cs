/*
 * Business layer for parameter records keyed by Name; all members are public and each forwards to
 * one DAL instance held by the class. Lookups return either the DAL's DataSet or models that
 * DataTableToList builds row by row. GetModelByCache serves one model from an in-process cache and
 * fills it from the DAL's GetModel on a miss. GetIndexCode passes a string straight from the DAL.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.OnlineVerify.IBLL;
using Pelbevio.eTax.OnlineVerify.DAL;
using Pelbevio.eTax.OnlineVerify.Model;
namespace Pelbevio.eTax.OnlineVerify.BLL
{
	/// <summary>
	/// OV_Parameter
	/// </summary>
	public class OV_Parameter:IOV_Parameter
	{
		/// <summary>
		/// Built with the instance and never reassigned; every member reads and writes through it.
		/// </summary>
		private readonly Pelbevio.eTax.OnlineVerify.DAL.OV_Parameter dal=new Pelbevio.eTax.OnlineVerify.DAL.OV_Parameter();
		public OV_Parameter()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string Name)
		{
			return dal.Exists(Name);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Pelbevio.eTax.OnlineVerify.Model.OV_Parameter model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Pelbevio.eTax.OnlineVerify.Model.OV_Parameter model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string Name)
		{
			
			return dal.Delete(Name);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string Namelist )
		{
			return dal.DeleteList(Namelist );
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Pelbevio.eTax.OnlineVerify.Model.OV_Parameter GetModel(string Name)
		{
			
			return dal.GetModel(Name);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public Pelbevio.eTax.OnlineVerify.Model.OV_Parameter GetModelByCache(string Name)
		{
			
			// Key example: a Name of Rate gives OV_ParameterModel-Rate.
			string CacheKey = "OV_ParameterModel-" + Name;
			object objModel = Maticsoft.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					objModel = dal.GetModel(Name);
					// A missing parameter is not cached, so every lookup of an absent Name queries
					// the DAL again.
					if (objModel != null)
					{
						// ModelCache is read as minutes; a value of 30 at 10:00 sets expiry to
						// 10:30.
						int ModelCache = Maticsoft.Common.ConfigHelper.GetConfigInt("ModelCache");
						Maticsoft.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			// Exceptions from the DAL or the cache are discarded; in that case the caller gets
			// null, or the model if only the cache write failed.
			return (Pelbevio.eTax.OnlineVerify.Model.OV_Parameter)objModel;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			return dal.GetList(Top,strWhere,filedOrder);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Pelbevio.eTax.OnlineVerify.Model.OV_Parameter> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Needs the DAL's DataSet to contain a table; Tables[0] throws when it is empty.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 把实体转为列表
		/// </summary>
		public List<Pelbevio.eTax.OnlineVerify.Model.OV_Parameter> DataTableToList(DataTable dt)
		{
			List<Pelbevio.eTax.OnlineVerify.Model.OV_Parameter> modelList = new List<Pelbevio.eTax.OnlineVerify.Model.OV_Parameter>();
			int rowsCount = dt.Rows.Count;
			if(rowsCount>0)
			{
				Pelbevio.eTax.OnlineVerify.Model.OV_Parameter model;
				for (int n = 0; n < rowsCount; n++)
				{
					// Null models from DataRowToModel are dropped, so the list may be shorter than
					// the row count; no rows give an empty list.
					model = dal.DataRowToModel(dt.Rows[n]);
					if (model != null)
					{
						modelList.Add(model);
					}
				}
			}
			return modelList;
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// Goes through this class's own GetList, so it reaches the DAL by the same path as a
			// filtered call.
			return GetList("");
		}
		/// <summary>
		/// 获得记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			return dal.GetRecordCount(strWhere);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
		}

		#endregion  BasicMethod
	
        public string GetIndexCode()
        {
            return dal.GetIndexCode();
        }
	}
}
