/*
 * Forwards grass sample queries and edits to one GrassSampleDAL without changing the data. Unlike
 * most services here, it sets no timestamps or delete flag itself. GetByID returns an untyped
 * object, so callers must know the DAL's result type.
 */
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.Model.DTO.Admin.Query;
using GrassPlantInfo.Contract.DTO.Response;
using GrassPlantInfo.DAL.Admin;
using System.Collections.Generic;
namespace GrassPlantInfo.Service
{
    public static class GrassSampleService
    {
        private static readonly GrassSampleDAL dal = new GrassSampleDAL();
        public static PageListResponseBase<GrassSampleDto> GetList(GrassSampleRequest query)
        {
            return dal.GetList(query);
        }
        public static object GetByID(GrassSampleDto grassSampleDto)
        {
            return dal.GetByID(grassSampleDto);
        }
        /// <summary>
        /// Reads through the DAL's GetGrassData and returns a list for the given sample dto.
        /// </summary>
        public static List<GrassSampleDto> GetListById(GrassSampleDto data)
        {
            return dal.GetGrassData(data);
        }

        public static bool AddGrassData(GrassSampleDto data)
        {
            return dal.AddGrassData(data);
        }
        public static bool EditGrassData(GrassSampleDto data)
        {
            return dal.EditGrassData(data);
        }

        public static bool Del(GrassSampleDto  dto)
        {
            return dal.Del(dto);
        }
    }
}
