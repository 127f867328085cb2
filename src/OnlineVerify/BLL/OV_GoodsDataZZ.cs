/*
 * Business layer for goods detail rows keyed by an integer Number; each call is forwarded to one
 * DAL instance owned by the class. Single rows come from GetModel or from GetModelByCache, which
 * fills an in-process cache from the DAL on a miss. GetModelList turns the first table of the
 * DAL's result into models through DataTableToList. The extension members take either an SY string
 * or a whole list of models. GetAddList returns the DAL's key-value pairs for a list, while
 * AddTran and DeleteTran pass their lists to the DAL to apply.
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
    /// OV_GoodsDataZZ
    /// </summary>
    public class OV_GoodsDataZZ : IOV_GoodsDataZZ
    {
        /// <summary>
        /// Each instance owns its own DAL object, and all members below route through it; nothing
        /// reassigns it.
        /// </summary>
        private readonly Pelbevio.eTax.OnlineVerify.DAL.OV_GoodsDataZZ dal = new Pelbevio.eTax.OnlineVerify.DAL.OV_GoodsDataZZ();
        public OV_GoodsDataZZ()
        { }
        #region  BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        private int GetMaxId()
        {
            return dal.GetMaxId();
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        private bool Exists(int Number)
        {
            return dal.Exists(Number);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Pelbevio.eTax.OnlineVerify.Model.OV_GoodsDataZZ model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Pelbevio.eTax.OnlineVerify.Model.OV_GoodsDataZZ model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int Number)
        {
            
            return dal.Delete(Number);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        private bool DeleteList(string Numberlist)
        {
            return dal.DeleteList(Numberlist );
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Pelbevio.eTax.OnlineVerify.Model.OV_GoodsDataZZ GetModel(int Number)
        {

            return dal.GetModel(Number);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        private Pelbevio.eTax.OnlineVerify.Model.OV_GoodsDataZZ GetModelByCache(int Number)
        {
            
            // Key example: Number 42 gives OV_GoodsDataZZModel-42; this prefix separates goods
            // entries from the other tables' entries in the shared cache.
            string CacheKey = "OV_GoodsDataZZModel-" + Number;
            object objModel = Maticsoft.Common.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                try
                {
                    objModel = dal.GetModel(Number);
                    // A null result is not cached, so a Number with no row reaches the database
                    // again on every call.
                    if (objModel != null)
                    {
                        // ModelCache gives the lifetime in minutes; with 30, an entry stored at
                        // 10:00 expires at 10:30.
                        int ModelCache = Maticsoft.Common.ConfigHelper.GetConfigInt("ModelCache");
                        Maticsoft.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch{}
            }
            // Any exception from the lookup or the cache write is swallowed above; in that case
            // this returns null, or the model if only the cache write failed.
            return (Pelbevio.eTax.OnlineVerify.Model.OV_GoodsDataZZ)objModel;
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
        public List<Pelbevio.eTax.OnlineVerify.Model.OV_GoodsDataZZ> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Relies on the DAL returning at least one table; Tables[0] throws on a DataSet with
            // none.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 把实体转为列表
        /// </summary>
        private List<Pelbevio.eTax.OnlineVerify.Model.OV_GoodsDataZZ> DataTableToList(DataTable dt)
        {
            List<Pelbevio.eTax.OnlineVerify.Model.OV_GoodsDataZZ> modelList = new List<Pelbevio.eTax.OnlineVerify.Model.OV_GoodsDataZZ>();
            int rowsCount = dt.Rows.Count;
            if(rowsCount>0)
            {
            Pelbevio.eTax.OnlineVerify.Model.OV_GoodsDataZZ model;
            for (int n = 0; n < rowsCount; n++)
            {
                // A row that DataRowToModel maps to null is left out, so the result may hold fewer
                // models than the table has rows; zero rows give an empty list.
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
        public bool DeleteGoods(string strSY)
        {
            return dal.DeleteGoods(strSY);
        }
        /// <summary>
        /// 获得某发票明细总数
        /// </summary>
        public DataSet GetGoodsCount(string strSY)
        {
            return dal.GetGoodsCount(strSY);
        }
        /// <summary>
        /// 获取事物添加列表
        /// </summary>
        public List<KeyValuePair<string, object>> GetAddList(List<Pelbevio.eTax.OnlineVerify.Model.OV_GoodsDataZZ> inList)
        {
            // Unlike AddTran, this returns the DAL's result for inList as a list of string-keyed
            // pairs instead of passing the list on to be applied.
            return dal.GetAddList(inList);
        }
        /// <summary>
        /// 发票明细事物
        /// </summary>
        public  bool DeleteTran(List<string> inList)
        {
            dal.DeleteTran(inList);
            // True is returned once the DAL returns; a failure in the DAL can only reach the
            // caller as an exception.
            return true;
        }

        public void AddTran(List<Pelbevio.eTax.OnlineVerify.Model.OV_GoodsDataZZ> inList)
        {
            // Returns nothing, unlike DeleteTran, which reports true; an error in the DAL surfaces
            // only as an exception.
            dal.AddTran(inList);
        }
        #endregion  ExtensionMethod
    }
}
