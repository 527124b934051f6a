/*
 * Returns the dictionary entries for a given id by passing it to one shared DictionaryDAL; the
 * service adds no filtering or state of its own.
 */
using System.Collections.Generic;
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.DAL.Admin;
namespace GrassPlantInfo.Service
{
    public static class DictionaryService
    {
        //字典DAL
        private static readonly DictionaryDAL dal = new DictionaryDAL();
        /// <summary>
        /// 得到全部字典子项
        /// </summary>
        /// <returns>全部字典子项集合</returns>
        public static List<DictionaryDto> GetAll(int id)
        {
            return dal.GetAll(id);
        }

    }
}
