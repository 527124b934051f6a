using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.Contract.DTO.Admin.Query;
using GrassPlantInfo.Contract.DTO.Response;
using GrassPlantInfo.DAL.Admin;
using System.Linq;
namespace GrassPlantInfo.Service
{
    /// <summary>
    /// Static facade over the soil sample data layer; paging is left to the DAL.
    /// </summary>
    public static class SoilSampleService
    {

        private static readonly SoilSampleDAL dal = new SoilSampleDAL();
        public static PageListResponseBase<SoilSampleDto> GetList(SoilSampleRequest query)
        {

            return dal.GetList(query);
        }
        /// <summary>
        /// 根据调查点名称获取土壤样方表基本信息
        /// </summary>
        /// <param name="siteName">调查点名称</param>
        /// <returns></returns>
        public static SoilSampleDto GetBySiteName(string siteName)
        {
            // Takes the first match only, so extra rows with the same site name are ignored; a site
            // with no sample gives an empty sample, as FirstOrDefault gives elsewhere.
            return dal.GetByID(siteName).FirstOrDefault() ?? new SoilSampleDto();
        }
        
    }
}
