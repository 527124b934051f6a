using System.Collections.Generic;
using GrassPlantInfo.DAL.GrassStatisticsData;

namespace GrassPlantInfo.Service.GrassStatisticsData
{
    /// <summary>
    /// 基 础 服 务 构 件
    /// </summary>
    /// <typeparam name="TDAL">数据访问对象</typeparam>
    /// <typeparam name="TEntity">Entity 实体类</typeparam>
    /// <typeparam name="TKey">主键</typeparam>
    public abstract class BaseService<TDAL, TEntity, TKey> where TDAL : BaseDAL<TEntity, TKey>, new()
    {
        /// <summary>
        /// The DAL is created on first access; after that the same instance is reused unless a
        /// different non-null one is assigned.
        /// </summary>
        private TDAL _TDAL = null;
        /// <summary>
        /// 获取数据访问对象
        /// </summary>
        public TDAL ModelDAL
        {
            get
            {
                if (_TDAL == null)
                {
                    _TDAL = new TDAL();
                }
                return _TDAL;
            }
            set
            {
                // Assigning null or the current instance does nothing, so the setter can never
                // clear the DAL.
                if (value != null && value != _TDAL)
                {
                    _TDAL = value;
                }
            }
        }
        /// <summary>
        /// 按主键查询
        /// </summary>
        /// <param name="key">主键</param>
        /// <returns>Entity实体对象</returns>
        public virtual TEntity GetEntity(TKey key)
        {
            return ModelDAL.GetOne(key);
        }
        /// <summary>
        /// 查询实体集合
        /// </summary>
        /// <param name="where">查询条件</param>
        /// <returns>实体集合</returns>
        public virtual List<TEntity> GetEntitys(object where = null)
        {
            // The where argument is not used; this always returns every entity.
            return ModelDAL.GetAll();
        }
        /// <summary>
        /// 添加实体
        /// </summary>
        /// <param name="model">实体类</param>
        /// <returns>成功返回true,添加失败返回false</returns>
        public virtual bool Insert(TEntity model)
        {
            return ModelDAL.InsertEntity(model);
        }
        /// <summary>
        /// 添加实体
        /// </summary>
        /// <param name="model">实体类</param>
        /// <returns>成功返回主键,添加失败或无主键返回0</returns>
        public virtual int InsertAndGetKey(TEntity model)
        {
            // Per its contract, this returns the new key, or 0 on failure or when there is no key.
            return ModelDAL.InsertEntityAndGetKey(model);
        }
        /// <summary>
        /// 修改实体
        /// </summary>
        /// <param name="model">实体类</param>
        /// <returns>成功返回true,失败返回false</returns>
        public virtual bool Update(TEntity model)
        {
            return ModelDAL.UpdateEntity(model);
        }
        /// <summary>
        /// 删除实体
        /// </summary>
        /// <param name="model">实体类</param>
        /// <returns>成功返回true,失败返回false</returns>
        public virtual bool Delete(TEntity model)
        {
            return ModelDAL.DeleteEntity(model);
        }
    }
}
