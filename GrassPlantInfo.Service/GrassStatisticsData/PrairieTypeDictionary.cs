/*
 * Groups query, add, delete and edit members for two levels of dictionary entries. The second
 * level is addressed through a parent id, pid. Each instance owns one T_DictionaryBLL and one
 * T_EnumTypeBLL.
 */
using GrassPlantInfo.DAL.GrassStatisticsData;
using GrassPlantInfo.Entity;
using System.Collections.Generic;

namespace GrassPlantInfo.Service.GrassStatisticsData
{
    /// <summary>
    /// 字典主要是用来显示树menu
    /// </summary>
    public class PrairieTypeDictionary
    {
        /// <summary>
        /// These fields are created with each PrairieTypeDictionary, and each BLL creates its own
        /// DAL lazily the first time its ModelDAL is read.
        /// </summary>
        T_DictionaryBLL _T_DictionaryBLL = new T_DictionaryBLL();
        T_EnumTypeBLL _T_EnumTypeBLL = new T_EnumTypeBLL();

        public T_Dictionary 查询本标准(int id)
        {
            return null;
        }

        public List<T_Dictionary> 查询所有本标准()
        {
            return null;
        }

        public bool 添加本标准(string name)
        {
            return false;
        }

        public bool 删除本标准(int id)
        {
            return false;
        }

        public bool 编辑本标准(int id, string name)
        {
            return false;
        }

        public T_Dictionary 查询草地一调(int id)
        {
            return null;
        }

        public List<T_Dictionary> 查询某本标准下草地一调(int pid)
        {
            return null;
        }

        public bool 添加草地一调(int pid, string name)
        {
            return false;
        }

        public bool 删除草地一调(int id)
        {
            return false;
        }

        public bool 编辑草地一调(int id, string name)
        {
            return false;
        }
    }
}
