/*
 * Wraps a data-access object for file records keyed by a file name, and passes every call to one
 * DAL instance created with the class. Reads return either the DAL's DataSet or a list of models
 * that DataTableToList builds row by row. GetModelByCache puts an in-process cache in front of the
 * DAL's GetModel. AddTran and DeleteTran hand whole lists to the DAL in a single call. The DAL
 * instance is the only state the class keeps, so its methods can be called in any order.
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
	/// OV_FileManager
	/// </summary>
	public class OV_FileManager:IOV_FileManager
	{
		/// <summary>
		/// Created once for each manager instance; every method below works through this one
		/// object, and no method replaces it.
		/// </summary>
		private readonly Pelbevio.eTax.OnlineVerify.DAL.OV_FileManager dal=new Pelbevio.eTax.OnlineVerify.DAL.OV_FileManager();
		public OV_FileManager()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		private bool Exists(string FileName)
		{
			return dal.Exists(FileName);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Pelbevio.eTax.OnlineVerify.Model.OV_FileManager model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Pelbevio.eTax.OnlineVerify.Model.OV_FileManager model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string FileName)
		{
			
			return dal.Delete(FileName);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		private bool DeleteList(string FileNamelist)
		{
			return dal.DeleteList(FileNamelist );
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Pelbevio.eTax.OnlineVerify.Model.OV_FileManager GetModel(string FileName)
		{
			
			return dal.GetModel(FileName);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		private Pelbevio.eTax.OnlineVerify.Model.OV_FileManager GetModelByCache(string FileName)
		{
			
			// Key example: a FileName of a.xml gives OV_FileManagerModel-a.xml, so the prefix
			// keeps these entries apart from the other tables' cached models.
			string CacheKey = "OV_FileManagerModel-" + FileName;
			object objModel = Maticsoft.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					objModel = dal.GetModel(FileName);
					// Only a model that was found is cached, so a name with no record goes back to
					// the database on every call.
					if (objModel != null)
					{
						// ModelCache is the entry's lifetime in minutes; a value of 30 read at
						// 10:00 makes the entry expire at 10:30.
						int ModelCache = Maticsoft.Common.ConfigHelper.GetConfigInt("ModelCache");
						Maticsoft.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			// If the lookup or the cache write threw, the exception is discarded and objModel is
			// returned as it stood, which is null when the lookup itself failed.
			return (Pelbevio.eTax.OnlineVerify.Model.OV_FileManager)objModel;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		private DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		private DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			return dal.GetList(Top,strWhere,filedOrder);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Pelbevio.eTax.OnlineVerify.Model.OV_FileManager> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Expects the DAL's DataSet to hold at least one table; Tables[0] throws if it has
			// none.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 把实体转为列表
		/// </summary>
		private List<Pelbevio.eTax.OnlineVerify.Model.OV_FileManager> DataTableToList(DataTable dt)
		{
			List<Pelbevio.eTax.OnlineVerify.Model.OV_FileManager> modelList = new List<Pelbevio.eTax.OnlineVerify.Model.OV_FileManager>();
			int rowsCount = dt.Rows.Count;
			if(rowsCount>0)
			{
				Pelbevio.eTax.OnlineVerify.Model.OV_FileManager model;
				for (int n = 0; n < rowsCount; n++)
				{
					// Rows that DataRowToModel turns into null are skipped, so the list can be
					// shorter than the table; an empty table gives an empty list, never null.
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
		private DataSet GetAllList()
		{
			return GetList("");
		}
		/// <summary>
		/// 获得记录总数
		/// </summary>
		private int GetRecordCount(string strWhere)
		{
			return dal.GetRecordCount(strWhere);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		private DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
		}

		#endregion  BasicMethod
		#region  ExtensionMethod
        /// <summary>
        /// 添加实例
        /// </summary>
        public bool AddTran(List<Pelbevio.eTax.OnlineVerify.Model.OV_FileManager> inList)
        {
            dal.AddTran(inList);
            // Returns true whenever the DAL call returns, so a failure reaches the caller only as
            // an exception.
            return true;
        }

        /// <summary>
        /// 删除实例
        /// </summary>
        public bool DeleteTran(List<string> inList)
        {
            dal.DeleteTran(inList);
            return true;
        }
		#endregion  ExtensionMethod
	}
}
